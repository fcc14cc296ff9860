namespace ComHelpers
{
    internal static partial class ComHelper
    {
        /// <summary>
        /// The licence gate of ModelTools' counted tree walk (count = names taken so far): a licensed edition goes on. No
        /// licence is stored, so it answers as the program's licence check does (PptAuthorTools.PresentationAddin.AreEmptyStringsEqual).
        /// </summary>
        internal static bool IsIndexValid(string name, int count) { return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual(); }
    }
}

namespace CoreUtilities
{
    internal static partial class ControlEnabler
    {
        /// <summary>The window-host flag of a tool form (ProcessMonitor.Utilities.AppMonitor.SetEnabledState).</summary>
        internal static void ApplyDisplayState(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }

        /// <summary>Opens help topic n (Toolkit.Reporting.Workspace2.LogId).</summary>
        internal static void Apply(int topic) { Toolkit.Reporting.Workspace2.LogId(topic); }

        /// <summary>Opens (or brings up) the tool form of that id, as the launcher does.</summary>
        internal static object Lookup(int id, bool fromMenu) { return ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(id, fromMenu); }
    }
}

namespace ComHelpers
{
    internal partial class ComObjectReleaser
    {
        /// <summary>Logs an error text of OptionsDialog's component walk without showing it.</summary>
        internal static void Release(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }
    }
}
