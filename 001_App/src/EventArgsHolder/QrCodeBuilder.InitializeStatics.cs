/*
 * Runs Startup5.StaticInitializer.Initialize; the static constructor calls it, so it runs once per
 * application domain before QrCodeBuilder is first used.
 */
namespace EventArgsHolder
{
    using System.Runtime.CompilerServices;

    internal partial class QrCodeBuilder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
