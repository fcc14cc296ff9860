// Images of the toolbar forms: blank placeholders like the others in ResourceImages.cs.
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap eGbLESkKxCx() { return Placeholder(); }
        internal static Bitmap ss8LEymXDrq() { return Placeholder(); }
    }
}
