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
		/// The static constructor runs once, before any helper below is called or a form is
		/// created. If it throws, every later use of this class throws TypeInitializationException
		/// for the life of the process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InvokeExternalInitializer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartup()
		{
			AppStartup.EnvironmentSetup.vq4GEFAz5UsGm();
		}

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

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			// File.Exists returns false rather than throwing for null, empty or malformed paths.
			return File.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadTreeData(object c, object d, object e)
		{
			((TreeInfo.TreeViewSeri)c).LoadTVData((System.Windows.Forms.TreeView)d, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodes(object c)
		{
			return ((System.Windows.Forms.TreeView)c).Nodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeCount(object c)
		{
			// Only direct children are counted, not deeper descendants.
			return ((System.Windows.Forms.TreeNodeCollection)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BoxInt(int c)
		{
			return Resources.ResourceLookup.HvrN6Mt2Xay(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
		{
			// An empty or null search text throws. A null replacement removes every match.
			return ((string)c).Replace((string)d, (string)e);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveTreeData(object c, object d, object e)
		{
			((TreeInfo.TreeViewSeri)c).SaveTVData((System.Windows.Forms.TreeView)d, (string)e);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultValue()
		{
			return DialogService.ConnectionProvider.HGSNNx8nkPv();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			// Concat treats null arguments as empty strings.
			return string.Concat((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object c)
		{
			// FindForm returns null when the control is not placed on a form.
			return ((System.Windows.Forms.Control)c).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlag(object c, bool d)
		{
			CoreUtilities.ControlEnabler.nbTNVEEGNCa(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object c)
		{
			return ((System.Windows.Forms.Control)c).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object c, object d)
		{
			((System.Windows.Forms.Control)c).Text = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileFilter(object c, object d)
		{
			((System.Windows.Forms.FileDialog)c).Filter = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDefaultExtension(object c, object d)
		{
			((System.Windows.Forms.FileDialog)c).DefaultExt = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object c, object d)
		{
			((System.Windows.Forms.FileDialog)c).Title = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryPath(object c)
		{
			// A path with no directory part, such as "a.txt", gives "". A root path or null gives
			// null.
			return Path.GetDirectoryName((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInitialDirectory(object c, object d)
		{
			((System.Windows.Forms.FileDialog)c).InitialDirectory = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFileDialog(object c)
		{
			// This blocks until the dialog closes. Read FileName only after it returns OK.
			return ((System.Windows.Forms.CommonDialog)c).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileName(object c)
		{
			return ((System.Windows.Forms.FileDialog)c).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object c)
		{
			// The argument must be exactly a List<string>. Any other list type throws
			// InvalidCastException.
			return ((System.Collections.Generic.List<string>)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithOptions(object c, object d, MessageBoxButtons e, MessageBoxIcon o)
		{
			return MessageBox.Show((string)c, (string)d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearTreeNodes(object c)
		{
			((System.Windows.Forms.TreeNodeCollection)c).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object c, int d)
		{
			// The start must be between 0 and Length. A start equal to Length gives "", and
			// anything else throws.
			return ((string)c).Substring(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object c, object d)
		{
			// StartsWith, EndsWith, IndexOf and LastIndexOf with one string argument compare using
			// the current culture. An empty search text matches at once.
			return ((string)c).StartsWith((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeName(object c, object d)
		{
			((System.Windows.Forms.TreeNode)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildNodes(object c)
		{
			return ((System.Windows.Forms.TreeNode)c).Nodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddTreeNode(object c, object d)
		{
			// The return value is the new node's index. A node that already belongs to a tree must
			// be removed before it is added again.
			return ((System.Windows.Forms.TreeNodeCollection)c).Add((System.Windows.Forms.TreeNode)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentNode(object c)
		{
			// Parent is null for root-level nodes.
			return ((System.Windows.Forms.TreeNode)c).Parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedImageIndex(object c, int d)
		{
			((System.Windows.Forms.TreeNode)c).SelectedImageIndex = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageIndex(object c, int d)
		{
			((System.Windows.Forms.TreeNode)c).ImageIndex = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeEnumerator(object c)
		{
			return ((System.Windows.Forms.TreeNodeCollection)c).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object c)
		{
			return ((System.Collections.IEnumerator)c).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object c)
		{
			// Current is only valid after MoveNext has returned true.
			return ((System.Collections.IEnumerator)c).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeResource(object c)
		{
			((System.IDisposable)c).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckFileExists(object c, bool d)
		{
			((System.Windows.Forms.FileDialog)c).CheckFileExists = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileName(object c, object d)
		{
			((System.Windows.Forms.FileDialog)c).FileName = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAddExtension(object c, bool d)
		{
			((System.Windows.Forms.FileDialog)c).AddExtension = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			// On Windows this is "\r\n".
			return Environment.NewLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveTextFile(object c, object d, object e, object o)
		{
			return ((ComHelpers.ComObjectReleaser)c).WriteAllText((string)d, (string)e, (Encoding)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess(object c)
		{
			// When the shell hands the file to an already running process, no new process is
			// started and the result is null.
			return Process.Start((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeText(object c)
		{
			return ((System.Windows.Forms.TreeNode)c).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object c, object d, object e, object o)
		{
			return string.Concat((string)c, (string)d, (string)e, (string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItemText(object c)
		{
			return ((System.Windows.Forms.ToolStripItem)c).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColor(int c, int d, int e)
		{
			// Alpha is fixed at 255. Each component must be between 0 and 255, or
			// ArgumentException is thrown.
			return Color.FromArgb(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CollapseTree(object c)
		{
			((System.Windows.Forms.TreeView)c).CollapseAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object c, object d)
		{
			// The result is -1 when the text is not found, so test for that before using it as a
			// start index.
			return ((string)c).IndexOf((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ScrollNodeIntoView(object c)
		{
			((System.Windows.Forms.TreeNode)c).EnsureVisible();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeBackColor(object c, Color d)
		{
			((System.Windows.Forms.TreeNode)c).BackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandNode(object c)
		{
			((System.Windows.Forms.TreeNode)c).Expand();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlBackColor(object c)
		{
			return ((System.Windows.Forms.Control)c).BackColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetPressedKey(object c)
		{
			return ((System.Windows.Forms.KeyEventArgs)c).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlVisible(object c)
		{
			return ((System.Windows.Forms.Control)c).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object c, bool d)
		{
			((System.Windows.Forms.Control)c).Visible = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurrentLineStartIndex(object c)
		{
			return ((System.Windows.Forms.TextBoxBase)c).GetFirstCharIndexOfCurrentLine();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLineIndexFromCharIndex(object c, int d)
		{
			return ((System.Windows.Forms.TextBoxBase)c).GetLineFromCharIndex(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextLines(object c)
		{
			// Lines returns a new array built from Text. Changing its elements does nothing until
			// the array is assigned back through SetTextLines.
			return ((System.Windows.Forms.TextBoxBase)c).Lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextLines(object c, object d)
		{
			((System.Windows.Forms.TextBoxBase)c).Lines = (string[])d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLineStartIndex(object c, int d)
		{
			// This gives -1 for a line index that does not exist. Passing that to SelectTextRange
			// then throws.
			return ((System.Windows.Forms.TextBoxBase)c).GetFirstCharIndexFromLine(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectTextRange(object c, int d, int e)
		{
			((System.Windows.Forms.TextBoxBase)c).Select(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringRange(object c, int d, int e)
		{
			// The second argument is a length, not an end index. For example, "abcdef" with 1, 3
			// gives "bcd".
			return ((string)c).Substring(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object c)
		{
			// A null string gives 0. Non-digits throw FormatException, and values outside Int32
			// throw OverflowException.
			return Convert.ToInt32((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetCharAt(object c, int d)
		{
			return ((string)c)[d];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowInfoMessage(object c)
		{
			return MessageBox.Show((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNumericChar(char c)
		{
			// char.IsNumber is also true for Unicode numerals such as superscripts and fractions,
			// so a character that passes here can still make ParseInt fail.
			return char.IsNumber(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object d)
		{
			// This is an ordinal, case-sensitive comparison, and two nulls compare equal.
			return (string)c == (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCharCode(char c)
		{
			// This is the UTF-16 code unit, so '0' gives 48, not 0.
			return Convert.ToInt32(c);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d)
		{
			((System.Windows.Forms.Control)c).AutoSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlFont(object c)
		{
			return ((System.Windows.Forms.Control)c).Font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object c, object d)
		{
			((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlWidth(object c)
		{
			return ((System.Windows.Forms.Control)c).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControl(object c)
		{
			((System.Windows.Forms.Control)c).Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxValue(int c, int d)
		{
			return Math.Max(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlWidth(object c, int d)
		{
			((System.Windows.Forms.Control)c).Width = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object c)
		{
			return ((System.Windows.Forms.CheckBox)c).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseX(object c)
		{
			return ((System.Windows.Forms.MouseEventArgs)c).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseY(object c)
		{
			return ((System.Windows.Forms.MouseEventArgs)c).Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeAtPoint(object c, int d, int e)
		{
			// The coordinates must be client coordinates of this tree, such as the X and Y of its
			// own mouse event. The result is null over empty space.
			return ((System.Windows.Forms.TreeView)c).GetNodeAt(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedNode(object c, object d)
		{
			((System.Windows.Forms.TreeView)c).SelectedNode = (System.Windows.Forms.TreeNode)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelEdit(object c, bool d)
		{
			((System.Windows.Forms.TreeView)c).LabelEdit = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditedLabel(object c)
		{
			// Label is null when the user cancels the edit. Treat null as "keep the old text", not
			// as an empty name.
			return ((System.Windows.Forms.NodeLabelEditEventArgs)c).Label;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditedNode(object c)
		{
			return ((System.Windows.Forms.NodeLabelEditEventArgs)c).Node;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeText(object c, object d)
		{
			((System.Windows.Forms.TreeNode)c).Text = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedNode(object c)
		{
			return ((System.Windows.Forms.TreeView)c).SelectedNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetModifierKeys(object c)
		{
			return ((System.Windows.Forms.KeyEventArgs)c).Modifiers;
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
		/// This throws InvalidOperationException unless LabelEdit was set true on the tree first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginNodeEdit(object c)
		{
			((System.Windows.Forms.TreeNode)c).BeginEdit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveTreeNode(object c, object d)
		{
			((System.Windows.Forms.TreeNodeCollection)c).Remove((System.Windows.Forms.TreeNode)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object c)
		{
			// Null elements count as empty, but a null array throws.
			return string.Concat((string[])c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpandTree(object c)
		{
			((System.Windows.Forms.TreeView)c).ExpandAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeIndex(object c)
		{
			// Index is the position among siblings only. After RemoveTreeNodeAt, later siblings
			// shift down by one: removing index 1 of 3 moves the old index 2 to 1.
			return ((System.Windows.Forms.TreeNode)c).Index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveTreeNodeAt(object c, int d)
		{
			((System.Windows.Forms.TreeNodeCollection)c).RemoveAt(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertTreeNode(object c, int d, object e)
		{
			((System.Windows.Forms.TreeNodeCollection)c).Insert(d, (System.Windows.Forms.TreeNode)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeLevel(object c)
		{
			// Root-level nodes have level 0.
			return ((System.Windows.Forms.TreeNode)c).Level;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPreviousVisibleNode(object c)
		{
			// The visible-node walk skips children of collapsed nodes and gives null at either
			// end.
			return ((System.Windows.Forms.TreeNode)c).PrevVisibleNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNextVisibleNode(object c)
		{
			return ((System.Windows.Forms.TreeNode)c).NextVisibleNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadDefaultSettings()
		{
			return CoreUtilities.ControlEnabler.pZtNVxk1PuM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument(object c)
		{
			// This is null when SolidWorks has no active document, so check it before passing it
			// to GetDocumentType.
			return ((ISldWorks)c).ActiveDoc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object c)
		{
			// IModelDoc2.GetType returns the SolidWorks document-type code as an int, not a
			// System.Type. With no document open, ActiveDoc gives null, and this call throws.
			return ((IModelDoc2)c).GetType();
		}
	}
}
