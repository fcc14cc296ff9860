// Window-host and host-status members that the grid and table forms call under other names.
using System;
using System.IO;

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>The same as SetEnabledState (keeps the tool window above the others), under its callers' names.</summary>
        internal static void SetTopMost(object form, bool value) { SetEnabledState(form, value); }
        internal static void ApplyFormState(object form, bool value) { SetEnabledState(form, value); }
    }
}

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        internal static void SetMoveable(object form, bool value) { SetTopMost(form, value); }
    }
}

namespace Toolbar.Loader
{
    /// <summary>What the tool windows read about the running program.</summary>
    internal static partial class FormHost
    {
        /// <summary>The program's status for the help/info pages: its version and edition year.</summary>
        internal static string StatusText()
        {
            return typeof(FormHost).Assembly.GetName().Version + "-" + PptAuthorTools.PresentationAddin.BaseYear;
        }
    }
}

namespace HostBridge
{
    internal static partial class DefaultValues
    {
        /// <summary>The address the help/info pages are read from: the help folder beside the program.</summary>
        internal static string GetBaseAddress()
        {
            return new Uri(Path.Combine(AppStorage.UserDataStore.GetExecutableFolder(), "help") + Path.DirectorySeparatorChar).AbsoluteUri;
        }
    }
}
