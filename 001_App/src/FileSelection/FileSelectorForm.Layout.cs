using System.Drawing;
using System.Windows.Forms;

namespace FileSelection
{
	// The form's layout, written from the fields and handlers of FileSelectorForm.cs (its designer
	// part is not among the files): the node's path on top, the remembered controls below it, and the
	// settings loaded on Load and saved on FormClosing.
	internal partial class FileSelectorForm
	{
		private void InitializeComponent()
		{
			this.pathLabel = new Label();
			this.infoLabel = new Label();
			this.selectionComboBox = new ComboBox();
			this.optionCheckBox = new CheckBox();
			this.linkLabel = new LinkLabel();
			this.confirmButton = new Button();
			this.SuspendLayout();
			this.pathLabel.AutoSize = true;
			this.pathLabel.Location = new Point(12, 12);
			this.pathLabel.Name = "pathLabel";
			this.infoLabel.AutoSize = true;
			this.infoLabel.Location = new Point(12, 40);
			this.infoLabel.Name = "infoLabel";
			this.selectionComboBox.Location = new Point(12, 64);
			this.selectionComboBox.Name = "selectionComboBox";
			this.selectionComboBox.Size = new Size(320, 21);
			this.optionCheckBox.AutoSize = true;
			this.optionCheckBox.Location = new Point(12, 96);
			this.optionCheckBox.Name = "optionCheckBox";
			this.linkLabel.AutoSize = true;
			this.linkLabel.Location = new Point(12, 128);
			this.linkLabel.Name = "linkLabel";
			this.confirmButton.DialogResult = DialogResult.OK;
			this.confirmButton.Location = new Point(257, 180);
			this.confirmButton.Name = "confirmButton";
			this.confirmButton.Size = new Size(75, 23);
			this.confirmButton.Text = "OK";
			this.AcceptButton = this.confirmButton;
			this.ClientSize = new Size(344, 215);
			this.Controls.Add(this.pathLabel);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.selectionComboBox);
			this.Controls.Add(this.optionCheckBox);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.confirmButton);
			this.Name = "FileSelectorForm";
			this.Load += new System.EventHandler(this.LoadSettings);
			this.FormClosing += new FormClosingEventHandler(this.SaveSettings);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
