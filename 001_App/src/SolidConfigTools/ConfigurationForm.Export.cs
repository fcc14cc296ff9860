/*
 * Handles the export, refresh, apply and tree-mode events of a WinForms configuration form, and
 * supplies a large set of static helpers. The instance handlers read the path that `this.context`
 * resolves to. They pass that path to a `PptAuthorForm`, to
 * `SolidWorksDocumentHelper.ProcessDocument` or to the active SolidWorks document. A checked radio
 * button sets the static `TreeNodeBuilder.useFirstPath` flag and reruns the load handler. Each
 * static helper takes and returns `object` and casts to the concrete WinForms, System.IO or
 * project type before doing one member access. A wrong type therefore surfaces as an
 * `InvalidCastException` inside the helper rather than at the caller.
 */
using App.TreeNodes;
using AppStorage;
using DiagnosticsLogging;
using FileTools;
using ImageUtilities;
using PptAuthorAddin;
using ProcessMonitor.Utilities;
using SolidWorksDocumentTasks;
using StringResources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ToolbarImages;
using TreeNodeExport;

namespace SolidConfigTools
{
    internal partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Opens the export form for the resolved path with mode argument 1; it differs from
        /// `OnExportAllClick` only in that argument, which there is 0. `this.context` must be a
        /// `TreeNodeFileLoader` whose `ResolvedValue` is a string, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExportSelectedClick(object sender, EventArgs args)
        {
            PptAuthorForm form = new PptAuthorForm((string)((TreeNodeFileLoader)this.context).ResolvedValue, 1);
            ShowForm(form);
        }

