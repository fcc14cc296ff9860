// The manual window that ReportViewer.MainForm opens with the manual's path (FormsUi.MainForm, absent).
using System.IO;
using System.Windows.Forms;

namespace FormsUi
{
    /// <summary>Shows the text of the file at the given path, read-only; a missing file shows its path.</summary>
    internal class MainForm : Form
    {
        internal MainForm(string link)
        {
            RichTextBox box = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, Name = "manualText" };
            if (File.Exists(link))
            {
                string text = File.ReadAllText(link);
                if (text.StartsWith(@"{\rtf")) box.Rtf = text; else box.Text = text;
            }
            else
            {
                box.Text = link;
            }
            Controls.Add(box);
            Text = Path.GetFileName(link);
            ClientSize = new System.Drawing.Size(640, 480);
        }
    }
}
