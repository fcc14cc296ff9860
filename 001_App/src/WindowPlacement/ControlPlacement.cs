/*
 * Places a control beside a reference rectangle on the primary screen's working area. The
 * reference is either ToolbarForm's saved bounds or another control, and the wider side is used if
 * the control fits there. Otherwise the control's current position is clamped onto the screen.
 * Both placement methods log and swallow failures inside their try blocks. A separate instance
 * method picks the combo-box item numerically nearest a given text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowPlacement
{
    internal class ControlPlacement
    {
        internal static void PositionControlOnScreen(object c)
        {
            Control control = (Control)c;
            try
            {
                int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                int screenHeight = workingArea.Height;

                // A negative SavedLeft skips side placement and falls to the clamp below. With
                // screen width 1920, SavedLeft 100 and SavedWidth 200, the left space is 100 and
                // the right is 1620, so a 300-wide control goes at Left 303.
                if (SolidWorksToolbar2.ToolbarForm.SavedLeft >= 0)
                {
                    int spaceLeft = SolidWorksToolbar2.ToolbarForm.SavedLeft;
                    int spaceRight = screenWidth - SolidWorksToolbar2.ToolbarForm.SavedLeft - SolidWorksToolbar2.ToolbarForm.SavedWidth;

                    if (spaceRight >= spaceLeft && spaceRight >= control.Width)
                    {
                        control.Top = SolidWorksToolbar2.ToolbarForm.SavedTop;
                        control.Left = SolidWorksToolbar2.ToolbarForm.SavedLeft + SolidWorksToolbar2.ToolbarForm.SavedWidth + 3;
                        return;
                    }

                    // Reached when the right space is smaller or too narrow; if neither side fits,
                    // the control keeps its spot and is only clamped.
                    if (spaceLeft >= spaceRight && spaceLeft >= control.Width)
                    {
                        control.Top = SolidWorksToolbar2.ToolbarForm.SavedTop;
                        control.Left = SolidWorksToolbar2.ToolbarForm.SavedLeft - control.Width;
                        return;
                    }
                }

                // Keeps Left between 0 and screen width minus 100, and Top between 0 and screen
                // height minus 200.
                control.Left = Math.Max(0, control.Left);
                control.Top = Math.Max(0, control.Top);
                control.Left = Math.Min(control.Left, screenWidth - 100);
                control.Top = Math.Min(control.Top, screenHeight - 200);
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.Log(Resources.ResourceLookup.GetString(189796) + ex.Message);
            }
        }

        /// <summary>
        /// Uses the same side choice as PositionControlOnScreen but measures from the live target
        /// control. A null target goes straight to the clamp, while an argument that is not a
        /// Control throws before the try block.
        /// </summary>
        internal static void PositionControlNearTarget(object c, object d)
        {
            Control control = (Control)c;
            Control target = (Control)d;
            try
            {
                int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                int screenHeight = workingArea.Height;

                if (target != null)
                {
                    int spaceLeft = target.Left;
                    int spaceRight = screenWidth - target.Left - target.Width;

                    if (spaceRight >= spaceLeft && spaceRight >= control.Width)
                    {
                        control.Top = target.Top;
                        // A 3-pixel gap separates the control from the target on the right; the
                        // left placement has none.
                        control.Left = target.Left + target.Width + 3;
                        return;
                    }

                    if (spaceLeft >= spaceRight && spaceLeft >= control.Width)
                    {
                        control.Top = target.Top;
                        control.Left = target.Left - control.Width;
                        return;
                    }
                }

                control.Left = Math.Max(0, control.Left);
                control.Top = Math.Max(0, control.Top);
                control.Left = Math.Min(control.Left, screenWidth - 100);
                control.Top = Math.Min(control.Top, screenHeight - 200);
            }
            catch (Exception ex)
            {
                ValueComparison.TextFileHelper.WriteLog(Resources.ResourceLookup.GetString(189796) + ex.Message);
            }
        }

        /// <summary>
        /// Returns -1 when no item lies within 1000 of the value, and ties keep the earlier item
        /// because the comparison is strict. Non-numeric text throws outside the loop, while items
        /// that fail to parse are skipped. For text 2.4 and items 1, 2, 3, the distances are 1.4,
        /// 0.4 and 0.6, so the result is index 1.
        /// </summary>
        internal int FindClosestItemIndex(ComboBox comboBox, string text)
        {
            int bestIndex = -1;
            double bestDistance = 1000;
            double target = Convert.ToDouble(text);

            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                try
                {
                    string itemText = comboBox.Items[i].ToString().Trim();
                    if (itemText.Length != 0)
                    {
                        double distance = Math.Abs(target - Convert.ToDouble(itemText));
                        if (distance < bestDistance)
                        {
                            bestDistance = distance;
                            bestIndex = i;
                        }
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
