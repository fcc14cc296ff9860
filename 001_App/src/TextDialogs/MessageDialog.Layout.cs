using System.Drawing;
using System.Windows.Forms;

namespace TextDialogs
{
	// The dialog's layout code (absent from the folder), written from the helpers and fields MessageDialog.cs holds:
	// a read-only multi-line message box above an OK button, on a fixed, top-most dialog.
	internal partial class MessageDialog
	{
		private void InitializeComponent()
		{
			this.messageTextBox = new TextBox();
			this.control1 = new Button();
			MessageDialog.SuspendControlLayout(this);
			MessageDialog.SetMultiline(this.messageTextBox, true);
			MessageDialog.SetReadOnly(this.messageTextBox, true);
			MessageDialog.SetBorderStyle(this.messageTextBox, BorderStyle.None);
			MessageDialog.SetBackColor(this.messageTextBox, SystemColors.Control);
			MessageDialog.SetLocation(this.messageTextBox, new Point(12, 12));
			MessageDialog.SetSize(this.messageTextBox, new Size(360, 110));
			MessageDialog.SetAnchor(this.messageTextBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			MessageDialog.SetControlName(this.messageTextBox, "messageTextBox");
			MessageDialog.SetTabIndex(this.messageTextBox, 1);
			MessageDialog.SetDialogResult(this.control1, DialogResult.OK);
			MessageDialog.SetLocation(this.control1, new Point(297, 130));
			MessageDialog.SetSize(this.control1, new Size(75, 23));
			MessageDialog.SetAnchor(this.control1, AnchorStyles.Bottom | AnchorStyles.Right);
			MessageDialog.SetControlName(this.control1, "okButton");
			MessageDialog.SetControlText(this.control1, "OK");
			MessageDialog.SetTabIndex(this.control1, 0);
			MessageDialog.SetUseVisualStyleBackColor(this.control1, true);
			MessageDialog.SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			MessageDialog.SetAutoScaleMode(this, AutoScaleMode.Font);
			MessageDialog.SetClientSize(this, new Size(384, 165));
			MessageDialog.AddControl(MessageDialog.GetControls(this), this.control1);
			MessageDialog.AddControl(MessageDialog.GetControls(this), this.messageTextBox);
			MessageDialog.SetFormBorderStyle(this, FormBorderStyle.FixedDialog);
			MessageDialog.SetMaximizeBox(this, false);
			MessageDialog.SetMinimizeBox(this, false);
			MessageDialog.SetComponentName(this, "MessageDialog");
			MessageDialog.SetShowIcon(this, false);
			MessageDialog.SetShowInTaskbar(this, false);
			MessageDialog.SetStartPosition(this, FormStartPosition.CenterParent);
			MessageDialog.SetTopMost(this, true);
			MessageDialog.AddLoadHandler(this, new System.EventHandler(this.MessageDialog_Load));
			MessageDialog.ResumeControlLayout(this, false);
			MessageDialog.PerformControlLayout(this);
		}
	}
}
