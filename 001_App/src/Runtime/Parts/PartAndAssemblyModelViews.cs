// Members FeatureSuppression2.MainForm sets and DwgExport.DwgExporter reads, in no file.
namespace App.DrawingViews
{
    internal partial class ViewNoteExporter
    {
        /// <summary>The sheet-metal option code handed to ExportToDWG(2): the sum of the checked option tags.</summary>
        internal int sheetMetalOptions;
    }
}

namespace App.State
{
    internal static partial class AppState
    {
        /// <summary>Raised when the settings window is opened from FeatureSuppression2; App.Views clears it.</summary>
        internal static bool IsSaveRequested;
    }
}
