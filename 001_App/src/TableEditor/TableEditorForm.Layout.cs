using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TableEditor
{
    /// <summary>
    /// The form's layout, its file loading and its open command, written from the fields, handlers
    /// and helpers of TableEditorForm.cs: a tool strip (open, save, sheet name and next sheet, key
    /// columns and the merges), the grid, the grid's menu of row and column commands (used with the
    /// tool strip) and the default menu of the plain editor.
    /// </summary>
    internal partial class TableEditorForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dataGridView = new DataGridView();
            ToolStrip strip = new ToolStrip();
            ContextMenuStrip gridMenu = new ContextMenuStrip(components);
            ContextMenuStrip defaultMenu = new ContextMenuStrip(components);
            ToolStripLabel sheetLabel = new ToolStripLabel();
            ToolStripTextBox keyColumnsBox = new ToolStripTextBox();
            BeginInit2(dataGridView);
            SuspendLayoutControl(strip);
            SuspendLayoutControl2(this);

            control1 = Item("openButton", text6, OpenFile_Click);
            control2 = Item("saveButton", text7, Save_Click);
            SetItemName(sheetLabel, "sheetNameItem");
            sheetNameItem = sheetLabel;
            control3 = Item("nextSheetButton", text8, NextSheet_Click);
            SetItemName(keyColumnsBox, "keyColumnsItem");
            SetToolTipText(keyColumnsBox, text9);
            keyColumnsItem = keyColumnsBox;
            control4 = Item("mergeRowsButton", text10, MergeRows_Click);
            control5 = Item("mergeTablesButton", text11, MergeTables_Click);
            AddToolStripItems(GetToolStripItems(strip), new ToolStripItem[] {
                (ToolStripItem)control1, (ToolStripItem)control2, new ToolStripSeparator(), sheetLabel, (ToolStripItem)control3,
                new ToolStripSeparator(), keyColumnsBox, (ToolStripItem)control4, (ToolStripItem)control5 });
            SetControlName(strip, "toolStrip");
            toolStrip = strip;

            control6 = MenuItem("insertRowMenuItem", text12, InsertRow_Click);
            control7 = MenuItem("deleteRowMenuItem", text13, DeleteRow_Click);
            control8 = MenuItem("insertColumnMenuItem", text14, InsertColumn_Click);
            control9 = MenuItem("deleteColumnMenuItem", text15, DeleteColumn_Click);
            control10 = MenuItem("renameColumnMenuItem", text16, RenameColumn_Click);
            control11 = MenuItem("duplicateColumnMenuItem", text17, DuplicateColumn_Click);
            control12 = MenuItem("moveColumnLeftMenuItem", text18, MoveColumnLeft_Click);
            control13 = MenuItem("moveColumnRightMenuItem", text19, MoveColumnRight_Click);
            control14 = MenuItem("togglePrefixMenuItem", text20, TogglePrefix_Click);
            control15 = MenuItem("toggleSuffixMenuItem", text21, ToggleSuffix_Click);
            control16 = MenuItem("removeEmptyColumnsMenuItem", text22, RemoveEmptyColumns_Click);
            control17 = MenuItem("columnFormMenuItem", text23, ShowColumnForm_Click);
            // The add-column entries: the item's text names the column (its Tag, when set, instead);
            // the two special texts make a Boolean-style column named by the Tag.
            control18 = MenuItem("addColumnMenuItem", text24, null);
            control19 = MenuItem("addTextColumnMenuItem", text25, AddColumn_Click);
            control20 = MenuItem("addTrueColumnMenuItem", LoadResource(101450), AddColumn_Click);
            SetItemTag(control20, text26);
            control21 = MenuItem("addFalseColumnMenuItem", LoadResource(137348), AddColumn_Click);
            SetItemTag(control21, text26);
            AddToolStripItems(GetDropDownItems(control18), new ToolStripItem[] { (ToolStripItem)control19, (ToolStripItem)control20, (ToolStripItem)control21 });
            // The fill entries: the item's text is written into the fixed fill column of every row.
            control22 = MenuItem("fillColumnMenuItem", text27, null);
            control23 = MenuItem("fillValue1MenuItem", text28, FillColumn_Click);
            control24 = MenuItem("fillValue2MenuItem", text29, FillColumn_Click);
            AddToolStripItems(GetDropDownItems(control22), new ToolStripItem[] { (ToolStripItem)control23, (ToolStripItem)control24 });
            AddToolStripItems(GetToolStripItems(gridMenu), new ToolStripItem[] {
                (ToolStripItem)control6, (ToolStripItem)control7, new ToolStripSeparator(), (ToolStripItem)control8,
                (ToolStripItem)control9, (ToolStripItem)control10, (ToolStripItem)control11, (ToolStripItem)control12,
                (ToolStripItem)control13, (ToolStripItem)control14, (ToolStripItem)control15, (ToolStripItem)control16,
                (ToolStripItem)control17, new ToolStripSeparator(), (ToolStripItem)control18, (ToolStripItem)control22 });
            SetControlName(gridMenu, "gridContextMenu");
            gridContextMenu = gridMenu;

            control25 = MenuItem("moveColumnLeft2MenuItem", text18, MoveColumnLeft2_Click);
            control26 = MenuItem("moveColumnRight2MenuItem", text19, MoveColumnRight2_Click);
            AddToolStripItems(GetToolStripItems(defaultMenu), new ToolStripItem[] { (ToolStripItem)control25, (ToolStripItem)control26 });
            SetControlName(defaultMenu, "defaultContextMenu");
            defaultContextMenu = defaultMenu;

            SetAllowUserToDeleteRows(dataGridView, true);
            SetAllowUserToOrderColumns(dataGridView, false);
            SetAllowUserToResizeRows(dataGridView, false);
            SetColumnHeadersHeightSizeMode(dataGridView, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            SetDock(dataGridView, DockStyle.Fill);
            SetEditMode(dataGridView, DataGridViewEditMode.EditOnKeystrokeOrF2);
            SetMultiSelect(dataGridView, true);
            SetControlName(dataGridView, "dataGridView");
            SetRowHeight(GetRowTemplate(dataGridView), 20);
            SetTabIndex(dataGridView, 0);

            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(640, 420));
            AddControl(GetControls(this), dataGridView);
            AddControl(GetControls(this), strip);
            SetFormName(this, "TableEditorForm");
            SetControlText(this, text1);
            SetShowIcon(this, false);
            AddLoadHandler(this, new EventHandler(TableEditorForm_Load));
            AddFormClosingHandler(this, new FormClosingEventHandler(TableEditorForm_FormClosing));
            EndInit2(dataGridView);
            ResumeLayoutControl(strip, false);
            PerformLayoutControl(strip);
            ResumeLayoutControl2(this, false);
            PerformLayoutControl2(this);
        }

        private static ToolStripButton Item(string name, object text, EventHandler click)
        {
            ToolStripButton item = new ToolStripButton();
            SetItemName(item, name);
            SetItemText(item, text);
            SetDisplayStyle(item, ToolStripItemDisplayStyle.Text);
            AddItemClickHandler(item, click);
            return item;
        }

        private static ToolStripMenuItem MenuItem(string name, object text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            SetItemName(item, name);
            SetItemText(item, text);
            if (click != null)
            {
                AddItemClickHandler(item, click);
            }
            return item;
        }

        /// <summary>
        /// Reads the file's sheets: the first one is bound to the grid and named in the sheet item;
        /// all of them become the sheet list that NextSheet_Click steps through and Save_Click
        /// writes. A missing or unreadable file leaves the grid empty.
        /// </summary>
        private void LoadFromFile(string path)
        {
            if (!FileExists(path))
            {
                return;
            }
            DataSet set = (DataSet)ReadFile(path);
            if (set == null || set.Tables.Count == 0)
            {
                return;
            }
            tables = new List<DataTable>();
            foreach (DataTable table in set.Tables)
            {
                tables.Add(table);
            }
            SetGridDataSource(dataGridView, tables[0]);
            SetItemText(sheetNameItem, GetTableName(tables[0]));
        }

        /// <summary>Opens a table file chosen by the user in this editor; it is then saved there.</summary>
        private void OpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            SetDialogFilter(dialog, text30);
            SetDialogTitle(dialog, text31);
            if (ShowDialog2(dialog) != DialogResult.OK)
            {
                return;
            }
            filePath = GetDialogFileName(dialog);
            SetGridDataSource(dataGridView, null);
            ClearColumns(GetGridColumns(dataGridView));
            tables = null;
            LoadFromFile((string)filePath);
        }
    }
}
