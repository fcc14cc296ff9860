namespace ZalneVel
{
    /// <summary>The setting names both XML stores (WelteVo, Support.SettingsStore) keep, by their enum names.</summary>
    internal enum cfgNames
    {
        Debug,
        autoSaveAsDrawing,
        autoAddAuthor,
        ReNameInAsm
    }
}
