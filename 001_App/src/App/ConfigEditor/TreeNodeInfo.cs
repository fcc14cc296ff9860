// Written from App.ConfigEditor.MainForm's uses (no file held these): the per-node paths of the project-folder
// browser, and the item-state window the form keeps.
using System.IO;
using System.Windows.Forms;
using TreeNodePaths;

namespace TreeNodeLoading
{
    internal class TreeNodeInfo
    {
        internal object node;
        internal string name, path, label, description, fileName, tooltip, nodeText, ImagePath;

        // path: the node's folder; label: the model file (folder + name + the kind's extension); description: the model's
        // data file; fileName/tooltip: its drawing and its preview image; ImagePath: the thumbnail when there is one (inferred
        // file names; a missing one is left empty, as Mono's PictureBox fails on a second load of a missing file)
        internal TreeNodeInfo(TreeNode node, TreeNodePathBuilder builder)
        {
            this.node = node;
            name = node.Name;
            path = builder.GetFolderPath(node);
            string file = builder.GetNodePath(node);
            string ext = node.ImageIndex == 2 ? ".sldasm" : node.ImageIndex == 0 ? "" : ".sldprt";
            label = file + ext;
            description = file + ".xml";
            fileName = file + ".slddrw";
            tooltip = file + ".png";
            ImagePath = node.ImageIndex == 0 ? Path.Combine(file, "folder.png") : tooltip;
            if (!File.Exists(ImagePath)) ImagePath = null;
            nodeText = node.Text;
        }
    }
}

namespace ItemCreation
{
    internal class IItemState : Form
    {
        internal bool IsStateValid() { return false; }
        internal bool HasSelectedItems() { return false; }
        internal bool pQ4NRG4Y7Es() { return false; }
    }
}
