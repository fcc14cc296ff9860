// The setup helper's answer to the text dialog (App.Dialogs2.MainForm), asked where a feature needs the
// full edition: a change of edition is pending while no licence is held (none is stored, so it is).
namespace Toolbar.Installer
{
    internal partial class SetupHelper
    {
        internal static bool HasPendingChange() { return !HasLicense(); }
    }
}

// The folder grid (App.FolderGrid.MainForm) asks it whether the full edition runs: only with a licence (none is stored).
namespace Toolbar.Installer
{
    internal partial class SetupHelper
    {
        internal static bool Xuv9Zy7AJx8() { return HasLicense(); }
    }
}
