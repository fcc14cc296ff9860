/*
 * Shows a two-column grid whose rows come from a data file in the executable's folder, or from a
 * built-in default table when that file yields no rows. On load, FillGrid copies BuildTable's rows
 * into the grid, and then the host makes the form topmost. All display text and names are looked
 * up by numeric id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AddInHost;
using ApplicationLocator;
using DataAccess;
using ResourceProvider;

namespace App.Grid
{
    internal partial class DataGridForm : Form
    {
        #region Fields

        private IContainer components;

        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        #endregion

        #region Constructors

        internal DataGridForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void DataGridForm_Load(object sender, EventArgs e)
        {
            FillGrid();

            ApplicationLocator.AppHost.SetTopMost(this.FindForm(), true);
        }

        internal DataTable BuildTable()
        {
            string path = AppInstance.GetExecutableFolder() + GetString(392298);
            DataTable table = (DataTable)DataLoader.LoadTable(path, false);
            // A null table or one with no rows both fall through to the defaults.
            if (table != null && table.Rows.Count != 0)
            {
                return table;
            }

            table = new DataTable();
            // These two column names are the same ids used for column1.Name and column2.Name.
            table.Columns.Add(GetString(392334), typeof(string));
            table.Columns.Add(GetString(392346), typeof(string));

            DataRow row = table.NewRow();
            row[0] = GetString(235168);
            row[1] = "";
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetString(70824);
            row[1] = "";
            table.Rows.Add(row);

            row = table.NewRow();
            // Column 1 is left unset here, so it holds DBNull, which Convert.ToString in FillGrid
            // shows as an empty string.
            row[0] = GetString(392358);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = "";
            row[1] = "";
            table.Rows.Add(row);

            return table;
        }

        /// <summary>Shows the key/value table of the data file (or the defaults) in the grid.</summary>
        private void FillGrid()
        {
            // Clearing first keeps a repeated fill from appending duplicate rows.
            this.dataGridView.Rows.Clear();
            foreach (DataRow row in BuildTable().Rows)
            {
                // Values are copied by position: item 0 goes to column1 and item 1 goes to
                // column2.
                this.dataGridView.Rows.Add(Convert.ToString(row[0]), Convert.ToString(row[1]));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.dataGridView = new DataGridView();
            this.column1 = new DataGridViewTextBoxColumn();
            this.column2 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.SuspendLayout();

            this.dataGridView.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.FromArgb(255, 245, 255);
            this.dataGridView.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGridView.BackgroundColor = Color.White;
            this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font(GetString(20674), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.Padding = new Padding(6, 0, 6, 0);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView.ColumnHeadersHeight = 30;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.column1, this.column2 });
            this.dataGridView.Cursor = Cursors.Default;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font(GetString(20674), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.Padding = new Padding(6, 0, 6, 0);
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = defaultStyle;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.GridColor = Color.FromArgb(192, 192, 255);
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.Margin = new Padding(0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = GetString(16540);
            this.dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 5;
            rowsStyle.BackColor = Color.AliceBlue;
            rowsStyle.Padding = new Padding(6, 0, 6, 0);
            this.dataGridView.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView.RowTemplate.Height = 32;
            this.dataGridView.ScrollBars = ScrollBars.Vertical;
            this.dataGridView.Size = new Size(612, 299);
            this.dataGridView.TabIndex = 24;

            this.column1.FillWeight = 200f;
            this.column1.HeaderText = GetString(392370);
            this.column1.Name = GetString(392334);
            this.column1.Width = 200;

            this.column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.column2.FillWeight = 300f;
            this.column2.HeaderText = GetString(392380);
            this.column2.Name = GetString(392346);

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(612, 299);
            this.Controls.Add(this.dataGridView);
            this.Name = GetString(392388);
            this.Text = GetString(392412);
            this.Load += new EventHandler(this.DataGridForm_Load);
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.ResumeLayout(false);
        }

        private static string GetString(int id)
        {
            // Every caption, font name and control name passes through this lookup.
            return ResourceProvider.StringTable.GetString(id);
        }

        #endregion
    }
}
