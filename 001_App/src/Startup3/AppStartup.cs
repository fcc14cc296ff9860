/*
 * Holds only startup hooks: the static constructor runs the shared static initializer once, each
 * instance runs the bootstrap stub, and two helpers return constant true and false.
 */
namespace Startup3
{
    internal class AppStartup
    {
        public AppStartup()
        {
            RunBootstrap();
        }

        static AppStartup()
        {
            RunInitializer();
        }

        internal static void RunBootstrap()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        internal static bool IsReady()
        {return true;}internal static bool IsBlocked()
        {return false;}

        internal static void RunInitializer()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
