/*
 * Builds the product table shown in the form's grid by loading a table from a path under the
 * executable folder, replacing a null or empty result with four fixed rows. On load the form fills
 * its grid and then sets itself topmost through AppMonitor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AppStorage;
using ProcessMonitor.Utilities;
using TreeXmlExport;

namespace GridDataForms
{
    internal partial class GridForm : Form
    {


        internal GridForm()
        {
            InitializeComponent();
        }

        private void GridForm_Load(object s, EventArgs e)
        {
            FillProductGrid();
            AppMonitor.SetTopMost(FindForm(), true);
        }

        internal DataTable CreateDataTable()
        {
            string strTDXCommand;
            DataTable dtbData;
            DataRow dtrRow;
            {
                strTDXCommand = UserDataStore.GetExecutableFolder() + StringResources.StringTable.GetString(176312);
                // The result is cast directly, so a non-null object of another type throws
                // InvalidCastException.
                dtbData = (DataTable)TreeExportHelper.LoadTable(strTDXCommand, false);
                // Callers always receive a non-null table with at least one row.
                if (dtbData == null || dtbData.Rows.Count == 0)
                {
                    dtbData = new DataTable();
                    // These column names use the same string keys as the grid columns' Name
                    // values.
                    dtbData.Columns.Add(StringResources.StringTable.GetString(176246), Type.GetType("System.String"));
                    dtbData.Columns.Add(StringResources.StringTable.GetString(176266), Type.GetType("System.String"));
                    dtrRow = dtbData.NewRow();
                    dtrRow[0] = StringResources.StringTable.GetString(176348);
                    dtrRow[1] = "PID1Omschrijving";
                    dtbData.Rows.Add(dtrRow);
                    dtrRow = dtbData.NewRow();
                    dtrRow[0] = StringResources.StringTable.GetString(176360);
                    dtrRow[1] = "PID2Omschrijving";
                    dtbData.Rows.Add(dtrRow);
                    dtrRow = dtbData.NewRow();
                    dtrRow[0] = StringResources.StringTable.GetString(176414);
                    // This row sets only column 0, so its second cell stays DBNull.
                    dtbData.Rows.Add(dtrRow);
                    dtrRow = dtbData.NewRow();
                    dtrRow[0] = "";
                    dtrRow[1] = "";
                    dtbData.Rows.Add(dtrRow);
                }
            }

            return dtbData;
        }
    }
}
