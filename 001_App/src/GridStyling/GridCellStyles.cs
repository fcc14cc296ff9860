/*
 * Creates seven DataGridViewCellStyle objects, each given a single background or foreground color,
 * and keeps them in fields typed object that the static helpers cast back to DataGridViewCellStyle
 * when setting colors. The static constructor calls EmbeddedResourceLoader.EnsureInitialized
 * before the first instance is built. Each instance constructor then calls ResetRuntime before
 * assigning any style.
 */
using System.Windows.Forms;

namespace GridStyling
{
    partial class GridCellStyles
    {
        /// <summary>
        /// Typed object, so SetBackColor and SetForeColor throw InvalidCastException if a field
        /// holds anything other than a DataGridViewCellStyle.
        /// </summary>
        internal object ErrorStyle, DefaultStyle, DisabledStyle, WarningStyle, LinkStyle, AlternatingStyle, SuccessStyle;

        internal GridCellStyles()
        {
            bool _ = AlwaysTrue();
            ResetRuntime();

            ErrorStyle = new DataGridViewCellStyle();
            SetBackColor(ErrorStyle, MakeColor(255, 230, 230));

            DefaultStyle = new DataGridViewCellStyle();
            SetBackColor(DefaultStyle, MakeColor(255, 255, 255));

            DisabledStyle = new DataGridViewCellStyle();
            SetBackColor(DisabledStyle, MakeColor(230, 230, 230));

            WarningStyle = new DataGridViewCellStyle();
            SetBackColor(WarningStyle, MakeColor(240, 230, 140));

            LinkStyle = new DataGridViewCellStyle();
            // Only the text color is set here, so this style leaves the background at the style's
            // default.
            SetForeColor(LinkStyle, GetBlueColor());

            AlternatingStyle = new DataGridViewCellStyle();
            SetBackColor(AlternatingStyle, MakeColor(235, 255, 255));

            SuccessStyle = new DataGridViewCellStyle();
            SetBackColor(SuccessStyle, MakeColor(192, 255, 192));
        }

        static GridCellStyles()
        {
            LoadConfiguration();
        }

        internal static void ResetRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        internal static System.Drawing.Color MakeColor(int c, int d, int e)
        {
            // The three-argument FromArgb gives alpha 255, and it throws ArgumentException if any
            // component is outside 0–255.
            return (System.Drawing.Color.FromArgb(c, d, e));
        }

        internal static void SetBackColor(object c, System.Drawing.Color d)
        {
            ((DataGridViewCellStyle)c).BackColor = d;
        }

        internal static System.Drawing.Color GetBlueColor()
        {
            return (System.Drawing.Color.Blue);
        }

        internal static void SetForeColor(object c, System.Drawing.Color d)
        {
            ((DataGridViewCellStyle)c).ForeColor = d;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static void LoadConfiguration()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
