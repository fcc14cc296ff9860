/*
 * Concatenates two values as strings; null or non-string parts count as empty, so ("x", null)
 * gives "x".
 */
namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object ConcatTwo(object first, object second)
        {
            return (first as string) + (second as string);
        }
    }
}
