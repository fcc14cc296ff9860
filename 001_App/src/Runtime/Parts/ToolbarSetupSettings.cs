// Members that ToolbarSetup.MainForm calls on shared classes.
using System.Configuration;

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>An integer kept by the setup panel between runs.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Temp146568
        {
            get => (int)this["Temp146568"];
            set => this["Temp146568"] = value;
        }
    }
}
