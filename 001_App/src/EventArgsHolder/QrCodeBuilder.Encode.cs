namespace EventArgsHolder
{
    using System;
    using ThoughtWorks.QRCode.Codec;

    internal partial class QrCodeBuilder
    {
        /// <summary>
        /// Missing in the first commit: the step EncodeToImage hands on to. The builder's settings go onto a
        /// QRCodeEncoder; a text that does not fit the version is tried again with the next one, up to 40. When no
        /// version takes it, the message goes to message and null comes back.
        /// </summary>
        internal System.Drawing.Image EncodeFirstFittingVersion(string text, ref string message)
        {
            object encoder = new QRCodeEncoder();
            SetEncodeMode(encoder, this.EncodeMode);
            SetErrorCorrection(encoder, this.ErrorCorrection);
            SetScale(encoder, this.Scale);
            for (int version = this.Version; ; version++)
            {
                SetVersion(encoder, version);
                try
                {
                    return (System.Drawing.Image)EncodeText(encoder, text, this.TextEncoding);
                }
                catch (Exception ex)
                {
                    if (version >= 40)
                    {
                        message = (string)GetExceptionMessage(ex);
                        return null;
                    }
                }
            }
        }
    }
}
