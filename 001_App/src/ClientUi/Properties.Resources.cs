// The images of ClientUi.MainForm's menus (its own Properties.Resources): blank placeholders, as every image here.
using System.Drawing;

namespace ClientUi.Properties
{
    internal static class Resources
    {
        internal static Bitmap FilterIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
        internal static Bitmap HintIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
        internal static Bitmap SideBarIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
        internal static Bitmap ItemIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
        internal static Bitmap UndoIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
        internal static Bitmap RedoIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
        internal static Bitmap RecentTagIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
        internal static Bitmap CancelIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
        internal static Bitmap CheckIcon { get { return swtoolbar.Properties.Resources.Placeholder(); } }
    }
}
