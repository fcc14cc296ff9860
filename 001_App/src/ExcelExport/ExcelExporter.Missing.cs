using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ExcelExport
{
	internal partial class ExcelExporter
	{
		/// <summary>The element of a 2-D grid at (row, column), in the grid's own index base.</summary>
		private static object GetGridValue(object[,] grid, int row, int column)
		{
			return grid[row, column];
		}

		private static void SetGridValue(object[,] grid, int row, int column, object value)
		{
			grid[row, column] = value;
		}

		// The grid reads below are those of App.GridHelpers.GridHelper (CollectColumnIndexes, GetColumnIndexes,
		// BuildRowSummary), whose folder is not in the build yet.

		/// <summary>The indexes of the grid's rows (hidden ones only with includeHidden), or of the selection: the selected
		/// rows, else the rows of the cells selected in one column (nothing when the cells span several columns).</summary>
		private static List<int> CollectGridRowIndexes(bool selectedOnly, bool includeHidden, DataGridView grid)
		{
			List<int> indexes = new List<int>();
			if (!selectedOnly)
			{
				foreach (DataGridViewRow row in grid.Rows)
				{
					if (row != null && (includeHidden || row.Visible))
					{
						indexes.Add(row.Index);
					}
				}
				return indexes;
			}
			if (grid.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in grid.SelectedRows)
				{
					indexes.Add(row.Index);
				}
				return indexes;
			}
			int columnIndex = -1;
			foreach (DataGridViewCell cell in grid.SelectedCells)
			{
				if (columnIndex == -1)
				{
					columnIndex = cell.ColumnIndex;
				}
				else if (cell.ColumnIndex != columnIndex)
				{
					return new List<int>();
				}
				if (!indexes.Contains(cell.RowIndex))
				{
					indexes.Add(cell.RowIndex);
				}
			}
			return indexes;
		}

		/// <summary>The indexes of the grid's columns in collection order, hidden ones only with includeHidden.</summary>
		private static List<int> GetGridColumnIndexes(bool includeHidden, DataGridView grid)
		{
			List<int> indexes = new List<int>();
			foreach (DataGridViewColumn column in grid.Columns)
			{
				if (includeHidden || column.Visible)
				{
					indexes.Add(column.Index);
				}
			}
			return indexes;
		}

		/// <summary>The image marker text for the file named by the cell's tooltip ("" when no such file): the path between
		/// the markers ApplySheetFormatting turns into a picture, twice (the second as the link) when IsVerbose.</summary>
		private static string BuildCellImageText(object cell)
		{
			string path = ((DataGridViewCell)cell).ToolTipText;
			if (!File.Exists(path))
			{
				return "";
			}
			if (!BiVynccGWXvtW0PT1Ku.ValidationStatus.IsVerbose)
			{
				return (string)LookupString(4012) + path + (string)LookupString(4072);
			}
			return (string)LookupString(4012) + path + (string)LookupString(4026) + path + (string)LookupString(4054);
		}
	}
}
