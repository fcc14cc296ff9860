using System.Drawing;
using System.Drawing.Imaging;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        /// <summary>
        /// Overwrites an existing file. A bad path or a GDI+ failure throws.
        /// </summary>
        internal static void SaveImage(object c, object d, object e)
        {
            ((Image) c).Save((string) d, (ImageFormat) e);
        }
    }
}
