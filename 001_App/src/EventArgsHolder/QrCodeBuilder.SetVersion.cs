/*
 * Stores the QR version on a QRCodeEncoder passed as object; any other type fails the cast.
 */
namespace EventArgsHolder
{
    using ThoughtWorks.QRCode.Codec;

    internal partial class QrCodeBuilder
    {
        internal static void SetVersion(object encoder, int version)
        {
            ((QRCodeEncoder) encoder).QRCodeVersion = version;
        }
    }
}
