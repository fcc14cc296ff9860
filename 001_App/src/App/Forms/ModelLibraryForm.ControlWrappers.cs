/*
 * Each method wraps a single step on a WinForms control, tree node, file-system entry, DataSet or
 * string. It casts its untyped arguments to the concrete type and makes one member access or call,
 * returning the result as object or as a plain value. A wrong argument type throws
 * InvalidCastException at the cast. NoInlining keeps each wrapper as its own call frame. The
 * methods share one piece of state, SettingsStore2.strLibPath, which GetLibraryPath reads and
 * SetLibraryPath writes. The enumerator wrappers must be called in the IEnumerator order:
 * MoveNext, then Current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
namespace App.Forms
{
	internal partial class ModelLibraryForm : Form
	{
		/// <summary>
		/// Casting to TextBoxBase lets this accept both TextBox and RichTextBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderStyle(object c, BorderStyle d)
		{
			((TextBoxBase)c).BorderStyle = d;
		}

		/// <summary>
		/// The += only subscribes; nothing here unsubscribes, so calling this twice with the same
		/// handler makes it run twice per Enter event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlEnterHandler(object c, object d)
		{
			((Control)c).Enter += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlKeyPressHandler(object c, object d)
		{
			((Control)c).KeyPress += (KeyPressEventHandler)d;
		}

		/// <summary>
		/// The resource is returned as object, so the caller must cast it back to its image type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarImageOne()
		{
			return swtoolbar.Properties.Resources.ToolbarImageOne();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarImageTwo()
		{
			return swtoolbar.Properties.Resources.ToolbarImageTwo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarImageThree()
		{
			return swtoolbar.Properties.Resources.ToolbarImageThree();
		}

		/// <summary>
		/// AutoScaleDimensions and AutoScaleMode are both defined on ContainerControl, so this and
		/// SetAutoScaleMode work for forms and user controls alike.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		/// <summary>
		/// ClientSize excludes the border and title bar, so the outer form ends up larger than d.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object c, Size d)
		{
			((Form)c).ClientSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		/// <summary>
		/// Load fires once, before the form is first shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormLoadHandler(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}

		/// <summary>
		/// With d = false, layout resumes but pending layout is not run; PerformControlLayout then
		/// forces it. ResumeControlLayout and PerformChildLayout have the same bodies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeContainerLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		/// <summary>
		/// EndInit closes a BeginInit made earlier on the same component, so the two must be
		/// paired.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CompleteComponentInit(object c)
		{
			((System.ComponentModel.ISupportInitialize)c).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformChildLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		/// <summary>
		/// Makes one call to EntryStub.DoNothing and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupTask()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		/// <summary>
		/// FullPath joins the node texts from the root with the TreeView's PathSeparator. It throws
		/// InvalidOperationException if the node is not yet in a TreeView.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeFullPath(object c)
		{
			return ((TreeNode)c).FullPath;
		}

		/// <summary>
		/// Replace matches ordinally. A null d throws ArgumentNullException, an empty d throws
		/// ArgumentException, and a null e removes the matches. Example: ("a\\b", "\\", "/") gives
		/// "a/b".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object c)
		{
			return ((Control)c).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlForeColor(object c)
		{
			return ((Control)c).ForeColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeForeColor(object c, Color d)
		{
			((TreeNode)c).ForeColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTag(object c, object d)
		{
			((Control)c).Tag = d;
		}

		/// <summary>
		/// CreateGraphics returns a new Graphics that the caller owns and should dispose after
		/// reading from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateControlGraphics(object c)
		{
			return ((Control)c).CreateGraphics();
		}

		/// <summary>
		/// DpiX is the horizontal resolution, e.g. 96 at 100% display scaling or 144 at 150%.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float GetGraphicsDpiX(object c)
		{
			return ((Graphics)c).DpiX;
		}

		/// <summary>
		/// Top and Height are in pixels, relative to the parent's client area.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlTop(object c)
		{
			return ((Control)c).Top;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTop(object c, int d)
		{
			((Control)c).Top = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object c)
		{
			return ((Control)c).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object c, int d)
		{
			((Control)c).Height = d;
		}

		/// <summary>
		/// Example: (300, 250) returns 250.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSmallerValue(int c, int d)
		{
			return Math.Min(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnderlyingSource(object c)
		{
			return ((TreePaths.TreeNodePathBuilder)c).GetUnderlyingSource();
		}

		/// <summary>
		/// Directory.Exists returns false rather than throwing for a null, empty or inaccessible
		/// path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object c)
		{
			return Directory.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSessionInfo()
		{
			return Factories.SettingsStore2.GetSessionInfo();
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, e.g. ("lib", null) gives "lib".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwoStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		/// <summary>
		/// File.Exists returns false for a directory path, and for null or unreadable paths,
		/// instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CompareEntries(object c, object d)
		{
			return CheckHost.CheckProvider.CompareEntries(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeItem(object c)
		{
			Toolkit.Reporting.Workspace2.DisposeItem(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HandleItem(object c)
		{
			ErrorReporting.ErrorLogger.HandleItem(c);
		}

		/// <summary>
		/// EndsWith(string) compares with the current culture; a null d throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextEndsWith(object c, object d)
		{
			return ((string)c).EndsWith((string)d);
		}

		/// <summary>
		/// Only a BrowserShell.MainForm is accepted; any other form type fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemByName(object c, object d)
		{
			return ((BrowserShell.MainForm)c).GetItemByName((string)d);
		}

		/// <summary>
		/// ToLower uses the current culture, so results can differ between machines with different
		/// culture settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextStartsWith(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object c)
		{
			return ((string)c).Length;
		}

		/// <summary>
		/// Returns whatever was last assigned through SetLibraryPath, or the field's initial value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLibraryPath()
		{
			return Factories.SettingsStore2.strLibPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object c)
		{
			((Control)c).Show();
		}

		/// <summary>
		/// Passes its three arguments unchanged to Workspace2.LogThrottled; the body sets no
		/// control property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object c, int d, int e)
		{
			Toolkit.Reporting.Workspace2.LogThrottled(c, d, e);
		}

		/// <summary>
		/// Close raises FormClosing first, and a handler there can cancel it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object c)
		{
			((Form)c).Close();
		}

		/// <summary>
		/// Returns the result of ResourceStrings3.DisabledFlag() unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasUnsavedChanges()
		{
			return StringLookup.ResourceStrings3.DisabledFlag();
		}

		/// <summary>
		/// Forwards c and d unchanged to Workspace2.LogCodeWithMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertItemAt(int c, object d)
		{
			Toolkit.Reporting.Workspace2.LogCodeWithMessage(c, d);
		}

		/// <summary>
		/// FindForm returns null when the control is not placed on a form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object c)
		{
			return ((Control)c).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyControlState(object c, bool d)
		{
			AppHelpers.ShellHelper.ApplyState(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemVisible(object c, bool d)
		{
			((ToolStripItem)c).Visible = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		/// <summary>
		/// Returns the bool from FileTools.TryWriteBackup for c.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsItemValid(object c)
		{
			return FileUtilities.FileTools.TryWriteBackup(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultPath()
		{
			return Factories.SettingsStore2.GetDefaultPath();
		}

		/// <summary>
		/// Stores c directly into the shared strLibPath field read by GetLibraryPath.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLibraryPath(object c)
		{
			Factories.SettingsStore2.strLibPath = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StoreItemPair(object c, object d)
		{
			ErrorReporting.ErrorLogger.StorePair(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeViewNodes(object c)
		{
			return ((TreeView)c).Nodes;
		}

		/// <summary>
		/// Clear removes every node in the collection, including their subtrees.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearNodeCollection(object c)
		{
			((TreeNodeCollection)c).Clear();
		}

		/// <summary>
		/// GetDirectories lists only immediate subdirectories, in no guaranteed order. It throws
		/// DirectoryNotFoundException if the directory is missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubdirectories(object c)
		{
			return ((DirectoryInfo)c).GetDirectories();
		}

		/// <summary>
		/// Name is the last path segment only, e.g. "b.xml" for a/b.xml; GetEntryFullName gives the
		/// absolute path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryName(object c)
		{
			return ((FileSystemInfo)c).Name;
		}

		/// <summary>
		/// The node Name is the key used by TreeNodeCollection lookups such as Find and IndexOfKey,
		/// separate from the displayed Text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeName(object c, object d)
		{
			((TreeNode)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeChildren(object c)
		{
			return ((TreeNode)c).Nodes;
		}

		/// <summary>
		/// Add(string) creates a TreeNode, appends it and returns the node. AddNodeItem instead
		/// appends an existing node and returns its index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddNodeByText(object c, object d)
		{
			return ((TreeNodeCollection)c).Add((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddNodeItem(object c, object d)
		{
			return ((TreeNodeCollection)c).Add((TreeNode)d);
		}

		/// <summary>
		/// Image indices point into the owning TreeView's ImageList.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeSelectedImageIndex(object c, int d)
		{
			((TreeNode)c).SelectedImageIndex = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeImageIndex(object c, int d)
		{
			((TreeNode)c).ImageIndex = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeText(object c, object d)
		{
			((TreeNode)c).Text = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeImageIndex(object c)
		{
			return ((TreeNode)c).ImageIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveNodeValue(object c)
		{
			return TreeXmlSync.TreeXmlBridge.ResolveNodeValue(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataSetTables(object c)
		{
			return ((DataSet)c).Tables;
		}

		/// <summary>
		/// The name indexer returns null when no table has that name, so callers should check
		/// before reading Rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataTableByName(object c, object d)
		{
			return ((DataTableCollection)c)[(string)d];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataTableRows(object c)
		{
			return ((DataTable)c).Rows;
		}

		/// <summary>
		/// InternalDataCollectionBase is the base of DataRowCollection and DataTableCollection, so
		/// either can be enumerated here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator2(object c)
		{
			return ((InternalDataCollectionBase)c).GetEnumerator();
		}

		/// <summary>
		/// Current is only valid after AdvanceEnumerator has returned true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object c)
		{
			return ((System.Collections.IEnumerator)c).Current;
		}

		/// <summary>
		/// A missing column throws ArgumentException; a database null comes back as DBNull.Value,
		/// not null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataRowValue(object c, object d)
		{
			return ((DataRow)c)[(string)d];
		}

		/// <summary>
		/// Returns -1 when the character is absent, and Substring(-1) would throw. Example with
		/// "a.b.c" and '.': this gives 1, FindLastCharIndex gives 3, RemoveFromIndex(s, 3) gives
		/// "a.b", and GetSubstringFrom(s, 4) gives "c".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindCharIndex(object c, char d)
		{
			return ((string)c).IndexOf(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubstringFrom(object c, int d)
		{
			return ((string)c).Substring(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastCharIndex(object c, char d)
		{
			return ((string)c).LastIndexOf(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFromIndex(object c, int d)
		{
			return ((string)c).Remove(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object c)
		{
			return ((System.Collections.IEnumerator)c).MoveNext();
		}

		/// <summary>
		/// Returns the key built by TreeNodePathBuilder.BuildNodeKey for the node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindItemForNode(object c, object d)
		{
			return ((TreePaths.TreeNodePathBuilder)c).BuildNodeKey((TreeNode)d);
		}

		/// <summary>
		/// Exists reflects the state when the FileSystemInfo was created or last refreshed, not a
		/// live check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EntryExists(object c)
		{
			return ((FileSystemInfo)c).Exists;
		}

		/// <summary>
		/// ToUpper also uses the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object c)
		{
			return ((string)c).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryFullName(object c)
		{
			return ((FileSystemInfo)c).FullName;
		}

		/// <summary>
		/// GetFiles with no pattern lists every file directly in the directory, with no recursion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilesInDirectory(object c)
		{
			return ((DirectoryInfo)c).GetFiles();
		}

		/// <summary>
		/// Returns FileTools.ParseSearchPattern(c) unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveItemLabel(object c)
		{
			return FileUtilities.FileTools.ParseSearchPattern(c);
		}

		/// <summary>
		/// String == compares values ordinally; two nulls compare equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object d)
		{
			return (string)c == (string)d;
		}

		/// <summary>
		/// IndexOf(string) is culture-sensitive and returns 0 for an empty d.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindTextIndex(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}

		/// <summary>
		/// Returns the bool from TextFileHelper.IsNumericText(c).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsItemSupported(object c)
		{
			return ValueComparison.TextFileHelper.IsNumericText(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEventNode(object c)
		{
			return ((TreeViewEventArgs)c).Node;
		}

		/// <summary>
		/// TreeView is null for a node that has not been added to a tree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeTreeView(object c)
		{
			return ((TreeNode)c).TreeView;
		}

		/// <summary>
		/// Setting SelectedNode raises BeforeSelect and AfterSelect on the TreeView.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedNode(object c, object d)
		{
			((TreeView)c).SelectedNode = (TreeNode)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeCount(object c)
		{
			return ((TreeNodeCollection)c).Count;
		}

		/// <summary>
		/// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeByIndex(object c, int d)
		{
			return ((TreeNodeCollection)c)[d];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeText(object c)
		{
			return ((TreeNode)c).Text;
		}

		/// <summary>
		/// X and Y are client coordinates of the control that raised the event, which is the form
		/// GetNodeAtPoint expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseX(object c)
		{
			return ((MouseEventArgs)c).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseY(object c)
		{
			return ((MouseEventArgs)c).Y;
		}

		/// <summary>
		/// GetNodeAt returns null when no node lies under the point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeAtPoint(object c, int d, int e)
		{
			return ((TreeView)c).GetNodeAt(d, e);
		}

		/// <summary>
		/// Raising and lowering change only the z-order among sibling controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseControlToFront(object c)
		{
			((Control)c).BringToFront();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LowerControlToBack(object c)
		{
			((Control)c).SendToBack();
		}

		/// <summary>
		/// ImageLocation accepts a file path or URL, and the PictureBox loads the image from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureLocation(object c, object d)
		{
			((PictureBox)c).ImageLocation = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeLabelEdit(object c, bool d)
		{
			((TreeView)c).LabelEdit = d;
		}

		/// <summary>
		/// Label is null when the user cancels the edit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditedLabel(object c)
		{
			return ((NodeLabelEditEventArgs)c).Label;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditedNode(object c)
		{
			return ((NodeLabelEditEventArgs)c).Node;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeName(object c)
		{
			return ((TreeNode)c).Name;
		}

		/// <summary>
		/// A pattern such as "*.xml" matches in the top directory only. With a three-character
		/// extension it also matches longer extensions that begin with those characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilesByPattern(object c, object d)
		{
			return ((DirectoryInfo)c).GetFiles((string)d);
		}

		/// <summary>
		/// Extension includes the leading dot, e.g. ".xml", and is empty when the name has none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryExtension(object c)
		{
			return ((FileSystemInfo)c).Extension;
		}

		/// <summary>
		/// Each null argument contributes nothing, e.g. ("a", null, "/", "b") gives "a/b".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object c, object d, object e, object o)
		{
			return string.Concat((string)c, (string)d, (string)e, (string)o);
		}
	}
}
