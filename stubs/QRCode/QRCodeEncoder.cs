// Stand-in for ThoughtWorks.QRCode's encoder (the package is not served): the called members only. The symbol
// is built by QRCoder at the requested version; a text that does not fit that version throws, as the original does.
using System;
using System.Drawing;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }
        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;
        /// <summary>Pixels per module.</summary>
        public int QRCodeScale { get; set; } = 4;
        /// <summary>Symbol version 1-40; 0 picks the smallest that fits.</summary>
        public int QRCodeVersion { get; set; } = 7;

        public Bitmap Encode(string content, Encoding encoding)
        {
            Data.QRCodeText text = new Data.QRCodeText(content, encoding);
            if (QRCodeVersion < 0 || QRCodeVersion > 40)
            {
                throw new ExceptionHandler.InvalidVersionException(QRCodeVersion);
            }
            QRCodeData data;
            try
            {
                using (QRCodeGenerator generator = new QRCodeGenerator())
                {
                    data = generator.CreateQrCode(text.Content, Level(), text.ForceUtf8, false, QRCodeGenerator.EciMode.Default, QRCodeVersion == 0 ? -1 : QRCodeVersion);
                }
            }
            catch (QRCoder.Exceptions.DataTooLongException ex)
            {
                throw new ExceptionHandler.InvalidVersionException(QRCodeVersion, ex);
            }
            return Util.QRCodeUtility.Draw(data, Math.Max(1, QRCodeScale));
        }

        public Bitmap Encode(string content) { return Encode(content, Encoding.Default); }

        private QRCodeGenerator.ECCLevel Level()
        {
            switch (QRCodeErrorCorrect)
            {
                case ERROR_CORRECTION.L: return QRCodeGenerator.ECCLevel.L;
                case ERROR_CORRECTION.Q: return QRCodeGenerator.ECCLevel.Q;
                case ERROR_CORRECTION.H: return QRCodeGenerator.ECCLevel.H;
                default: return QRCodeGenerator.ECCLevel.M;
            }
        }
    }
}

namespace ThoughtWorks.QRCode.Codec.Data
{
    /// <summary>The text to encode with its encoding (UTF-8 is written as such, others as they stand).</summary>
    public class QRCodeText
    {
        public QRCodeText(string content, Encoding encoding)
        {
            Content = content ?? "";
            ForceUtf8 = encoding is UTF8Encoding;
        }

        public string Content { get; }
        public bool ForceUtf8 { get; }
    }
}

namespace ThoughtWorks.QRCode.Codec.Util
{
    public static class QRCodeUtility
    {
        /// <summary>Black modules on white, scale pixels per module, with the quiet zone.</summary>
        public static Bitmap Draw(QRCodeData data, int scale)
        {
            int size = data.ModuleMatrix.Count;
            Bitmap bitmap = new Bitmap(size * scale, size * scale);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                for (int y = 0; y < size; y++)
                {
                    for (int x = 0; x < size; x++)
                    {
                        if (data.ModuleMatrix[y][x])
                        {
                            graphics.FillRectangle(Brushes.Black, x * scale, y * scale, scale, scale);
                        }
                    }
                }
            }
            return bitmap;
        }
    }
}

namespace ThoughtWorks.QRCode.ExceptionHandler
{
    /// <summary>The text does not fit the requested version (or the version is not 1-40).</summary>
    public class InvalidVersionException : ArgumentException
    {
        public InvalidVersionException(int version) : base("QR code version " + version + " is not valid") { }
        public InvalidVersionException(int version, Exception inner) : base("The text does not fit QR code version " + version, inner) { }
    }
}
