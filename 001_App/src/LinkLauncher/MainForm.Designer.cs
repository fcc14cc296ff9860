using System;
using System.Drawing;
using System.Windows.Forms;

namespace LinkLauncher
{
	/// <summary>
	/// The constructor and the layout, written from the helpers and handlers of MainForm.cs: a multi-line
	/// text box with the model file list (one path a line), a help link and an OK button.
	/// The text is kept under the setting that the model report reads its saved file list from (100042).
	/// </summary>
	internal partial class MainForm
	{
		internal MainForm()
		{
			settingKey = LookupResource(100042);
			InitializeComponent();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			InvokeAttach(this, settingKey);
			SetText(textBox, SettingsPersistence.SettingsManager.GetSettingValue(settingKey));
		}

		/// <summary>
		/// The captions of the original layout are hidden texts whose ids are not known, so the
		/// controls carry only their names.
		/// </summary>
		private void InitializeComponent()
		{
			textBox = new TextBox();
			control1 = new LinkLabel();
			control2 = new Button();
			SuspendControlLayout(this);

			SetAnchor(textBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetLocation(textBox, new Point(12, 12));
			SetMultiline(textBox, true);
			SetWordWrap(textBox, false);
			SetName(textBox, "textBox");
			SetSize(textBox, new Size(460, 216));
			SetTabIndex(textBox, 0);

			SetAnchor(control1, AnchorStyles.Bottom | AnchorStyles.Left);
			SetAutoSize(control1, true);
			SetLocation(control1, new Point(12, 242));
			SetName(control1, "helpLink");
			SetTabIndex(control1, 1);
			SetTabStop(control1, true);
			AddLinkClicked(control1, new LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked));

			SetAnchor(control2, AnchorStyles.Bottom | AnchorStyles.Right);
			SetBackColor(control2, GetBackgroundColor());
			SetDialogResult(control2, DialogResult.OK);
			SetFlatStyle(control2, FlatStyle.Flat);
			SetLocation(control2, new Point(372, 236));
			SetName(control2, "okButton");
			SetSize(control2, new Size(100, 23));
			SetTabIndex(control2, 2);
			SetUseVisualStyleBackColor(control2, false);
			AddClick(control2, new EventHandler(Button_Click));

			SetAutoScaleDimensions(this, new SizeF(6F, 12F));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(484, 271));
			AddControl(GetControls(this), control2);
			AddControl(GetControls(this), control1);
			AddControl(GetControls(this), textBox);
			SetComponentName(this, "MainForm");
			SetShowIcon(this, false);
			AddFormClosing(this, new FormClosingEventHandler(MainForm_FormClosing));
			AddLoad(this, new EventHandler(MainForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}
	}
}
