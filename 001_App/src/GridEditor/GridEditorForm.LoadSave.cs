/*
 * Builds the grid editor from a file path, a named table of a DataSet or a single DataTable, and
 * saves what it shows. A DataSet read from disk or passed in has its tables kept in a list, and
 * the serializer item's text names the table the grid shows. ShowNextTable copies the edited table
 * back into that list before moving to the next one. Saving writes either the grid's single table
 * or a new DataSet of copies of the listed tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace GridEditor
{
    internal partial class GridEditorForm : Form
    {
        internal GridEditorForm(string path, bool dirty, bool autoSize, bool confirm, bool fit)
        {
            InitializeComponent();
            filePath = path;
            isDirty = dirty;
            autoSizeColumns = autoSize;
            confirmOnClose = confirm;
            fitToWindow = fit;
        }

        /// <summary>
        /// The dirty argument is not used and every flag is set to false, so with this constructor
        /// SaveOnClose never saves.
        /// </summary>
        internal GridEditorForm(string path, bool dirty)
        {
            InitializeComponent();
            filePath = path;
            isDirty = false;
            autoSizeColumns = false;
            confirmOnClose = false;
            fitToWindow = false;
            AttachToGrid(dataGrid, checksum);
        }

        internal GridEditorForm(string path, bool dirty, bool autoSize, bool confirm, bool fit, DataSet dataSet, string tableName)
        {
            InitializeComponent();
            filePath = path;
            isDirty = dirty;
            autoSizeColumns = autoSize;
            confirmOnClose = confirm;
            fitToWindow = fit;
            SetItemVisible(serializer, true);
            tables = new List<DataTable>();
            DataGridView grid = dataGrid;
            // Every table goes into the list, but only the one whose name equals tableName is
            // bound. If several share that name, the last one wins.
            foreach (DataTable table in dataSet.Tables)
            {
                tables.Add(table);
                if (table.TableName == tableName)
                {
                    grid.DataSource = table;
                    SetItemText(serializer, tableName);
                }
            }
            // No table matched, so the grid stays empty and a localized message ending in the
            // missing name is shown.
            if (grid.DataSource == null)
            {
                MessageBox.Show(string.Concat(GetLocalizedText(14326), tableName));
            }
        }

        internal GridEditorForm(DataTable table, bool dirty, bool autoSize, bool confirm, bool fit)
        {
            InitializeComponent();
            // An empty path keeps ApplyGridLayout from loading a file over the given table.
            filePath = "";
            isDirty = dirty;
            autoSizeColumns = autoSize;
            confirmOnClose = confirm;
            fitToWindow = fit;
            dataGrid.DataSource = table;
        }

        private void ApplyGridLayout(object sender, EventArgs e)
        {
            DataGridView grid = dataGrid;
            // A file is loaded only when a path is set and no table has been bound yet, so the
            // constructors that bind a table skip the disk read.
            if (((string)filePath).Length > 0 && grid.DataSource == null)
            {
                LoadFromFile((string)filePath);
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ApplyGridOption(dataGrid, isDirty);
            ApplyToggle(headerToggle, autoSizeColumns);
            if (autoSizeColumns)
            {
                AttachToGrid(dataGrid, dataMemberName);
            }
            // Unless fitToWindow is set, column sorting is turned off. ShowNextTable repeats this
            // for each new binding because the grid regenerates its columns.
            if (!fitToWindow)
            {
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            EnableFormItem(GetFormItem(this), true);
        }

        private void SaveOnClose(object sender, FormClosingEventArgs e)
        {
            // Saves only when confirmOnClose is true and isDirty is false.
            if (confirmOnClose && !isDirty)
            {
                DataTable table = (DataTable)dataGrid.DataSource;
                SaveTable(filePath, table, false);
            }
        }

        private void ShowNextTable(object sender, EventArgs e)
        {
            DataGridView grid = dataGrid;
            if (grid.DataSource != null)
            {
                DataTable current = (DataTable)grid.DataSource;
                string currentName = current.TableName;
                // Inserting a copy at i and then removing the shifted original at i+1 replaces it
                // in place, so the list keeps the current edits and its order.
                for (int i = 0; i < tables.Count; i++)
                {
                    if (tables[i].TableName == currentName)
                    {
                        tables.Insert(i, current.Copy());
                        tables.RemoveAt(i + 1);
                    }
                }
                grid.DataSource = null;
                grid.Columns.Clear();
            }
            int index = 0;
            while (index < tables.Count)
            {
                // Finds the shown table by name and binds the next one, wrapping to the first.
                // With A, B, C and C shown, index 2 matches, 3 wraps to 0, and A is bound.
                if (tables[index].TableName == GetItemText(serializer))
                {
                    index++;
                    if (index >= tables.Count)
                    {
                        index = 0;
                    }
                    grid.DataSource = tables[index];
                    SetItemText(serializer, tables[index].TableName);
                    if (!fitToWindow)
                    {
                        foreach (DataGridViewColumn column in grid.Columns)
                        {
                            column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }
                index++;
            }
        }

        private void BrowseForFile(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = GetLocalizedText(14342);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LoadFromFile(dialog.FileName);
            }
        }

        internal void LoadFromFile(string path)
        {
            // An empty path opens a dialog. If it is cancelled, the path stays empty, File.Exists
            // fails, and the method returns with nothing changed.
            if (path.Length == 0)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = GetLocalizedText(14422);
                dialog.Title = GetLocalizedText(14484);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    path = dialog.FileName;
                }
            }
            if (!File.Exists(path))
            {
                return;
            }
            // The file opened is the one Save writes back.
            filePath = path;
            DataSet dataSet = (DataSet)ReadDataSet(path);
            if (dataSet.Tables.Count > 0)
            {
                dataGrid.DataSource = dataSet.Tables[0];
                SetItemText(serializer, dataSet.Tables[0].TableName);
            }
            SetItemVisible(serializer, true);
            // The list is rebuilt from the new DataSet, so tables from an earlier file are
            // dropped.
            tables = new List<DataTable>();
            foreach (DataTable table in dataSet.Tables)
            {
                tables.Add(table);
            }
        }

        private void SaveTablesToFile(object sender, EventArgs e)
        {
            if (tables == null)
            {
                DataTable table = (DataTable)dataGrid.DataSource;
                if (((string)filePath).Length <= 0)
                {
                    // With no path, an empty string is passed to SaveTable.
                    SaveTable("", table, true);
                }
                else
                {
                    SaveTable(filePath, table, true);
                }
                return;
            }
            DataSet dataSet = new DataSet();
            foreach (DataTable table in tables)
            {
                // Copies are needed because a DataTable that already belongs to a DataSet cannot
                // be added to another one.
                dataSet.Tables.Add(table.Copy());
            }
            SaveDataSet(filePath, dataSet, false);
        }
    }
}
