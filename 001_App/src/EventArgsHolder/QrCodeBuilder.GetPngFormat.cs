/*
 * Returns the PNG ImageFormat as an object, the kind of value SaveImage casts back to ImageFormat.
 */
namespace EventArgsHolder
{
    using System.Drawing.Imaging;

    internal partial class QrCodeBuilder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetPngFormat()
        {
            return ImageFormat.Png;
        }
    }
}
