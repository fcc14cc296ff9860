/*
 * Shows a dialog that builds a tree of folders and the files in them that match filePattern, and
 * lets the user pick one file path. The constructors load display strings, the pattern and a
 * settings key by numeric resource id; passing true to the second constructor swaps in another
 * pattern. On Load the form restores its window state and fills the image list. It gathers root
 * folders from the executable folder plus semicolon-separated SolidWorks preference strings, then
 * adds directory nodes recursively, keeping only branches that hold matching files. Selecting a
 * file node copies its full path into the text box and selectedPath, and accept copies the text
 * box back. Fields are typed object, and the static helpers at the bottom cast them to the
 * concrete WinForms, IO or library type at each use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using swtoolbar;
using FileUtilities;

namespace SolidWorksFileBrowser
{
    partial class FileBrowserForm : Form
    {
        /// <summary>
        /// text1 to text8 hold resource strings loaded by id in both constructors.
        /// </summary>
        private object text1;
        private object text2;
        private object text3;
        private object text4;
        private object components;
        /// <summary>
        /// Cast to TreeView wherever it is used; AddDirectoryNodes attaches every top-level folder
        /// node here, whichever view argument it receives.
        /// </summary>
        private object folderTree;
        /// <summary>
        /// Holds the chosen full path: OnTreeAfterSelect writes it, and OnAcceptClick and
        /// OnOpenClick read it, so text typed by hand wins over the tree selection.
        /// </summary>
        private object pathTextBox;
        private object button1;
        private object button2;
        private object imageList;
        private object contextMenu;
        private object menuItem;
        private object text5;
        private object text6;
        private object text7;
        private object text8;
        /// <summary>
        /// Passed as the filter to ListFilesFiltered; OnFormLoad also compares it with resource
        /// 33158 to decide whether to merge a second preference folder list.
        /// </summary>
        private object filePattern;
        /// <summary>
        /// The same key is used to restore window state on Load and to save it on closing, so both
        /// must match.
        /// </summary>
        private object settingsKey;

        /// <summary>
        /// The dialog's result: an empty string until a file node is selected or accept is clicked.
        /// </summary>
        internal Object selectedPath;

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose (disposing true) and only when it
            // exists; DisposeObject casts to IDisposable, so any other type throws
            // InvalidCastException.
            if (disposing && (components != null))
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        internal FileBrowserForm()
        {
            text1 = LoadResource(32354);
            text2 = LoadResource(22900);
            text3 = LoadResource(22928);
            text4 = LoadResource(32422);
            text5 = LoadResource(32474);
            text6 = LoadResource(32654);
            text7 = LoadResource(32938);
            text8 = LoadResource(33030);
            filePattern = LoadResource(33122);
            settingsKey = LoadResource(33140);
            // Starting at an empty string rather than null lets a dialog closed without a
            // selection still yield a usable string.
            selectedPath = "";
            InitializeComponent();
        }

        /// <summary>
        /// Does the same as the default constructor; the flag only changes filePattern after
        /// InitializeComponent has run.
        /// </summary>
        internal FileBrowserForm(bool browseDrawings)
        {
            text1 = LoadResource(32354);
            text2 = LoadResource(22900);
            text3 = LoadResource(22928);
            text4 = LoadResource(32422);
            text5 = LoadResource(32474);
            text6 = LoadResource(32654);
            text7 = LoadResource(32938);
            text8 = LoadResource(33030);
            filePattern = LoadResource(33122);
            settingsKey = LoadResource(33140);
            selectedPath = "";
            InitializeComponent();
            if (browseDrawings)
            {
                // This is the same resource OnFormLoad tests, so drawing mode also pulls in the
                // folders from preference 7.
                filePattern = LoadResource(33158);
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Restores saved placement; passing this to GetParentForm gives the form itself,
            // because FindForm starts its search at the control it is called on.
            AttachSettings(GetParentForm(this), settingsKey);
            // Order matters: the first image becomes index 0, used for folder nodes, and the
            // second becomes index 1, used for file nodes in AddDirectoryNodes.
            AddImage(GetImages(imageList), GetToolbarResource());
            AddImage(GetImages(imageList), GetDrawingResource());
            // Roots are deduplicated with Contains, which is case-sensitive, so "C:\A" and "c:\A"
            // are both scanned; the executable folder always comes first.
            List<string> list = new List<string>();
            list.Add((string)GetCurrentSelection());
            // Both session checks must pass; otherwise only the executable folder is scanned.
            if (GetSldWorksApp() != null && BinderServices.SolidWorksSessionManager.SolidWorksApp != null)
            {
                // A null preference string would make SplitString throw NullReferenceException.
                // Splitting "C:\A;C:\B;C:\A" yields three entries of which two are added; an empty
                // string yields one "" entry, which AddDirectoryNodes later drops because
                // Directory.Exists("") is false.
                string folderSetting = ((SolidWorks.Interop.sldworks.ISldWorks)GetSldWorksApp()).GetUserPreferenceStringValue(6);
                char[] chs = new char[1];
                chs[0] = ';';
                String[] eachProjectFolder = (string[])SplitString(folderSetting, chs);
                for (int k = 0; k < eachProjectFolder.Length; k++)
                {
                    string folder = eachProjectFolder[k];
                    if (!(list.Contains(folder)))
                    {
                        list.Add(folder);
                    }
                }
                // Ordinal string comparison, true only when the bool constructor was given true.
                if (StringEquals(filePattern, LoadResource(33158)))
                {
                    string drawingSetting = ((SolidWorks.Interop.sldworks.ISldWorks)GetSldWorksApp()).GetUserPreferenceStringValue(7);
                    char[] chs2 = new char[1];
                    chs2[0] = ';';
                    String[] drawingFolders = (string[])SplitString(drawingSetting, chs2);
                    for (int x = 0; x < drawingFolders.Length; x++)
                    {
                        string folder = drawingFolders[x];
                        if (!(list.Contains(folder)))
                        {
                            list.Add(folder);
                        }
                    }
                }
            }
            // Each root is scanned on its own; roots that don't exist, or hold no matching files,
            // add nothing to the tree.
            foreach (string folder in list)
            {
                AddDirectoryNodes(folder, (TreeView)folderTree, null);
            }
            // Expansion happens after all roots are attached, so every surviving branch shows
            // open.
            ExpandAllNodes(folderTree);
        }

        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            SaveSettings(GetParentForm(this), settingsKey, false);
        }

        /// <summary>
        /// Depth-first and recursive: builds a node for strPath, recurses into subfolders with that
        /// node as parent, then adds matching files. The node is attached only if it ended up with
        /// at least one child, so a folder survives only when some descendant holds a match.
        /// Example: A holds an empty B and a C with one match, giving A with child C and no B.
        /// Top-level calls pass the view and a null parent, and recursive calls pass the reverse.
        /// </summary>
        private void AddDirectoryNodes(string strPath, TreeView currentTreeView, TreeNode parentNode)
        {
            if (!DirectoryExists(strPath))
            {
                return;
            }
            DirectoryInfo subDir = new DirectoryInfo(strPath);
            // The node's text is the full path and both image indexes are 0 (folder); its Name is
            // the last path segment.
            TreeNode rootNode = new TreeNode((string)GetFullName(subDir), 0, 0);
            SetNodeName(rootNode, GetFileName(subDir));
            DirectoryInfo[] subDirs;
            // Access denied while listing subfolders abandons this folder, files included, but the
            // caller carries on with its siblings; other exception types are not caught here.
            try
            {
                subDirs = (DirectoryInfo[])GetSubDirectories(subDir);
            }
            catch (UnauthorizedAccessException)
            {
                return;
            }
            for (int i = 0; i < subDirs.Length; i++)
            {
                DirectoryInfo subd = subDirs[i];
                AddDirectoryNodes((string)GetFullName(subd), null, rootNode);
            }
            // The arguments true and "" are passed through unchanged, with filePattern as the
            // filter.
            List<string> files = FileUtilities.FileTools.ListFilesFiltered(strPath, true, "", filePattern);
            foreach (string filePath in files)
            {
                // Display text comes from JoinSecondAndThird, while the tooltip keeps the full
                // path, which OnTreeAfterSelect reads back as the selection.
                String projectName = (string)ResolveItemPath(filePath);
                TreeNode projectDef = new TreeNode(projectName, 1, 1);
                SetToolTip(projectDef, filePath);
                AddNode(GetNodes(rootNode), projectDef);
            }
            // Prunes folders with neither matching files nor surviving subfolders.
            if (GetNodeCount(GetNodes(rootNode)) <= 0)
            {
                return;
            }
            // A parent takes priority: recursive calls attach under it and stop here.
            if (parentNode != null)
            {
                AddNode(GetNodes(parentNode), rootNode);
                return;
            }
            // currentTreeView acts only as a non-null test; the node always goes into folderTree's
            // root collection.
            if (currentTreeView != null)
            {
                AddNode(GetRootNodes(folderTree), rootNode);
            }
        }

        /// <summary>
        /// Takes the text box, not the tree, so a path edited by hand is what gets returned.
        /// </summary>
        private void OnAcceptClick(object sender, EventArgs e)
        {
            selectedPath = GetText(pathTextBox);
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any mouse button selects the node under the pointer before other handling; GetNodeAt
        /// returns null over empty space, which clears the selection.
        /// </summary>
        private void OnTreeMouseDown(object sender, MouseEventArgs e)
        {
            TreeNode node = (TreeNode)GetNodeAt2(folderTree, GetMouseX(e), GetMouseY(e));
            SelectNode(folderTree, node);
        }

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            var currentSelectedItem = (TreeNode)GetEventNode(e);
            // Folder nodes keep the default empty tooltip, so clicking them leaves the path
            // unchanged; only file nodes carry a path.
            if (GetLength(GetNodeToolTip(currentSelectedItem)) != 0)
            {
                object toolTip = GetNodeToolTip(currentSelectedItem);
                string original = (string)toolTip;
                SetText(pathTextBox, toolTip);
                selectedPath = original;
            }
        }

        /// <summary>
        /// Hands the current text to GetDocument and discards its return value.
        /// </summary>
        private void OnOpenClick(object sender, EventArgs e)
        {
            ParseText(GetText(pathTextBox));
        }

        /// <summary>
        /// Runs InitializeStatics once, before the type's first use.
        /// </summary>
        static FileBrowserForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Each static helper below casts its object arguments to one concrete type and forwards a
        /// single member access; a wrong argument type throws InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object obj)
        {
            ((IDisposable)obj).Dispose();
        }

        internal static void SuspendControlLayout(object parm1)
        {
            ((Control)parm1).SuspendLayout();
        }

        internal static void SuspendPanelLayout(object parm1)
        {
            ((Control)parm1).SuspendLayout();
        }

        internal static void SetAnchor(object parm1, AnchorStyles parm2)
        {
            ((Control)parm1).Anchor = parm2;
        }

        internal static void SetBackColor(object parm1, System.Drawing.Color parm2)
        {
            ((Control)parm1).BackColor = parm2;
        }

        internal static void SetTreeBorderStyle(object parm1, BorderStyle parm2)
        {
            ((TreeView)parm1).BorderStyle = parm2;
        }

        internal static void SetContextMenu(object parm1, object parm2)
        {
            ((Control)parm1).ContextMenuStrip = (ContextMenuStrip)parm2;
        }

        internal static void SetTreeImageIndex(object parm1, int parm2)
        {
            ((TreeView)parm1).ImageIndex = parm2;
        }

        internal static void SetTreeImageList(object parm1, object parm2)
        {
            ((TreeView)parm1).ImageList = (ImageList)parm2;
        }

        internal static void SetItemHeight(object parm1, int parm2)
        {
            ((TreeView)parm1).ItemHeight = parm2;
        }

        internal static void SetLocation(object parm1, System.Drawing.Point parm2)
        {
            ((Control)parm1).Location = parm2;
        }

        /// <summary>
        /// Looks up a string by numeric id and returns it as object; callers cast it, or pass it
        /// on, as needed.
        /// </summary>
        internal static Object LoadResource(int parm1)
        {
            return global::Resources.ResourceLookup.GetString(parm1);
        }

        internal static void SetControlName(object parm1, object parm2)
        {
            ((Control)parm1).Name = (string)parm2;
        }

        internal static void SetSelectedImageIndex(object parm1, int parm2)
        {
            ((TreeView)parm1).SelectedImageIndex = parm2;
        }

        internal static void SetSize(object parm1, System.Drawing.Size parm2)
        {
            ((Control)parm1).Size = parm2;
        }

        internal static void SetTabIndex(object parm1, int parm2)
        {
            ((Control)parm1).TabIndex = parm2;
        }

        /// <summary>
        /// The handler must already be a TreeViewEventHandler; any other delegate type fails the
        /// cast.
        /// </summary>
        internal static void BindAfterSelect(object parm1, object parm2)
        {
            ((TreeView)parm1).AfterSelect += (TreeViewEventHandler)parm2;
        }

        internal static void BindMouseDown(object parm1, object parm2)
        {
            ((Control)parm1).MouseDown += (MouseEventHandler)parm2;
        }

        internal static Object GetToolStripItems(object parm1)
        {
            return ((ToolStrip)parm1).Items;
        }

        internal static void AddToolStripItems(object parm1, object parm2)
        {
            ((ToolStripItemCollection)parm1).AddRange((ToolStripItem[])parm2);
        }

        internal static void SetItemName(object parm1, object parm2)
        {
            ((ToolStripItem)parm1).Name = (string)parm2;
        }

        internal static void SetItemSize(object parm1, System.Drawing.Size parm2)
        {
            ((ToolStripItem)parm1).Size = parm2;
        }

        internal static void SetItemText(object parm1, object parm2)
        {
            ((ToolStripItem)parm1).Text = (string)parm2;
        }

        internal static void BindItemClick(object parm1, object parm2)
        {
            ((ToolStripItem)parm1).Click += (EventHandler)parm2;
        }

        internal static void SetColorDepth(object parm1, ColorDepth parm2)
        {
            ((ImageList)parm1).ColorDepth = parm2;
        }

        internal static void SetImageSize(object parm1, System.Drawing.Size parm2)
        {
            ((ImageList)parm1).ImageSize = parm2;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetTransparentColor(object parm1, System.Drawing.Color parm2)
        {
            ((ImageList)parm1).TransparentColor = parm2;
        }

        internal static void SetTextBoxBorderStyle(object parm1, BorderStyle parm2)
        {
            ((TextBoxBase)parm1).BorderStyle = parm2;
        }

        internal static void SetDialogResult(object parm1, DialogResult parm2)
        {
            ((Button)parm1).DialogResult = parm2;
        }

        internal static void SetFlatStyle(object parm1, FlatStyle parm2)
        {
            ((ButtonBase)parm1).FlatStyle = parm2;
        }

        internal static void SetText(object parm1, object parm2)
        {
            ((Control)parm1).Text = (string)parm2;
        }

        internal static void SetUseVisualStyleBackColor(object parm1, bool parm2)
        {
            ((ButtonBase)parm1).UseVisualStyleBackColor = parm2;
        }

        internal static void BindClick(object parm1, object parm2)
        {
            ((Control)parm1).Click += (EventHandler)parm2;
        }

        internal static void SetAutoScaleDimensions(object parm1, System.Drawing.SizeF parm2)
        {
            ((ContainerControl)parm1).AutoScaleDimensions = parm2;
        }

        internal static void SetAutoScaleMode(object parm1, System.Windows.Forms.AutoScaleMode parm2)
        {
            ((ContainerControl)parm1).AutoScaleMode = parm2;
        }

        internal static void SetClientSize(object parm1, System.Drawing.Size parm2)
        {
            ((Form)parm1).ClientSize = parm2;
        }

        internal static Object GetControls(object parm1)
        {
            return ((Control)parm1).Controls;
        }

        internal static void AddControl(object parm1, object parm2)
        {
            ((Control.ControlCollection)parm1).Add((Control)parm2);
        }

        internal static void SetFormName(object parm1, object parm2)
        {
            ((Control)parm1).Name = (string)parm2;
        }

        internal static void SetShowIcon(object parm1, bool parm2)
        {
            ((Form)parm1).ShowIcon = parm2;
        }

        internal static void SetShowInTaskbar(object parm1, bool parm2)
        {
            ((Form)parm1).ShowInTaskbar = parm2;
        }

        internal static void BindFormClosing(object parm1, object parm2)
        {
            ((Form)parm1).FormClosing += (FormClosingEventHandler)parm2;
        }

        internal static void BindLoad(object parm1, System.Object parm2)
        {
            ((Form)parm1).Load += (EventHandler)parm2;
        }

        internal static void ResumeControlLayout(object parm1, bool parm2)
        {
            ((Control)parm1).ResumeLayout(parm2);
        }

        /// <summary>
        /// Forwards to ResumeLayout exactly as ResumeControlLayout does.
        /// </summary>
        internal static void ResumeLayoutWithParents(object parm1, bool parm2)
        {
            ((Control)parm1).ResumeLayout(parm2);
        }

        internal static void PerformLayoutOf(object parm1)
        {
            ((Control)parm1).PerformLayout();
        }

        internal static object GetParentForm(object parm1)
        {
            return ((Control)parm1).FindForm();
        }

        internal static void AttachSettings(object parm1, object parm2)
        {
            SettingsStore.SettingsManager.RestoreWindowLocation(parm1, parm2);
        }

        internal static object GetImages(object parm1)
        {
            return ((ImageList)parm1).Images;
        }

        internal static object GetToolbarResource()
        {
            // Returns the resource image that becomes image index 0, used for folders.
            return swtoolbar.Properties.Resources.TXLLRXdCRdE();
        }

        internal static void AddImage(object parm1, object parm2)
        {
            ((System.Windows.Forms.ImageList.ImageCollection)parm1).Add((System.Drawing.Image)parm2);
        }

        internal static object GetDrawingResource()
        {
            // Becomes image index 1, used for file nodes.
            return swtoolbar.Properties.Resources.slddrw;
        }

        internal static object GetCurrentSelection()
        {
            // Supplies the first root folder that OnFormLoad scans.
            return AppHelpers.ShellHelper.GetExecutableFolder();
        }

        internal static object GetSldWorksApp()
        {
            return BinderServices.SolidWorksSessionManager.s5ck040Qxm2();
        }

        /// <summary>
        /// Throws NullReferenceException when the string is null; consecutive or trailing
        /// separators yield empty entries.
        /// </summary>
        internal static Object SplitString(object parm1, object parm2)
        {
            return ((string)parm1).Split((char[])parm2);
        }

        internal static bool StringEquals(object parm1, object parm2)
        {
            // Ordinal equality through the string == operator; two nulls compare equal.
            return (string)parm1 == (string)parm2;
        }

        internal static void ExpandAllNodes(object parm1)
        {
            ((System.Windows.Forms.TreeView)parm1).ExpandAll();
        }

        internal static void SaveSettings(object parm1, object parm2, bool parm3)
        {
            SettingsStore.SettingsManager.SaveFormState(parm1, parm2, parm3);
        }

        internal static bool DirectoryExists(object parm1)
        {
            // Returns false for null, empty or inaccessible paths rather than throwing, which lets
            // AddDirectoryNodes skip such roots.
            return System.IO.Directory.Exists((string)parm1);
        }

        internal static Object GetFullName(object parm1)
        {
            return ((System.IO.FileSystemInfo)parm1).FullName;
        }

        internal static Object GetFileName(object parm1)
        {
            return ((System.IO.FileSystemInfo)parm1).Name;
        }

        internal static void SetNodeName(object parm1, object parm2)
        {
            ((System.Windows.Forms.TreeNode)parm1).Name = (string)parm2;
        }

        internal static Object GetSubDirectories(object parm1)
        {
            return ((System.IO.DirectoryInfo)parm1).GetDirectories();
        }

        internal static Object ResolveItemPath(object parm1)
        {
            return FileUtilities.FileTools.JoinSecondAndThird(parm1);
        }

        internal static void SetToolTip(object parm1, object parm2)
        {
            ((System.Windows.Forms.TreeNode)parm1).ToolTipText = (string)parm2;
        }

        internal static Object GetNodes(object parm1)
        {
            return ((System.Windows.Forms.TreeNode)parm1).Nodes;
        }

        internal static int AddNode(object parm1, object parm2)
        {
            // Returns the index at which the node was inserted.
            return ((System.Windows.Forms.TreeNodeCollection)parm1).Add((System.Windows.Forms.TreeNode)parm2);
        }

        internal static int GetNodeCount(object parm1)
        {
            return ((System.Windows.Forms.TreeNodeCollection)parm1).Count;
        }

        internal static Object GetRootNodes(object parm1)
        {
            return ((System.Windows.Forms.TreeView)parm1).Nodes;
        }

        internal static Object GetText(object parm1)
        {
            return ((Control)parm1).Text;
        }

        internal static int GetMouseX(Object parm1)
        {
            return ((System.Windows.Forms.MouseEventArgs)parm1).X;
        }

        internal static int GetMouseY(object parm1)
        {
            return ((System.Windows.Forms.MouseEventArgs)parm1).Y;
        }

        internal static object GetNodeAt2(object parm1, int parm2, int parm3)
        {
            // Returns null when no node lies at the given client coordinates.
            return ((System.Windows.Forms.TreeView)parm1).GetNodeAt(parm2, parm3);
        }

        internal static void SelectNode(object parm1, object parm2)
        {
            ((System.Windows.Forms.TreeView)parm1).SelectedNode = (System.Windows.Forms.TreeNode)parm2;
        }

        internal static Object GetEventNode(object parm1)
        {
            return ((System.Windows.Forms.TreeViewEventArgs)parm1).Node;
        }

        internal static Object GetNodeToolTip(object parm1)
        {
            return ((System.Windows.Forms.TreeNode)parm1).ToolTipText;
        }

        internal static int GetLength(Object parm1)
        {
            // Throws NullReferenceException on null; tooltips default to an empty string, so tree
            // nodes are safe here.
            return ((string)parm1).Length;
        }

        internal static Object ParseText(object parm1)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(parm1);
        }

        internal static int GetPreferenceCount()
        {
            // Returns the value of GetMajorVersion.
            return BinderServices.SolidWorksSessionManager.GetMajorVersion();
        }

        internal static Object ConcatStrings(Object parm1, Object parm2)
        {
            return string.Concat((string)parm1, (string)parm2);
        }

        internal static bool FileExists(object parm1)
        {
            return System.IO.File.Exists((string)parm1);
        }

        internal static int GetListCount(object parm1)
        {
            return ((System.Collections.Generic.List<string>)parm1).Count;
        }

        internal static void ReleaseObject(object parm1)
        {
            // Forwards its argument to ReportNoStack.
            ErrorReporting.ErrorLogger.ReportNoStack(parm1);
        }

        internal static void SetDialogTitle(object parm1, object parm2)
        {
            ((System.Windows.Forms.FileDialog)parm1).Title = (string)parm2;
        }

        internal static void SetInitialDirectory(object parm1, object parm2)
        {
            ((System.Windows.Forms.FileDialog)parm1).InitialDirectory = (string)parm2;
        }

        internal static void SetFileFilter(object parm1, object parm2)
        {
            ((System.Windows.Forms.FileDialog)parm1).Filter = (string)parm2;
        }

        internal static DialogResult ShowFileDialog(object parm1)
        {
            // Blocks until the dialog closes and returns the button result.
            return ((System.Windows.Forms.CommonDialog)parm1).ShowDialog();
        }

        internal static Object GetSelectedFileName(object parm1)
        {
            return ((System.Windows.Forms.FileDialog)parm1).FileName;
        }

        internal static Object GetDefaultPath()
        {
            // Returns the result of CheckForUpdate.
            return UpdateCheck.UpdateChecker.CheckForUpdate();
        }

        internal static void InitializeStatics()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
