// The form's layout (the first commit holds its code but not its InitializeComponent): written from the fields and
// handlers that BrowserForm.cs declares.
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryBrowser
{
	internal partial class BrowserForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageList = new ImageList(this.components);
			this.treeView = new TreeView();
			SplitContainer split = new SplitContainer();
			TextBox text = new TextBox();
			this.splitContainer = split;
			this.textBox = text;
			split.BeginInit();
			split.SuspendLayout();
			this.SuspendLayout();
			this.imageList.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new Size(16, 16);
			this.treeView.Dock = DockStyle.Fill;
			this.treeView.ImageList = this.imageList;
			this.treeView.HideSelection = false;
			this.treeView.AfterExpand += new TreeViewEventHandler(this.Tree_AfterExpand);
			this.treeView.MouseDown += new MouseEventHandler(this.Tree_MouseDown);
			text.Dock = DockStyle.Fill;
			text.Multiline = true;
			text.ReadOnly = true;
			split.Dock = DockStyle.Fill;
			split.Panel1.Controls.Add(this.treeView);
			split.Panel2.Controls.Add(text);
			this.ClientSize = new Size(640, 480);
			this.Controls.Add(split);
			this.Text = (string)this.labelText;
			this.Load += new System.EventHandler(this.BrowserForm_Load);
			split.EndInit();
			split.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
