/*
 * Builds a DataTable from a SolidWorks bill-of-materials table annotation, with one row for each
 * BOM row that has model paths. ReadBomTable needs TryLoadBomTable to succeed before it reads the
 * fields resultTable, tableAnnotation and bomTableAnnotation. It adds four string columns named
 * from the string resource table and copies each cell's displayed text into a new row. It then
 * fills one column from the parsed model path, and two more when a drawing file exists beside the
 * model. The other static helpers each cast their object arguments and make one library or API
 * call.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace BomTableExport
{
    internal partial class BomTableReader
    {
        /// <summary>
        /// Loaded from the resource table in the constructor; textResource2 to textResource4 are
        /// filled the same way, each from its own index.
        /// </summary>
        private object textResource1;
        internal int stateIndex;
        /// <summary>
        /// Read through IBomTableAnnotation in ReadBomTable to get each row's model paths.
        /// </summary>
        internal object bomTableAnnotation;
        /// <summary>
        /// Read through ITableAnnotation for the row and column counts and for each cell's
        /// displayed text.
        /// </summary>
        internal object tableAnnotation;
        private object textResource2;
        /// <summary>
        /// The DataTable that ReadBomTable fills and returns; it is cast to DataTable on every use.
        /// </summary>
        internal object resultTable;
        private object textResource3;
        private object textResource4;

        /// <summary>
        /// Runs once before the class is first used, so EmbeddedResourceLoader.EnsureInitialized is
        /// called before the instance constructor looks up any resource string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BomTableReader()
        {
            InitializeCallSites();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BomTableReader()
        {
            // Called first, ahead of the four resource lookups.
            WarmUpHost();
            textResource1 = GetResourceString(16938);
            textResource2 = GetResourceString(34066);
            textResource3 = GetResourceString(34326);
            textResource4 = GetResourceString(34586);
            stateIndex = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataTable ReadBomTable()
        {
            // On failure null is returned and no columns are added.
            if (!TryLoadBomTable())
            {
                return null;
            }
            Type columnType = typeof(string);
            // Column names come from the resource table by index. SetRowValue later uses indexes
            // 16100, 34720 and 34736 to look columns up by name, so these indexes must stay in
            // step or the DataRow indexer throws.
            AddColumn(GetColumns(resultTable), GetResourceString(16100), columnType);
            AddColumn(GetColumns(resultTable), GetResourceString(34720), columnType);
            AddColumn(GetColumns(resultTable), GetResourceString(34736), columnType);
            AddColumn(GetColumns(resultTable), GetResourceString(34756), columnType);
            // Both counts come from the annotation, not the DataTable, so the cell loop walks
            // every column of the drawing table.
            int columnCount = GetColumnCount(tableAnnotation);
            int rowCount = GetRowCount(tableAnnotation);
            // One helper instance is shared by every FillRow call.
            DataTableTools.TableUtilities tableUtilities = new DataTableTools.TableUtilities();
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                // The row stays detached until AddRow, so a row skipped below leaves nothing in
                // the table.
                DataRow row = (DataRow)NewRow4(resultTable);
                string itemNumber = "";
                string partNumber = "";
                object[] modelPaths = (object[])((SolidWorks.Interop.sldworks.IBomTableAnnotation)bomTableAnnotation)
                    .GetModelPathNames(rowIndex, out itemNumber, out partNumber);
                // Only the returned array is used; a BOM row whose array is null gets no DataTable
                // row at all.
                if (modelPaths == null)
                {
                    continue;
                }
                // Each cell's displayed text and column index go to FillRow, which passes them
                // with the row to TableUtilities.E5gNbhsl0Sl.
                for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
                {
                    string cellText = ((SolidWorks.Interop.sldworks.ITableAnnotation)tableAnnotation).get_DisplayedText(rowIndex, columnIndex);
                    FillRow(tableUtilities, row, columnIndex, cellText);
                }
                // Only the first model path of the BOM row is used.
                string modelPath = modelPaths[0].ToString();
                // The result of ParseDirectorySpec is cast to string[], and its third element
                // fills the column named by resource 34736.
                string[] pathParts = (string[])ToStringArray(modelPath);
                SetRowValue(row, GetResourceString(34736), pathParts[2]);
                // Cuts the path at its last '.' and appends a resource suffix. For example, in
                // "C:\Parts\Bracket.sldprt" the last '.' is at index 16, so Remove(16) gives
                // "C:\Parts\Bracket" before the suffix is added.
                string drawingPath = (string)ConcatStrings(RemoveCharsFrom(modelPath, LastIndexOfChar(modelPath, '.')), GetResourceString(23720));
                // When no such file exists, those two columns keep whatever value FillRow or the
                // row's defaults gave them.
                if (FileExists(drawingPath))
                {
                    SetRowValue(row, GetResourceString(34720), GetResourceString(34774));
                    SetRowValue(row, GetResourceString(16100), drawingPath);
                }
                // Rows reach the table in BOM row order.
                AddRow(GetRows(resultTable), row);
            }
            return (DataTable)resultTable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WarmUpHost()
        {
            // Only calls Loader2.DoNothing.
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            // Looks strings up by integer index; every caller in this class passes a fixed index.
            return StringResources.StringTable.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(CSharpBinderFlags c, Type d, Type e)
        {
            // Builds a C# runtime binder for a dynamic conversion to type d, using flags c and
            // context type e.
            return Binder.Convert(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object d)
        {
            // Both arguments are cast first, so a non-string throws InvalidCastException; ==
            // compares values, and two nulls compare equal.
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfString(object c, object d)
        {
            // Culture-sensitive search that returns -1 when d does not occur.
            return ((string)c).IndexOf((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c)
        {
            return ((DataTable)c).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddColumn(object c, object d, Type e)
        {
            // Adding a name that already exists in the collection throws DuplicateNameException.
            return ((DataColumnCollection)c).Add((string)d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnCount(object c)
        {
            return ((SolidWorks.Interop.sldworks.ITableAnnotation)c).ColumnCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object c)
        {
            return ((SolidWorks.Interop.sldworks.ITableAnnotation)c).RowCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewRow4(object c)
        {
            return ((DataTable)c).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FillRow(object c, object d, int e, object o)
        {
            // Returns whatever E5gNbhsl0Sl reports; ReadBomTable does not look at the result.
            return ((DataTableTools.TableUtilities)c).E5gNbhsl0Sl((DataRow)d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object c)
        {
            return FileTools.FileHelper.ParseDirectorySpec(c);
        }

        /// <summary>
        /// Finds the column by name, so an unknown name makes the DataRow indexer throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object c, object d, object e)
        {
            ((DataRow)c)[(string)d] = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object c, char d)
        {
            // Returns -1 when d does not occur.
            return ((string)c).LastIndexOf(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveCharsFrom(object c, int d)
        {
            // Keeps only the characters before index d.
            return ((string)c).Remove(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return System.String.Concat((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            // Returns false instead of throwing for a path that is invalid or cannot be reached.
            return System.IO.File.Exists((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object c)
        {
            return ((DataTable)c).Rows;
        }

        /// <summary>
        /// A row that already belongs to a table cannot be added again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRow(object c, object d)
        {
            ((DataRowCollection)c).Add((DataRow)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDoc()
        {
            // Returns the result of SolidWorksLauncher.GetApplication unchanged.
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object c)
        {
            // Calls the SolidWorks IModelDoc2.GetType, which returns an int document type, not
            // Object.GetType.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)c).GetType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object c)
        {
            // Only hands c to DiagnosticLogger.ReportNoStack.
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTableType(object c)
        {
            // Reads the BOM feature's table type as an int.
            return ((SolidWorks.Interop.sldworks.IBomFeature)c).TableType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object c)
        {
            // Removes leading and trailing whitespace.
            return ((string)c).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object c, object d, object e)
        {
            // Replaces every ordinal occurrence of d with e.
            return ((string)c).Replace((string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object c, int d)
        {
            // The index is zero-based.
            return ((DataColumnCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object c)
        {
            return ((DataColumn)c).ColumnName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object c)
        {
            // Lower-cases using the current culture.
            return ((string)c).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeCallSites()
        {
            // Called only from the static constructor.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
