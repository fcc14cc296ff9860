/*
 * Thin static wrappers that each take untyped object arguments, cast them to WinForms grid,
 * ADO.NET, string, file I/O or application types, and make one call, returning its result as
 * object or a value type. Every method carries NoInlining, so the JIT keeps each as its own call
 * frame instead of folding it into the caller. The class keeps no fields, so the wrappers share no
 * state and can be called in any order. A wrong argument type throws InvalidCastException at the
 * cast, before the wrapped call runs. The caller owns any stream or writer opened through these
 * methods and must close it.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.GridHelpers {
    internal partial class GridHelper {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object path) {
            // Path.GetDirectoryName returns null for a root such as "C:\" or for a null path, so
            // the caller must handle a null parent.
            return System.IO.Path.GetDirectoryName((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path) {
            // Directory.Exists does not throw: it returns false for null, malformed or
            // inaccessible paths as well as missing ones.
            return System.IO.Directory.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessItem(object item) {
            Toolkit.Reporting.Workspace2.Open(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCellAt(object cells, int index) {
            // The indexer throws ArgumentOutOfRangeException when index is negative or not less
            // than the selection count.
            return ((System.Windows.Forms.DataGridViewSelectedCellCollection)cells)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object value) {
            // Forwards to NormalizeDottedPath; the name here does not describe that call.
            return FileUtilities.FileTools.NormalizeDottedPath(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char character) {
            // Returns -1 when the character is absent, e.g. IndexOfChar("a=b", '=') gives 1.
            return ((string)text).IndexOf(character);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int start) {
            // Throws when start exceeds the length; start equal to the length yields "".
            // Continuing the example, SubstringFrom("a=b", 2) gives "b", while a -1 index from
            // IndexOfChar plus one gives 0 and returns the whole text.
            return ((string)text).Substring(start);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformValue(object value) {
            // Forwards to GetDocument, so the returned object is whatever that call produces.
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue() {
            return BinderServices.SolidWorksSessionManager.s5ck040Qxm2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridDataSource(object grid) {
            // Returns null for an unbound grid; callers must cast the result to the bound type
            // themselves.
            return ((System.Windows.Forms.DataGridView)grid).DataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowItems(object row) {
            // The ItemArray getter builds a fresh array, so edits to it change nothing in the row
            // until written back through SetRowItems.
            return ((System.Data.DataRow)row).ItemArray;
        }

        /// <summary>
        /// Assigning ItemArray replaces the row's values in column order; an array longer than the
        /// column count throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowItems(object row, object items) {
            ((System.Data.DataRow)row).ItemArray = (object[])items;
        }

        /// <summary>
        /// Control.Update repaints already invalidated regions at once, without waiting for the
        /// message loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control) {
            ((System.Windows.Forms.Control)control).Update();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandSelected(object band, bool selected) {
            ((System.Windows.Forms.DataGridViewBand)band).Selected = selected;
        }

        /// <summary>
        /// Removing the grid's uncommitted new row throws InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRow(object rows, object row) {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Remove((System.Windows.Forms.DataGridViewRow)row);
        }

        /// <summary>
        /// A data-bound grid rejects direct row inserts, so this applies only when DataSource is
        /// not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertRow(object rows, int index, object row) {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Insert(index, (System.Windows.Forms.DataGridViewRow)row);
        }

        /// <summary>
        /// Calling SortList and then ReverseList gives descending order, e.g. [2, 5, 3] becomes [2,
        /// 3, 5] and then [5, 3, 2]; removing rows in that order with RemoveRowAt leaves the lower
        /// indices still valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReverseList(object list) {
            ((System.Collections.Generic.List<int>)list).Reverse();
        }

        /// <summary>
        /// Each removal shifts later rows up by one, which is why descending indices matter when
        /// several rows are removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRowAt(object rows, int index) {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).RemoveAt(index);
        }


        /// <summary>
        /// Removes by the column's Name, not its header text; an unknown name throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveColumnByName(object columns, object columnName) {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).Remove((string)columnName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object rows, int index) {
            // Selected rows are held in selection order, not display order.
            return ((System.Windows.Forms.DataGridViewSelectedRowCollection)rows)[index];
        }

        /// <summary>
        /// DataRowCollection.InsertAt appends when index exceeds the row count; the row must be
        /// detached and created by the same table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertDataRowAt(object rows, object row, int index) {
            ((System.Data.DataRowCollection)rows).InsertAt((System.Data.DataRow)row, index);
        }

        /// <summary>
        /// The mode decides whether headers go into GetClipboardContent's output; Disable makes
        /// that call return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipboardCopyMode(object grid, System.Windows.Forms.DataGridViewClipboardCopyMode mode) {
            ((System.Windows.Forms.DataGridView)grid).ClipboardCopyMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadGridClipboard(object grid) {
            // Returns null when nothing is selected or copying is disabled, so check before
            // calling GetDataByFormat.
            return ((System.Windows.Forms.DataGridView)grid).GetClipboardContent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataByFormat(object dataObject, object format) {
            // Returns null when the data object holds no entry for that format.
            return ((System.Windows.Forms.DataObject)dataObject).GetData((string)format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipboardText(object text) {
            // Clipboard.SetText throws ArgumentNullException for null or empty text and needs an
            // STA thread.
            System.Windows.Forms.Clipboard.SetText((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PersistItem(object item) {
            ErrorReporting.ErrorLogger.ReportNoStack(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetState() {
            ShellHelpers.ProcessLauncher.UpdateStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndGridEdit(object grid) {
            // Returns false when the pending edit could not be committed, for example when
            // validation cancelled it; the cell then stays in edit mode.
            return ((System.Windows.Forms.DataGridView)grid).EndEdit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipboardText() {
            // Returns an empty string, not null, when the clipboard holds no text.
            return System.Windows.Forms.Clipboard.GetText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object text) {
            // Text of "" or null returns true; whitespace-only text returns false.
            return string.IsNullOrEmpty((string)text);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplyOperation(object text, object marker) {
            return ValueComparison.TextFileHelper.SplitByMarker(text, marker);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object message) {
            // Shows a single OK button, so the result is OK once the box is closed.
            return System.Windows.Forms.MessageBox.Show((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list) {
            // Only List<int> is accepted; a list of any other element type fails the cast.
            return ((System.Collections.Generic.List<int>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortList(object list) {
            ((System.Collections.Generic.List<int>)list).Sort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ProcessTriple(object first, object second, object third) {
            return ValueComparison.TextFileHelper.FormatTextThree(first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EvaluateValue(object value) {
            return ValueComparison.TextFileHelper.ToLineText(value);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlName(object control) {
            return ((System.Windows.Forms.Control)control).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeItem(object item) {
            ShellHelpers.ProcessLauncher.AddEntry(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellCount(object cells) {
            // Expects a List<DataGridViewCell>, not the grid's selected-cell collection used by
            // GetSelectedCellAt.
            return ((System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell>)cells).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushBuffer(object content) {
            ShellHelpers.ProcessLauncher.ProcessFileContent(content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object first, object second) {
            // Delegates to AreTypesCompatible of this class rather than to object equality.
            return AreTypesCompatible(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwningGrid(object element) {
            // Returns null for a row, column or cell not yet attached to a grid.
            return ((System.Windows.Forms.DataGridViewElement)element).DataGridView;
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException on a
        /// null key; the value may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashEntry(object table, object key, object value) {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Register(int code, object value) {
            ErrorReporting.ErrorLogger.LogWithCode(code, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AcquireInstance() {
            return Factories.SettingsStore2.AhbLcMqIfpn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth) {
            // string.Concat treats null parts as empty, so Concat("a", null, "b", "c") gives
            // "abc".
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LookupIndex(object cache, object key) {
            return ((PageStorage.PageCache)cache).ReadPageNumber((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryMatch(object cache, object key, object value) {
            return ((PageStorage.PageCache)cache).AddLine((string)key, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchesPair(object cache, object key, object value) {
            return ((PageStorage.PageCache)cache).GAsLFfnteXn((string)key, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object key) {
            return SettingsStore.SettingsManager.ReadStringSetting(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text) {
            // Convert.ToInt32 returns 0 for null, throws FormatException for non-numeric text and
            // OverflowException beyond the Int32 range.
            return System.Convert.ToInt32((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TestWithFlag(object key, object value, bool flag) {
            // The flag is passed through unchanged as SaveSetting's third argument.
            return SettingsStore.SettingsManager.SaveSetting(key, value, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapWithFlag(object value, bool flag) {
            return ReadItemStrings(value, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object band, bool visible) {
            ((System.Windows.Forms.DataGridViewBand)band).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExtractPair(object first, object second) {
            return FileUtilities.FileTools.PromptSavePath(first, second);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenFileStream(object path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share) {
            // The returned stream holds the file handle under the given share mode until
            // CloseStream or DisposeStream releases it.
            return System.IO.File.Open((string)path, mode, access, share);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding() {
            // Returns the shared Encoding.UTF8 instance, whose preamble is a byte order mark.
            return System.Text.Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLineText(object writer, object text) {
            ((System.IO.TextWriter)writer).WriteLine((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer) {
            ((System.IO.TextWriter)writer).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object writer) {
            ((System.IO.TextWriter)writer).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream) {
            ((System.IO.Stream)stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream) {
            ((System.IO.Stream)stream).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady(object path) {
            return FileUtilities.FileTools.IsDriveRoot(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSession() {
            return Factories.SettingsStore2.GetExecutableFolder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValue(object path) {
            return ValueComparison.TextFileHelper.ReadTextFile(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfText(object text, object value) {
            // String LastIndexOf is culture-sensitive and returns -1 when the value is absent.
            return ((string)text).LastIndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportItem(object item) {
            ErrorReporting.ErrorLogger.ReportError(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateContext() {
            return TimeKeeping.TimeKeeper.NowTimeText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteText(object writer, object text) {
            ((System.IO.TextWriter)writer).Write((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object text, object trimChars) {
            // An empty or null trimChars array trims leading whitespace instead.
            return ((string)text).TrimStart((char[])trimChars);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object sourcePath, object targetPath) {
            // Without an overwrite flag, File.Copy throws IOException when the target already
            // exists.
            System.IO.File.Copy((string)sourcePath, (string)targetPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteCleanup() {
            Bootstrap4.EntryStub.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartup() {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
