/*
 * Writes an Image to a file path in the given ImageFormat; all three arguments are cast, so wrong
 * types throw.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static void SaveImage(object image, object path, object format)
        {
            ((Image) image).Save((string) path, (ImageFormat) format);
        }
    }
}