        /// <summary>
        /// Opens the same export form as `OnExportSelectedClick`, but passes mode argument 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExportAllClick(object sender, EventArgs args)
        {
            PptAuthorForm form = new PptAuthorForm((string)((TreeNodeFileLoader)this.context).ResolvedValue, 0);
            ShowForm(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshPathState(object sender, EventArgs args)
        {
            // A null `ResolvedValue` casts to a null string, and `File.Exists(null)` returns
            // false, so the handler returns before any document work.
            string filePath = (string)((TreeNodeFileLoader)this.context).ResolvedValue;
            if (!FileExists(filePath))
            {
                return;
            }
            // `output` starts empty and is passed by ref, but the handler never reads it
            // afterwards, so anything `ProcessDocument` writes there is dropped.
            string output = "";
            SolidWorksDocumentHelper.ProcessDocument(filePath, "", ref output, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnApplyToDocumentClick(object sender, EventArgs args)
        {
            // A null result from `GetActiveDocument` skips the apply step, but a non-null object
            // that is not a `ModelDoc2` throws `InvalidCastException` here.
            SolidWorks.Interop.sldworks.ModelDoc2 document = (SolidWorks.Interop.sldworks.ModelDoc2)GetActiveDocument(true);
            if (document != null)
            {
                this.ApplyDocumentPath(document, (string)((TreeNodeFileLoader)this.context).ResolvedValue);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRadioState(object sender, EventArgs args)
        {
            // While `isExpanded` is true, radio changes neither change the flag nor reload the
            // tree.
            if (this.isExpanded)
            {
                return;
            }
            // `sender as RadioButton` yields null for any other sender type, and that null is what
            // `IsRadioChecked` then receives.
            if (!IsRadioChecked(sender as RadioButton))
            {
                return;
            }
            // The flag is static, so it changes behaviour for every `TreeNodeBuilder`. It follows
            // `this.treeBuilder`'s checked state rather than the sender's. `OnFormLoaded` is then
            // rerun with null arguments so the load logic runs again under the new flag.
            TreeNodeBuilder.useFirstPath = IsRadioChecked(this.treeBuilder);
            this.OnFormLoaded(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // `treeResource` is released only on an explicit `Dispose` (`disposing` true), not
            // from a finalizer; `base.Dispose` runs in both cases.
            if (disposing && this.treeResource != null)
            {
                DisposeComponents(this.treeResource);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the `StringTable` entry for the id, typed as `object`.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemById(int id)
        {
            return StringTable.GetString(id);
        }

        /// <summary>
        /// `text` must be a string or null; a null cast succeeds and is assigned as the control's
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue()
        {
            // Returns `UserDataStore`'s data file path, typed as `object`.
            return UserDataStore.GetDataFilePath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            // `string.Concat` treats null parts as empty, so ("C:", null, "\\", "a.txt") gives
            // "C:\\a.txt".
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeFullPath(object node)
        {
            // `FullPath` joins node texts from the root using the tree's `PathSeparator`, for
            // example "Root\\Parts\\Bracket"; it throws `InvalidOperationException` for a node not
            // attached to a `TreeView`.
            return ((TreeNode)node).FullPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // `string.Replace` throws for a null or empty `oldValue`; a null `newValue` deletes
            // every match, so ("a.b.c", ".", null) gives "abc".
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlForeColor(object control)
        {
            // Returns the control's effective fore colour, which is inherited from its parent when
            // not set on the control itself.
            return ((Control)control).ForeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeForeColor(object node, Color color)
        {
            ((TreeNode)node).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            // `FindForm` returns null when the control is not on any form.
            return ((Control)control).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            AppMonitor.SetEnabled(control, enabled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemSource(object loader)
        {
            // Asks the `ToolbarImageLoader` to build its image list and returns that list.
            return ((ToolbarImageLoader)loader).BuildImageList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeImageList(object treeView, object imageList)
        {
            ((TreeView)treeView).ImageList = (ImageList)imageList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            // `File.Exists` returns false for null, empty or malformed paths and for paths that
            // name a directory.
            return File.Exists((string)path);
        }

        /// <summary>
        /// Reads tree contents from the file at `path` into the `TreeView`; `SaveTreeData` writes
        /// the same data through the same serializer type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadTreeData(object serializer, object treeView, object path)
        {
            ((TreeInfo.TreeViewSeri)serializer).LoadTVData((TreeView)treeView, (string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBuilderRoot(object builder)
        {
            // Returns the builder's `ResolveRootPath` result, typed as `object`.
            return ((TreeNodeBuilder)builder).ResolveRootPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            // `Directory.Exists` returns false for null, for files and for paths that do not
            // exist.
            return Directory.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            // Null parts count as empty, so ("dir\\", null) gives "dir\\".
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object value)
        {
            DiagnosticLogger.ReportNoStack(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodes(object treeView)
        {
            return ((TreeView)treeView).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object nodes)
        {
            // Counts only the direct entries of the collection, not deeper descendants.
            return ((TreeNodeCollection)nodes).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveTreeData(object serializer, object treeView, object path)
        {
            ((TreeInfo.TreeViewSeri)serializer).SaveTVData((TreeView)treeView, (string)path);
        }

        /// <summary>
        /// Removes every node in the collection, including all of their descendants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearNodes(object nodes)
        {
            ((TreeNodeCollection)nodes).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFolderItem(object value)
        {
            return FileHelper.IsLongerThanTwoChars(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubDirectories(object directory)
        {
            // Returns only the immediate subdirectories and throws `DirectoryNotFoundException` if
            // the directory is missing.
            return ((DirectoryInfo)directory).GetDirectories();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildNode(object builder, object parentNode, object treeView, object directory, object file)
        {
            // Casts each argument to its own type and passes them in the same order to
            // `BuildTreeNode`; null arguments pass through the casts unchanged.
            return ((TreeNodeBuilder)builder).BuildTreeNode((TreeNode)parentNode, (TreeView)treeView, (DirectoryInfo)directory, (FileInfo)file);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryFiles(object directory)
        {
            // Returns only the files directly in the directory, not those in subdirectories.
            return ((DirectoryInfo)directory).GetFiles();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildNodes(object node)
        {
            return ((TreeNode)node).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageIndex(object node)
        {
            // `ImageIndex` is -1 when no index has been set on the node.
            return ((TreeNode)node).ImageIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceRoot(object loader)
        {
            // Returns the loader's `GetDataFilePath` result.
            return ((TreeNodeFileLoader)loader).GetDataFilePath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            // The argument must be a `List<string>`; lists of any other element type fail the
            // cast.
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindNode(object builder, object node)
        {
            // Returns the builder's `GetParentFolderPath` result for the node, not a node looked
            // up in a collection.
            return ((TreeNodeBuilder)builder).GetParentFolderPath((TreeNode)node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsExisting(object info)
        {
            // `FileSystemInfo.Exists` is cached when the info object is first used, so a file
            // created or deleted later is not seen until `Refresh` is called.
            return ((FileSystemInfo)info).Exists;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExtension(object info)
        {
            // The extension includes the leading dot and keeps its case, so "Bracket.SLDPRT" gives
            // ".SLDPRT"; it is empty when there is none.
            return ((FileSystemInfo)info).Extension;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            // Lowercases using the current culture, so ".SLDPRT" becomes ".sldprt".
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object first, object second)
        {
            // Ordinal, case-sensitive comparison; two nulls compare equal, and null never equals a
            // non-null string.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetName(object info)
        {
            // Returns only the last path segment, so "C:\\a\\b.txt" gives "b.txt".
            return ((FileSystemInfo)info).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventNode(object args)
        {
            return ((TreeViewEventArgs)args).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTreeView(object node)
        {
            // Null when the node has not been added to a `TreeView`.
            return ((TreeNode)node).TreeView;
        }

        /// <summary>
        /// Passing null clears the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedNode(object treeView, object node)
        {
            ((TreeView)treeView).SelectedNode = (TreeNode)node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeAt3(object nodes, int index)
        {
            // Throws `ArgumentOutOfRangeException` when `index` is negative or not less than the
            // collection's `Count`.
            return ((TreeNodeCollection)nodes)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object node)
        {
            return ((TreeNode)node).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseX(object args)
        {
            // X is in client coordinates of the control that raised the event, which is the
            // coordinate space `GetNodeAt` expects.
            return ((MouseEventArgs)args).X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseY(object args)
        {
            return ((MouseEventArgs)args).Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeAtPoint(object treeView, int x, int y)
        {
            // Returns null when no node lies at the given client point.
            return ((TreeView)treeView).GetNodeAt(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object node)
        {
            // Null for top-level nodes.
            return ((TreeNode)node).Parent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollapseNode(object node)
        {
            ((TreeNode)node).Collapse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNode(object nodes, object text)
        {
            // Creates a new node with the given text, appends it and returns it.
            return ((TreeNodeCollection)nodes).Add((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandNode(object node)
        {
            ((TreeNode)node).Expand();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsNode(object nodes, object node)
        {
            // Checks only this collection's direct entries, not deeper descendants.
            return ((TreeNodeCollection)nodes).Contains((TreeNode)node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// `ControlCollection.Clear` removes the controls without disposing them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearControls(object controls)
        {
            ((Control.ControlCollection)controls).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object nodes)
        {
            // `GetCurrent` is valid only after `MoveNext` on this enumerator has returned true.
            return ((TreeNodeCollection)nodes).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady(object loader)
        {
            // Returns the loader's `IsFolderNode` result.
            return ((TreeNodeFileLoader)loader).IsFolderNode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object destination)
        {
            // Throws if the source file is missing, or if the destination path already exists on
            // .NET Framework.
            File.Move((string)source, (string)destination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContextData(object loader)
        {
            // Returns the loader's `GetConfigPath` result.
            return ((TreeNodeFileLoader)loader).GetConfigPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFromPath(object helper, object path, object converter)
        {
            // Passes the path and converter to the helper's `LoadImageWithConverter` and returns
            // its result.
            return ((ImageHelper)helper).LoadImageWithConverter((string)path, (ImageConverter)converter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        /// <summary>
        /// The settings on `FlatAppearance` take effect only while the button's `FlatStyle` is
        /// `Flat`.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object button)
        {
            return ((ButtonBase)button).FlatAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).BorderColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseOverBackColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).MouseOverBackColor = color;
        }

        /// <summary>
        /// A negative size throws `ArgumentOutOfRangeException`; zero hides the flat border.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderSize(object appearance, int size)
        {
            ((FlatButtonAppearance)appearance).BorderSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).TextAlign = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        /// <summary>
        /// Padding is the space inside the control's bounds, whereas the margin set by `SetMargin`
        /// is the space outside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }
    }
}
