namespace TaltaZo
{
    /// <summary>The setting names WindowLayoutTools.SettingsStore keeps by their enum names (as 003's store does).</summary>
    internal enum cfgNames
    {
        Debug,
        autoSaveAsDrawing,
        autoAddAuthor,
        ReNameInAsm
    }
}
