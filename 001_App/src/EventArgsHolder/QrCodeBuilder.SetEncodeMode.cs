using ThoughtWorks.QRCode.Codec;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        /// <summary>
        /// The cast throws InvalidCastException unless c is a QRCodeEncoder.
        /// </summary>
        internal static void SetEncodeMode(object c, QRCodeEncoder.ENCODE_MODE d)
        {
            ((QRCodeEncoder) c).QRCodeEncodeMode = d;
        }
    }
}
