/*
 * Stores the module scale on a QRCodeEncoder passed as object; any other type fails the cast.
 */
namespace EventArgsHolder
{
    using ThoughtWorks.QRCode.Codec;

    internal partial class QrCodeBuilder
    {
        internal static void SetScale(object encoder, int scale)
        {
            ((QRCodeEncoder) encoder).QRCodeScale = scale;
        }
    }
}
