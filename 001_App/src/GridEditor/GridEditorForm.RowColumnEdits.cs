/*
 * Menu handlers that edit the rows and columns of the DataTable bound to dataGrid, using the
 * grid's current selection to pick the target row or column. Each handler casts
 * dataGrid.DataSource to DataTable and changes the table directly. It then assigns the table back
 * to DataSource and refreshes the grid. Column handlers use the first selected cell's grid column
 * index directly as the table's column position, so they expect the grid's columns in the same
 * order as the table's. Name prompts go through TableEditor.InputDialog, and any result other than
 * OK leaves the table unchanged.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GridEditor
{
	internal partial class GridEditorForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveSelectedRows(object sender, EventArgs e)
		{
			// Only the first entry in SelectedRows is removed, even when several rows are
			// selected; with no row selected nothing happens.
			if (dataGrid.SelectedRows.Count > 0)
			{
				DataGridViewRow dataGridViewRow = dataGrid.SelectedRows[0];
				dataGrid.Rows.Remove(dataGridViewRow);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsertBlankRow(object sender, EventArgs e)
		{
			// With no selection the new row goes at the grid's last index, so with 5 grid rows it
			// is inserted at 4; with a selection it takes that row's index and pushes the selected
			// row down by one.
			int rowIndex = dataGrid.Rows.Count - 1;
			if (dataGrid.SelectedRows.Count > 0)
			{
				DataGridViewRow selectedRow = dataGrid.SelectedRows[0];
				rowIndex = selectedRow.Index;
			}
			DataTable dataTable = (DataTable)dataGrid.DataSource;
			DataRow dataRow = dataTable.NewRow();
			dataTable.Rows.InsertAt(dataRow, rowIndex);
			dataGrid.Update();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveSelectedColumn(object sender, EventArgs e)
		{
			if (dataGrid.SelectedCells.Count <= 0)
			{
				return;
			}
			// Only the first selected cell picks the column, and its grid index is used as the
			// table's column index.
			DataGridViewCell selectedCell = dataGrid.SelectedCells[0];
			int columnIndex = selectedCell.ColumnIndex;
			DataTable dataTable = (DataTable)dataGrid.DataSource;
			dataTable.Columns.RemoveAt(columnIndex);
			dataGrid.DataSource = dataTable;
			dataGrid.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsertColumn(object sender, EventArgs e)
		{
			if (dataGrid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell selectedCell = dataGrid.SelectedCells[0];
			int columnIndex = selectedCell.ColumnIndex;
			string[] values = new string[1];
			values[0] = "";
			TableEditor.InputDialog dialog = new TableEditor.InputDialog(values);
			// Any result other than OK returns before the table is touched.
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string columnName = dialog.ValueTextBox.Text;
			DataTable dataTable = (DataTable)dataGrid.DataSource;
			// Add appends at the end, so SetOrdinal then moves the column into place: with 5
			// columns and column 2 selected, it is added at 5 and moved to 2, shifting old columns
			// 2 to 4 to positions 3 to 5. A name already in the table makes Add throw.
			dataTable.Columns.Add(columnName, typeof(string));
			dataTable.Columns[dataTable.Columns.Count - 1].SetOrdinal(columnIndex);
			dataGrid.DataSource = dataTable;
			dataGrid.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillColumnWithMenuText(object sender, EventArgs e)
		{
			string columnName = GetLocalizedText(14510);
			DataTable dataTable = (DataTable)dataGrid.DataSource;
			// The column is created only once, and later calls overwrite its value in every row.
			if (!dataTable.Columns.Contains(columnName))
			{
				dataTable.Columns.Add(columnName, typeof(string));
			}
			// The sender must be a ToolStripMenuItem, otherwise the as cast yields null and
			// reading Text throws.
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			string value = menuItem.Text;
			foreach (DataRow row in dataTable.Rows)
			{
				row[GetLocalizedText(14510)] = value;
			}
			dataGrid.DataSource = dataTable;
			dataGrid.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddColumnFromMenuItem(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			string columnName = menuItem.Text;
			DataTable dataTable = (DataTable)dataGrid.DataSource;
			// When Tag is set it names the column; the menu text is the name only when there is no
			// Tag. A column that already exists is left as it is.
			if (!dataTable.Columns.Contains(menuItem.Tag != null ? menuItem.Tag.ToString() : columnName))
			{
				if (columnName == GetLocalizedText(12588) || columnName == GetLocalizedText(12618))
				{
					// For these two texts the menu text is parsed as a Boolean, Tag must be set to
					// name the column, and every existing row starts with that value.
					bool flagValue = bool.Parse(columnName);
					columnName = menuItem.Tag.ToString();
					dataTable.Columns.Add(columnName, typeof(bool));
					dataTable.Columns[columnName].ReadOnly = false;
					foreach (DataRow row in dataTable.Rows)
					{
						row[columnName] = flagValue;
					}
				}
				else
				{
					if (menuItem.Tag != null)
					{
						columnName = menuItem.Tag.ToString();
					}
					dataTable.Columns.Add(columnName, typeof(string));
				}
			}
			dataGrid.DataSource = dataTable;
			dataGrid.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToggleColumnSuffix(object sender, EventArgs e)
		{
			if (dataGrid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell selectedCell = dataGrid.SelectedCells[0];
			int columnIndex = selectedCell.ColumnIndex;
			string headerText = dataGrid.Columns[columnIndex].HeaderText;
			// When the header ends with either text, its last two characters are dropped;
			// otherwise the first text is appended, so repeated calls switch the header back and
			// forth.
			if (headerText.EndsWith(GetLocalizedText(14532)) || headerText.EndsWith(GetLocalizedText(14540)))
			{
				headerText = headerText.Substring(0, headerText.Length - 2);
			}
			else
			{
				headerText = headerText + GetLocalizedText(14532);
			}
			DataTable dataTable = (DataTable)dataGrid.DataSource;
			DataColumn dataColumn = dataTable.Columns[columnIndex];
			// ColumnName and Caption are given the same value, so the column's name and its
			// caption stay in step.
			dataColumn.Caption = dataColumn.ColumnName = headerText;
			dataGrid.DataSource = dataTable;
			dataGrid.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToggleColumnPrefix(object sender, EventArgs e)
		{
			if (dataGrid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell selectedCell = dataGrid.SelectedCells[0];
			int columnIndex = selectedCell.ColumnIndex;
			string headerText = dataGrid.Columns[columnIndex].HeaderText;
			if (headerText.StartsWith(GetLocalizedText(14548)))
			{
				// A single leading character is removed when the prefix is present; otherwise the
				// prefix is added in front.
				headerText = headerText.Substring(1);
			}
			else
			{
				headerText = GetLocalizedText(14548) + headerText;
			}
			DataTable dataTable = (DataTable)dataGrid.DataSource;
			DataColumn dataColumn = dataTable.Columns[columnIndex];
			dataColumn.Caption = dataColumn.ColumnName = headerText;
			dataGrid.DataSource = dataTable;
			dataGrid.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RenameColumn(object sender, EventArgs e)
		{
			if (dataGrid.SelectedCells.Count <= 0)
			{
				return;
			}
			DataGridViewCell selectedCell = dataGrid.SelectedCells[0];
			int columnIndex = selectedCell.ColumnIndex;
			string[] values = new string[1];
			// The dialog starts with the current header, and its combo box is hidden so that only
			// the text box is used.
			values[0] = dataGrid.Columns[columnIndex].HeaderText;
			TableEditor.InputDialog dialog = new TableEditor.InputDialog(values);
			dialog.ValueComboBox.Visible = false;
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string columnName = dialog.ValueTextBox.Text;
			DataTable dataTable = (DataTable)dataGrid.DataSource;
			DataColumn dataColumn = dataTable.Columns[columnIndex];
			// Renaming to a name that another column already has makes this assignment throw.
			dataColumn.Caption = dataColumn.ColumnName = columnName;
			dataGrid.DataSource = dataTable;
			dataGrid.Refresh();
		}
	}
}
