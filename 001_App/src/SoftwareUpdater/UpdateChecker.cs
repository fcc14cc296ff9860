/*
 * Provides small static helpers around settings, file, threading, logging and WinForms calls, plus
 * the logic that swaps a downloaded update file into place. The static constructor runs once
 * before first use: unless the check is skipped, it initializes embedded resources and the
 * environment and loads string-table texts, and it always clears updateCheckPending. RunUpdateForm
 * is a thread entry point that prepares WinForms and shows the update form, logging each failing
 * step under its own error code. DownloadUpdateFile builds paths in the executable folder from
 * looked-up names and decides which file to return. Settings travel as object and are cast to
 * Settings inside each accessor.
 */
using System;
using System.Windows.Forms;
using swtoolbar.Properties;
using System.Text;
using System.Runtime.CompilerServices;
using System.IO;
using System.Threading;

namespace SoftwareUpdater
{
	internal partial class UpdateChecker
	{
		/// <summary>
		/// The instance constructor only repeats the environment setup and keeps no instance state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UpdateChecker()
		{
			UpdateChecker.InitializeEnvironment();
		}

		/// <summary>
		/// Takes object so it matches the ParameterizedThreadStart shape used with StartThread; a
		/// non-string argument fails the cast inside the last try and is reported as 10247.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RunUpdateForm(object argument)
		{
			// Each step has its own try, so a failure in style or rendering setup is logged and
			// the form is still shown.
			try
			{
				UpdateChecker.EnableUiStyles();
			}
			catch (Exception e)
			{
				UpdateChecker.ReportErrorCode(10245, UpdateChecker.GetExceptionMessage(e));
			}
			try
			{
				// SetCompatibleTextRenderingDefault throws once any window has been created in the
				// process; that case lands here and is reported as 10246.
				UpdateChecker.SetTextRenderingMode(false);
			}
			catch (Exception e2)
			{
				UpdateChecker.ReportErrorCode(10246, UpdateChecker.GetExceptionMessage(e2));
			}
			try
			{
				// Application.Run blocks this thread until the form closes.
				UpdateChecker.RunMainForm(new FileDownloader2.UpdateForm((string)argument));
			}
			catch (Exception e3)
			{
				UpdateChecker.ReportErrorCode(10247, UpdateChecker.GetExceptionMessage(e3));
			}
		}

		/// <summary>
		/// Returns null when disabled, an empty string when the target file is missing, the
		/// downloaded path if it still exists after the swap attempt, and otherwise the target
		/// path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DownloadUpdateFile()
		{
			if (!UpdateChecker.IsEnabled())
			{
				return null;
			}
			string targetFile = (string)UpdateChecker.ConcatStrings(UpdateChecker.GetUpdateInfo(),
				UpdateChecker.LookupString(410388));
			if (!UpdateChecker.FileExists(targetFile))
			{
				return "";
			}
			string downloadedFile = (string)UpdateChecker.ConcatStrings(UpdateChecker.GetUpdateInfo(),
				UpdateChecker.LookupString(410422));
			// Example: target and downloaded file both exist and the swap works, so the downloaded
			// file is gone and the target path is returned.
			if (UpdateChecker.FileExists(downloadedFile))
			{
				try
				{
					// The target is deleted first because File.Move throws when the destination
					// already exists.
					UpdateChecker.DeleteFile(targetFile);
					UpdateChecker.MoveFile(downloadedFile, targetFile);
				}
				catch
				{
				}
				// The downloaded file is left over only if the delete or move threw; its path is
				// returned so the new file can still be used.
				if (UpdateChecker.FileExists(downloadedFile))
				{
					return downloadedFile;
				}
			}
			return targetFile;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static UpdateChecker()
		{
			if (!UpdateChecker.IsCheckSkipped())
			{
				UpdateChecker.ResetUpdateState();
				if (UpdateChecker.IsEnabled())
				{
					UpdateChecker.InitializeEnvironment();
					UpdateChecker.resourceText1 = UpdateChecker.LookupString(410458);
				}
				// resourceText1 is loaded only when enabled, resourceText2 whenever the check
				// runs, and resourceText3 and resourceText4 in every case.
				UpdateChecker.resourceText2 = UpdateChecker.LookupString(410718);
			}
			UpdateChecker.resourceText3 = UpdateChecker.LookupString(410962);
			UpdateChecker.resourceText4 = UpdateChecker.LookupString(411094);
			UpdateChecker.updateCheckPending = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeEnvironment()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEnabled()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckSkipped()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettings()
		{
			return Settings.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetUpdateDistance(object settings)
		{
			return ((Settings)settings).KY_UpdateDistance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MinOf(int first, int second)
		{
			return Math.Min(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetLastCheckTime(object settings)
		{
			return ((Settings)settings).KY_UpdateLastCheckTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// The result is negative if earlier is after later; for example, 10:00 minus 09:30 gives
		/// 30 minutes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeSpan GetTimeDifference(DateTime later, DateTime earlier)
		{
			return later - earlier;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRetryCount(object settings)
		{
			return ((Settings)settings).Z_TM2;
		}

		/// <summary>
		/// The change stays in memory until SaveSettings is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRetryCount(object settings, int value)
		{
			((Settings)settings).Z_TM2 = value;
		}

		/// <summary>
		/// Save persists every changed setting, not only the retry count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveSettings(object settings)
		{
			((Settings)settings).Save();
		}

		/// <summary>
		/// Thread.Start with a parameter throws unless the thread was built with a
		/// ParameterizedThreadStart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartThread(object thread, object parameter)
		{
			((Thread)thread).Start(parameter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// Both values must be strings or the cast throws; a null string is treated as empty.
			// No path separator is added between the parts.
			return string.Concat(new object[]
			{
				(string)first,
				(string)second
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportStatus(object message)
		{
			DiagnosticsLogging.DiagnosticLogger.Report(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarState(object controller)
		{
			return ((Toolbar.Support.ToolbarController)controller).GetState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CanUpdate(object settings)
		{
			return ((Settings)settings).Z_CanUp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSharedContext()
		{
			return FileDownloader2.UpdateForm.CheckForUpdate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			// Compares by string value, so two equal texts from different sources match and two
			// nulls are equal.
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowMessage(object message)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			// Throws on null because the cast result is dereferenced.
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeHandler(object handler, object argument)
		{
			((UpdateChecker.UpdateCallback)handler)((string)argument);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastCheckTime(object settings, DateTime value)
		{
			((Settings)settings).KY_UpdateLastCheckTime = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnableUiStyles()
		{
			Application.EnableVisualStyles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportErrorCode(int code, object message)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportError(code, message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextRenderingMode(bool compatible)
		{
			Application.SetCompatibleTextRenderingDefault(compatible);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunMainForm(object form)
		{
			Application.Run((Form)form);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUpdateInfo()
		{
			return AppStorage.UserDataStore.GetExecutableFolder();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			// File.Delete does not throw when the file is already absent.
			File.Delete((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveFile(object source, object destination)
		{
			File.Move((string)source, (string)destination);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetUpdateState()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		private static object resourceText1;

		private static object resourceText2;

		private static object resourceText3;

		private static object resourceText4;

		/// <summary>
		/// Cleared by the static constructor; being internal, it can be set from elsewhere in the
		/// assembly.
		/// </summary>
		internal static bool updateCheckPending;
	}
}
