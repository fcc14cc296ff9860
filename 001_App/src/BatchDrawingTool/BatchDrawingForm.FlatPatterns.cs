/*
 * Places the flat patterns of the listed parts onto drawings. After the export options dialog and
 * a run check, it either hands the work to GenerateDrawings(options) for separate drawings or puts
 * every part onto one shared drawing. In the shared case, views go left to right in rows and wrap
 * to a new row once a column count is passed. The drawing is created on the first part that opens
 * and is saved again after each view. BuildSheetEntry keeps one layout slot per thickness in a
 * table.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;
using SolidWorks.Interop.swconst;

namespace BatchDrawingTool
{
	internal partial class BatchDrawingForm : Form
	{
		private void GenerateDrawings(object sender, EventArgs e)
		{
			this.activeDocument = new DocumentUtilities.ConfigurationPathResolver();
			ExportOptions options = new ExportOptions();
			if (options.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			if (!this.CanRunCommand())
			{
				MessageBox.Show(FlatPatternTexts.Get(53650), this.GetMessageCaption());
				return;
			}
			// This is called with null arguments to fill fileNames, and a null list afterwards
			// ends the command with a message.
			this.OnRunButtonClick(null, null);
			if (this.fileNames == null)
			{
				MessageBox.Show(FlatPatternTexts.Get(53710), FlatPatternTexts.Get(3584));
				return;
			}
			if (options.SeparateDrawings)
			{
				this.GenerateDrawings(options);
				return;
			}
			double x = options.StartOffset;
			double rowY = x;
			double rowHeight = 0.0;
			int column = 0;
			int columns = this.fileNames.Count;
			if (options.ArrangeInGrid)
			{
				// In grid mode the column count is the rounded square root of the file count, so
				// 10 files give Math.Sqrt 3.16, which becomes 3 columns.
				columns = Convert.ToInt32(Math.Sqrt(columns));
			}
			int opened = 0;
			int created = 0;
			int errors = 0;
			ModelDoc2 drawingModel = null;
			DrawingDoc drawing = null;
			Sheet sheet = null;
			string drawingPath = "";
			LabelWriter labelWriter = new LabelWriter(false);
			foreach (string text in this.fileNames)
			{
				string path = text;
				// Only paths with the expected ending are processed, and a fixed four-character
				// prefix is stripped before use.
				if (path.ToLower().EndsWith(FlatPatternTexts.Get(3836)))
				{
					if (path.StartsWith(FlatPatternTexts.Get(16598)))
					{
						path = path.Substring(4);
					}
					// flag decides whether the part is closed afterwards, and excluded files,
					// matched in lower case, stay open.
					bool flag = true;
					if (this.excludedFiles.Contains(path.ToLower()))
					{
						flag = false;
					}
					ModelDoc2 modelDoc = (ModelDoc2)this.OpenModel(path);
					if (modelDoc != null)
					{
						// A part counts as opened only when Open returns more than zero; otherwise
						// it is closed (unless excluded) and skipped.
						bool isOpen = this.activeDocument.Open(modelDoc) > 0;
						if (!isOpen)
						{
							if (flag)
							{
								DebugChecker.AppHolder.SwApp.CloseDoc(modelDoc.GetPathName());
							}
						}
						else
						{
							opened++;
							// The shared drawing is created only once, for the first part that
							// opens, and named after that part or placed in outputFolder.
							if (drawingModel == null)
							{
								drawingPath = path.Substring(0, path.LastIndexOf('.')) + FlatPatternTexts.Get(16724);
								if (((string)this.outputFolder).Length > 0)
								{
									drawingPath = (string)this.outputFolder + drawingPath.Substring(drawingPath.LastIndexOf('\\'));
								}
								// A suffix is added again and again until the name is free, so an
								// existing drawing is never overwritten.
								while (File.Exists(drawingPath))
								{
									drawingPath = drawingPath.Substring(0, drawingPath.LastIndexOf('.')) + FlatPatternTexts.Get(53732);
								}
								string template = (string)options.TemplatePath;
								// When the chosen template is empty or missing, thirdTemplate is
								// used as the template instead.
								if (template.Length == 0 || !File.Exists(template))
								{
									template = this.thirdTemplate;
								}
								drawingModel = null;
								drawingModel = (ModelDoc2)DebugChecker.AppHolder.SwApp.NewDocument(template, (int)swDwgPaperSizes_e.swDwgPapersUserDefined, 1.0, 1.0);
								drawing = null;
								Thread.Sleep(200);
								drawing = (DrawingDoc)drawingModel;
								sheet = (Sheet)drawing.GetCurrentSheet();
								if (sheet != null)
								{
									sheet.SetScale(1.0, 1.0, true, false);
								}
								drawingModel.SaveAs(drawingPath);
							}
							// If no sheet was obtained when the drawing was created, each later
							// part tries again.
							if (sheet == null)
							{
								sheet = (Sheet)drawing.GetCurrentSheet();
								if (sheet != null)
								{
									sheet.SetScale(1.0, 1.0, true, false);
								}
							}
							if (options.UseDisplayPreference)
							{
								modelDoc.SetUserPreferenceToggle(198, true);
							}
							double y = rowY;
							View view = (View)drawing.CreateFlatPatternViewFromModelView3(modelDoc.GetPathName(), "", x, y, 0.0, false, this.FlipFlatPattern);
							// When the first attempt gives no view, the feature returned by Item
							// is removed and creation is tried once more.
							if (view == null)
							{
								Feature feature = (Feature)this.activeDocument.Item(modelDoc, "", true);
								if (feature != null)
								{
									this.activeDocument.Remove(modelDoc, feature);
								}
								view = (View)drawing.CreateFlatPatternViewFromModelView3(modelDoc.GetPathName(), "", x, y, 0.0, false, this.FlipFlatPattern);
							}
							if (view != null)
							{
								view.ShowSheetMetalBendNotes = true;
								view.UseSheetScale = 1;
								drawingModel.EditRebuild();
								created++;
								column++;
								SheetUtilities.ViewBounds bounds = new SheetUtilities.ViewBounds(drawing, view, false);
								// x marks the view's centre. It moves right by half the width
								// before placement and by the other half plus spacing afterwards.
								// On a wrap, rowY moves by the tallest view of the finished row
								// plus spacing.
								if (column > columns)
								{
									column = 0;
									rowY += rowHeight + SheetUtilities.ViewBounds.Spacing;
									// A new row starts from the left margin read from
									// leftMarginBox.
									x = Convert.ToDouble(this.leftMarginBox.ToString());
									x += bounds.HalfWidth;
									y = rowY + bounds.HalfHeight;
									rowHeight = bounds.Height;
								}
								else
								{
									x += bounds.HalfWidth;
									y = rowY + bounds.HalfHeight;
									rowHeight = Math.Max(rowHeight, bounds.Height);
								}
								view.Position = new double[]
								{
									x,
									y
								};
								if (options.AddLabels)
								{
									string label = (string)this.activeDocument.SaveView(options.LabelFormat, modelDoc, "", "", "");
									labelWriter.Write(drawingModel, label, x, rowY);
								}
								x += bounds.HalfWidth + SheetUtilities.ViewBounds.Spacing;
								if (options.UseDisplayPreference)
								{
									drawingModel.SetUserPreferenceToggle(198, true);
								}
								if (options.InsertAnnotations)
								{
									this.activeDocument.InsertAnnotations(drawingModel, view);
								}
								drawingModel.EditRebuild();
								drawingModel.ForceRebuild3(true);
								drawingModel.ViewDisplayShaded();
								drawingModel.SaveSilent();
							}
							// Errors while closing the part are ignored so the loop goes on to the
							// next file.
							try
							{
								if (flag)
								{
									DebugChecker.AppHolder.SwApp.CloseDoc(modelDoc.GetPathName());
								}
							}
							catch
							{
							}
						}
					}
				}
			}
			this.ApplyDisplayLevel(drawingModel, drawing);
			this.ApplyTangentEdgeStage(drawingModel, drawing);
			if (drawingModel != null)
			{
				((ISldWorks)DebugChecker.AppHolder.SwApp).ActivateDoc2(drawingModel.GetPathName(), true, ref errors);
			}
			this.runButton.Enabled = true;
			// The summary message joins the opened and created counts between fixed texts.
			string[] array = new string[5];
			array[0] = FlatPatternTexts.Get(10612);
			array[1] = opened.ToString();
			array[2] = FlatPatternTexts.Get(53754);
			array[3] = created.ToString();
			array[4] = FlatPatternTexts.Get(3650);
			MessageBox.Show(string.Concat(array), this.GetMessageCaption());
		}

		/// <summary>
		/// Returns the slot already stored for this exact thickness. Otherwise it stores a new one
		/// that starts at StartOffset, with columns worked out as in GenerateDrawings.
		/// </summary>
		private DrawingSlot BuildSheetEntry(double thickness, ExportOptions options, ref Hashtable slots)
		{
			if (slots.ContainsKey(thickness))
			{
				return (DrawingSlot)slots[thickness];
			}
			DrawingSlot slot = new DrawingSlot();
			slot.StartX = slot.CurrentX = options.StartOffset;
			if (!options.ArrangeInGrid)
			{
				slot.Columns = this.fileNames.Count;
			}
			else
			{
				slot.Columns = Convert.ToInt32(Math.Sqrt(this.fileNames.Count));
			}
			slots.Add(thickness, slot);
			return slot;
		}
	}
}
