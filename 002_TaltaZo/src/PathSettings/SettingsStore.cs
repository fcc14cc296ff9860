/*
 * Keeps the application's file locations and user settings behind static members, and caches the
 * paths it works out in static fields. The data folder, the cache file path, the readiness flag
 * and the selection folder are each worked out on first use and reused after that. Plain settings
 * go through ReadSetting and WriteSetting, keyed by resource strings. The log-channel flags and a
 * small count share a single stored string of one-character slots, which ReplaceChannelFlag edits
 * position by position. Most helpers near the end are thin wrappers over framework or other-module
 * calls that take and return object.
 */
using System;

namespace PathSettings
{
	internal partial class SettingsStore
	{
		/// <summary>
		/// Empty string means the data folder is not resolved yet. The static constructor sets
		/// every string field to "" so the GetTextLength checks never see null.
		/// </summary>
		private static object dataFolderPath;
		private static object cacheFilePath;
		/// <summary>
		/// Three states: -1 means not probed yet, 1 means the probe succeeded and 0 means it
		/// failed.
		/// </summary>
		private static short initializedState;
		private static object cachedSelection;

		/// <summary>
		/// Returns the folder that holds the executing assembly's file, which is the parent
		/// directory of its Location.
		/// </summary>
		internal static string GetAssemblyDirectory()
		{
			return (string)GetParentFolder(GetAssemblyLocation(GetCurrentAssembly()));
		}

		/// <summary>
		/// The path is cached before the folder is created, so later calls return it without
		/// checking that it exists. If creation or the legacy copy throws, the exception is
		/// swallowed and the uncreated path is still returned and kept.
		/// </summary>
		internal static string ResolveDataFolder()
		{
			if (GetTextLength(dataFolderPath) != 0)
			{
				return (string)dataFolderPath;
			}

			// JoinPathParts joins the three parts by plain concatenation with no separator, so any
			// separators must already be in the resource string or in FolderName.
			dataFolderPath = JoinPathParts(GetSpecialFolderPath(Environment.SpecialFolder.Personal), GetResourceString(106), AppOptions.FileSystemOptions.FolderName);

			if (!DirectoryExists(dataFolderPath))
			{
				try
				{
					EnsureDirectory(dataFolderPath);
					// The legacy contents are copied only when the folder had to be created and
					// LegacyCopyMode is 1. An existing data folder is never refilled.
					if (AppOptions.FileSystemOptions.LegacyCopyMode == 1)
					{
						string legacyFolder = (string)ConcatText(GetSpecialFolderPath(Environment.SpecialFolder.Personal), GetResourceString(112));
						if (DirectoryExists(legacyFolder))
						{
							// The last argument is the overwrite flag, passed as false.
							CopyFileSafe(legacyFolder, dataFolderPath, false);
						}
					}
				}
				catch
				{
				}
			}
			return (string)dataFolderPath;
		}

		/// <summary>
		/// Despite its name, this returns the cache file's path, not its text. On first call it
		/// builds the path inside the data folder and, if the file is missing, writes a default
		/// UTF-8 body from the resources. Later calls return the stored path and do not check the
		/// file again.
		/// </summary>
		internal static string ReadCacheFileContent()
		{
			if (GetTextLength(cacheFilePath) == 0)
			{
				cacheFilePath = ConcatText(GetDataFolderPath(), GetResourceString(130));
				if (!FileExists(cacheFilePath))
				{
					string defaultContent = (string)GetResourceString(150);
					WriteTextFile(cacheFilePath, defaultContent, GetUtf8Encoding());
				}
			}
			return (string)cacheFilePath;
		}

		/// <summary>
		/// Replaces the stored cache file path. A non-empty value makes ReadCacheFileContent return
		/// it as-is and skip its creation step.
		/// </summary>
		internal static void SetCachedValue(object value)
		{
			cacheFilePath = value;
		}

		/// <summary>
		/// Runs the write probe on the data folder only once per process. The result is then fixed,
		/// so a folder that becomes writable later is still reported as not ready.
		/// </summary>
		internal static bool IsInitialized()
		{
			if (initializedState == -1)
			{
				bool ready = IsFileReady(GetDataFolderPath());
				if (ready)
				{
					initializedState = 1;
				}
				else
				{
					initializedState = 0;
				}
			}
			return initializedState == 1;
		}

