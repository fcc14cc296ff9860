// The layout of DirectoryBrowserForm (its designer part holds only the fields), written from the
// fields and handlers the form's code uses.
using System.Drawing;
using System.Windows.Forms;

namespace FileBrowser
{
    partial class DirectoryBrowserForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ContentPanel = new Panel();
            splitContainer = new SplitContainer();
            treeView1 = new TreeView();
            textBox1 = new TextBox();
            label_version = new Label();
            msMenu = new MenuStrip();
            tool14_text_clear2 = new ToolStripMenuItem();
            nodeImages = new ImageList(components);
            SuspendLayout();
            msMenu.Items.Add(tool14_text_clear2);
            msMenu.Name = "msMenu";
            tool14_text_clear2.Name = "tool14_text_clear2";
            tool14_text_clear2.Text = stringValue1;
            nodeImages.ColorDepth = ColorDepth.Depth32Bit;
            nodeImages.ImageSize = new Size(16, 16);
            treeView1.Dock = DockStyle.Fill;
            treeView1.ImageList = nodeImages;
            treeView1.Name = "treeView1";
            treeView1.AfterExpand += treeView1_AfterExpand;
            treeView1.MouseDown += treeView1_MouseDown;
            textBox1.Dock = DockStyle.Fill;
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ScrollBars = ScrollBars.Both;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(treeView1);
            splitContainer.Panel2.Controls.Add(textBox1);
            label_version.Dock = DockStyle.Bottom;
            label_version.Name = "label_version";
            label_version.Text = stringValue2;
            ContentPanel.Dock = DockStyle.Fill;
            ContentPanel.Name = "ContentPanel";
            ContentPanel.Controls.Add(splitContainer);
            ContentPanel.Controls.Add(label_version);
            ClientSize = new Size(640, 480);
            Controls.Add(ContentPanel);
            Controls.Add(msMenu);
            MainMenuStrip = msMenu;
            Name = "DirectoryBrowserForm";
            Text = stringValue3;
            Load += DirectoryBrowserForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
