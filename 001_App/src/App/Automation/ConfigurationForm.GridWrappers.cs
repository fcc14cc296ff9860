/*
 * Static helpers that take untyped object arguments, cast them to Windows Forms, tree-view or
 * file-system types, and then set a property, wire an event, or return a value. Grid, button,
 * picture, form and tree settings pass straight through to the control. Tree and file helpers read
 * directory contents, node collections and file-system entries, and forward them to the tree
 * builder, loader and serializer types. No state is kept between calls. Most helpers cast their
 * arguments, so an object of the wrong type throws InvalidCastException. A null reaches the member
 * access and throws NullReferenceException, except where null is passed on as a string or node
 * value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using TreeInfo;
using swtoolbar.Properties;
using Bootstrap4;
using System.Collections.Generic;
using System.IO;
using FileUtilities;
using Models;
using AppHelpers;
using AppState;

namespace App.Automation
{
    internal partial class ConfigurationForm : Form
    {
        /// <summary>
        /// The returned row is the grid's template, so a height set on it through SetRowHeight
        /// applies to rows the grid creates afterwards, not to rows that already exist.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView) grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int height)
        {
            ((DataGridViewRow) row).Height = height;
        }

        internal static void SetScrollBars(object grid, ScrollBars scrollBars)
        {
            ((DataGridView) grid).ScrollBars = scrollBars;
        }

        internal static void SetVisible(object control, bool visible)
        {
            ((Control) control).Visible = visible;
        }

        /// <summary>
        /// The handler must be a DataGridViewRowEventHandler. Any other delegate type fails the
        /// cast before the subscription happens.
        /// </summary>
        internal static void AddRowHeightChangedHandler(object grid, object handler)
        {
            ((DataGridView) grid).RowHeightChanged += (DataGridViewRowEventHandler) handler;
        }

        internal static void SetColumnAutoSizeMode(object column, DataGridViewAutoSizeColumnMode mode)
        {
            ((DataGridViewColumn) column).AutoSizeMode = mode;
        }

        /// <summary>
        /// FillWeight takes effect only while the column's AutoSizeMode is Fill. It sets the
        /// column's share of the spare width relative to the other fill columns, so weights of 100
        /// and 300 split the space 1:3.
        /// </summary>
        internal static void SetColumnFillWeight(object column, float weight)
        {
            ((DataGridViewColumn) column).FillWeight = weight;
        }

        internal static void SetColumnHeaderText(object column, object text)
        {
            ((DataGridViewColumn) column).HeaderText = (string) text;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn) column).Name = (string) name;
        }

        /// <summary>
        /// While this is true, the grid shows an extra new-row placeholder at the bottom, and that
        /// placeholder is counted in its Rows collection.
        /// </summary>
        internal static void SetAllowUserToAddRows(object grid, bool allow)
        {
            ((DataGridView) grid).AllowUserToAddRows = allow;
        }

        internal static void SetAllowUserToDeleteRows(object grid, bool allow)
        {
            ((DataGridView) grid).AllowUserToDeleteRows = allow;
        }

        /// <summary>
        /// A read-only grid keeps every cell read-only, whatever SetBandReadOnly sets on single
        /// rows or columns.
        /// </summary>
        internal static void SetGridReadOnly(object grid, bool readOnly)
        {
            ((DataGridView) grid).ReadOnly = readOnly;
        }

        internal static void AddCellDoubleClickHandler(object grid, object handler)
        {
            ((DataGridView) grid).CellDoubleClick += (DataGridViewCellEventHandler) handler;
        }

        internal static void SetBandReadOnly(object band, bool readOnly)
        {
            ((DataGridViewBand) band).ReadOnly = readOnly;
        }

        /// <summary>
        /// NotSet makes the band inherit the grid's resize setting. True and False override it for
        /// this row or column.
        /// </summary>
        internal static void SetBandResizable(object band, DataGridViewTriState resizable)
        {
            ((DataGridViewBand) band).Resizable = resizable;
        }

        internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode mode)
        {
            ((DataGridViewColumn) column).SortMode = mode;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((DataGridViewColumn) column).Width = width;
        }

        /// <summary>
        /// Returns the shared system hand cursor. It is one instance used by every control it is
        /// assigned to.
        /// </summary>
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetPictureSizeMode(object picture, PictureBoxSizeMode mode)
        {
            ((PictureBox) picture).SizeMode = mode;
        }

        internal static void SetPictureTabIndex(object picture, int index)
        {
            ((PictureBox) picture).TabIndex = index;
        }

        internal static void SetPictureTabStop(object picture, bool tabStop)
        {
            ((PictureBox) picture).TabStop = tabStop;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control) control).BackgroundImageLayout = layout;
        }

        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase) button).FlatStyle = style;
        }

        /// <summary>
        /// The value must be an Image or null. Null removes the image and leaves only the text.
        /// </summary>
        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase) button).Image = (Image) image;
        }

        internal static void SetButtonImageAlign(object button, ContentAlignment align)
        {
            ((ButtonBase) button).ImageAlign = align;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        internal static void SetButtonTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase) button).TextImageRelation = relation;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool useVisualStyle)
        {
            ((ButtonBase) button).UseVisualStyleBackColor = useVisualStyle;
        }

        internal static void SetAllowDrop(object control, bool allow)
        {
            ((Control) control).AllowDrop = allow;
        }

        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control) control).AutoSize = autoSize;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control) control).ForeColor = color;
        }

        internal static void AddMouseDoubleClickHandler(object control, object handler)
        {
            ((Control) control).MouseDoubleClick += (MouseEventHandler) handler;
        }

        /// <summary>
        /// Each icon getter returns the resource accessor's result untyped, so callers cast it back
        /// to whatever image type they need.
        /// </summary>
        internal static object GetFirstIcon()
        {
            return global::swtoolbar.Properties.Resources.xlbLE0UsmrG();
        }

        internal static object GetSecondIcon()
        {
            return global::swtoolbar.Properties.Resources.hSlLELbwhwI();
        }

        internal static object GetThirdIcon()
        {
            return global::swtoolbar.Properties.Resources.eGbLESkKxCx();
        }

        internal static void SetTextBorderStyle(object textBox, BorderStyle style)
        {
            ((TextBoxBase) textBox).BorderStyle = style;
        }

        internal static void AddKeyUpHandler(object control, object handler)
        {
            ((Control) control).KeyUp += (KeyEventHandler) handler;
        }

        internal static void SetRadioTabStop(object radio, bool tabStop)
        {
            ((RadioButton) radio).TabStop = tabStop;
        }

        internal static void AddRadioCheckedChangedHandler(object radio, object handler)
        {
            ((RadioButton) radio).CheckedChanged += (EventHandler) handler;
        }

        internal static object GetFourthIcon()
        {
            return global::swtoolbar.Properties.Resources.Hg8LRVoovat();
        }

        /// <summary>
        /// The baseline size the container was designed at. Under the chosen AutoScaleMode, the
        /// form scales its controls by the ratio between this baseline and the current font or DPI.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl) container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl) container).AutoScaleMode = mode;
        }

        /// <summary>
        /// Sets the inner area of the form, not counting borders and title bar, so the outer size
        /// comes out larger.
        /// </summary>
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form) form).ClientSize = size;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form) form).FormClosing += (FormClosingEventHandler) handler;
        }

        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form) form).Load += (EventHandler) handler;
        }

        /// <summary>
        /// Completes an earlier SuspendLayout on the same control. With true, layout requests
        /// queued while suspended are run now. With false, they wait for the next layout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control) control).PerformLayout();
        }

        /// <summary>
        /// Ends a batched initialization begun with BeginInit, letting the component apply the
        /// settings it held back until then.
        /// </summary>
        internal static void EndControlInit(object component)
        {
            ((ISupportInitialize) component).EndInit();
        }

        internal static void ResumeOtherLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        internal static void PerformOtherLayout(object control)
        {
            ((Control) control).PerformLayout();
        }

        internal static void RunStartupInitialize()
        {
            EntryStub.DoNothing();
        }

        internal static object GetServiceObject()
        {
            // Returns the settings store accessor's result as a plain object. Callers cast it to
            // the type they expect.
            return Factories.SettingsStore2.AhbLcMqIfpn();
        }

        internal static object GetControlText(object control)
        {
            return ((Control) control).Text;
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so "C:", null, "\\", "x" gives "C:\\x"
        /// without throwing.
        /// </summary>
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string) first, (string) second, (string) third, (string) fourth);
        }

        internal static object GetNodeFullPath(object node)
        {
            // FullPath joins the labels from the root down with the tree's PathSeparator, for
            // example a root "C:" with child "Tools" gives "C:\\Tools". It throws
            // InvalidOperationException when the node is not yet in a TreeView.
            return ((TreeNode) node).FullPath;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every ordinal, case-sensitive match. For example, "a\\b\\a" with "a" and
            // "x" gives "x\\b\\x". An empty old value throws ArgumentException, and a null one
            // throws ArgumentNullException.
            return ((string) text).Replace((string) oldValue, (string) newValue);
        }

        internal static object GetControlTag(object control)
        {
            return ((Control) control).Tag;
        }

        /// <summary>
        /// ForeColor is ambient: if the control never set it, the parent's colour is returned.
        /// </summary>
        internal static Color GetControlForeColor(object control)
        {
            return ((Control) control).ForeColor;
        }

        /// <summary>
        /// Color.Empty makes the node fall back to the tree's own ForeColor.
        /// </summary>
        internal static void SetNodeForeColor(object node, Color color)
        {
            ((TreeNode) node).ForeColor = color;
        }

        internal static void SetControlTag(object control, object tag)
        {
            ((Control) control).Tag = tag;
        }

        /// <summary>
        /// Walks up the parent chain to the enclosing form. The result is null while the control is
        /// not placed on a form.
        /// </summary>
        internal static object FindParentForm(object control)
        {
            return ((Control) control).FindForm();
        }

        /// <summary>
        /// Only passes the target and flag on to ShellHelper.SetTopMost. This helper does nothing
        /// else with them.
        /// </summary>
        internal static void ApplyLayoutFlag(object target, bool flag)
        {
            ShellHelper.SetTopMost(target, flag);
        }

        /// <summary>
        /// Node ImageIndex values are positions in this list. Changing the list changes which
        /// picture each index shows.
        /// </summary>
        internal static void SetTreeImageList(object tree, object imageList)
        {
            ((TreeView) tree).ImageList = (ImageList) imageList;
        }

        /// <summary>
        /// File.Exists gives false, and does not throw, for a null or malformed path or for a path
        /// that names a directory.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string) path);
        }

        /// <summary>
        /// Passes the tree and path to the serializer. Checking that the path exists is left to
        /// callers, for example with FileExists.
        /// </summary>
        internal static void LoadTreeData(object serializer, object tree, object path)
        {
            ((TreeViewSeri) serializer).LoadTVData((TreeView) tree, (string) path);
        }

        internal static object GetBuilderState(object builder)
        {
            return ((TreeNodeBuilder) builder).GetRootPath();
        }

        internal static bool DirectoryExists(object path)
        {
            // Like FileExists, this returns false rather than throwing for a null or invalid path,
            // and it is false for a file path.
            return Directory.Exists((string) path);
        }

        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }

        internal static void DispatchToHelper(object value)
        {
            ErrorReporting.ErrorLogger.ReportNoStack(value);
        }

        internal static object GetTreeNodes(object tree)
        {
            return ((TreeView) tree).Nodes;
        }

        /// <summary>
        /// Counts only the immediate members of the collection, so a root with three children that
        /// each hold two more reports 3 for the root's collection.
        /// </summary>
        internal static int GetNodeCount(object nodes)
        {
            return ((TreeNodeCollection) nodes).Count;
        }

        internal static void SaveTreeData(object serializer, object tree, object path)
        {
            ((TreeViewSeri) serializer).SaveTVData((TreeView) tree, (string) path);
        }

        /// <summary>
        /// Removes every node in this collection together with its subtrees. The tree's root list
        /// passed here empties the whole view.
        /// </summary>
        internal static void ClearNodes(object nodes)
        {
            ((TreeNodeCollection) nodes).Clear();
        }

        internal static bool ValidateTarget(object path)
        {
            return global::FileUtilities.FileTools.IsDriveRoot(path);
        }

        internal static object GetSubDirectories(object directory)
        {
            // Returns only the immediate subdirectories. It throws DirectoryNotFoundException if
            // the directory is gone and UnauthorizedAccessException if it cannot be read.
            return ((DirectoryInfo) directory).GetDirectories();
        }

        /// <summary>
        /// All four arguments are cast before the builder is called. A null parent node or file
        /// passes through as null.
        /// </summary>
        internal static object BuildNodes(object builder, object parentNode, object tree, object directory, object file)
        {
            return ((TreeNodeBuilder) builder).BuildTreeNode((TreeNode) parentNode, (TreeView) tree, (DirectoryInfo) directory,
                (FileInfo) file);
        }

        internal static object GetDirectoryFiles(object directory)
        {
            return ((DirectoryInfo) directory).GetFiles();
        }

        internal static object GetChildNodes(object node)
        {
            return ((TreeNode) node).Nodes;
        }

        internal static int GetNodeImageIndex(object node)
        {
            return ((TreeNode) node).ImageIndex;
        }

        internal static object GetItemKey(object loader)
        {
            return ((FolderNodeLoader) loader).IndexFile();
        }

        internal static object GetUtf8Encoding()
        {
            // The shared UTF-8 encoding has a byte order mark as its preamble, so stream writers
            // created with it write the mark at the start of a file.
            return Encoding.UTF8;
        }

        /// <summary>
        /// The cast requires exactly List&lt;string&gt;. Other lists or string arrays fail it.
        /// </summary>
        internal static int GetStringListCount(object list)
        {
            return ((List<string>) list).Count;
        }

        internal static object ResolveNodeData(object builder, object node)
        {
            return ((TreeNodeBuilder) builder).GetNodeFileName((TreeNode) node);
        }

        internal static bool GetEntryExists(object entry)
        {
            // FileSystemInfo caches this value when it is first read, so it can be stale until
            // Refresh is called on the same object.
            return ((FileSystemInfo) entry).Exists;
        }

        internal static object GetEntryExtension(object entry)
        {
            // The extension includes the leading dot and is empty when there is none. "Report.TXT"
            // gives ".TXT", which ToLowerText turns into ".txt" before an ordinal compare.
            return ((FileSystemInfo) entry).Extension;
        }

        internal static object ToLowerText(object text)
        {
            // Uses the current culture's casing rules, so results can differ between cultures for
            // some letters.
            return ((string) text).ToLower();
        }

        internal static bool AreStringsEqual(object first, object second)
        {
            // Ordinal and case-sensitive. Two nulls compare equal, and null never equals a string.
            return (string) first == (string) second;
        }

        internal static object GetEntryName(object entry)
        {
            return ((FileSystemInfo) entry).Name;
        }

        internal static object GetEventNode(object args)
        {
            return ((TreeViewEventArgs) args).Node;
        }

        internal static object GetNodeTreeView(object node)
        {
            // Null until the node has been added to a tree.
            return ((TreeNode) node).TreeView;
        }

        /// <summary>
        /// Passing null clears the tree's selection.
        /// </summary>
        internal static void SetSelectedNode(object tree, object node)
        {
            ((TreeView) tree).SelectedNode = (TreeNode) node;
        }

        internal static object GetNodeAtIndex(object nodes, int index)
        {
            // The index must be from 0 to Count - 1. Anything outside that range throws
            // ArgumentOutOfRangeException.
            return ((TreeNodeCollection) nodes)[index];
        }

        internal static object GetNodeText(object node)
        {
            return ((TreeNode) node).Text;
        }

        /// <summary>
        /// X and Y are relative to the control that raised the event, which is the coordinate space
        /// GetNodeAt expects when that control is the tree.
        /// </summary>
        internal static int GetMouseX(object args)
        {
            return ((MouseEventArgs) args).X;
        }

        internal static int GetMouseY(object args)
        {
            return ((MouseEventArgs) args).Y;
        }

        /// <summary>
        /// Returns null when no node lies at that point, for example a click on empty space below
        /// the last node.
        /// </summary>
        internal static object GetNodeAtPoint(object tree, int x, int y)
        {
            return ((TreeView) tree).GetNodeAt(x, y);
        }

        internal static object GetParentNode(object node)
        {
            // Null for a top-level node, which callers can use to stop walking upward.
            return ((TreeNode) node).Parent;
        }

        internal static void CollapseNode(object node)
        {
            ((TreeNode) node).Collapse();
        }

        internal static object AddNode(object nodes, object text)
        {
            // Creates a new node with this label and returns it. Duplicate labels are allowed and
            // produce separate nodes.
            return ((TreeNodeCollection) nodes).Add((string) text);
        }

        internal static void ExpandNode(object node)
        {
            ((TreeNode) node).Expand();
        }

        internal static bool ContainsNode(object nodes, object node)
        {
            // Checks this collection only, by reference, so a grandchild with the same text, or
            // even the same node lower in the tree, is not found.
            return ((TreeNodeCollection) nodes).Contains((TreeNode) node);
        }
    }
}
