// The licence state the tools ask before they open their full features. No licence is stored:
// nothing is initialized or ready, so the unlicensed limits apply.
namespace Loader
{
    internal static partial class StartupLoader
    {
        /// <summary>True once a valid licence has been loaded; none is, so false.</summary>
        internal static bool IsInitialized() { return false; }
    }
}

namespace HostStatus
{
    internal static partial class CheckProvider
    {
        /// <summary>True when the host holds a registered licence; none is stored, so false.</summary>
        internal static bool IsReady() { return false; }
    }
}
