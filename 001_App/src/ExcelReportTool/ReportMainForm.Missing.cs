// ReportMainForm's run (StartReport) and cache-entry check (IsEntryValid), in no file of the first commit: written from
// their callers, the form's INI writer (ExportPropertiesToIni), its ExcelExporter and its progress-dialog helpers.
using System;
using System.Data;
using System.IO;
using SolidWorks.Interop.sldworks;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelReportTool
{
    internal partial class ReportMainForm
    {
        private DataTable reportTable;
        private string reportModelPath;

        /// <summary>Runs the report over the documents the progress panel lists: each model's custom properties go to its
        /// INI file (ExportPropertiesToIni) and, one row per property (document, name, value), into a workbook saved beside
        /// the first model under its name (.xlsx); that path is kept in textValue7.</summary>
        private void StartReport(object sender, EventArgs e)
        {
            reportTable = new DataTable();
            reportTable.Columns.Add((string)resourceText50);
            reportTable.Columns.Add((string)resourceText51);
            reportTable.Columns.Add((string)resourceText52);
            reportModelPath = null;
            RunProgressWithOptions(progressDialog, null, uiElement1, new AuthorPanelTools.ProgressDialog.ActionKind(ReportModel),
                new AuthorPanelTools.ProgressDialog.ActionCallback(FinishReport), false, true);
        }

        private string ReportModel(ModelDoc2 model, bool single)
        {
            CustomPropertyManager manager = model.Extension.get_CustomPropertyManager("");
            ExportPropertiesToIni(model, manager);
            string path = model.GetPathName();
            reportModelPath = reportModelPath ?? path;
            foreach (ComboNamespace.CacheEntry entry in SolidWorksPropertyTools.PropertyHelper.ReadProperties(manager, false, null))
            {
                reportTable.Rows.Add(path, entry.Name, entry.Value);
            }
            return "";
        }

        private void FinishReport()
        {
            if (reportTable.Rows.Count == 0 || string.IsNullOrEmpty(reportModelPath))
            {
                return;
            }
            ExcelExport.ExcelExporter exporter = (ExcelExport.ExcelExporter)excelExporter;
            Excel.Workbook workbook = (Excel.Workbook)exporter.GetOrOpenWorkbook();
            if (workbook == null)
            {
                return;
            }
            exporter.WriteDataTableToSheet(reportTable, workbook, 1, null);
            string target = Path.ChangeExtension(reportModelPath, ".xlsx");
            workbook.SaveAs(target);
            textValue7 = target;
        }

        /// <summary>A cache entry counts as valid when it has a key and its range is not inverted (inferred).</summary>
        private static bool IsEntryValid(App.Storage.ValueCache entry)
        {
            return entry != null && entry.Key != null && entry.Minimum <= entry.Maximum;
        }
    }
}
