using System.Collections.Generic;

namespace ImageUtilities
{
    // Missing in the first commit: the shared table ImageHelper.GetImageFormat builds once (ending -> format index).
    internal static class LookupTables
    {
        internal static Dictionary<string, int> PrimaryIndexMap;
    }
}
