using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        /// <summary>DrawingSetupTool's two run-button images (blank placeholders, as every image here).</summary>
        internal static Bitmap GetImageA() { return Placeholder(); }
        internal static Bitmap GetImageB() { return Placeholder(); }
    }
}

namespace SettingsPersistence
{
    internal static partial class SettingsManager
    {
        /// <summary>The entry at index of the list stored under key ("" when the key or the entry is absent).</summary>
        internal static object GetSettingText(object key, int index)
        {
            string[] entries = SplitSettingList(GetSettingValue(key) ?? "");
            return index >= 0 && index < entries.Length ? entries[index] : "";
        }
    }
}
