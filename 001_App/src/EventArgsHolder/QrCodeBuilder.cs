/*
 * Holds the settings for QR encoding: version, scale, encode mode, error correction level and text
 * encoding, with defaults set in the constructor. The Detect methods can replace the mode, level
 * and encoding by comparing a name against strings from LookupString. EncodeToImage hands the text
 * to EncodeFirstFittingVersion and returns its image. The static constructor runs
 * InitializeStatics before the type is first used. The constructor runs InitializeRuntime before
 * loading any strings. The helpers in the other partial files take and return object and cast to
 * the expected type, so wrong types throw.
 */
namespace EventArgsHolder
{
    using System;
    using System.Drawing;
    using ThoughtWorks.QRCode.Codec;

    internal partial class QrCodeBuilder
    {
        /// <summary>
        /// Set from LookupString ids in the constructor.
        /// </summary>
        private object firstText;
        private object secondText;
        private object thirdText;

        /// <summary>
        /// The constructor sets these defaults; the Detect methods can overwrite EncodeMode,
        /// ErrorCorrection and TextEncoding.
        /// </summary>
        internal int Version;
        internal int Scale;
        internal QRCodeEncoder.ENCODE_MODE EncodeMode;
        internal QRCodeEncoder.ERROR_CORRECTION ErrorCorrection;
        /// <summary>
        /// An Encoding held as object, UTF-8 until DetectTextEncoding changes it.
        /// </summary>
        internal object TextEncoding;

        /// <summary>
        /// Runs once, before the first instance or static member is used, so InitializeStatics
        /// always precedes the instance constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static QrCodeBuilder()
        {
            InitializeStatics();
        }

        public QrCodeBuilder()
        {
            // Must run before the LookupString calls that follow.
            InitializeRuntime();
            this.firstText = LookupString(0x34C72);
            this.secondText = LookupString(0x34D8E);
            this.thirdText = LookupString(0x34DEA);
            // Defaults: version 3, scale 6, byte mode, error correction level Q, UTF-8 text.
            this.Version = 3;
            this.Scale = 6;
            this.EncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            this.ErrorCorrection = QRCodeEncoder.ERROR_CORRECTION.Q;
            this.TextEncoding = GetUtf8Encoding();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal System.Drawing.Image EncodeToImage(string text)
        {
            // message starts empty, and whatever EncodeFirstFittingVersion writes back through ref
            // is dropped; only the image is returned.
            string message = "";
            return this.EncodeFirstFittingVersion(text, ref message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal Bitmap ToBitmap(short[] c, int d, int e)
        {
            return null;
        }

        /// <summary>
        /// Compares the name with three looked-up strings in order; the first match sets the mode,
        /// and any other name leaves EncodeMode unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal void DetectEncodeMode(string name)
        {
            if (StringEquals(name, LookupString(0x240A4)))
            {
                this.EncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            }
            else if (StringEquals(name, LookupString(0x240B0)))
            {
                this.EncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
            }
            else if (StringEquals(name, LookupString(0x240CC)))
            {
                this.EncodeMode = QRCodeEncoder.ENCODE_MODE.NUMERIC;
            }
        }

        /// <summary>
        /// Checks levels in the order L, M, H, Q; a null or unmatched name keeps the current level,
        /// Q by default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal void DetectErrorCorrection(string name)
        {
            if (name != null)
            {
                if (StringEquals(name, LookupString(0x2412A)))
                {
                    this.ErrorCorrection = QRCodeEncoder.ERROR_CORRECTION.L;
                }
                else if (StringEquals(name, LookupString(0x1D0C6)))
                {
                    this.ErrorCorrection = QRCodeEncoder.ERROR_CORRECTION.M;
                }
                else if (StringEquals(name, LookupString(0x24136)))
                {
                    this.ErrorCorrection = QRCodeEncoder.ERROR_CORRECTION.H;
                }
                else if (StringEquals(name, LookupString(0x24130)))
                {
                    this.ErrorCorrection = QRCodeEncoder.ERROR_CORRECTION.Q;
                }
            }
        }

        /// <summary>
        /// A match with one of three lookups selects UTF-8, the encoding named by the 0x22CC
        /// string, or ASCII, and returns early.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal void DetectTextEncoding(string name)
        {
            if (name != null)
            {
                if (StringEquals(name, LookupString(0x24054)))
                {
                    this.TextEncoding = GetUtf8Encoding();
                    return;
                }
                if (StringEquals(name, LookupString(0x22CC)))
                {
                    // The same looked-up string serves as both the compared name and the encoding
                    // name.
                    this.TextEncoding = GetEncodingByName(LookupString(0x22CC));
                    return;
                }
                if (StringEquals(name, LookupString(0x24062)))
                {
                    this.TextEncoding = GetAsciiEncoding();
                    return;
                }
            }
            // Null and unmatched names end here; Encoding.GetEncoding throws ArgumentNullException
            // for null and ArgumentException for names it does not know.
            this.TextEncoding = GetEncodingByName(name);
        }
    }
}
