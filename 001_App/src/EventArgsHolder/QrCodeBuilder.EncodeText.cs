using System.Text;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object EncodeText(object encoder, object text, object encoding)
        {
            // encoder must be a QRCodeEncoder, text a string and encoding an Encoding, or the cast throws.
            return ((ThoughtWorks.QRCode.Codec.QRCodeEncoder) encoder).Encode((string) text, (Encoding) encoding);
        }
    }
}
