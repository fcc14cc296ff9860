// Settings keys that three dialogs read and write (the PPT name selector, the material table form, the read-size dialog).
using System.Configuration;

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>The name last chosen in the PPT name selector (also the material table form's file choice).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AddPPT_NameStl2
        {
            get => (string)this["AddPPT_NameStl2"];
            set => this["AddPPT_NameStl2"] = value;
        }

        /// <summary>Whether the PPT name is kept in the configuration.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool KY_PPTInConfig
        {
            get => (bool)this["KY_PPTInConfig"];
            set => this["KY_PPTInConfig"] = value;
        }

        /// <summary>The read-size dialog's four option buttons and value, one comma-separated text.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Convert_ReadSizeToPPT
        {
            get => (string)this["Convert_ReadSizeToPPT"];
            set => this["Convert_ReadSizeToPPT"] = value;
        }
    }
}
