// Members that the grid toolbar and report grids call and the first commit does not hold.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>The same as SetEnabledState (keeps the tool window above the others), under the report form's name.</summary>
        internal static void SetFormVisible(object form, bool value) { SetEnabledState(form, value); }
    }
}

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        internal static void SetFormEnabled(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}

namespace swtoolbar.Properties
{
    // The grid toolbar's item images (blank placeholders, as every image here).
    internal partial class Resources
    {
        internal static Bitmap IconImage() { return Placeholder(); }
        internal static Bitmap SaveImage() { return Placeholder(); }
        internal static Bitmap OpenImage() { return Placeholder(); }
        internal static Bitmap ExportImage() { return Placeholder(); }
        internal static Bitmap RefreshImage() { return Placeholder(); }
        internal static Bitmap FilterImage() { return Placeholder(); }
        internal static Bitmap SearchImage() { return Placeholder(); }
        internal static Bitmap HelpImage() { return Placeholder(); }
        internal static Bitmap CloseImage() { return Placeholder(); }
    }
}

namespace ComHelpers
{
    internal static partial class ComHelper
    {
        internal static void Release(object value) { ProcessAutomation.WindowAutomator.ReleaseComObject(value); }
    }
}

namespace TextFileTools
{
    // The report grid's text operations under its names: the same steps as ValueComparison.TextFileHelper's
    // FindFirstMatch / SplitValue / StripTrailingMarks, which this class holds as FindPatternMatch / StripAlternatePattern.
    internal partial class TextHelpers2
    {
        internal static string TransformText(object text) { return FindPatternMatch(text); }

        /// <summary>The text's lines (CR LF, LF or CR); a one-line text gives one element.</summary>
        internal static string[] SplitLines(object text) { return ((string)text).Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None); }

        internal static string ResolveText(object text) { return StripAlternatePattern(text); }
    }
}

namespace ValueComparison
{
    internal partial class TextFileHelper
    {
        /// <summary>The text's lines (CR LF, LF or CR); a one-line text gives one element.</summary>
        internal static string[] SplitValue(object text) { return TextFileTools.TextHelpers2.SplitLines(text); }
    }
}

namespace DataGridTools
{
    internal partial class DataGridHelper
    {
        /// <summary>Writes a text into a cell's value and gives the cell back.</summary>
        internal static object SetCellText(object cell, object text)
        {
            ((DataGridViewCell)cell).Value = text;
            return cell;
        }

        /// <summary>
        /// Finds the next cell whose text holds the given text, row by row from startIndex, left to right, and makes it the
        /// grid's current (and only selected) cell. Case is ignored unless matchCase; an empty text or no match changes nothing.
        /// </summary>
        internal static bool FindText(object grid, int startIndex, object text, bool matchCase)
        {
            DataGridView view = (DataGridView)grid;
            string wanted = (string)text;
            if (view == null || string.IsNullOrEmpty(wanted))
            {
                return false;
            }
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int row = Math.Max(startIndex, 0); row < view.Rows.Count; row++)
            {
                foreach (DataGridViewCell cell in view.Rows[row].Cells)
                {
                    if (cell.Visible && cell.Value != null && cell.Value.ToString().IndexOf(wanted, comparison) != -1)
                    {
                        view.ClearSelection();
                        view.CurrentCell = cell;
                        cell.Selected = true;
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

namespace App.GridHelpers
{
    internal partial class GridHelper
    {
        internal static object StoreCellValue(object cell, object text) { return DataGridTools.DataGridHelper.SetCellText(cell, text); }
    }
}

namespace DataGridTools
{
    internal partial class DataGridHelper
    {
        /// <summary>
        /// Shows only the rows (from startIndex on) with a cell whose text holds the given text (case ignored unless
        /// matchCase); an empty text shows every row. (Its name stands in no file; written from GridReporting's search.)
        /// </summary>
        internal static void Dl9YpOdO6YK(object grid, int startIndex, object text, bool matchCase)
        {
            DataGridView view = (DataGridView)grid;
            string wanted = text == null ? "" : text.ToString();
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            view.CurrentCell = null;
            for (int row = Math.Max(startIndex, 0); row < view.Rows.Count; row++)
            {
                DataGridViewRow current = view.Rows[row];
                if (current.IsNewRow)
                {
                    continue;
                }
                bool match = wanted.Length == 0;
                foreach (DataGridViewCell cell in current.Cells)
                {
                    if (!match && cell.Value != null && cell.Value.ToString().IndexOf(wanted, comparison) != -1)
                    {
                        match = true;
                    }
                }
                current.Visible = match;
            }
        }
    }
}
