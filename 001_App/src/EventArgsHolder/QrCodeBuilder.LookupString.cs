/*
 * Fetches a string by numeric id from Resources.ResourceLookup; the constructor and the Detect
 * methods use the results.
 */
using System.Runtime.CompilerServices;

namespace EventArgsHolder
{
    internal partial class QrCodeBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
    }
}
