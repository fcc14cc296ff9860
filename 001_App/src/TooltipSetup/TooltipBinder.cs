/*
 * Attaches hover text to a control through a newly created WinForms ToolTip.
 */
namespace TooltipSetup
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class TooltipBinder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetTooltipText(Control control, string text)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 100;
            toolTip.ReshowDelay = 100;
            // ShowAlways shows the tip even when the form is inactive; it appears after 100 ms and
            // hides after 5 s.
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(control, text);
        }
    }
}
