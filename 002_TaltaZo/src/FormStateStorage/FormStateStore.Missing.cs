namespace FormStateStorage
{
    internal partial class FormStateStore
    {
        /// <summary>Whether the store's settings are loaded (the message window asks after writing its count line).</summary>
        internal static bool IsReady()
        {
            return LoadSettingsTable() != null;
        }
    }
}
