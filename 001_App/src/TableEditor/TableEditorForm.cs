/*
 * Hosts a WinForms grid editor for DataTable data, built either from a file path, which Load reads
 * only when no table is bound yet, or from a DataTable bound straight to the grid. Menu and
 * toolbar handlers edit what is bound, inserting and removing rows and adding, renaming, moving,
 * duplicating and pruning columns, and most of them change the DataTable and then rebind and
 * refresh the grid. When a list of tables is held, handlers step through it by name, merge rows or
 * whole tables, and Save writes copies of every table as one DataSet; otherwise the single grid
 * table is written. The handlers share the grid's DataSource, the tables list, the sheet-name
 * item's text and four option flags set by the constructors. Most framework calls go through the
 * run of static one-line methods at the end, which cast object arguments to the WinForms or
 * ADO.NET type each call needs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TableEditor
{
    internal partial class TableEditorForm : Form
    {
        /// <summary>
        /// Field initializers run before any constructor body, so these strings are fetched through
        /// LoadResource by integer key every time an instance is created, even before
        /// InitializeComponent builds the controls.
        /// </summary>
        private object text1 = LoadResource(134982);
        private object text2 = LoadResource(135010);
        private object text3 = LoadResource(135190);
        private object text4 = LoadResource(135282);
        private object text5 = LoadResource(135414);
        /// <summary>
        /// Ordered list of sheets that NextSheet_Click, MergeRows_Click and MergeTables_Click
        /// search by TableName, and that Save_Click writes as a whole when it is not null; every
        /// loop over it reads Count or enumerates it, so those handlers need it to be non-null.
        /// </summary>
        private List<DataTable> tables;
        /// <summary>
        /// Kept as object but always read as a string: Load calls GetStringLength on it, so it must
        /// not be null, and an empty string means there is no file to read on load.
        /// </summary>
        private object filePath = "";
        /// <summary>
        /// Applied to the grid in Load and checked first in FormClosing, so closing a read-only
        /// editor never writes the file, even when saveOnClose is set.
        /// </summary>
        private bool readOnly;
        /// <summary>
        /// Drives both toolbar visibility and which context menu the grid gets in Load.
        /// </summary>
        private bool showToolbar;
        /// <summary>
        /// Only FormClosing reads this; when true and the editor is not read-only, the grid table
        /// is written back on close.
        /// </summary>
        private bool saveOnClose;
        /// <summary>
        /// When false, Load and NextSheet_Click set every grid column to NotSortable, because
        /// columns generated from a bound table allow sorting by default.
        /// </summary>
        private bool allowSort;
        private object text6 = LoadResource(135482);
        private object text7 = LoadResource(135550);
        private object text8 = LoadResource(135602);
        private object text9 = LoadResource(67202);
        private object text10 = LoadResource(67254);
        private object text11 = LoadResource(135654);
        private object text12 = LoadResource(135706);
        private object text13 = LoadResource(135758);
        private object text14 = LoadResource(135810);
        private object text15 = LoadResource(135862);
        private object text16 = LoadResource(135954);
        private object text17 = LoadResource(136070);
        private object text18 = LoadResource(136162);
        private object text19 = LoadResource(136214);
        private object text20 = LoadResource(136266);
        private object text21 = LoadResource(136358);
        private object text22 = LoadResource(136426);
        private object text23 = LoadResource(136478);
        private object text24 = LoadResource(136530);
        private object text25 = LoadResource(136582);
        private object text26 = LoadResource(136634);
        private object text27 = LoadResource(136686);
        private object text28 = LoadResource(136738);
        private object text29 = LoadResource(136790);
        private object text30 = LoadResource(136842);
        private object text31 = LoadResource(127386);
        private object text32 = LoadResource(37782);
        private object text33 = LoadResource(136894);
        private object text34 = LoadResource(136946);
        private object text35 = LoadResource(136998);
        private object text36 = LoadResource(137050);
        private object text37 = LoadResource(137078);
        private object text38 = LoadResource(137130);
        private object text39 = LoadResource(137182);
        private object text40 = LoadResource(137234);
        private object text41 = LoadResource(29532);
        private object text42 = LoadResource(104464);
        /// <summary>
        /// Container disposed in Dispose(bool) only when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Displays one DataTable at a time through DataSource; the handlers treat its column
        /// indexes as the bound table's column ordinals.
        /// </summary>
        private DataGridView dataGridView;
        /// <summary>
        /// Held as object; SetControlVisible casts it to Control when Load shows or hides it.
        /// </summary>
        private object toolStrip;
        /// <summary>
        /// These parts are held as object and cast to their WinForms types by the static helpers
        /// wherever they are used.
        /// </summary>
        private object control1;
        private object control2;
        private object control3;
        private object control4;
        private object control5;
        private object control6;
        private object control7;
        private object control8;
        private object control9;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object control27;
        private object control28;
        private object control29;
        private object control30;
        private object control31;
        private object control32;
        private object control33;
        private object control34;
        private object control35;
        private object control36;
        private object control37;
        private object control38;
        private object control39;
        private object control40;
        private object control41;
        /// <summary>
        /// Attached to the grid by Load only when the toolbar is shown, replacing any menu set by a
        /// constructor.
        /// </summary>
        private object gridContextMenu;
        private object control42;
        private object control43;
        private object control44;
        private object control45;
        private object control46;
        /// <summary>
        /// Its Text holds the TableName of the sheet on screen; NextSheet_Click finds the list
        /// entry with that name and then writes the next sheet's name back here.
        /// </summary>
        private object sheetNameItem;
        private object control47;
        private object control48;
        private object control49;
        private object control50;
        private object control51;
        private object control52;
        private object control53;
        private object control54;
        private object control55;
        private object control56;
        private object control57;
        private object control58;
        private object control59;
        /// <summary>
        /// Its Text is the comma-separated list of key columns for MergeRows_Click; when empty,
        /// that handler fills it with the selected column's name first.
        /// </summary>
        private object keyColumnsItem;
        /// <summary>
        /// Set by the two-argument constructor; Load keeps it because that constructor leaves
        /// showToolbar false.
        /// </summary>
        private object defaultContextMenu;
        private object control60;
        private object control61;
        private object control62;
        private object control63;
        private object control64;
        private object control65;
        private object control66;
        private object control67;
        private object control68;
        private object control69;

        /// <summary>
        /// Opens a file by path with every option supplied by the caller; the file itself is read
        /// later, in Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TableEditorForm(string c, bool d, bool e, bool o, bool @as)
        {
            // Must run first because it creates dataGridView and the menus that the other
            // constructors and Load use.
            InitializeComponent();
            filePath = c;
            readOnly = d;
            showToolbar = e;
            saveOnClose = o;
            allowSort = @as;
        }

        /// <summary>
        /// Opens a file by path with all four options off (editable, no toolbar, no save on close,
        /// no sorting) and gives the grid the default context menu; the second argument is not
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TableEditorForm(string c, bool d)
        {
            InitializeComponent();
            filePath = c;
            readOnly = false;
            showToolbar = false;
            saveOnClose = false;
            allowSort = false;
            // Runs after InitializeComponent, since defaultContextMenu and dataGridView exist only
            // once it has built them.
            SetContextMenu(dataGridView, defaultContextMenu);
        }

        /// <summary>
        /// Edits an in-memory table: with filePath set to "", Load does not try to read a file, and
        /// with tables left null, Save_Click writes only this table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TableEditorForm(DataTable c, bool d, bool e, bool o, bool @as)
        {
            InitializeComponent();
            filePath = "";
            readOnly = d;
            showToolbar = e;
            saveOnClose = o;
            allowSort = @as;
            // Binding here makes GetGridDataSource non-null in Load, which keeps this table from
            // being replaced by a file read.
            dataGridView.DataSource = c;
        }

        /// <summary>
        /// Applies the options once the form is created: it reads the file if needed, sizes columns
        /// to content, applies read-only, toolbar and sorting settings, then enables the containing
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TableEditorForm_Load(object sender, EventArgs e)
        {
            // Both parts must hold: a non-empty path, and no table bound yet by the DataTable
            // constructor.
            if (GetStringLength(filePath) > 0 && GetGridDataSource(dataGridView) == null)
            {
                LoadFromFile((string)filePath);
            }
            // AllCells measures every cell, header included, so very large tables take longer to
            // size.
            SetAutoSizeColumnsMode(dataGridView, DataGridViewAutoSizeColumnsMode.AllCells);
            SetGridReadOnly(dataGridView, readOnly);
            SetControlVisible(toolStrip, showToolbar);
            if (showToolbar)
            {
                SetContextMenu(dataGridView, gridContextMenu);
            }
            if (!allowSort)
            {
                // This runs after the file load so it reaches the columns generated from the new
                // table; columns added later by the handlers keep their default sort mode.
                foreach (DataGridViewColumn column in (DataGridViewColumnCollection)GetGridColumns(dataGridView)) { SetColumnSortMode(column, DataGridViewColumnSortMode.NotSortable); }
            }
            // FindForm on a Form returns that form itself, so this passes this form, or its
            // container when hosted, with true to SetFormEnabled.
            SetFormEnabled(GetParentForm(this), true);
        }

        /// <summary>
        /// Writes the grid table back on close only when saveOnClose is set and the editor is not
        /// read-only; unlike Save_Click it passes false as the third argument to ExportTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TableEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (saveOnClose)
            {
                if (readOnly) { return; }
                // A direct cast, so a DataSource that is not a DataTable throws
                // InvalidCastException here.
                DataTable table = (DataTable)dataGridView.DataSource;
                ExportTable(filePath, table, false);
            }
        }

        /// <summary>
        /// Stores a copy of the current grid table back into its list slot, clears the grid, then
        /// binds the sheet that follows the one named by sheetNameItem, wrapping from the last
        /// sheet to the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void NextSheet_Click(object sender, EventArgs e)
        {
            // Declared outside the loops because the second loop advances and wraps it.
            int index;
            if (GetGridDataSource(dataGridView) != null)
            {
                // The grid table is copied rather than stored directly, so the list holds a table
                // that no longer depends on the grid binding.
                DataTable current = (DataTable)GetGridDataSource(dataGridView);
                string name = (string)GetTableName(current);
                for (index = 0; index < GetTableCount(tables); index++)
                {
                    if (IsSameText(GetTableName(tables[index]), name))
                    {
                        // Inserting the copy at the matching index and then removing index + 1
                        // replaces the entry in place and keeps the order: [A,B,C] with B current
                        // becomes [A,B',B,C] and then [A,B',C].
                        tables.Insert(index, (DataTable)CopyTable(current));
                        RemoveTableAt(tables, index + 1);
                    }
                }
                // Setting DataSource to null and clearing Columns drops the old sheet's generated
                // columns, so the next sheet gets columns built from its own schema.
                SetGridDataSource(dataGridView, null);
                ClearColumns(GetGridColumns(dataGridView));
            }
            // The match is on the name shown in sheetNameItem, not on the grid table.
            for (index = 0; index < GetTableCount(tables); index++)
            {
                if (!IsSameText(GetTableName(tables[index]), GetItemText(sheetNameItem))) { continue; }
                index++;
                // Wraps around: with three sheets and the third shown, index becomes 3, is not
                // below Count, and resets to 0, so the first sheet is bound.
                if (index >= GetTableCount(tables)) { index = 0; }
                SetGridDataSource(dataGridView, tables[index]);
                SetItemText(sheetNameItem, GetTableName(tables[index]));
                if (!allowSort)
                {
                    foreach (DataGridViewColumn column in (DataGridViewColumnCollection)GetGridColumns(dataGridView)) { SetColumnSortMode(column, DataGridViewColumnSortMode.NotSortable); }
                }
            }
        }

        /// <summary>
        /// With a sheet list, every sheet is copied into a new DataSet and written as one file;
        /// without one, only the grid table is written through ExportTable with true as the third
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Save_Click(object sender, EventArgs e)
        {
            if (tables != null)
            {
                DataSet set = new DataSet();
                // Copies are added because a DataTable can belong to only one DataSet at a time,
                // so adding a table already held by another set would throw.
                foreach (DataTable table in tables) { AddTableToSet(GetDataSetTables(set), CopyTable(table)); }
                // ImportTable forwards to TreeExportHelper.SaveDataSet; the return at the next
                // line keeps the single-table branch from also running.
                ImportTable(filePath, set, false);
                return;
            }
            // In the single-table branch the grid's current DataSource is what gets written,
            // including any unsaved edits made in the grid.
            DataTable current = (DataTable)GetGridDataSource(dataGridView);
            if (GetStringLength(filePath) > 0)
            {
                ExportTable(filePath, current, true);
            }
            else { ExportTable("", current, true); }
        }

        /// <summary>
        /// Removes only the first entry of SelectedRows; with nothing in SelectedRows the click
        /// does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeleteRow_Click(object sender, EventArgs e)
        {
            DataGridViewRow row;
            if (GetCollectionCount(GetSelectedRows(dataGridView)) > 0)
            {
                // Index 0 of SelectedRows is whichever row the grid lists first, which is not
                // necessarily the top row on screen.
                row = (DataGridViewRow)GetSelectedRowAt(GetSelectedRows(dataGridView), 0);
                RemoveRow(GetGridRows(dataGridView), row);
            }
        }

        /// <summary>
        /// Inserts an empty DataRow into the bound table at the selected row's position, or at the
        /// grid's last row index when no row is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void InsertRow_Click(object sender, EventArgs e)
        {
            // Default position: with 5 grid rows and no selection the new row goes to index 4;
            // this needs a DataTable bound, since the table is cast and used directly below.
            int index = GetRowCount(GetGridRows(dataGridView)) - 1;
            if (GetCollectionCount(GetSelectedRows(dataGridView)) > 0)
            {
                DataGridViewRow selected = (DataGridViewRow)GetSelectedRowAt(GetSelectedRows(dataGridView), 0);
                // Uses the grid row index as the table row position, which matches only while the
                // grid shows the table's rows in table order.
                index = GetBandIndex(selected);
            }
            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            DataRow newRow = (DataRow)NewRow2(table);
            // InsertAt places the row before the one at that position, and appends it when the
            // position is past the last row.
            InsertRowAt(GetTableRows(table), newRow, index);
            // Update repaints only regions already invalidated; the new row appears because the
            // bound table notifies the grid.
            UpdateControl(dataGridView);
        }

        /// <summary>
        /// Removes the DataTable column at the first selected cell's column index, then rebinds and
        /// refreshes the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeleteColumn_Click(object sender, EventArgs e)
        {
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            DataGridViewCell cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            // The grid column index is used directly as a DataTable ordinal, which holds for
            // columns generated from the table in their original order.
            int columnIndex = GetCellColumnIndex(cell);
            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            RemoveColumnAt(GetTableColumns(table), columnIndex);
            // The same table is set back as DataSource before Refresh, as the other column
            // handlers do after a schema change.
            SetGridDataSource(dataGridView, table);
            RefreshControl(dataGridView);
        }

        /// <summary>
        /// Prompts for a name and adds an empty string column just before the column of the first
        /// selected cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void InsertColumn_Click(object sender, EventArgs e)
        {
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            DataGridViewCell cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            int columnIndex = GetCellColumnIndex(cell);
            string name;
            {
                // The dialog is given one empty entry, and a result other than OK leaves the table
                // unchanged.
                TableEditor.InputDialog dialog = new TableEditor.InputDialog(new[] { "" });
                if (ShowFormDialog(dialog) != DialogResult.OK) { return; }
                name = (string)GetControlText(dialog.ValueTextBox);
            }

            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            // DataColumnCollection.Add throws DuplicateNameException when the name is already used
            // by a column in the table.
            AddDataColumn(GetTableColumns(table), name, typeof(string));
            // The new column is added last and then moved to the selected index, shifting the
            // others right: with A,B,C and a cell in B (index 1), A,B,C,X becomes A,X,B,C.
            SetColumnOrdinal(GetColumnAt(GetTableColumns(table), GetDataTableColumnCount(GetTableColumns(table)) - 1), columnIndex);
            SetGridDataSource(dataGridView, table);
            RefreshControl(dataGridView);
        }

        /// <summary>
        /// Writes the clicked menu item's text into a fixed-name string column on every row,
        /// creating the column first when it is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void FillColumn_Click(object sender, EventArgs e)
        {
            string columnName = (string)LoadResource(120706);
            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            // The check keeps a second click from adding a duplicate; an existing column of that
            // name is reused whatever its type.
            if (!ColumnExists(GetTableColumns(table), columnName))
            {
                AddDataColumn(GetTableColumns(table), columnName, typeof(string));
            }
            // The as cast gives null for a sender that is not a ToolStripMenuItem, and GetItemText
            // would then throw, so this handler needs to be wired only to menu items.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            string value = (string)GetItemText(item);
            foreach (DataRow row in (DataRowCollection)GetTableRows(table))
            {
                // The column name is looked up again by the same key; every row receives the same
                // string value.
                SetRowValue(row, LoadResource(120706), value);
            }
            SetGridDataSource(dataGridView, table);
            RefreshControl(dataGridView);
        }

        /// <summary>
        /// The clicked item's text names the column to add. Two special texts instead create a
        /// Boolean-style column named by the item's Tag, filled on every row with the value parsed
        /// from the text. Nothing is added when a column with the resulting name already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddColumn_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            string name = (string)GetItemText(item);
            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            // The name checked for existence is the item's Tag text when a Tag is set and the
            // item's own text otherwise, so an item with Tag "X" is skipped once column X exists.
            if (!ColumnExists(GetTableColumns(table), GetItemTag(item) != null ? GetItemTag(item).ToString() : name))
            {
                // These two texts select the Boolean branch; the comparison is ordinal and
                // case-sensitive.
                if (IsSameText(name, LoadResource(101450)) || IsSameText(name, LoadResource(137348)))
                {
                    // Convert.ToBoolean accepts only Boolean literals, ignoring case and
                    // surrounding white space, and throws FormatException for anything else, so
                    // the special texts must be such literals.
                    bool value = ParseBoolean(name);
                    // This branch needs a Tag: a null Tag throws NullReferenceException here.
                    name = GetItemTag(item).ToString();
                    AddDataColumn(GetTableColumns(table), name, typeof(bool));
                    // Sets the new column explicitly writable so the fill loop below and later
                    // grid edits can change its values.
                    SetColumnReadOnly(GetColumnByName(GetTableColumns(table), name), false);
                    foreach (DataRow row in (DataRowCollection)GetTableRows(table))
                    {
                        SetRowValue(row, name, value);
                    }
                }
                else
                {
                    // Outside the Boolean branch a Tag is optional; without one the item's text
                    // becomes the column name.
                    if (GetItemTag(item) != null)
                    {
                        name = GetItemTag(item).ToString();
                    }
                    AddDataColumn(GetTableColumns(table), name, typeof(string));
                }
            }
            SetGridDataSource(dataGridView, table);
            RefreshControl(dataGridView);
        }

        /// <summary>
        /// Toggles a suffix on the selected column's name: it removes the last two characters when
        /// either suffix is present, otherwise it appends the first suffix, and then renames the
        /// DataTable column to match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ToggleSuffix_Click(object sender, EventArgs e)
        {
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            DataGridViewCell cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            int columnIndex = GetCellColumnIndex(cell);
            string name = (string)GetColumnName(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex));
            // The name is read from the grid column's Name, which for generated columns is the
            // DataTable column name.
            if (EndsWithText(name, LoadResource(137362)) || EndsWithText(name, LoadResource(137370)))
            {
                // Drops exactly two characters: a 7-character name ending in either suffix becomes
                // its first 5 characters.
                name = (string)SubstringRange(name, 0, GetStringLength(name) - 2);
            }
            else
            {
                // The resulting name is applied to the column at the same index in the DataTable
                // below.
                name = (string)ConcatStrings(name, LoadResource(137362));
            }

            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            {
                // ColumnName and Caption are both set so the header and the column key stay equal;
                // a name already used by another column throws DuplicateNameException.
                DataColumn column = (DataColumn)GetColumnAt(GetTableColumns(table), columnIndex);
                SetColumnName(column, name);
                SetColumnCaption(column, name);
            }

            SetGridDataSource(dataGridView, table);
            RefreshControl(dataGridView);
        }

        /// <summary>
        /// Toggles a prefix on the selected column's name in the same way as ToggleSuffix_Click,
        /// but at the start of the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TogglePrefix_Click(object sender, EventArgs e)
        {
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            DataGridViewCell cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            int columnIndex = GetCellColumnIndex(cell);
            string name = (string)GetColumnName(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex));
            // StartsWith(string) compares using the current culture, as EndsWith does in
            // ToggleSuffix_Click.
            if (StartsWithText(name, LoadResource(137378)))
            {
                // Removes exactly one character from the front of the name.
                name = (string)SubstringFrom(name, 1);
            }
            else
            {
                // The prefix is prepended, and the new name replaces both ColumnName and Caption
                // below.
                name = (string)ConcatStrings(LoadResource(137378), name);
            }

            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            {
                DataColumn column = (DataColumn)GetColumnAt(GetTableColumns(table), columnIndex);
                SetColumnName(column, name);
                SetColumnCaption(column, name);
            }

            SetGridDataSource(dataGridView, table);
            RefreshControl(dataGridView);
        }

        /// <summary>
        /// Renames the selected column to the text entered in the dialog, keeping ColumnName and
        /// Caption equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RenameColumn_Click(object sender, EventArgs e)
        {
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            DataGridViewCell cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            int columnIndex = GetCellColumnIndex(cell);
            string name;
            {
                // The dialog is prefilled with the grid column's current Name.
                TableEditor.InputDialog dialog = new TableEditor.InputDialog(new[] { (string)GetColumnName(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex)) });
                // Only the text box is used for a rename, so the combo box is disabled before the
                // dialog opens.
                SetControlEnabled(dialog.ValueComboBox, false);
                if (ShowFormDialog(dialog) != DialogResult.OK) { return; }
                name = (string)GetControlText(dialog.ValueTextBox);
            }

            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            {
                DataColumn column = (DataColumn)GetColumnAt(GetTableColumns(table), columnIndex);
                // An empty or duplicate name is handled by DataColumn itself, and a duplicate
                // throws DuplicateNameException.
                SetColumnName(column, name);
                SetColumnCaption(column, name);
            }

            SetGridDataSource(dataGridView, table);
            RefreshControl(dataGridView);
        }

        /// <summary>
        /// Moves the selected column one place left in both the grid's display order and the
        /// DataTable's ordinals, then selects the cell that now sits one column to the left in the
        /// same row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MoveColumnLeft_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell;
            int columnIndex;
            int rowIndex;
            DataTable table;
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            columnIndex = GetCellColumnIndex(cell);
            // The first column cannot move further left, so the handler stops before changing
            // anything.
            if (columnIndex == 0) { return; }
            rowIndex = GetCellRowIndex(cell);
            // DisplayIndex changes only the on-screen position; the DataTable ordinal is moved
            // separately below so both orders stay in step.
            SetColumnDisplayIndex(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex), GetColumnDisplayIndex(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex)) - 1);
            table = (DataTable)GetGridDataSource(dataGridView);
            // SetOrdinal shifts the neighbouring columns: with a cell in column 2 the column
            // becomes ordinal 1 and the old ordinal-1 column becomes 2.
            SetColumnOrdinal(GetColumnAt(GetTableColumns(table), columnIndex), GetDataColumnOrdinal(GetColumnAt(GetTableColumns(table), columnIndex)) - 1);
            // Selecting the cell at the new index lets repeated clicks keep moving the same
            // column.
            SetCellSelected(GetCellAt(GetRowCells(GetGridRowAt(GetGridRows(dataGridView), rowIndex)), columnIndex - 1), true);
        }

        /// <summary>
        /// Mirror of MoveColumnLeft_Click that moves the column one place right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MoveColumnRight_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell;
            int columnIndex;
            int rowIndex;
            DataTable table;
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            columnIndex = GetCellColumnIndex(cell);
            // With 4 grid columns, index 3 is the last and the handler stops; the bound is taken
            // from the grid column count.
            if (columnIndex >= GetCollectionCount(GetGridColumns(dataGridView)) - 1) { return; }
            rowIndex = GetCellRowIndex(cell);
            SetColumnDisplayIndex(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex), GetColumnDisplayIndex(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex)) + 1);
            table = (DataTable)GetGridDataSource(dataGridView);
            SetColumnOrdinal(GetColumnAt(GetTableColumns(table), columnIndex), GetDataColumnOrdinal(GetColumnAt(GetTableColumns(table), columnIndex)) + 1);
            SetCellSelected(GetCellAt(GetRowCells(GetGridRowAt(GetGridRows(dataGridView), rowIndex)), columnIndex + 1), true);
        }

        /// <summary>
        /// Opens a ColumnForm for the selected column, passing the grid itself and the column's
        /// Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ShowColumnForm_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell;
            DataGridViewColumn column;
            string name;
            TableEditor.ColumnForm form;
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }

            cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            column = (DataGridViewColumn)GetGridColumnAt(GetGridColumns(dataGridView), GetCellColumnIndex(cell));
            name = (string)GetColumnName(column);
            form = new TableEditor.ColumnForm(dataGridView, name);
            // Show opens the form modeless, so this editor stays usable while it is open.
            ShowControl(form);
        }

        /// <summary>
        /// Merges the grid table's rows by the key columns listed in keyColumnsItem, puts the
        /// result in place of the same-named sheet in the list, and binds it to the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MergeRows_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell;
            DataGridViewColumn column;
            string columnName;
            DataTable table;
            string tableName;
            TableEditor.RowMerger merger;
            DataTable mergedTable;
            string[] parts;
            List<string> keys;
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            column = (DataGridViewColumn)GetGridColumnAt(GetGridColumns(dataGridView), GetCellColumnIndex(cell));
            columnName = (string)GetColumnName(column);
            // An empty key list falls back to the selected column, and that name stays in the item
            // for later clicks.
            if (GetStringLength(GetItemText(keyColumnsItem)) == 0)
            {
                SetItemText(keyColumnsItem, columnName);
            }

            keys = new List<string>();
            // Splits on both the ASCII comma and the full-width comma; String.Split keeps empty
            // entries, so "A,,B" yields an empty key between A and B.
            parts = (string[])SplitString(GetItemText(keyColumnsItem), new char[] { ',', '，' });
            foreach (string part in parts)
            {
                // Removes five fixed substrings from each key part, in this order, before it is
                // used as a column name.
                keys.Add(
                    (string)ReplaceText(
                        ReplaceText(
                            ReplaceText(
                                ReplaceText(
                                    ReplaceText(
                                    part, LoadResource(137384), ""),
                                LoadResource(137394), ""),
                            LoadResource(137406), ""),
                        LoadResource(137416), ""),
                    LoadResource(6740), "")
                    );
            }

            table = (DataTable)GetGridDataSource(dataGridView);
            tableName = (string)GetTableName(table);
            merger = new TableEditor.RowMerger();
            // The merged result is a new table; MergeRows receives the bound table and the cleaned
            // keys.
            mergedTable = merger.MergeRows(table, keys);
            // Giving the result the original name is what lets the loop below find its list slot
            // and lets NextSheet_Click find it later.
            SetTableName(mergedTable, tableName);
            // Replaces the matching entry in place by inserting and then removing at index + 1;
            // tables must be non-null here because its Count is read.
            for (int index = 0; index < GetTableCount(tables); index++)
            {
                if (IsSameText(GetTableName(tables[index]), tableName))
                {
                    tables.Insert(index, mergedTable);
                    RemoveTableAt(tables, index + 1);
                }
            }

            // The grid is unbound and its columns cleared so the merged table's columns are
            // generated fresh when it is bound.
            SetGridDataSource(dataGridView, null);
            ClearColumns(GetGridColumns(dataGridView));
            SetGridDataSource(dataGridView, mergedTable);
        }

        /// <summary>
        /// Removes every column whose grid cells all lack a non-empty value, from both the grid and
        /// the bound DataTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RemoveEmptyColumns_Click(object sender, EventArgs e)
        {
            DataGridViewColumn column;
            bool empty;
            DataGridViewCell cell;
            DataTable table;
            // Walks columns from last to first so removing one does not shift the indexes of
            // columns still to be checked.
            for (int index = GetCollectionCount(GetGridColumns(dataGridView)) - 1; index >= 0; index--)
            {
                column = (DataGridViewColumn)GetGridColumnAt(GetGridColumns(dataGridView), index);
                empty = true;
                for (int row = 0; row < GetRowCount(GetGridRows(dataGridView)); row++)
                {
                    // The cell is looked up by the column's grid Index in each row.
                    cell = (DataGridViewCell)GetCellAt(GetRowCells(GetGridRowAt(GetGridRows(dataGridView), row)), GetBandIndex(column));
                    if (cell == null) { continue; }
                    if (GetCellValue(cell) == null) { continue; }
                    // DBNull.Value.ToString() returns an empty string, so database nulls count as
                    // empty along with null values and empty text.
                    if (GetStringLength(GetCellValue(cell).ToString()) <= 0) { continue; }
                    empty = false;
                    break;
                }

                if (!empty) { continue; }

                // The grid column is removed first, then the DataTable column of the same Name.
                RemoveGridColumn(GetGridColumns(dataGridView), column);
                table = (DataTable)GetGridDataSource(dataGridView);
                // DataColumnCollection.Remove(string) throws ArgumentException when no column has
                // that name, so the grid column Name must match a table column.
                RemoveDataColumn(GetTableColumns(table), GetColumnName(column));
            }
        }

        /// <summary>
        /// Performs exactly the same steps as MoveColumnLeft_Click, so a change to one should be
        /// made to the other as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MoveColumnLeft2_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell;
            int columnIndex;
            int rowIndex;
            DataTable table;
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            columnIndex = GetCellColumnIndex(cell);
            if (columnIndex == 0) { return; }
            rowIndex = GetCellRowIndex(cell);
            SetColumnDisplayIndex(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex), GetColumnDisplayIndex(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex)) - 1);
            table = (DataTable)GetGridDataSource(dataGridView);
            SetColumnOrdinal(GetColumnAt(GetTableColumns(table), columnIndex), GetDataColumnOrdinal(GetColumnAt(GetTableColumns(table), columnIndex)) - 1);
            SetCellSelected(GetCellAt(GetRowCells(GetGridRowAt(GetGridRows(dataGridView), rowIndex)), columnIndex - 1), true);
        }

        /// <summary>
        /// Performs exactly the same steps as MoveColumnRight_Click and must be kept in step with
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MoveColumnRight2_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell;
            int columnIndex;
            int rowIndex;
            DataTable table;
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            columnIndex = GetCellColumnIndex(cell);
            if (columnIndex >= GetCollectionCount(GetGridColumns(dataGridView)) - 1) { return; }
            rowIndex = GetCellRowIndex(cell);
            SetColumnDisplayIndex(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex), GetColumnDisplayIndex(GetGridColumnAt(GetGridColumns(dataGridView), columnIndex)) + 1);
            table = (DataTable)GetGridDataSource(dataGridView);
            SetColumnOrdinal(GetColumnAt(GetTableColumns(table), columnIndex), GetDataColumnOrdinal(GetColumnAt(GetTableColumns(table), columnIndex)) + 1);
            SetCellSelected(GetCellAt(GetRowCells(GetGridRowAt(GetGridRows(dataGridView), rowIndex)), columnIndex + 1), true);
        }

        /// <summary>
        /// Adds a string copy of the selected column, named with a fixed suffix and placed right
        /// after the source column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DuplicateColumn_Click(object sender, EventArgs e)
        {
            if (GetCollectionCount(GetSelectedCells(dataGridView)) <= 0) { return; }
            DataGridViewCell cell = (DataGridViewCell)GetSelectedCellAt(GetSelectedCells(dataGridView), 0);
            int columnIndex = GetCellColumnIndex(cell);
            DataGridViewColumn column = (DataGridViewColumn)GetGridColumnAt(GetGridColumns(dataGridView), columnIndex);
            // The name with the suffix is built first, but the two checks below decide whether
            // anything is added.
            string newName = (string)ConcatStrings(GetColumnName(column), LoadResource(115496));
            // A column whose name already ends with the suffix is not copied, so copies are never
            // copied again.
            if (EndsWithText(GetColumnName(column), LoadResource(115496))) { return; }
            // If the suffixed column already exists in the grid, nothing is added, so each column
            // gets at most one copy.
            if (GridHasColumn(GetGridColumns(dataGridView), newName)) { return; }
            DataTable table = (DataTable)GetGridDataSource(dataGridView);
            // The source position is the grid Index of the column found by Name, used below as the
            // DataTable ordinal to read from.
            int sourceIndex = GetBandIndex(GetGridColumnByName(GetGridColumns(dataGridView), GetColumnName(column)));
            AddDataColumn(GetTableColumns(table), newName, typeof(string));
            foreach (DataRow row in (DataRowCollection)GetTableRows(table))
            {
                // Values are copied as text, so DBNull becomes an empty string and other types
                // become their ToString() form.
                SetRowValue(row, newName, GetRowItem(row, sourceIndex).ToString());
            }
            // New columns are added last, then moved after the source: duplicating B in A,B,C puts
            // the copy at ordinal 2, giving A,B,B-copy,C.
            SetColumnOrdinal(GetColumnByName(GetTableColumns(table), newName), sourceIndex + 1);
        }

        /// <summary>
        /// Joins two sheets found by fixed names: columns only in the source are added to the
        /// target, filled from source rows whose first column text equals the target row's, and the
        /// source sheet is then dropped from the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MergeTables_Click(object sender, EventArgs e)
        {
            DataTable target = null;
            DataTable source = null;
            // If several sheets share a fixed name, the last one in the list wins; tables must be
            // non-null for this loop.
            foreach (DataTable table in tables)
            {
                if (IsSameText(GetTableName(table), LoadResource(115344)))
                {
                    target = table;
                }

                if (IsSameText(GetTableName(table), LoadResource(115446)))
                {
                    source = table;
                }
            }

            // Nothing changes unless both sheets are present.
            if (target == null) { return; }
            if (source == null) { return; }

            List<string> addedColumns = new List<string>();
            // Only columns the target lacks are added, all typed string; columns both sheets share
            // are never overwritten.
            foreach (DataColumn column in (DataColumnCollection)GetTableColumns(source))
            {
                if (ColumnExists(GetTableColumns(target), GetColumnNameValue(column))) { continue; }
                AddDataColumn(GetTableColumns(target), GetColumnNameValue(column), typeof(string));
                addedColumns.Add((string)GetColumnNameValue(column));
            }

            // Matching compares every source row with every target row, so the work grows as
            // source rows times target rows.
            foreach (DataRow sourceRow in (DataRowCollection)GetTableRows(source))
            {
                // The key is column 0 as text, compared ordinally and case-sensitively; when
                // several source rows share a key, the last one's values remain.
                string key = GetRowItem(sourceRow, 0).ToString();
                foreach (DataRow targetRow in (DataRowCollection)GetTableRows(target))
                {
                    if (IsSameText(GetRowItem(targetRow, 0).ToString(), key))
                    {
                        foreach (string name in addedColumns)
                        {
                            // Example: target Id,Name and source Id,Price give target a Price
                            // column, and the target row with Id "7" takes Price from the source
                            // row with Id "7".
                            SetRowValue(targetRow, name, GetRowItemByName(sourceRow, name).ToString());
                        }
                    }
                }
            }

            // Walks the list backwards so each removal leaves the indexes still to be visited
            // unchanged; every sheet with the source name is removed.
            for (int index = GetTableCount(tables) - 1; index >= 0; index--)
            {
                if (IsSameText(GetTableName(tables[index]), LoadResource(115446)))
                {
                    RemoveTableAt(tables, index);
                }
            }
        }

        /// <summary>
        /// Standard Dispose pattern: managed components are released only when disposing is true,
        /// and the base Form disposal always runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            if (c && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(c);
        }

        /// <summary>
        /// Static so field initializers can call it before the instance exists; it returns the
        /// string from TextResources.ResourceStrings for the given key as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResource(int c)
        {
            return TextResources.ResourceStrings.GetString(c);
        }

        /// <summary>
        /// The menu argument is cast to ContextMenuStrip, so a non-null value of another type
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object c, object d)
        {
            ((Control)c).ContextMenuStrip = (ContextMenuStrip)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object c, bool d)
        {
            ((ToolStripItem)c).Visible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object c)
        {
            return ((DataSet)c).Tables;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowsEnumerator(object c)
        {
            return ((InternalDataCollectionBase)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableName(object c)
        {
            return ((DataTable)c).TableName;
        }

        /// <summary>
        /// Casts both arguments to string and uses == for an ordinal, case-sensitive comparison;
        /// two nulls compare equal, and a non-string argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameText(object c, object d)
        {
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object c, object d)
        {
            ((DataGridView)c).DataSource = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object c, object d)
        {
            ((ToolStripItem)c).Text = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext2(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridDataSource(object c)
        {
            return ((DataGridView)c).DataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return (string)c + (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c)
        {
            return MessageBox.Show((string)c);
        }

        /// <summary>
        /// A null string throws NullReferenceException here, which is why filePath and item texts
        /// must be non-null where this is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeColumnsMode(object c, DataGridViewAutoSizeColumnsMode d)
        {
            ((DataGridView)c).AutoSizeColumnsMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object c, bool d)
        {
            ((DataGridView)c).ReadOnly = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object c, bool d)
        {
            ((Control)c).Visible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object c)
        {
            return ((DataGridView)c).Columns;
        }

        /// <summary>
        /// Valid for collections derived from BaseCollection, such as the grid's column and
        /// selected-cell collections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object c)
        {
            return ((BaseCollection)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnSortMode(object c, DataGridViewColumnSortMode d)
        {
            ((DataGridViewColumn)c).SortMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object c)
        {
            return ((Control)c).FindForm();
        }

        /// <summary>
        /// Forwards the object and the flag to AppHost.ControlStateOperations.SetEnabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormEnabled(object c, bool d)
        {
            AppHost.ControlStateOperations.SetEnabled(c, d);
        }

        /// <summary>
        /// Forwards path, table and flag to TreeExportHelper.SaveTable and returns its result; the
        /// handlers ignore that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExportTable(object c, object d, bool e)
        {
            return TreeXmlExport.TreeExportHelper.SaveTable(c, d, e);
        }

        /// <summary>
        /// DataTable.Copy copies both schema and rows, so later edits to the copy do not reach the
        /// original.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CopyTable(object c)
        {
            return ((DataTable)c).Copy();
        }

        /// <summary>
        /// Removing shifts later entries down by one, which the insert-then-remove replacement in
        /// the handlers relies on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveTableAt(object c, int d)
        {
            ((List<DataTable>)c).RemoveAt(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTableCount(object c)
        {
            return ((List<DataTable>)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearColumns(object c)
        {
            ((DataGridViewColumnCollection)c).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemText(object c)
        {
            return ((ToolStripItem)c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object c, object d)
        {
            ((FileDialog)c).Filter = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialog2(object c)
        {
            return ((CommonDialog)c).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object c)
        {
            return ((FileDialog)c).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object c, object d)
        {
            ((FileDialog)c).Title = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string)c);
        }

        /// <summary>
        /// Forwards to TreeExportHelper.LoadDataSet and returns its result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFile(object c)
        {
            return TreeXmlExport.TreeExportHelper.LoadDataSet(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDataTableColumnCount(object c)
        {
            return ((InternalDataCollectionBase)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableAt(object c, int d)
        {
            return ((DataTableCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTableToSet(object c, object d)
        {
            ((DataTableCollection)c).Add((DataTable)d);
        }

        /// <summary>
        /// Forwards path, DataSet and flag to TreeExportHelper.SaveDataSet; Save_Click uses it to
        /// write all sheets at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ImportTable(object c, object d, bool e)
        {
            return TreeXmlExport.TreeExportHelper.SaveDataSet(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object c)
        {
            return ((DataGridView)c).SelectedRows;
        }

        /// <summary>
        /// Returns Count for any BaseCollection; the handlers use it to return early when nothing
        /// is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object c)
        {
            return ((BaseCollection)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object c, int d)
        {
            return ((DataGridViewSelectedRowCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object c)
        {
            return ((DataGridView)c).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRow(object c, object d)
        {
            ((DataGridViewRowCollection)c).Remove((DataGridViewRow)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object c)
        {
            return ((DataGridViewRowCollection)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object c)
        {
            return ((DataGridViewBand)c).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewRow2(object c)
        {
            return ((DataTable)c).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object c)
        {
            return ((DataTable)c).Rows;
        }

        /// <summary>
        /// DataRowCollection.InsertAt appends when the position exceeds the row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertRowAt(object c, object d, int e)
        {
            ((DataRowCollection)c).InsertAt((DataRow)d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateControl(object c)
        {
            ((Control)c).Update();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCells(object c)
        {
            return ((DataGridView)c).SelectedCells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCellAt(object c, int d)
        {
            return ((DataGridViewSelectedCellCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object c)
        {
            return ((DataGridViewCell)c).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object c)
        {
            return ((DataTable)c).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveColumnAt(object c, int d)
        {
            ((DataColumnCollection)c).RemoveAt(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object c)
        {
            ((Control)c).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c)
        {
            return ((Form)c).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type TypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// Returns the new DataColumn; a name already in the collection throws
        /// DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object c, object d, Type e)
        {
            return ((DataColumnCollection)c).Add((string)d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object c, int d)
        {
            return ((DataColumnCollection)c)[d];
        }

        /// <summary>
        /// DataColumn.SetOrdinal moves the column and renumbers the others, and throws
        /// ArgumentOutOfRangeException for a position outside the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnOrdinal(object c, int d)
        {
            ((DataColumn)c).SetOrdinal(d);
        }

        /// <summary>
        /// Wraps DataColumnCollection.Contains for the name given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ColumnExists(object c, object d)
        {
            return ((DataColumnCollection)c).Contains((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object c, object d, object e)
        {
            ((DataRow)c)[(string)d] = e;
        }

        /// <summary>
        /// Convert.ToBoolean returns false for a null string and throws FormatException for text
        /// that is not a Boolean literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ParseBoolean(object c)
        {
            return Convert.ToBoolean((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object c)
        {
            return ((ToolStripItem)c).Tag;
        }

        /// <summary>
        /// The string indexer returns null when no column has that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object c, object d)
        {
            return ((DataColumnCollection)c)[(string)d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnReadOnly(object c, bool d)
        {
            ((DataColumn)c).ReadOnly = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnAt(object c, int d)
        {
            return ((DataGridViewColumnCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object c)
        {
            return ((DataGridViewColumn)c).Name;
        }

        /// <summary>
        /// EndsWith(string) uses a culture-sensitive comparison with the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }

        /// <summary>
        /// Substring(start, length) throws ArgumentOutOfRangeException when the range runs past the
        /// end or the length is negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringRange(object c, int d, int e)
        {
            return ((string)c).Substring(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d)
        {
            ((DataColumn)c).ColumnName = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object c, object d)
        {
            ((DataColumn)c).Caption = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        /// <summary>
        /// Returns everything from the given position on; position equal to the length gives an
        /// empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object c, bool d)
        {
            ((Control)c).Enabled = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object c)
        {
            return ((DataGridViewCell)c).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnDisplayIndex(object c)
        {
            return ((DataGridViewColumn)c).DisplayIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDisplayIndex(object c, int d)
        {
            ((DataGridViewColumn)c).DisplayIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDataColumnOrdinal(object c)
        {
            return ((DataColumn)c).Ordinal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object c, int d)
        {
            return ((DataGridViewRowCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c)
        {
            return ((DataGridViewRow)c).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int d)
        {
            return ((DataGridViewCellCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelected(object c, bool d)
        {
            ((DataGridViewCell)c).Selected = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }

        /// <summary>
        /// String.Split with a char array keeps empty entries between adjacent separators.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }

        /// <summary>
        /// Replaces every occurrence of the old text; String.Replace throws ArgumentException when
        /// the old text is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableName(object c, object d)
        {
            ((DataTable)c).TableName = (string)d;
        }

        /// <summary>
        /// Calls RowMerger.MergeRowsByColumn with one key column name and returns the table it
        /// produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ProcessTableByColumn(object c, object d, object e)
        {
            return ((TableEditor.RowMerger)c).MergeRowsByColumn((DataTable)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetColumnValueType(object c)
        {
            return ((DataGridViewColumn)c).ValueType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TypesDiffer(Type c, Type d)
        {
            return c != d;
        }

        /// <summary>
        /// Returns the cell's current Value, which can be null or DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object c)
        {
            return ((DataGridViewCell)c).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDifferentText(object c, object d)
        {
            return (string)c != (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, object d)
        {
            ((DataGridViewCell)c).Value = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveGridColumn(object c, object d)
        {
            ((DataGridViewColumnCollection)c).Remove((DataGridViewColumn)d);
        }

        /// <summary>
        /// DataColumnCollection.Remove(string) throws ArgumentException when the name is not in the
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveDataColumn(object c, object d)
        {
            ((DataColumnCollection)c).Remove((string)d);
        }

        /// <summary>
        /// Checks the grid's columns by Name rather than the DataTable's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GridHasColumn(object c, object d)
        {
            return ((DataGridViewColumnCollection)c).Contains((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnByName(object c, object d)
        {
            return ((DataGridViewColumnCollection)c)[(string)d];
        }

        /// <summary>
        /// Reads a row value by column ordinal; the handlers pass grid column indexes here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowItem(object c, int d)
        {
            return ((DataRow)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnNameValue(object c)
        {
            return ((DataColumn)c).ColumnName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowItemByName(object c, object d)
        {
            return ((DataRow)c)[(string)d];
        }

        /// <summary>
        /// BeginInit and EndInit, like SuspendLayout and ResumeLayout, are meant to bracket a batch
        /// of property changes in matching pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInit2(object c)
        {
            ((ISupportInitialize)c).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutControl(object c)
        {
            ((Control)c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutControl2(object c)
        {
            ((Control)c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToDeleteRows = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToOrderColumns(object c, bool d)
        {
            ((DataGridView)c).AllowUserToOrderColumns = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToResizeRows = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
        {
            ((DataGridView)c).ColumnHeadersHeightSizeMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, DockStyle d)
        {
            ((Control)c).Dock = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditMode(object c, DataGridViewEditMode d)
        {
            ((DataGridView)c).EditMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, Padding d)
        {
            ((Control)c).Margin = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object c, bool d)
        {
            ((DataGridView)c).MultiSelect = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object c)
        {
            return ((DataGridView)c).RowTemplate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object c, int d)
        {
            ((DataGridViewRow)c).Height = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, Size d)
        {
            ((Control)c).Size = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object c)
        {
            return ((ToolStrip)c).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object c, object d)
        {
            ((ToolStripItemCollection)c).AddRange((ToolStripItem[])d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        /// <summary>
        /// Paired with SetImageTransparentColor so that magenta pixels in an item image are drawn
        /// as transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagenta()
        {
            return Color.Magenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageTransparentColor(object c, Color d)
        {
            ((ToolStripItem)c).ImageTransparentColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object c, object d)
        {
            ((ToolStripItem)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object c, Size d)
        {
            ((ToolStripItem)c).Size = d;
        }

        /// <summary>
        /// Adds a handler with +=, so wiring the same item twice makes the handler run twice per
        /// click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object c, object d)
        {
            ((ToolStripItem)c).Click += (EventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayStyle(object c, ToolStripItemDisplayStyle d)
        {
            ((ToolStripItem)c).DisplayStyle = d;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object c, object d)
        {
            return ((System.Resources.ResourceManager)c).GetObject((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object c, object d)
        {
            ((ToolStripItem)c).Image = (Image)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object c)
        {
            return ((ToolStripDropDownItem)c).DropDownItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object c, object d)
        {
            ((ToolStripItem)c).Tag = d;
        }

        /// <summary>
        /// Returns the object produced by a generated resource accessor in
        /// swtoolbar.Properties.Resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImage1()
        {
            return swtoolbar.Properties.Resources.NMv1A2sdXn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object c, object d)
        {
            ((ToolStripItem)c).ToolTipText = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImage2()
        {
            return swtoolbar.Properties.Resources.y3B1VwM284();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl)c).AutoScaleMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size d)
        {
            ((Form)c).ClientSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d)
        {
            ((Form)c).ShowIcon = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object d)
        {
            ((Form)c).FormClosing += (FormClosingEventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit2(object c)
        {
            ((ISupportInitialize)c).EndInit();
        }

        /// <summary>
        /// ResumeLayout(true) also runs any layout requests held back since the matching
        /// SuspendLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutControl(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformLayoutControl(object c)
        {
            ((Control)c).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutControl2(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformLayoutControl2(object c)
        {
            ((Control)c).PerformLayout();
        }
    }
}
