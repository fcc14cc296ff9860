/*
 * Triggers the shared bootstrap once per type and the startup initializer per instance, with two
 * constant flag methods.
 */
using System.Windows.Forms;

namespace Startup
{
	internal partial class AppStartup
	{
		internal AppStartup()
		{
			InitializeRuntime();
		}
		static AppStartup()
		{
			RunEntryPoint();
		}
		internal static void InitializeRuntime()
		{
			Startup3.StartupHelper.Initialize();
		}
		internal static bool IsEnabled()
		{
			return true;
		}
		internal static bool IsSuppressed()
		{
			return false;
		}
		internal static void RunEntryPoint()
		{
			Bootstrap2.StaticInitializer.Run();
		}
	}
}
