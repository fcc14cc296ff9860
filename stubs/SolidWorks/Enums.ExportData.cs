// Stand-in enums: export-data kinds and which sheets go into an export; distinct values the code only names.
namespace SolidWorks.Interop.swconst
{
    public enum swExportDataFileType_e { swExportPdfData = 1 }
    public enum swExportDataSheetsToExport_e { swExportData_ExportCurrentSheet = 1, swExportData_ExportSpecifiedSheets = 2 }
}
