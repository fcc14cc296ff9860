/*
 * Returns the shared UTF-8 encoding, the constructor's default TextEncoding and one of
 * DetectTextEncoding's choices.
 */
namespace EventArgsHolder
{
    using System.Runtime.CompilerServices;
    using System.Text;

    internal partial class QrCodeBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }
    }
}
