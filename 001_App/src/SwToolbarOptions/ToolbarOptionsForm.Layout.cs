using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SwToolbarOptions
{
	// Layout and the three actions of the toolbar options form, written from its fields, handlers and wrappers (no file
	// holds them): the main option (locked after 120 openings of the 2011 edition), the add-thickness numeric, three
	// dependency-scope options and a check box, the BOM summary text, the run/apply/enable/disable/settings buttons, the
	// help link and the result label. The actions' bodies are inferred from their names and the wrappers left for them.
	internal partial class ToolbarOptionsForm
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			SharedTooltip = new ToolTip(components);
			SuspendLayout();
			primaryOptionControl = new CheckBox { AutoSize = true, Checked = true, Location = new Point(12, 12), Name = "primaryOptionControl", Text = (string)resourceText9 };
			counterUpDown = new NumericUpDown { Location = new Point(12, 38), Maximum = 1000000m, Name = "counterUpDown", Size = new Size(90, 20) };
			optionControl2 = new RadioButton { AutoSize = true, Checked = true, Location = new Point(12, 66), Name = "optionControl2", Text = (string)resourceText10 };
			optionControl3 = new RadioButton { AutoSize = true, Location = new Point(12, 90), Name = "optionControl3", Text = (string)resourceText11 };
			optionControl4 = new RadioButton { AutoSize = true, Location = new Point(12, 114), Name = "optionControl4", Text = (string)resourceText12 };
			optionControl6 = new CheckBox { AutoSize = true, Location = new Point(12, 138), Name = "optionControl6", Text = (string)resourceText13 };
			bomSummaryControl = new TextBox { BorderStyle = BorderStyle.FixedSingle, ForeColor = Color.Gray, Location = new Point(12, 164), Multiline = true, Name = "bomSummaryControl", ReadOnly = true, Size = new Size(300, 60) };
			formElement4 = new Button { Location = new Point(12, 232), Name = "formElement4", Size = new Size(96, 23), Text = (string)resourceText14 };
			formElement5 = new Button { Location = new Point(114, 232), Name = "formElement5", Size = new Size(96, 23), Text = (string)resourceText15 };
			formElement8 = new Button { Location = new Point(216, 232), Name = "formElement8", Size = new Size(96, 23), Text = (string)resourceText16 };
			formElement6 = new Button { Location = new Point(12, 261), Name = "formElement6", Size = new Size(96, 23), Text = (string)resourceText17 };
			formElement7 = new Button { Location = new Point(114, 261), Name = "formElement7", Size = new Size(96, 23), Text = (string)resourceText18 };
			formElement9 = new LinkLabel { AutoSize = true, Location = new Point(216, 266), Name = "formElement9", Text = (string)resourceText19 };
			formElement10 = new Label { AutoSize = true, ForeColor = Color.Blue, Location = new Point(12, 292), Name = "formElement10" };
			formElement4.Click += OnRunButtonClick;
			formElement5.Click += OnApplyButtonClick;
			formElement6.Click += OnEnableOptionClick;
			formElement7.Click += OnDisableOptionClick;
			formElement8.Click += OnSettingsButtonClick;
			formElement9.LinkClicked += OnHelpLinkClicked;
			Controls.AddRange(new Control[] { primaryOptionControl, counterUpDown, optionControl2, optionControl3, optionControl4, optionControl6,
				bomSummaryControl, formElement4, formElement5, formElement8, formElement6, formElement7, formElement9, formElement10 });
			ClientSize = new Size(324, 318);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			Name = "ToolbarOptionsForm";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Tag = "271";
			Text = (string)resourceText20;
			Load += OnFormLoad;
			FormClosing += OnFormClosing;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Counts the document's file dependencies (direct ones only with the first scope option, all levels with the
		/// others) and shows the count after the document's label.
		/// </summary>
		private void ProcessDocument(object parent, ModelDoc2 document, string label)
		{
			int count = ((AssemblyDependencies.DependencyScanner)dependencyScanner).CountDocumentDependencies(document, IsRadioChecked(optionControl2));
			SetControlText(formElement10, ConcatThreeStrings(label, " ", count.ToString()));
		}

		/// <summary>Writes the add-thickness value into the document's custom property and marks the document changed.</summary>
		private void ApplyToDocument(ModelDoc2 document)
		{
			short thickness = ToInt16Value(GetNumericValue(counterUpDown));
			CustomPropertyManager properties = document.Extension.get_CustomPropertyManager("");
			if (properties.Set((string)resourceText1, thickness.ToString()) != 0)
			{
				properties.Add2((string)resourceText1, 30, thickness.ToString());
			}
			MarkDocumentDirty(document);
		}

		/// <summary>Enables or disables the scope options and the option box.</summary>
		private void SetOptionState(bool enabled)
		{
			foreach (Control option in new Control[] { optionControl2, optionControl3, optionControl4, optionControl6 })
			{
				SetControlEnabled(option, enabled);
			}
		}
	}
}
