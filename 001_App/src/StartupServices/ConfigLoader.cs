/*
 * Static helpers for startup work: resource lookup, joining paths, checking files, starting
 * SolidWorks through the automation launcher, and resizing an image with ImageHelper. The static
 * constructor initializes embedded resources before loading resource 68654 into resourceText.
 */
using ImageUtilities;

namespace StartupServices
{
	internal class ConfigLoader
	{
		private static object resourceText;

		static ConfigLoader()
		{
			ConfigLoader.RunStartup();
			ConfigLoader.resourceText = ConfigLoader.GetResource(68654);
		}

		internal static object GetResource(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		internal static object JoinPaths(object first, object second)
		{
			return FileTools.FileHelper.BuildPathFromParts(first, second);
		}

		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		internal static bool IsSameString(object value, object other)
		{
			return (string)value == (string)other;
		}

		internal static object CreateProvider()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.Launch();
		}

		/// <summary>
		/// helper must be an ImageHelper and both paths must be strings, or the casts throw
		/// InvalidCastException.
		/// </summary>
		internal static void ExportDocument(object helper, object sourcePath, object targetPath, int width, int height, int quality)
		{
			((ImageHelper)helper).ResizeAndSave((string)sourcePath, (string)targetPath, width, height, quality);
		}

		internal static void RunStartup()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
