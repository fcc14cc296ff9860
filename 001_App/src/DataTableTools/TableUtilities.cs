/*
 * Helpers that clean, sort, search and convert ADO.NET DataTables. The cleanup methods walk
 * columns or rows from the last index down, so a removal never shifts an index still to be
 * visited. Several of them decide emptiness from each cell's ToString(), so DBNull and empty
 * strings count alike. Sorting goes through the table's DefaultView and returns a fresh copy,
 * leaving that view's Sort set on the source table. CollectColumnTypes fills the columnTypes field
 * that other members of this partial class can read.
 */
using DiagnosticsLogging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace DataTableTools
{
	internal partial class TableUtilities
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TryGetSingleDistinctValue(DataTable table, string columnName, ref string value)
		{
			// Contains compares with Equals, so boxed values of equal value count once and every
			// DBNull counts as one value; each row costs a linear scan, so this is quadratic in
			// the row count.
			ArrayList arrayList = new ArrayList();
			foreach (object obj in table.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				if (!arrayList.Contains(dataRow[columnName]))
				{
					arrayList.Add(dataRow[columnName]);
				}
			}
			// Exactly one distinct value is a success, e.g. "A","A","A" gives true and "A". Both
			// "A","B" and a table with no rows give false and an empty string.
			if (arrayList.Count != 1)
			{
				value = "";
			}
			else
			{
				value = arrayList[0].ToString();
			}
			return arrayList.Count == 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasAnyNonEmptyValue(DataTable table, string columnName)
		{
			// Starts true and turns false on the first cell whose text is not empty, so the result
			// is true only when every cell in the column is blank, and also true for a table with
			// no rows.
			bool result = true;
			foreach (object obj in table.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				if (dataRow[columnName].ToString().Length > 0)
				{
					result = false;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataTable RemoveEmptyColumns(ref DataTable table)
		{
			try
			{
				// Without this guard a table with no rows would lose every column, since the check
				// above returns true for each column when there are no rows.
				if (table.Rows.Count != 0)
				{
					for (int num = table.Columns.Count - 1; num >= 0; num--)
					{
						DataColumn dataColumn = table.Columns[num];
						bool flag = this.HasAnyNonEmptyValue(table, dataColumn.ColumnName);
						if (flag)
						{
							table.Columns.RemoveAt(num);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged and the table is returned with whatever columns were
				// already removed.
				DiagnosticLogger.LogError(StringResources.StringTable.GetString(194684) + ex.Message);
			}
			return table;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataTable CollapseSingleValueColumns(DataTable table)
		{
			// A single row always has one distinct value per column, so with fewer than two rows
			// nothing is collapsed.
			if (table.Rows.Count > 1)
			{
				for (int num = table.Columns.Count - 1; num >= 0; num--)
				{
					DataColumn dataColumn = table.Columns[num];
					string text = "";
					bool flag = this.HasAnyNonEmptyValue(table, dataColumn.ColumnName);
					if (flag)
					{
						table.Columns.RemoveAt(num);
					}
					else
					{
						// A column that survives the blank check is dropped when all rows share
						// one value, e.g. rows "X","X" remove it while "X","Y" keep it.
						bool flag2 = this.TryGetSingleDistinctValue(table, dataColumn.ColumnName, ref text);
						if (flag2)
						{
							table.Columns.RemoveAt(num);
						}
					}
				}
			}
			return table;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataTable RemoveEmptyRows(DataTable table)
		{
			if (table == null)
			{
				return table;
			}
			for (int num = table.Rows.Count - 1; num >= 0; num--)
			{
				DataRow dataRow = table.Rows[num];
				bool flag = true;
				for (int i = 0; i < table.Columns.Count; i++)
				{
					// DBNull gives an empty string here, so a row of nulls and empty strings is
					// removed.
					if (dataRow[i].ToString().Length > 0)
					{
						flag = false;
					}
				}
				if (flag)
				{
					table.Rows.RemoveAt(num);
				}
			}
			return table;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataTable ExtractNumericColumns(DataTable table, List<string> columnNames)
		{
			string text = "";
			foreach (string item in columnNames)
			{
				// Each listed column gets a temporary decimal helper column holding its numeric
				// part, so text such as "10 kg" sorts as a number.
				table.Columns.Add(item + "<orderby>", Type.GetTypeFromHandle(typeof(decimal).TypeHandle));
				text = text + item + "<orderby>,";
				foreach (object obj in table.Rows)
				{
					DataRow dataRow = (DataRow)obj;
					string text2 = dataRow[item].ToString();
					string text3 = "";
					for (int i = 0; i < text2.Length; i++)
					{
						// Only digits, '.', '+' and '-' are kept: "abc12.5kg" becomes "12.5" and
						// parses to 12.5, while "1-2" stays "1-2", fails to parse and stores
						// DBNull.
						if (char.IsNumber(text2[i]) || text2[i] == '.' || text2[i] == '+' || text2[i] == '-')
						{
							text3 += text2[i].ToString();
						}
					}
					double num;
					if (double.TryParse(text3, NumberStyles.Float, CultureInfo.InvariantCulture, out num))
					{
						dataRow[item + "<orderby>"] = num;
					}
					else
					{
						dataRow[item + "<orderby>"] = DBNull.Value;
					}
				}
			}
			DataView defaultView = table.DefaultView;
			string sort = text;
			char[] trimChars = new char[]
			{
				','
			};
			// The sort expression lists the helper columns in the order of columnNames, e.g.
			// "a<orderby>,b<orderby>".
			defaultView.Sort = sort.TrimEnd(trimChars);
			DataTable dataTable = defaultView.ToTable();
			foreach (string item2 in columnNames)
			{
				// The helper columns are removed from both the source and the sorted copy, so the
				// caller sees only its own columns.
				table.Columns.Remove(item2 + "<orderby>");
				dataTable.Columns.Remove(item2 + "<orderby>");
			}
			return dataTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataTable SortedCopy(DataTable table, string sortExpression)
		{
			DataView defaultView = table.DefaultView;
			// This sets the Sort on the source table's shared default view, which stays set after
			// the copy is made.
			defaultView.Sort = sortExpression;
			return defaultView.ToTable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataRow FindClosestRow(DataTable table, string columnName, double value)
		{
			int ordinal = table.Columns[columnName].Ordinal;
			DataRow result = null;
			// Only rows whose value is strictly greater than the target and less than 1,000,000
			// above it can match. For a target of 10 and rows holding 8, 12 and 15, the row with
			// 12 is returned; if no row qualifies the result is null.
			double num = 1000000.0;
			foreach (object obj in table.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				double num2 = Convert.ToDouble(dataRow[ordinal]);
				if (num2 > value)
				{
					double num3 = num2 - value;
					if (num3 < num)
					{
						result = dataRow;
						num = num3;
					}
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal object[,] ToObjectArray(DataTable table)
		{
			int rowCount = table.Rows.Count;
			int columnCount = table.Columns.Count;
			object[,] result = new object[rowCount, columnCount];
			for (int i = 0; i < table.Rows.Count; i++)
			{
				for (int j = 0; j < table.Columns.Count; j++)
				{
					SetArrayValue(result, i, j, table.Rows[i][j]);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CollectColumnTypes(DataTable table)
		{
			// Replaces any earlier list, one entry per column in ordinal order.
			this.columnTypes = new List<Type>();
			for (int i = 0; i < table.Columns.Count; i++)
			{
				Type type = table.Columns[i].DataType;
				this.columnTypes.Add(type);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DataRow FindRowByValue(object value, object columnName, object table)
		{
			// The object parameters are cast directly, so arguments of other types raise
			// InvalidCastException.
			DataTable dataTable = (DataTable)table;
			string name = (string)columnName;
			if (!dataTable.Columns.Contains(name))
			{
				return null;
			}
			string searchText = ((string)value).Trim();
			int ordinal = dataTable.Columns[name].Ordinal;
			foreach (object obj in dataTable.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				// Both sides are trimmed and compared as strings, and the first matching row wins.
				if (dataRow[ordinal].ToString().Trim() == searchText)
				{
					return dataRow;
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string[] ExtractRowValues(object row, bool nullIfBlank)
		{
			if (row == null)
			{
				return null;
			}
			DataRow dataRow = (DataRow)row;
			DataTable dataTable = dataRow.Table;
			if (dataTable.Columns.Count == 0)
			{
				return null;
			}
			string[] array = new string[dataTable.Columns.Count];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = dataRow[i].ToString();
			}
			// With nullIfBlank, a row whose cells are all blank or whitespace gives null instead
			// of an array.
			if (nullIfBlank)
			{
				string text = "";
				foreach (string item in array)
				{
					text += item.Trim();
				}
				if (text.Length == 0)
				{
					return null;
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Hashtable RowToHashtable(DataRow row)
		{
			// A null row or a table with no columns gives an empty Hashtable rather than null.
			Hashtable result = new Hashtable();
			if (row == null)
			{
				return result;
			}
			DataTable dataTable = row.Table;
			if (dataTable.Columns.Count == 0)
			{
				return result;
			}
			foreach (object obj in dataTable.Columns)
			{
				DataColumn dataColumn = (DataColumn)obj;
				result.Add(dataColumn.ColumnName, row[dataColumn].ToString());
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<string> GetColumnValues(DataTable table, string columnName)
		{
			List<string> list = new List<string>();
			try
			{
				// A missing column makes the indexer return null, and the resulting exception is
				// caught below, so the caller gets an empty list and only the log shows the
				// failure.
				int ordinal = table.Columns[columnName].Ordinal;
				foreach (object obj in table.Rows)
				{
					DataRow dataRow = (DataRow)obj;
					list.Add(dataRow[ordinal].ToString());
				}
			}
			catch (Exception ex)
			{
				DiagnosticLogger.ClearReport("สัญลักษณ์สกุลเงิน " + ex.Message);
			}
			return list;
		}

		private object firstText = StringResources.StringTable.GetString(219702);

		private object secondText = StringResources.StringTable.GetString(219770);

		private object thirdText = StringResources.StringTable.GetString(4074);

		private object fourthText = StringResources.StringTable.GetString(219838);

		private int position;

		private List<Type> columnTypes;
	}
}
