/*
 * Builds a snapshot of one row from either a grid row or a data table row. Both constructors fetch
 * the row's values as a string array through helper classes and pass it to ApplyValues, which
 * reads the name, value text and error flag from positions 0, 1 and 2. A non-empty name marks the
 * row and starts extraction of curly-braced items from the value text.
 */
using System;
using System.Collections.Generic;

namespace GridRowSnapshots
{ 
    internal class DataRowSnapshot
    { 
        /// <summary>
        /// IsMarked, HasError and IsDirty start as true and keep that value unless ApplyValues
        /// changes them.
        /// </summary>
        internal bool IsMarked = true; 
        internal object CellName = ""; 
        internal object ValueText = ""; 
        internal bool HasError = true; 
        internal bool IsDirty = true; 
        internal List<string> Items;

        internal DataRowSnapshot(System.Windows.Forms.DataGridViewRow row)
        { 
            string[] values; 
            // The helper's result is cast to string[], so any other result type throws here.
            values = (string[])ResolveCellValue(row, true); 
            ApplyValues(values);
        } 
        internal DataRowSnapshot(System.Data.DataRow row)
        { 
            string[] values; 
            values = (string[])ReadDataRowValue(row, true); 
            ApplyValues(values); 
        }
        private void ApplyValues(string[] values)
        { 
            string flagText; 
            if (values != null)
            {
                // Name and value are read only when there are at least two entries; otherwise
                // CellName and ValueText stay empty strings.
                if (values.Length >= 2)
                {
                    CellName = values[0];
                    ValueText = ConvertToStringValue(values[1]); 
                }
                if (!(values.Length < 3))
                {
                    flagText = values[2]; 
                    // An empty third entry clears HasError. Text that Convert.ToBoolean rejects is
                    // swallowed, so "False" gives false but "x" leaves HasError true.
                    if (IsSameText(flagText, ""))
                        HasError = false;
                    else
                    {
                        try
                        {
                            HasError = ParseFlag(flagText);
                        }
                        catch
                        { 
                        } 
                    }
                }
            }
            // CellName is cast to string, so the row is unmarked when the name is still the empty
            // default.
            IsMarked = GetTextLength(CellName) > 0; 
            if (IsMarked)
            {
                Items = TextFileTools.TextHelpers2.ExtractCurlyBraced(ValueText); 
                // When no braced items are found, the whole value text becomes the single item and
                // IsDirty is cleared.
                if (Items == null || GetListCount(Items) == 0)
                {
                    Items.Add((string)ValueText); 
                    IsDirty = false; 
                }
            }
        }
        internal static object ResolveCellValue(object row, bool flag)
        { 
            return DataGridTools.DataGridHelper.GetRowValues(row, flag); 
        } 
        internal static object ReadDataRowValue(object row, bool flag)
        { 
            return DataTableTools.TableUtilities.ExtractRowValues(row, flag); 
        } 
        internal static object ConvertToStringValue(object value)
        { 
            return App.CustomProperties.CustomPropertyReader.TrimConfigurationSuffix(value); 
        } 
        internal static bool IsSameText(object left, object right)
        { 
            return (string)left == (string)right;
        } 
        internal static bool ParseFlag(object value)
        { 
            return Convert.ToBoolean((string)value);
        }
        internal static int GetTextLength(object value)
        { 
            return ((string)value).Length; 
        } 
        internal static int GetListCount(object list)
        { 
            return ((List<string>)list).Count; 
        }
    } 
}
