// Members and small classes that DrawingFeatureHelper (and CallDispatcher, BomTools) call and no file
// holds, each written from its callers.
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace Licensing
{
    internal static partial class LicenseChecker
    {
        /// <summary>True when the product is activated (the one activation check; no licence is stored, so false).</summary>
        internal static bool eu1m1BcoC0P() { return LicenseServices.LicenseChecker.UKnPmaf3ps(); }
    }
}

namespace Factories
{
    /// <summary>Obfuscator hook called when a drawing holds more than two views: does nothing.</summary>
    internal static partial class ObjectFactory
    {
        internal static void Initialize() { }
    }
}

namespace ExportConfig
{
    /// <summary>The export options DrawingFeatureHelper reads: image size and folder, overwrite, lengths in millimetres.</summary>
    internal partial class ExportSettings
    {
        internal static int ImageWidth = 400;
        internal static int ImageHeight = 300;
        internal static object ImageFolder = "";
        internal static bool OverwriteExisting;
        internal static bool UseMillimeters = true;
    }
}

namespace FeatureNaming
{
    /// <summary>Collects the configurations of a document in which a feature is present (not suppressed) (inferred).</summary>
    internal class FeatureNameCollector
    {
        internal List<string> CollectNames(ModelDoc2 model, string featureName)
        {
            List<string> names = new List<string>();
            Feature feature = null;
            for (Feature item = (Feature)model.FirstFeature(); item != null && feature == null; item = (Feature)item.GetNextFeature())
            {
                if (item.Name == featureName) feature = item;
                for (Feature sub = (Feature)item.GetFirstSubFeature(); sub != null && feature == null; sub = (Feature)sub.GetNextSubFeature())
                {
                    if (sub.Name == featureName) feature = sub;
                }
            }
            if (feature == null || feature.IsSuppressed()) return names;
            names.AddRange((string[])model.GetConfigurationNames());
            return names;
        }
    }
}

namespace ConfigurationModels
{
    /// <summary>One custom property entry of a configuration ("" = the file level), as CallDispatcher collects them.</summary>
    internal class ConfigurationInfo
    {
        internal string ConfigurationName;
        internal string Name;
        internal string Value;
        internal string ResolvedValue;
    }
}

namespace ComReleaseHelper
{
    internal static partial class ComCleanup
    {
        internal static void Release(object value) { ProcessAutomation.WindowAutomator.ReleaseComObject(value); }
    }
}

namespace Formatting2
{
    internal partial class NumberFormatter
    {
        /// <summary>A feature name without its trailing instance number ("Cut-List-Item12" -> "Cut-List-Item").</summary>
        internal static string CleanName(string name) { return (name ?? "").TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9'); }

        /// <summary>The two arguments of a property name "Name[a,b]": the texts between '[' and ']' split at ','.</summary>
        internal static List<string> GetBracketArguments(object propertyName)
        {
            string text = (string)propertyName;
            int open = text.IndexOf('['), close = text.LastIndexOf(']');
            if (open < 0) return new List<string>();
            string inner = close > open ? text.Substring(open + 1, close - open - 1) : text.Substring(open + 1);
            return new List<string>(inner.Split(','));
        }

        /// <summary>The part of a value that "Name[start,length]" asks for: from the 1-based start, that many characters,
        /// cut to the value (inferred).</summary>
        internal static object RILRGPbgNRc(object value, object start, object length)
        {
            string text = (string)value ?? "";
            int from, count;
            if (!int.TryParse(((string)start).Trim(), out from) || !int.TryParse(((string)length).Trim(), out count)) return text;
            from = System.Math.Max(from - 1, 0);
            if (from >= text.Length) return "";
            return text.Substring(from, System.Math.Min(System.Math.Max(count, 0), text.Length - from));
        }

        /// <summary>A text usable as a file name: each character a file name can't hold becomes '_'.</summary>
        internal static object ResolveTarget(object value)
        {
            string text = (string)value ?? "";
            foreach (char c in System.IO.Path.GetInvalidFileNameChars()) text = text.Replace(c, '_');
            return text;
        }
    }
}

namespace ApplicationLocator
{
    internal static partial class AppHost
    {
        /// <summary>The running SolidWorks' major revision (22 and up can save a body as a part; inferred).</summary>
        internal static int GetPendingCount() { return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion(); }
    }
}

namespace AddInHost
{
    internal static partial class AppInstance
    {
        internal static object GetSharedInstance() { return SolidWorksAutomation2.SolidWorksLauncher.GetSharedInstance(); }

        /// <summary>Decimal digits of measured lengths: the shown-value setting.</summary>
        internal static int GetInstanceCount() { return GetDecimals(); }

        /// <summary>The licence gate of the licensed feature step: the activation check.</summary>
        internal static bool CheckLicenseState() { return Licensing.LicenseChecker.eu1m1BcoC0P(); }
    }
}

namespace SessionStatus
{
    internal static partial class EnvironmentChecker
    {
        /// <summary>The environment check beside the licence check (BomImportForm, ColumnSelectionForm): the tool may run,
        /// a licence is held (inferred).</summary>
        internal static bool XD7RaeiitFE() { return HostStatus.CheckProvider.IsFlagSet(); }
    }
}

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>BomImportForm's last entries: number text, check flag, precision, field text, joined by one separator.</summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string BomWritePPT_cfg
        {
            get => (string)this["BomWritePPT_cfg"];
            set => this["BomWritePPT_cfg"] = value;
        }
    }
}

namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {
        /// <summary>Logs an error under its message id (the placeholder text of the id) with its detail (DrawingViewConfig).</summary>
        internal static void ReportError(int id, object detail) { ReportError(string.Concat(StringResources.StringTable.GetString(id), detail)); }
    }
}