		internal static string ReadPrimarySetting()
		{
			return (string)ReadSetting(GetResourceString(286));
		}

		internal static void WritePrimarySetting(object value)
		{
			WriteSetting(GetResourceString(286), value.ToString(), true);
		}

		internal static string ReadSecondarySetting()
		{
			return (string)ReadSetting(GetResourceString(310));
		}

		internal static void WriteSecondarySetting(object value)
		{
			WriteSetting(GetResourceString(310), value.ToString(), true);
		}

		/// <summary>
		/// True when the stored text, lowercased, equals resource string 360. The setter stores
		/// bool.ToString(), which is "True" or "False", and the getter's lowercasing makes the case
		/// irrelevant.
		/// </summary>
		internal static bool bAfterUpdate
		{
			get
			{
				string value = (string)ReadSetting(GetResourceString(332));
				return TextEquals(ToLowerText(value), GetResourceString(360));
			}
			set
			{
				WriteSetting(GetResourceString(332), value.ToString(), true);
			}
		}

		/// <summary>
		/// Uses the same lowercase comparison as bAfterUpdate. The setter passes the bool itself to
		/// WriteSetting rather than its string form.
		/// </summary>
		internal static bool IsCompactModeEnabled()
		{
			string value = (string)ReadSetting(GetResourceString(372));
			return TextEquals(ToLowerText(value), GetResourceString(360));
		}

		internal static void SetCompactModeEnabled(bool value)
		{
			WriteSetting(GetResourceString(372), value, true);
		}

		/// <summary>
		/// An empty stored value falls back to resource string 448. The fallback is returned but
		/// not written back.
		/// </summary>
		internal static string ReadRecentPath()
		{
			string value = (string)ReadSetting(GetResourceString(402));
			if (GetTextLength(value) == 0)
			{
				value = (string)GetResourceString(448);
			}
			return value;
		}

		internal static void WriteRecentPath(object value)
		{
			WriteSetting(GetResourceString(402), value, true);
		}

		/// <summary>
		/// An empty stored value falls back to the path from DefaultPathProvider, which is not
		/// saved.
		/// </summary>
		internal static string ReadExportPath()
		{
			string value = (string)ReadSetting(GetResourceString(456));
			if (GetTextLength(value) == 0)
			{
				value = (string)GetDefaultPath();
			}
			return value;
		}

		internal static void WriteExportPath(object value)
		{
			WriteSetting(GetResourceString(456), value, true);
		}

		/// <summary>
		/// Any stored string shorter than the resource default is replaced as a whole by that
		/// default, so every index below the default's length can be read.
		/// </summary>
		private static string ReadChannelFlags()
		{
			string defaultFlags = (string)GetResourceString(504);
			string flags = (string)ReadSetting(GetResourceString(532));
			if (GetTextLength(flags) < GetTextLength(defaultFlags))
			{
				flags = defaultFlags;
			}
			return flags;
		}

		/// <summary>
		/// An index past the end logs a warning and returns resource string 590, the same text the
		/// channel getters treat as enabled.
		/// </summary>
		private static string ReadChannelFlag(int index)
		{
			if (index >= GetTextLength(GetLongestEntry()))
			{
				ShowNotice(GetResourceString(550));
				return (string)GetResourceString(590);
			}
			return (string)GetSubstring(GetLongestEntry(), index, 1);
		}

		/// <summary>
		/// Each flag is one slot holding resource string 590 for on or 596 for off.
		/// </summary>
		private static void WriteChannelFlag(int index, bool enabled)
		{
			if (enabled)
			{
				AppendLine(index, GetResourceString(590));
			}
			else
			{
				AppendLine(index, GetResourceString(596));
			}
		}

