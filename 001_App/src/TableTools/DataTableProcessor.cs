/*
 * Cleans, sorts, searches and converts ADO.NET DataTables. The column-cleaning methods test each
 * column through IsColumnEmpty and TryGetUniqueValue and remove columns in place from the last to
 * the first, so removals don't shift indices still to be visited. The other methods turn a table
 * or row into a sorted copy, an object matrix, a string array, a hashtable or a value list, or
 * find one row by value. The static helpers take object parameters and cast them, so wrong types
 * throw InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

namespace TableTools
{
internal class DataTableProcessor
{
private object _textA;
private object _textB;
private object _textC;
private object _textD;
private int _count;
private List<Type> _columnTypes;

[MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryGetUniqueValue(DataTable table, string columnName, ref string value)
{
ArrayList values = new ArrayList();
foreach (DataRow row in table.Rows)
{
if (values.Contains(row[columnName]))
{
continue;
}
values.Add(row[columnName]);
}
if (values.Count != 1)
{
value = "";
}
else
{
value = values[0].ToString();
}
return values.Count == 1;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal bool IsColumnEmpty(DataTable table, string columnName)
{
bool isEmpty = true;
foreach (DataRow row in table.Rows)
{
if (row[columnName].ToString().Length <= 0)
{
continue;
}
isEmpty = false;
}
return isEmpty;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal DataTable RemoveEmptyColumns(ref DataTable table)
{
try
{
if (table.Rows.Count == 0)
{
return table;
}
for (int i = table.Columns.Count - 1; i >= 0; i--)
{
DataColumn column = table.Columns[i];
if (IsColumnEmpty(table, column.ColumnName))
{
table.Columns.RemoveAt(i);
}
}
}
catch (Exception ex)
{
ErrorReporting.ErrorLogger.Report(Resources.ResourceLookup.GetString(189824) + ex.Message);
}
return table;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal DataTable PruneColumns(DataTable table)
{
if (table.Rows.Count <= 1)
{
return table;
}
for (int i = table.Columns.Count - 1; i >= 0; i--)
{
DataColumn column = table.Columns[i];
string uniqueValue = "";
if (IsColumnEmpty(table, column.ColumnName))
{
table.Columns.RemoveAt(i);
}
else if (TryGetUniqueValue(table, column.ColumnName, ref uniqueValue))
{
table.Columns.RemoveAt(i);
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
for (int i = table.Rows.Count - 1; i >= 0; i--)
{
DataRow row = table.Rows[i];
bool isEmpty = true;
for (int j = 0; j < table.Columns.Count; j++)
{
if (row[j].ToString().Length <= 0)
{
continue;
}
isEmpty = false;
}
if (isEmpty)
{
table.Rows.RemoveAt(i);
}
}
return table;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal DataTable SortByNumericColumns(DataTable table, List<string> columnNames)
{
string text = "";
foreach (string current in columnNames)
{
table.Columns.Add(current + Resources.ResourceLookup.GetString(189842), typeof(double));
text = text + current + Resources.ResourceLookup.GetString(189856);
foreach (DataRow dataRow in table.Rows)
{
string text2 = dataRow[current].ToString();
string text3 = "";
// Keeps only digits, '.', '+' and '-', so "12.5 kg" parses as 12.5, while "abc" leaves "" and
// stores DBNull.
for (int i = 0; i < text2.Length; i++)
{
if (char.IsNumber(text2[i]) || text2[i] == '.' || text2[i] == '+' || text2[i] == '-')
{
text3 += text2[i].ToString();
}
}
double num;
if (double.TryParse(text3, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out num))
{
dataRow[current + Resources.ResourceLookup.GetString(189842)] = num;
}
else
{
dataRow[current + Resources.ResourceLookup.GetString(189842)] = DBNull.Value;
}
}
}
DataView defaultView = table.DefaultView;
string sortText = text;
char[] separators = new char[1];
separators[0] = ',';
// TrimEnd drops trailing commas from the joined sort expression.
defaultView.Sort = sortText.TrimEnd(separators);
DataTable dataTable = defaultView.ToTable();
foreach (string current2 in columnNames)
{
table.Columns.Remove(current2 + Resources.ResourceLookup.GetString(189842));
dataTable.Columns.Remove(current2 + Resources.ResourceLookup.GetString(189842));
}
return dataTable;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal DataTable SortedCopy(DataTable table, string sort)
{
// Sets the sort on the input's own DefaultView, so it stays on the caller's table.
DataView dataView = table.DefaultView;
dataView.Sort = sort;
return dataView.ToTable();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal DataRow FindClosestRow(DataTable table, string columnName, double target)
{
int ordinal = table.Columns[columnName].Ordinal;
DataRow closestRow = null;
double smallestDifference = 1000000.0;
foreach (DataRow row in table.Rows)
{
double current = Convert.ToDouble(row[ordinal]);
if (!(current > target))
{
continue;
}
double difference = current - target;
if (difference < smallestDifference)
{
closestRow = row;
smallestDifference = difference;
}
}
return closestRow;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal object[,] ToObjectMatrix(DataTable table)
{
int rowCount = table.Rows.Count;
int columnCount = table.Columns.Count;
object[,] result = new object[rowCount, columnCount];
for (int i = 0; i < table.Rows.Count; i++)
{
for (int j = 0; j < table.Columns.Count; j++)
{
result[i, j] = table.Rows[i][j];
}
}
return result;
}

[MethodImpl(MethodImplOptions.NoInlining)]
private void CollectColumnTypes(DataTable table)
{
// Replaces the list on each call with one Type per column, in column order.
_columnTypes = new List<Type>();
for (int i = 0; i < table.Columns.Count; i++)
{
Type type = table.Columns[i].DataType;
_columnTypes.Add(type);
}
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static DataRow FindRowByColumnValue(object value, object columnName, object table)
{
DataTable dataTable = (DataTable)table;
if (!dataTable.Columns.Contains((string)columnName))
{
return null;
}
value = ((string)value).Trim();
int ordinal = dataTable.Columns[(string)columnName].Ordinal;
foreach (DataRow row in dataTable.Rows)
{
if (row[ordinal].ToString().Trim() == (string)value)
{
return row;
}
}
return null;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static string[] ToStringArray(object row, bool rejectBlank)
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
string[] values = new string[dataTable.Columns.Count];
for (int i = 0; i < values.Length; i++)
{
values[i] = dataRow[i].ToString();
}
// With rejectBlank, a row whose cells are all blank after trimming, e.g. {" ", ""}, returns null.
if (!rejectBlank)
{
return values;
}
string joined = "";
foreach (string item in values)
{
joined = joined + item.Trim();
}
if (joined.Length != 0)
{
return values;
}
return null;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static Hashtable ToColumnHashtable(object row)
{
Hashtable hashtable = new Hashtable();
if (row == null)
{
return hashtable;
}
DataRow dataRow = (DataRow)row;
DataTable dataTable = dataRow.Table;
if (dataTable.Columns.Count == 0)
{
return hashtable;
}
foreach (DataColumn dataColumn in dataTable.Columns)
{
hashtable.Add(dataColumn.ColumnName, dataRow[dataColumn].ToString());
}
return hashtable;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static List<string> GetColumnValues(object table, object columnName)
{
List<string> result = new List<string>();
try
{
// A missing column makes Columns return null, so this throws and the method logs the error and
// returns the values collected so far.
int num = ((DataTable)table).Columns[(string)columnName].Ordinal;
foreach (DataRow dataRow in ((DataTable)table).Rows)
{
result.Add(dataRow[num].ToString());
}
}
catch (Exception ex)
{
ErrorReporting.ErrorLogger.ReportError(Resources.ResourceLookup.GetString(189880) + ex.Message);
}
return result;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public DataTableProcessor()
{
_textA = Resources.ResourceLookup.GetString(189910);
_textB = Resources.ResourceLookup.GetString(189978);
_textC = Resources.ResourceLookup.GetString(190046);
_textD = Resources.ResourceLookup.GetString(190074);
}
}
}
