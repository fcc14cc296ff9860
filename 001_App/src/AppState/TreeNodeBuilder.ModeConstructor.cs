namespace AppState
{
    using Factories;

    // The mode constructor that App/Automation's ConfigurationForm calls (new TreeNodeBuilder(mode)), written from its
    // callers: the form takes its caption from SpareSlotA and GetRootPath picks one of the two roots. Both roots are
    // joined like TreeNodePaths.TreeNodePathBuilder's RootPath (base, separator, folder, separator): the primary one
    // under the library path, the fallback one under the user-data folder (GetSettingsObject).
    internal partial class TreeNodeBuilder
    {
        internal TreeNodeBuilder(int mode)
        {
            // Each mode has its own folder name, which is also the form's caption and so names its saved tree file.
            SpareSlotA = mode.ToString();
            PrimaryRootPath = ConcatFourStrings(SettingsStore2.strLibPath, LookupString(2712), SpareSlotA, LookupString(2712));
            FallbackRootPath = ConcatFourStrings(GetSettingsObject(), LookupString(2712), SpareSlotA, LookupString(2712));
        }
    }
}
