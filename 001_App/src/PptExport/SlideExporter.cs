/*
 * Builds an in-memory table of string columns and fills one current row at a time, writing text
 * into cells chosen by column name or by position. The constructor creates the table with nine
 * named columns. Write calls add a row on demand and add any missing column before they write.
 * Each write either replaces a cell or appends to its existing text. PageTable and CurrentRow are
 * the state that every write method shares, and AppendNewRow moves CurrentRow to a fresh row. The
 * remaining members are settings values captured when an instance is created, plus one-line static
 * wrappers around resource lookup, settings, DataTable, string, enumerator and Windows Forms
 * calls.
 */
using System.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PptExport
{
    /// <summary>
    /// Holds a single table and a pointer to its current row. Rows added earlier keep their values
    /// but can no longer be written through these methods, because every write goes to CurrentRow.
    /// </summary>
    internal class SlideExporter
    {
        /// <summary>
        /// Each instance resolves these texts through ResolveResource as it is built. The static
        /// constructor has already run InitializeModule by then, since a class with a static
        /// constructor is initialized before its first instance is created.
        /// </summary>
        private object resourceText1 = ResolveResource(243288);
        private object resourceText2 = ResolveResource(243356);
        private object resourceText3 = ResolveResource(243408);
        private object resourceText4 = ResolveResource(243436);
        private object resourceText5 = ResolveResource(27590);
        private object resourceText6 = ResolveResource(243464);
        private object resourceText7 = ResolveResource(243580);
        private object resourceText8 = ResolveResource(31294);
        private object resourceText9 = ResolveResource(31322);
        private object resourceText10 = ResolveResource(243672);
        private object resourceText11 = ResolveResource(31776);
        private object resourceText12 = ResolveResource(31790);
        private object resourceText13 = ResolveResource(31804);
        private object resourceText14 = ResolveResource(31818);
        private object resourceText15 = ResolveResource(31832);
        private object resourceText16 = ResolveResource(31846);
        private object resourceText17 = ResolveResource(31860);
        private object resourceText18 = ResolveResource(31874);
        /// <summary>
        /// Text forms of settings values, read once at construction. Changes made to the settings
        /// later are not reflected in these fields.
        /// </summary>
        private object afterUpdateFlagText = GetAfterUpdateFlag().ToString();
        private object secondaryFlagText = GetSecondaryFlag().ToString();
        private object afterUpdateStateText = GetAfterUpdateState().ToString();
        private object templateValue = GetTemplateValue();
        private object exportFlagText = GetExportFlag().ToString();
        private object autoAddAuthorName = GetAutoAddAuthorName();
        private object autoAddAuthorValue = GetAutoAddAuthorValue();
        private object showTitleFlagText = GetShowTitleFlag().ToString();
        private object reviewFlagText = GetReviewFlag().ToString();
        private object showCaptionFlagText = GetShowCaptionFlag().ToString();
        private object showDateFlagText = GetShowDateFlag().ToString();
        /// <summary>
        /// Boolean forms of the same settings, read by separate calls to the same getters when the
        /// instance is built.
        /// </summary>
        private bool afterUpdateFlag = GetAfterUpdateFlag();
        private bool secondaryFlag = GetSecondaryFlag();
        private bool afterUpdateState = GetAfterUpdateState();
        private bool printFlag = GetPrintFlag();
        private bool exportFlag = GetExportFlag();
        private bool mergeFlag = GetMergeFlag();
        private bool hiddenFlag = GetHiddenFlag();
        private bool showTitleFlag = GetShowTitleFlag();
        private bool reviewFlag = GetReviewFlag();
        private bool showCaptionFlag = GetShowCaptionFlag();
        private bool showDateFlag = GetShowDateFlag();
        /// <summary>
        /// Product details from AppContext, captured at construction. The version is converted to
        /// text at that point.
        /// </summary>
        private object contextValue = AppContextLib.AppContext.ProductName;
        private object contextSetting = AppContextLib.AppContext.ProductCode;
        private object contextText = AppContextLib.AppContext.ProductVersion.ToString();
        private object languageIndexText = GetLanguageIndex().ToString();
        private int stageCode1 = 10;
        private int stageCode2 = 20;
        private int stageCode3 = 11;
        private int stageCode4 = 12;
        private int stageCode5 = 13;
        private int stageCode6 = 20;
        private int stageCode7 = 30;
        private int stageCode8 = 31;
        private int stageCode9 = 50;
        private int stageCode10 = 60;
        private int stageCode11 = 70;
        /// <summary>
        /// Names for the nine columns that AddColumnDefinitions creates. Their order here fixes
        /// each column's position, from HeaderText at 0 to TagText at 8.
        /// </summary>
        internal object HeaderText = ResolveResource(243764);
        internal object BodyText = ResolveResource(243772);
        internal object FooterLine = ResolveResource(243780);
        internal object CaptionText = ResolveResource(243790);
        internal object NoteText = ResolveResource(243800);
        internal object SourceText = ResolveResource(243810);
        internal object SectionText = ResolveResource(243820);
        internal object LinkText = ResolveResource(243828);
        internal object TagText = ResolveResource(243836);
        /// <summary>
        /// Positions used by WriteCellValue, which indexes columns by number rather than by name.
        /// For example, DateColumn is 2, which is the third column created, FooterLine, and
        /// SubjectColumn is 3, which is the CaptionText column.
        /// </summary>
        internal int TitleColumn;
        internal int AuthorColumn = 1;
        internal int DateColumn = 2;
        internal int SubjectColumn = 3;
        internal int NotesColumn = 4;
        internal int KeywordsColumn = 5;
        internal int LayoutColumn = 6;
        internal int BodyColumn = 7;
        internal int FlagColumn = 8;
        internal List<string> SlideTitles = new List<string>();
        /// <summary>
        /// The only list that ContainsIgnoreCase searches.
        /// </summary>
        internal List<string> BulletLines = new List<string>();
        internal int ColumnOffset;
        internal int RowOffset;
        internal bool UseDefaultsFlag;
        internal object EmptyText = "";
        /// <summary>
        /// Typed as object and cast to DataTable by the static helpers, so anything other than a
        /// DataTable assigned here fails at the first helper call.
        /// </summary>
        internal object PageTable;
        /// <summary>
        /// Stays null until the first write or the first AppendNewRow, and ReadCellText returns an
        /// empty string while it is null.
        /// </summary>
        internal object CurrentRow;
        private bool stateFlag;
        internal bool ValidFlag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SlideExporter()
        {
            // Instance field initializers run before the constructor body, so the column names are
            // already resolved when this call uses them.
            AddColumnDefinitions();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddColumnDefinitions()
        {
            // Each call replaces the table, which drops all rows and extra columns. CurrentRow is
            // not reset here.
            PageTable = new DataTable();
            // DataColumnCollection.Add throws if a name is already present, so two resources that
            // resolve to the same text would make construction fail.
            AddDataColumn(GetTableColumns(PageTable), HeaderText, typeof(string));
            AddDataColumn(GetTableColumns(PageTable), BodyText, typeof(string));
            AddDataColumn(GetTableColumns(PageTable), FooterLine, typeof(string));
            AddDataColumn(GetTableColumns(PageTable), CaptionText, typeof(string));
            AddDataColumn(GetTableColumns(PageTable), NoteText, typeof(string));
            AddDataColumn(GetTableColumns(PageTable), SourceText, typeof(string));
            AddDataColumn(GetTableColumns(PageTable), SectionText, typeof(string));
            AddDataColumn(GetTableColumns(PageTable), LinkText, typeof(string));
            AddDataColumn(GetTableColumns(PageTable), TagText, typeof(string));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ContainsIgnoreCase(string c)
        {
            // ToLower uses the current culture, and a null argument throws here. An empty
            // BulletLines list returns false without any comparison.
            c = (string)ToLowerText(c);
            foreach (string line in BulletLines)
            {
                // Both sides are lowercased before the ordinal string comparison, so "Intro"
                // matches "INTRO".
                if (TextEquals(ToLowerText(line), c))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendNewRow(string c)
        {
            // Passing false keeps InsertColumnValue from calling back into AppendNewRow, which
            // would otherwise recurse. The -1 limits that call to making sure the table and the
            // CaptionText column exist.
            InsertColumnValue((string)CaptionText, -1, false);
            // The new row carries the table's current columns, and a cell that has not been
            // written holds DBNull.
            DataRow newRow = (DataRow)CreateNewRow(PageTable);
            AddDataRow(GetTableRows(PageTable), newRow);
            // Every later write targets this row.
            CurrentRow = newRow;
            // CaptionText is the column at position 3, so a later AppendThirdColumn call writes
            // into this same cell.
            SetRowValue(newRow, CaptionText, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InsertColumnValue(string c, int d, bool e)
        {
            // Rebuilds the nine default columns when the table has been cleared to null.
            if (PageTable == null)
            {
                PageTable = new DataTable();
                AddColumnDefinitions();
            }
            // Writers pass true so that a row exists before any cell is set. The row is started
            // with an empty caption.
            if (e && CurrentRow == null)
            {
                AppendNewRow("");
            }
            // A null name throws on the length check. An empty name, which WriteCellValue passes,
            // adds no column.
            if (GetTextLength(c) > 0 && !ContainsColumn(GetTableColumns(PageTable), c))
            {
                AddDataColumn(GetTableColumns(PageTable), c, typeof(string));
            }
            // Callers that give a column only by name stop here, before any numbered column is
            // padded in.
            if (d == -1)
            {
                return;
            }
            // Resolved on every call that gets past the early return.
            string newName = (string)ResolveResource(243850);
            // Adds numbered columns until the column count exceeds d. Each name ends in the count
            // as it was just before that column was added. With the nine defined columns and d =
            // 12, this adds the resolved name plus "9", "10", "11" and "12". A d below the current
            // count adds nothing.
            while (GetCollectionCount(GetTableColumns(PageTable)) <= d)
            {
                AddDataColumn(GetTableColumns(PageTable), ConcatText(newName, GetCollectionCount(GetTableColumns(PageTable)).ToString()), typeof(string));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendToFirstColumn(string c)
        {
            // Position 0, the HeaderText column.
            WriteCellValue(TitleColumn, c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendToBody(string c)
        {
            // Writes by name, so the cell is found even if extra numbered columns are added later.
            // Any earlier text in the cell is replaced.
            WriteCellText((string)BodyText, c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendFormattedBody(string c, string d)
        {
            // The text is passed through TextFileHelper.FormatText with d, and the result is then
            // written to the cell.
            c = (string)ApplyTextFormat(c, d);
            WriteCellText((string)BodyText, c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendLine(string c)
        {
            // Appends without a separator. A cell holding "A" becomes "AB" after AppendLine("B").
            WriteCellText((string)BodyText, c, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendFormattedLine(string c, string d)
        {
            c = (string)ApplyTextFormat(c, d);
            WriteCellText((string)BodyText, c, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendIntegerValue(int c)
        {
            // The integer is written as text at position 2, the FooterLine column.
            WriteCellValue(DateColumn, c.ToString(), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendThirdColumn(string c)
        {
            // Position 3 is the same cell that AppendNewRow fills with the caption, so this call
            // overwrites it.
            WriteCellValue(SubjectColumn, c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendFourthColumn(string c)
        {
            // Position 4, the NoteText column.
            WriteCellValue(NotesColumn, c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendFifthColumn(string c)
        {
            // Position 5, the SourceText column.
            WriteCellValue(KeywordsColumn, c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendSixthColumn(string c)
        {
            // Position 6, the SectionText column.
            WriteCellValue(LayoutColumn, c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendBodyColumn(string c)
        {
            // Position 7, the LinkText column. Any existing text is replaced.
            WriteCellValue(BodyColumn, c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendBodyColumnBold(string c)
        {
            // Passes true, so the text is appended to what position 7 already holds.
            WriteCellValue(BodyColumn, c, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendBodyColumnFormatted(string c, bool d, string e)
        {
            c = (string)ApplyTextFormat(c, e);
            WriteCellValue(BodyColumn, c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendFlagColumn(string c, bool d)
        {
            // Position 8, the TagText column. When d is true the text is appended instead of
            // replacing the cell.
            WriteCellValue(FlagColumn, c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendFlagColumnFormatted(string c, bool d, string e)
        {
            c = (string)ApplyTextFormat(c, e);
            WriteCellValue(FlagColumn, c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteCellText(string c, string d, bool e)
        {
            // Ensures the column named c exists and that CurrentRow is set before the cell is read
            // or written.
            InsertColumnValue(c, -1, true);
            if (e)
            {
                // The -1 makes ReadCellText look the cell up by name. An unwritten cell holds
                // DBNull, which converts to an empty string, so the first append stores just d.
                string d2 = ReadCellText(c, -1);
                d = (string)ConcatText(d2, d);
            }
            SetRowValue(CurrentRow, c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteCellValue(int c, string d, bool e)
        {
            // Pads the table with numbered columns until position c exists, and starts a row if
            // needed. A negative c reaches the indexer below and throws.
            InsertColumnValue("", c, true);
            if (e)
            {
                // The column count now exceeds c, so ReadCellText reads by position.
                string d2 = ReadCellText("", c);
                d = (string)ConcatText(d2, d);
            }
            SetRowValueAt(CurrentRow, c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReadCellText(string c, int d)
        {
            // Before any row exists, every read returns an empty string.
            if (CurrentRow == null)
            {
                return "";
            }
            // A valid position takes priority over the name. An out-of-range position falls
            // through to the name checks.
            if (d >= 0 && GetCollectionCount(GetTableColumns(PageTable)) > d)
            {
                return GetRowValueAt(CurrentRow, d).ToString();
            }
            // A call with an empty name and no valid position returns an empty string.
            if (GetTextLength(c) <= 0)
            {
                return "";
            }
            // Returns an empty string for an unknown column rather than throwing.
            if (!ContainsColumn(GetTableColumns(PageTable), c))
            {
                return "";
            }
            // DBNull converts to an empty string here, so an empty cell reads as "".
            return GetRowValueByName(CurrentRow, c).ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SlideExporter()
        {
            // Runs before any static member is used and before any instance field initializer
            // calls these helpers.
            InitializeModule();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveResource(int c)
        {
            // Looks the text up by number in ResourceLookup on every call. Nothing is cached.
            return Resources.ResourceLookup.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAfterUpdateFlag()
        {
            // Each getter reads SettingsStore2 at the time of the call. The instance fields above
            // keep the values from construction time.
            return Factories.SettingsStore2.ayLLDJbngqf();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSecondaryFlag()
        {
            return Factories.SettingsStore2.qyoLDTrW0q7();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAfterUpdateState()
        {
            // Reads a field directly rather than calling a method.
            return Factories.SettingsStore2.bAfterUpdate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTemplateValue()
        {
            return Factories.SettingsStore2.s9CLcSu6FNW();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetExportFlag()
        {
            return Factories.SettingsStore2.i1mLcPDrGH0();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorName()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorValue()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetShowTitleFlag()
        {
            return Factories.SettingsStore2.MPkLcXdO3pn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetReviewFlag()
        {
            return Factories.SettingsStore2.h0eLcxJpru2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetShowCaptionFlag()
        {
            return Factories.SettingsStore2.KgkLDM1kh90();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetShowDateFlag()
        {
            return Factories.SettingsStore2.RMbLDVtBaFc();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetPrintFlag()
        {
            return Factories.SettingsStore2.ULtLczG0qHw();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetMergeFlag()
        {
            return Factories.SettingsStore2.uXJLDOn0FUW();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetHiddenFlag()
        {
            return Factories.SettingsStore2.FHVLDksm9gx();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLanguageIndex()
        {
            // The instance stores this value only as text, in languageIndexText.
            return AppContextLib.AppContext.Wjb9by36Vcl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object c)
        {
            return ((DataTable)c).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ToSystemType(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object c, object d, Type e)
        {
            // Throws if the name already exists in the collection.
            return ((DataColumnCollection)c).Add((string)d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object c, object d)
        {
            // Ordinal string equality. Two nulls are equal, and null is never equal to a non-null
            // string.
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateNewRow(object c)
        {
            return ((DataTable)c).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object c)
        {
            return ((DataTable)c).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object c, object d)
        {
            ((DataRowCollection)c).Add((DataRow)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object c, object d, object e)
        {
            ((DataRow)c)[(string)d] = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsColumn(object c, object d)
        {
            return ((DataColumnCollection)c).Contains((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object c)
        {
            // Works for both column and row collections, since both derive from
            // InternalDataCollectionBase.
            return ((InternalDataCollectionBase)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object c, object d)
        {
            // A null operand is treated as an empty string, so the result is never null.
            return (string)c + (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplyTextFormat(object c, object d)
        {
            return ValueComparison.TextFileHelper.FormatText(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValueAt(object c, int d, object e)
        {
            ((DataRow)c)[d] = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValueAt(object c, int d)
        {
            return ((DataRow)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValueByName(object c, object d)
        {
            return ((DataRow)c)[(string)d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object c)
        {
            return ((List<string>)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object c)
        {
            return ((Control)c).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            // Every occurrence of d is replaced. An empty d makes string.Replace throw.
            return ((string)c).Replace((string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object c)
        {
            return ((InternalDataCollectionBase)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object c, int d)
        {
            return ((DataColumnCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object c)
        {
            return ((DataColumn)c).ColumnName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object c)
        {
            // Null elements in the array count as empty strings.
            return string.Concat((string[])c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object c)
        {
            // Passes the object to ErrorLogger.ReportNoStack.
            ErrorReporting.ErrorLogger.ReportNoStack(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResource(object c)
        {
            // Passes the object to ProcessLauncher.RunSimple.
            ShellHelpers.ProcessLauncher.RunSimple(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            // Application.Exit asks every message loop to end. Code after this call still runs.
            Application.Exit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object c, bool d)
        {
            ((Control)c).Enabled = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentSession()
        {
            // Returns the result of UpdateChecker.CheckForUpdate.
            return UpdateCheck.UpdateChecker.CheckForUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeModule()
        {
            // Called once, from the static constructor.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
