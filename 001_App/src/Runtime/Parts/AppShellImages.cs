// Image members that App/Shell (DataImportForm) uses: blank placeholders, as every image here (no .resx).
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap GetPrimaryImage() { return Placeholder(); }
        internal static Bitmap GetSecondaryImage() { return Placeholder(); }
        internal static Bitmap GetTertiaryImage() { return Placeholder(); }
        internal static Bitmap GetQuaternaryImage() { return Placeholder(); }
        internal static Bitmap GetQuinaryImage() { return Placeholder(); }
        internal static Bitmap GetSenaryImage() { return Placeholder(); }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        /// <summary>App/Windows' share and licence-key menu images (blank placeholders).</summary>
        internal static Bitmap ShareImage => Placeholder();
        internal static Bitmap LicenseKeyImage => Placeholder();
    }
}

// Image members that App/Windows' ImportForm (batch print) uses: blank placeholders, as every image here (no .resx).
namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap YEGJ1d8cd7y() { return Placeholder(); }
        internal static Bitmap mcRJkv26JZB() { return Placeholder(); }
        internal static Bitmap aI1J1n4UK8L() { return Placeholder(); }
        internal static Bitmap y2fJ1ZZCFFk() { return Placeholder(); }
        internal static Bitmap bI4J1Lto3VY() { return Placeholder(); }
        internal static Bitmap HLPJ1tlPpQt() { return Placeholder(); }
        internal static Bitmap GbJJ1xSQf2Q() { return Placeholder(); }
        internal static Bitmap YCBJkhrKQMr() { return Placeholder(); }
        internal static Icon GIuJkLTTXfB() { return Icon.FromHandle(Placeholder().GetHicon()); }
    }
}
