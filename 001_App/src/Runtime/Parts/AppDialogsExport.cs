// Names App.Export.ExportForm builds its info window and tab dragger by: the same classes App.Options.OptionsForm,
// its twin design, uses (InfoViewer.InfoForm, as InfoDialogs.InfoForm; Layout.ControlDragger).
using System.Windows.Forms;

namespace HelpTools
{
    internal class InfoForm : InfoViewer.InfoForm { }
}

namespace ControlTools
{
    internal class MonitorController : Layout.ControlDragger
    {
        internal MonitorController(Control control) : base(control) { }
    }
}

// The user-data block and product values App.Export.ExportForm reads when it is created, under its names: the same
// members, in the same order, that its twin App.Options.OptionsForm reads (two flags, the after-update flag, the
// template value, a flag, the author name and value, four flags; then the bool copies with two more flags).
namespace Factories
{
    internal static partial class SettingsStore2
    {
        internal static bool GetReviseControl() { return AppStorage.UserDataStore.GetFlag4(); }
        internal static bool GetReviseControlDrive() { return AppStorage.UserDataStore.GetFlag5(); }
        internal static string GetRevision() { return AppStorage.UserDataStore.ResolveSecret(); }
        internal static bool GetReviewEnableProperty() { return AppStorage.UserDataStore.ReadBoolValue(); }
        internal static bool GetCheckMpkQty() { return AppStorage.UserDataStore.GetFlag0(); }
        internal static bool GetReviewEcnChangeCheckByDate() { return AppStorage.UserDataStore.GetFlag1(); }
        internal static bool GetReviseControlObsolete() { return AppStorage.UserDataStore.IsStrictModeEnabled(); }
        internal static bool GetReviseFromDetail() { return AppStorage.UserDataStore.IsPreviewEnabled(); }
        internal static bool GetDiffPptName() { return AppStorage.UserDataStore.GetFlag2(); }
        internal static bool GetReviseDwg() { return AppStorage.UserDataStore.GetFlag8(); }
        internal static bool GetReviseCheckItemImage() { return AppStorage.UserDataStore.GetFlag3(); }
        /// <summary>The folder the help file path is built on (the program folder, with a trailing separator).</summary>
        internal static string GetRevisePath() { return AppStorage.UserDataStore.GetExecutableFolder(); }
    }
}

namespace AppContextLib
{
    internal static partial class AppContext
    {
        internal static string SharedState { get { return ProductName; } }
        internal static string SharedOptions { get { return ProductCode; } }
        internal static float CurrentMode { get { return ProductVersion; } }
        internal static int GetCurrentIndex() { return Wjb9by36Vcl(); }
    }
}
