/*
 * Static forwarding helpers for a configuration form. Each helper takes its arguments as object,
 * casts them to a concrete WinForms, System.IO or SolidWorks interop type, and makes one property
 * access or call. Helpers that call into other classes (FileTools, TreeXmlBridge, the
 * SolidWorksDocumentHelper classes) pass their arguments through unchanged and return the result
 * as is. No state is shared between them. A wrong argument type throws InvalidCastException at the
 * cast, and a null target throws NullReferenceException at the member access.
 */
namespace App.Automation
{
    using FileUtilities;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using SolidWorksDocumentTools;

    internal partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Environment.GetFolderPath returns a string, boxed here as object, and gives an empty
        /// string for a special folder that does not exist on the machine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFolderPath(Environment.SpecialFolder c) => Environment.GetFolderPath(c);

        /// <summary>
        /// A null d passes the string cast and reaches SelectedPath, while a non-string d throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedPath(object c, object d)
        {
            ((FolderBrowserDialog) c).SelectedPath = (string) d;
        }

        /// <summary>
        /// Taking CommonDialog lets both FolderBrowserDialog and any FileDialog go through this one
        /// helper; it blocks until the dialog closes and returns a result such as OK or Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object c) => ((CommonDialog) c).ShowDialog();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object c)
        {
            ((Component) c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedPath(object c) => ((FolderBrowserDialog) c).SelectedPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileName(object c, object d)
        {
            ((FileDialog) c).FileName = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object c, object d)
        {
            ((FileDialog) c).Title = (string) d;
        }

        /// <summary>
        /// When AddExtension is true and the user types a name with no extension, FileDialog
        /// appends DefaultExt, so "parts" with DefaultExt "xml" becomes "parts.xml".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddExtension(object c, bool d)
        {
            ((FileDialog) c).AddExtension = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultExtension(object c, object d)
        {
            ((FileDialog) c).DefaultExt = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInitialDirectory(object c, object d)
        {
            ((FileDialog) c).InitialDirectory = (string) d;
        }

        /// <summary>
        /// The filter must be description|pattern pairs joined by '|', for example "XML
        /// files|*.xml|All files|*.*"; a malformed string makes the dialog throw ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileFilter(object c, object d)
        {
            ((FileDialog) c).Filter = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object c) => ((FileDialog) c).FileName;

        /// <summary>
        /// The cast goes through COM QueryInterface, so an object that does not implement
        /// IModelDoc2 throws InvalidCastException before Save runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveModelDocument(object c)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2) c).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control) c).Show();
        }

        /// <summary>
        /// Path.GetDirectoryName turns "C:\a\b.txt" into "C:\a" and returns null for a root such as
        /// "C:\" or for a null path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryPath(object c) => Path.GetDirectoryName((string) c);

        /// <summary>
        /// Forwards c unchanged to FileTools.OpenIfNotEmpty and does nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComObject(object c)
        {
            FileTools.OpenIfNotEmpty(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object c) => SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSource(object c) => ((DataGridView) c).DataSource;

        /// <summary>
        /// Returns whatever TreeXmlBridge.SaveTable reports, passing e through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEquivalent(object c, object d, bool e) => 
            TreeXmlSync.TreeXmlBridge.SaveTable(c, d, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedNode(object c) => ((TreeView) c).SelectedNode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelEdit(object c, bool d)
        {
            ((TreeView) c).LabelEdit = d;
        }

        /// <summary>
        /// TreeNode.BeginEdit throws InvalidOperationException while the owning TreeView has
        /// LabelEdit false, so SetLabelEdit(true) has to come first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginNodeEdit(object c)
        {
            ((TreeNode) c).BeginEdit();
        }

        /// <summary>
        /// Label is null when the user cancels the edit or leaves the text unchanged, so callers
        /// must handle null before using it as a name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditedLabel(object c) =>
            ((NodeLabelEditEventArgs) c).Label;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditedNode(object c) => 
            ((NodeLabelEditEventArgs) c).Node;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeName(object c) => ((TreeNode) c).Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValue(object c) =>
            FileTools.StripLastPathSegment(c);

        /// <summary>
        /// Passing true cancels the edit and restores the node's previous text; passing false
        /// commits the typed label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndNodeEdit(object c, bool d)
        {
            ((TreeNode) c).EndEdit(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveDirectory(object c, object d)
        {
            // Directory.Move throws IOException if the destination already exists or lies on
            // another volume, so the paths are not changed by this call when it fails.
            Directory.Move((string) c, (string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object c, object d)
        {
            ((TreeNode) c).Text = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object c, object d)
        {
            ((TreeNode) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) => ((Exception) c).Message;

        /// <summary>
        /// Returns -1 when the character is absent; for example, "a\b" searched for '\' gives 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object c, char d) => ((string) c).LastIndexOf(d);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveNode(object c, object d)
        {
            ((TreeNodeCollection) c).Remove((TreeNode) d);
        }

        /// <summary>
        /// A form shown modally is hidden, not disposed, when it closes, so DisposeComponent can
        /// release it afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c) => ((Form) c).ShowDialog();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameValue(object c, object d) => FileTools.CheckFileEmpty(c, d);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMember(object c, object d) =>
            FileTools.BrowseForFolder(c, d);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapValue(object c) => FileTools.TrimTrailingBackslash(c);

        /// <summary>
        /// The boolean e and both objects go straight to FileTools.CopyMatchingFiles, whose result
        /// is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TrySetValue(object c, object d, bool e) =>
            FileTools.CopyMatchingFiles(c, d, e);

        /// <summary>
        /// Passes the boolean to ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument
        /// and returns its result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxBoolean(bool c) => ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDefaultValue() => ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocumentDirectory();

        /// <summary>
        /// Reads only the Checked state, which is false for an unchecked button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object c) => ((RadioButton) c).Checked;
    }
}
