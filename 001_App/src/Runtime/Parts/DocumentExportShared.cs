// The members ExcelReportTool.ReportMainForm reads that no file holds (its option flags, context values, the
// property list it writes to the INI file, the dimension tool's result text).
using System.Collections.Generic;

namespace Factories
{
    internal static partial class SettingsStore2
    {
        // The report options, stored under their own names in the user-data settings file (false / "" until saved).
        internal static bool GetAutoAdd() { return AppStorage.UserDataStore.ReadFlag("AutoAdd"); }
        internal static bool GetSave() { return AppStorage.UserDataStore.ReadFlag("Save"); }
        internal static object GetCachedValue() { return AppStorage.UserDataStore.Read("CachedValue") ?? ""; }
        internal static bool GetLog() { return AppStorage.UserDataStore.ReadFlag("Log"); }
        internal static bool GetBoolean() { return AppStorage.UserDataStore.ReadFlag("Boolean"); }
        internal static bool GetHidden() { return AppStorage.UserDataStore.ReadFlag("Hidden"); }
        internal static bool GetDisplay() { return AppStorage.UserDataStore.ReadFlag("Display"); }
        internal static bool GetRemember() { return AppStorage.UserDataStore.ReadFlag("Remember"); }
        internal static bool GetUseLast() { return AppStorage.UserDataStore.ReadFlag("UseLast"); }
        internal static bool GetLock() { return AppStorage.UserDataStore.ReadFlag("Lock"); }
        internal static bool GetFlag() { return AppStorage.UserDataStore.ReadFlag("Flag"); }
    }
}

namespace AppContextLib
{
    internal static partial class AppContext
    {
        // The context values ReportMainForm captures (the same four other forms read under other names).
        internal static string CurrentObject { get { return ProductName; } }
        internal static string CurrentSession { get { return ProductCode; } }
        internal static int GetDocumentCount() { return Wjb9by36Vcl(); }
    }
}

namespace SolidWorksPropertyTools
{
    internal partial class PropertyHelper
    {
        /// <summary>Name and resolved value of each property of the manager (only the named ones when names are given);
        /// isConfiguration is kept for the callers' form and does not change the read.</summary>
        internal static List<ComboNamespace.CacheEntry> ReadProperties(object manager, bool isConfiguration, object names)
        {
            List<ComboNamespace.CacheEntry> entries = new List<ComboNamespace.CacheEntry>();
            if (manager == null) return entries;
            ICollection<string> wanted = names as ICollection<string>;
            foreach (string name in App.CustomProperties.CustomPropertyReader.GetPropertyNames(manager))
            {
                if (wanted != null && !wanted.Contains(name)) continue;
                entries.Add(new ComboNamespace.CacheEntry(name, App.CustomProperties.CustomPropertyReader.GetResolvedValue(name, manager) ?? ""));
            }
            return entries;
        }
    }
}

namespace DimensionTool
{
    internal partial class DimensionForm
    {
        /// <summary>The chosen settings as one text, entries separated by the text its caller turns into line breaks
        /// (layer, label, file and view names; inferred).</summary>
        internal object GetResultText()
        {
            string separator = Resources.ResourceLookup.GetString(32070);
            return string.Join(separator, (string)layerName, (string)labelText, (string)fileName, (string)viewName);
        }
    }
}
