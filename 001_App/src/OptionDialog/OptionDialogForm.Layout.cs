// Layout of the option dialog (absent from the first commit), written from the fields and handlers the form's code uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OptionDialog
{
	internal partial class OptionDialogForm
	{
		private void InitializeComponent()
		{
			this.optionsPanel = new Panel();
			this.buttonPanel = new Panel();
			this.prefixLabel = new Label();
			this.rememberCheckBox = new CheckBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			SuspendControlLayout(this);
			SetAutoScroll(this.optionsPanel, true);
			SetBackColor(this.optionsPanel, GetWhiteColor());
			SetBorderStyle(this.optionsPanel, BorderStyle.FixedSingle);
			SetLocation(this.optionsPanel, new Point(12, 32));
			SetSize(this.optionsPanel, new Size(300, 200));
			SetAnchor(this.optionsPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetControlName(this.optionsPanel, "optionsPanel");
			SetAutoSize(this.prefixLabel, true);
			SetLocation(this.prefixLabel, new Point(12, 9));
			SetControlName(this.prefixLabel, "prefixLabel");
			SetLocation(this.buttonPanel, new Point(12, 240));
			SetSize(this.buttonPanel, new Size(300, 34));
			SetAnchor(this.buttonPanel, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetAutoSize(this.rememberCheckBox, true);
			SetLocation(this.rememberCheckBox, new Point(0, 8));
			SetText(this.rememberCheckBox, this.resourceText3);
			SetControlName(this.rememberCheckBox, "rememberCheckBox");
			SetLocation(this.okButton, new Point(140, 4));
			SetSize(this.okButton, new Size(75, 26));
			SetText(this.okButton, this.resourceText4);
			SetDialogResult(this.okButton, DialogResult.OK);
			SetControlName(this.okButton, "okButton");
			AddClickHandler(this.okButton, new EventHandler(this.okButton_Click));
			SetLocation(this.cancelButton, new Point(222, 4));
			SetSize(this.cancelButton, new Size(75, 26));
			SetText(this.cancelButton, this.resourceText5);
			SetDialogResult(this.cancelButton, DialogResult.Cancel);
			SetControlName(this.cancelButton, "cancelButton");
			AddClickHandler(this.cancelButton, new EventHandler(this.cancelButton_Click));
			AddControl(GetControls(this.buttonPanel), this.rememberCheckBox);
			AddControl(GetControls(this.buttonPanel), this.okButton);
			AddControl(GetControls(this.buttonPanel), this.cancelButton);
			AddControl(GetControls(this), this.optionsPanel);
			AddControl(GetControls(this), this.buttonPanel);
			AddControl(GetControls(this), this.prefixLabel);
			SetClientSize(this, new Size(324, 282));
			SetMaximizeBox(this, false);
			SetShowIcon(this, false);
			SetShowInTaskbar(this, false);
			SetStartPosition(this, FormStartPosition.CenterParent);
			SetText(this, this.resourceText1);
			AddFormClosingHandler(this, new FormClosingEventHandler(this.OptionDialogForm_FormClosing));
			AddLoadHandler(this, new EventHandler(this.OptionDialogForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}
	}
}
