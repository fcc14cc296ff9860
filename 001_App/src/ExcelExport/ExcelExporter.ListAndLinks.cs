/*
 * Scans a worksheet's used range for cells whose text matches a resource-string pattern and takes
 * an image path and an optional link path out of that text. Each such cell is then cleared and a
 * picture, hyperlinked to the link path, is placed over it. AppConfig.ExportOptions.px5DyvnPXJ
 * chooses between the Pictures.Insert route and the Shapes.AddPicture route. After the scan, every
 * column that received a picture gets one shared width. The remaining members are one-line static
 * wrappers, most of which cast object arguments to strings, processes, registry keys or Excel
 * interop types and forward to the framework call, so a wrong argument type surfaces as an
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace ExcelExport
{
    internal partial class ExcelExporter
    {
        /// <summary>
        /// Stores Missing.Value in missingArg; COM interop accepts that value in place of an
        /// omitted optional argument.
        /// </summary>
        public ExcelExporter()
        {
            missingArg = System.Reflection.Missing.Value;
        }

        /// <summary>
        /// Walks every cell of the used range and replaces matching cells with hyperlinked
        /// pictures, then widens the affected columns; failures inside either insert method are
        /// reported in a message box and do not stop the loop.
        /// </summary>
        internal void ExportListToSheet(_Worksheet sheet)
        {
            Range usedRange;
            object[,] values;
            int rowCount;
            int columnCount;
            List<string> columns;
            int row;
            int column;
            string cellText;
            string imagePath;
            string columnName;
            string linkPath;
            string candidatePath;
            int columnWidth;

            sheet.Activate();
            usedRange = sheet.UsedRange;
            // Value2 of a multi-cell range is a 1-based object[,], so the loops below run from 1
            // to GetUpperBound inclusive. A single-cell used range returns a scalar instead, which
            // is placed into a 1-based 1-by-1 array here; an empty sheet returns null.
            values = ToValueArray(usedRange.Value2);
            if (values == null) return;
            rowCount = values.GetUpperBound(0);
            columnCount = values.GetUpperBound(1);
            columns = new List<string>();

            for (row = 1; row <= rowCount; row++)
            {
                for (column = 1; column <= columnCount; column++)
                {
                    // Empty cells come back as null in Value2 and are skipped before ToString is
                    // called.
                    if (values[row, column] == null) continue;

                    cellText = values[row, column].ToString();
                    // Only cells whose text passes MatchesText against resource string 9262 are
                    // turned into pictures; all other text is left untouched.
                    if (!MatchesText(cellText, GetResourceString(9262))) continue;

                    // The image path is the text before the first occurrence of resource string
                    // 9322, with its first five characters then dropped.
                    imagePath = cellText.Remove(cellText.IndexOf((string)GetResourceString(9322)));
                    imagePath = imagePath.Substring(5);

                    // Each column name is recorded once, so the width pass below touches each
                    // picture column a single time however many rows it has.
                    columnName = (string)GetColumnName(column);
                    if (!columns.Contains(columnName))
                    {
                        columns.Add(columnName);
                    }

                    // The link path stays empty unless a marker is found and the named file
                    // exists, so a hyperlink is still added, just with an empty address.
                    linkPath = "";
                    if (cellText.IndexOf((string)GetResourceString(10020)) != -1)
                    {
                        // The candidate starts six characters past the first occurrence of
                        // resource string 10020 and ends before the first later occurrence of
                        // resource string 9304.
                        candidatePath = cellText.Substring(cellText.IndexOf((string)GetResourceString(10020)) + 6);
                        candidatePath = candidatePath.Remove(candidatePath.IndexOf((string)GetResourceString(9304)));
                        if (File.Exists(candidatePath))
                        {
                            linkPath = candidatePath;
                        }
                    }

                    // px5DyvnPXJ selects the Shapes.AddPicture route; otherwise Pictures.Insert is
                    // used, and both receive an A1-style address such as "C4" for column name "C"
                    // and row 4.
                    if (AppConfig.ExportOptions.px5DyvnPXJ)
                    {
                        InsertShapeLink(sheet, columnName + row.ToString(), imagePath, linkPath);
                    }
                    else
                    {
                        InsertImageLink(sheet, columnName + row.ToString(), imagePath, linkPath);
                    }
                }
            }

            // The width is 15 unless T3sDHFuq2q is above 30, in which case it becomes that value
            // divided by 8; in both cases one is added, so 80 gives 10 then 11 and the default
            // gives 16. If the conversion throws, the catch leaves 15 without the increment.
            columnWidth = 15;
            try
            {
                if (AppConfig.ExportOptions.T3sDHFuq2q > 30)
                {
                    columnWidth = Convert.ToInt32(AppConfig.ExportOptions.T3sDHFuq2q / 8);
                }
                columnWidth++;
            }
            catch { }

            foreach (string name in columns)
            {
                // The range string puts the same column name on both sides of resource string
                // 9676, so each call sets the width of one whole column.
                sheet.Columns.get_Range(name + (string)GetResourceString(9676) + name, Type.Missing).ColumnWidth = columnWidth;
            }
        }

        /// <summary>
        /// A missing image file produces a message and an early return, so the cell keeps its text.
        /// </summary>
        internal void InsertImageLink(_Worksheet sheet, string address, string imagePath, string linkPath)
        {
            int width;
            Range cell;
            Pictures pictures;
            Picture picture;

            if (!File.Exists(imagePath))
            {
                System.Windows.Forms.MessageBox.Show((string)GetResourceString(10036) + imagePath + (string)GetResourceString(10046));
                return;
            }

            // The fallback width of 92 applies only when scaling jkPDSYGZ75 throws; otherwise the
            // width is that option times 0.82, rounded by Convert.ToInt32, so 100 gives 82.
            width = 92;
            try
            {
                width = Convert.ToInt32(AppConfig.ExportOptions.jkPDSYGZ75 * 0.82);
            }
            catch
            {
            }

            cell = sheet.get_Range(address, Type.Missing);
            // Clearing the value keeps the cell's text from showing under the picture.
            cell.Value2 = null;
            cell.ColumnWidth = width;

            try
            {
                cell.Select();
                pictures = (Pictures)sheet.Pictures(Type.Missing);
                picture = pictures.Insert(imagePath, Type.Missing);
                // The picture is offset 3 points right and 4 points down from the cell's top-left
                // corner so it sits inside the cell border.
                picture.Left = Convert.ToDouble(cell.Left) + 3;
                picture.Top = Convert.ToDouble(cell.Top) + 4;
                // The hyperlink is anchored on the first shape of the picture's ShapeRange, so
                // clicking the picture follows linkPath, with resource string 10060 as its screen
                // tip.
                cell.Hyperlinks.Add(picture.ShapeRange.Item(1), linkPath, Type.Missing, GetResourceString(10060), Type.Missing);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show((string)GetResourceString(10074) + ex.Message);
            }
        }

        /// <summary>
        /// Same contract as InsertImageLink, but the picture is embedded through Shapes.AddPicture.
        /// Because the width conversion sits inside the try, a failure there aborts the insert
        /// instead of falling back to a default width.
        /// </summary>
        internal void InsertShapeLink(_Worksheet sheet, string address, string imagePath, string linkPath)
        {
            Range cell;
            float left;
            float top;
            float width;
            float height;
            Microsoft.Office.Interop.Excel.Shape shape;

            if (!File.Exists(imagePath))
            {
                System.Windows.Forms.MessageBox.Show((string)GetResourceString(10036) + imagePath + (string)GetResourceString(10046));
                return;
            }

            cell = sheet.get_Range(address, Type.Missing);
            cell.Value2 = null;

            try
            {
                cell.ColumnWidth = Convert.ToInt32(AppConfig.ExportOptions.jkPDSYGZ75 * 0.82);
                cell.Select();
                left = Convert.ToSingle(cell.Left) + 3;
                top = Convert.ToSingle(cell.Top) + 4;
                width = -1;
                height = -1;
                // Passing msoFalse for LinkToFile and msoTrue for SaveWithDocument embeds a copy
                // of the image, and width and height of -1 keep the image's own size.
                shape = sheet.Shapes.AddPicture(imagePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, left, top, width, height);
                cell.Hyperlinks.Add(shape, linkPath, Type.Missing, GetResourceString(10060), Type.Missing);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show((string)GetResourceString(10116) + ex.Message);
            }
        }

        /// <summary>
        /// Returns the localized text for an id as object, which is why call sites cast the result
        /// to string.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return Localization.StringTable.GetString(id);
        }

        /// <summary>
        /// Returns -1 when value does not occur in text.
        /// </summary>
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Blocks until the user closes the box and returns which button was pressed.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessage(object text, object caption)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// Returns a Process[] typed as object; an empty array means no process with that name is
        /// running.
        /// </summary>
        internal static object GetProcessesByName(object name)
        {
            return System.Diagnostics.Process.GetProcessesByName((string)name);
        }

        internal static DateTime GetProcessStartTime(object process)
        {
            return ((System.Diagnostics.Process)process).StartTime;
        }

        /// <summary>
        /// Negative, zero or positive as first is earlier than, equal to, or later than second.
        /// </summary>
        internal static int CompareDateTimes(DateTime first, DateTime second)
        {
            return DateTime.Compare(first, second);
        }

        internal static void KillProcess(object process)
        {
            ((System.Diagnostics.Process)process).Kill();
        }

        /// <summary>
        /// Collection queues finalizers, and they run only once WaitForFinalizers is called
        /// afterwards, so the two are used in that order.
        /// </summary>
        internal static void CollectGarbage()
        {
            GC.Collect();
        }

        internal static void WaitForFinalizers()
        {
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Returns the runtime callable wrapper's remaining reference count after the decrement.
        /// </summary>
        internal static int ReleaseComObject2(object comObject)
        {
            return Marshal.ReleaseComObject(comObject);
        }

        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// ToUpper and ToLower follow the current culture, so results can differ between machines.
        /// </summary>
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        internal static bool IsEmptyObject(object value)
        {
            return DrawingTables.CurveFileHelper.jchHS3PwSJ9(value);
        }

        /// <summary>
        /// Throws FormatException for text that is not an integer, and OverflowException outside
        /// the Int32 range.
        /// </summary>
        internal static int ToInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        internal static char GetCharAt(object text, int index)
        {
            return ((string)text)[index];
        }

        internal static bool IsBlankText(object value)
        {
            return DrawingTables.CurveFileHelper.eThHSTtAODo(value);
        }

        internal static void ReleaseValue(object value)
        {
            ComReleaser.ComHelper.jx9HCiSUKLL(value);
        }

        internal static object ToByteArray(int value)
        {
            return BitConverter.GetBytes(value);
        }

        internal static char ToCharValue(int value)
        {
            return Convert.ToChar(value);
        }

        /// <summary>
        /// Throws OverflowException for values outside -32768 to 32767.
        /// </summary>
        internal static short ToShortValue(int value)
        {
            return Convert.ToInt16(value);
        }

        /// <summary>
        /// Returns null when no COM class is registered under that ProgID.
        /// </summary>
        internal static Type GetComTypeByProgId(object progId)
        {
            return Type.GetTypeFromProgID((string)progId);
        }

        /// <summary>
        /// Returns null when the subkey does not exist, and GetRegistryValue likewise returns null
        /// for a missing value.
        /// </summary>
        internal static object OpenRegistrySubKey(object key, object name)
        {
            return ((Microsoft.Win32.RegistryKey)key).OpenSubKey((string)name);
        }

        internal static object GetRegistryValue(object key, object name)
        {
            return ((Microsoft.Win32.RegistryKey)key).GetValue((string)name);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static object GetTempFolder()
        {
            return Path.GetTempPath();
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object GetSubstring(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        internal static object GetExcelApplication(object application)
        {
            return ((_Application)application).Application;
        }

        internal static object GetWorkbooks(object application)
        {
            return ((_Application)application).Workbooks;
        }

        /// <summary>
        /// Only fileName is cast; every other argument passes through unchanged, so Missing.Value
        /// can stand in for any optional parameter.
        /// </summary>
        internal static object OpenWorkbook(object workbooks, object fileName, object updateLinks, object readOnly, object format, object password, object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            return ((Workbooks)workbooks).Open((string)fileName, updateLinks, readOnly, format, password, writeResPassword, ignoreReadOnlyRecommended, origin, delimiter, editable, notify, converter, addToMru, local, corruptLoad);
        }

        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Uses ordinal string equality, so two nulls compare equal and case matters.
        /// </summary>
        internal static bool TextEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static object RemoveFromIndex(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        /// <summary>
        /// Throws IOException if the destination already exists, because this overload does not
        /// overwrite.
        /// </summary>
        internal static void CopyFile(object source, object destination)
        {
            File.Copy((string)source, (string)destination);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void SetApplicationVisible(object application, bool visible)
        {
            ((ApplicationClass)application).Visible = visible;
        }

        internal static object GetApplicationObject(object application)
        {
            return ((ApplicationClass)application).Application;
        }

        internal static object GetWorkbooksObject(object application)
        {
            return ((ApplicationClass)application).Workbooks;
        }

        /// <summary>
        /// The Workbooks indexer takes either a 1-based position or a workbook name.
        /// </summary>
        internal static object GetWorkbookByIndex(object workbooks, object index)
        {
            return ((Workbooks)workbooks)[index];
        }

        internal static void SetVisible(object application, bool visible)
        {
            ((_Application)application).Visible = visible;
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object AddWorkbook(object workbooks, object template)
        {
            return ((Workbooks)workbooks).Add(template);
        }

        internal static object GetSheets(object application)
        {
            return ((ApplicationClass)application).Sheets;
        }
    }
}
