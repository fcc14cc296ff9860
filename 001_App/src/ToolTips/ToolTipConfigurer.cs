/*
 * Attaches text to a control through a new ToolTip that appears after 100 ms, hides after 5 s and
 * shows even on inactive forms.
 */
using System.Windows.Forms;

namespace ToolTips
{
    internal class ToolTipConfigurer
    {
        internal void ConfigureToolTip(Control control, string text)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 100;
            toolTip.ReshowDelay = 100;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(control, text);
        }
    }
}
