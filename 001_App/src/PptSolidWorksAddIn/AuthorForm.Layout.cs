// AuthorForm's pieces that are in no file: the layout (from the fields, the settings set and the handlers), LoadOptions,
// SetAllChecked and the Apply handler (written from ApplyAuthorProperty, the option fields and the job: write the property to
// the selected features, the document and the checked configurations of the active model).
using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace PptSolidWorksAddIn
{
	internal partial class AuthorForm
	{
		private static void InitializeFormComponents(AuthorForm f)
		{
			f.components = new System.ComponentModel.Container();
			f.SuspendLayout();
			f.formItem01 = new Label { Text = (string)GetResourceString(376642), Location = new Point(12, 12), AutoSize = true };
			f.firstOptionControl = new ComboBox { Name = "firstOptionControl", Location = new Point(12, 30), Size = new Size(300, 21) };
			f.valueRadioButton = new RadioButton { Name = "valueRadioButton", Text = (string)GetResourceString(376734), Location = new Point(12, 60), AutoSize = true, Checked = true };
			f.valueComboBox = new ComboBox { Name = "valueComboBox", Location = new Point(30, 82), Size = new Size(282, 21) };
			f.alternateRadioButton = new RadioButton { Name = "alternateRadioButton", Text = (string)GetResourceString(376802), Location = new Point(12, 110), AutoSize = true };
			f.alternateValueControl = new TextBox { Name = "alternateValueControl", Location = new Point(30, 132), Size = new Size(282, 21), Enabled = false };
			f.optionControl6 = new CheckBox { Name = "optionControl6", Text = (string)GetResourceString(336606), Location = new Point(12, 162), AutoSize = true };
			f.optionControl9 = new CheckBox { Name = "optionControl9", Text = (string)GetResourceString(376894), Location = new Point(12, 184), AutoSize = true, Checked = true };
			f.optionControl10 = new CheckBox { Name = "optionControl10", Text = (string)GetResourceString(335854), Location = new Point(12, 206), AutoSize = true };
			f.detailControl2 = new CheckBox { Name = "detailControl2", Text = (string)GetResourceString(124676), Location = new Point(12, 228), AutoSize = true };
			f.detailControl3 = new CheckBox { Name = "detailControl3", Text = (string)GetResourceString(364470), Location = new Point(12, 250), AutoSize = true, Checked = true };
			f.detailCheckBox = new CheckBox { Name = "detailCheckBox", Text = (string)GetResourceString(335614), Location = new Point(12, 278), AutoSize = true };
			f.detailControl1 = new CheckedListBox { Name = "detailControl1", Location = new Point(12, 300), Size = new Size(300, 94), CheckOnClick = true, Enabled = false };
			f.detailControl4 = new Label { Name = "detailControl4", Location = new Point(12, 398), AutoSize = true, Enabled = false };
			f.formItem04 = new LinkLabel { Text = (string)GetResourceString(335666), Location = new Point(12, 416), AutoSize = true };
			f.formItem05 = new LinkLabel { Text = (string)GetResourceString(377010), Location = new Point(110, 416), AutoSize = true };
			f.formItem06 = new LinkLabel { Text = (string)GetResourceString(377190), Location = new Point(240, 416), AutoSize = true };
			f.formItem02 = new Button { Text = (string)GetResourceString(377258), Location = new Point(12, 440), Size = new Size(140, 28) };
			f.formItem03 = new Button { Text = (string)GetResourceString(377350), Location = new Point(172, 440), Size = new Size(140, 28) };
			f.formItem07 = new Label { Name = "statusLabel", Location = new Point(12, 476), AutoSize = true };
			((ComboBox)f.valueComboBox).Click += f.ValueComboBox_Click;
			((RadioButton)f.valueRadioButton).CheckedChanged += f.ValueSource_CheckedChanged;
			((RadioButton)f.alternateRadioButton).CheckedChanged += f.ValueSource_CheckedChanged;
			((CheckBox)f.detailCheckBox).CheckedChanged += f.DetailCheckBox_CheckedChanged;
			((LinkLabel)f.formItem04).LinkClicked += f.SelectAllLink_LinkClicked;
			((LinkLabel)f.formItem05).LinkClicked += f.ClearAllLink_LinkClicked;
			((LinkLabel)f.formItem06).LinkClicked += f.AboutLink_LinkClicked;
			((Button)f.formItem02).Click += f.ApplyButton_Click;
			((Button)f.formItem03).Click += f.ApplyAllButton_Click;
			f.Controls.AddRange(new Control[] { (Control)f.formItem01, (Control)f.firstOptionControl, (Control)f.valueRadioButton, (Control)f.valueComboBox,
				(Control)f.alternateRadioButton, (Control)f.alternateValueControl, (Control)f.optionControl6, (Control)f.optionControl9, (Control)f.optionControl10,
				(Control)f.detailControl2, (Control)f.detailControl3, (Control)f.detailCheckBox, (Control)f.detailControl1, (Control)f.detailControl4,
				(Control)f.formItem04, (Control)f.formItem05, (Control)f.formItem06, (Control)f.formItem02, (Control)f.formItem03, (Control)f.formItem07 });
			f.AutoScaleDimensions = new SizeF(6f, 12f);
			f.AutoScaleMode = AutoScaleMode.Font;
			f.ClientSize = new Size(326, 500);
			f.Name = "AuthorForm";
			f.Text = (string)GetResourceString(377442);
			f.StartPosition = FormStartPosition.CenterScreen;
			f.FormClosing += f.AuthorForm_FormClosing;
			f.ResumeLayout(false);
			f.PerformLayout();
		}

		/// <summary>The stored author name and value as defaults, and the active model's configurations.</summary>
		private void LoadOptions()
		{
			ComboBox nameBox = (ComboBox)this.firstOptionControl;
			if (!string.IsNullOrEmpty((string)this.autoAddAuthorName))
			{
				nameBox.Items.Add(this.autoAddAuthorName);
				nameBox.Text = (string)this.autoAddAuthorName;
			}
			((ComboBox)this.valueComboBox).Text = (string)this.autoAddAuthorValue ?? "";
			CheckedListBox list = (CheckedListBox)this.detailControl1;
			list.Items.Clear();
			ModelDoc2 model = AppHost.ControlStateOperations.GetActiveDocument();
			if (model != null && model.GetConfigurationNames() is object[] names)
			{
				foreach (object name in names)
				{
					list.Items.Add(name);
				}
			}
		}

		private void SetAllChecked(bool value)
		{
			CheckedListBox list = (CheckedListBox)this.detailControl1;
			for (int i = 0; i < list.Items.Count; i++)
			{
				list.SetItemChecked(i, value);
			}
		}

		/// <summary>
		/// Writes the property to the selected features, the document and the checked configurations (all with apply-all);
		/// the written/failed counts go to the status label.
		/// </summary>
		private void ApplyButton_Click(object sender, EventArgs e)
		{
			try
			{
				ModelDoc2 model = AppHost.ControlStateOperations.GetActiveDocument();
				if (model == null)
				{
					ShowErrorMessage(GetResourceString(377574));
					return;
				}
				this.propertyName = TrimText(GetControlText(this.firstOptionControl));
				if (GetStringLength(this.propertyName) == 0)
				{
					ShowErrorMessage(GetResourceString(377706));
					return;
				}
				string value = IsRadioChecked(this.valueRadioButton) ? (string)GetControlText(this.valueComboBox) : (string)GetControlText(this.alternateValueControl);
				this.useLinkedValue = IsCheckBoxChecked(this.detailControl3);
				this.ignoreConfiguration = IsCheckBoxChecked(this.detailControl2);
				int written = 0, failed = 0;
				void Count(bool ok) { if (ok) written++; else failed++; }
				if (IsCheckBoxChecked(this.optionControl6))
				{
					SelectionMgr selection = (SelectionMgr)model.SelectionManager;
					int count = selection.GetSelectedObjectCount2(-1);
					for (int i = 1; i <= count; i++)
					{
						if (selection.GetSelectedObject6(i, -1) is Feature feature)
						{
							Count(this.ApplyAuthorProperty(model, "", feature, feature.Name, value));
						}
					}
				}
				if (IsCheckBoxChecked(this.optionControl9))
				{
					Count(this.ApplyAuthorProperty(model, "", null, null, value));
				}
				if (IsCheckBoxChecked(this.detailCheckBox))
				{
					CheckedListBox list = (CheckedListBox)this.detailControl1;
					for (int i = 0; i < list.Items.Count; i++)
					{
						if (this.applyToAll || list.GetItemChecked(i))
						{
							Count(this.ApplyAuthorProperty(model, list.Items[i].ToString(), null, null, value));
						}
					}
				}
				if (IsCheckBoxChecked(this.optionControl10) && written > 0)
				{
					model.Save();
				}
				SetControlText(this.formItem07, written + " / " + failed);
			}
			catch (Exception ex)
			{
				ShowErrorMessage(ConcatTwo(GetResourceString(379658), GetExceptionMessage(ex)));
			}
			finally
			{
				this.applyToAll = false;
			}
		}
	}
}
