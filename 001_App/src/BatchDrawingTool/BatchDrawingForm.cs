/*
 * Turns one model file from a batch into a drawing. It picks a template and layout from the file
 * name and any path prefix, opens the model, and creates or reuses a drawing document. It then
 * adds template or standard views, an optional model view, a flat pattern, tables and annotations,
 * and finally saves and closes documents. Status text is appended to column 0 of the caller's row,
 * while errorContext collects a decoded marker after each stage. In printable mode the drawing is
 * handed back through the ref parameters, so the next call adds a sheet to it instead of creating
 * a new document.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

namespace BatchDrawingTool
{
    partial class BatchDrawingForm : Form
    {
        /// <summary>
        /// Returns 1 only when a drawing step set succeeded. It returns 0 for an empty path, an
        /// existing output file, a model that fails to open, or a run where no step reported
        /// success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ProcessDrawingFile(string filePath, ref DataRow row, ref ModelDoc2 reusedModel, ref DrawingDoc reusedDrawing)
        {
            // An empty path returns before errorContext is touched or the row is changed.
            if (TextLength(NormalizeText(filePath)) == 0)
            {
                return 0;
            }

            // errorContext is assigned here rather than appended to, so each call starts a fresh
            // trail of stage markers.
            errorContext = DecodeText(16580);
            bool succeeded = false;
            // closeAfter stays true unless the file's name is in excludedFiles or the batch lists
            // exactly one file. In those two cases the source model is left open at the end.
            bool closeAfter = true;
            if (excludedFiles.Contains((string)GetFileName(filePath)))
            {
                closeAfter = false;
            }
            else if (GetItemCount(fileNames) == 1)
            {
                closeAfter = false;
            }

            errorContext = ConcatText(errorContext, DecodeText(1120));
            string templatePath = (string)defaultTemplatePath;
            ViewLayoutSettings layout = (ViewLayoutSettings)defaultLayout;
            // sourceKind 1 is the default and 2 marks files whose name matches the decoded text
            // below. Only kind 1 files get a flat pattern view.
            int sourceKind = 1;

            if (MatchesText(GetFileName(filePath), DecodeText(3818)))
            {
                if (HasUserCancelled)
                {
                    // When the user has cancelled, a shared drawing from earlier printable calls
                    // is finished and closed. Both refs are then cleared, so later code in this
                    // call sees nothing to reuse.
                    if (reusedModel != null)
                    {
                        FinishDocument(reusedModel);
                        CloseDocument(DebugChecker.AppHolder.SwApp, GetDocumentTitle(reusedModel));
                    }
                    reusedModel = null;
                    reusedDrawing = null;
                }
                templatePath = secondTemplate;
                layout = (ViewLayoutSettings)secondLayout;
                sourceKind = 2;
            }

            // A recognised prefix can override the template and layout chosen above, then the
            // first four characters are cut off to leave the real path. The third prefix only
            // strips and keeps whatever template is already set. sourceKind is not changed by any
            // prefix.
            if (StartsWithText(filePath, DecodeText(53164)))
            {
                templatePath = secondTemplate;
                layout = (ViewLayoutSettings)secondLayout;
                filePath = (string)SubstringFrom(filePath, 4);
            }
            else if (StartsWithText(filePath, DecodeText(52100)))
            {
                templatePath = thirdTemplate;
                layout = (ViewLayoutSettings)thirdLayout;
                filePath = (string)SubstringFrom(filePath, 4);
            }
            else if (StartsWithText(filePath, DecodeText(16598)))
            {
                filePath = (string)SubstringFrom(filePath, 4);
            }

            // A printable run with no layout cannot set up a sheet later, so the output resolver's
            // message is appended to the row instead, and a file that would add a sheet to the
            // shared drawing stops here.
            if (IsPrintable && layout == null)
            {
                string outputMessage = ResolveOutputPath();
                if (TextLength(outputMessage) > 0)
                {
                    SetRowItem(row, 0, ConcatText3(GetRowItem(row, 0).ToString(), DecodeText(53188), outputMessage));
                }
                if (reusedModel != null || reusedDrawing != null)
                {
                    return 0;
                }
            }

            errorContext = ConcatText(errorContext, DecodeText(10582));
            // The output path is the input path up to its last '.' plus a decoded suffix. When
            // outputFolder is set, only the part from the last backslash onward is kept and joined
            // to it: for example, C:\in\p1.x with folder D:\out becomes D:\out\p1 followed by the
            // suffix.
            string outputPath = (string)ConcatText(SubstringTo(filePath, LastIndexOfChar(filePath, '.')), DecodeText(34964));
            if (TextLength(outputFolder) > 0)
            {
                outputPath = (string)ConcatText(outputFolder, SubstringFrom(outputPath, LastIndexOfChar(outputPath, '\\')));
            }

            // An existing output file is never overwritten. The row gets a note, the model is not
            // opened, and because succeeded stays false the method returns 0.
            if (FileExists(outputPath))
            {
                errorContext = ConcatText(errorContext, DecodeText(12098));
                SetRowItem(row, 0, ConcatText(GetRowItem(row, 0).ToString(), DecodeText(53218)));
            }
            else
            {
                errorContext = ConcatText(errorContext, DecodeText(53240));
                string openError = "";
                // The resolver is tried first and OpenDocumentFallback second. If both return
                // null, the row reports openError from the first attempt.
                ModelDoc2 model = DocumentUtilities.ConfigurationPathResolver.OpenModel(filePath, string.Empty, ref openError);
                if (model == null)
                {
                    errorContext = ConcatText(errorContext, DecodeText(53246));
                    model = (ModelDoc2)OpenDocumentFallback(activeDocument, filePath);
                }

                if (model == null)
                {
                    errorContext = ConcatText(errorContext, DecodeText(16022));
                    SetRowItem(row, 0, ConcatText3(GetRowItem(row, 0).ToString(), DecodeText(53268), openError));
                }
                else
                {
                    errorContext = ConcatText(errorContext, DecodeText(16064));
                    ModelDoc2 drawingModel = null;
                    DrawingDoc drawing = null;
                    // noReusableDrawing is true only in printable mode when no shared drawing
                    // exists yet. Such a call creates a new document and later renames its first
                    // sheet and saves it.
                    bool noReusableDrawing = IsPrintable && reusedModel == null && reusedDrawing == null;
                    string[] nameParts = (string[])SplitFileName(filePath);

                    if (IsPrintable && !noReusableDrawing)
                    {
                        // The shared drawing from an earlier call gets a new sheet named from
                        // nameParts[1], using the layout's scales, size and template name.
                        drawingModel = reusedModel;
                        drawing = reusedDrawing;
                        succeeded = SetupSheet(drawing, nameParts[1], 12, 12, layout.Scale1, layout.Scale2, HasTemplate, layout.TemplateName, layout.Width, layout.Height, DecodeText(39214));
                        succeeded = SetupSheetEx(drawing, nameParts[1], 12, 12, layout.Scale1, layout.Scale2, HasTemplate, layout.TemplateName, layout.Width, layout.Height, DecodeText(39214), true);
                    }
                    else
                    {
                        // A new drawing is made from templatePath with a user-defined paper size.
                        // A null result only adds a note naming the template's file name.
                        drawingModel = (ModelDoc2)CreateNewDocument(DebugChecker.AppHolder.SwApp, templatePath, (int)swDwgPaperSizes_e.swDwgPapersUserDefined, 0d, 0d);
                        if (drawingModel == null)
                        {
                            SetRowItem(row, 0, ConcatText4(GetRowItem(row, 0).ToString(), DecodeText(53286), SubstringFrom(templatePath, LastIndexOfChar(templatePath, '\\')), DecodeText(53300)));
                        }
                        drawing = (DrawingDoc)drawingModel;
                    }

                    Sheet sheet = (Sheet)GetCurrentSheet(drawing);
                    PrepareSheet(activeDocument, drawingModel, sheet);
                    // Entries 5 and 6 of the sheet properties are stored as width and height in
                    // static ViewBounds fields, which the placement code below and the layout
                    // calls read.
                    double[] sheetProperties = (double[])GetSheetProperties(sheet);
                    SheetUtilities.ViewBounds.SheetWidth = sheetProperties[5];
                    SheetUtilities.ViewBounds.SheetHeight = sheetProperties[6];

                    // A zero width or height falls back to 1 by 1 and skips every view, table,
                    // annotation, save and drawing-close step. succeeded stays false unless sheet
                    // setup on a reused drawing set it.
                    if (SheetUtilities.ViewBounds.SheetWidth == 0d || SheetUtilities.ViewBounds.SheetHeight == 0d)
                    {
                        SheetUtilities.ViewBounds.SheetWidth = 1d;
                        SheetUtilities.ViewBounds.SheetHeight = 1d;
                        SetRowItem(row, 0, ConcatText(GetRowItem(row, 0).ToString(), DecodeText(53340)));
                    }
                    else
                    {
                        errorContext = ConcatText(errorContext, DecodeText(15730));
                        if (CreateViews)
                        {
                            errorContext = ConcatText(errorContext, DecodeText(15774));
                            if (HasTemplate)
                            {
                                succeeded = InsertTemplateViews(drawing, GetDocumentTitle(model));
                            }
                            else
                            {
                                succeeded = InsertStandardViews(drawing, GetDocumentTitle(model));
                            }
                        }

                        // Only a freshly created drawing in printable mode has its sheet renamed
                        // here, because a reused drawing got its sheet name during setup.
                        if (noReusableDrawing && sheet != null)
                        {
                            RenameSheet(sheet, nameParts[1]);
                        }

                        errorContext = ConcatText(errorContext, DecodeText(53240));
                        string modelViewName = "";
                        if (AddModelView)
                        {
                            // Views are placed at a fraction of the sheet size. For example, a
                            // 0.42 by 0.297 sheet puts the model view at 0.252, 0.1782.
                            double viewX = SheetUtilities.ViewBounds.SheetWidth * 0.6;
                            double viewY = SheetUtilities.ViewBounds.SheetHeight * 0.6;
                            View modelView = (View)CreateModelView(drawing, GetDocumentTitle(model), DecodeText(39846), viewX, viewY, 0d);
                            if (modelView != null)
                            {
                                modelViewName = (string)GetViewName(modelView);
                            }
                            // succeeded is set even when CreateModelView returns null;
                            // modelViewName then stays empty.
                            succeeded = true;
                        }

                        bool isSheetMetal = false;
                        if (AddFlatPattern && sourceKind == 1)
                        {
                            errorContext = ConcatText(errorContext, DecodeText(15826));
                            // The sheet-metal count decides whether a flat pattern is added, and
                            // isSheetMetal later turns user toggle 198 off before saving.
                            isSheetMetal = CountSheetMetalBodies(activeDocument, model) > 0;
                            if (isSheetMetal)
                            {
                                double flatX = SheetUtilities.ViewBounds.SheetWidth * 0.6;
                                double flatY = SheetUtilities.ViewBounds.SheetHeight * 0.6;
                                // When a model view was named, the flat pattern moves to 80% of
                                // the sheet size so it is not placed on the same point as the
                                // model view at 60%.
                                if (TextLength(modelViewName) > 0)
                                {
                                    flatX = SheetUtilities.ViewBounds.SheetWidth * 0.8;
                                    flatY = SheetUtilities.ViewBounds.SheetHeight * 0.8;
                                }
                                View flatView = (View)CreateFlatPatternView(drawing, GetDocumentTitle(model), "", flatX, flatY, 0d, false, FlipFlatPattern);
                                if (flatView != null)
                                {
                                    GetViewName(flatView);
                                }
                                succeeded = true;

                                // IsFolderLocked is cleared while the batch is still running, and
                                // the bend table is then updated from the flat view and the model.
                                // Any error text returned is appended to the row.
                                if (IsFolderLocked)
                                {
                                    if (!IsBatchFinished)
                                    {
                                        IsFolderLocked = false;
                                    }
                                    DrawingTableExport.BendTableUpdater bendTableUpdater = new DrawingTableExport.BendTableUpdater();
                                    string bendTableError = (string)UpdateBendTable(bendTableUpdater, null, flatView, model, false);
                                    if (TextLength(bendTableError) > 0)
                                    {
                                        SetRowItem(row, 0, ConcatText3(GetRowItem(row, 0).ToString(), DecodeText(53388), bendTableError));
                                    }
                                }
                            }
                        }

                        try
                        {
                            // Application refresh and memory release run only when the current
                            // second is a multiple of 6: 12:00:18 qualifies, 12:00:19 does not.
                            // Every exception here is swallowed so this step cannot stop the file.
                            if (IsMaintenanceDue())
                            {
                                DateTime now = GetCurrentTime();
                                if (now.Second % 6 == 0)
                                {
                                    RefreshApplication(DebugChecker.AppHolder.SwApp, true);
                                    ReleaseApplicationMemory(DebugChecker.AppHolder.SwApp);
                                    CollectMemory();
                                }
                            }
                        }
                        catch
                        {
                        }

                        errorContext = ConcatText(errorContext, DecodeText(11358));
                        // The ViewBounds instance is not stored. TableHeight is reset to 0 so that
                        // a table from an earlier file does not shift this layout.
                        new SheetUtilities.ViewBounds(drawing, null, false);
                        SheetUtilities.ViewBounds.TableHeight = 0d;
                        // A bend table is inserted only for files matching the same decoded name
                        // that sets sourceKind 2. Its height is kept for the layout step.
                        if (InsertTable && MatchesText(GetFileName(filePath), DecodeText(3818)))
                        {
                            DrawingTableExport.BendTableUpdater bendTable = new DrawingTableExport.BendTableUpdater();
                            double tableHeight = InsertBendTable(bendTable, tableTemplate, drawingModel, drawing);
                            SheetUtilities.ViewBounds.TableHeight = tableHeight;
                        }

                        try
                        {
                            // HasTemplate chooses between LayoutViews and LayOutViews. A failure
                            // is written to the row, and processing continues with annotations.
                            if (HasTemplate)
                            {
                                LayoutViews(drawingModel, drawing);
                            }
                            else
                            {
                                LayOutViews(drawingModel, drawing);
                            }
                        }
                        catch (Exception ex)
                        {
                            errorContext = ConcatText(errorContext, DecodeText(11342));
                            SetRowItem(row, 0, ConcatText3(GetRowItem(row, 0).ToString(), DecodeText(53394), DescribeException(ex)));
                        }

                        try
                        {
                            // annotationStep 1 builds view dimensions, 2 inserts model annotations
                            // once, and 3 also makes a second insert with a different flag value.
                            if (annotationStep == 1)
                            {
                                // BuildViewDimensions returns the document to continue with, so
                                // drawing is recast from that result instead of keeping the old
                                // reference.
                                drawingModel = BuildViewDimensions(drawingModel, drawing, modelViewName, outputPath);
                                drawing = (DrawingDoc)drawingModel;
                            }
                            else if (annotationStep == 2 || annotationStep == 3)
                            {
                                InsertModelAnnotations(drawing, 0, 32768, true, true, true, true);
                                if (annotationStep == 3)
                                {
                                    InsertModelAnnotations(drawing, 0, 524288, true, true, true, true);
                                }
                            }

                            // Duplicate dimensions are deleted only after steps 2 and 3, since
                            // those are the ones that insert model annotations.
                            if (DeleteDuplicates && (annotationStep == 2 || annotationStep == 3))
                            {
                                DeleteDuplicateDimensions(drawingModel, drawing);
                            }

                            // When an abort is requested, the document is rebuilt before the
                            // export request runs. An exception in any annotation step is caught
                            // and recorded in the row.
                            if (AbortRequested)
                            {
                                RebuildDocument(drawingModel);
                                ExportRequest exportRequest = new ExportRequest(DecodeText(53416), DecodeText(53436), DecodeText(53456), true);
                                RunExport(exportRequest);
                            }
                        }
                        catch (Exception ex)
                        {
                            errorContext = ConcatText(errorContext, DecodeText(11364));
                            SetRowItem(row, 0, ConcatText3(GetRowItem(row, 0).ToString(), DecodeText(53478), DescribeException(ex)));
                        }

                        errorContext = ConcatText(errorContext, DecodeText(11378));
                        // Display level and tangent edges are applied before the rebuild and
                        // refresh, so the saved document includes them.
                        ApplyDisplayLevel(drawingModel, drawing);
                        ApplyTangentEdgeStage(drawingModel, drawing);
                        if (isSheetMetal)
                        {
                            SetUserToggle(drawingModel, 198, false);
                        }
                        RebuildDocument(drawingModel);
                        RefreshView(drawingModel);
                        // A shared drawing being reused is not saved here; only a newly created
                        // drawing in printable mode, or any drawing outside printable mode, is
                        // saved to outputPath.
                        if (!IsPrintable || noReusableDrawing)
                        {
                            SaveDocumentAs(drawingModel, outputPath);
                        }
                        MarkDocumentSaved(drawingModel, true);
                        FinishDocument(drawingModel);

                        // In printable mode the drawing stays open and goes back to the caller for
                        // the next file. Otherwise it is closed only when the batch lists more
                        // than two files, and a close failure just adds a marker.
                        if (IsPrintable)
                        {
                            reusedModel = drawingModel;
                            reusedDrawing = drawing;
                        }
                        else
                        {
                            try
                            {
                                if (GetItemCount(fileNames) > 2)
                                {
                                    CloseDocument(DebugChecker.AppHolder.SwApp, GetDocumentTitle(drawingModel));
                                }
                            }
                            catch
                            {
                                errorContext = ConcatText(errorContext, DecodeText(11412));
                            }
                        }
                    }
                }

                try
                {
                    // The source model is closed even when drawing creation failed, unless
                    // closeAfter was cleared. Errors from closing are ignored.
                    if (closeAfter)
                    {
                        CloseDocument(DebugChecker.AppHolder.SwApp, GetDocumentTitle(model));
                    }
                }
                catch
                {
                }
            }

            errorContext = ConcatText(errorContext, DecodeText(11394));
            // On success the row gets a decoded note and the path, with any prefix already cut
            // off, is added to failedItems.
            if (!succeeded)
            {
                return 0;
            }
            SetRowItem(row, 0, ConcatText(GetRowItem(row, 0).ToString(), DecodeText(3954)));
            failedItems.Add(filePath);
            return 1;
        }
    }
}
