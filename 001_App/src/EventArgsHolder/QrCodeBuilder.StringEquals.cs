namespace EventArgsHolder
{
    using System.Runtime.CompilerServices;

    internal partial class QrCodeBuilder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object d)
        {
            // Ordinal, case-sensitive compare. A non-string argument becomes null, so two
            // non-strings compare equal.
            return ((c as string) == (d as string));
        }
    }
}
