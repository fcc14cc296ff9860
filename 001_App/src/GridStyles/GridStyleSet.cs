/*
 * Builds a set of colored cell styles for a DataGridView and, separately, advances a counter shown
 * in a label toward a limit. GridStyleSet creates each style in its constructor and stores it in
 * an object-typed field, so the static helpers cast it back to DataGridViewCellStyle before
 * setting a color. ProgressViewUpdater reads the label text as an integer and writes back the next
 * value. Once that value reaches the limit, it disables whichever of its two buttons were passed
 * in.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace GridStyles
{
    class GridStyleSet
    {
        internal object ErrorCellStyle;
        internal object NormalCellStyle;
        internal object DisabledCellStyle;
        internal object WarningCellStyle;
        internal object LinkCellStyle;
        internal object InfoCellStyle;
        internal object SuccessCellStyle;
        /// <summary>
        /// Each style gets only a background color, except LinkCellStyle, which gets blue text and
        /// keeps the default background.
        /// </summary>
        internal GridStyleSet()
        {
            ErrorCellStyle = new DataGridViewCellStyle();
            SetBackColor(ErrorCellStyle, MakeColor(255, 230, 230));
            NormalCellStyle = new DataGridViewCellStyle();
            SetBackColor(NormalCellStyle, MakeColor(255, 255, 255));
            DisabledCellStyle = new DataGridViewCellStyle();
            SetBackColor(DisabledCellStyle, MakeColor(230, 230, 230));
            WarningCellStyle = new DataGridViewCellStyle();
            SetBackColor(WarningCellStyle, MakeColor(240, 230, 140));
            LinkCellStyle = new DataGridViewCellStyle();
            SetForeColor(LinkCellStyle, System.Drawing.Color.Blue);
            InfoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            SetBackColor(InfoCellStyle, MakeColor(235, 255, 255));
            SuccessCellStyle = new DataGridViewCellStyle();
            SetBackColor(SuccessCellStyle, MakeColor(192, 255, 192));
        }
        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            // Alpha is 255, so every color is opaque; a component outside 0–255 throws
            // ArgumentException.
            return System.Drawing.Color.FromArgb(red, green, blue);
        }
        internal static void SetBackColor(object style, System.Drawing.Color color)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).BackColor = color;
        }
        internal static void SetForeColor(object style, System.Drawing.Color color)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).ForeColor = color;
        }
    }
}
namespace ProgressView
{
    class ProgressViewUpdater
    {
        /// <summary>
        /// With label text "4" and maximum 5, the label becomes "5" and, since 5 is not below 5,
        /// the buttons are disabled. With "3", it becomes "4" and the method returns early.
        /// </summary>
        internal static void UpdateProgressView(ref Label countLabel, int maximum, ref Button firstButton, ref Button secondButton)
        {
            try
            {
                int count = ParseCount(GetControlText(countLabel));
                count++;
                SetControlText(countLabel, count.ToString());
                if (count < maximum)
                {
                    return;
                }
                // A null button is skipped, so callers may pass one button or none.
                if (firstButton != null)
                {
                    SetControlEnabled(firstButton, false);
                }
                if (secondButton != null)
                {
                    SetControlEnabled(secondButton, false);
                }
            }
            catch
            {
                // Any exception above, such as non-numeric label text or a control that cannot be
                // cast, replaces the count with a message taken from resources.
                SetControlText(countLabel, LookupMessage(8932));
            }
        }
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }
        internal static int ParseCount(object text)
        {
            // A null string converts to 0, so a label with null text counts from 1; empty or
            // non-numeric text throws FormatException, which lands in the catch above.
            return Convert.ToInt32((string)text);
        }
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }
        internal static object LookupMessage(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
    }
}
