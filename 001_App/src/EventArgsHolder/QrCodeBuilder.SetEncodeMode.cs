using ThoughtWorks.QRCode.Codec;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        /// <summary>
        /// The cast throws InvalidCastException unless encoder is a QRCodeEncoder.
        /// </summary>
        internal static void SetEncodeMode(object encoder, QRCodeEncoder.ENCODE_MODE mode)
        {
            ((QRCodeEncoder) encoder).QRCodeEncodeMode = mode;
        }
    }
}
