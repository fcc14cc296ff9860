// swtoolbar.Properties.Settings: the application settings with the keys the code uses.
using System.Configuration;

namespace swtoolbar.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int location
        {
            get => (int)this["location"];
            set => this["location"] = value;
        }
        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public int KY_iDecimals
        {
            get => (int)this["KY_iDecimals"];
            set => this["KY_iDecimals"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int GC_XingWeiJiBie
        {
            get => (int)this["GC_XingWeiJiBie"];
            set => this["GC_XingWeiJiBie"] = value;
        }
    }
}
