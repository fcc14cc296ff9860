// There is no .resx: each image member that the code uses returns a blank placeholder bitmap.
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap Placeholder() { return new Bitmap(16, 16); }
        internal static Bitmap Image01() { return Placeholder(); }
        internal static Bitmap Image02() { return Placeholder(); }
        internal static Bitmap Image03() { return Placeholder(); }
        internal static Bitmap Image04() { return Placeholder(); }
        internal static Bitmap Image05() { return Placeholder(); }
        internal static Bitmap Image06() { return Placeholder(); }
        internal static Bitmap Image07() { return Placeholder(); }
        internal static Bitmap Image08() { return Placeholder(); }
        internal static Bitmap Image09() { return Placeholder(); }
        internal static Bitmap Image10() { return Placeholder(); }
        internal static Bitmap Image11() { return Placeholder(); }
        internal static Bitmap Image12() { return Placeholder(); }
        internal static Bitmap Image13() { return Placeholder(); }
        internal static Bitmap Image14() { return Placeholder(); }
        internal static Bitmap GetImage() { return Placeholder(); }
        internal static Bitmap slddrw => Placeholder();
        internal static Icon FormIcon() { return Icon.FromHandle(Placeholder().GetHicon()); }
    }
}
