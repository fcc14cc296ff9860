/*
 * Returns the length of a string given as object; non-strings fail the cast and null throws.
 */
namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static int GetStringLength(object text)
        {
            return ((string) text).Length;
        }
    }
}