		/// <summary>
		/// Rebuilds the flag string with the character at index swapped out. For example, flags
		/// "abcd", index 2 and flag "x" give "ab" + "x" + "d" = "abxd", which is then saved. A flag
		/// whose length is not exactly 1 is rejected with a warning and nothing is written.
		/// </summary>
		private static void ReplaceChannelFlag(int index, object flag)
		{
			if (GetTextLength(flag) != 1)
			{
				ShowNotice(GetResourceString(550));
				return;
			}

			string flags = (string)GetLongestEntry();
			string result = "";
			if (index > 0)
			{
				result = (string)TruncateAt(flags, index);
			}
			result = (string)ConcatText(result, flag);
			if (index < GetTextLength(flags))
			{
				result = (string)ConcatText(result, SubstringFrom(flags, index + 1));
			}
			WriteSetting(GetResourceString(532), result, true);
		}

		/// <summary>
		/// Each channel getter compares the one-character slot at its index with resource string
		/// 590. Slots 0 through 10 hold channels, and slot 11 holds the count read by
		/// GetBoundedCount.
		/// </summary>
		internal static bool IsLogChannelZeroEnabled()
		{
			return TextEquals(GetSegment(0), GetResourceString(590));
		}

		internal static void SetLogChannelZeroEnabled(bool value)
		{
			SetLogChannel(0, value);
		}

		internal static bool IsLogChannelOneEnabled()
		{
			return TextEquals(GetSegment(1), GetResourceString(590));
		}

		internal static void SetLogChannelOneEnabled(bool value)
		{
			SetLogChannel(1, value);
		}

		internal static bool IsLogChannelTwoEnabled()
		{
			return TextEquals(GetSegment(2), GetResourceString(590));
		}

		internal static void SetLogChannelTwoEnabled(bool value)
		{
			SetLogChannel(2, value);
		}

		internal static bool IsLogChannelThreeEnabled()
		{
			return TextEquals(GetSegment(3), GetResourceString(590));
		}

		internal static void SetLogChannelThreeEnabled(bool value)
		{
			SetLogChannel(3, value);
		}

		internal static bool IsLogChannelFourEnabled()
		{
			return TextEquals(GetSegment(4), GetResourceString(590));
		}

		internal static void SetLogChannelFourEnabled(bool value)
		{
			SetLogChannel(4, value);
		}

		internal static bool IsLogChannelFiveEnabled()
		{
			return TextEquals(GetSegment(5), GetResourceString(590));
		}

		internal static void SetLogChannelFiveEnabled(bool value)
		{
			SetLogChannel(5, value);
		}

		internal static bool IsLogChannelSixEnabled()
		{
			return TextEquals(GetSegment(6), GetResourceString(590));
		}

		internal static void SetLogChannelSixEnabled(bool value)
		{
			SetLogChannel(6, value);
		}

		internal static bool IsLogChannelSevenEnabled()
		{
			return TextEquals(GetSegment(7), GetResourceString(590));
		}

		internal static void SetLogChannelSevenEnabled(bool value)
		{
			SetLogChannel(7, value);
		}

		internal static bool IsLogChannelEightEnabled()
		{
			return TextEquals(GetSegment(8), GetResourceString(590));
		}

		internal static void SetLogChannelEightEnabled(bool value)
		{
			SetLogChannel(8, value);
		}

		internal static bool IsLogChannelNineEnabled()
		{
			return TextEquals(GetSegment(9), GetResourceString(590));
		}

		internal static void SetLogChannelNineEnabled(bool value)
		{
			SetLogChannel(9, value);
		}

		internal static bool IsLogChannelTenEnabled()
		{
			return TextEquals(GetSegment(10), GetResourceString(590));
		}

		internal static void SetLogChannelTenEnabled(bool value)
		{
			SetLogChannel(10, value);
		}

		/// <summary>
		/// Reads slot 11 as a number and accepts only 2 to 5, with anything else giving 2. For
		/// example, "4" gives 4 and "7" gives 2. Text that is not numeric makes Convert.ToInt16
		/// throw, the exception is swallowed, and the method returns 2.
		/// </summary>
		internal static int GetBoundedCount()
		{
			int count = 2;
			try
			{
				count = ParseShortText(GetSegment(11));
			}
			catch
			{
			}
			if (count > 1 && count < 6)
			{
				return count;
			}
			return 2;
		}

