/*
 * Builds a key/value record from a grid row or a data row. Each constructor sets defaults, turns
 * the row into a string array through a helper, and passes it to ApplyCells, which fills Key,
 * Value, IsActive, HasValue, Tags and IsHidden. The static wrappers cast their object arguments
 * and call helper or library routines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.GridHelpers;
using App.CustomProperties;
using TableTools;
using ValueComparison;

namespace App.Records
{
    internal partial class RowRecord
    {
        /// <summary>
        /// False when Key ends up empty, including when the row had fewer than two cells and Key
        /// kept its empty default.
        /// </summary>
        internal bool HasValue;
        internal object Key;
        internal object Value;
        internal bool IsActive;
        /// <summary>
        /// Starts true and is cleared only when the brace parts of Value yield no entries.
        /// </summary>
        internal bool IsHidden;
        /// <summary>
        /// Left unset when HasValue is false; otherwise holds the brace parts of Value, or Value
        /// alone when there are none.
        /// </summary>
        internal List<string> Tags;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RowRecord(DataGridViewRow c)
        {
            string[] d = default(string[]);
            HasValue = true;
            Key = "";
            Value = "";
            IsActive = true;
            IsHidden = true;
            d = (string[])ReadCells(c, true);
            ApplyCells(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RowRecord(DataRow c)
        {
            string[] d = default(string[]);
            HasValue = true;
            Key = "";
            Value = "";
            IsActive = true;
            IsHidden = true;
            d = (string[])ReadDataRowCells(c, true);
            ApplyCells(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCells(string[] c)
        {
            string text = default(string);
            // Cells past the third are ignored; with fewer than two cells, Key and Value keep
            // their empty defaults.
            if (c != null && c.Length >= 2)
            {
                Key = c[0];
                Value = NormalizeValue(c[1]);
            }
            if (c != null && c.Length >= 3)
            {
                text = c[2];
                // An empty third cell means inactive, while a missing third cell leaves IsActive
                // at its default of true.
                if (AreEqual(text, ""))
                {
                    IsActive = false;
                }
                else
                {
                    // Convert.ToBoolean accepts True or False in any letter case, so False gives
                    // false, while text such as yes throws and the empty catch leaves IsActive
                    // true.
                    try
                    {
                        IsActive = ParseBool(text);
                    }
                    catch
                    {
                    }
                }
            }
            HasValue = GetLength(Key) > 0;
            if (!HasValue)
            {
                return;
            }
            Tags = TextFileHelper.GetCurlyBraceParts(Value);
            if (Tags != null && CountTags(Tags) != 0)
            {
                return;
            }
            // With no brace parts found, Value itself becomes the single tag and the row is marked
            // visible.
            Tags.Add((string)Value);
            IsHidden = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCells(object c, bool d)
        {
            return GridHelper.ReadItemStrings(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadDataRowCells(object c, bool d)
        {
            return DataTableProcessor.ToStringArray(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NormalizeValue(object c)
        {
            return CustomPropertyReader.TrimConfigurationSuffix(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object c, object d)
        {
            // Compares as strings, so both arguments must be strings or null.
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ParseBool(object c)
        {
            return Convert.ToBoolean((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountTags(object c)
        {
            return ((List<string>)c).Count;
        }
    }
}
