// The layout of FileListForm (its designer part is not in the first commit) and the settings load
// that FileListForm_FormClosing's save is the counterpart of, written from the form's own code.
using System.Drawing;
using System.Windows.Forms;

namespace FileDropForms
{
	internal partial class FileListForm
	{
		private void InitializeComponent()
		{
			filePathBox = new TextBox();
			okButton = new Button();
			cancelButton = new Button();
			numberingCheckBox = new CheckBox();
			SuspendLayout();
			filePathBox.AllowDrop = true;
			filePathBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			filePathBox.Location = new Point(12, 12);
			filePathBox.Multiline = true;
			filePathBox.Name = "filePathBox";
			filePathBox.ScrollBars = ScrollBars.Both;
			filePathBox.Size = new Size(460, 300);
			filePathBox.WordWrap = false;
			filePathBox.DragDrop += Files_DragDrop;
			filePathBox.DragEnter += Files_DragEnter;
			numberingCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			numberingCheckBox.AutoSize = true;
			numberingCheckBox.Location = new Point(12, 324);
			numberingCheckBox.Name = "numberingCheckBox";
			numberingCheckBox.Text = resourceText1;
			numberingCheckBox.CheckedChanged += NumberingCheckBox_CheckedChanged;
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(316, 320);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 25);
			okButton.Text = resourceText3;
			okButton.Click += OkButton_Click;
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(397, 320);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 25);
			cancelButton.Text = resourceText4;
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(484, 357);
			Controls.Add(filePathBox);
			Controls.Add(numberingCheckBox);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			Name = "FileListForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = resourceText2;
			Load += FileListForm_Load;
			FormClosing += FileListForm_FormClosing;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>Restores the check box state stored under the key that FileListForm_FormClosing saves it under.</summary>
		private void LoadSettings()
		{
			SettingsPersistence.SettingsManager.IndexOfKey(GetSettingsControls(), StringResources.StringTable.GetString(434276));
		}
	}
}
