// Obfuscator runtime hook SessionCleanup.SolidWorksSession.RunCleanup (called from static initialisers, e.g.
// SelectionHelpers.CutListHelper.InitializeExternalServices, which App.Views names EnsureInitialized): empty.
namespace SessionCleanup
{
    internal static class SolidWorksSession
    {
        internal static void RunCleanup() { }
    }
}
