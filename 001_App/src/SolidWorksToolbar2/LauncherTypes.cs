// The launcher's helper classes that its code uses and the first commit lacks.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ContentTools
{
    /// <summary>
    /// One line of the launcher's entries file: "enabled,id,category,text" (enabled is 1 or 0).
    /// The favourite (Primary) and hidden (Secondary) lists are delimiter-framed runs of ids.
    /// </summary>
    internal class ConfigEntry
    {
        internal static string PrimaryPath = "";
        internal static string SecondaryPath = "";

        internal bool IsEnabled;
        internal string Value = "";
        internal string Key = "";
        internal string Section = "";

        internal ConfigEntry(string line)
        {
            string[] fields = (line ?? "").Split(new char[] { ',' }, 4);
            if (fields.Length < 4)
            {
                return;
            }
            IsEnabled = fields[0].Trim() == "1";
            Value = fields[1].Trim();
            Key = fields[2].Trim();
            Section = fields[3].Trim();
        }

        private bool Listed(string list)
        {
            string delimiter = StringResources.StringTable.GetString(9686);
            return (list ?? "").IndexOf(delimiter + Value + delimiter) != -1;
        }

        internal bool PrimaryContainsValue() { return Listed(PrimaryPath); }
        internal bool SecondaryContainsValue() { return Listed(SecondaryPath); }
    }
}

namespace MaterialModels
{
    /// <summary>Times the step that created it.</summary>
    internal class ElapsedTimer
    {
        private readonly Stopwatch watch = Stopwatch.StartNew();

        /// <summary>The elapsed time of the step, in milliseconds.</summary>
        internal string Label() { return watch.ElapsedMilliseconds.ToString(); }

        /// <summary>Whether the trial has run out.</summary>
        internal bool IsTimeoutExpired() { return Factories.SettingsStore2.IsTrialExpired(); }
    }
}

namespace Toolbar.Loader
{
    internal static partial class FormHost
    {
        /// <summary>Whether another host holds the session; none does in a single launcher.</summary>
        internal static bool IsActive() { return false; }
    }
}

namespace Toolbar.Loader
{
    /// <summary>The window shown instead of a tool on the guarded paths: it names the folder it was given.</summary>
    internal class MainForm : Form
    {
        internal MainForm(string folder)
        {
            Text = StringResources.StringTable.GetString(74554);
            Controls.Add(new Label { Text = folder, Dock = DockStyle.Fill });
        }
    }
}

namespace Toolbar.Support
{
    /// <summary>The licence wrapper. No licence is stored here, so every check answers unlicensed.</summary>
    internal static partial class ToolbarController
    {
        internal static bool CheckLicense() { return false; }
        internal static bool IsLicenseValid() { return false; }
        internal static bool IsFullEdition() { return false; }
        internal static int ResolveCode() { return 0; }
    }
}

namespace ToolbarSettings
{
    internal class ToolbarLocationManager
    {
        /// <summary>The toolbar's placement is valid while its settings can be read.</summary>
        internal bool ValidateToolbarState()
        {
            return swtoolbar.Properties.Settings.Default.location >= 0;
        }
    }
}
