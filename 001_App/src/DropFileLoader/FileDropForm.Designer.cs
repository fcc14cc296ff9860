// The layout of FileDropForm (its designer part is not in the first commit), written from the
// fields and handlers the form's code uses.
using System.Drawing;
using System.Windows.Forms;

namespace DropFileLoader
{
	internal partial class FileDropForm
	{
		private void InitializeComponent()
		{
			ContentBox = new TextBox();
			okButton = new Button();
			cancelButton = new Button();
			numberingCheckBox = new CheckBox();
			SuspendLayout();
			ContentBox.AllowDrop = true;
			ContentBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ContentBox.Location = new Point(12, 12);
			ContentBox.Multiline = true;
			ContentBox.Name = "ContentBox";
			ContentBox.ScrollBars = ScrollBars.Both;
			ContentBox.Size = new Size(460, 300);
			ContentBox.WordWrap = false;
			ContentBox.DragDrop += ContentBox_DragDrop;
			ContentBox.DragEnter += ContentBox_DragEnter;
			numberingCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			numberingCheckBox.AutoSize = true;
			numberingCheckBox.Location = new Point(12, 324);
			numberingCheckBox.Name = "numberingCheckBox";
			numberingCheckBox.Text = displayText1;
			numberingCheckBox.CheckedChanged += NumberingCheckBox_CheckedChanged;
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(316, 320);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 25);
			okButton.Text = displayText3;
			okButton.Click += OkButton_Click;
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(397, 320);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 25);
			cancelButton.Text = displayText4;
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(484, 357);
			Controls.Add(ContentBox);
			Controls.Add(numberingCheckBox);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			Name = "FileDropForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = displayText2;
			Load += FileDropForm_Load;
			FormClosing += FileDropForm_FormClosing;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
