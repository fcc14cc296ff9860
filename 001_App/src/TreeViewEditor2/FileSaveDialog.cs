using System.Drawing;
using System.Windows.Forms;

namespace TreeViewEditor2
{
    /// <summary>
    /// The entry dialog the outline editors open to add text to the tree, written from its callers
    /// (TreeEditor.MainForm.ExportTree, TreeViewEditor2's ExportText): the entry's title, offered
    /// from the existing top-level entries, and its lines; OK and Cancel.
    /// </summary>
    internal class FileSaveDialog : Form
    {
        internal ComboBox titleComboBox;
        internal TextBox linesTextBox;

        internal FileSaveDialog()
        {
            titleComboBox = new ComboBox();
            linesTextBox = new TextBox();
            Button okButton = new Button();
            Button cancelButton = new Button();
            SuspendLayout();
            titleComboBox.Name = "titleComboBox";
            titleComboBox.Location = new Point(8, 8);
            titleComboBox.Size = new Size(360, 21);
            linesTextBox.Name = "linesTextBox";
            linesTextBox.Multiline = true;
            linesTextBox.ScrollBars = ScrollBars.Vertical;
            linesTextBox.Location = new Point(8, 36);
            linesTextBox.Size = new Size(360, 200);
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(212, 244);
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(293, 244);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(376, 276);
            Controls.AddRange(new Control[] { titleComboBox, linesTextBox, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileSaveDialog";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
