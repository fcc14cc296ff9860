// Images of the tree editors: blank placeholders like the others in ResourceImages.cs.
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap song => Placeholder();
        internal static Bitmap open_file => Placeholder();
        internal static Bitmap XML => Placeholder();
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap RootIcon() { return Placeholder(); }
        internal static Bitmap GroupIcon() { return Placeholder(); }
        internal static Bitmap ItemIcon() { return Placeholder(); }
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The user data folder, with a trailing separator (its callers append a file name).</summary>
        internal static string GetRootFolder() { return AppStorage.UserDataStore.GetDataFilePath(); }
    }
}

namespace FlagServices
{
    internal static partial class ApplicationHelper
    {
        /// <summary>The last chosen folder, the one value Factories.SettingsStore2.KY_LastSelPath keeps.</summary>
        internal static object KY_LastSelPath
        {
            get => Factories.SettingsStore2.KY_LastSelPath;
            set => Factories.SettingsStore2.KY_LastSelPath = (string)value;
        }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        // The table editor's two tool-strip images.
        internal static Bitmap NMv1A2sdXn() { return Placeholder(); }
        internal static Bitmap y3B1VwM284() { return Placeholder(); }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap tWINFP7hZZ8() { return Placeholder(); }
    }
}
