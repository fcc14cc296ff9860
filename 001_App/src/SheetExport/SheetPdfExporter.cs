/*
 * Works out which sheets of a SolidWorks drawing to export and builds the PDF export settings for
 * a document. GetSheetNamesToExport turns a choice code into a list of sheet names, and
 * BuildPdfExportData fills an ExportPdfData object obtained from the running SolidWorks session.
 * Both methods can change the drawing's active sheet as a side effect, so the document may be left
 * on a different sheet afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UpdateCheck;
using BinderServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SheetExport
{
    internal class SheetPdfExporter
    {
        /// <summary>
        /// The value of d picks the sheets: 1 means only the active sheet, 2 means only the first
        /// sheet, and any other value means all sheets with the active one first. A drawing with a
        /// single sheet always yields just the active sheet, whatever d is.
        /// </summary>
        internal List<string> GetSheetNamesToExport(DrawingDoc c, int d)
        {
            List<string> list = new List<string>();

            Sheet sheet = (Sheet)c.GetCurrentSheet();
            int sheetCount = c.GetSheetCount();
            if (sheetCount == 1 || d == 1)
            {
                // Apenas a folha ativa
                list.Add(sheet.GetName());
            }
            else
            {
                //existem varias folhas
                string[] nomeFolhas = (string[])c.GetSheetNames();
                if (d == 2)
                {
                    //Apenas a primeira folha
                    c.ActivateSheet(nomeFolhas[0]);
                    // The name is read back after activating sheet 0, so the drawing stays on its
                    // first sheet.
                    sheet = (Sheet)c.GetCurrentSheet();
                    list.Add(sheet.GetName());
                }
                else
                {
                    //todas as folhas, começando pela folha ativa
                    //Primeira folha
                    list.Add(sheet.GetName());

                    //outras folhas
                    foreach (string item in nomeFolhas)
                    {
                        // This skips the active sheet already placed at the front, so sheets A, B,
                        // C with B active give B, A, C. Repeated names would also be dropped.
                        if (!list.Contains(item))
                        {
                            list.Add(item);
                        }
                    }
                }


            }

            return list;
        }

        /// <summary>
        /// Only non-drawing documents get the 3D flag. For drawings, exportAs3DPDF is ignored:
        /// escolha 3 lists every sheet explicitly, and any other value exports only the current
        /// sheet.
        /// </summary>
        internal ExportPdfData BuildPdfExportData(ModelDoc2 c, bool exportAs3DPDF, int escolha)
        {
            ExportPdfData data = null;
            Sheet sheet = null;
            int num5;
            object[] sheetsToExport;
            data = (ExportPdfData)((ISldWorks)SolidWorksSessionManager.SolidWorksApp).GetExportFileData((int)swExportDataFileType_e.swExportPdfData);
            if (c.GetType() != (int)swDocumentTypes_e.swDocDRAWING)
            {
                data.ExportAs3D = exportAs3DPDF;
            }
            else
            {
                DrawingDoc doc = (DrawingDoc)c;

                if (escolha == 3)
                {
                    string[] sheetNames = (string[])doc.GetSheetNames();
                    int length = sheetNames.Length;

                    sheetsToExport = new object[length];

                    for (num5 = 0; num5 < length; num5++)
                    {
                        sheet = null;
                        // Each sheet is activated to get its Sheet object, so the document is left
                        // on the last sheet. With 4 sheets, the array holds sheets 0 to 3 and sheet
                        // 3 stays active.
                        doc.ActivateSheet(sheetNames[num5]);
                        sheet = (Sheet)doc.GetCurrentSheet();
                        sheetsToExport[num5] = sheet;
                    }

                    data.SetSheets((int)swExportDataSheetsToExport_e.swExportData_ExportSpecifiedSheets, sheetsToExport);
                }
                else
                {
                    //Apenas a folha atual
                    data.SetSheets((int)swExportDataSheetsToExport_e.swExportData_ExportCurrentSheet, null);
                }
            }

            // The update check runs on every call, after the sheet settings are made.
            UpdateChecker.CheckForUpdate();

            // The viewer option is set only on major version 22 or later. Any failure when setting
            // it is swallowed, so the export data is still returned.
            if (SolidWorksSessionManager.GetMajorVersion() >= 22)
            {
                try
                {
                    data.ViewPdfAfterSaving = false; //Não abrir o PDF após salvar.
                }
                catch
                {
                }
            }

            return data;
        }
    }
}
