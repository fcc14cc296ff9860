// Images of the R5-6 tree editors: blank placeholders like the others in ResourceImages.cs.
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap song => Placeholder();
        internal static Bitmap open_file => Placeholder();
        internal static Bitmap XML => Placeholder();
    }
}
