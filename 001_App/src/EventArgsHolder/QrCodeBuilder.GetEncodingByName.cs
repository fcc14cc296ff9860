/*
 * Resolves an Encoding by name; Encoding.GetEncoding throws for null or unknown names.
 */
using System.Text;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object GetEncodingByName(object name)
        {
            return Encoding.GetEncoding((string) name);
        }
    }
}
