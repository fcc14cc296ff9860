namespace EventArgsHolder
{
    using ThoughtWorks.QRCode.Codec;

    internal partial class QrCodeBuilder
    {
        /// <summary>
        /// Same cast rule as SetEncodeMode; the level is stored on encoder.
        /// </summary>
        internal static void SetErrorCorrection(object encoder, QRCodeEncoder.ERROR_CORRECTION level)
        {
            ((QRCodeEncoder) encoder).QRCodeErrorCorrect = level;
        }
    }
}
