/*
 * Trims leading and trailing whitespace from a string given as object; null or non-strings throw.
 */
namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object TrimString(object text)
        {
            return ((string) text).Trim();
        }
    }
}