		/// <summary>
		/// The text goes through ReplaceChannelFlag, so only single-digit values are stored. A
		/// value such as 10 has two characters and is rejected with a warning.
		/// </summary>
		internal static void WriteCountLine(int value)
		{
			AppendLine(11, value.ToString());
		}

		internal static bool IsPreviewEnabled()
		{
			string value = (string)ReadSetting(GetResourceString(602));
			return TextEquals(ToLowerText(value), GetResourceString(360));
		}

		internal static void SetPreviewEnabled(bool value)
		{
			WriteSetting(GetResourceString(602), value, true);
		}

		internal static bool IsAutoSaveEnabled()
		{
			string value = (string)ReadSetting(GetResourceString(616));
			return TextEquals(ToLowerText(value), GetResourceString(360));
		}

		internal static void SetAutoSaveEnabled(bool value)
		{
			WriteSetting(GetResourceString(616), value, true);
		}

		/// <summary>
		/// Reads KY_LastSelPath from the application's settings object, and any exception gives "".
		/// </summary>
		internal static string ReadLastSelectedPath()
		{
			try
			{
				return (string)GetStoredLastPath(GetAppSettings());
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Sets the value and saves the settings at once. A failure in either step is swallowed, so
		/// the caller gets no sign that nothing was saved.
		/// </summary>
		internal static void SaveLastSelectedPath(object value)
		{
			try
			{
				SetStoredLastPath(GetAppSettings(), value);
				SaveSettings(GetAppSettings());
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only an exact "" triggers the default from resource string 666.
		/// </summary>
		internal static string ReadDisplayNameOrDefault()
		{
			string value = (string)ReadSetting(GetResourceString(630));
			if (TextEquals(value, ""))
			{
				return (string)GetResourceString(666);
			}
			return value;
		}

		internal static void WriteDisplayName(object value)
		{
			WriteSetting(GetResourceString(630), value, true);
		}

		internal static string ReadAltNameOrDefault()
		{
			string value = (string)ReadSetting(GetResourceString(682));
			if (TextEquals(value, ""))
			{
				return (string)GetResourceString(702);
			}
			return value;
		}

		internal static void WriteAltName(object value)
		{
			WriteSetting(GetResourceString(682), value, true);
		}

		/// <summary>
		/// Resolved lazily and cached until UpdateSelectionCache clears it. A stored value that is
		/// empty or not an existing directory is replaced by the assembly folder plus resource
		/// string 732. That fallback is neither checked nor created.
		/// </summary>
		internal static string GetCachedSelection()
		{
			if (GetTextLength(cachedSelection) == 0)
			{
				string selection = (string)ReadSetting(GetResourceString(708));
				if (GetTextLength(selection) == 0 || !DirectoryExists(selection))
				{
					selection = (string)ConcatText(GetAssemblyFolder(), GetResourceString(732));
				}
				cachedSelection = selection;
			}
			return (string)cachedSelection;
		}

		/// <summary>
		/// Saves the value, tries to create the directory, then clears the cache. Clearing means
		/// the next GetCachedSelection reads the setting again and runs the existence check again.
		/// A failure to create the directory is ignored.
		/// </summary>
		internal static void UpdateSelectionCache(object value)
		{
			WriteSetting(GetResourceString(708), value, true);
			try
			{
				if (!DirectoryExists(value))
				{
					EnsureDirectory(value);
				}
			}
			catch
			{
			}
			cachedSelection = "";
		}

		public SettingsStore()
		{
			RunBootstrap();
		}

		/// <summary>
		/// RunBootstrap runs before the fields are set. Each field then gets its "not resolved"
		/// value: "" for the paths and -1 for the readiness state.
		/// </summary>
		static SettingsStore()
		{
			RunBootstrap();
			dataFolderPath = "";
			cacheFilePath = "";
			initializedState = -1;
			cachedSelection = "";
		}

		internal static object GetCurrentAssembly()
		{
			return System.Reflection.Assembly.GetExecutingAssembly();
		}

		internal static object GetAssemblyLocation(object assembly)
		{
			return ((System.Reflection.Assembly)assembly).Location;
		}

		internal static object GetParentFolder(object path)
		{
			return System.IO.Path.GetDirectoryName((string)path);
		}

		/// <summary>
		/// Casts to string and reads Length, so it expects a string and not any other type.
		/// </summary>
		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
		{
			return Environment.GetFolderPath(folder);
		}

		internal static object GetResourceString(int id)
		{
			return ResourceHost.StringTable.GetString(id);
		}

		internal static object JoinPathParts(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static bool DirectoryExists(object path)
		{
			return System.IO.Directory.Exists((string)path);
		}

		internal static object EnsureDirectory(object path)
		{
			return System.IO.Directory.CreateDirectory((string)path);
		}

		internal static object ConcatText(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Despite its name, this passes folder paths to ProcessFolderFiles and returns that call's
		/// result.
		/// </summary>
		internal static bool CopyFileSafe(object source, object target, bool overwrite)
		{
			return FileHelpers.PathHelper.ProcessFolderFiles(source, target, overwrite);
		}

		internal static object GetDataFolderPath()
		{
			return ResolveDataFolder();
		}

		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		internal static object GetUtf8Encoding()
		{
			return System.Text.Encoding.UTF8;
		}

		internal static bool WriteTextFile(object path, object content, object encoding)
		{
			return FileIO.FileTextHelper.WriteTextFile(path, content, encoding);
		}

		/// <summary>
		/// Readiness is decided by WriteProbeFile on the given path.
		/// </summary>
		internal static bool IsFileReady(object path)
		{
			return FileHelpers.PathHelper.WriteProbeFile(path);
		}

		internal static object ReadSetting(object key)
		{
			return FormStateStorage.FormStateStore.ReadSettingText(key);
		}

		internal static bool WriteSetting(object key, object value, bool save)
		{
			return FormStateStorage.FormStateStore.StoreSettingValue(key, value, save);
		}

		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		internal static bool TextEquals(object first, object second)
		{
			return (string)first == (string)second;
		}

		internal static object GetDefaultPath()
		{
			return PathDefaults.DefaultPathProvider.GetPath();
		}

		/// <summary>
		/// Returns the normalized channel flag string from ReadChannelFlags.
		/// </summary>
		internal static object GetLongestEntry()
		{
			return ReadChannelFlags();
		}

		internal static void ShowNotice(object message)
		{
			LogOutput.LogWriter.LogWarning(message);
		}

		internal static object GetSubstring(object text, int start, int length)
		{
			return ((string)text).Substring(start, length);
		}

		/// <summary>
		/// Replaces the slot at index through ReplaceChannelFlag, so nothing is appended.
		/// </summary>
		internal static void AppendLine(int index, object flag)
		{
			ReplaceChannelFlag(index, flag);
		}

		/// <summary>
		/// String.Remove with one argument keeps the characters before index.
		/// </summary>
		internal static object TruncateAt(object text, int index)
		{
			return ((string)text).Remove(index);
		}

		internal static object SubstringFrom(object text, int index)
		{
			return ((string)text).Substring(index);
		}

		internal static object GetSegment(int index)
		{
			return ReadChannelFlag(index);
		}

		internal static void SetLogChannel(int index, bool enabled)
		{
			WriteChannelFlag(index, enabled);
		}

		internal static short ParseShortText(object text)
		{
			// Convert.ToInt16 throws on text that is not numeric. GetBoundedCount catches that.
			return Convert.ToInt16((string)text);
		}

		internal static object GetAppSettings()
		{
			return TaltaZo.Properties.Settings.Default;
		}

		internal static object GetStoredLastPath(object settings)
		{
			return ((TaltaZo.Properties.Settings)settings).KY_LastSelPath;
		}

		internal static void SetStoredLastPath(object settings, object value)
		{
			((TaltaZo.Properties.Settings)settings).KY_LastSelPath = (string)value;
		}

		internal static void SaveSettings(object settings)
		{
			((System.Configuration.SettingsBase)settings).Save();
		}

		internal static object GetAssemblyFolder()
		{
			return GetAssemblyDirectory();
		}

		internal static void RunBootstrap()
		{
			StartupHelpers.AppStarter.Run();
		}
	}
}
