// The form's layout code, written from the fields and handlers the form's own code uses.
using System.Drawing;
using System.Windows.Forms;

namespace FileLocationBrowser
{
    internal partial class FileLocationBrowserForm
    {
        private Button openButton;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.directoryTree = new TreeView();
            this.pathTextBox = new TextBox();
            this.treeImageList = new ImageList(this.components);
            this.openButton = new Button();
            this.SuspendLayout();
            this.treeImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.treeImageList.ImageSize = new Size(16, 16);
            this.directoryTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.directoryTree.ImageList = this.treeImageList;
            this.directoryTree.Location = new Point(8, 8);
            this.directoryTree.Name = "directoryTree";
            this.directoryTree.ShowNodeToolTips = true;
            this.directoryTree.Size = new Size(384, 360);
            this.directoryTree.AfterSelect += new TreeViewEventHandler(this.DirectoryTree_AfterSelect);
            this.directoryTree.MouseDown += new MouseEventHandler(this.DirectoryTree_MouseDown);
            this.pathTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pathTextBox.Location = new Point(8, 376);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new Size(296, 20);
            this.pathTextBox.TextChanged += new System.EventHandler(this.PathTextBox_TextChanged);
            this.openButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.openButton.Location = new Point(312, 374);
            this.openButton.Name = "openButton";
            this.openButton.Size = new Size(80, 24);
            this.openButton.Text = (string)this.resourceText5;
            this.openButton.Click += new System.EventHandler(this.OpenButton_Click);
            this.ClientSize = new Size(400, 404);
            this.Controls.Add(this.directoryTree);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.openButton);
            this.Name = "FileLocationBrowserForm";
            this.Text = (string)this.resourceText1;
            this.Load += new System.EventHandler(this.Form_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
