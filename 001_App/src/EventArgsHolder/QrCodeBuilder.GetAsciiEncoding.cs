/*
 * Returns the shared ASCII encoding as an object, which DetectTextEncoding stores when its third
 * lookup string matches.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetAsciiEncoding()
        {
            return Encoding.ASCII;
        }
    }
}
