namespace EventArgsHolder
{
    using ThoughtWorks.QRCode.Codec;

    internal partial class QrCodeBuilder
    {
        /// <summary>
        /// Same cast rule as SetEncodeMode; the level is stored on c.
        /// </summary>
        internal static void SetErrorCorrection(object c, QRCodeEncoder.ERROR_CORRECTION d)
        {
            ((QRCodeEncoder) c).QRCodeErrorCorrect = d;
        }
    }
}
