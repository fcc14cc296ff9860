namespace AppUpdate
{
    partial class UpdateChecker
    {
        /// <summary>Hands the latest version text from the check thread to the update form.</summary>
        internal delegate void UpdateCallback(object version);
    }
}

namespace UpdateCheck
{
    /// <summary>The update check under the name its callers use: AppUpdate.UpdateChecker.</summary>
    internal static class UpdateChecker
    {
        internal static bool CheckForUpdate() { return AppUpdate.UpdateChecker.CheckForUpdate(); }
    }
}
