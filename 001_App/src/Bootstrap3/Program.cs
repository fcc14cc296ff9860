/*
 * Sets up startup work in two stages: the static constructor calls InitializeLibrary before the
 * type is first used, and each new instance then calls InitializeRuntime.
 */
namespace Bootstrap3
{
    internal class StartupLauncher
    {
        public StartupLauncher()
        {
            InitializeRuntime();
        }

        /// <summary>
        /// Runs once, before the first instance or any static member, so EnsureInitialized always
        /// comes first.
        /// </summary>
        static StartupLauncher()
        {
            InitializeLibrary();
        }

        internal static void InitializeRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        internal static bool IsEnabledFlag()
        {
            return true;
        }

        internal static bool IsDisabledFlag()
        {
            return false;
        }

        internal static void InitializeLibrary()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
