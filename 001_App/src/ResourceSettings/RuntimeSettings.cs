/*
 * Keeps process-wide settings in static fields and looks up a configuration path from stored
 * settings only when it is first needed. The static constructor first runs the embedded-resource
 * initializer, then sets defaults and seeds configPath with the resource string for id 9452.
 * GetConfigPath treats that string as the "not yet resolved" marker. GetConfigPath and
 * SetConfigPath share configPath and the setting key from id 322314. Small wrappers route the
 * string, file-system and settings calls.
 */
using System;
using System.Collections.Generic;

namespace ResourceSettings
{
	internal class RuntimeSettings
	{
		internal static List<string> SearchPaths;

		internal static bool IsConfigLoaded;

		internal static int RetryCount;

		internal static int DefaultInterval;

		internal static int MaxItems;

		/// <summary>
		/// The static constructor never assigns this field, so it starts at 0.
		/// </summary>
		internal static int ImageWidth;

		internal static bool IsDebugMode;

		internal static bool IsTraceEnabled;

		internal static bool IsCached;

		internal static bool IsReadOnly;

		private static object configPath;

		internal static string GetConfigPath()
		{
			// The stored setting is read only while configPath still equals the seeded marker
			// string. After that, configPath holds a resolved path or an empty string, and later
			// calls return that cached value.
			if (RuntimeSettings.StringEquals(RuntimeSettings.configPath, RuntimeSettings.LoadString(9452)))
			{
				string path = (string)RuntimeSettings.ReadSetting(RuntimeSettings.LoadString(322314));
				// Only a non-empty value that names an existing directory is resolved. Any other
				// value is cached as an empty string.
				if (RuntimeSettings.GetStringLength(path) > 0 && RuntimeSettings.DirectoryExists(path))
				{
					path = (string)RuntimeSettings.ResolvePath(path);
				}
				else
				{
					path = "";
				}
				RuntimeSettings.configPath = path;
			}
			return (string)RuntimeSettings.configPath;
		}

		internal static void SetConfigPath(object value)
		{
			// Persists the value under the same key that GetConfigPath reads, with true as the
			// save flag. It then caches the value in configPath so GetConfigPath returns it
			// without rereading the setting.
			RuntimeSettings.WriteValue(RuntimeSettings.LoadString(322314), value, true);
			RuntimeSettings.configPath = value;
		}

		internal static bool IsValidConfig(object value)
		{
			// True only when the value starts with the string for id 18112 and ends with the
			// string for id 322334. The suffix is not checked if the prefix fails.
			return RuntimeSettings.StringStartsWith(value, RuntimeSettings.LoadString(18112)) && RuntimeSettings.StringEndsWith(value, RuntimeSettings.LoadString(322334));
		}

		static RuntimeSettings()
		{
			// The resource loader must be initialized before LoadString is called below to seed
			// configPath.
			RuntimeSettings.RunInitializer();
			RuntimeSettings.SearchPaths = null;
			RuntimeSettings.IsConfigLoaded = false;
			RuntimeSettings.RetryCount = 1;
			RuntimeSettings.DefaultInterval = 120;
			RuntimeSettings.MaxItems = 90;
			RuntimeSettings.IsDebugMode = false;
			RuntimeSettings.IsTraceEnabled = false;
			RuntimeSettings.IsCached = false;
			RuntimeSettings.IsReadOnly = false;
			// Seeding with the same string that GetConfigPath compares against makes the first
			// call read the stored setting.
			RuntimeSettings.configPath = RuntimeSettings.LoadString(9452);
		}

		internal static object LoadString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		internal static bool StringEquals(object value, object other)
		{
			// String == compares by value, so two separate instances with the same characters
			// match, and two nulls also match.
			return (string)value == (string)other;
		}

		internal static object ReadSetting(object key)
		{
			return SettingsPersistence.SettingsManager.GetSettingValue(key);
		}

		internal static int GetStringLength(object value)
		{
			return ((string)value).Length;
		}

		internal static bool DirectoryExists(object path)
		{
			return System.IO.Directory.Exists((string)path);
		}

		internal static object ResolvePath(object path)
		{
			return FileTools.FileHelper.ResolveRelativePath(path);
		}

		internal static bool WriteValue(object key, object value, bool save)
		{
			return SettingsPersistence.SettingsManager.TrySaveSetting(key, value, save);
		}

		internal static bool StringStartsWith(object value, object prefix)
		{
			return ((string)value).StartsWith((string)prefix);
		}

		internal static bool StringEndsWith(object value, object suffix)
		{
			return ((string)value).EndsWith((string)suffix);
		}

		internal static void RunInitializer()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
