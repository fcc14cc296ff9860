// Settings keys read by Toolbar.MainForm (DelaySeconds: BJ_ZWKC, held in milliseconds) and its folder box (BJ_ZWDao).
using System.Configuration;

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double BJ_ZWKC
        {
            get => (double)this["BJ_ZWKC"];
            set => this["BJ_ZWKC"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string BJ_ZWDao
        {
            get => (string)this["BJ_ZWDao"];
            set => this["BJ_ZWDao"] = value;
        }
    }
}
