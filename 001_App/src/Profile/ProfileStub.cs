/*
 * Runs the shared bootstrap once per type and the startup initializer on every construction; its
 * two flag methods return constant true and false.
 */
using System.Windows.Forms;

namespace Profile
{
	internal partial class ProfileStub
	{
		internal ProfileStub()
		{
			InitializeProfileEnvironment();
		}
		static ProfileStub()
		{
			RunProfileEntry();
		}
		internal static void InitializeProfileEnvironment()
		{
			Startup3.StartupHelper.Initialize();
		}
		internal static bool IsProfileEnabled()
		{
			return true;
		}
		internal static bool IsProfileDisabled()
		{
			return false;
		}
		internal static void RunProfileEntry()
		{
			Bootstrap2.StaticInitializer.Run();
		}
	}
}
