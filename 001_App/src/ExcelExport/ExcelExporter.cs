/*
 * Moves tabular data between the application and Excel through COM interop. A DataGridView or
 * DataTable is copied into a 0-based object[,] block, written with one Value2 assignment under a
 * header row, and then styled. A sheet's used range can also be read back into a DataTable whose
 * columns are all strings. OpenWorkbook and GetOrOpenWorkbook both start Excel through the
 * fallback chain CreateApplication, StartApplication, TryCreateApplication, and each failure text
 * is joined into one message with messageSeparator. Cells whose text starts with a looked-up
 * prefix are replaced by pictures with hyperlinks through ApplySheetFormatting. The static members
 * at the end are thin casts around Excel, WinForms, data, registry and string calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Microsoft.Win32;

namespace ExcelExport
{
	internal partial class ExcelExporter
	{
		/// <summary>
		/// Looked up in the constructor and placed before each error entry that the Excel start
		/// helpers and OpenWorkbook append.
		/// </summary>
		private object messageSeparator;
		/// <summary>
		/// Missing.Value, passed for every optional argument of SaveAs and Workbooks.Open so that
		/// Excel uses its defaults.
		/// </summary>
		private object missingValue;

		/// <summary>
		/// Turns a column name of one or two letters into its 1-based number, ignoring case and
		/// surrounding spaces. For example, "c" gives 67-64=3 and "AB" gives 1*26+2=28. Anything
		/// not resolved this way yields 30.
		/// </summary>
		internal int ColumnNameToNumber(string columnName)
		{
			// Trimming comes before the length checks, so " ab " is handled as the two-letter
			// "AB".
			columnName = (string)ToUpperValue(TrimValue(columnName));
			if (IsBlankValue(columnName))
			{
				// IsBlankValue forwards to TextFileHelper.IsNumericText; when it is true the text
				// is read as an integer, so "5" gives 5, and Convert.ToInt32 throws on text it
				// cannot parse.
				return ParseInt(columnName);
			}
			if (GetStringLength(columnName) == 1)
			{
				byte letter = (byte)GetCharAt(columnName, 0);
				// 'A' is 65, so subtracting 64 maps A..Z to 1..26; a single character outside that
				// range skips the return and falls through to the fallback.
				int number = letter - 64;
				if (number >= 1 && number <= 26)
				{
					return number;
				}
			}
			else if (GetStringLength(columnName) == 2)
			{
				byte first = (byte)GetCharAt(columnName, 0);
				byte second = (byte)GetCharAt(columnName, 1);
				// Two characters are combined without a range check: "AB" gives 28 and "ZZ" gives
				// 26*26+26=702.
				int high = first - 64;
				int low = second - 64;
				return high * 26 + low;
			}
			// IsNumericText forwards to TextFileHelper.HasWideChar; the name is reported only when
			// that returns false.
			if (!IsNumericText(columnName))
			{
				ShowMessage(ConcatStrings(LookupString(315668), columnName));
			}
			// Fallback for empty names, names of three or more characters and single characters
			// outside A..Z.
			return 30;
		}

		/// <summary>
		/// Inverse of ColumnNameToNumber for one or two letters; each letter is the first byte
		/// BitConverter gives for a value, plus 64. For example, 28 gives remainder 2 and quotient
		/// (28-2)/26=1, which is "AB".
		/// </summary>
		internal string NumberToColumnName(int columnNumber)
		{
			byte offset = 64;
			if (columnNumber > 26)
			{
				int remainder = columnNumber % 26;
				// A multiple of 26 ends in Z, not in a zero digit, so the remainder becomes 26:
				// for 52 the quotient is (52-26)/26=1, giving "AZ".
				if (remainder == 0)
				{
					remainder = 26;
				}
				// Convert.ToInt16 throws OverflowException for results above 32767.
				short quotient = ToShort((columnNumber - remainder) / 26);
				byte[] highBytes = (byte[])ToByteArray(quotient);
				char first = ToChar(highBytes[0] + offset);
				byte[] lowBytes = (byte[])ToByteArray(remainder);
				char second = ToChar(lowBytes[0] + offset);
				return (string)ConcatStrings(first.ToString(), second.ToString());
			}
			// Numbers 1..26 take this path, for example 3 gives 'C'; BitConverter follows the
			// machine's byte order, and on little-endian hardware byte 0 is the low byte.
			byte[] bytes = (byte[])ToByteArray(columnNumber);
			char letter = ToChar(bytes[0] + offset);
			return letter.ToString();
		}

		/// <summary>
		/// Returns true only for a 0-based array of at least 2x2 whose whole first row and first
		/// column are null or empty text; a 1-based array, such as one read from Value2, is
		/// rejected at once.
		/// </summary>
		internal bool IsGridComplete(object[,] grid)
		{
			int rowCount = GetArrayLength(grid, 0);
			int columnCount = GetArrayLength(grid, 1);
			if (rowCount <= 1 || columnCount <= 1)
			{
				return false;
			}
			int rowLowerBound = GetArrayLowerBound(grid, 0);
			int columnLowerBound = GetArrayLowerBound(grid, 1);
			if (rowLowerBound == 1)
			{
				return false;
			}
			if (columnLowerBound == 1)
			{
				return false;
			}
			int lastRow = GetArrayUpperBound(grid, 0);
			int lastColumn = GetArrayUpperBound(grid, 1);
			// Any non-empty value in row 0 ends the check with false; column 0 is then checked the
			// same way.
			for (int column = 0; column <= lastColumn; column++)
			{
				if (GetGridValue(grid, 0, column) != null && GetStringLength(GetGridValue(grid, 0, column).ToString()) > 0)
				{
					return false;
				}
			}
			for (int row = 0; row <= lastRow; row++)
			{
				if (GetGridValue(grid, row, 0) != null && GetStringLength(GetGridValue(grid, row, 0).ToString()) > 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Prefixes a looked-up string to every cell whose text contains '-' or '/' and for which
		/// TextFileHelper.ContainsAllChars with a looked-up pattern is true. The array is changed
		/// in place, and a null grid returns at once.
		/// </summary>
		internal void NormalizeGridText(ref object[,] grid)
		{
			if (grid == null)
			{
				return;
			}
			int rowCount = GetArrayLength(grid, 0);
			int columnCount = GetArrayLength(grid, 1);
			string pattern = (string)LookupString(315716);
			try
			{
				// One try covers both loops, so the first exception logs its message and leaves
				// all remaining cells unchanged.
				for (int row = 0; row < rowCount; row++)
				{
					for (int column = 0; column < columnCount; column++)
					{
						if (GetGridValue(grid, row, column) == null)
						{
							continue;
						}
						string text = GetGridValue(grid, row, column).ToString();
						// Cheap filter before the pattern test: text with neither '-' nor '/' is
						// never changed.
						if (IndexOfChar(text, '-') == -1 && IndexOfChar(text, '/') == -1)
						{
							continue;
						}
						if (IsSameText(text, pattern))
						{
							// The prefixed text is written back into the same cell, so it replaces
							// the original value.
							text = (string)ConcatStrings(LookupString(3348), text);
							SetGridValue(grid, row, column, text);
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogError(GetExceptionMessage(ex));
			}
		}

		/// <summary>
		/// Sheets collections are 1-based, so index 1 is the first worksheet.
		/// </summary>
		internal Excel.Worksheet GetFirstWorksheet(Excel.Workbook workbook)
		{
			return (Excel.Worksheet)GetSheetItem(GetWorksheets(workbook), 1);
		}

		/// <summary>
		/// Applies a looked-up font name, size 10, row height 18 and thin continuous borders in the
		/// automatic colour. Any COM error is swallowed, so the steps after a failing one are
		/// skipped without notice.
		/// </summary>
		internal void ApplyTableStyle(Excel.Range range)
		{
			try
			{
				SelectRange(range);
				SetFontName(GetRangeFont(range), LookupString(21134));
				SetFontSize(GetRangeFont(range), 10);
				SetRowHeight(range, 18);
				SetBorderLineStyle(GetRangeBorders(range), Excel.XlLineStyle.xlContinuous);
				SetBorderWeight(GetRangeBorders(range), Excel.XlBorderWeight.xlThin);
				SetBorderColorIndex(GetRangeBorders(range), Excel.XlColorIndex.xlColorIndexAutomatic);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds A1-style corners from 1-based numbers: (2,1,5,3) gives "A2" and "C5". Column
		/// names come from NumberToColumnName, so they share its two-letter limit.
		/// </summary>
		internal Excel.Range GetRangeByCoordinates(Excel.Worksheet sheet, int startRow, int startColumn, int endRow, int endColumn)
		{
			string startColumnName = NumberToColumnName(startColumn);
			string endColumnName = NumberToColumnName(endColumn);
			string startAddress = (string)ConcatStrings(startColumnName, startRow.ToString());
			string endAddress = (string)ConcatStrings(endColumnName, endRow.ToString());
			return (Excel.Range)GetRange(sheet, startAddress, endAddress);
		}

		internal Excel.Range GetRangeByAddress(Excel.Worksheet sheet, string address)
		{
			// An empty address gives null rather than a COM error, so callers must check for null.
			if (IsStringEqual(address, ""))
			{
				return null;
			}
			return (Excel.Range)GetRange(sheet, address, Missing.Value);
		}

		internal Excel.Range GetRangeByAddresses(Excel.Worksheet sheet, string startAddress, string endAddress)
		{
			// Null is returned only when both addresses are empty; a single empty address is still
			// passed on to get_Range.
			if (IsStringEqual(startAddress, "") && IsStringEqual(endAddress, ""))
			{
				return null;
			}
			return (Excel.Range)GetRange(sheet, startAddress, endAddress);
		}

		internal Excel.Range GetCellRange(Excel.Worksheet sheet, int first, int last)
		{
			// Joins the two numbers with a looked-up separator and passes the result to get_Range
			// as one address.
			return (Excel.Range)GetRange(sheet, ConcatAddress(first.ToString(), LookupString(4224), last.ToString()), Missing.Value);
		}

		internal void SetRangeValue(Excel.Worksheet sheet, string address, string value)
		{
			// Type.Missing as the second corner makes address alone define the range.
			Excel.Range range = (Excel.Range)GetRange(sheet, address, Type.Missing);
			SetRangeValue2(range, value);
		}

		internal object[,] GetRangeValues(Excel.Range range)
		{
			// Value2 of a multi-cell range is a 1-based object[,]; a single cell gives a scalar
			// instead, which ToValueArray wraps.
			return (object[,])GetRangeValue2(range);
		}

		/// <summary>
		/// Copies the chosen rows and columns of a DataGridView into a new workbook, with headers
		/// in row 1 and values from row 2. With exportAll false, true is passed to both index
		/// collectors, while filterRows goes only to the row collector. A non-empty savePath saves
		/// the file; closeAfterSave then quits Excel, and otherwise Excel is shown.
		/// </summary>
		internal void ExportGridToExcel(DataGridView grid, bool exportAll, bool filterRows, string savePath, bool closeAfterSave)
		{
			if (GetRowCount(GetGridRows(grid)) == 0)
			{
				return;
			}
			// Taken before Excel starts so that it can be handed to SetApplicationDate after
			// quitting.
			DateTime startTime = GetNow();
			// An empty grid, no chosen rows or no chosen columns each return before Excel is
			// started.
			List<int> rowIndexes = CollectGridRowIndexes(filterRows, !exportAll, grid);
			if (GetListCount(rowIndexes) == 0)
			{
				return;
			}
			List<int> columnIndexes = GetGridColumnIndexes(!exportAll, grid);
			if (GetListCount(columnIndexes) == 0)
			{
				return;
			}
			// Always a new workbook from the single-worksheet template; null means every start
			// attempt failed and has already been reported.
			Excel._Workbook workbook = GetOrOpenWorkbook();
			if (workbook == null)
			{
				return;
			}
			Excel.Application application = (Excel.Application)GetWorkbookApplication(workbook);
			// Application.Sheets refers to the active workbook, which is the one just added.
			Excel._Worksheet worksheet = (Excel._Worksheet)GetSheetItem(GetApplicationSheets(application), 1);
			bool hasPathColumns = false;
			List<int> pathColumns = new List<int>();
			// new ToolbarApp.MainForm(); -- left out until ToolbarApp (four forms under one name) joins the build
			for (int i = 0; i < GetListCount(columnIndexes); i++)
			{
				int columnIndex = columnIndexes[i];
				string header = (string)GetColumnHeaderText(GetColumnAt(GetGridColumns(grid), columnIndex));
				// Excel cells are 1-based, so output column i goes to column i+1 of row 1.
				SetCellValue(GetWorksheetCells(worksheet), 1, i + 1, header);
				// Columns whose header passes ValidationStatus.IsValidPath are written through
				// BuildCellImageText (GridHelper.BuildRowSummary) and later turned into pictures.
				bool isPathColumn = IsRowSelected(header);
				if (isPathColumn)
				{
					pathColumns.Add(columnIndex);
					hasPathColumns = true;
				}
			}
			int rowCount = GetListCount(rowIndexes);
			int columnCount = GetListCount(columnIndexes);
			// One extra row is allocated, but the target range has only rowCount rows, so that
			// last all-null row is never written.
			object[,] values = new object[rowCount + 1, columnCount];
			for (int row = 0; row < GetListCount(rowIndexes); row++)
			{
				int rowIndex = rowIndexes[row];
				for (int column = 0; column < GetListCount(columnIndexes); column++)
				{
					int columnIndex = columnIndexes[column];
					// rowIndex and columnIndex are grid indexes, while row and column are output
					// positions, so skipped rows and columns leave no gaps.
					DataGridViewCell cell = (DataGridViewCell)GetCellAt(GetRowCells(GetRowAt(GetGridRows(grid), rowIndex)), columnIndex);
					object value = GetCellValue(cell);
					// hasPathColumns short-circuits the Contains lookup when no header matched.
					if (hasPathColumns && pathColumns.Contains(columnIndex))
					{
						value = GetCellValueWrapped(cell);
					}
					SetGridValue(values, row, column, value);
				}
			}
			// Must run before the Value2 write so that the changed text reaches Excel.
			NormalizeGridText(ref values);
			// The data goes to rows 2..rowCount+1; for example, 3 rows and 4 columns fill A2:D4.
			Excel.Range range = (Excel.Range)GetRange(worksheet, GetRangeItem(GetWorksheetCells(worksheet), 2, 1), GetRangeItem(GetWorksheetCells(worksheet), rowCount + 1, columnCount));
			SetRangeValue2(range, values);
			// The style covers the header and the data, A1:D4 in the same example.
			range = (Excel.Range)GetRange(worksheet, GetRangeItem(GetWorksheetCells(worksheet), 1, 1), GetRangeItem(GetWorksheetCells(worksheet), rowCount + 1, columnCount));
			ApplyTableStyle(range);
			if (hasPathColumns)
			{
				// Replaces the marker text written for path columns with pictures and widens those
				// columns.
				ApplySheetFormatting(worksheet, true);
			}
			if (GetStringLength(savePath) > 0)
			{
				IsComObject(savePath);
				// Saves with exclusive access mode and defaults for every other argument, then
				// calls Save as well.
				SaveWorkbookAs(workbook, savePath, missingValue, missingValue, missingValue, missingValue, missingValue, Excel.XlSaveAsAccessMode.xlExclusive, missingValue, missingValue, missingValue, missingValue, missingValue);
				SaveWorkbook(workbook);
			}
			if (closeAfterSave)
			{
				// Quits Excel, forces a collection, then hands startTime to the process helper;
				// the method returns without ever showing Excel.
				QuitApplication(application);
				CollectGarbage();
				SetApplicationDate(startTime, application);
				return;
			}
			// Without closeAfterSave, the user is left with a visible Excel holding the workbook.
			SetApplicationVisible(application, true);
		}

		/// <summary>
		/// Writes to the first sheet of a new workbook with no coloured cells.
		/// </summary>
		internal void ExportDataTable(DataTable table)
		{
			WriteDataTableToSheet(table, null, 1, null);
		}

		/// <summary>
		/// highlights is a flat list of (row, column) pairs given as 0-based table indexes.
		/// </summary>
		internal void ExportDataTableWithHighlights(DataTable table, List<int> highlights)
		{
			WriteDataTableToSheet(table, null, 1, highlights);
		}

		/// <summary>
		/// Writes a DataTable under a header row on the given 1-based sheet, styles it, optionally
		/// colours cells, centres the header and shows Excel. A null workbook is replaced by a new
		/// one. Otherwise sheetIndex is read from Application.Sheets, meaning the active workbook.
		/// An empty table returns before Excel is touched.
		/// </summary>
		internal void WriteDataTableToSheet(DataTable table, Excel._Workbook workbook, int sheetIndex, List<int> highlights)
		{
			if (table.Rows.Count == 0)
			{
				return;
			}
			int rowCount = table.Rows.Count;
			int columnCount = table.Columns.Count;
			if (workbook == null)
			{
				workbook = GetOrOpenWorkbook();
				if (workbook == null)
				{
					return;
				}
			}
			Excel.Application application = workbook.Application;
			Excel._Worksheet sheet = (Excel._Worksheet)((Excel._Application)application).Sheets[sheetIndex];
			if (sheet == null)
			{
				return;
			}
			int headerColumn = 1;
			for (int column = 0; column < columnCount; column++)
			{
				// Column names go to row 1, columns 1..columnCount.
				sheet.Cells[1, headerColumn++] = table.Columns[column].ColumnName;
			}
			// Same layout as ExportGridToExcel: the extra null row lies outside the target range.
			object[,] values = new object[rowCount + 1, columnCount];
			for (int row = 0; row < rowCount; row++)
			{
				for (int column = 0; column < columnCount; column++)
				{
					values[row, column] = table.Rows[row][column];
				}
			}
			Excel.Range range = sheet.get_Range(sheet.Cells[2, 1], sheet.Cells[rowCount + 1, columnCount]);
			range.Value2 = values;
			range = sheet.get_Range(sheet.Cells[1, 1], sheet.Cells[rowCount + 1, columnCount]);
			ApplyTableStyle(range);
			try
			{
				if (highlights != null && highlights.Count > 0)
				{
					// Pairs are read two at a time: [0, 2] colours row 0+2=2, column 2+1=3, which
					// is C2. With an odd count the last read throws, and the catch then ends all
					// colouring.
					for (int i = 0; i < highlights.Count; i += 2)
					{
						int highlightRow = highlights[i] + 2;
						int highlightColumn = highlights[i + 1] + 1;
						Excel.Range cell = sheet.get_Range(sheet.Cells[highlightRow, highlightColumn], sheet.Cells[highlightRow, highlightColumn]);
						cell.Select();
						cell.Interior.ColorIndex = 38;
					}
				}
			}
			catch
			{
			}
			try
			{
				// Only row 1 is centred; a failure here is ignored just like the colouring.
				range = sheet.get_Range(sheet.Cells[1, 1], sheet.Cells[1, columnCount]);
				range.Select();
				range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
			}
			catch
			{
			}
			((Excel._Application)application).Visible = true;
		}

		/// <summary>
		/// Inserts a new sheet before the current first sheet and fills it through
		/// WriteDataTableToSheet at index 1. A null workbook is replaced by a new one, and null is
		/// returned if Excel cannot start. Returns the new first sheet, which stays blank for an
		/// empty table.
		/// </summary>
		internal Excel._Worksheet GetOrCreateWorksheet(DataTable table, Excel._Workbook workbook)
		{
			if (workbook == null)
			{
				workbook = GetOrOpenWorkbook();
				if (workbook == null)
				{
					return null;
				}
			}
			Excel.Application application = (Excel.Application)GetWorkbookApplication(workbook);
			Excel._Worksheet sheet = (Excel._Worksheet)GetSheetItem(GetApplicationSheets(application), 1);
			// The added sheet takes index 1, which is why index 1 is read again afterwards.
			AddSheet(GetApplicationSheets(application), sheet, Missing.Value, 1, Missing.Value);
			sheet = (Excel._Worksheet)GetSheetItem(GetApplicationSheets(application), 1);
			WriteDataTableToSheet(table, workbook, 1, null);
			sheet = (Excel._Worksheet)GetSheetItem(GetApplicationSheets(application), 1);
			return sheet;
		}

		/// <summary>
		/// Opens a file in a hidden Excel and reads the used range of the first sheet of its first
		/// workbook. Row 1 gives the column names and later rows give string values. Returns null
		/// for a missing file, a failed open or an empty range, and an empty table when there is no
		/// workbook or sheet. Each return after Excel has started first calls SetApplicationDate
		/// with the start time.
		/// </summary>
		internal DataTable ReadSheetToDataTable(string path)
		{
			if (!FileExists(path))
			{
				return null;
			}
			DataTable table = new DataTable();
			DateTime startTime = GetNow();
			Excel.Application application = GetExcelApplication(path);
			if (application == null)
			{
				return null;
			}
			if (GetWorkbookCount(GetWorkbooks(application)) == 0)
			{
				SetApplicationDate(startTime, application);
				return table;
			}
			Excel.Workbook workbook = (Excel.Workbook)GetWorkbookAt(GetWorkbooks(application), 1);
			Excel.Worksheet sheet = (Excel.Worksheet)GetSheetItem(GetWorksheets(workbook), 1);
			if (sheet == null)
			{
				SetApplicationDate(startTime, application);
				return table;
			}
			Excel.Range usedRange = (Excel.Range)GetUsedRange(sheet);
			// A one-cell used range gives a single value, which is placed in a 1-based one-cell array.
			object[,] values = ToValueArray(GetRangeValue2(usedRange));
			if (values == null)
			{
				SetApplicationDate(startTime, application);
				return null;
			}
			if (GetTotalLength(values) == 0)
			{
				SetApplicationDate(startTime, application);
				return null;
			}
			int rowCount = GetArrayLength(values, 0);
			int columnCount = GetArrayLength(values, 1);
			for (int column = 0; column < columnCount; column++)
			{
				string columnName = "";
				// Value2 arrays are 1-based, so row 1 holds the headers and column+1 maps the
				// 0-based DataTable column.
				if (GetGridValue(values, 1, column + 1) != null)
				{
					columnName = GetGridValue(values, 1, column + 1).ToString();
				}
				// Duplicate or empty names get a looked-up suffix appended until they are unique:
				// a second "Name" gets the suffix once and a third gets it twice.
				while (ContainsColumn(GetDataColumns(table), columnName))
				{
					columnName = (string)ConcatStrings(columnName, LookupString(9398));
				}
				// GetTypeHandleByToken ignores its argument and returns the string handle, so
				// every column is string-typed.
				DataColumn dataColumn = new DataColumn(columnName, ResolveTypeFromHandle(GetTypeHandleByToken(16777219)));
				AddDataColumn(GetDataColumns(table), dataColumn);
			}
			// Rows whose cells are all null are skipped, so blank lines in the used range produce
			// no empty DataRows.
			for (int row = 2; row <= rowCount; row++)
			{
				bool hasValue = false;
				for (int column = 1; column <= columnCount; column++)
				{
					if (GetGridValue(values, row, column) != null)
					{
						hasValue = true;
						break;
					}
				}
				if (!hasValue)
				{
					continue;
				}
				DataRow dataRow = (DataRow)CreateDataRow(table);
				for (int column = 1; column <= columnCount; column++)
				{
					if (GetGridValue(values, row, column) == null)
					{
						// Null cells inside a kept row become empty strings; every other value is
						// stored as its ToString text.
						SetRowValue(dataRow, column - 1, "");
					}
					else
					{
						SetRowValue(dataRow, column - 1, GetGridValue(values, row, column).ToString());
					}
				}
				AddDataRow(GetDataRows(table), dataRow);
			}
			SetApplicationDate(startTime, application);
			return table;
		}

		/// <summary>
		/// Scans the used range for cells whose text starts with a looked-up prefix and replaces
		/// each one with the image whose path is embedded in that text. Each image is hyperlinked
		/// to an embedded target when that file exists. With adjustColumns, every column that
		/// received an image is given a width derived from ValidationStatus.Timeout.
		/// </summary>
		internal void ApplySheetFormatting(Excel._Worksheet sheet, bool adjustColumns)
		{
			ActivateSheet(sheet);
			Excel.Range usedRange = (Excel.Range)GetUsedRange(sheet);
			object[,] values = (object[,])GetRangeValue2(usedRange);
			// The used range may start below or right of A1; firstRow and firstColumn turn array
			// positions back into sheet addresses.
			int firstRow = GetRangeRow(usedRange);
			int firstColumn = GetRangeColumn(usedRange);
			int rowCount = GetArrayLength(values, 0);
			int columnCount = GetArrayLength(values, 1);
			List<string> imageColumns = new List<string>();
			for (int row = 1; row <= rowCount; row++)
			{
				for (int column = 1; column <= columnCount; column++)
				{
					if (GetGridValue(values, row, column) == null)
					{
						continue;
					}
					string text = GetGridValue(values, row, column).ToString();
					if (!StartsWithText(text, LookupString(4012)))
					{
						continue;
					}
					// Cuts at the first looked-up marker and then drops the first five characters;
					// what remains is taken as the image path.
					string imagePath = (string)RemoveFrom(text, IndexOfText(text, LookupString(4072)));
					imagePath = (string)SubstringFrom(imagePath, 5);
					// Array column 1 is firstColumn, so a used range starting at column B (2) maps
					// array column 3 to column 4, which is "D".
					string columnName = NumberToColumnName(firstColumn + column - 1);
					// Each column name is stored once and widened at the end.
					if (!imageColumns.Contains(columnName))
					{
						imageColumns.Add(columnName);
					}
					string linkPath = "";
					if (IndexOfText(text, LookupString(315746)) != -1)
					{
						// The target starts six characters after the link marker and ends before
						// another looked-up marker; if no file exists there, linkPath stays empty.
						string target = (string)SubstringFrom(text, IndexOfText(text, LookupString(315746)) + 6);
						target = (string)RemoveFrom(target, IndexOfText(target, LookupString(4054)));
						if (FileExists(target))
						{
							linkPath = target;
						}
					}
					int sheetRow = firstRow + row - 1;
					string cellAddress = (string)ConcatStrings(columnName, sheetRow.ToString());
					// IsStrict selects Shapes.AddPicture over Pictures.Insert; both clear the cell
					// and attach the hyperlink.
					if (BiVynccGWXvtW0PT1Ku.ValidationStatus.IsStrict)
					{
						InsertShapeWithLink(sheet, cellAddress, imagePath, linkPath);
					}
					else
					{
						InsertPictureWithLink(sheet, cellAddress, imagePath, linkPath);
					}
				}
			}
			if (!adjustColumns)
			{
				return;
			}
			// The width is 15 by default, or Timeout/8 with integer division when Timeout exceeds
			// 30, plus one: Timeout 200 gives 26, and Timeout 30 or less gives 16.
			int columnWidth = 15;
			try
			{
				if (BiVynccGWXvtW0PT1Ku.ValidationStatus.Timeout > 30)
				{
					columnWidth = ToInt(BiVynccGWXvtW0PT1Ku.ValidationStatus.Timeout / 8);
				}
				columnWidth++;
			}
			catch
			{
			}
			foreach (string column in imageColumns)
			{
				// The column name sits on both sides of the looked-up separator, forming the
				// address of the whole column.
				SetColumnWidth((Excel.Range)GetRangeItem(GetSheetColumns(sheet), ConcatAddress(column, LookupString(4224), column), Type.Missing), columnWidth);
			}
		}

		/// <summary>
		/// Places an image file over a cell with Pictures.Insert and attaches a hyperlink to it; a
		/// missing image file is reported and nothing on the sheet changes.
		/// </summary>
		internal void InsertPictureWithLink(Excel._Worksheet sheet, string address, string imagePath, string linkPath)
		{
			if (!FileExists(imagePath))
			{
				DisplayError(ConcatAddress(LookupString(315762), imagePath, LookupString(315772)));
				return;
			}
			// 92 is kept only if reading RetryLimit throws; otherwise the height is 82% of
			// RetryLimit, rounded, so 150 gives 123.
			int rowHeight = 92;
			try
			{
				rowHeight = ToIntRounded(BiVynccGWXvtW0PT1Ku.ValidationStatus.RetryLimit * 0.82);
			}
			catch
			{
			}
			Excel.Range cell = (Excel.Range)GetRange(sheet, address, Missing.Value);
			// Clears the cell so that the marker text does not show under the picture.
			SetRangeValue2(cell, null);
			SetRowHeight(cell, rowHeight);
			try
			{
				SelectRange(cell);
				Excel.Pictures pictures = (Excel.Pictures)GetPictures(sheet, Missing.Value);
				Excel.Picture picture = (Excel.Picture)InsertPicture(pictures, imagePath, Missing.Value);
				// Offsets of 3 and 4 points keep the picture just inside the cell's top-left
				// corner.
				SetPictureLeft(picture, (double)GetRangeLeft(cell) + 3.0);
				SetPictureTop(picture, (double)GetRangeTop(cell) + 4.0);
				// The hyperlink is anchored to the picture's first shape; linkPath may be empty,
				// and any COM error is reported with its message.
				AddHyperlink(GetRangeHyperlinks(cell), GetShapeRangeItem(GetPictureShapeRange(picture), 1), linkPath, Type.Missing, LookupString(315786), Type.Missing);
			}
			catch (Exception ex)
			{
				DisplayError(ConcatStrings(LookupString(315800), GetExceptionMessage(ex)));
			}
		}

		/// <summary>
		/// Same result as InsertPictureWithLink but through Shapes.AddPicture. Here the row height
		/// is set inside the try, so a failing RetryLimit read is reported instead of falling back
		/// to 92.
		/// </summary>
		internal void InsertShapeWithLink(Excel._Worksheet sheet, string address, string imagePath, string linkPath)
		{
			if (!FileExists(imagePath))
			{
				DisplayError(ConcatAddress(LookupString(315762), imagePath, LookupString(315772)));
				return;
			}
			Excel.Range cell = (Excel.Range)GetRange(sheet, address, Type.Missing);
			SetRangeValue2(cell, null);
			try
			{
				SetRowHeight(cell, ToIntRounded(BiVynccGWXvtW0PT1Ku.ValidationStatus.RetryLimit * 0.82));
				SelectRange(cell);
				float left = ToSingle(GetRangeLeft(cell)) + 3f;
				float top = ToSingle(GetRangeTop(cell)) + 4f;
				float width = -1f;
				float height = -1f;
				// linkToFile false with saveWithDocument true embeds the image, and a width and
				// height of -1 keep its own size.
				Excel.Shape shape = (Excel.Shape)AddPicture2(GetShapes(sheet), imagePath, MsoTriState.msoFalse, MsoTriState.msoTrue, left, top, width, height);
				AddHyperlink(GetRangeHyperlinks(cell), shape, linkPath, Type.Missing, LookupString(315786), Type.Missing);
			}
			catch (Exception ex)
			{
				DisplayError(ConcatStrings(LookupString(315842), GetExceptionMessage(ex)));
			}
		}

		/// <summary>
		/// Starts Excel through up to three helpers in turn, stopping at the first that returns an
		/// application, and opens path in it. With visible true Excel is shown before opening; with
		/// false it is hidden after opening. On failure the collected errors are shown, a status
		/// line is logged and null is returned.
		/// </summary>
		internal Excel.Workbook OpenWorkbook(string path, bool visible)
		{
			Excel.Workbooks workbooks = null;
			string errors = "";
			Excel.Application application = CreateApplication(ref errors);
			if (application != null)
			{
				workbooks = (Excel.Workbooks)GetWorkbooks(application);
			}
			else
			{
				Excel._Application startedApplication = StartApplication(ref errors);
				if (startedApplication != null)
				{
					workbooks = (Excel.Workbooks)GetWorkbooks(startedApplication);
				}
				else
				{
					Excel.ApplicationClass applicationClass = TryCreateApplication(ref errors);
					if (applicationClass != null)
					{
						workbooks = (Excel.Workbooks)GetApplicationWorkbooks(applicationClass);
					}
				}
			}
			if (workbooks != null)
			{
				if (visible)
				{
					SetApplicationVisible(GetWorkbooksApplication(workbooks), true);
				}
				try
				{
					OpenWorkbookFile(workbooks, path, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue);
					// The first workbook of the application that owns workbooks is taken as the
					// result.
					Excel.Workbook workbook = (Excel.Workbook)GetWorkbookAt(GetWorkbooks(GetWorkbooksApplication(workbooks)), 1);
					if (!visible)
					{
						SetApplicationVisible(GetWorkbooksApplication(workbooks), false);
					}
					return workbook;
				}
				catch (Exception ex)
				{
					// The open failure is appended to the start errors so that one message covers
					// all of them.
					errors = (string)ConcatFour(errors, messageSeparator, LookupString(9416), GetExceptionMessage(ex));
				}
			}
			if (GetStringLength(errors) > 0)
			{
				ShowMessage(errors);
			}
			// Reached only when no workbook was returned.
			ShowStatus(LookupString(315886), 100, 7);
			return null;
		}

		/// <summary>
		/// Starts Excel through the same chain as OpenWorkbook and always adds a new
		/// single-worksheet workbook; it never searches for an already open one. Returns null after
		/// reporting when all start attempts fail.
		/// </summary>
		internal Excel._Workbook GetOrOpenWorkbook()
		{
			Excel.Workbooks workbooks = null;
			string errors = "";
			Excel.Application application = CreateApplication(ref errors);
			if (application != null)
			{
				workbooks = (Excel.Workbooks)GetWorkbooks(application);
			}
			else
			{
				Excel._Application startedApplication = StartApplication(ref errors);
				if (startedApplication != null)
				{
					workbooks = (Excel.Workbooks)GetWorkbooks(startedApplication);
				}
				else
				{
					Excel.ApplicationClass applicationClass = TryCreateApplication(ref errors);
					if (applicationClass != null)
					{
						workbooks = (Excel.Workbooks)GetApplicationWorkbooks(applicationClass);
					}
				}
			}
			if (workbooks != null)
			{
				return (Excel._Workbook)AddWorkbook(workbooks, Excel.XlWBATemplate.xlWBATWorksheet);
			}
			if (GetStringLength(errors) > 0)
			{
				ShowMessage(errors);
			}
			ShowStatus(LookupString(315886), 100, 7);
			return null;
		}

		/// <summary>
		/// Opens path hidden, and if that fails opens a copy of the file saved under the other of
		/// two looked-up extensions. An existing file at the copy path is opened as it is, not
		/// overwritten. Returns the Excel application that holds the workbook.
		/// </summary>
		internal Excel.Application GetExcelApplication(string path)
		{
			Excel.Workbook workbook = OpenWorkbook(path, false);
			if (workbook == null)
			{
				string[] parts = (string[])GetFileParts(path);
				string extension = "";
				// The third element from ParseSearchPattern is lower-cased and compared with the
				// first extension; any other value selects that first extension.
				if (IsStringEqual(ToLowerValue(parts[2]), LookupString(272214)))
				{
					extension = (string)LookupString(77674);
				}
				else
				{
					extension = (string)LookupString(272214);
				}
				// Replaces everything from the last '.' of the path, so the path must contain a
				// dot.
				string copyPath = (string)ConcatStrings(RemoveFrom(path, LastIndexOfChar(path, '.')), extension);
				if (!FileExists(copyPath))
				{
					CopyFile(path, copyPath);
				}
				workbook = OpenWorkbook(copyPath, false);
			}
			if (workbook == null)
			{
				return null;
			}
			return (Excel.Application)GetWorkbookApplication(workbook);
		}

		/// <summary>
		/// Makes two attempts at new ApplicationClass; each failure appends the separator, a
		/// looked-up label and the exception message to errors. Returns null when both attempts
		/// fail.
		/// </summary>
		internal Excel.Application CreateApplication(ref string errors)
		{
			Excel.Application application = null;
			try
			{
				application = new Excel.ApplicationClass();
			}
			catch (Exception ex)
			{
				errors = (string)ConcatFour(errors, messageSeparator, LookupString(2684), GetExceptionMessage(ex));
			}
			if (application == null)
			{
				try
				{
					application = new Excel.ApplicationClass();
				}
				catch (Exception ex)
				{
					errors = (string)ConcatFour(errors, messageSeparator, LookupString(2684), GetExceptionMessage(ex));
				}
			}
			return application;
		}

		/// <summary>
		/// Same two attempts, but each has its own looked-up label, so the messages tell the
		/// attempts apart.
		/// </summary>
		internal Excel._Application StartApplication(ref string errors)
		{
			Excel._Application application = null;
			try
			{
				application = new Excel.ApplicationClass();
			}
			catch (Exception ex)
			{
				errors = (string)ConcatFour(errors, messageSeparator, LookupString(9404), GetExceptionMessage(ex));
			}
			if (application == null)
			{
				try
				{
					application = new Excel.ApplicationClass();
				}
				catch (Exception ex)
				{
					errors = (string)ConcatFour(errors, messageSeparator, LookupString(9410), GetExceptionMessage(ex));
				}
			}
			return application;
		}

		/// <summary>
		/// A single attempt; in the chain used by OpenWorkbook this is the fifth try to create
		/// Excel.
		/// </summary>
		internal Excel.ApplicationClass TryCreateApplication(ref string errors)
		{
			Excel.ApplicationClass application = null;
			try
			{
				application = new Excel.ApplicationClass();
			}
			catch (Exception ex)
			{
				errors = (string)ConcatFour(errors, messageSeparator, LookupString(9416), GetExceptionMessage(ex));
			}
			return application;
		}

		/// <summary>
		/// Shows prefix plus message, unless message contains a looked-up marker; in that case a
		/// fixed looked-up text replaces prefix.
		/// </summary>
		internal void AppendMessage(string message, string prefix)
		{
			if (IndexOfText(message, LookupString(315898)) == -1)
			{
				ShowMessage(ConcatStrings(prefix, message));
				return;
			}
			string text = (string)ConcatStrings(LookupString(315932), message);
			ShowMessage(text);
		}

		/// <summary>
		/// Passes startTime, false and a looked-up process name to
		/// ShellHelper.KillProcessesStartedBefore. ExportGridToExcel and ReadSheetToDataTable call
		/// it with a time taken before they started Excel.
		/// </summary>
		internal void SetApplicationDate(DateTime startTime, Excel.Application application)
		{
			SetDateValue(startTime, false, LookupString(316166));
		}

		/// <summary>
		/// Same helper with the current time and true.
		/// </summary>
		internal void SetCurrentDate()
		{
			SetDateValue(GetNow(), true, LookupString(316166));
		}

		/// <summary>
		/// Releases one COM reference and forces a collection; errors are swallowed, so this never
		/// throws.
		/// </summary>
		private void ReleaseObject(object comObject)
		{
			try
			{
				ReleaseComObject(comObject);
				CollectGarbage();
			}
			catch
			{
			}
		}

		/// <summary>
		/// True when a looked-up ProgID is registered, because GetTypeFromProgID returns null for
		/// an unknown ProgID.
		/// </summary>
		internal bool IsExcelInstalled()
		{
			Type excelType = GetTypeFromProgId(LookupString(316180));
			return IsNotSameType(excelType, null);
		}

		/// <summary>
		/// Checks three registry keys under HKEY_LOCAL_MACHINE in order; for the first whose
		/// install-path value plus a looked-up file name exists on disk, returns 3, 7 or 10.
		/// Returns 0 when none matches.
		/// </summary>
		internal int GetExcelVersion()
		{
			RegistryKey root = Registry.LocalMachine;
			RegistryKey firstKey = (RegistryKey)OpenSubKey2(root, LookupString(316218));
			RegistryKey secondKey = (RegistryKey)OpenSubKey2(root, LookupString(316330));
			RegistryKey thirdKey = (RegistryKey)OpenSubKey2(root, LookupString(316442));
			if (firstKey != null)
			{
				string installPath = GetRegistryValue(firstKey, LookupString(310776)).ToString();
				if (FileExists(ConcatStrings(installPath, LookupString(316554))))
				{
					return 3;
				}
			}
			if (secondKey != null)
			{
				string installPath = GetRegistryValue(secondKey, LookupString(310776)).ToString();
				if (FileExists(ConcatStrings(installPath, LookupString(316554))))
				{
					return 7;
				}
			}
			if (thirdKey != null)
			{
				string installPath = GetRegistryValue(thirdKey, LookupString(310776)).ToString();
				if (FileExists(ConcatStrings(installPath, LookupString(316554))))
				{
					return 10;
				}
			}
			return 0;
		}

		/// <summary>
		/// messageSeparator and missingValue are set here, before any export method reads them.
		/// </summary>
		public ExcelExporter()
		{
			InitializeLibrary();
			messageSeparator = LookupString(316576);
			missingValue = Missing.Value;
		}

		static ExcelExporter()
		{
			InitializeStatics();
		}

		internal static object TrimValue(object text)
		{
			return ((string)text).Trim();
		}

		internal static object ToUpperValue(object text)
		{
			return ((string)text).ToUpper();
		}

		/// <summary>
		/// ColumnNameToNumber uses this to choose integer parsing.
		/// </summary>
		internal static bool IsBlankValue(object text)
		{
			return ValueComparison.TextFileHelper.IsNumericText(text);
		}

		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		internal static char GetCharAt(object text, int index)
		{
			return ((string)text)[index];
		}

		/// <summary>
		/// ColumnNameToNumber uses this to decide whether to report an unresolved name.
		/// </summary>
		internal static bool IsNumericText(object text)
		{
			return ValueComparison.TextFileHelper.HasWideChar(text);
		}

		internal static object LookupString(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static void ShowMessage(object message)
		{
			ErrorReporting.ErrorLogger.ReportNoStack(message);
		}

		/// <summary>
		/// BitConverter returns four bytes in machine order; NumberToColumnName reads only byte 0.
		/// </summary>
		internal static object ToByteArray(int value)
		{
			return BitConverter.GetBytes(value);
		}

		internal static char ToChar(int value)
		{
			// Convert.ToChar throws for negative values and for values above 65535.
			return Convert.ToChar(value);
		}

		internal static short ToShort(int value)
		{
			return Convert.ToInt16(value);
		}

		internal static int GetArrayLength(object array, int dimension)
		{
			return ((Array)array).GetLength(dimension);
		}

		internal static int GetArrayLowerBound(object array, int dimension)
		{
			return ((Array)array).GetLowerBound(dimension);
		}

		internal static int GetArrayUpperBound(object array, int dimension)
		{
			return ((Array)array).GetUpperBound(dimension);
		}

		internal static int IndexOfChar(object text, char value)
		{
			return ((string)text).IndexOf(value);
		}

		/// <summary>
		/// NormalizeGridText uses this to pick which cells to prefix.
		/// </summary>
		internal static bool IsSameText(object text, object pattern)
		{
			return ValueComparison.TextFileHelper.ContainsAllChars(text, pattern);
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static void LogError(object message)
		{
			ErrorReporting.ErrorLogger.ReportIfEnabled(message);
		}

		internal static object GetWorksheets(object workbook)
		{
			return ((Excel._Workbook)workbook).Worksheets;
		}

		internal static object GetSheetItem(object sheets, object index)
		{
			return ((Excel.Sheets)sheets)[index];
		}

		internal static object SelectRange(object range)
		{
			return ((Excel.Range)range).Select();
		}

		internal static object GetRangeFont(object range)
		{
			return ((Excel.Range)range).Font;
		}

		internal static void SetFontName(object font, object name)
		{
			((Excel.Font)font).Name = name;
		}

		internal static void SetFontSize(object font, object size)
		{
			((Excel.Font)font).Size = size;
		}

		internal static void SetRowHeight(object range, object height)
		{
			((Excel.Range)range).RowHeight = height;
		}

		internal static object GetRangeBorders(object range)
		{
			return ((Excel.Range)range).Borders;
		}

		internal static void SetBorderLineStyle(object borders, object lineStyle)
		{
			((Excel.Borders)borders).LineStyle = lineStyle;
		}

		internal static void SetBorderWeight(object borders, object weight)
		{
			((Excel.Borders)borders).Weight = weight;
		}

		internal static void SetBorderColorIndex(object borders, object colorIndex)
		{
			((Excel.Borders)borders).ColorIndex = colorIndex;
		}

		/// <summary>
		/// A Missing second argument makes first a complete address; two corners give the block
		/// between them.
		/// </summary>
		internal static object GetRange(object sheet, object first, object last)
		{
			return ((Excel._Worksheet)sheet).get_Range(first, last);
		}

		internal static bool IsStringEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		internal static object ConcatAddress(object first, object separator, object last)
		{
			return string.Concat((string)first, (string)separator, (string)last);
		}

		internal static void SetRangeValue2(object range, object value)
		{
			((Excel.Range)range).Value2 = value;
		}

		internal static object GetRangeValue2(object range)
		{
			return ((Excel.Range)range).Value2;
		}

		/// <summary>
		/// Value2 of a used range as a 1-based object[,]: a single-cell range gives a single value,
		/// which is placed in a one-cell array; an empty range gives null.
		/// </summary>
		internal static object[,] ToValueArray(object value2)
		{
			if (value2 == null || value2 is object[,])
			{
				return (object[,])value2;
			}
			object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { 1, 1 }, new int[] { 1, 1 });
			values[1, 1] = value2;
			return values;
		}

		internal static object GetGridRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		internal static int GetRowCount(object rows)
		{
			return ((DataGridViewRowCollection)rows).Count;
		}

		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// Accepts only List&lt;int&gt;; any other list type throws InvalidCastException.
		/// </summary>
		internal static int GetListCount(object list)
		{
			return ((List<int>)list).Count;
		}

		internal static object GetWorkbookApplication(object workbook)
		{
			return ((Excel._Workbook)workbook).Application;
		}

		internal static object GetApplicationSheets(object application)
		{
			return ((Excel._Application)application).Sheets;
		}

		internal static object GetGridColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}

		internal static object GetColumnAt(object columns, int index)
		{
			return ((DataGridViewColumnCollection)columns)[index];
		}

		internal static object GetColumnHeaderText(object column)
		{
			return ((DataGridViewColumn)column).HeaderText;
		}

		internal static object GetWorksheetCells(object sheet)
		{
			return ((Excel._Worksheet)sheet).Cells;
		}

		/// <summary>
		/// The Range indexer is 1-based, so [1, 1] is A1.
		/// </summary>
		internal static void SetCellValue(object cells, object row, object column, object value)
		{
			((Excel.Range)cells)[row, column] = value;
		}

		internal static bool IsRowSelected(object header)
		{
			return BiVynccGWXvtW0PT1Ku.ValidationStatus.IsValidPath(header);
		}

		internal static object GetRowAt(object rows, int index)
		{
			return ((DataGridViewRowCollection)rows)[index];
		}

		internal static object GetRowCells(object row)
		{
			return ((DataGridViewRow)row).Cells;
		}

		internal static object GetCellAt(object cells, int index)
		{
			return ((DataGridViewCellCollection)cells)[index];
		}

		internal static object GetCellValue(object cell)
		{
			return ((DataGridViewCell)cell).Value;
		}

		internal static object GetCellValueWrapped(object cell)
		{
			return BuildCellImageText(cell);
		}

		internal static object GetRangeItem(object range, object row, object column)
		{
			return ((Excel.Range)range)[row, column];
		}

		internal static bool IsComObject(object path)
		{
			return FileUtilities.FileTools.IsDriveRoot(path);
		}

		internal static void SaveWorkbookAs(object workbook, object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, Excel.XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
		{
			((Excel._Workbook)workbook).SaveAs(fileName, fileFormat, password, writeResPassword, readOnlyRecommended, createBackup, accessMode, conflictResolution, addToMru, textCodepage, textVisualLayout, local);
		}

		internal static void SaveWorkbook(object workbook)
		{
			((Excel._Workbook)workbook).Save();
		}

		internal static void QuitApplication(object application)
		{
			((Excel._Application)application).Quit();
		}

		internal static void CollectGarbage()
		{
			GC.Collect();
		}

		internal static void SetApplicationVisible(object application, bool visible)
		{
			((Excel._Application)application).Visible = visible;
		}

		internal static object AddSheet(object sheets, object before, object after, object count, object type)
		{
			return ((Excel.Sheets)sheets).Add(before, after, count, type);
		}

		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		internal static object GetWorkbooks(object application)
		{
			return ((Excel._Application)application).Workbooks;
		}

		internal static int GetWorkbookCount(object workbooks)
		{
			return ((Excel.Workbooks)workbooks).Count;
		}

		internal static object GetWorkbookAt(object workbooks, object index)
		{
			return ((Excel.Workbooks)workbooks)[index];
		}

		internal static object GetUsedRange(object sheet)
		{
			return ((Excel._Worksheet)sheet).UsedRange;
		}

		internal static int GetTotalLength(object array)
		{
			return ((Array)array).Length;
		}

		internal static object GetDataColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		internal static bool ContainsColumn(object columns, object name)
		{
			return ((DataColumnCollection)columns).Contains((string)name);
		}

		/// <summary>
		/// The token is ignored, and the result is always the handle of string.
		/// </summary>
		internal static RuntimeTypeHandle GetTypeHandleByToken(int token)
		{
			return typeof(string).TypeHandle;
		}

		internal static Type ResolveTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		internal static void AddDataColumn(object columns, object column)
		{
			((DataColumnCollection)columns).Add((DataColumn)column);
		}

		internal static object CreateDataRow(object table)
		{
			return ((DataTable)table).NewRow();
		}

		internal static void SetRowValue(object row, int index, object value)
		{
			((DataRow)row)[index] = value;
		}

		internal static object GetDataRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		internal static void AddDataRow(object rows, object row)
		{
			((DataRowCollection)rows).Add((DataRow)row);
		}

		internal static void ActivateSheet(object sheet)
		{
			((Excel._Worksheet)sheet).Activate();
		}

		internal static int GetRangeRow(object range)
		{
			return ((Excel.Range)range).Row;
		}

		internal static int GetRangeColumn(object range)
		{
			return ((Excel.Range)range).Column;
		}

		internal static bool StartsWithText(object text, object prefix)
		{
			return ((string)text).StartsWith((string)prefix);
		}

		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		internal static object RemoveFrom(object text, int startIndex)
		{
			return ((string)text).Remove(startIndex);
		}

		internal static object SubstringFrom(object text, int startIndex)
		{
			return ((string)text).Substring(startIndex);
		}

		/// <summary>
		/// Converting an int is an identity; integer division in the caller has already truncated.
		/// </summary>
		internal static int ToInt(int value)
		{
			return Convert.ToInt32(value);
		}

		internal static object GetSheetColumns(object sheet)
		{
			return ((Excel._Worksheet)sheet).Columns;
		}

		internal static void SetColumnWidth(object range, object width)
		{
			((Excel.Range)range).ColumnWidth = width;
		}

		internal static void DisplayError(object message)
		{
			ErrorReporting.ErrorLogger.Report(message);
		}

		/// <summary>
		/// Convert.ToInt32 rounds to the nearest integer and sends halves to even: 82.5 gives 82
		/// and 83.5 gives 84.
		/// </summary>
		internal static int ToIntRounded(double value)
		{
			return Convert.ToInt32(value);
		}

		internal static object GetPictures(object sheet, object index)
		{
			return ((Excel._Worksheet)sheet).Pictures(index);
		}

		internal static object InsertPicture(object pictures, object fileName, object converter)
		{
			return ((Excel.Pictures)pictures).Insert((string)fileName, converter);
		}

		internal static object GetRangeLeft(object range)
		{
			return ((Excel.Range)range).Left;
		}

		internal static void SetPictureLeft(object picture, double left)
		{
			((Excel.Picture)picture).Left = left;
		}

		internal static object GetRangeTop(object range)
		{
			return ((Excel.Range)range).Top;
		}

		internal static void SetPictureTop(object picture, double top)
		{
			((Excel.Picture)picture).Top = top;
		}

		internal static object GetRangeHyperlinks(object range)
		{
			return ((Excel.Range)range).Hyperlinks;
		}

		internal static object GetPictureShapeRange(object picture)
		{
			return ((Excel.Picture)picture).ShapeRange;
		}

		internal static object GetShapeRangeItem(object shapeRange, object index)
		{
			return ((Excel.ShapeRange)shapeRange).Item(index);
		}

		internal static object AddHyperlink(object hyperlinks, object anchor, object address, object subAddress, object screenTip, object textToDisplay)
		{
			return ((Excel.Hyperlinks)hyperlinks).Add(anchor, (string)address, subAddress, screenTip, textToDisplay);
		}

		internal static float ToSingle(object value)
		{
			return Convert.ToSingle(value);
		}

		internal static object GetShapes(object sheet)
		{
			return ((Excel._Worksheet)sheet).Shapes;
		}

		/// <summary>
		/// Arguments map in order to Shapes.AddPicture, with the file name cast to string.
		/// </summary>
		internal static object AddPicture2(object shapes, object fileName, MsoTriState linkToFile, MsoTriState saveWithDocument, float left, float top, float width, float height)
		{
			return ((Excel.Shapes)shapes).AddPicture((string)fileName, linkToFile, saveWithDocument, left, top, width, height);
		}

		internal static object GetApplicationWorkbooks(object application)
		{
			return ((Excel.ApplicationClass)application).Workbooks;
		}

		internal static object GetWorkbooksApplication(object workbooks)
		{
			return ((Excel.Workbooks)workbooks).Application;
		}

		/// <summary>
		/// Forwards all fifteen arguments, in order, to Workbooks.Open.
		/// </summary>
		internal static object OpenWorkbookFile(object workbooks, object fileName, object updateLinks, object readOnly, object format, object password, object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter, object addToMru, object local, object corruptLoad)
		{
			return ((Excel.Workbooks)workbooks).Open((string)fileName, updateLinks, readOnly, format, password, writeResPassword, ignoreReadOnlyRecommended, origin, delimiter, editable, notify, converter, addToMru, local, corruptLoad);
		}

		/// <summary>
		/// Builds error entries as previous text, separator, label and message.
		/// </summary>
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static void ShowStatus(object message, int width, int duration)
		{
			Toolkit.Reporting.Workspace2.LogThrottled(message, width, duration);
		}

		internal static object AddWorkbook(object workbooks, object template)
		{
			return ((Excel.Workbooks)workbooks).Add(template);
		}

		internal static object GetFileParts(object path)
		{
			return FileUtilities.FileTools.ParseSearchPattern(path);
		}

		internal static object ToLowerValue(object text)
		{
			return ((string)text).ToLower();
		}

		internal static int LastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		internal static void CopyFile(object source, object destination)
		{
			File.Copy((string)source, (string)destination);
		}

		/// <summary>
		/// Forwards to KillProcessesStartedBefore and returns its int result.
		/// </summary>
		internal static int SetDateValue(DateTime time, bool flag, object processName)
		{
			return AppHelpers.ShellHelper.KillProcessesStartedBefore(time, flag, processName);
		}

		/// <summary>
		/// Marshal.ReleaseComObject returns the remaining reference count.
		/// </summary>
		internal static int ReleaseComObject(object comObject)
		{
			return Marshal.ReleaseComObject(comObject);
		}

		internal static Type GetTypeFromProgId(object progId)
		{
			return Type.GetTypeFromProgID((string)progId);
		}

		internal static bool IsNotSameType(Type first, Type second)
		{
			return first != second;
		}

		internal static object OpenSubKey2(object key, object name)
		{
			return ((RegistryKey)key).OpenSubKey((string)name);
		}

		internal static object GetRegistryValue(object key, object name)
		{
			return ((RegistryKey)key).GetValue((string)name);
		}

		internal static void InitializeLibrary()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		internal static void InitializeStatics()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
