/*
 * Shows one database table in a DataGridView for editing and writes the changes back. On Load the
 * form turns off the grid's own new-row line and enables saving only when not read-only. It then
 * builds a default query from resource text around the table name if the constructor got none, and
 * calls display_data. display_data fills a DataSet through a SqlDataAdapter kept in fields, binds
 * the table and styles columns, and load_columns restyles columns from a second metadata query.
 * SaveChanges reuses that same adapter and DataSet, so display_data must have run before it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataAccess;
using DataGridTools;
using ErrorReporting;
using GridStyles;
using Resources;
using SiteCache;


namespace DataGridEditor
{
    internal partial class TableEditorForm : System.Windows.Forms.Form
    {
        private string resourceText1 = GetResourceString(2804);
        private SqlDataAccess dataStore;
        private string Tablename = "";

        private string _columns_name = "";

        internal bool isReadOnly;
        private DataSet ds;
        private SqlDataAdapter da;
        private GridStyleSet gridStyles = new GridStyleSet();
        private string resourceText2 = GetResourceString(2872);
        private string resourceText3 = GetResourceString(2924);
        private string resourceText4 = GetResourceString(2976);
        private string resourceText5 = GetResourceString(3028);
        private string resourceText6 = GetResourceString(3080);
        private IContainer components;
        internal DataGridView dataGridView1;
        private ToolStrip toolStrip1;
        internal BindingSource bindingSource;
        private ToolStripItem toolStripItem1;
        private ToolStripItem toolStripItem2;
        private ToolStripItem toolStripItem3;
        private ToolStripItem toolStripItem4;
        private ToolStripItem btnsave;
        private ToolStripItem toolStripItem5;


        /// <summary>
        /// p_tretras becomes the adapter's select text; an empty string makes Load build one from
        /// the table name. p_istrue sets isReadOnly, which here only controls whether the save
        /// button is enabled.
        /// </summary>
        internal TableEditorForm(string p_tableName, string p_tretras, bool p_istrue)
        {
            InitializeComponent();

            Tablename = p_tableName;

            _columns_name = p_tretras;

            this.Text = this.Text + GetResourceString(3132) + p_tableName + GetResourceString(3138);

            isReadOnly = p_istrue;
        }


        private static string GetResourceString(int id)
        {
            return ResourceLookup.GetString(id);
        }


        /// <summary>
        /// When enabled is false nothing changes and any existing menu stays. Otherwise a new
        /// GridForm is created only to take its context menu for the grid.
        /// </summary>
        internal void UpdateContextMenu(bool enabled)
        {
            if (!enabled)
            {
                return;
            }

            GridForm gridForm = new GridForm();
            dataGridView1.ContextMenuStrip = (ContextMenuStrip)gridForm.contextMenuSource;
        }


        /// <summary>
        /// The SqlDataAccess is created on first use and reused by later calls.
        /// </summary>
        internal SqlDataAccess GetDataStore()
        {
            if (dataStore == null)
            {
                dataStore = new SqlDataAccess();
            }
            return dataStore;
        }


        private void TableEditorForm_Load(object sender, EventArgs e)
        {
            dataGridView1.AllowUserToAddRows = false;
            btnsave.Enabled = !isReadOnly;

            // This must happen before display_data, because _columns_name is the query the adapter
            // runs.
            if (_columns_name.Length == 0)
            {
                _columns_name = GetResourceString(3144) + Tablename + GetResourceString(3178);
            }

            display_data();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            display_data();
        }

        private void display_data()
        {
            // With no table name the method returns before querying, and the grid keeps whatever
            // it showed.
            if (Tablename.Length == 0)
            {
                return;
            }

            // Clearing drops the columns of a previous load, so reloading after a save does not
            // keep old columns.
            dataGridView1.Columns.Clear();

            // The adapter is kept in da, because SaveChanges needs its select command to generate
            // update commands.
            da = new SqlDataAdapter(_columns_name, PageStore.ReadPageContent());

            ds = new DataSet();

            // Filling under the name Tablename is what lets ds.Tables[Tablename] find the table
            // here and in SaveChanges.
            da.Fill(ds, Tablename);

            DataTable table = ds.Tables[Tablename];

            // Sizing is set to manual modes before binding and switched to the automatic modes
            // after the data is bound.
            try
            {
                dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            }
            finally
            {
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            }

            dataGridView1.DataSource = table;

            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;

            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;


            foreach (DataColumn column in table.Columns)
            {
                string columnName = column.ColumnName;

                // Names are lower-cased before being compared with the resource text. A matching
                // column is made read-only and given the error cell style.
                if (columnName.ToLower() == GetResourceString(3216))
                {
                    dataGridView1.Columns[columnName].ReadOnly = true;

                    dataGridView1.Columns[columnName].DefaultCellStyle = (DataGridViewCellStyle)gridStyles.ErrorCellStyle;
                }
            }

            load_columns();
        }


        /// <summary>
        /// Each metadata row gives a column name and a style value. Any non-empty style gives that
        /// column the disabled cell style. Any exception, such as a name with no grid column, is
        /// reported and stops the remaining rows.
        /// </summary>
        private void load_columns()
        {
            try
            {
                string constr = GetResourceString(3224) + Tablename + GetResourceString(3348);

                DataTable columns = GetDataStore().GetDataTable(constr);


                if (columns != null && columns.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in columns.Rows)
                    {
                        string columnName = dataRow[GetResourceString(3354)].ToString();
                        string columnStyle = dataRow[GetResourceString(3380)].ToString();

                        if (columnStyle.Length > 0)
                        {
                            dataGridView1.Columns[columnName].DefaultCellStyle = (DataGridViewCellStyle)gridStyles.DisabledCellStyle;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ErrorLogger.ReportError(exp.Message);
            }
        }

        /// <summary>
        /// Grid users cannot add rows themselves, so this handler adds a blank row to the bound
        /// DataTable. The row reaches the database only through SaveChanges.
        /// </summary>
        private void AddNewRow(object sender, EventArgs e)
        {
            DataTable table = (DataTable)dataGridView1.DataSource;

            DataRow row = table.NewRow();

            table.Rows.Add(row);
        }

        private void SaveChanges(object sender, EventArgs e)
        {
            try
            {
                // The builder is not used directly. Creating it attaches it to da, so Update can
                // use the insert, update and delete commands it generates from the select.
                SqlCommandBuilder cmb = new SqlCommandBuilder(da);


                da.Update(ds.Tables[Tablename]);

                // Reloading rebinds the grid to fresh database rows. On an error the reload is
                // skipped, the message is logged, and unsaved edits stay in the grid.
                display_data();

            }
            catch (Exception exp)
            {
                ErrorLogger.LogErrorMessage(exp.Message);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
