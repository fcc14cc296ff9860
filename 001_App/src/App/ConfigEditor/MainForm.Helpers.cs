/*
 * Static helpers for MainForm: each one casts its object arguments to the WinForms, System.IO,
 * System.Data or string type it expects and then makes one call or property access, or passes the
 * arguments on to a static member of another namespace and returns the result unchanged. Every
 * method is marked MethodImplOptions.NoInlining, so each stays a separate call on the stack
 * instead of being folded into its caller. If an argument has the wrong type, the cast throws
 * InvalidCastException. A null that reaches a member access throws NullReferenceException, and no
 * helper here catches either exception. The static UserDataStore.strLibPath field is shared state:
 * SetLibraryPath writes it and GetLibraryPath reads it.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TreeNodePaths;
using Authoring;
using TextFileTools;
using DiagnosticsLogging;
using FileTools;
using Bootstrap2;
using AppStorage;
using TreeXmlExport;
using ProcessMonitor.Utilities;
using StartupDialogs;
using HostEnvironment;

#endregion

#pragma warning disable
namespace App.ConfigEditor
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Ends a batch that BeginInit started on the same component, and the argument must
        /// implement ISupportInitialize or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object c)
        {
			((ISupportInitialize) c).EndInit();
		}

		/// <summary>
		/// Passing true for d lays out pending changes at once, while false only lifts the
		/// suspension and leaves layout to a later pass such as ApplyControlLayout; it pairs with
		/// an earlier SuspendLayout on the same control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout2(object c, bool d)
        {
			((Control) c).ResumeLayout(d);
		}

		/// <summary>
		/// Forces an immediate layout pass, so docking and anchoring are applied to child controls
		/// without waiting for a resize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyControlLayout(object c)
        {
			((Control) c).PerformLayout();
		}

		/// <summary>
		/// Calls Loader2.DoNothing and nothing else; it takes no argument and returns nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunStartupTask()
        {
			Loader2.DoNothing();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNodeFullPath(object c)
        {
			// FullPath joins the Text of each ancestor down to this node with the TreeView's
			// PathSeparator, which is a backslash by default, so a node "b" under root "a" gives
			// "a\b". It throws InvalidOperationException for a node that has not been added to a
			// tree.
			return ((TreeNode) c).FullPath;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
        {
			// Replaces every ordinal match of d in c, so "a.b.c" with "." and "/" gives "a/b/c".
			// An empty d throws ArgumentException, a null d throws ArgumentNullException, and a
			// null e deletes the matches.
			return ((string) c).Replace((string) d, (string) e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object c)
        {
			// Tag can hold any object and is not type-checked here, so whoever reads it back must
			// cast it.
			return ((Control) c).Tag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetForeColor(object c)
        {
			return ((Control) c).ForeColor;
		}

		/// <summary>
		/// The colour is stored on the node only; Color.Empty makes the node fall back to the
		/// tree's own ForeColor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNodeForeColor(object c, Color d)
        {
			((TreeNode) c).ForeColor = d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTag(object c, object d)
        {
			((Control) c).Tag = d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateControlGraphics(object c)
        {
			// The returned Graphics wraps a device context that the caller owns, so it should be
			// disposed after use, for example once GetGraphicsDpiX has read it.
			return ((Control) c).CreateGraphics();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float GetGraphicsDpiX(object c)
        {
			// DpiX is 96 at 100 % display scaling and 120 at 125 %, so DpiX / 96 gives the scale
			// factor, which is 1.25 in the second case.
			return ((Graphics) c).DpiX;
		}

		/// <summary>
		/// Top and Height are pixels measured in the parent's client area, and setting them moves
		/// or resizes the control at once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetControlTop(object c)
        {
			return ((Control) c).Top;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTop(object c, int d)
        {
			((Control) c).Top = d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object c)
        {
			return ((Control) c).Height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object c, int d)
        {
			((Control) c).Height = d;
		}

		/// <summary>
		/// Returns the smaller argument, which makes it a clamp: MinInt(500, 320) gives 320.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int MinInt(int c, int d)
        {
			return System.Math.Min(c, d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object c)
        {
			// Gives false instead of throwing for null, empty or malformed paths and for folders
			// the process cannot access, so false does not prove the folder is absent.
			return System.IO.Directory.Exists((string) c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FetchSettingsObject()
        {
			// The value comes straight from UserDataStore.GetExecutableFolder and is returned as
			// object.
			return UserDataStore.GetExecutableFolder();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
        {
			// string.Concat treats null as empty, so ConcatStrings(null, "x") gives "x".
			return string.Concat((string) c, (string) d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
        {
			// As with DirectoryExists, false also covers null, invalid paths and denied access,
			// and a path that names a directory also gives false.
			return System.IO.File.Exists((string) c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AreEqualObjects(object c, object d)
        {
			// Returns whatever DialogHelper.ValidateInputPair gives for the pair.
			return DialogHelper.ValidateInputPair(c, d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DispatchChange(object c)
        {
			// Passes the object to DiagnosticLogger.ReportNoStack and returns nothing.
			DiagnosticLogger.ReportNoStack(c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringEndsWith(object c, object d)
        {
			// The one-argument EndsWith and StartsWith compare in the current culture, so
			// non-ASCII results can differ between machines. An empty d always matches and a null
			// d throws.
			return ((string) c).EndsWith((string) d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogResult(object c)
        {
			// Blocks the caller until the form closes, then returns its DialogResult; a form
			// closed by Close without a result set gives Cancel.
			return ((Form) c).ShowDialog();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object c)
        {
			// ToLower and ToUpper use the current culture, so under Turkish settings "I" lowers to
			// a dotless i and lowered paths can compare differently.
			return ((string) c).ToLower();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringStartsWith(object c, object d)
        {
			return ((string) c).StartsWith((string) d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object c)
        {
			// Counts UTF-16 code units, and a null string throws here.
			return ((string) c).Length;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLibraryPath()
        {
			// Reads the static field that SetLibraryPath writes, so the process sees the last
			// value stored from anywhere.
			return UserDataStore.strLibPath;
		}

		/// <summary>
		/// For a form this opens it modelessly and returns at once, unlike ShowDialogResult.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowControl(object c)
        {
			((Control) c).Show();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void MoveControl(object c, int d, int e)
        {
			// Passes the control and both integers to ShellHelper.ThrottleSave unchanged; this
			// method sets no position itself.
			ShellHelper.ThrottleSave(c, d, e);
		}

		/// <summary>
		/// Close raises FormClosing, which a handler can cancel. A modeless form is disposed
		/// afterwards, but a modal one is only hidden.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CloseForm(object c)
        {
			((Form) c).Close();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsFlagEnabled()
        {
			// Returns BuildInfo.IsBuildValid's result unchanged.
			return BuildInfo.IsBuildValid();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyItemValue(int c, object d)
        {
			// Passes the integer and the object to ShellHelper.LogIntegerPrimary.
			ShellHelper.LogIntegerPrimary(c, d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object c)
        {
			// Walks up the parent chain, and returns null when the control is not yet on a form.
			return ((Control) c).FindForm();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void UpdateEnabledState(object c, bool d)
        {
			// Passes both arguments to AppMonitor.SetEnabled.
			AppMonitor.SetEnabled(c, d);
		}

		/// <summary>
		/// Reading Visible back reports false while the owning ToolStrip is hidden, even after true
		/// has been set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolItemVisible(object c, bool d)
        {
			((ToolStripItem) c).Visible = d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e)
        {
			// Same null-as-empty rule: "C:\data", "\" and "a.xml" give "C:\data\a.xml".
			return string.Concat((string) c, (string) d, (string) e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FetchCurrentValue()
        {
			// Returns UserDataStore.GetDataFilePath's value as object.
			return UserDataStore.GetDataFilePath();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLibraryPath(object c)
        {
			// Writes the shared static field, so the value replaces the path that every later
			// GetLibraryPath call returns.
			UserDataStore.strLibPath = (string)c;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AssignValue(object c, object d)
        {
			DiagnosticLogger.ReportMessage(c, d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTreeNodes(object c)
        {
			return ((TreeView) c).Nodes;
		}

		/// <summary>
		/// Clear removes every node along with its children, so SelectedNode becomes null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearNodeCollection(object c)
        {
			((TreeNodeCollection) c).Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSubDirectories(object c)
        {
			// Lists only the immediate subfolders, in no guaranteed order, and throws
			// DirectoryNotFoundException when the folder is missing.
			return ((System.IO.DirectoryInfo) c).GetDirectories();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileSystemName(object c)
        {
			// Name is only the last path segment: "a.xml" for C:\data\a.xml, whereas GetFullName
			// gives the whole path.
			return ((System.IO.FileSystemInfo) c).Name;
		}

		/// <summary>
		/// Name is the key that TreeNodeCollection.Find and ContainsKey use, separate from the
		/// displayed Text that SetNodeText sets.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNodeName(object c, object d)
        {
			((TreeNode) c).Name = (string) d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildNodes(object c)
        {
			return ((TreeNode) c).Nodes;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AddNodeByName(object c, object d)
        {
			// Add(string) creates a node with that Text and returns the node, while
			// AddNodeInstance inserts an existing node and returns its index; it throws if that
			// node already sits in a tree.
			return ((TreeNodeCollection) c).Add((string) d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddNodeInstance(object c, object d)
        {
			return ((TreeNodeCollection) c).Add((TreeNode) d);
		}

		/// <summary>
		/// ImageIndex picks the ImageList picture shown normally and SelectedImageIndex the one
		/// shown while selected, so setting only one can make the icon change on click.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectedImageIndex(object c, int d)
        {
			((TreeNode) c).SelectedImageIndex = d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageIndex(object c, int d)
        {
			((TreeNode) c).ImageIndex = d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNodeText(object c, object d)
        {
			((TreeNode) c).Text = (string) d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetNodeImageIndex(object c)
        {
			// Returns -1 while no index has been set on the node.
			return ((TreeNode) c).ImageIndex;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataSetTables(object c)
        {
			return ((DataSet) c).Tables;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTableByName(object c, object d)
        {
			// Returns null instead of throwing when no table has that name, and the lookup ignores
			// case unless two tables differ only in case.
			return ((DataTableCollection) c)[(string) d];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object c)
        {
			return ((DataTable) c).Rows;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator2(object c)
        {
			// Accepts a DataRowCollection from GetTableRows or a DataTableCollection, since both
			// derive from InternalDataCollectionBase.
			return ((InternalDataCollectionBase) c).GetEnumerator();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object c)
        {
			// Valid only after MoveNextItem has returned true. Before the first MoveNext, or after
			// it returns false, the value is undefined or throws.
			return ((System.Collections.IEnumerator) c).Current;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object c, object d)
        {
			// Throws ArgumentException when there is no column of that name, and a database null
			// comes back as DBNull.Value, which then fails a string cast.
			return ((DataRow) c)[(string) d];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object c, char d)
        {
			// IndexOf and LastIndexOf with a char compare ordinally and return -1 when absent; in
			// "C:\data\a.xml" the last backslash is at 7.
			return ((string) c).IndexOf(d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object c, int d)
        {
			// Keeps the text from index d onward, so index 8 of "C:\data\a.xml" gives "a.xml". d
			// equal to Length gives "", and -1 from a failed search throws.
			return ((string) c).Substring(d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int LastIndexOfChar(object c, char d)
        {
			return ((string) c).LastIndexOf(d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object RemoveFrom(object c, int d)
        {
			// Keeps the text before index d, so 7 gives "C:\data". d equal to Length returns the
			// whole string, while a negative d throws ArgumentOutOfRangeException.
			return ((string) c).Remove(d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object c)
        {
			// Must be called before the first Current; it returns false after the last item, and
			// changing the collection mid-walk invalidates the enumerator.
			return ((System.Collections.IEnumerator) c).MoveNext();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileSystemExists(object c)
        {
			// FileSystemInfo caches Exists, so a file created or deleted after the object was
			// built may not show until Refresh is called.
			return ((System.IO.FileSystemInfo) c).Exists;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object c)
        {
			return ((string) c).ToUpper();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFullName(object c)
        {
			return ((System.IO.FileSystemInfo) c).FullName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileItems(object c)
        {
			// Lists files in this folder only, not in its subfolders.
			return ((System.IO.DirectoryInfo) c).GetFiles();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object OpenFileStream(object c)
        {
			// Returns FileHelper.ParseDirectorySpec's result for the argument.
			return FileHelper.ParseDirectorySpec(c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object c, object d)
        {
			// String == compares ordinally and tolerates null: two nulls are equal, but null and
			// "" are not, and "A" and "a" differ.
			return (string) c == (string) d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object c, object d)
        {
			// Unlike IndexOfChar this compares in the current culture; an empty d gives 0 and a
			// null d throws.
			return ((string) c).IndexOf((string) d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsValidPath(object c)
        {
			// Returns TextHelpers2.ContainsLetter's result unchanged.
			return TextHelpers2.ContainsLetter(c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEventArgsNode(object c)
        {
			return ((TreeViewEventArgs) c).Node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNodeTreeView(object c)
        {
			// TreeView is null while the node has not been added to a tree.
			return ((TreeNode) c).TreeView;
		}

		/// <summary>
		/// Raises BeforeSelect and AfterSelect, and null clears the selection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectedNode(object c, object d)
        {
			((TreeView) c).SelectedNode = (TreeNode) d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetNodeCount(object c)
        {
			return ((TreeNodeCollection) c).Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNodeAtIndex(object c, int d)
        {
			// d must be from 0 to Count - 1, otherwise it throws ArgumentOutOfRangeException; only
			// direct children are indexed.
			return ((TreeNodeCollection) c)[d];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNodeText(object c)
        {
			return ((TreeNode) c).Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetMouseX(object c)
        {
			// X and Y are relative to the control that raised the event, so they fit
			// GetNodeAtPoint directly only when that control is the tree.
			return ((MouseEventArgs) c).X;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetMouseY(object c)
        {
			return ((MouseEventArgs) c).Y;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNodeAtPoint(object c, int d, int e)
        {
			// Returns null when the point falls on empty space below or beside the nodes.
			return ((TreeView) c).GetNodeAt(d, e);
		}

		/// <summary>
		/// Changes z-order within the parent's Controls, which also changes docking order, because
		/// docked controls are laid out from the back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BringControlToFront(object c)
        {
			((Control) c).BringToFront();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SendControlToBack(object c)
        {
			((Control) c).SendToBack();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageLocation(object c, object d)
        {
			((PictureBox) c).ImageLocation = (string) d;
		}

		/// <summary>
		/// Must be true before users or BeginEdit can edit node text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelEdit(object c, bool d)
        {
			((TreeView) c).LabelEdit = d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEditLabel(object c)
        {
			// Label is null when the edit is cancelled or the text is left unchanged, so it needs
			// a null check before being used as a new name.
			return ((NodeLabelEditEventArgs) c).Label;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEditNode(object c)
        {
			// During AfterLabelEdit the node still carries its old Text.
			return ((NodeLabelEditEventArgs) c).Node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNodeName(object c)
        {
			return ((TreeNode) c).Name;
		}

		/// <summary>
		/// A pattern with a three-letter extension such as "*.xml" also matches longer ones like
		/// "a.xmlx", and matching ignores case on Windows.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFilesByPattern(object c, object d)
        {
			return ((System.IO.DirectoryInfo) c).GetFiles((string) d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileExtension(object c)
        {
			// Includes the dot: ".xml" for "a.xml", ".gz" for "a.tar.gz", and "" when there is
			// none.
			return ((System.IO.FileSystemInfo) c).Extension;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object c, object d, object e, object o)
        {
			return string.Concat((string) c, (string) d, (string) e, (string) o);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void MoveFile(object c, object d)
        {
			// Throws IOException when the destination exists and FileNotFoundException when the
			// source is missing.
			System.IO.File.Move((string) c, (string) d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object c)
        {
			// The box has only an OK button, so it returns OK once dismissed.
			return System.Windows.Forms.MessageBox.Show((string) c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetControlWidth(object c)
        {
			return ((Control) c).Width;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int DoubleToInt(double c)
        {
			// Rounds half to even: 2.5 gives 2, 3.5 gives 4 and 2.6 gives 3, while NaN or values
			// outside the int range throw OverflowException.
			return System.Convert.ToInt32(c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetPictureBoxCount(object c)
        {
			return ((System.Collections.Generic.List<PictureBox>) c).Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetVerticalScroll(object c)
        {
			// In a scrolled container the children's Top is measured from the visible area, so a
			// child at content y 400 with scroll Value 150 reports Top 250.
			return ((ScrollableControl) c).VerticalScroll;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetScrollValue(object c)
        {
			// Value is 0 at the top and grows as the content scrolls down.
			return ((ScrollProperties) c).Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNodeEnumerator(object c)
        {
			// Enumerates direct children only, for use with MoveNextItem and GetEnumeratorCurrent,
			// and each Current is a TreeNode.
			return ((TreeNodeCollection) c).GetEnumerator();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPictureBorderStyle(object c, BorderStyle d)
        {
			((PictureBox) c).BorderStyle = d;
		}

		/// <summary>
		/// Each call adds a subscription, so a handler added twice runs twice per event, and
		/// nothing in this file removes one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseEnterHandler(object c, object d)
        {
			((Control) c).MouseEnter += (EventHandler) d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseLeaveHandler(object c, object d)
        {
			((Control) c).MouseLeave += (EventHandler) d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetNodeIndex(object c)
        {
			// Gives the position in the parent's Nodes, or in TreeView.Nodes for a root.
			return ((TreeNode) c).Index;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlLeft(object c, int d)
        {
			((Control) c).Left = d;
		}
	}
}
