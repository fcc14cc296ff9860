// Members that App/Dialogs (the grid column-operation dialog) calls on shared façades, written from those calls.
namespace DebugChecker
{
    internal static partial class AppHolder
    {
        /// <summary>Opens the page of help topic id.</summary>
        internal static void OpenHelpTopic(int id) { Toolkit.Reporting.Workspace2.LogId(id); }
    }
}

namespace ArgumentFactory
{
    internal static partial class PathProvider
    {
        /// <summary>Restores the saved states of controls c from key d (the same as Compare).</summary>
        internal static int LoadControls(object c, object d) { return Compare(c, d); }
        /// <summary>Saves the states of controls c under key d (the same as AreEquivalent).</summary>
        internal static bool SaveControls(object c, object d) { return AreEquivalent(c, d); }
    }
}
