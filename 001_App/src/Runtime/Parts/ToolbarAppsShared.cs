// Members called by the option, setup and lookup tools and small dialogs and held nowhere else.
using System.Configuration;
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        // ToolbarOptions.OptionsForm: icon of the tenth option check box.
        internal static Bitmap PuQE3XfhtPA() { return Placeholder(); }

        // ToolbarApp3.ToolbarForm: images of its icon buttons.
        internal static Bitmap GetIconOne() { return Placeholder(); }
        internal static Bitmap GetIconTwo() { return Placeholder(); }
        internal static Bitmap GetIconThree() { return Placeholder(); }
        internal static Bitmap GetIconFour() { return Placeholder(); }
        internal static Bitmap GetIconFive() { return Placeholder(); }

        // ToolbarApp.FileCopyForm: the copy button's background and the open-location menu image.
        internal static Bitmap j0tJm95HAGV() { return Placeholder(); }
        internal static Bitmap bjSJsTlJPc6() { return Placeholder(); }

        // ToolbarIcons.ToolbarIconCache and ToolbarImages.ToolbarImageLoader: the file-type icons.
        internal static Bitmap aGtbU8JfBCV() { return Placeholder(); }
        internal static Bitmap DCdbpn6dxqE() { return Placeholder(); }
        internal static Bitmap ufIbpyJdQlW() { return Placeholder(); }
        internal static Bitmap UU5bpfcnZxc() { return Placeholder(); }
        internal static Bitmap mGUbp8DlBgC() { return Placeholder(); }
        internal static Bitmap sBnbqm7cgLv() { return Placeholder(); }
        internal static Bitmap nyDbqARlgvW() { return Placeholder(); }
        internal static Bitmap rM7bp9E7m4Z() { return Placeholder(); }
        internal static Bitmap JH4bp186QSx() { return Placeholder(); }
        internal static Bitmap dy4bpZkTVdn() { return Placeholder(); }

        // DocumentNavigator.ToolbarForm: its window and node images.
        internal static Bitmap YQwJmf3QJvl() { return Placeholder(); }
        internal static Bitmap KshJmn4HvBn() { return Placeholder(); }
        internal static Bitmap L8VJshjeLR5() { return Placeholder(); }
    }
}

namespace AppState
{
    internal static partial class ControlFlagHelper
    {
        // Called with a control's form after the form has been filled (SelectItemForm, GridMenuForm, ToolbarConfigForm):
        // the same form-state call as ApplicationLocator.AppHost.SetTopMost.
        internal static void SetTopMost(object form, bool flag)
        {
            ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, flag);
        }
    }
}

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>The keys the report template skips, as typed in ToolbarApp2's ignore-keys dialog.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RepTemplate_IgnoreKeys
        {
            get => (string)this["RepTemplate_IgnoreKeys"];
            set => this["RepTemplate_IgnoreKeys"] = value;
        }
    }
}

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>The form-state call of ToolbarApp2.MainForm and FileExplorer: the same as SetEnabledState.</summary>
        internal static void SetFormState(object form, bool value)
        {
            SetEnabledState(form, value);
        }
    }
}

namespace ComReleaseHelper
{
    internal static partial class ComCleanup
    {
        /// <summary>Error report of ToolbarHost.MainForm (and other tools): the shared error report.</summary>
        internal static void Report(object message) { DiagnosticsLogging.DiagnosticLogger.Report(message); }
    }
}

namespace AddInHost
{
    internal static partial class AppInstance
    {
        /// <summary>Decimal digits of shown values (ToolbarHost, ConfigBrowser, CallDispatcher): the unit converter's setting.</summary>
        internal static int GetDecimals() { return Conversion.UnitConverter.DefaultDigits; }
    }
}

namespace AddInHost
{
    internal static partial class AppInstance
    {
        /// <summary>Restores the saved states of the controls under the key (ToolbarApp's drawing collector on Load;
        /// SheetExporter, ColumnExport, BallonsDrawingModel): the settings manager's restore, the count of states applied.</summary>
        internal static int RestoreControlStates(object controls, object key) { return SettingsStore.SettingsManager.CountMatchingItems(controls, key); }

        /// <summary>Saves the states of the controls under the key (the same callers, on closing).</summary>
        internal static bool SaveControlStates(object controls, object key) { return SettingsStore.SettingsManager.MatchesControlValue(controls, key); }
    }
}

namespace Formatting2
{
    internal partial class NumberFormatter
    {
        /// <summary>A path split into its folder, its file name without extension and its extension (ToolbarApp's drawing
        /// collector builds the drawing beside a model from the three; SheetExporter finds a tile's image by the first two).</summary>
        internal static string[] SplitPath(object path)
        {
            string text = (string)path;
            return new string[] { System.IO.Path.GetDirectoryName(text), System.IO.Path.GetFileNameWithoutExtension(text), System.IO.Path.GetExtension(text) };
        }
    }
}

namespace ComReleaseHelper
{
    internal static partial class ComCleanup
    {
        /// <summary>Hands a collected text on through the clipboard (ToolbarApp's drawing collector, which passes only a
        /// non-empty text when it has no list to fill).</summary>
        internal static void CopyToClipboard(object text) { System.Windows.Forms.Clipboard.SetText((string)text); }
    }
}
