/*
 * Runs the shared bootstrap once from the static constructor and the startup initializer on each
 * construction, and offers fixed true and false flags.
 */
using System.Windows.Forms;

namespace Preview
{
	internal partial class PreviewStub
	{
		internal PreviewStub()
		{
			InitializePreviewEnvironment();
		}
		static PreviewStub()
		{
			RunPreviewEntry();
		}
		internal static void InitializePreviewEnvironment()
		{
			Startup3.StartupHelper.Initialize();
		}
		internal static bool IsPreviewEnabled()
		{
			return true;
		}
		internal static bool IsPreviewDisabled()
		{
			return false;
		}
		internal static void RunPreviewEntry()
		{
			Bootstrap2.StaticInitializer.Run();
		}
	}
}
