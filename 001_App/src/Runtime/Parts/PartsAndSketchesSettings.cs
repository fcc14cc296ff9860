// Settings keys and images that OptionsDialog.MainForm reads and writes (the custom-property tool).
using System.Configuration;
using System.Drawing;

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>The name of the first custom property the tool writes (by default the key's own word).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("DaiHao")]
        public string KY_DaiHaoNM
        {
            get => (string)this["KY_DaiHaoNM"];
            set => this["KY_DaiHaoNM"] = value;
        }

        /// <summary>The name of the second custom property the tool writes (by default the key's own word).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("MingCheng")]
        public string KY_MingChengNM
        {
            get => (string)this["KY_MingChengNM"];
            set => this["KY_MingChengNM"] = value;
        }

        /// <summary>How many times the tool has been opened.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int AddTH_X
        {
            get => (int)this["AddTH_X"];
            set => this["AddTH_X"] = value;
        }
    }

    internal partial class Resources
    {
        internal static Bitmap DjPNXdmXWJw() { return Placeholder(); }
        internal static Bitmap GetDefaultImage() { return Placeholder(); }
    }
}
