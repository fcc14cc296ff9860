// Members the image tools (ImageBatchResizer, ImageBatchTool) read and the first commit lacks.
namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// The last chosen folder. Written through Factories.SettingsStore2.KY_LastSelPath and read here by the
        /// folder dialogs, so both names lead to the one stored value.
        /// </summary>
        public string KY_LastSelPath
        {
            get => Factories.SettingsStore2.KY_LastSelPath;
            set => Factories.SettingsStore2.KY_LastSelPath = value;
        }
    }
}

namespace CheckHost
{
    internal static partial class CheckProvider
    {
    }
}
