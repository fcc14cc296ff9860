using RuntimeHooks;

namespace RuntimeHooks {
    /// <summary>
    /// StartupHooks
    /// </summary>
    internal partial class StartupHooks {
        /// <summary>
        /// StartupHooks
        /// </summary>
        public StartupHooks() {
            // Instance setup runs the shared environment preparation before the generated
            // initializer is applied to this instance.
            PrepareEnvironment();
        }

        /// <summary>
        /// The static constructor runs once per application domain, before the first instance is
        /// built or any static member is used.
        /// </summary>
        static StartupHooks() {
            RunStartup();
        }

        /// <summary>
        /// PrepareEnvironment
        /// </summary>
        internal static void PrepareEnvironment() {
            Startup3.StartupHelper.wyRleUtzVsyjD();
        }

        /// <summary>
        /// IsEnabled
        /// </summary>
        /// <returns>System.Boolean</returns>
        internal static System.Boolean IsEnabled() { return true; 
        }

        /// <summary>
        /// IsDisabled
        /// </summary>
        /// <returns>System.Boolean</returns>
        internal static System.Boolean IsDisabled() { return false; 
        }

        /// <summary>
        /// RunStartup
        /// </summary>
        internal static void RunStartup() {
            // RunStartup is called only from the static constructor shown here.
            Bootstrap2.StaticInitializer.Initialize(); 
        }
    }
}
