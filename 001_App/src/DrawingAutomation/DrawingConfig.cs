/*
 * Holds the options for generating a SolidWorks drawing and finds the data-table row that belongs
 * to a named configuration. Callers set the fields, then call BuildRowMap to get that row's column
 * values keyed by column name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Windows.Forms;
//SolidWorks API Namespaces.
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using App.Layout;

namespace DrawingAutomation
{
    class DrawingConfig
    {
        /// <summary>
        /// These five values are fetched from the resource lookup by numeric id each time a
        /// DrawingConfig is created.
        /// </summary>
        object ObjApp = Resources.ResourceLookup.GetString(141788);
        object ObjBorder = Resources.ResourceLookup.GetString(325942);
        object ObjDesc = Resources.ResourceLookup.GetString(141896);
        object ObjLbl = Resources.ResourceLookup.GetString(28402);
        object ObjDB = Resources.ResourceLookup.GetString(242544);
        internal bool bCancel = false;
        internal bool ShowDimensions = false;
        internal bool AutoScale;
        internal bool ToolStockSize = true;
        internal int ColumnCount = 2;
        internal List<string> Headers;
        internal bool IsLoaded = false;
        internal bool HasTitleBlock = false;
        internal object SelectedModel;
        internal bool IsDraft = true;
        internal bool ForceRebuild;
        internal int ViewCount = 2;
        internal List<LayoutMetrics> SheetItems;
        internal object Prefix = "";
        internal List<string> ItemNames;
        internal object ViewLabel;
        internal object Suffix = "";
        internal object Notes = "";
        object ObjAux;
        internal object DataTable;

        /// <summary>
        /// True only when Headers holds exactly one entry equal, ignoring case, to
        /// "a4portrait.slddrt"; Headers must already be set, or this throws.
        /// </summary>
        internal bool HasSingleHeader()
        {
            return Headers.Count == 1 && (Headers[0]).ToLower() == "a4portrait.slddrt";
        }

        /// <summary>
        /// Returns an empty table when DataTable is unset or no row matches; otherwise it uses only
        /// the first row whose Configuration value equals configName exactly, with case counting.
        /// </summary>
        internal System.Collections.Hashtable BuildRowMap(string configName)
        {
            System.Collections.Hashtable values = new System.Collections.Hashtable();

            if (DataTable == null)
            {
                return values;
            }

            // DataTable must hold a System.Data.DataTable with a "Configuration" column, or the
            // cast or the Ordinal lookup throws.
            System.Data.DataTable table = (System.Data.DataTable)DataTable;
            int indexOfColumn = table.Columns["Configuration"].Ordinal;

            for (int indexOfRow = 0; indexOfRow < table.Rows.Count; indexOfRow++)
            {
                System.Data.DataRow row = table.Rows[indexOfRow];
                if (row[indexOfColumn].ToString() == configName)
                {
                    foreach (System.Data.DataColumn column in table.Columns)
                    {
                        // Each value is stored as its string form, so numeric cells come back as
                        // text.
                        values.Add(column.ColumnName, row[column].ToString());
                    }

                    // When there is no Mass column, Mass holds the matched row's index as an int
                    // rather than a string; a match in the fourth row gives Mass = 3.
                    if (!values.ContainsKey("Mass"))
                    {
                        values.Add("Mass", indexOfRow);
                    }

                    return values;
                }
            }

            return values;
        }
    }
}
