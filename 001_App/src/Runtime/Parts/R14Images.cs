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
