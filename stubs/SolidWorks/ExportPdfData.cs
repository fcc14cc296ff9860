// Stand-in for SolidWorks' export-file data: the PDF export options a save-as reads. It holds which
// sheets to export, the 3D flag and whether the PDF opens after saving.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IExportPdfData
    {
        bool SetSheets(int Which, object Sheets);
        bool ExportAs3D { get; set; }
        bool ViewPdfAfterSaving { get; set; }
    }

    public partial interface ExportPdfData : IExportPdfData { }

    public partial class SwExportPdfData : ExportPdfData
    {
        /// <summary>A swExportDataSheetsToExport_e value.</summary>
        public int SheetsToExport { get; private set; }
        public object[] Sheets { get; private set; }
        public bool ExportAs3D { get; set; }
        public bool ViewPdfAfterSaving { get; set; } = true;

        public bool SetSheets(int Which, object Sheets)
        {
            SheetsToExport = Which;
            this.Sheets = Sheets as object[];
            return true;
        }
    }

    public partial interface ISldWorks
    {
        object GetExportFileData(int FileType);
    }

    public partial class SldWorksApplication
    {
        /// <summary>Fresh export data for the file type (only PDF is known; others give null).</summary>
        public object GetExportFileData(int FileType) =>
            FileType == (int)swconst.swExportDataFileType_e.swExportPdfData ? new SwExportPdfData() : null;
    }
}
