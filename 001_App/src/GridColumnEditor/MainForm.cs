/*
 * Shows a DataTable in a DataGridView and edits it in place: rows, columns, column names and
 * order, sorting, merging and saving through TreeXmlBridge. Constructors take either a file path,
 * which is loaded on Load, or a table that is bound at once; flags control read-only mode, the
 * toolbar, saving on close and column sorting. Each edit changes the bound DataTable and then
 * rebinds or refreshes the grid. When the tables list is set, the grid shows one table at a time,
 * NextTable_Click writes the current table back before switching, and Save_Click writes the whole
 * list as one DataSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AppHelpers;
using ReportForm = App.ColumnSettings.ColumnSettingsForm;
using TableTools;
using TreeXmlSync;

namespace GridColumnEditor
{
  internal partial class MainForm : Form
  {
    /// <summary>
    /// UI strings are looked up by numeric resource id once, when the form is constructed.
    /// </summary>
    private string text01 = GetLocalizedText(349220);
    private string text02 = GetLocalizedText(349288);
    private string text03 = GetLocalizedText(349340);
    private string text04 = GetLocalizedText(349392);
    private string text05 = GetLocalizedText(349444);
    private string text06 = GetLocalizedText(349496);
    private string text07 = GetLocalizedText(349588);
    private string text08 = GetLocalizedText(349704);
    private string text09 = GetLocalizedText(349796);
    private string text10 = GetLocalizedText(325162);
    private string text11 = GetLocalizedText(349848);
    private string text12 = GetLocalizedText(325266);
    private string text13 = GetLocalizedText(268484);
    private string text14 = GetLocalizedText(349900);
    private string text15 = GetLocalizedText(349952);
    private string text16 = GetLocalizedText(350004);
    private string text17 = GetLocalizedText(350096);
    private string text18 = GetLocalizedText(350164);
    private string text19 = GetLocalizedText(350216);
    private string text20 = GetLocalizedText(350268);
    private string text21 = GetLocalizedText(350320);
    private string text22 = GetLocalizedText(350372);
    private string text23 = GetLocalizedText(350424);
    private string text24 = GetLocalizedText(350476);
    private string text25 = GetLocalizedText(350528);
    private string text26 = GetLocalizedText(350580);
    private string text27 = GetLocalizedText(3790);
    private string text28 = GetLocalizedText(44832);
    private string text29 = GetLocalizedText(350632);
    private string text30 = GetLocalizedText(350684);
    private string text31 = GetLocalizedText(350736);
    private string text32 = GetLocalizedText(124464);
    private string text33 = GetLocalizedText(350788);
    private string text34 = GetLocalizedText(350840);
    private string text35 = GetLocalizedText(3028);
    private string text36 = GetLocalizedText(3080);
    private string text37 = GetLocalizedText(99580);
    private string text38 = GetLocalizedText(123680);
    private IContainer components;
    private DataGridView grid;
    private Control toolBar;
    private object control01;
    private object control02;
    private object control03;
    private object control04;
    private object control05;
    private object control06;
    private object control07;
    private object control08;
    private object control09;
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
    private ContextMenuStrip toolBarMenu;
    private object control42;
    private object control43;
    private object control44;
    private object control45;
    private object control46;
    private ToolStripItem tableNameItem;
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
    private ToolStripItem sortColumnsItem;
    private ContextMenuStrip columnMenu;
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
    private object control70;
    private object control71;
    private object control72;
    private object control73;
    private object control74;
    private string text39 = GetLocalizedText(190046);
    private string text40 = GetLocalizedText(350892);
    private string text41 = GetLocalizedText(351072);
    private string text42 = GetLocalizedText(351164);
    private string text43 = GetLocalizedText(351296);
    /// <summary>
    /// Tables cycled by NextTable_Click, saved by Save_Click, replaced by SortByColumns_Click and
    /// merged by MergeTables_Click; Save_Click and SortByColumns_Click check it for null.
    /// </summary>
    private List<DataTable> tables;
    /// <summary>
    /// An empty path means no file is loaded on Load, and saves are given an empty path.
    /// </summary>
    private string path = "";
    /// <summary>
    /// Applied to grid.ReadOnly on Load; it also stops the save on close.
    /// </summary>
    private bool readOnlyMode;
    private bool showToolBar;
    private bool saveOnClose;
    private bool allowSorting;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Only stores settings; the file at path is loaded later, in MainForm_Load.
    /// </summary>
    internal MainForm(string path, bool readOnly, bool showToolBar, bool saveOnClose, bool allowSorting)
    {
      InitializeComponent();
      this.path = path;
      readOnlyMode = readOnly;
      this.showToolBar = showToolBar;
      this.saveOnClose = saveOnClose;
      this.allowSorting = allowSorting;
    }

    /// <summary>
    /// Turns off the toolbar, saving on close and sorting, and attaches the column menu right away;
    /// Load replaces that menu only when the toolbar is shown, so here it stays.
    /// </summary>
    internal MainForm(string path, bool readOnly)
    {
      InitializeComponent();
      this.path = path;
      readOnlyMode = readOnly;
      showToolBar = false;
      saveOnClose = false;
      allowSorting = false;
      grid.ContextMenuStrip = columnMenu;
    }

    /// <summary>
    /// Binds the table now, so MainForm_Load sees a DataSource and skips loading, and path stays
    /// empty.
    /// </summary>
    internal MainForm(DataTable table, bool readOnly, bool showToolBar, bool saveOnClose, bool allowSorting)
    {
      InitializeComponent();
      path = "";
      readOnlyMode = readOnly;
      this.showToolBar = showToolBar;
      this.saveOnClose = saveOnClose;
      this.allowSorting = allowSorting;
      grid.DataSource = table;
    }

    /// <summary>
    /// Static, so the field initializers above can call it before any constructor body runs.
    /// </summary>
    private static string GetLocalizedText(int id)
    {
      return Resources.ResourceLookup.GetString(id);
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      // Loads only when a path was given and no table is bound yet, so a table passed to the
      // constructor takes precedence.
      if (path.Length > 0 && grid.DataSource == null)
      {
        LoadTables(path);
      }
      grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
      grid.ReadOnly = readOnlyMode;
      toolBar.Visible = showToolBar;
      if (showToolBar)
      {
        // With the toolbar shown, the toolbar menu becomes the grid's context menu and replaces
        // any menu set earlier.
        grid.ContextMenuStrip = toolBarMenu;
      }
      // Grid columns exist only after binding, so this runs after loading; NextTable_Click repeats
      // it because rebinding creates new columns.
      if (!allowSorting)
      {
        foreach (DataGridViewColumn column in grid.Columns)
        {
          column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
      }
      ShellHelper.SetTopMost(FindForm(), true);
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Saves only when saving on close was requested and the form is not read-only.
      if (!saveOnClose || readOnlyMode)
      {
        return;
      }
      DataTable table = (DataTable)grid.DataSource;
      // Passes false as the third argument, where Save_Click passes true.
      TreeXmlBridge.SaveTable(path, table, false);
    }

    /// <summary>
    /// Stores the shown table back into the list, then shows the table after the one whose name is
    /// in tableNameItem, wrapping to the first. With tables A, B, C and label C, i goes 2 → 3 → 0,
    /// so A is shown and the label becomes A.
    /// </summary>
    private void NextTable_Click(object sender, EventArgs e)
    {
      if (grid.DataSource != null)
      {
        DataTable current = (DataTable)grid.DataSource;
        string currentName = current.TableName;
        for (int i = 0; i < tables.Count; i++)
        {
          if (tables[i].TableName == currentName)
          {
            // Inserting at i and removing i+1 replaces the entry in place with a separate copy of
            // the current edits, matched by table name.
            tables.Insert(i, current.Copy());
            tables.RemoveAt(i + 1);
          }
        }
        // Unbinding and clearing the columns keeps the old table's generated columns from staying
        // in the grid.
        grid.DataSource = null;
        grid.Columns.Clear();
      }

      for (int i = 0; i < tables.Count; i++)
      {
        if (tables[i].TableName != tableNameItem.Text)
        {
          continue;
        }
        // After the switch the label holds the new name and i has already passed that entry, so
        // with distinct names the loop advances only once.
        i++;
        if (i >= tables.Count)
        {
          i = 0;
        }
        grid.DataSource = tables[i];
        tableNameItem.Text = tables[i].TableName;
        if (!allowSorting)
        {
          foreach (DataGridViewColumn column in grid.Columns)
          {
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
          }
        }
      }
    }

    private void Save_Click(object sender, EventArgs e)
    {
      if (tables != null)
      {
        // A DataTable can belong to only one DataSet, so copies are added instead of the list's
        // own tables.
        DataSet dataSet = new DataSet();
        foreach (DataTable table in tables)
        {
          dataSet.Tables.Add(table.Copy());
        }
        TreeXmlBridge.SaveDataSet(path, dataSet, false);
        return;
      }

      // Without a table list, only the bound table is saved.
      DataTable current = (DataTable)grid.DataSource;
      if (path.Length > 0)
      {
        TreeXmlBridge.SaveTable(path, current, true);
      }
      else
      {
        TreeXmlBridge.SaveTable("", current, true);
      }
    }

    private void DeleteRow_Click(object sender, EventArgs e)
    {
      // Only the first selected row is removed, even when several rows are selected.
      if (grid.SelectedRows.Count > 0)
      {
        DataGridViewRow row = grid.SelectedRows[0];
        grid.Rows.Remove(row);
      }
    }

    private void InsertRow_Click(object sender, EventArgs e)
    {
      // Defaults to the last grid row index; an empty grid gives -1, which is clamped to 0 below.
      int rowIndex = grid.Rows.Count - 1;
      if (grid.SelectedRows.Count > 0)
      {
        DataGridViewRow selected = grid.SelectedRows[0];
        rowIndex = selected.Index;
      }
      if (rowIndex < 0)
      {
        rowIndex = 0;
      }
      DataTable table = (DataTable)grid.DataSource;
      DataRow row = table.NewRow();
      // The new row is inserted at the selected row's grid index, which pushes that row down; this
      // assumes grid order matches table order.
      table.Rows.InsertAt(row, rowIndex);
      grid.Update();
    }

    private void DeleteColumn_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      DataTable table = (DataTable)grid.DataSource;
      // The grid column index is used as the DataTable position, which holds while the columns are
      // generated in table order.
      table.Columns.RemoveAt(columnIndex);
      grid.DataSource = table;
      grid.Refresh();
    }

    private void InsertColumn_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      string[] values = new string[1];
      values[0] = "";
      ColumnNameDialog dialog = new ColumnNameDialog(values);
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }
      string name = dialog.nameTextBox.Text;
      DataTable table = (DataTable)grid.DataSource;
      // Adding a name that already exists throws DuplicateNameException from
      // DataColumnCollection.Add.
      table.Columns.Add(name, typeof(string));
      // Added at the end, then moved to the selected index. With index 2 selected, the new column
      // becomes 2 and the old one shifts to 3.
      table.Columns[table.Columns.Count - 1].SetOrdinal(columnIndex);
      grid.DataSource = table;
      grid.Refresh();
    }

    /// <summary>
    /// Writes the clicked menu item's text into every row of a fixed, resource-named column, and
    /// creates that column as string if it is missing.
    /// </summary>
    private void FillValue_Click(object sender, EventArgs e)
    {
      string columnName = GetLocalizedText(19250);
      DataTable table = (DataTable)grid.DataSource;
      if (!table.Columns.Contains(columnName))
      {
        table.Columns.Add(columnName, typeof(string));
      }
      ToolStripMenuItem item = sender as ToolStripMenuItem;
      string value = item.Text;
      foreach (DataRow row in table.Rows)
      {
        row[columnName] = value;
      }
      grid.DataSource = table;
      grid.Refresh();
    }

    private void AddFlagColumn_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem item = sender as ToolStripMenuItem;
      string name = item.Text;
      DataTable table = (DataTable)grid.DataSource;
      // The column name is the item's Tag when set, otherwise its Text; an existing column is left
      // untouched.
      if (!table.Columns.Contains(item.Tag != null ? item.Tag.ToString() : name))
      {
        // For the two resource texts, the text is parsed with Convert.ToBoolean and becomes the
        // value of every row in a bool column named by Tag; this branch needs Tag to be set.
        if (name == GetLocalizedText(121796) || name == GetLocalizedText(132002))
        {
          bool flag = Convert.ToBoolean(name);
          name = item.Tag.ToString();
          table.Columns.Add(name, typeof(bool));
          table.Columns[name].ReadOnly = false;
          foreach (DataRow row in table.Rows)
          {
            row[name] = flag;
          }
        }
        else
        {
          if (item.Tag != null)
          {
            name = item.Tag.ToString();
          }
          table.Columns.Add(name, typeof(string));
        }
      }
      grid.DataSource = table;
      grid.Refresh();
    }

    private void ToggleColumnSuffix_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      string name = grid.Columns[columnIndex].Name;
      // When the name ends with either resource suffix, the last two characters are dropped;
      // otherwise the first suffix is appended, so repeated clicks alternate.
      if (name.EndsWith(GetLocalizedText(351426)) || name.EndsWith(GetLocalizedText(337540)))
      {
        name = name.Substring(0, name.Length - 2);
      }
      else
      {
        name = name + GetLocalizedText(351426);
      }
      DataTable table = (DataTable)grid.DataSource;
      DataColumn column = table.Columns[columnIndex];
      // ColumnName and Caption are both set so the header and the table name stay the same; a
      // duplicate name makes ColumnName throw.
      column.ColumnName = name;
      column.Caption = name;
      grid.DataSource = table;
      grid.Refresh();
    }

    private void ToggleColumnPrefix_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      string name = grid.Columns[columnIndex].Name;
      // Same toggle as the suffix one, at the front: the first character is dropped when the
      // prefix is present, otherwise the prefix is added.
      if (name.StartsWith(GetLocalizedText(351434)))
      {
        name = name.Substring(1);
      }
      else
      {
        name = GetLocalizedText(351434) + name;
      }
      DataTable table = (DataTable)grid.DataSource;
      DataColumn column = table.Columns[columnIndex];
      column.ColumnName = name;
      column.Caption = name;
      grid.DataSource = table;
      grid.Refresh();
    }

    private void RenameColumn_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      string[] values = new string[1];
      // The dialog opens with the current name filled in.
      values[0] = grid.Columns[columnIndex].Name;
      ColumnNameDialog dialog = new ColumnNameDialog(values);
      // One dialog control is disabled before the dialog is shown.
      dialog.V6jkdnqpxw6.Enabled = false;
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }
      string name = dialog.nameTextBox.Text;
      DataTable table = (DataTable)grid.DataSource;
      DataColumn column = table.Columns[columnIndex];
      column.ColumnName = name;
      column.Caption = name;
      grid.DataSource = table;
      grid.Refresh();
    }

    private void MoveColumnLeft_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      // The first column cannot move further left.
      if (columnIndex == 0)
      {
        return;
      }
      int rowIndex = cell.RowIndex;
      // The grid's DisplayIndex and the table's ordinal both move by one, so the shown order and
      // the table order stay in step.
      grid.Columns[columnIndex].DisplayIndex = grid.Columns[columnIndex].DisplayIndex - 1;
      DataTable table = (DataTable)grid.DataSource;
      table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal - 1);
      // Selects the cell in the same row at the column's new position, so repeated clicks keep
      // moving the same column.
      grid.Rows[rowIndex].Cells[columnIndex - 1].Selected = true;
    }

    private void MoveColumnRight_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      // The last column cannot move further right.
      if (columnIndex >= grid.Columns.Count - 1)
      {
        return;
      }
      int rowIndex = cell.RowIndex;
      grid.Columns[columnIndex].DisplayIndex = grid.Columns[columnIndex].DisplayIndex + 1;
      DataTable table = (DataTable)grid.DataSource;
      table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal + 1);
      grid.Rows[rowIndex].Cells[columnIndex + 1].Selected = true;
    }

    private void OpenReport_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      DataGridViewColumn column = grid.Columns[cell.ColumnIndex];
      string columnName = column.Name;
      // Opens the report modeless, passing the grid itself and the selected column's name.
      ReportForm report = new ReportForm(grid, columnName);
      report.Show();
    }

    private void SortByColumns_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      DataGridViewColumn column = grid.Columns[cell.ColumnIndex];
      string columnName = column.Name;
      // When the sort list is empty, it is filled with the selected column's name, and that value
      // stays for later clicks.
      if (sortColumnsItem.Text.Length == 0)
      {
        sortColumnsItem.Text = columnName;
      }

      List<string> sortColumns = new List<string>();
      // Splits on an ASCII or a full-width comma, so "Price,Qty" gives ["Price", "Qty"].
      string[] parts = sortColumnsItem.Text.Split(new char[2] { ',', '，' });
      foreach (string part in parts)
      {
        // Each of the five resource strings is removed from every part before it is used as a
        // column name.
        sortColumns.Add(part
          .Replace(GetLocalizedText(351440), "")
          .Replace(GetLocalizedText(121834), "")
          .Replace(GetLocalizedText(351450), "")
          .Replace(GetLocalizedText(351460), "")
          .Replace(GetLocalizedText(50), ""));
      }

      DataTable table = (DataTable)grid.DataSource;
      string tableName = table.TableName;
      DataTableProcessor processor = new DataTableProcessor();
      DataTable sorted = processor.SortByNumericColumns(table, sortColumns);
      // The original name is set on the sorted table so the name match below and later navigation
      // still find it.
      sorted.TableName = tableName;
      for (int i = 0; tables != null && i < tables.Count; i++)
      {
        if (tables[i].TableName == tableName)
        {
          // Replaces the list entry by name with the sorted table, the same way NextTable_Click
          // does.
          tables.Insert(i, sorted);
          tables.RemoveAt(i + 1);
        }
      }
      // Clearing the old columns makes the grid generate fresh ones for the sorted table.
      grid.DataSource = null;
      grid.Columns.Clear();
      grid.DataSource = sorted;
    }

    private void RemoveEmptyColumns_Click(object sender, EventArgs e)
    {
      // Walks backward so removing a column does not shift the indexes still to be checked.
      for (int i = grid.Columns.Count - 1; i >= 0; i--)
      {
        DataGridViewColumn column = grid.Columns[i];
        bool isEmpty = true;
        for (int rowIndex = 0; rowIndex < grid.Rows.Count; rowIndex++)
        {
          DataGridViewCell cell = grid.Rows[rowIndex].Cells[column.Index];
          // A cell counts as filled when its value is non-null with non-empty text, so a column
          // holding only spaces is kept.
          if (cell != null && cell.Value != null && cell.Value.ToString().Length > 0)
          {
            isEmpty = false;
            break;
          }
        }
        if (isEmpty)
        {
          grid.Columns.Remove(column);
          DataTable table = (DataTable)grid.DataSource;
          // Removes the column from the grid and from the DataTable, matched by name.
          table.Columns.Remove(column.Name);
        }
      }
    }

    /// <summary>
    /// Same steps as MoveColumnLeft_Click.
    /// </summary>
    private void MoveColumnLeftButton_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      if (columnIndex == 0)
      {
        return;
      }
      int rowIndex = cell.RowIndex;
      grid.Columns[columnIndex].DisplayIndex = grid.Columns[columnIndex].DisplayIndex - 1;
      DataTable table = (DataTable)grid.DataSource;
      table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal - 1);
      grid.Rows[rowIndex].Cells[columnIndex - 1].Selected = true;
    }

    /// <summary>
    /// Same steps as MoveColumnRight_Click.
    /// </summary>
    private void MoveColumnRightButton_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      if (columnIndex >= grid.Columns.Count - 1)
      {
        return;
      }
      int rowIndex = cell.RowIndex;
      grid.Columns[columnIndex].DisplayIndex = grid.Columns[columnIndex].DisplayIndex + 1;
      DataTable table = (DataTable)grid.DataSource;
      table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal + 1);
      grid.Rows[rowIndex].Cells[columnIndex + 1].Selected = true;
    }

    private void CopyColumnAsText_Click(object sender, EventArgs e)
    {
      if (grid.SelectedCells.Count <= 0)
      {
        return;
      }
      DataGridViewCell cell = grid.SelectedCells[0];
      int columnIndex = cell.ColumnIndex;
      DataGridViewColumn column = grid.Columns[columnIndex];
      string copyName = column.Name + GetLocalizedText(19582);
      // Returns without change when the column is itself a copy or its copy already exists, so
      // copies are never stacked.
      if (column.Name.EndsWith(GetLocalizedText(19582)) || grid.Columns.Contains(copyName))
      {
        return;
      }
      DataTable table = (DataTable)grid.DataSource;
      int sourceIndex = grid.Columns[column.Name].Index;
      table.Columns.Add(copyName, typeof(string));
      foreach (DataRow row in table.Rows)
      {
        // Values are copied with ToString, so DBNull becomes an empty string; sourceIndex is a
        // grid index used as a table index.
        row[copyName] = row[sourceIndex].ToString();
      }
      // Puts the copy right after its source. For a column at index 3, the copy becomes 4.
      table.Columns[copyName].SetOrdinal(sourceIndex + 1);
    }

    private void MergeTables_Click(object sender, EventArgs e)
    {
      DataTable target = null;
      DataTable source = null;
      foreach (DataTable table in tables)
      {
        // Both tables are found by resource-defined names; if names repeat, the last match wins.
        if (table.TableName == GetLocalizedText(19596))
        {
          target = table;
        }
        if (table.TableName == GetLocalizedText(351472))
        {
          source = table;
        }
      }
      if (target == null || source == null)
      {
        return;
      }

      List<string> addedColumns = new List<string>();
      foreach (DataColumn column in source.Columns)
      {
        // Only columns missing from the target are added, all as string, and only those columns
        // receive values below.
        if (target.Columns.Contains(column.ColumnName))
        {
          continue;
        }
        target.Columns.Add(column.ColumnName, typeof(string));
        addedColumns.Add(column.ColumnName);
      }

      foreach (DataRow sourceRow in source.Rows)
      {
        // Rows are matched by the string form of their first column; each match in the target
        // receives the values, and shared columns are not overwritten.
        string key = sourceRow[0].ToString();
        foreach (DataRow targetRow in target.Rows)
        {
          if (targetRow[0].ToString() == key)
          {
            foreach (string name in addedColumns)
            {
              targetRow[name] = sourceRow[name].ToString();
            }
          }
        }
      }

      // The source table is removed from the list even when no columns or rows were merged.
      for (int i = tables.Count - 1; i >= 0; i--)
      {
        if (tables[i].TableName == GetLocalizedText(351472))
        {
          tables.RemoveAt(i);
        }
      }
    }
  }
}
