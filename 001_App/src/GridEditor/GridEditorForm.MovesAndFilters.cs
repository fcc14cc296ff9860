/*
 * Event handlers that rearrange, reduce and annotate the table shown in dataGrid. Column moves
 * change both the grid column's DisplayIndex and the bound DataTable column's ordinal, then
 * reselect the moved cell. The column-extract and row-filter handlers build a new table from the
 * current one through TableUtilities, put it into the tables list in place of any entry with the
 * same TableName, and rebind the grid. Five of the seven handlers act on the first selected cell
 * and return quietly when nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using App.Dialogs;

namespace GridEditor
{
	internal partial class GridEditorForm : Form
	{
		/// <summary>
		/// Moves the selected column one place left in both the grid and its DataTable. For
		/// example, with a cell in column 3 selected, the display index drops by one, table column
		/// 3 moves to ordinal 2, and the cell in column 2 of the same row is selected.
		/// </summary>
		private void MoveColumnLeft(object sender, EventArgs e)
		{
			DataGridView grid = dataGrid;
			if (grid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = grid.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			// Column 0 has no left neighbour, so nothing changes.
			if (columnIndex == 0)
			{
				return;
			}
			int rowIndex = cell.RowIndex;
			grid.Columns[columnIndex].DisplayIndex = grid.Columns[columnIndex].DisplayIndex - 1;
			DataTable table = (DataTable)grid.DataSource;
			// Keeps the DataTable column order in step with the grid, so later index-based lookups
			// into the table land on the same column.
			table.Columns[columnIndex].SetOrdinal(table.Columns[columnIndex].Ordinal - 1);
			grid.Rows[rowIndex].Cells[columnIndex - 1].Selected = true;
		}

		private void MoveColumnRight(object sender, EventArgs e)
		{
			DataGridView grid = dataGrid;
			if (grid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = grid.SelectedCells[0];
			int columnIndex = cell.ColumnIndex;
			// The last column has no right neighbour.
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

		private void BuildColumnFilter(object sender, EventArgs e)
		{
			DataGridView grid = dataGrid;
			if (grid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = grid.SelectedCells[0];
			DataGridViewColumn column = grid.Columns[cell.ColumnIndex];
			string columnName = column.Name;
			// Opens MainForm modally for the grid and the selected column's name; this handler
			// returns only after that dialog closes.
			MainForm dialog = new MainForm(grid, columnName);
			dialog.ShowDialog();
		}

		private void ShowSelectedColumns(object sender, EventArgs e)
		{
			DataGridView grid = dataGrid;
			if (grid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell cell = grid.SelectedCells[0];
			DataGridViewColumn column = grid.Columns[cell.ColumnIndex];
			string columnName = column.Name;
			// An empty buffer is seeded with the selected column's name, so at least that column
			// is requested.
			if (textBuffer.Text.Length == 0)
			{
				SetItemText(textBuffer, columnName);
			}
			List<string> columnNames = new List<string>();
			// Names may be separated by an ASCII comma or a full-width comma. For example, "A,B，C"
			// gives three names, each with the localized strings removed.
			string[] parts = textBuffer.Text.Split(new char[] { ',', '，' });
			foreach (string part in parts)
			{
				columnNames.Add(part
					.Replace(GetLocalizedText(14554), "")
					.Replace(GetLocalizedText(14564), "")
					.Replace(GetLocalizedText(14576), "")
					.Replace(GetLocalizedText(14586), "")
					.Replace(GetLocalizedText(14598), ""));
			}
			DataTable source = (DataTable)grid.DataSource;
			string tableName = source.TableName;
			DataTableTools.TableUtilities store = new DataTableTools.TableUtilities();
			DataTable result = store.ExtractNumericColumns(source, columnNames);
			result.TableName = tableName;
			// Inserting at i pushes the old table to i+1, and it is then removed. The replacement
			// keeps its list position, and every entry with a matching name is replaced.
			for (int i = 0; i < tables.Count; i++)
			{
				if (tables[i].TableName == tableName)
				{
					tables.Insert(i, result);
					tables.RemoveAt(i + 1);
				}
			}
			// Unbinding and clearing columns first makes the grid regenerate its columns from the
			// new table instead of keeping the old ones.
			grid.DataSource = null;
			grid.Columns.Clear();
			grid.DataSource = result;
		}

		private void ApplyRowFilter(object sender, EventArgs e)
		{
			DataGridView grid = dataGrid;
			string filter = textBuffer.Text;
			// An empty filter only shows a localized message and leaves the table unchanged.
			if (filter.Length == 0)
			{
				MessageBox.Show(GetLocalizedText(14604));
				return;
			}
			DataTable source = (DataTable)grid.DataSource;
			string tableName = source.TableName;
			DataTableTools.TableUtilities store = new DataTableTools.TableUtilities();
			DataTable result = store.SortedCopy(source, filter);
			result.TableName = tableName;
			for (int i = 0; i < tables.Count; i++)
			{
				if (tables[i].TableName == tableName)
				{
					tables.Insert(i, result);
					tables.RemoveAt(i + 1);
				}
			}
			grid.DataSource = null;
			grid.Columns.Clear();
			grid.DataSource = result;
		}

		/// <summary>
		/// In string columns, a value equal to the last kept value above it is overwritten with a
		/// localized marker. Null values or values shorter than 3 characters reset the comparison.
		/// For example, "abc","abc","abc" keeps the first value and replaces the other two, since
		/// previous is not updated on a replacement.
		/// </summary>
		private void MarkRepeatedValues(object sender, EventArgs e)
		{
			DataGridView grid = dataGrid;
			foreach (DataGridViewColumn column in grid.Columns)
			{
				if (column.ValueType != typeof(string))
				{
					continue;
				}
				string previous = "";
				for (int rowIndex = 0; rowIndex < grid.Rows.Count; rowIndex++)
				{
					DataGridViewCell cell = grid.Rows[rowIndex].Cells[column.Index];
					if (cell.Value == null || cell.Value.ToString().Length < 3)
					{
						previous = "";
						continue;
					}
					if (cell.Value.ToString() == previous && previous != "")
					{
						cell.Value = GetLocalizedText(14674);
					}
					else
					{
						previous = cell.Value.ToString();
					}
				}
			}
		}

		private void RemoveEmptyColumns(object sender, EventArgs e)
		{
			DataGridView grid = dataGrid;
			// Walks backwards so that removing a column does not shift the indices still to be
			// visited.
			for (int columnIndex = grid.Columns.Count - 1; columnIndex >= 0; columnIndex--)
			{
				DataGridViewColumn column = grid.Columns[columnIndex];
				bool isEmpty = true;
				for (int rowIndex = 0; rowIndex < grid.Rows.Count; rowIndex++)
				{
					DataGridViewCell cell = grid.Rows[rowIndex].Cells[column.Index];
					// A column is empty only if every cell is null or has empty text; with no
					// rows, every column is removed.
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
					table.Columns.Remove(column.Name);
				}
			}
		}

		/// <summary>
		/// Follows the same steps as MoveColumnLeft, using the grid column and DataColumn objects
		/// held in locals.
		/// </summary>
		private void ShiftColumnLeft(object sender, EventArgs e)
		{
			DataGridView grid = dataGrid;
			if (grid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell selected = grid.SelectedCells[0];
			int columnIndex = selected.ColumnIndex;
			if (columnIndex == 0)
			{
				return;
			}
			int rowIndex = selected.RowIndex;
			DataGridViewColumn column = grid.Columns[columnIndex];
			column.DisplayIndex = column.DisplayIndex - 1;
			DataTable table = (DataTable)grid.DataSource;
			DataColumn dataColumn = table.Columns[columnIndex];
			dataColumn.SetOrdinal(dataColumn.Ordinal - 1);
			grid.Rows[rowIndex].Cells[columnIndex - 1].Selected = true;
		}
	}
}
