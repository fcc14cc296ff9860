// GridContext (no file holds it): the file list ExportForm hands over before it opens the info window (inferred).
using System.Collections.Generic;

namespace DrawingExport
{
    internal static class GridContext
    {
        internal static bool SelectedOnly;
        internal static List<string> Files = new List<string>();

        internal static void SetFiles(bool selectedOnly, List<string> files)
        {
            SelectedOnly = selectedOnly;
            Files = files ?? new List<string>();
        }
    }
}
