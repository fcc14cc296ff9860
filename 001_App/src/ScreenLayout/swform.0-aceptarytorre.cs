/*
 * Places a WinForms control beside another rectangle on the primary screen's working area, or
 * pulls it back onto the screen when neither side has room. Both placement methods use the same
 * rule: take the side with more free width, with ties going right, but only if the control fits
 * there. One method reads a saved toolbar position and the other reads a live anchor control. A
 * third method picks the combo box item whose number is closest to a given value.
 */
namespace ScreenLayout
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DiagnosticsLogging;
    using SolidWorksToolbar2;
    using StringResources;
    using TextFileTools;

    internal class ControlLayout
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PositionControlAtScreenEdge(object control)
        {
            try
            {
                Control target = (Control)control;
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                int screenWidth = area.Width;
                int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
                // A negative saved left edge counts as no saved position, so the code goes
                // straight to clamping.
                if (ToolbarForm.SavedLeft >= 0)
                {
                    int spaceLeft = ToolbarForm.SavedLeft;
                    // These are the free widths on each side of the saved toolbar rectangle; for
                    // example, screen width 1920, saved left 1500 and saved width 200 give 1500 on
                    // the left and 220 on the right.
                    int spaceRight = screenWidth - ToolbarForm.SavedLeft - ToolbarForm.SavedWidth;
                    // The right side is tested first, so equal space on both sides puts the
                    // control on the right, 3 pixels past the toolbar's right edge.
                    if (spaceRight >= spaceLeft && spaceRight >= target.Width)
                    {
                        target.Top = ToolbarForm.SavedTop;
                        target.Left = ToolbarForm.SavedLeft + ToolbarForm.SavedWidth + 3;
                        return;
                    }
                    // In the example, a control up to 1500 wide goes left with its right edge at x
                    // 1500, and one wider than both gaps falls through to clamping.
                    if (spaceLeft >= spaceRight && spaceLeft >= target.Width)
                    {
                        target.Top = ToolbarForm.SavedTop;
                        target.Left = ToolbarForm.SavedLeft - target.Width;
                        return;
                    }
                }
                // The fallback keeps the control's own position but clamps its top-left corner to
                // at most 100 pixels short of the right edge and 200 short of the bottom; with
                // width 1920, a Left of 1900 becomes 1820.
                target.Left = Math.Max(0, target.Left);
                target.Top = Math.Max(0, target.Top);
                target.Left = Math.Min(target.Left, screenWidth - 100);
                target.Top = Math.Min(target.Top, screenHeight - 200);
            }
            catch (Exception ex)
            {
                // Any exception, such as an argument that is not a Control, is logged after a
                // string-table prefix rather than thrown to the caller.
                DiagnosticLogger.Log(StringTable.GetString(440222) + ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AlignControlBeside(object control, object anchor)
        {
            try
            {
                Control target = (Control)control;
                Control reference = (Control)anchor;
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                int screenWidth = area.Width;
                int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
                // A null anchor skips side placement and only clamps the control onto the screen.
                if (reference != null)
                {
                    int spaceLeft = reference.Left;
                    int spaceRight = screenWidth - reference.Left - reference.Width;
                    if (spaceRight >= spaceLeft && spaceRight >= target.Width)
                    {
                        target.Top = reference.Top;
                        target.Left = reference.Left + reference.Width + 3;
                        return;
                    }
                    if (spaceLeft >= spaceRight && spaceLeft >= target.Width)
                    {
                        target.Top = reference.Top;
                        target.Left = reference.Left - target.Width;
                        return;
                    }
                }
                target.Left = Math.Max(0, target.Left);
                target.Top = Math.Max(0, target.Top);
                target.Left = Math.Min(target.Left, screenWidth - 100);
                target.Top = Math.Min(target.Top, screenHeight - 200);
            }
            catch (Exception ex)
            {
                // Unlike the toolbar variant, failures here are reported through
                // TextHelpers2.ReportError.
                TextHelpers2.ReportError(StringTable.GetString(440222) + ex.Message);
            }
        }

        /// <summary>
        /// Returns the index of the item whose numeric text is closest to value, or -1 when no item
        /// parses or every item is 1000 or more away.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FindComboIndex(ComboBox combo, string value)
        {
            int bestIndex = -1;
            double bestDistance = 1000d;
            // This parse sits outside the loop's try block, so an unparseable value throws to the
            // caller instead of returning -1.
            double targetValue = Convert.ToDouble(value);
            for (int index = 0; index < combo.Items.Count; index++)
            {
                try
                {
                    string itemText = combo.Items[index].ToString().Trim();
                    // Blank items and items that fail to parse (caught below) are skipped and the
                    // search goes on.
                    if (itemText.Length == 0)
                    {
                        continue;
                    }
                    double itemValue = Convert.ToDouble(itemText);
                    double distance = Math.Abs(targetValue - itemValue);
                    // Strict less-than keeps the earliest item on ties; for value 2.5 with items 2
                    // and 3, the index of 2 wins.
                    if (distance < bestDistance)
                    {
                        bestDistance = distance;
                        bestIndex = index;
                    }
                }
                catch (Exception)
                {
                }
            }
            return bestIndex;
        }
    }
}
