/*
 * Provides the column editing commands for the grid editor form and a set of small static helpers
 * for setting up its controls. ShiftColumnRight and CopyColumnValues work on the column of the
 * first selected cell, and change both the DataGridView and the DataTable bound to it as its
 * DataSource. SyncTableColumns works on the shared `tables` list. It copies columns from one named
 * table into another, matching rows by their first column, and then removes the source table from
 * the list. Table names and the copy suffix come from GetLocalizedText. The remaining static
 * methods each cast an object to a WinForms type and set one property or make one call.
 */
namespace GridEditor
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Resources;
  using System.Windows.Forms;

  internal partial class GridEditorForm : Form
  {
    /// <summary>
    /// Moves the column of the first selected cell one place to the right in both the grid display
    /// and the bound DataTable, and moves the selection with it. Only SelectedCells[0] is used,
    /// even when several cells are selected.
    /// </summary>
    private void ShiftColumnRight(object sender, EventArgs e)
    {
      if (dataGrid.SelectedCells.Count <= 0)
      {
        return;
      }

      DataGridViewCell dataGridViewCell = dataGrid.SelectedCells[0];
      int target = dataGridViewCell.ColumnIndex;
      int index = dataGridViewCell.RowIndex;
      // With three columns, selecting column 2 gives target + 1 = 3, which equals the count, so
      // nothing moves. Selecting column 1 moves it to position 2.
      if (target + 1 >= dataGrid.Columns.Count)
      {
        return;
      }

      dataGrid.Columns[target].DisplayIndex = dataGrid.Columns[target].DisplayIndex + 1;
      // The cast assumes the grid is bound directly to a DataTable; any other DataSource throws
      // InvalidCastException.
      DataTable dataTable = (DataTable)dataGrid.DataSource;
      // DisplayIndex above only reorders the grid view, so the bound table's column order is moved
      // to match. The last column has no ordinal beyond it, so it is left where it is.
      dataTable.Columns[target].SetOrdinal(dataTable.Columns[target].Ordinal + 1);
      // Keeps the selection on the same row, now one column to the right. The rightmost column
      // returned early above, so target + 1 is in range.
      dataGrid.Rows[index].Cells[target + 1].Selected = true;
    }

    /// <summary>
    /// Duplicates the selected cell's column into a new string column whose name is the source name
    /// plus the GetLocalizedText(14682) suffix, and places it directly after the source.
    /// </summary>
    private void CopyColumnValues(object sender, EventArgs e)
    {
        if (dataGrid.SelectedCells.Count <= 0)
        {
            return;
        }

        DataGridViewCell selectedCell = dataGrid.SelectedCells[0];
        int column = selectedCell.ColumnIndex;
        DataGridViewColumn dgvColumn = dataGrid.Columns[column];
        string copyName = dgvColumn.Name + GetLocalizedText(14682);

        // A column whose name already ends with the suffix is not copied, so a copy is never made
        // of a copy.
        if (dgvColumn.Name.EndsWith(GetLocalizedText(14682)))
        {
            return;
        }

        // Each source column can have at most one copy; a second request does nothing.
        if (dataGrid.Columns.Contains(copyName))
        {
            return;
        }

        DataTable dataTable = (DataTable)dataGrid.DataSource;
        // This grid column index is then used to index the DataTable, so the copy relies on the
        // grid and table columns being in the same order.
        int sourceIndex = dataGrid.Columns[dgvColumn.Name].Index;
        dataTable.Columns.Add(copyName, typeof(string));

        foreach (DataRow row in dataTable.Rows)
        {
            // Each value is stored as text, and a DBNull value becomes an empty string through
            // ToString.
            row[copyName] = row[sourceIndex].ToString();
        }

        // If the source is at index 2, the copy is added last and then moved to ordinal 3, and the
        // columns after it shift one place to the right.
        dataTable.Columns[copyName].SetOrdinal(sourceIndex + 1);
    }

    /// <summary>
    /// Merges columns from the table named GetLocalizedText(14696) into the table named
    /// GetLocalizedText(13298), matching rows by the text of their first column. The source table
    /// is then removed from `tables`. If either table is missing, nothing changes.
    /// </summary>
    private void SyncTableColumns(object sender, EventArgs e)
    {
        DataTable dataTable = null;
        DataTable sourceTable = null;

        // If several tables share a name, the last one in the list is the one used.
        foreach (DataTable table in tables)
        {
            if (table.TableName == GetLocalizedText(13298))
            {
                dataTable = table;
            }

            if (table.TableName == GetLocalizedText(14696))
            {
                sourceTable = table;
            }
        }

        if (dataTable == null || sourceTable == null)
        {
            return;
        }

        // The list records only the columns added here. Columns that already exist in both tables,
        // including the key column when the names match, are never overwritten.
        List<string> list = new List<string>();
        foreach (DataColumn column in sourceTable.Columns)
        {
            if (dataTable.Columns.Contains(column.ColumnName))
            {
                continue;
            }

            dataTable.Columns.Add(column.ColumnName, typeof(string));
            list.Add(column.ColumnName);
        }

        // Each source row is compared with every target row, so the cost grows with the product of
        // the two row counts. A key found in two target rows fills both rows. When two source rows
        // share a key, the later row's values win. Target rows with no match keep DBNull in the
        // new columns.
        foreach (DataRow sourceRow in sourceTable.Rows)
        {
            string key = sourceRow[0].ToString();
            foreach (DataRow currDataRow in dataTable.Rows)
            {
                if (currDataRow[0].ToString() == key)
                {
                    foreach (string columnName in list)
                    {
                        currDataRow[columnName] = sourceRow[columnName].ToString();
                    }
                }
            }
        }

        // The loop runs backwards so that RemoveAt does not shift unvisited entries and skip a
        // match. Every table with that name is removed, not only the one that was merged.
        for (int i = tables.Count - 1; i >= 0; i--)
        {
            if (tables[i].TableName == GetLocalizedText(14696))
            {
                tables.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Each helper from here on casts its object argument to a framework type and makes one call or
    /// sets one property. Passing an argument of the wrong type throws InvalidCastException.
    /// </summary>
    internal static void DisposeObject(object target)
    {
      ((IDisposable)target).Dispose();
    }

    internal static void DisposeForm(object form, bool disposing)
    {
      ((GridEditorForm)form).Dispose(disposing);
    }

    internal static Type ToType(RuntimeTypeHandle handle)
    {
      return Type.GetTypeFromHandle(handle);
    }

    internal static void BeginInitialize(object target)
    {
      ((ISupportInitialize)target).BeginInit();
    }

    internal static void SuspendControlLayout(object control)
    {
      ((Control)control).SuspendLayout();
    }

    /// <summary>
    /// Same body as SuspendControlLayout.
    /// </summary>
    internal static void SuspendHostLayout(object control)
    {
      ((Control)control).SuspendLayout();
    }

    internal static void SetDeleteRowsAllowed(object grid, bool value)
    {
      ((DataGridView)grid).AllowUserToDeleteRows = value;
    }

    internal static void SetColumnReorderAllowed(object grid, bool value)
    {
      ((DataGridView)grid).AllowUserToOrderColumns = value;
    }

    internal static void SetRowResizeAllowed(object grid, bool value)
    {
      ((DataGridView)grid).AllowUserToResizeRows = value;
    }

    internal static void SetColumnHeaderSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
    {
      ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
    }

    internal static void SetDock(object control, DockStyle dock)
    {
      ((Control)control).Dock = dock;
    }

    internal static void SetEditMode(object grid, DataGridViewEditMode mode)
    {
      ((DataGridView)grid).EditMode = mode;
    }

    internal static void SetLocation(object control, Point location)
    {
      ((Control)control).Location = location;
    }

    internal static void SetMargin(object control, Padding margin)
    {
      ((Control)control).Margin = margin;
    }

    internal static void SetMultiSelect(object grid, bool value)
    {
      ((DataGridView)grid).MultiSelect = value;
    }

    /// <summary>
    /// Looks up text by numeric id in StringTable.ResourceStrings. The column copy and table merge
    /// methods above compare names against these results.
    /// </summary>
    internal static string GetLocalizedText(int id)
    {
      return StringTable.ResourceStrings.GetString(id);
    }

    internal static void SetControlName(object control, object name)
    {
      ((Control)control).Name = (string)name;
    }

    internal static object GetRowTemplate(object grid)
    {
      return ((DataGridView)grid).RowTemplate;
    }

    internal static void SetRowHeight(object row, int height)
    {
      ((DataGridViewRow)row).Height = height;
    }

    internal static void SetControlSize(object control, Size size)
    {
      ((Control)control).Size = size;
    }

    internal static void SetTabIndex(object control, int index)
    {
      ((Control)control).TabIndex = index;
    }

    internal static object GetToolStripItems(object toolStrip)
    {
      return ((ToolStrip)toolStrip).Items;
    }

    /// <summary>
    /// The range must be a ToolStripItem array; any other collection type fails the cast.
    /// </summary>
    internal static void AddToolStripItems(object items, object range)
    {
      ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
    }

    internal static void SetControlText(object control, object text)
    {
      ((Control)control).Text = (string)text;
    }

    internal static Color GetMagenta()
    {
      return Color.Magenta;
    }

    internal static void SetIconTransparentColor(object item, Color color)
    {
      ((ToolStripItem)item).ImageTransparentColor = color;
    }

    internal static void SetItemName(object item, object name)
    {
      ((ToolStripItem)item).Name = (string)name;
    }

    internal static void SetItemSize(object item, Size size)
    {
      ((ToolStripItem)item).Size = size;
    }

    internal static void SetItemText(object item, object text)
    {
      ((ToolStripItem)item).Text = (string)text;
    }

    /// <summary>
    /// Each call adds the handler again, so registering the same handler twice makes a click run it
    /// twice.
    /// </summary>
    internal static void AddItemClickHandler(object item, object handler)
    {
      ((ToolStripItem)item).Click += (EventHandler)handler;
    }

    internal static void SetItemDisplayStyle(object item, ToolStripItemDisplayStyle style)
    {
      ((ToolStripItem)item).DisplayStyle = style;
    }

    /// <summary>
    /// ResourceManager.GetObject returns null when no resource has that name, so SetItemImage would
    /// then clear the image.
    /// </summary>
    internal static object GetResourceObject(object manager, object name)
    {
      return ((ResourceManager)manager).GetObject((string)name);
    }

    internal static void SetItemImage(object item, object image)
    {
      ((ToolStripItem)item).Image = (Image)image;
    }

    internal static object GetDropDownItems(object item)
    {
      return ((ToolStripDropDownItem)item).DropDownItems;
    }

    internal static void SetItemTag(object item, object tag)
    {
      ((ToolStripItem)item).Tag = tag;
    }

    internal static Image GetFirstResource()
    {
      return swtoolbar.Properties.Resources.o3OJ1XXtIKo();
    }

    internal static void SetItemToolTip(object item, object text)
    {
      ((ToolStripItem)item).ToolTipText = (string)text;
    }

    internal static Image GetSecondResource()
    {
      return swtoolbar.Properties.Resources.djdJ1NhmpYl();
    }

    internal static void SetItemVisible(object item, bool visible)
    {
      ((ToolStripItem)item).Visible = visible;
    }

    internal static void SetScaleDimensions(object control, SizeF dimensions)
    {
      ((ContainerControl)control).AutoScaleDimensions = dimensions;
    }

    internal static void SetScaleMode(object control, AutoScaleMode mode)
    {
      ((ContainerControl)control).AutoScaleMode = mode;
    }

    internal static void SetClientSize(object form, Size size)
    {
      ((Form)form).ClientSize = size;
    }

    internal static object GetControls(object control)
    {
      return ((Control)control).Controls;
    }

    /// <summary>
    /// Adding the control also makes it a child of the owner of this collection.
    /// </summary>
    internal static void AddControl(object controls, object control)
    {
      ((Control.ControlCollection)controls).Add((Control)control);
    }

    internal static void SetWindowName(object control, object name)
    {
      ((Control)control).Name = (string)name;
    }

    internal static void SetShowIcon(object form, bool value)
    {
      ((Form)form).ShowIcon = value;
    }

    internal static void AddLoadHandler(object form, object handler)
    {
      ((Form)form).Load += (EventHandler)handler;
    }
  }
}
