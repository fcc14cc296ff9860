/*
 * Compares two values by string content; non-strings become null, so (1, 2) gives true just as
 * ("Q", "Q") does.
 */
namespace EventArgsHolder
{
    using System.Runtime.CompilerServices;

    internal partial class QrCodeBuilder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return ((first as string) == (second as string));
        }
    }
}
