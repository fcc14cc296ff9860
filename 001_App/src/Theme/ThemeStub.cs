/*
 * Runs the shared bootstrap once from the static constructor and the startup initializer per
 * construction; its flags are fixed true and false.
 */
using System.Windows.Forms;

namespace Theme
{
	internal partial class ThemeStub
	{
		internal ThemeStub()
		{
			InitializeThemeEnvironment();
		}
		static ThemeStub()
		{
			RunThemeEntry();
		}
		internal static void InitializeThemeEnvironment()
		{
			Startup3.StartupHelper.Initialize();
		}
		internal static bool IsThemeEnabled()
		{
			return true;
		}
		internal static bool IsThemeDisabled()
		{
			return false;
		}
		internal static void RunThemeEntry()
		{
			Bootstrap2.StaticInitializer.Run();
		}
	}
}
