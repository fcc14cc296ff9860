#pragma warning disable CS0108
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using swtoolbar.Properties;
using FileTools;
using ProcessMonitor.Utilities;
using SettingsPersistence;
using SolidWorksAutomation2;
using SolidWorksDocumentTasks;
namespace FileLocationBrowser
{
    internal partial class FileLocationBrowserForm : Form
    {
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        private object resourceText4;
        private object fileFilter;
        private object settingsKey;
        internal object SelectedPath;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        private object resourceText8;
        private IContainer components;
        private TreeView directoryTree;
        private TextBox pathTextBox;
        private object layoutItem1;
        private object layoutItem2;
        private ImageList treeImageList;
        private object layoutItem3;
        private object layoutItem4;

        internal FileLocationBrowserForm()
        {
            resourceText1 = StringResources.StringTable.GetString(386614);
            resourceText2 = StringResources.StringTable.GetString(386794);
            resourceText3 = StringResources.StringTable.GetString(387078);
            resourceText4 = StringResources.StringTable.GetString(387170);
            fileFilter = StringResources.StringTable.GetString(103574);
            settingsKey = StringResources.StringTable.GetString(387262);
            SelectedPath = "";
            resourceText5 = StringResources.StringTable.GetString(387280);
            resourceText6 = StringResources.StringTable.GetString(14110);
            resourceText7 = StringResources.StringTable.GetString(14138);
            resourceText8 = StringResources.StringTable.GetString(387348);
            this.InitializeComponent();
        }

        internal FileLocationBrowserForm(bool alternateFilter)
        {
            resourceText1 = StringResources.StringTable.GetString(386614);
            resourceText2 = StringResources.StringTable.GetString(386794);
            resourceText3 = StringResources.StringTable.GetString(387078);
            resourceText4 = StringResources.StringTable.GetString(387170);
            fileFilter = StringResources.StringTable.GetString(103574);
            settingsKey = StringResources.StringTable.GetString(387262);
            SelectedPath = "";
            resourceText5 = StringResources.StringTable.GetString(387280);
            resourceText6 = StringResources.StringTable.GetString(14110);
            resourceText7 = StringResources.StringTable.GetString(14138);
            resourceText8 = StringResources.StringTable.GetString(387348);
            this.InitializeComponent();

            if (alternateFilter)
            {
                fileFilter = StringResources.StringTable.GetString(167482);
            }
        }


        /// <summary>
        /// Restores the saved position before the tree is filled; the same settings key is used
        /// when saving on close, so both must stay in step.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            SettingsManager.RestoreWindowPosition(this.FindForm(), this.settingsKey);

            this.treeImageList.Images.Add(swtoolbar.Properties.Resources.GftbpayMe5s());
            this.treeImageList.Images.Add(swtoolbar.Properties.Resources.slddrw);

            List<string> cmb = new List<string>();
            cmb.Add(AppMonitor.BuildTitle());

            // Without a running application only the first entry is listed, and it is shown only
            // if it names an existing directory.
            if (SolidWorksLauncher.GetApplication() != null && SolidWorksLauncher.SolidWorksApp != null)
            {
                string proconc = ((ISldWorks)SolidWorksLauncher.GetApplication()).GetUserPreferenceStringValue(6);
                // The preference holds folders separated by semicolons; duplicates are skipped so
                // each folder appears once in the tree.
                string[] procon = proconc.Split(char.Parse(";"));

                foreach (string pro in procon)
                {
                    if (!cmb.Contains(pro))
                    {
                        cmb.Add(pro);
                    }
                }

                // Only when the alternate filter was chosen in the constructor do the extra
                // folders from preference 7 join the list, so this comparison must read the same
                // string table entry as that constructor.
                if ((string)this.fileFilter == StringResources.StringTable.GetString(167482))
                {
                    string[] proeje = ((ISldWorks)SolidWorksLauncher.GetApplication()).GetUserPreferenceStringValue(7).Split(char.Parse(";"));

                    foreach (string en in proeje)
                    {
                        if (!cmb.Contains(en))
                        {
                            cmb.Add(en);
                        }
                    }
                }
            }

            foreach (string location in cmb)
            {
                AddDirectoryNode(location, this.directoryTree, null);
            }

            directoryTree.ExpandAll();
        }


        
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsManager.SaveFormLocation(this.FindForm(), this.settingsKey, false);
        }
        /// <summary>
        /// Builds a node for the folder with all its subfolders and matching files, and attaches it
        /// only if something ended up under it, so empty branches are dropped. Missing folders are
        /// skipped quietly. Pass a tree for a root node or a parent node for a nested one; if both
        /// are null the node is built and then discarded.
        /// </summary>
        private void AddDirectoryNode(string path, TreeView tree, TreeNode parentNode)
        {
            if (!Directory.Exists(path))
            {
                
                return;
            }
            DirectoryInfo directory = new DirectoryInfo(path);
            TreeNode directoyValue = new TreeNode(directory.FullName, 0, 0);
            directoyValue.Name = directory.Name;

            // Subfolders are added before the files so that, within each node, folders come first.
            foreach (DirectoryInfo dir in directory.GetDirectories())
            {
                AddDirectoryNode(dir.FullName, null, directoyValue);
            }

            // The second argument, topDirectoryOnly, is true: each subfolder is walked by the
            // recursion above, so a file is listed only under its own folder.
            List<string> subdirs = FileHelper.ListFilesFiltered(path, true, "*", fileFilter);

            foreach (string subdir in subdirs)
            {
                string fil = "";
                string dirName = "";

                fil = subdir;
                dirName = FileHelper.JoinLastTwoParts(subdir);


                // Image 1 marks a file and image 0 a folder, matching the order in which images
                // are added on load.
                TreeNode treenode3 = new TreeNode(dirName, 1, 1);
                // The full path goes in the tooltip; AfterSelect uses a non-empty tooltip to tell
                // file nodes from folder nodes.
                treenode3.ToolTipText = fil;

                directoyValue.Nodes.Add(treenode3);
            }
            if (directoyValue.Nodes.Count > 0)
            {
                if (parentNode != null)
                {
                    parentNode.Nodes.Add(directoyValue);
                }
                else if (tree != null)
                {
                    tree.Nodes.Add(directoyValue);
                }
            }
        }

        /// <summary>
        /// Typed text becomes the selected path as is, with no check that the file exists.
        /// </summary>
        private void PathTextBox_TextChanged(object sender, EventArgs e)
        {
            this.SelectedPath = this.pathTextBox.Text;
 
        }

        private void NoOpHandler(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Selects the node under the cursor on any button press, so a right click also changes the
        /// selection; a click on empty space clears it.
        /// </summary>
        private void DirectoryTree_MouseDown(object sender, MouseEventArgs e)
        {

            TreeNode tln = this.directoryTree.GetNodeAt(e.X, e.Y);
            this.directoryTree.SelectedNode = tln;
        }

        private void DirectoryTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tln;
            tln = e.Node;
            // Folder nodes have no tooltip, so picking one leaves the current path unchanged.
            if (tln.ToolTipText.Length != 0)
            {
               
                string lbl = tln.ToolTipText;
                // Setting the text also fires TextChanged, which sets SelectedPath again to the
                // same value.
                this.pathTextBox.Text = lbl;
                this.SelectedPath = lbl;
                


            }


        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            SolidWorksDocumentHelper.GetDocument(this.pathTextBox.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
