/*
 * Holds the exporter's settings and a set of mostly one-line static wrappers. Each wrapper casts
 * its object arguments and makes a single call into Windows Forms, System.Data, System.IO, string,
 * Hashtable or the drawing and annotation types. The instance constructor runs the shared helper
 * first, then loads five texts from the string table and sets default counts, flags and empty
 * strings. The static constructor initializes the embedded resource loader before any member of
 * the class runs. BuildLookupTable chains the data wrappers to turn one matching row of DataSource
 * into a column-name-to-text Hashtable. IsSingleDrawingOnly chains the list and string wrappers to
 * test ModelNames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DrawingExport
{
    internal partial class DrawingSheetExporter
    {
        /// <summary>
        /// The constructor fills this from the string table, as it does the next four fields.
        /// </summary>
        private object storedText1;

        private object storedText2;

        private object storedText3;

        private object storedText4;

        private object storedText5;

        private object extraData;

        internal bool IsReady;

        internal bool IsEnabled;

        internal bool IsVisible;

        /// <summary>
        /// The constructor sets this to true; the other flags in this group keep the bool default
        /// of false.
        /// </summary>
        internal bool IsInitialized;

        /// <summary>
        /// Starts at 2 in the constructor, as does ColumnCount.
        /// </summary>
        internal int ViewCount;

        /// <summary>
        /// The constructor leaves this null, so it must be assigned before IsSingleDrawingOnly
        /// runs, which indexes it.
        /// </summary>
        internal System.Collections.Generic.List<string> ModelNames;

        internal bool IsSaved;

        internal bool IsDirty;

        internal object ModelObject;

        /// <summary>
        /// The constructor sets this to true.
        /// </summary>
        internal bool IsFirstPass;

        internal bool IsCancelled;

        internal int ColumnCount;

        /// <summary>
        /// GetSketchPointCount counts a list of this element type, and SetSketchPointPosition works
        /// on one of its items.
        /// </summary>
        internal System.Collections.Generic.List<AnnotationItems.TextSegment> SketchPoints;

        /// <summary>
        /// Typed as object but set to an empty string by the constructor, as are OutputFileName and
        /// FilePrefix, so the string wrappers receive "" rather than null until these fields are
        /// replaced.
        /// </summary>
        internal object SheetNameFilter;

        internal System.Collections.Generic.List<string> ColumnNames;

        internal object DrawingDocument;

        internal object OutputFileName;

        internal object FilePrefix;

        /// <summary>
        /// The data wrappers cast this to DataTable. While it is null, BuildLookupTable returns an
        /// empty table without touching it.
        /// </summary>
        internal object DataSource;

        /// <summary>
        /// True only when ModelNames holds exactly one name and that name, lower-cased with the
        /// current culture, equals the string-table entry. The final comparison is ordinal and
        /// case-sensitive, so an entry that contains upper-case letters can never match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsSingleDrawingOnly()
        {
            // The && short-circuits, so ModelNames[0] is read only after the count is known to be
            // 1. An empty list gives false instead of an index exception.
            return GetNameCount(ModelNames) == 1 && IsStringEqual(ToLowerText(ModelNames[0]), LookupString(23634));
        }

        /// <summary>
        /// Returns the cells of the first DataSource row whose key column, as text, equals key,
        /// with each column name mapped to that cell's text. The row index is added under a further
        /// string-table key. The result is an empty table when DataSource is null or no row
        /// matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Collections.Hashtable BuildLookupTable(string key)
        {
            System.Collections.Hashtable table = new System.Collections.Hashtable();

            if (DataSource == null)
            {
                return table;
            }

            // The key column is found once by name and its ordinal reused for every row. If the
            // table has no column of that name, the collection indexer yields null and reading
            // Ordinal throws.
            int keyColumn = GetColumnOrdinal(GetColumnByName(GetColumns(DataSource), LookupString(16100)));

            // The row count is read again on every pass through GetRows and GetCount.
            for (int index = 0; index < GetCount(GetRows(DataSource)); index++)
            {
                System.Data.DataRow row = (System.Data.DataRow)GetRowAt(GetRows(DataSource), index);

                // The cell is compared as text, ordinally and case-sensitively. A DBNull cell
                // gives "", so it matches an empty key, and a numeric cell gives its
                // current-culture text, such as "12" for 12.
                if (!IsStringEqual(GetRowValue(row, keyColumn).ToString(), key))
                {
                    continue;
                }

                // Every column is walked, including the key column, so the key value also appears
                // in the result under its own column name.
                System.Collections.IEnumerator columns = (System.Collections.IEnumerator)GetColumnEnumerator(GetColumns(DataSource));
                try
                {
                    while (AdvanceEnumerator(columns))
                    {
                        System.Data.DataColumn column = (System.Data.DataColumn)GetCurrent(columns);
                        // Hashtable.Add throws on a duplicate key. The values are stored as text,
                        // so a DBNull cell becomes "" and a number becomes its culture-formatted
                        // string.
                        AddToTable(table, GetColumnName(column), GetRowCellValue(row, column).ToString());
                    }
                }
                finally
                {
                    // Releases the enumerator in finally, as a foreach would, so it is disposed
                    // even when ToString or Add throws partway through the columns.
                    System.IDisposable disposable = columns as System.IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }

                // The index entry is added only if no column already used that name. This avoids
                // Add's duplicate-key exception and lets such a column keep its own text value.
                if (!TableContainsKey(table, LookupString(322238)))
                {
                    // Stored as a boxed int, not text. For example, a match on the third row adds
                    // the value 2.
                    AddToTable(table, LookupString(322238), index);
                }

                // Stops at the first match, so later rows with the same key value are ignored.
                return table;
            }

            // Reached only when no row's key cell equals key.
            return table;
        }

        /// <summary>
        /// Calls RunHelper before any field is assigned, then loads the five texts by their
        /// string-table ids and sets the starting counts, flags and empty strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DrawingSheetExporter()
        {
            RunHelper();
            storedText1 = LookupString(129762);
            storedText2 = LookupString(312428);
            storedText3 = LookupString(156108);
            storedText4 = LookupString(27864);
            storedText5 = LookupString(273144);
            IsInitialized = true;
            ViewCount = 2;
            IsFirstPass = true;
            ColumnCount = 2;
            SheetNameFilter = "";
            OutputFileName = "";
            FilePrefix = "";
        }

        /// <summary>
        /// Runs once before first use of the class and initializes the embedded resource loader,
        /// which the instance constructor and LookupString then rely on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DrawingSheetExporter()
        {
            InitializeDrawing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so the result of
        /// GetControls can be passed here directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLayoutEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Returns the CheckBox type handle whatever token is passed. ToType turns it into a Type,
        /// which AreTypesDifferent can compare with the Type of a control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            return typeof(System.Windows.Forms.CheckBox).TypeHandle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ToType(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreTypesDifferent(System.Type left, System.Type right)
        {
            return left != right;
        }

        /// <summary>
        /// Throws InvalidCastException for any control that is not a CheckBox, so callers must
        /// check the type first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkBox)
        {
            return ((System.Windows.Forms.CheckBox)checkBox).Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// Every text constant in this class comes through here by numeric id, including column
        /// names and Hashtable keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// Uses the single-argument StartsWith, which compares with the current culture rather than
        /// ordinally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        /// <summary>
        /// Compares ordinally and case-sensitively. Two nulls compare equal, and null against ""
        /// compares unequal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNameCount(object names)
        {
            return ((System.Collections.Generic.List<string>)names).Count;
        }

        /// <summary>
        /// Lower-cases with the current culture, so results can differ between machine locales.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertObject(object value)
        {
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }

        /// <summary>
        /// Throws ArgumentException if key is already present and ArgumentNullException if key is
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToTable(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TableContainsKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }

        /// <summary>
        /// Returns null for a key that is absent, so a missing entry cannot be told apart from a
        /// stored null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableValue(object table, object key)
        {
            return ((System.Collections.Hashtable)table)[key];
        }

        /// <summary>
        /// Convert.ToInt32 rounds doubles to the nearest even integer and treats null as 0. For
        /// example, 2.5 gives 2 and 3.5 gives 4, and a string such as "7" is parsed to 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
        {
            return System.Convert.ToInt32(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSketchPointCount(object points)
        {
            return ((System.Collections.Generic.List<AnnotationItems.TextSegment>)points).Count;
        }

        /// <summary>
        /// Builds a runtime-binder conversion to type. This kind of binder can back a call site
        /// like DoubleArrayCallSite, which converts an object to double[].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type type, System.Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSketchPointPosition(object segment, double x, double y)
        {
            ((AnnotationItems.TextSegment)segment).ComputeSegmentLayout(x, y);
        }

        /// <summary>
        /// Casts the model and drawing to the SolidWorks ModelDoc2 and DrawingDoc interfaces and
        /// passes text, position and flag to CreateAnnotation, returning its result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExportDrawing(object builder, object model, object drawing, object text, double x, double y, bool flag)
        {
            return ((DrawingAnnotations.AnnotationBuilder)builder).CreateAnnotation((SolidWorks.Interop.sldworks.ModelDoc2)model, (SolidWorks.Interop.sldworks.DrawingDoc)drawing, (string)text, x, y, flag);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name)
        {
            return ((System.Data.DataColumnCollection)columns)[(string)name];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetColumnOrdinal(object column)
        {
            return ((System.Data.DataColumn)column).Ordinal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        /// <summary>
        /// Reads the cell by column ordinal, whereas GetRowCellValue reads it by DataColumn object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnEnumerator(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((System.Data.DataColumn)column).ColumnName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCellValue(object row, object column)
        {
            return ((System.Data.DataRow)row)[(System.Data.DataColumn)column];
        }

        /// <summary>
        /// Works for both the row and column collections, since both derive from
        /// InternalDataCollectionBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// For example, ("ABCDE", 1, 3) gives "BCD". It throws ArgumentOutOfRangeException when
        /// start plus length exceeds the text length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        /// <summary>
        /// string.Concat treats a null part as "", so ("a", null, "c") gives "ac".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        /// <summary>
        /// Creates every missing directory along the path, leaves an existing directory untouched
        /// and returns its DirectoryInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EnsureDirectory(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// The instance constructor calls this before setting any field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunHelper()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeDrawing()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }

        /// <summary>
        /// Holds a dynamic call site that converts an object to double[]. It is declared but not
        /// assigned here, and its static constructor initializes the embedded resource loader
        /// before first use.
        /// </summary>
        private static class DynamicCallSites
        {
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, double[]>> DoubleArrayCallSite;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static DynamicCallSites()
            {
                InitializeStatics();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeStatics()
            {
                EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            }
        }
    }
}
