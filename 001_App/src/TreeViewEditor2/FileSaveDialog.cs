using System.Drawing;
using System.Windows.Forms;

namespace nv0pDQtWThZJu76X70n
{
    /// <summary>
    /// The entry dialog the outline editors open to add text to the tree, written from its callers
    /// (TreeEditor.MainForm.ExportTree, TreeViewEditor2's ExportText): the entry's title, offered
    /// from the existing top-level entries, and its lines; OK and Cancel.
    /// </summary>
    internal class FileSaveDialog : Form
    {
        internal ComboBox N5ZNa4dGyER;
        internal TextBox YLXNaZcRKqQ;

        internal FileSaveDialog()
        {
            N5ZNa4dGyER = new ComboBox();
            YLXNaZcRKqQ = new TextBox();
            Button okButton = new Button();
            Button cancelButton = new Button();
            SuspendLayout();
            N5ZNa4dGyER.Name = "titleComboBox";
            N5ZNa4dGyER.Location = new Point(8, 8);
            N5ZNa4dGyER.Size = new Size(360, 21);
            YLXNaZcRKqQ.Name = "linesTextBox";
            YLXNaZcRKqQ.Multiline = true;
            YLXNaZcRKqQ.ScrollBars = ScrollBars.Vertical;
            YLXNaZcRKqQ.Location = new Point(8, 36);
            YLXNaZcRKqQ.Size = new Size(360, 200);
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
            Controls.AddRange(new Control[] { N5ZNa4dGyER, YLXNaZcRKqQ, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileSaveDialog";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
