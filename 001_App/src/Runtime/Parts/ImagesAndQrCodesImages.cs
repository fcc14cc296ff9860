// Image members of swtoolbar.Properties.Resources that ImageCatalog.ImageResolver loads (mPLLEKQHM39 and
// QDYLEiVB7Wq are also read by Toolbar2, App/Automation, App/Forms, App/Forms2): blank placeholders, no .resx.
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap iZxLR4Ga1dD() { return Placeholder(); }
        internal static Bitmap mPLLEKQHM39() { return Placeholder(); }
        internal static Bitmap QDYLEiVB7Wq() { return Placeholder(); }
        internal static Bitmap KMTLEfXN8m1() { return Placeholder(); }
        internal static Bitmap QaXLEHd5KbG() { return Placeholder(); }
        internal static Bitmap FeqLE4PedZ2() { return Placeholder(); }
        internal static Bitmap NCZLckEGaN8() { return Placeholder(); }
        internal static Bitmap u8iLcvyZY5D() { return Placeholder(); }
        internal static Bitmap S7cLEpSKrtv() { return Placeholder(); }
        internal static Bitmap nV9LRBBQhjt() { return Placeholder(); }
    }
}
