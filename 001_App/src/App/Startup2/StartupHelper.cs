/*
 * Runs the embedded-resource loader's EnsureInitialized and Loader2.DoNothing once from the static
 * constructor, then calls Loader2.DoNothing again from each instance constructor.
 */
using System.Xml.Serialization;

namespace App.Startup2
{
	internal partial class StartupHelper
	{
		internal static bool IsInitialized;
		public StartupHelper()
		{
			InitializeRuntime();
		}
		static StartupHelper()
		{
			InitializeBindings();
			InitializeRuntime();
		}
		internal static void InitializeRuntime()
		{
			Bootstrap2.Loader2.DoNothing();
		}
		internal static void InitializeBindings()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
