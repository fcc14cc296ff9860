/*
 * Sorts the sheet-metal parts in a file list by rounded thickness and lays out their flat-pattern
 * views in rows on drawings, then reports counts. GenerateDrawings opens each listed part and
 * skips any with no sheet-metal body. For each remaining part it asks BuildSheetEntry, which
 * shares one Hashtable, for a DrawingSlot matching that thickness. Each slot holds its own
 * document, sheet and layout cursor (CursorX, RowTop, RowHeight, ViewsInRow), so parts of the same
 * thickness continue the same layout. Once the loop ends, every slot gets display passes. The
 * other handlers react to form events: updating or exporting a bend table on the active drawing,
 * option toggles and disposal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

namespace BatchDrawingTool
{
	internal partial class BatchDrawingForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GenerateDrawings(ExportOptions options)
		{
			// modelCount counts sheet-metal parts handled, and viewCount counts views actually
			// placed. activateErrors only receives the error code from ActivateDoc2.
			int modelCount = 0;
			int viewCount = 0;
			int activateErrors = 0;
			Hashtable sheetTable = new Hashtable();
			LabelWriter labelWriter = new LabelWriter(false);
			foreach (string fileName in fileNames)
			{
				string path = fileName;
				// Entries that fail this comparison are skipped silently and don't count toward
				// any total.
				if (TextEquals(NormalizeText(path), GetString(3836)))
				{
					if (TextStartsWith(path, GetString(16598)))
					{
						// When the path starts with the tested prefix, its first four characters
						// are removed before the file is opened.
						path = (string)TextFrom(path, 4);
					}
					bool closeAfter = true;
					// Parts whose normalized path is in excludedFiles are left open after
					// processing. Every other part is closed.
					if (excludedFiles.Contains((string)NormalizeText(path)))
					{
						closeAfter = false;
					}
					ModelDoc2 modelDoc = (ModelDoc2)OpenModel(path);
					if (modelDoc != null)
					{
						// A part with no sheet-metal body is closed (unless excluded) and is not
						// counted.
						bool hasSheetMetal = (CountSheetMetalBodies(activeDocument, modelDoc) > 0);
						if (!hasSheetMetal)
						{
							if (closeAfter)
							{
								CloseDocument(DebugChecker.AppHolder.SwApp, GetDocumentTitle(modelDoc));
							}
						}
						else
						{
							modelCount++;
							double thickness = (double)GetThickness(activeDocument, null, modelDoc, true);
							// Rounding to five decimals makes nearly equal readings into one
							// value. For example, 0.0015000001 and 0.0015 both become 0.0015
							// before reaching BuildSheetEntry.
							thickness = (double)RoundValue(thickness, 5);
							DrawingSlot entry = BuildSheetEntry(thickness, options, ref sheetTable);
							// A slot without a document is new. Its drawing is named from the
							// part's folder, two fixed text pieces and the thickness, then made
							// unique, created and saved at once.
							if (entry.Document == null)
							{
								entry.FilePath = JoinFour(TextBefore(path, LastIndexOfChar(path, '\\')), GetString(53774), thickness.ToString(), GetString(53786));
								if (TextLength(outputFolder) > 0)
								{
									// The substring starts at the last backslash, so outputFolder
									// is joined with "\name" and keeps only the file name from the
									// built path.
									entry.FilePath = JoinText(outputFolder, TextFrom(entry.FilePath, LastIndexOfChar(entry.FilePath, '\\')));
								}
								entry.FilePath = GetUniquePath(entry.FilePath);
								string templatePath = (string)options.TemplatePath;
								// An empty or missing template path falls back to thirdTemplate.
								if (TextLength(templatePath) == 0 || !FileExists(templatePath))
								{
									templatePath = thirdTemplate;
								}
								entry.Document = null;
								entry.Document = CreateDocument(DebugChecker.AppHolder.SwApp, templatePath, (int)swDwgPaperSizes_e.swDwgPapersUserDefined, 1.0, 1.0);
								entry.Drawing = null;
								Pause(200);
								entry.Drawing = (DrawingDoc)entry.Document;
								entry.Sheet = (Sheet)GetCurrentSheet(entry.Drawing);
								if (entry.Sheet != null)
								{
									SetSheetScale(entry.Sheet, 1.0, 1.0, true, false);
								}
								SaveDocumentAs(entry.Document, entry.FilePath);
							}
							// A reused slot that still has no sheet fetches the current sheet
							// again and sets its scale to 1:1.
							if (entry.Sheet == null)
							{
								entry.Sheet = (Sheet)GetCurrentSheet(entry.Drawing);
								if (entry.Sheet != null)
								{
									SetSheetScale(entry.Sheet, 1.0, 1.0, true, false);
								}
							}
							double posY = entry.RowTop;
							View view = (View)CreateFlatPatternView(entry.Drawing, GetDocumentTitle(modelDoc), "", entry.CursorX, posY, 0.0, false, FlipFlatPattern);
							// If the first attempt returns null, the flat-pattern feature is found
							// and prepared, and creation is retried exactly once. If it still
							// fails, the part gets no view and no label.
							if (view == null)
							{
								Feature feature = (Feature)FindFlatPatternFeature(activeDocument, modelDoc, "", true);
								if (feature != null)
								{
									PrepareFlatPattern(activeDocument, modelDoc, feature);
								}
								view = (View)CreateFlatPatternView(entry.Drawing, GetDocumentTitle(modelDoc), "", entry.CursorX, posY, 0.0, false, FlipFlatPattern);
							}
							if (view != null)
							{
								SetViewOption(view, true);
								SetViewDisplayMode(view, 1);
								RebuildDocument(entry.Document);
								viewCount++;
								entry.ViewsInRow++;
								SheetUtilities.ViewBounds bounds = new SheetUtilities.ViewBounds((DrawingDoc)entry.Drawing, view, false);
								// Wrap example with MaxViewsPerRow 3: views 1 to 3 fill the first
								// row. The fourth raises ViewsInRow to 4 and starts a new row, but
								// the counter resets to 0 rather than 1, so later rows hold four
								// views.
								if (entry.ViewsInRow > entry.MaxViewsPerRow)
								{
									entry.ViewsInRow = 0;
									// The next row drops by the tallest view of the previous row
									// plus Spacing.
									entry.RowTop += entry.RowHeight + SheetUtilities.ViewBounds.Spacing;
									// The cursor restarts at the left-margin box value.
									entry.CursorX = ToNumber(GetControlText(leftMarginBox));
									entry.CursorX += GetBoundsWidth(bounds);
									posY = entry.RowTop + GetBoundsOffset(bounds);
									entry.RowHeight = bounds.Height;
								}
								else
								{
									// The cursor advances by GetBoundsWidth before the view is
									// positioned and again (plus Spacing) afterward, so each view
									// takes twice that width plus Spacing.
									entry.CursorX += GetBoundsWidth(bounds);
									posY = entry.RowTop + GetBoundsOffset(bounds);
									// RowHeight keeps the tallest view in the current row.
									entry.RowHeight = MaxValue(entry.RowHeight, bounds.Height);
								}
								double[] position = new double[2];
								position[0] = entry.CursorX;
								position[1] = posY;
								SetViewPosition(view, position);
								if (options.AddLabels)
								{
									string labelText = (string)BuildLabelText(activeDocument, options.LabelFormat, modelDoc, "", "", thickness.ToString());
									// The label is placed at the row top and at the cursor as it
									// was after the first width advance.
									AddLabel(labelWriter, entry.Document, labelText, entry.CursorX, entry.RowTop);
								}
								entry.CursorX += GetBoundsWidth(bounds) + SheetUtilities.ViewBounds.Spacing;
								if (options.ApplyViewSetting)
								{
									SetToggle(entry.Document, 198, true);
								}
								if (options.AnnotateViews)
								{
									AnnotateView(activeDocument, entry.Document, view);
								}
								RebuildDocument(entry.Document);
								ClearSelection(entry.Document, true);
								ZoomToFit(entry.Document);
								RedrawDocument(entry.Document);
							}
							try
							{
								// Close failures are swallowed so the remaining files are still
								// processed.
								if (closeAfter)
								{
									CloseDocument(DebugChecker.AppHolder.SwApp, GetDocumentTitle(modelDoc));
								}
							}
							catch
							{
							}
							if (entry.Document != null)
							{
								((ISldWorks)DebugChecker.AppHolder.SwApp).ActivateDoc2((string)GetDocumentTitle(entry.Document), true, ref activateErrors);
							}
						}
					}
				}
			}
			// After every part is done, each slot gets the display-level and tangent-edge passes
			// and a redraw. The enumerator is disposed in finally only if it implements
			// IDisposable.
			IEnumerator slotEnumerator = (IEnumerator)GetEnumeratorOf(GetValues(sheetTable));
			try
			{
				while (MoveNextItem(slotEnumerator))
				{
					DrawingSlot slot = (DrawingSlot)GetCurrentItem(slotEnumerator);
					ApplyDisplayLevel((ModelDoc2)slot.Document, (DrawingDoc)slot.Drawing);
					ApplyTangentEdgeStage((ModelDoc2)slot.Document, (DrawingDoc)slot.Drawing);
					RedrawDocument(slot.Document);
				}
			}
			finally
			{
				IDisposable disposable = slotEnumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
			// The summary interleaves fixed text with the part count, the slot count (the number
			// of drawings) and the view count.
			SetControlEnabled(runButton, true);
			string[] parts = new string[7];
			parts[0] = GetString(10612);
			parts[1] = modelCount.ToString();
			parts[2] = GetString(53806);
			parts[3] = GetItemCount(sheetTable).ToString();
			parts[4] = GetString(53820);
			parts[5] = viewCount.ToString();
			parts[6] = GetString(3650);
			ShowMessage(ConcatParts(parts), GetMessageCaption());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnReportClick(object sender, EventArgs e)
		{
			ErrorReport report = new ErrorReport(null);
			ShowForm(report);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnOptionsChanged2(object sender, EventArgs e)
		{
			// The message appears only when no changes are pending and the sender checkbox has
			// just become checked. Unchecking shows nothing.
			if (hasPendingChanges)
			{
				return;
			}
			if (!IsChecked(sender as CheckBox))
			{
				return;
			}
			string text = GetString(53842);
			text = (string)JoinText3(text, GetNewLine(), GetNewLine());
			text = JoinText(text, GetString(53888));
			text = (string)JoinText3(text, GetNewLine(), GetNewLine());
			text = JoinText(text, GetString(53978));
			text = (string)JoinText3(text, GetNewLine(), GetNewLine());
			text = JoinText(text, GetString(54034));
			ShowMessage(text, GetString(3584));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMenuItemClick(object sender, EventArgs e)
		{
			RunCommand(11);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBendTableClick(object sender, EventArgs e)
		{
			ModelDoc2 modelDoc = (ModelDoc2)GetActiveDocument();
			if (modelDoc == null)
			{
				return;
			}
			// A bend-table update needs an active drawing. Other document types get a message, and
			// a result of exactly 0.0 triggers a status line.
			if (GetDocumentType(modelDoc) != (int)swDocumentTypes_e.swDocDRAWING)
			{
				ShowMessage(GetString(54082), GetString(3584));
				return;
			}
			DrawingDoc drawingDoc = (DrawingDoc)modelDoc;
			DrawingTableExport.BendTableUpdater updater = new DrawingTableExport.BendTableUpdater();
			double result = UpdateBendTable(updater, "", modelDoc, drawingDoc);
			if (result == 0.0)
			{
				ShowStatus(GetString(3946));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTableExportClick(object sender, EventArgs e)
		{
			// Export runs only when CanRun allows it and a drawing is active. Any non-empty
			// returned text is shown as status.
			if (!CanRun())
			{
				return;
			}
			ModelDoc2 modelDoc = (ModelDoc2)GetActiveDocument();
			if (modelDoc == null)
			{
				return;
			}
			if (GetDocumentType(modelDoc) != (int)swDocumentTypes_e.swDocDRAWING)
			{
				ShowMessage(GetString(54122), GetString(3584));
				return;
			}
			DrawingDoc drawingDoc = (DrawingDoc)modelDoc;
			DrawingTableExport.BendTableUpdater updater = new DrawingTableExport.BendTableUpdater();
			string text = (string)ExportTable(updater, drawingDoc, null, null, false);
			if (TextLength(text) > 0)
			{
				ShowStatus(text);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnToggleClick(object sender, EventArgs e)
		{
			SetOption(51, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Owned components are disposed only on an explicit dispose, before the base Form
			// cleanup.
			if (disposing && components != null)
			{
				DisposeObject((IDisposable)components);
			}
			base.Dispose(disposing);
		}
	}
}
