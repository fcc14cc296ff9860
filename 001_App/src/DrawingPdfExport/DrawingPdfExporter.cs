/*
 * Prepares SolidWorks documents for PDF export. One method chooses which drawing sheet names to
 * export by mode, and the other builds the export settings: a sheet selection for drawings, or the
 * 3D flag for other documents. Both can change the drawing's active sheet.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using DiagnosticsLogging;
using SolidWorksAutomation2;
using VersionUpdate;

namespace DrawingPdfExport
{
	internal class DrawingPdfExporter
	{
		internal DrawingPdfExporter()
		{
		}

		/// <summary>
		/// The current sheet's name always comes first. A single-sheet drawing or mode 1 gives just
		/// that name, and mode 2 gives only the first sheet. Other modes add each remaining sheet
		/// once, so current "B" of A,B,C gives B,A,C.
		/// </summary>
		internal List<string> GetSheetNamesForExport(DrawingDoc c, int d)
		{
			List<string> funcResult = default(List<string>);
			try
			{
				funcResult = new List<string>();
				Sheet sdrwSheet = (Sheet)c.GetCurrentSheet();
				int nSheetCount = c.GetSheetCount();
				if ((nSheetCount == 1) || (d == 1))
				{
					funcResult.Add(sdrwSheet.GetName());
				}
				else
				{
					string[] sSheetNames = (string[])c.GetSheetNames();
					switch (d)
					{
						default:
						{
							funcResult.Add(sdrwSheet.GetName());
							foreach (string sht in sSheetNames)
							{
								if (!funcResult.Contains(sht))
								{
									funcResult.Add(sht);
								}
							}
							break;
						}
						case 2:
						{
							// This changes the drawing's active sheet to its first sheet.
							c.ActivateSheet(sSheetNames[0]);
							sdrwSheet = (Sheet)c.GetCurrentSheet();
							funcResult.Add(sdrwSheet.GetName());
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// On failure the list built so far is still returned.
				DiagnosticLogger.LogMessageWithCode(2222, ex);
			}
			return funcResult;
		}

		/// <summary>
		/// A null document gets the unconfigured export data.
		/// </summary>
		internal ExportPdfData BuildPdfExportData(ModelDoc2 c, bool d, int e)
		{
			ExportPdfData funcResult = null;
			funcResult = (ExportPdfData)SolidWorksLauncher.SolidWorksApp.GetExportFileData((int)swExportDataFileType_e.swExportPdfData);
			if (c == null)
			{
				return funcResult;
			}

			if (c.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
			{
				DrawingDoc swDraw = (DrawingDoc)c;
				if (e == 3)
				{
					string[] sSheetNames = (string[])swDraw.GetSheetNames();
					int nSheetCount = sSheetNames.Length;
					object[] arrSheets = new object[nSheetCount];
					for (int i = 0; i < nSheetCount; i++)
					{
						// Each sheet is activated to obtain its Sheet object, which leaves the
						// last sheet active.
						swDraw.ActivateSheet(sSheetNames[i]);
						Sheet swSheet = (Sheet)swDraw.GetCurrentSheet();
						arrSheets[i] = swSheet;
					}
					funcResult.SetSheets((int)swExportDataSheetsToExport_e.swExportData_ExportSpecifiedSheets, arrSheets);
				}
				else
				{
					// Any mode other than 3 exports only the active sheet.
					funcResult.SetSheets((int)swExportDataSheetsToExport_e.swExportData_ExportCurrentSheet, null);
				}
			}
			else
			{
				// The 3D flag is set only for documents that are not drawings.
				funcResult.ExportAs3D = d;
			}

			UpdateWorker.CheckForUpdate();
			if (SolidWorksLauncher.GetMajorVersion() >= 22)
			{
				try
				{
					// Failures when setting this property are ignored.
					funcResult.ViewPdfAfterSaving = false;
				}
				catch
				{
				}
			}
			return funcResult;
		}
	}
}
