// The tab dragger App.Options.OptionsForm attaches to its tab control on load ("draggablePanel"):
// a tab dragged with the left button over another tab takes that tab's place.
using System.Drawing;
using System.Windows.Forms;

namespace Layout
{
    internal class ControlDragger
    {
        private readonly TabControl tabs;
        private TabPage dragged;

        internal ControlDragger(Control control)
        {
            tabs = control as TabControl;
            if (tabs == null)
            {
                return;
            }
            tabs.MouseDown += (s, e) => dragged = e.Button == MouseButtons.Left ? PageAt(e.Location) : null;
            tabs.MouseUp += (s, e) => dragged = null;
            tabs.MouseMove += (s, e) =>
            {
                if (dragged != null && e.Button == MouseButtons.Left)
                {
                    MoveTo(PageAt(e.Location));
                }
            };
        }

        private TabPage PageAt(Point point)
        {
            for (int i = 0; i < tabs.TabCount; i++)
            {
                if (tabs.GetTabRect(i).Contains(point))
                {
                    return tabs.TabPages[i];
                }
            }
            return null;
        }

        /// <summary>Puts the dragged tab where the target tab is (the target moves aside).</summary>
        internal void MoveTo(TabPage target)
        {
            if (target == null || target == dragged || dragged == null)
            {
                return;
            }
            int index = tabs.TabPages.IndexOf(target);
            tabs.TabPages.Remove(dragged);
            tabs.TabPages.Insert(index, dragged);
            tabs.SelectedTab = dragged;
        }
    }
}
