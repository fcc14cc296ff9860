// Classes the session holders read that stand elsewhere under another name, and the edition year.
using System.Collections.Generic;

namespace PptAuthorTools
{
    internal static partial class PresentationAddin
    {
        /// <summary>
        /// The edition year that the licence grants; the tools open their full features from 2012 on,
        /// and the trial limits apply at 2011. No licence is stored, so it stays at the unlicensed 2011.
        /// </summary>
        internal static int BaseYear = 2011;
    }
}

namespace PptAuthorAddin
{
    internal static partial class PptAddinSettings
    {
        /// <summary>The edition year, under the name its callers use (PptAuthorTools.PresentationAddin.BaseYear).</summary>
        internal static int settingsVersion => PptAuthorTools.PresentationAddin.BaseYear;
    }
}

namespace BiVynccGWXvtW0PT1Ku
{
    internal static partial class ToolbarSettings
    {
        /// <summary>The configured search paths: ResourceSettings.RuntimeSettings.SearchPaths.</summary>
        internal static List<string> Entries => ResourceSettings.RuntimeSettings.SearchPaths;
    }
}

namespace CheckHost
{
    internal static partial class CheckProvider
    {
        /// <summary>True for a value that is neither null nor an empty text (StartupDialogs.DialogHelper.ValidateInput).</summary>
        internal static bool Check(object value) { return StartupDialogs.DialogHelper.ValidateInput(value); }
    }
}

namespace HostBridge
{
    internal static partial class DefaultValues
    {
        /// <summary>The default text of the string table (ResourceStrings2.ResourceStringTable.DecodeStringOne).</summary>
        internal static string GetDefault() { return ResourceStrings2.ResourceStringTable.DecodeStringOne(); }
    }
}
