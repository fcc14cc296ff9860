// The add-in's user settings (user.config): the keys its code reads, as 002's TaltaZo.Properties.Settings.
namespace ZalneVel.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Z_UserName {
            get { return ((string)(this["Z_UserName"])); }
            set { this["Z_UserName"] = value; }
        }
    }
}
