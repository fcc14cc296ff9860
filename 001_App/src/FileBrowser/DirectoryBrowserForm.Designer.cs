using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;

namespace FileBrowser
{
    partial class DirectoryBrowserForm
    {
        private System.ComponentModel.IContainer components = null;
        internal Panel ContentPanel;
        private TreeView treeView1;
        private SplitContainer splitContainer;
        private TextBox textBox1;
        private Label label_version;
        private MenuStrip msMenu;
        private ToolStripMenuItem tool14_text_clear2;
        private ImageList nodeImages;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
