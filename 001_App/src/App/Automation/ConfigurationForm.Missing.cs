using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using AppState;
using Models;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using TreeInfo;

namespace App.Automation
{
    // The form's own members that its code calls and no file holds, written from those calls and their comments.
    internal partial class ConfigurationForm : Form
    {
        /// <summary>The form's hidden texts, through the string placeholder façade.</summary>
        internal static object CreateFromIndex(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        /// <summary>Null when no node has the key; the lookup ignores case and searches one level only.</summary>
        internal static object GetNodeByKey(object nodes, object key)
        {
            return ((TreeNodeCollection)nodes)[(string)key];
        }

        /// <summary>The root choice follows the shared flag of the builder.</summary>
        private void LoadInitialState()
        {
            isLoading2 = true;
            ((RadioButton)selectedRadio).Checked = TreeNodeBuilder.UsePrimaryRoot;
            ((RadioButton)control47).Checked = !TreeNodeBuilder.UsePrimaryRoot;
            isLoading2 = false;
        }

        /// <summary>
        /// Rebuilds the tree from the folders and library files under the builder's root. When that folder is missing,
        /// the tree saved at the last close (user-data root only, see SaveTreeOnClose) is shown instead.
        /// </summary>
        private void RefreshView()
        {
            ClearNodes(GetTreeNodes(treeView));
            SetSelectedNode(null);
            string root = (string)GetBuilderState(fileProvider);
            if (DirectoryExists(root))
            {
                DirectoryInfo directory = new DirectoryInfo(root);
                foreach (DirectoryInfo folder in (DirectoryInfo[])GetSubDirectories(directory))
                {
                    BuildNodes(fileProvider, null, treeView, folder, null);
                }
                foreach (FileInfo file in (FileInfo[])GetDirectoryFiles(directory))
                {
                    BuildNodes(fileProvider, null, treeView, null, file);
                }
            }
            else if (!TreeNodeBuilder.UsePrimaryRoot && FileExists(TreeXml()))
            {
                LoadTreeData(new TreeViewSeri(), treeView, TreeXml());
            }
            FocusControl(treeView);
        }

        /// <summary>A folder node still holding its placeholder child lists its folders and library files once.</summary>
        private void OnTreeAfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode node = (TreeNode)GetEventNode(e);
            object children = GetChildNodes(node);
            if (GetNodeCount(children) != 1 || !AreStringsEqual(GetNodeText(GetNodeAtIndex(children, 0)), CreateFromIndex(284382)))
            {
                return;
            }
            ClearNodes(children);
            if (GetNodeImageIndex(node) != 0)
            {
                return;
            }
            DirectoryInfo directory = new DirectoryInfo((string)ResolveNodeData(fileProvider, node));
            if (!GetEntryExists(directory))
            {
                return;
            }
            foreach (DirectoryInfo folder in (DirectoryInfo[])GetSubDirectories(directory))
            {
                BuildNodes(fileProvider, node, null, folder, null);
            }
            foreach (FileInfo file in (FileInfo[])GetDirectoryFiles(directory))
            {
                BuildNodes(fileProvider, node, null, null, file);
            }
        }

        /// <summary>The selection goes through SetSelectedNode (label, highlight, loader), then fills the right side.</summary>
        private void OnTreeNodeSelected(object sender, TreeViewEventArgs e)
        {
            SetSelectedNode((TreeNode)GetEventNode(e));
            ShowFolderFiles();
            OnTreeAfterSelect(sender, e);
        }

        /// <summary>
        /// Lists the files of the selected node's folder: one grid row each (its path in the row's Tag), a thumbnail
        /// for each picture file, and the folder's table in the lower grid.
        /// </summary>
        private void ShowFolderFiles()
        {
            SetGridDataSource(dataSource, null);
            ClearGridRows(GetGridRows(gridSource));
            ClearControls(GetControls(control07));
            if (GetSelectedNode() == null)
            {
                return;
            }
            DirectoryInfo directory = new DirectoryInfo((string)ReadDynamicCollection(documentSource));
            if (!GetEntryExists(directory))
            {
                return;
            }
            foreach (FileInfo file in (FileInfo[])GetDirectoryFiles(directory))
            {
                DataGridViewRow row = (DataGridViewRow)GetGridRowAt(GetGridRows(gridSource), ((DataGridView)gridSource).Rows.Add(GetEntryName(file), GetEntryExtension(file)));
                SetBandTag(row, GetFileSystemFullName(file));
                string extension = (string)ToLowerText(GetEntryExtension(file));
                if (extension == ".png" || extension == ".jpg" || extension == ".bmp" || extension == ".gif")
                {
                    PictureBox pictureBox = new PictureBox();
                    SetSize(pictureBox, new System.Drawing.Size(80, 80));
                    SetPictureSizeMode(pictureBox, PictureBoxSizeMode.Zoom);
                    pictureBox.ImageLocation = (string)GetFileSystemFullName(file);
                    AddClick(pictureBox, new EventHandler(OnPictureBoxClick));
                    AddControl(GetControls(control07), pictureBox);
                }
            }
            SetGridDataSource(dataSource, BindDynamicOperation(ReadDynamicProperty(documentSource), false));
        }

        /// <summary>Opens the selected model and applies the configuration typed in the box (Enter there).</summary>
        private void OnConfirmClick(object sender, EventArgs e)
        {
            GetActiveModel(true);
        }

        private ModelDoc2 OpenPartModel()
        {
            return OpenSelectedModel(1);
        }

        private ModelDoc2 OpenAssemblyModel()
        {
            return OpenSelectedModel(2);
        }

        private ModelDoc2 OpenDrawingModel()
        {
            return OpenSelectedModel(3);
        }

        /// <summary>Opens the selected node's file silently; null when it is missing or does not open.</summary>
        private ModelDoc2 OpenSelectedModel(int documentType)
        {
            string path = (string)((FolderNodeLoader)documentSource).FilePath;
            if (!FileExists(path))
            {
                return null;
            }
            int errors = 0;
            int warnings = 0;
            return ((ISldWorks)GetSessionValue()).OpenDoc6(path, documentType, 1, "", ref errors, ref warnings);
        }

        /// <summary>A part gets the configuration named in the box, created there when the check box says so.</summary>
        private void InitializeModel(ModelDoc2 model)
        {
            ApplyConfiguration(model, (string)GetControlText(control06), ((CheckBox)control08).Checked);
        }

        private void ActivateModel(ModelDoc2 model)
        {
            int errors = 0;
            ((ISldWorks)GetSessionValue()).ActivateDoc2(model.GetTitle(), false, ref errors);
        }

        /// <summary>An active assembly gets the file as a new component at the origin; other documents are left.</summary>
        private void InsertFileLink(ModelDoc2 activeDoc, string path)
        {
            if (GetModelDocType(activeDoc) != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return;
            }
            ((AssemblyDoc)activeDoc).AddComponent4(path, "", 0, 0, 0);
            RebuildModel(activeDoc);
        }
    }
}
