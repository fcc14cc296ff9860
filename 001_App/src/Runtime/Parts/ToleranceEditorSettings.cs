// Settings keys and settings-store members that the tolerance panels read.
using System.Configuration;

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>Whether the fit (hole/shaft class) is written with the tolerance; set by the options panel.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool GC_ShowGCD
        {
            get => (bool)this["GC_ShowGCD"];
            set => this["GC_ShowGCD"] = value;
        }
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The "show fit" option (Settings.GC_ShowGCD); an unreadable store counts as on.</summary>
        internal static bool aUpLDKqb1Xc()
        {
            try
            {
                return swtoolbar.Properties.Settings.Default.GC_ShowGCD;
            }
            catch
            {
                return true;
            }
        }
    }
}
