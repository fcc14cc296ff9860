// Licence and expiry check-and-run pairs that the tools call before their work. No licence, trial state or tamper
// state is stored in this build, so nothing is found to act on: the checks answer false and the runs do nothing.
namespace Flags
{
    internal static class SessionCloser
    {
        internal static bool CanCloseSession() { return false; }
        internal static void RunShutdownSequence() { }
    }
}

namespace Automation
{
    internal static partial class UpdateScheduler
    {
        internal static bool ShouldContinuePolling() { return false; }
        internal static void RunUpdateLoop() { }
    }
}

namespace VersionUpdate
{
    /// <summary>The update check under its callers' name: no update source is set, so there is no update.</summary>
    internal static class UpdateWorker
    {
        internal static bool CheckForUpdate() { return false; }
    }
}
