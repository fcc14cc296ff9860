/*
 * Thin static wrappers that each take loosely typed object arguments, cast them to the concrete
 * WinForms, string, IO or SolidWorks type, and make exactly one framework or helper call. Callers
 * can pass values around as object and reach tree view, text box, file dialog and message box
 * operations through these methods. Every method carries NoInlining, so each wrapper stays a
 * separate call frame. A wrong argument type fails at the cast with InvalidCastException, and a
 * null target for an instance member throws NullReferenceException. The static constructor runs an
 * external initializer once, before MainForm's first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace TreeEditor
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Runs once per application domain, before the first MainForm instance is created or any
		/// static member is used. If InvokeExternalInitializer throws, the failure surfaces as
		/// TypeInitializationException, and MainForm then stays unusable for the rest of the
		/// process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InvokeExternalInitializer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartup()
		{
			AppStartup.EnvironmentSetup.Initialize();
		}

		/// <summary>
		/// The two constant-returning methods give callers a boolean through a real method call,
		/// which NoInlining keeps from being folded away.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// A null, empty or malformed path makes File.Exists return false rather than throw, but a
		/// non-string argument still fails at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		/// <summary>
		/// The TreeViewSeri instance decides how the text argument is read into the tree view. This
		/// wrapper only casts and forwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadTreeData(object c, object treeView, object text)
		{
			((TreeInfo.TreeViewSeri)c).LoadTVData((System.Windows.Forms.TreeView)treeView, (string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodes(object treeView)
		{
			return ((System.Windows.Forms.TreeView)treeView).Nodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeCount(object nodes)
		{
			return ((System.Windows.Forms.TreeNodeCollection)nodes).Count;
		}

		/// <summary>
		/// The name does not match the body: the int is a key passed to ResourceLookup.GetString,
		/// and the looked-up string is returned, not a boxed int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BoxInt(int c)
		{
			return Resources.ResourceLookup.GetString(c);
		}

		/// <summary>
		/// Returns a new string, and the source stays unchanged. An empty search string makes
		/// string.Replace throw ArgumentException, and a null search string throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveTreeData(object c, object treeView, object text)
		{
			((TreeInfo.TreeViewSeri)c).SaveTVData((System.Windows.Forms.TreeView)treeView, (string)text);
		}


		/// <summary>
		/// Returns the executable folder from ConnectionProvider, not any default value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultValue()
		{
			return DialogService.ConnectionProvider.GetExecutableFolder();
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, so ConcatStrings(null, "x") yields "x".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		/// <summary>
		/// FindForm returns null when the control is not hosted on a form, so callers must handle a
		/// null result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object c)
		{
			return ((System.Windows.Forms.Control)c).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlag(object c, bool d)
		{
			CoreUtilities.ControlEnabler.nbTNVEEGNCa(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((System.Windows.Forms.Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((System.Windows.Forms.Control)control).Text = (string)text;
		}

		/// <summary>
		/// The filter must be pairs of description and pattern separated by '|', for example
		/// "Text|*.txt". An odd number of pieces makes the setter throw ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileFilter(object dialog, object text)
		{
			((System.Windows.Forms.FileDialog)dialog).Filter = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDefaultExtension(object dialog, object text)
		{
			((System.Windows.Forms.FileDialog)dialog).DefaultExt = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object dialog, object text)
		{
			((System.Windows.Forms.FileDialog)dialog).Title = (string)text;
		}

		/// <summary>
		/// Path.GetDirectoryName returns null for a root such as "C:\\" and an empty string for a
		/// bare file name such as "a.txt". Either result can then reach SetInitialDirectory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryPath(object c)
		{
			return Path.GetDirectoryName((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInitialDirectory(object dialog, object text)
		{
			((System.Windows.Forms.FileDialog)dialog).InitialDirectory = (string)text;
		}

		/// <summary>
		/// Blocks until the user closes the dialog. Read GetSelectedFileName only after this
		/// returns DialogResult.OK.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFileDialog(object c)
		{
			return ((System.Windows.Forms.CommonDialog)c).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileName(object dialog)
		{
			return ((System.Windows.Forms.FileDialog)dialog).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// The argument must be a List&lt;string&gt; exactly. Any other collection type fails at
		/// the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object c)
		{
			return ((System.Collections.Generic.List<string>)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithOptions(object c, object d, MessageBoxButtons e, MessageBoxIcon o)
		{
			return MessageBox.Show((string)c, (string)d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearTreeNodes(object nodes)
		{
			((System.Windows.Forms.TreeNodeCollection)nodes).Clear();
		}

		/// <summary>
		/// The index can range from 0 to Length. SubstringFrom("abc", 3) returns "", and an index
		/// of 4 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int index)
		{
			return ((string)text).Substring(index);
		}

		/// <summary>
		/// The string overload of StartsWith uses a culture-sensitive comparison, unlike the
		/// ordinal == in AreStringsEqual.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeName(object node, object name)
		{
			((System.Windows.Forms.TreeNode)node).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildNodes(object node)
		{
			return ((System.Windows.Forms.TreeNode)node).Nodes;
		}

		/// <summary>
		/// Returns the index the node took in the collection. Adding a node that is still attached
		/// elsewhere throws ArgumentException, so remove it first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddTreeNode(object c, object d)
		{
			return ((System.Windows.Forms.TreeNodeCollection)c).Add((System.Windows.Forms.TreeNode)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentNode(object node)
		{
			return ((System.Windows.Forms.TreeNode)node).Parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedImageIndex(object node, int value)
		{
			((System.Windows.Forms.TreeNode)node).SelectedImageIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageIndex(object node, int value)
		{
			((System.Windows.Forms.TreeNode)node).ImageIndex = value;
		}

		/// <summary>
		/// The enumerator pattern goes GetNodeEnumerator, then MoveNextItem, then GetCurrentItem.
		/// Current is only valid after MoveNext has returned true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeEnumerator(object nodes)
		{
			return ((System.Windows.Forms.TreeNodeCollection)nodes).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object c)
		{
			return ((System.Collections.IEnumerator)c).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object c)
		{
			return ((System.Collections.IEnumerator)c).MoveNext();
		}

		/// <summary>
		/// Throws InvalidCastException when the object does not implement IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeResource(object disposable)
		{
			((System.IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckFileExists(object dialog, bool value)
		{
			((System.Windows.Forms.FileDialog)dialog).CheckFileExists = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileName(object dialog, object name)
		{
			((System.Windows.Forms.FileDialog)dialog).FileName = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAddExtension(object dialog, bool value)
		{
			((System.Windows.Forms.FileDialog)dialog).AddExtension = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		/// <summary>
		/// WriteAllText on the ComObjectReleaser instance receives the path, the text and the
		/// encoding in that order. Its boolean result is passed back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveTextFile(object c, object d, object e, object o)
		{
			return ((ComHelpers.ComObjectReleaser)c).WriteAllText((string)d, (string)e, (Encoding)o);
		}

		/// <summary>
		/// Process.Start with a file or URL opens it through the shell. The result can be null when
		/// no new process was started.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess(object text)
		{
			return Process.Start((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeText(object node)
		{
			return ((System.Windows.Forms.TreeNode)node).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object c, object d, object e, object o)
		{
			return string.Concat((string)c, (string)d, (string)e, (string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItemText(object item)
		{
			return ((System.Windows.Forms.ToolStripItem)item).Text;
		}

		/// <summary>
		/// Alpha is fixed at 255. Each channel must be 0 to 255, so CreateColor(255, 0, 0) is
		/// opaque red, and 256 throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColor(int c, int d, int e)
		{
			return Color.FromArgb(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CollapseTree(object treeView)
		{
			((System.Windows.Forms.TreeView)treeView).CollapseAll();
		}

		/// <summary>
		/// Returns -1 when the text is absent and 0 for an empty search string. IndexOfText("a.b",
		/// ".") gives 1. The comparison is culture-sensitive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}

		/// <summary>
		/// EnsureVisible expands collapsed ancestors and scrolls the tree, so the node can be seen
		/// after a search.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ScrollNodeIntoView(object node)
		{
			((System.Windows.Forms.TreeNode)node).EnsureVisible();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeBackColor(object node, Color value)
		{
			((System.Windows.Forms.TreeNode)node).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandNode(object node)
		{
			((System.Windows.Forms.TreeNode)node).Expand();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlBackColor(object control)
		{
			return ((System.Windows.Forms.Control)control).BackColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetPressedKey(object args)
		{
			return ((System.Windows.Forms.KeyEventArgs)args).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlVisible(object control)
		{
			return ((System.Windows.Forms.Control)control).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool value)
		{
			((System.Windows.Forms.Control)control).Visible = value;
		}

		/// <summary>
		/// Returns the character offset where the caret's line begins. Feed it to
		/// GetLineIndexFromCharIndex to get the zero-based line number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurrentLineStartIndex(object textBox)
		{
			return ((System.Windows.Forms.TextBoxBase)textBox).GetFirstCharIndexOfCurrentLine();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLineIndexFromCharIndex(object textBox, int d)
		{
			return ((System.Windows.Forms.TextBoxBase)textBox).GetLineFromCharIndex(d);
		}

		/// <summary>
		/// The returned array holds the lines as they were at the moment of the call. Edits to it
		/// only reach the box when it is assigned back through SetTextLines, which replaces all of
		/// the text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextLines(object textBox)
		{
			return ((System.Windows.Forms.TextBoxBase)textBox).Lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextLines(object textBox, object d)
		{
			((System.Windows.Forms.TextBoxBase)textBox).Lines = (string[])d;
		}

		/// <summary>
		/// Returns -1 when the line number is past the last line, so check the result before
		/// passing it to SelectTextRange.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLineStartIndex(object textBox, int d)
		{
			return ((System.Windows.Forms.TextBoxBase)textBox).GetFirstCharIndexFromLine(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectTextRange(object textBox, int d, int e)
		{
			((System.Windows.Forms.TextBoxBase)textBox).Select(d, e);
		}

		/// <summary>
		/// The second int is a length, not an end index. SubstringRange("abcdef", 2, 3) returns
		/// "cde".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringRange(object c, int d, int e)
		{
			return ((string)c).Substring(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for null and throws FormatException for text such as "12a". It
		/// throws OverflowException above 2147483647.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetCharAt(object text, int index)
		{
			return ((string)text)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowInfoMessage(object text)
		{
			return MessageBox.Show((string)text);
		}

		/// <summary>
		/// char.IsNumber accepts every Unicode number category, not only '0' to '9'. A fraction
		/// character such as '½' also returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNumericChar(char c)
		{
			return char.IsNumber(c);
		}

		/// <summary>
		/// The == comparison is ordinal and null-safe, so two nulls are equal and "A" differs from
		/// "a".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object d)
		{
			return (string)c == (string)d;
		}

		/// <summary>
		/// Returns the UTF-16 code unit. GetCharCode('A') is 65 and GetCharCode('0') is 48.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCharCode(char c)
		{
			return Convert.ToInt32(c);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((System.Windows.Forms.Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlFont(object control)
		{
			return ((System.Windows.Forms.Control)control).Font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object control, object font)
		{
			((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlWidth(object control)
		{
			return ((System.Windows.Forms.Control)control).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControl(object control)
		{
			((System.Windows.Forms.Control)control).Refresh();
		}

		/// <summary>
		/// Typically used to widen a control to the larger of its current and needed width.
		/// MaxValue(120, 95) gives 120.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxValue(int c, int d)
		{
			return Math.Max(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlWidth(object control, int value)
		{
			((System.Windows.Forms.Control)control).Width = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object checkBox)
		{
			return ((System.Windows.Forms.CheckBox)checkBox).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseX(object args)
		{
			return ((System.Windows.Forms.MouseEventArgs)args).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseY(object args)
		{
			return ((System.Windows.Forms.MouseEventArgs)args).Y;
		}

		/// <summary>
		/// The coordinates are client coordinates, as MouseEventArgs supplies them. The result is
		/// null when no node lies under the point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeAtPoint(object treeView, int d, int e)
		{
			return ((System.Windows.Forms.TreeView)treeView).GetNodeAt(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedNode(object treeView, object node)
		{
			((System.Windows.Forms.TreeView)treeView).SelectedNode = (System.Windows.Forms.TreeNode)node;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelEdit(object treeView, bool value)
		{
			((System.Windows.Forms.TreeView)treeView).LabelEdit = value;
		}

		/// <summary>
		/// Label is null when the user cancels the edit or leaves the text unchanged. Test for null
		/// before applying it with SetNodeText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditedLabel(object c)
		{
			return ((System.Windows.Forms.NodeLabelEditEventArgs)c).Label;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditedNode(object c)
		{
			return ((System.Windows.Forms.NodeLabelEditEventArgs)c).Node;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeText(object node, object text)
		{
			((System.Windows.Forms.TreeNode)node).Text = (string)text;
		}

		/// <summary>
		/// Null when no node is selected, so the node wrappers that follow must not receive it
		/// unchecked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedNode(object treeView)
		{
			return ((System.Windows.Forms.TreeView)treeView).SelectedNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetModifierKeys(object args)
		{
			return ((System.Windows.Forms.KeyEventArgs)args).Modifiers;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object c, object d)
		{
			return ((string)c).EndsWith((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfText(object c, object d)
		{
			return ((string)c).LastIndexOf((string)d);
		}

		/// <summary>
		/// BeginEdit throws InvalidOperationException unless SetLabelEdit(tree, true) has been
		/// called first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginNodeEdit(object node)
		{
			((System.Windows.Forms.TreeNode)node).BeginEdit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveTreeNode(object nodes, object node)
		{
			((System.Windows.Forms.TreeNodeCollection)nodes).Remove((System.Windows.Forms.TreeNode)node);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object c)
		{
			return string.Concat((string[])c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandTree(object treeView)
		{
			((System.Windows.Forms.TreeView)treeView).ExpandAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeIndex(object node)
		{
			return ((System.Windows.Forms.TreeNode)node).Index;
		}

		/// <summary>
		/// Moving a node within its siblings goes RemoveTreeNodeAt, then InsertTreeNode. The
		/// removal shifts later indexes down by one, so compute the target index afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveTreeNodeAt(object nodes, int d)
		{
			((System.Windows.Forms.TreeNodeCollection)nodes).RemoveAt(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertTreeNode(object nodes, int d, object node)
		{
			((System.Windows.Forms.TreeNodeCollection)nodes).Insert(d, (System.Windows.Forms.TreeNode)node);
		}

		/// <summary>
		/// Root nodes are level 0 and their children are level 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeLevel(object node)
		{
			return ((System.Windows.Forms.TreeNode)node).Level;
		}

		/// <summary>
		/// Null at the first visible node. GetNextVisibleNode likewise returns null past the last
		/// one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPreviousVisibleNode(object c)
		{
			return ((System.Windows.Forms.TreeNode)c).PrevVisibleNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNextVisibleNode(object node)
		{
			return ((System.Windows.Forms.TreeNode)node).NextVisibleNode;
		}

		/// <summary>
		/// Despite the name, this returns the SolidWorks application object from
		/// ControlEnabler.GetSldWorks. The result is what GetActiveDocument expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadDefaultSettings()
		{
			return CoreUtilities.ControlEnabler.GetSldWorks();
		}

		/// <summary>
		/// ActiveDoc is null when no document is open in SolidWorks, so GetDocumentType must not
		/// receive it unchecked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument(object app)
		{
			return ((ISldWorks)app).ActiveDoc;
		}

		/// <summary>
		/// IModelDoc2.GetType returns the SolidWorks document type code as an int. It is a
		/// different method from object.GetType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object model)
		{
			return ((IModelDoc2)model).GetType();
		}
	}
}
