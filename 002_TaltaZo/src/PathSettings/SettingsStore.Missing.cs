namespace PathSettings
{
    internal partial class SettingsStore
    {
        /// <summary>The folder last chosen in a file dialog (the application setting KY_LastSelPath), saved when set.</summary>
        internal static string KY_LastSelPath
        {
            get { return ReadLastSelectedPath(); }
            set { SaveLastSelectedPath(value); }
        }
    }
}
