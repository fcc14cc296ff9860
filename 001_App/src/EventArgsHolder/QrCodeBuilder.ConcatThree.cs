namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        internal static object ConcatThree(object c, object d, object e)
        {
            // Like ConcatTwo: a null or non-string part adds nothing.
            return (c as string) + (d as string) + (e as string);
        }
    }
}
