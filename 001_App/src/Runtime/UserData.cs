// The user-data façades, one thing under two names: AppStorage.UserDataStore and Factories.SettingsStore2.
// Values live in the XML settings file of SettingsStore.SettingsManager, under the member's name.
using System;
using System.IO;

namespace AppStorage
{
    internal static partial class UserDataStore
    {
        internal static bool bAfterUpdate;
        internal static string bAutoAddAuthorPPTName { get => Read("bAutoAddAuthorPPTName"); set => Write("bAutoAddAuthorPPTName", value); }
        internal static string bAutoAddAuthorPPTValue = "";
        internal static string strLibPath = "";
        internal static string EmptyValue = "";

        /// <summary>The program folder, with a trailing separator.</summary>
        internal static string GetExecutableFolder()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        /// <summary>The per-user data folder (created on first use), with a trailing separator.</summary>
        internal static string GetDataFilePath()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "swtoolbar");
            Directory.CreateDirectory(folder);
            // The folders the help browser (182) and the library browser (280) list, with their icon folders: empty on a
            // new install. Their names are hidden texts joined with no separator.
            Func<int, string> name = StringResources.StringTable.GetString;
            string help = Path.Combine(folder, name(23620)), library = Path.Combine(folder, name(380268));
            foreach (string made in new[] { help, help + name(437338), library, library + name(380282) })
                Directory.CreateDirectory(made);
            return folder + Path.DirectorySeparatorChar;
        }

        internal static string GetSettingsPath()
        {
            return GetDataFilePath() + "settings.xml";
        }

        internal static string Read(string key)
        {
            return SettingsStore.SettingsManager.ReadStringSetting(key);
        }

        internal static void Write(string key, object value)
        {
            SettingsStore.SettingsManager.SaveSetting(key, value.ToString(), true);
        }

        internal static bool ReadFlag(string key)
        {
            return Read(key) == bool.TrueString;
        }

        internal static bool GetFlag0() { return ReadFlag("Flag0"); }
        internal static bool GetFlag1() { return ReadFlag("Flag1"); }
        internal static bool GetFlag2() { return ReadFlag("Flag2"); }
        internal static bool GetFlag3() { return ReadFlag("Flag3"); }
        internal static bool GetFlag4() { return ReadFlag("Flag4"); }
        internal static bool GetFlag5() { return ReadFlag("Flag5"); }
        internal static bool GetFlag6() { return ReadFlag("Flag6"); }
        internal static bool GetFlag7() { return ReadFlag("Flag7"); }
        internal static bool GetFlag8() { return ReadFlag("Flag8"); }
        internal static bool GetFlag9() { return ReadFlag("Flag9"); }
        internal static void SetFlag0(bool value) { Write("Flag0", value); }
        internal static void SetFlag1(bool value) { Write("Flag1", value); }
        internal static void SetFlag2(bool value) { Write("Flag2", value); }
        internal static void SetFlag6(bool value) { Write("Flag6", value); }
        internal static void SetFlag7(bool value) { Write("Flag7", value); }
        internal static void SetFlag8(bool value) { Write("Flag8", value); }
        internal static void SetFlag9(bool value) { Write("Flag9", value); }
        internal static bool IsStrictModeEnabled() { return ReadFlag("StrictMode"); }
        internal static bool IsPreviewEnabled() { return ReadFlag("Preview"); }
        internal static bool ReadBoolValue() { return ReadFlag("BoolValue"); }
        internal static void WriteBoolValue(bool value) { Write("BoolValue", value); }
        internal static string ResolveSecret() { return Read("Secret"); }
        internal static string ReadPrimaryValue() { return Read("PrimaryValue"); }
        internal static void WritePrimaryValue(object value) { Write("PrimaryValue", value); }
        internal static string ReadSecondaryValue() { return Read("SecondaryValue"); }
        internal static void WriteSecondaryValue(object value) { Write("SecondaryValue", value); }
        internal static string ReadNonEmptyValue() { return Read("NonEmptyValue"); }
        internal static string GetStoredText() { return Read("StoredText"); }
        internal static void WriteRawStringValue(object value) { Write("StoredText", value); }
        internal static string GetUserLocale() { return System.Globalization.CultureInfo.CurrentUICulture.Name; }
        internal static object GetStoredInstance() { return SettingsStore.SettingsManager.GetSettingsTable(); }
    }
}

namespace Factories
{
    /// <summary>The same user-data store as AppStorage.UserDataStore, under the names its callers use.</summary>
    internal static partial class SettingsStore2
    {
        internal static bool bAfterUpdate { get => AppStorage.UserDataStore.bAfterUpdate; set => AppStorage.UserDataStore.bAfterUpdate = value; }
        internal static string bAutoAddAuthorPPTName { get => AppStorage.UserDataStore.bAutoAddAuthorPPTName; set => AppStorage.UserDataStore.bAutoAddAuthorPPTName = value; }
        internal static string bAutoAddAuthorPPTValue { get => AppStorage.UserDataStore.bAutoAddAuthorPPTValue; set => AppStorage.UserDataStore.bAutoAddAuthorPPTValue = value; }
        internal static string strLibPath { get => AppStorage.UserDataStore.strLibPath; set => AppStorage.UserDataStore.strLibPath = value; }
        internal static string KY_LastSelPath
        {
            get => AppStorage.UserDataStore.Read("KY_LastSelPath");
            set => AppStorage.UserDataStore.Write("KY_LastSelPath", value);
        }

        internal static string GetSettingsPath() { return AppStorage.UserDataStore.GetSettingsPath(); }
        internal static string GetUserLocale() { return AppStorage.UserDataStore.GetUserLocale(); }
        internal static bool IsLoggingEnabled() { return false; }
        internal static bool IsWorkPending() { return false; }
        // The 14-member block that form constructors read, in the same order as under UserDataStore.
        // Its callers build file paths on it (logo, translation source, settings pages): the program folder.
        internal static string GetExecutableFolder() { return AppStorage.UserDataStore.GetExecutableFolder(); }
        internal static bool RMbLDVtBaFc() { return AppStorage.UserDataStore.GetFlag5(); }
        internal static bool uXJLDOn0FUW() { return AppStorage.UserDataStore.ReadFlag("uXJLDOn0FUW"); }
        internal static bool YUYLDRlrYPr() { return AppStorage.UserDataStore.ReadBoolValue(); }
        internal static string AhbLcMqIfpn() { return AppStorage.UserDataStore.GetDataFilePath(); }
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The stored trial-expired flag (the first commit's own rendering, DrawingLayoutForm.9.cs, reads Flag0).</summary>
        internal static bool IsTrialExpired() { return AppStorage.UserDataStore.GetFlag0(); }
    }
}
