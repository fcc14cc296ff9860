using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GridColumnEditor
{
  // The editor's layout and file load (InitializeComponent and LoadTables are in no file; written from the fields and handlers of
  // MainForm.cs): a grid with a row/column menu, a tool strip with the table name, the sort-column list and the file
  // actions. The file is the DataSet TreeXmlBridge reads and Save_Click writes.
  internal partial class MainForm
  {
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
      columnMenu = new ContextMenuStrip(components);
      toolBarMenu = new ContextMenuStrip(components);
      Add(columnMenu, text01, InsertRow_Click);
      Add(columnMenu, text02, DeleteRow_Click);
      Add(columnMenu, text03, InsertColumn_Click);
      Add(columnMenu, text04, DeleteColumn_Click);
      Add(columnMenu, text05, RenameColumn_Click);
      Add(columnMenu, text06, MoveColumnLeft_Click);
      Add(columnMenu, text07, MoveColumnRight_Click);
      Add(columnMenu, text08, FillValue_Click);
      Add(columnMenu, text09, AddFlagColumn_Click);
      Add(columnMenu, text10, ToggleColumnPrefix_Click);
      Add(columnMenu, text11, ToggleColumnSuffix_Click);
      Add(columnMenu, text12, RemoveEmptyColumns_Click);
      Add(columnMenu, text13, CopyColumnAsText_Click);
      Add(columnMenu, text14, OpenReport_Click);
      foreach (ToolStripItem item in columnMenu.Items)
      {
        ToolStripMenuItem copy = new ToolStripMenuItem(item.Text);
        ToolStripItem source = item;
        copy.Click += (s, e) => source.PerformClick();
        toolBarMenu.Items.Add(copy);
      }
      ToolStrip strip = new ToolStrip { Dock = DockStyle.Top };
      toolBar = strip;
      tableNameItem = new ToolStripLabel("");
      sortColumnsItem = new ToolStripTextBox { Width = 160 };
      strip.Items.Add(tableNameItem);
      Add(strip, text15, NextTable_Click);
      Add(strip, text16, Save_Click);
      Add(strip, text17, MoveColumnLeftButton_Click);
      Add(strip, text18, MoveColumnRightButton_Click);
      strip.Items.Add(sortColumnsItem);
      Add(strip, text19, SortByColumns_Click);
      Add(strip, text20, MergeTables_Click);
      grid.ContextMenuStrip = columnMenu;
      Controls.Add(grid);
      Controls.Add(strip);
      ClientSize = new Size(800, 500);
      Name = "MainForm";
      Text = text21;
      Load += MainForm_Load;
      FormClosing += MainForm_FormClosing;
    }

    private static void Add(ToolStrip strip, string text, EventHandler click)
    {
      ToolStripItem item = strip is ContextMenuStrip ? new ToolStripMenuItem(text) : new ToolStripButton(text);
      item.Click += click;
      strip.Items.Add(item);
    }

    /// <summary>
    /// Reads the file's tables; the first is shown and all are kept for NextTable_Click and Save_Click.
    /// </summary>
    private void LoadTables(string file)
    {
      DataSet dataSet = File.Exists(file) ? TreeXmlSync.TreeXmlBridge.LoadDataSet(file) as DataSet : null;
      if (dataSet == null || dataSet.Tables.Count == 0)
      {
        return;
      }
      tables = new List<DataTable>();
      foreach (DataTable table in dataSet.Tables)
      {
        tables.Add(table);
      }
      grid.DataSource = tables[0];
      tableNameItem.Text = tables[0].TableName;
    }
  }

  /// <summary>
  /// The column-name dialog the editor opens (in no file; written from its two callers): a name box pre-filled with the
  /// first given value, and a second box the rename disables.
  /// </summary>
  internal class ColumnNameDialog : Form
  {
    internal TextBox nameTextBox = new TextBox { Dock = DockStyle.Top };
    internal TextBox V6jkdnqpxw6 = new TextBox { Dock = DockStyle.Top };

    internal ColumnNameDialog(string[] values)
    {
      nameTextBox.Text = values.Length > 0 ? values[0] : "";
      V6jkdnqpxw6.Text = values.Length > 1 ? values[1] : "";
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      Controls.Add(V6jkdnqpxw6);
      Controls.Add(nameTextBox);
      Controls.Add(ok);
      AcceptButton = ok;
      ClientSize = new Size(300, 90);
      FormBorderStyle = FormBorderStyle.FixedDialog;
    }
  }
}
