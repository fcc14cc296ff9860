using System;
// The option flags and context values PropertySync.PropertySyncForm reads under its own names,
// in the same order as its twin PptAuthorToolbar.MainForm, so they forward to the twin's members.
namespace Factories
{
    internal static partial class SettingsStore2
    {
        internal static bool IsFeatureAEnabled() { return GetFlagOne(); }
        internal static bool IsFeatureBEnabled() { return GetFlagTwo(); }
        internal static object GetState() { return GetSession(); }
        internal static bool IsFeatureCEnabled() { return GetFlagThree(); }
        internal static bool IsFeatureDEnabled() { return GetFlagFour(); }
        internal static bool IsFeatureEEnabled() { return GetFlagFive(); }
        internal static bool IsFeatureFEnabled() { return GetFlagSix(); }
        internal static bool IsFeatureGEnabled() { return GetFlagSeven(); }
        internal static bool IsFeatureHEnabled() { return GetFlagEight(); }
        internal static bool IsFeatureIEnabled() { return GetFlagNine(); }
        internal static bool IsFeatureJEnabled() { return GetFlagTen(); }
    }
}

namespace AppContextLib
{
    internal static partial class AppContext
    {
        internal static string StateValueA { get { return PrimaryValue; } }
        internal static string StateValueB { get { return SecondaryValue; } }
        internal static float StateValueC { get { return ModeValue; } }
        internal static int GetActiveViewIndex() { return GetActiveCount(); }
    }
}

namespace SolidWorksPropertyTools
{
    internal partial class PropertyHelper
    {
        /// <summary>The value to write for a mapped raw text on this document/configuration (inferred: the text as given;
        /// a linked expression is left for the document to evaluate). Its full form is in SolidWorksPropertyTools/PropertyHelper.cs,
        /// out of the build.</summary>
        internal static string ReadPropertyText(object callingDoc, object callingComp, object fullRefName, object type)
        {
            return (string)fullRefName ?? "";
        }
    }
}

namespace FileTools
{
    internal partial class FileHelper
    {
        /// <summary>Whether the file lies in the directory (or below it), case-insensitively (inferred from the name and the
        /// one caller, SettingsDialogs.MainForm's find-files report).</summary>
        internal static bool IsMatch(object file, object directory)
        {
            string folder = ((string)directory ?? "").TrimEnd('\\', '/');
            return folder.Length > 0 && ((string)file ?? "").StartsWith(folder, StringComparison.OrdinalIgnoreCase);
        }
    }
}
