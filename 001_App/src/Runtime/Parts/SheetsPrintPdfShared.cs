// The settings flags and product values that PptExport.SlideExporter reads when it is created.
using System.Reflection;
using System.Windows.Forms;

namespace Factories
{
    internal static partial class SettingsStore2
    {
        // Flags stored under their own names in the user-data settings file (false until saved).
        internal static bool ayLLDJbngqf() { return AppStorage.UserDataStore.ReadFlag("ayLLDJbngqf"); }
        internal static bool qyoLDTrW0q7() { return AppStorage.UserDataStore.ReadFlag("qyoLDTrW0q7"); }
        internal static bool i1mLcPDrGH0() { return AppStorage.UserDataStore.ReadFlag("i1mLcPDrGH0"); }
        internal static bool MPkLcXdO3pn() { return AppStorage.UserDataStore.ReadFlag("MPkLcXdO3pn"); }
        internal static bool h0eLcxJpru2() { return AppStorage.UserDataStore.ReadFlag("h0eLcxJpru2"); }
        internal static bool ULtLczG0qHw() { return AppStorage.UserDataStore.ReadFlag("ULtLczG0qHw"); }
        internal static bool FHVLDksm9gx() { return AppStorage.UserDataStore.ReadFlag("FHVLDksm9gx"); }
        /// <summary>A text setting, "" until saved.</summary>
        internal static string s9CLcSu6FNW() { return AppStorage.UserDataStore.Read("s9CLcSu6FNW") ?? ""; }
    }
}

namespace AppContextLib
{
    /// <summary>The program's product values: name, code and version from the executable, and the language index setting.</summary>
    internal static partial class AppContext
    {
        internal static string ProductName { get { return Application.ProductName; } }
        internal static string ProductCode { get { return Assembly.GetEntryAssembly()?.GetName().Name ?? Application.ProductName; } }

        /// <summary>Major.minor of the program version as a number, as the update check compares it.</summary>
        internal static float ProductVersion
        {
            get
            {
                System.Version version = (Assembly.GetEntryAssembly() ?? typeof(AppContext).Assembly).GetName().Version;
                return float.Parse(version.Major + "." + version.Minor, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        internal static int Wjb9by36Vcl()
        {
            int index;
            return int.TryParse(AppStorage.UserDataStore.Read("Wjb9by36Vcl"), out index) ? index : 0;
        }
    }
}
