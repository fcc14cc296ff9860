/*
 * Concatenates three values as strings; non-strings count as empty, so ("a", 5, "b") gives "ab".
 */
namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object ConcatThree(object first, object second, object third)
        {
            return (first as string) + (second as string) + (third as string);
        }
    }
}
