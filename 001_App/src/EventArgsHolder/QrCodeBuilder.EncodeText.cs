using System.Text;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object EncodeText(object c, object d, object e)
        {
            // c must be a QRCodeEncoder, d a string and e an Encoding, or the cast throws.
            return ((ThoughtWorks.QRCode.Codec.QRCodeEncoder) c).Encode((string) d, (Encoding) e);
        }
    }
}
