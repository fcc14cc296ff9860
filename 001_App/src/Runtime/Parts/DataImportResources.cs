// Images DataImport.ExportForm's menu items take (no .resx: blank placeholders, as in ResourceImages.cs).
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap DelimiterImage => Placeholder();
        internal static Bitmap HeaderImage => Placeholder();
        internal static Bitmap ItemImage => Placeholder();
        internal static Bitmap DepthImage => Placeholder();
        internal static Bitmap DepthComboImage => Placeholder();
        internal static Bitmap EncodingImage => Placeholder();
    }
}
