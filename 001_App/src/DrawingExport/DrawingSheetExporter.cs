/*
 * Decides which drawing sheets an export covers and builds the PDF export settings object for a
 * document. Both methods read the drawing's sheet list and can change the active sheet as a side
 * effect: mode 2 leaves the first sheet active, and mode 3 in the PDF builder leaves the last one
 * active.
 */
using System;
using System.Collections.Generic;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;

using AppHost;

namespace DrawingExport
{
    internal partial class DrawingSheetExporter
    {
        /// <summary>
        /// Returns sheet names for the export mode; a single-sheet drawing or mode 1 yields only
        /// the active sheet.
        /// </summary>
        internal List<string> CollectSheetNames(DrawingDoc swDraw, int Export)
        {
            List<string> sheetNames = new List<string>();

            Sheet swSheet = (Sheet)swDraw.GetCurrentSheet();
            int sheetCount = swDraw.GetSheetCount();            

            if (sheetCount == 1 || Export == 1)
            {
                sheetNames.Add(swSheet.GetName());
            }
            else
            {
                string[] sheetNamesUnSorted = (string[])swDraw.GetSheetNames();
                
                if (Export == 2)
                {
                    // Activates the first listed sheet and returns only its name, so the active
                    // sheet changes.
                    swDraw.ActivateSheet(sheetNamesUnSorted[0]);
                    swSheet = (Sheet)swDraw.GetCurrentSheet();
                    sheetNames.Add(swSheet.GetName());
                }
                else
                {
                    // Any other mode, including 3, puts the active sheet first and then the rest
                    // in listed order. For example, sheets A, B, C with B active give B, A, C.
                    sheetNames.Add(swSheet.GetName());
                    foreach (string name in sheetNamesUnSorted)
                    {
                        if (sheetNames.Contains(name) == false)
                        {
                            sheetNames.Add(name);
                        }
                    }
                }
            }

            return sheetNames;
        }

        internal ExportPdfData BuildPdfExportData(ModelDoc2 swModel, bool Export3d, int Export)
        {
            ExportPdfData eDrawingExportPDFData = null;
            string[] namesUnsorted;
            int sheetCount;
            object[] namesUnsortedTemp;

            // The app returns a shared PDF settings object, and this method fills it in.
            eDrawingExportPDFData = (ExportPdfData)((ISldWorks)ControlStateOperations.SwApp)
                .GetExportFileData((int)swExportDataFileType_e.swExportPdfData);

            if (swModel.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
            {
                DrawingDoc swDraw = null;
                swDraw = (DrawingDoc)swModel;

                // Add all export sheets to export data
                if (Export == 3)
                {
                    // Activates each sheet in turn to get its Sheet object, so the last sheet
                    // stays active afterwards.
                    namesUnsorted = (string[])swDraw.GetSheetNames();
                    sheetCount = namesUnsorted.Length;
                    namesUnsortedTemp = new object[sheetCount];
                    for (int i = 0; i < sheetCount; i++)
                    {
                        swDraw.ActivateSheet(namesUnsorted[i]);
                        Sheet swSheet1 = (Sheet)swDraw.GetCurrentSheet();
                        namesUnsortedTemp[i] = swSheet1;
                    }
                    eDrawingExportPDFData.SetSheets((int)swExportDataSheetsToExport_e
                        .swExportData_ExportSpecifiedSheets, namesUnsortedTemp);
                }
                else
                {
                    eDrawingExportPDFData.SetSheets((int)swExportDataSheetsToExport_e
                        .swExportData_ExportCurrentSheet, null);
                }
            }

            else                
            {
                // The 3D flag is set only for documents that are not drawings.
                eDrawingExportPDFData.ExportAs3D = Export3d;
            }

            // Below revision 22, the viewer flag is not set.
            if (ControlStateOperations.GetSolidWorksRevision() < 22)
            {
                return eDrawingExportPDFData;
            }

            // Any failure while setting the flag is ignored, and the settings are still returned.
            try
            {
                eDrawingExportPDFData.ViewPdfAfterSaving = false;
            }
            catch
            {
            }

            return eDrawingExportPDFData;
        }
    }
}
