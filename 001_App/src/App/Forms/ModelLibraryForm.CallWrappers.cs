/*
 * Static pass-through helpers for the rest of ModelLibraryForm: each takes loosely typed object
 * arguments, casts them to one concrete type and makes a single framework, SolidWorks interop or
 * application call, returning the result as object or a primitive. The helpers hold no fields and
 * share no state, so they can be called in any order, except where the wrapped API needs one, such
 * as setting up a file dialog before showing it. A wrong argument type raises InvalidCastException
 * at the cast, and a null target raises NullReferenceException on the member call. NoInlining
 * keeps each helper as its own stack frame at run time.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Forms
{
    internal partial class ModelLibraryForm : Form
    {
        /// <summary>
        /// Casts the first argument to TreePaths.TreeNodePathBuilder and the second to TreeNode,
        /// then returns whatever BuildNodePath gives back, boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildNodePath(object c, object d) { return ((TreePaths.TreeNodePathBuilder)c).BuildNodePath((TreeNode)d); }
        /// <summary>
        /// DirectoryInfo.GetFiles with the given pattern returns a FileInfo array;
        /// SearchOption.AllDirectories also searches every subfolder, and a directory that does not
        /// exist raises DirectoryNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilesIn(object c, object d, SearchOption e) { return ((DirectoryInfo)c).GetFiles((string)d, e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object c, object d) { ((TreeNode)c).Tag = d; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubdirectories(object c, object d, SearchOption e) { return ((DirectoryInfo)c).GetDirectories((string)d, e); }
        /// <summary>
        /// TreeNodeCollection.Insert accepts any index from 0 to Count, where Count appends at the
        /// end; a larger index raises ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertNode(object c, int d, object e) { ((TreeNodeCollection)c).Insert(d, (TreeNode)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object c) { return ((TreeNode)c).Tag; }
        /// <summary>
        /// ContainsKey matches the Name of each node, not its Text, so nodes created without a name
        /// cannot be found by this helper or by GetNodeByKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasNodeKey(object c, object d) { return ((TreeNodeCollection)c).ContainsKey((string)d); }
        /// <summary>
        /// The string indexer of TreeNodeCollection returns null when no node has that key, so
        /// callers must test for null or check HasNodeKey first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeByKey(object c, object d) { return ((TreeNodeCollection)c)[(string)d]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandNode(object c) { ((TreeNode)c).Expand(); }
        /// <summary>
        /// EnsureVisible expands every collapsed ancestor and scrolls the tree until the node is on
        /// screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RevealNode(object c) { ((TreeNode)c).EnsureVisible(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentSession() { return ResourceStrings2.ResourceStringTable.DecodeStringOne(); }
        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection, DataColumnCollection and
        /// other System.Data collections, so this one cast reads Count from any of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object c) { return ((InternalDataCollectionBase)c).Count; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullValue(object c) { return ValueComparison.TextFileHelper.HasWideChar(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchApiResult() { return BinderServices.SolidWorksSessionManager.GetApiResult(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxFlag(bool c) { return ActiveDocHost.SolidWorksDocumentHelper.BoxFlag(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TriggerItemClick(object c) { ((ToolStripItem)c).PerformClick(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlag(object c) { return PptAuthorAddin.PptAddinSettings.CheckFlag(c); }
        /// <summary>
        /// Path.GetDirectoryName drops the last segment, so "C:\Parts\bolt.sldprt" gives
        /// "C:\Parts"; a root such as "C:\" or a null input gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentFolder(object c) { return Path.GetDirectoryName((string)c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult RunDialog(object c) { return ((Form)c).ShowDialog(); }
        /// <summary>
        /// Because the cast is to the IModelDoc2 interop interface, this calls that interface's
        /// int-returning GetType for the document type, not System.Object.GetType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadModelType(object c) { return ((SolidWorks.Interop.sldworks.IModelDoc2)c).GetType(); }
        /// <summary>
        /// The FileDialog setters here and below take effect only if they run before
        /// ShowFileDialog; the file name the user picks can be read through GetFileName once the
        /// dialog returns OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object c, object d) { ((FileDialog)c).Title = (string)d; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInitialFolder(object c, object d) { ((FileDialog)c).InitialDirectory = (string)d; }
        /// <summary>
        /// With AddExtension true, the dialog appends DefaultExt to a typed name that has no
        /// extension; for example "bracket" with DefaultExt "xlsx" comes back as "bracket.xlsx".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddExtension(object c, bool d) { ((FileDialog)c).AddExtension = d; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultExtension(object c, object d) { ((FileDialog)c).DefaultExt = (string)d; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileName(object c, object d) { ((FileDialog)c).FileName = (string)d; }
        /// <summary>
        /// CommonDialog.ShowDialog blocks until the dialog closes and returns DialogResult.OK only
        /// when the user confirms a choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFileDialog(object c) { return ((CommonDialog)c).ShowDialog(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object c) { return ((FileDialog)c).FileName; }
        /// <summary>
        /// Forwards both arguments to SolidWorksDocumentHelper.SaveDocumentAs and returns its
        /// boolean result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object c, object d) { return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAs(c, d); }
        /// <summary>
        /// MessageBox.Show takes the message text first and the window caption second; with only
        /// the default OK button it returns DialogResult.OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c, object d) { return MessageBox.Show((string)c, (string)d); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsModelReady(object c) { return ((RowFilters.IRowFilterState)c).IsModelReady(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsModelLoaded() { return Toolbar.Installer.SetupHelper.IsModelLoaded(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConvertFlag(bool c) { return BinderServices.SolidWorksSessionManager.ConvertFlag(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFlagSet() { return PptAuthorAddin.PptAddinSettings.CheckEmptyStringsEqual(); }
        /// <summary>
        /// DataGridView.EndEdit commits the cell being edited and returns false when the commit
        /// fails, for example when validation cancels it, leaving the cell in edit mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CommitGridEdit(object c) { return ((DataGridView)c).EndEdit(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasPendingEdits(object c) { return ((RowFilters.IRowFilterState)c).HasPendingEdits(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeMember(object c, object d, object e, object o, object @as) { return FeatureReport.ModelReport.InvokeMember(c, d, e, o, @as); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object c) { ErrorReporting.ErrorLogger.ReleaseObject(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunCleanup() { Flags.SessionCloser.RunShutdownSequence(); }
        /// <summary>
        /// The DataRow integer indexer reads by column ordinal; an empty cell comes back as
        /// DBNull.Value rather than null, and an ordinal outside the columns raises
        /// IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object c, int d) { return ((DataRow)c)[d]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanInvokeBinding(object c, object d, object e) { return SolidWorksPropertyTools.PropertyHelper.CanInvokeBinding(c, d, e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeBinding(object c, object d, object e, object o) { return SolidWorksPropertyTools.PropertyHelper.ReadPropertyText(c, d, e, o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeBindingWithTarget(object c, object d, object e, object o, object @as) { return SolidWorksPropertyTools.PropertyHelper.ResolveExpandedValue(c, d, e, o, @as); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAppReady() { return SolidWorksScheduler.SolidWorksWatcher.CheckSchedule(); }
        /// <summary>
        /// String inequality compares ordinally and treats two nulls as equal, so null and an empty
        /// string count as different.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object c, object d) { return (string)c != (string)d; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModelContext(object c) { return ((RowFilters.IRowFilterState)c).GetModelContext(); }
        /// <summary>
        /// The selected-row collection is indexed from 0 to Count - 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRow(object c, int d) { return ((DataGridViewSelectedRowCollection)c)[d]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCells(object c) { return ((DataGridView)c).SelectedCells; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCell(object c, int d) { return ((DataGridViewSelectedCellCollection)c)[d]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowIndex(object c) { return ((DataGridViewCell)c).RowIndex; }
        /// <summary>
        /// DataGridViewRow and DataGridViewColumn both derive from DataGridViewBand, so this reads
        /// Visible from either kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object c) { return ((DataGridViewBand)c).Visible; }
        /// <summary>
        /// Type equality tests for the exact same runtime type; a derived type does not match its
        /// base type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreTypesEqual(System.Type c, System.Type d) { return c == d; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchesPath(object c, object d) { return ((MainUi.MainForm)c).MatchesPath((string)d); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapComObject(object c) { return BinderServices.SolidWorksSessionManager.WrapComObject(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomToFitView(object c) { ((SolidWorks.Interop.sldworks.IModelDoc2)c).ViewZoomtofit2(); }
        /// <summary>
        /// EditRebuild3 rebuilds only the features that need it, and its boolean result is passed
        /// back as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object c) { return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditRebuild3(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FreeHandle(object c) { ErrorReporting.ErrorLogger.FreeHandle(c); }
        /// <summary>
        /// Binder.Convert builds a call-site binder for a dynamic conversion to the second
        /// argument's type, with the third argument as the calling context type used for
        /// accessibility checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWithBinder(CSharpBinderFlags c, System.Type d, System.Type e) { return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e); }
        /// <summary>
        /// The Hashtable indexer returns null for a missing key, which cannot be told apart from a
        /// stored null value; HasHashKey makes that distinction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashValue(object c, object d) { return ((Hashtable)c)[d]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt2(object c, int d) { return ((DataRowCollection)c)[d]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasHashKey(object c, object d) { return ((Hashtable)c).ContainsKey(d); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SuppressFeatures(object c) { return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditSuppress2(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UnsuppressFeatures(object c) { return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditUnsuppress2(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadDimensionType(object c) { return ((SolidWorks.Interop.sldworks.IDimension)c).GetType(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object c) { return Convert.ToDouble((string)c); }
        /// <summary>
        /// Math.Round with only a digit count rounds midpoints to even, so 0.125 at 2 digits gives
        /// 0.12 and 2.5 at 0 digits gives 2; a digit count outside 0 to 15 raises
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double c, int d) { return Math.Round(c, d); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double c) { return Math.Abs(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine() { return Environment.NewLine; }
        /// <summary>
        /// string.Concat treats null elements of the array as empty, but a null array raises
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object c) { return string.Concat((string[])c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetAppState() { SolidWorksScheduler.SolidWorksWatcher.Run(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterModel(object c, object d) { ((SwToolbar.ToolbarForm)c).ApplyDocumentSettings((SolidWorks.Interop.sldworks.ModelDoc2)d); }
        /// <summary>
        /// Hashtable.Add raises ArgumentException when the key already exists, whereas SetHashValue
        /// below replaces the existing value or adds a new entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashEntry(object c, object d, object e) { ((Hashtable)c).Add(d, e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object c, int d) { return ((DataColumnCollection)c)[d]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHashValue(object c, object d, object e) { ((Hashtable)c)[d] = e; }
        /// <summary>
        /// DateTime.Now is local time, so values read on either side of a daylight-saving change
        /// can be out of order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime() { return DateTime.Now; }
        /// <summary>
        /// Directory.CreateDirectory creates every missing parent folder as well, does nothing if
        /// the folder already exists, and returns its DirectoryInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EnsureDirectory(object c) { return System.IO.Directory.CreateDirectory((string)c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindComponent(object c, object d) { return FileUtilities.FileTools.BrowseForFolder(c, d); }
        /// <summary>
        /// String.Replace with two characters replaces every occurrence, not only the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceChars(object c, char d, char e) { return ((string)c).Replace(d, e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridSelection(object c) { ((DataGridView)c).ClearSelection(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveModel(object c) { ((SolidWorks.Interop.sldworks.IModelDoc2)c).Save(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpecialFolder(Environment.SpecialFolder c) { return Environment.GetFolderPath(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object c, object d) { ((FileDialog)c).Filter = (string)d; }
        /// <summary>
        /// Component.Dispose releases the component and its handles; using the object after this
        /// call can fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object c) { ((Component)c).Dispose(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRelations(object c) { ((SolidWorks.Interop.sldworks.IModelDoc2)c).DeleteAllRelations(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSketch(object c, object d, object e) { return SecureCodec.StringCipher.Transform(c, d, e); }
        /// <summary>
        /// File.Copy with two arguments does not overwrite, so an existing destination file raises
        /// IOException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object c, object d) { System.IO.File.Copy((string)c, (string)d); }
        /// <summary>
        /// RuntimeHelpers.InitializeArray fills the array from the static data that the field
        /// handle points to; the array's element type and length must match that data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArrayData(object c, RuntimeFieldHandle d) { System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)c, d); }
        /// <summary>
        /// File.Delete does nothing when the file is missing, but raises DirectoryNotFoundException
        /// when its folder is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object c) { System.IO.File.Delete((string)c); }
        /// <summary>
        /// Random.Next excludes the upper bound, so Next(1, 4) yields 1, 2 or 3; equal bounds
        /// return the lower one, and a lower bound above the upper bound raises
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextRandom(object c, int d, int e) { return ((Random)c).Next(d, e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileAttributes(object c, System.IO.FileAttributes d) { System.IO.File.SetAttributes((string)c, d); }
        /// <summary>
        /// Path.GetTempPath returns the current user's temporary folder path, ending with a
        /// directory separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTempFolder() { return System.IO.Path.GetTempPath(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollapseNode(object c) { ((TreeNode)c).Collapse(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveComponent(object c) { FileUtilities.FileTools.OpenIfNotEmpty(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetObjectValue(object c, bool d) { return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentPath(c, d); }
        /// <summary>
        /// Returns the integer from SolidWorksSessionManager.GetMajorVersion unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetApiCount() { return BinderServices.SolidWorksSessionManager.GetMajorVersion(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExistsInModel(object c) { return CheckHost.CheckProvider.ExistsInModel(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BlankActiveSketch(object c) { ((SolidWorks.Interop.sldworks.IModelDoc2)c).BlankSketch(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool BuildFeature(object c, object d, bool e) { return TreeXmlSync.TreeXmlBridge.BuildFeature(c, d, e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapValue(object c) { return ValueComparison.TextFileHelper.ResolveTranslations(c); }
        /// <summary>
        /// Convert.ToInt16 turns null into 0 and parses strings, and raises OverflowException for
        /// values outside -32768 to 32767, such as 40000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToShortValue(object c) { return Convert.ToInt16(c); }
        /// <summary>
        /// char.IsNumber is true for any Unicode number, including characters such as superscript
        /// digits and fractions, not only ASCII 0 to 9; an index outside the string raises
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNumberAt(object c, int d) { return char.IsNumber((string)c, d); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object c, int d) { return ((string)c)[d]; }
        /// <summary>
        /// TrimStart removes leading characters that appear in the array, so "0070" trimmed of '0'
        /// gives "70"; a null or empty array trims leading whitespace instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimLeadingChars(object c, object d) { return ((string)c).TrimStart((char[])d); }
        /// <summary>
        /// DataTable.NewRow creates a row with the table's columns that is not yet part of Rows; it
        /// joins the table only through AddRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateRow(object c) { return ((DataTable)c).NewRow(); }
        /// <summary>
        /// DataRowCollection.Add raises ArgumentException if the row belongs to another table or
        /// has already been added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRow(object c, object d) { ((DataRowCollection)c).Add((DataRow)d); }
    }
}
