namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object ConcatTwo(object c, object d)
        {
            // Non-strings become null, and null joins as empty: null + "ab" gives "ab".
            return (c as string) + (d as string);
        }
    }
}
