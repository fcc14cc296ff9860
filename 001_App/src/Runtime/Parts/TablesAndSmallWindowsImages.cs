// The image members DataGridTools.GridForm's menu uses (no .resx: blank placeholders, as ResourceImages.cs).
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap IconResource() { return Placeholder(); }
        internal static Bitmap IconResourceA() { return Placeholder(); }
        internal static Bitmap IconResourceB() { return Placeholder(); }
        internal static Bitmap IconResourceC() { return Placeholder(); }
        internal static Bitmap IconResourceD() { return Placeholder(); }
        internal static Bitmap IconResourceE() { return Placeholder(); }
        internal static Bitmap IconResourceF() { return Placeholder(); }
        internal static Bitmap IconResourceG() { return Placeholder(); }
        internal static Bitmap IconResourceH() { return Placeholder(); }
    }
}

namespace swtoolbar.Properties
{
    // DataGridViewer.DataGridViewerForm's menu images.
    internal partial class Resources
    {
        internal static Bitmap tfGbq6jqXw2() { return Placeholder(); }
        internal static Bitmap pwXbpctVW1s() { return Placeholder(); }
    }
}
