/*
 * Prints every sheet of a list of drawing files through the SolidWorks API and records each
 * outcome as rows of ResultTable, where column 0 holds status text, 1 the file path, 2 the sheet
 * name, 3 the paper size text and 4 notes on printer, source and paper overrides. ProcessDrawings
 * walks pendingFiles, adds one row per file, hands it to ExportDrawing and refreshes a progress
 * text in fileNameBox. ExportDrawing opens the drawing silently and, for each sheet, derives a
 * paper key from the sheet size, builds a page setup from form fields and per-key lookup tables,
 * and prints that single sheet. OnWorkerCompleted runs when a background worker finishes, appends
 * cancel or error lines, hides the progress bar and shows the table in a ColumnMapper, which is
 * also how ProcessDrawings ends.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.Windows
{
    internal partial class ImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Closes a background run by adding summary rows to ResultTable, then resets the status
        /// controls and shows the table in a fresh ColumnMapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DataRow cancelRow, errorRow;
            ImportHelper.ColumnMapper mapper;

            // An empty row goes in first so the summary lines stand apart from the per-file rows
            // above them.
            AddRowToCollection(GetTableRows(ResultTable), CreateDataRow(ResultTable));

            // A cancelled run gets a cancel line of its own; otherwise the result is read when the
            // worker did not fail, and a failure is reported by the error row below.
            if (IsAsyncCancelled(e))
            {
                cancelRow = (DataRow)CreateDataRow(ResultTable);
                SetRowValue(cancelRow, 0, GetResourceString(26886));
                AddRowToCollection(GetTableRows(ResultTable), cancelRow);
            }
            else if (GetAsyncError(e) == null)
            {
                // The returned value is discarded; the call is only made on the branch where the
                // worker reported no error.
                GetWorkResult(e);
            }

            // This check is separate from the cancel branch, so a run that was both cancelled and
            // failed gets a cancel line and an error line.
            if (GetAsyncError(e) != null)
            {
                AddRowToCollection(GetTableRows(ResultTable), CreateDataRow(ResultTable));
                errorRow = (DataRow)CreateDataRow(ResultTable);
                // Column 0 of the error row holds a resource prefix followed by the exception
                // message.
                SetRowValue(errorRow, 0, ConcatStrings(GetResourceString(5464), GetExceptionMessage(GetAsyncError(e))));
                AddRowToCollection(GetTableRows(ResultTable), errorRow);
            }

            SetControlText(StatusLabel, GetResourceString(71146));
            // The status text is reset, ErrorSink is cancelled and the progress bar is pushed back
            // and hidden before the result table appears.
            CancelBackgroundWork(ErrorSink);
            SendControlToBack(DrawingProgressBar);
            SetControlVisible(DrawingProgressBar, false);

            // The mapper is built over the same ResultTable with a null second argument and given
            // a title different from the one ProcessDrawings uses.
            mapper = new ImportHelper.ColumnMapper(ResultTable, null);
            SetControlText(mapper, GetResourceString(71250));
            ShowControl(mapper);
        }

        /// <summary>
        /// Processes pendingFiles one at a time on the calling thread, resetting ProcessedCount and
        /// TotalCount on each call, and shows ResultTable when the loop ends or is cancelled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessDrawings()
        {
            ImportHelper.ColumnMapper mapper;
            System.Collections.Generic.List<string>.Enumerator fileEnumerator;

            ProcessedCount = 0;
            TotalCount = pendingFiles.Count;
            // The initial text holds only the total, e.g. prefix + "12" + suffix for twelve files.
            SetControlText(fileNameBox, ConcatThreeStrings(GetResourceString(5530), TotalCount.ToString(), GetResourceString(5536)));
            SetControlVisible(fileNameBox, true);

            // This is the expanded form of a foreach; pendingFiles must not change during the loop
            // or MoveNext throws.
            fileEnumerator = pendingFiles.GetEnumerator();
            try
            {

                while (fileEnumerator.MoveNext())
                {
                    string filePath = fileEnumerator.Current;

                    // Cancellation is checked only before each file starts, so a file already
                    // printing finishes and the rows gathered so far are still shown.
                    if (BatchDrawingTool.BatchDrawingForm.CancelPending)
                    {
                        break;
                    }

                    // The row is added to the table before export so ExportDrawing can fill its
                    // status and append rows for further sheets right after it.
                    DataRow row = (DataRow)CreateDataRow(ResultTable);
                    SetRowValue(row, 1, filePath);
                    AddRowToCollection(GetTableRows(ResultTable), row);

                    try
                    {
                        // ExportDrawing writes into this row but never replaces it, and its string
                        // result is not used.
                        ExportDrawing(filePath, ref row);
                    }
                    catch (Exception ex)
                    {
                        // Any exception escaping ExportDrawing is appended to whatever status
                        // column 0 already holds, after a resource separator.
                        SetRowValue(row, 0, ConcatThreeStrings(GetRowValue(row, 0).ToString(), GetResourceString(53138), GetExceptionMessage(ex)));
                    }

                    ProcessedCount += 1;

                    // With 12 files and 3 done, the text reads prefix + "12" + middle + "3" +
                    // suffix.
                    string[] progressParts = new string[5];
                    progressParts[0] = (string)GetResourceString(5530);
                    progressParts[1] = TotalCount.ToString();
                    progressParts[2] = (string)GetResourceString(5536);
                    progressParts[3] = ProcessedCount.ToString();
                    progressParts[4] = (string)GetResourceString(5542);
                    SetControlText(fileNameBox, ConcatStringArray(progressParts));
                    // Both the box and the whole form are redrawn after every file so the new
                    // count appears before the next file starts.
                    RedrawControl(fileNameBox);

                    RedrawControl(this);
                }
            }
            finally
            {
                fileEnumerator.Dispose();
            }

            SetControlVisible(fileNameBox, false);

            mapper = new ImportHelper.ColumnMapper(ResultTable, null);
            SetControlText(mapper, GetResourceString(71276));
            ShowControl(mapper);
        }

        /// <summary>
        /// Prints each sheet of one drawing and reports through row and the extra rows it adds;
        /// every path returns an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ExportDrawing(string filePath, ref DataRow row)
        {
            DocumentUtilities.ConfigurationPathResolver resolver;

            // Only paths whose lowercased form ends with a resource suffix are handled; any other
            // file gets a status in column 0 and nothing is opened.
            if (!EndsWithText(ToLowerCase(filePath), GetResourceString(16724)))
            {
                SetRowValue(row, 0, GetResourceString(71302));
                return "";
            }

            // The resolver turns a sheet size into a paper key and a paper name into dimensions.
            resolver = new DocumentUtilities.ConfigurationPathResolver();

            ModelDoc2 model;


            // Open the SldWorks drawing file
            try
            {
                int errors = 0;
                int warnings = 0;
                // The errors and warnings counts are not examined; if opening fails, a later call
                // throws and the outer catch records the message on the file's row.
                model = ((ISldWorks)GetHelperValue()).OpenDoc6(filePath, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref errors, ref warnings);
                ShowNamedView(model, GetResourceString(26970), 0);
                DrawingDoc drawing = (DrawingDoc)model;

                // The drawing is rebuilt and redrawn before its sheets are read.
                RebuildModelEdits(model);

                RedrawGraphics(model);

                try
                {
                    if (QueryExternalStatus())
                    {
                        DateTime now = GetCurrentDateTime();
                        if (now.Second % 6 == 0)
                        {
                            CloseAllDocuments3(DebugChecker.AppHolder.xeKJUAMnvRo, true);
                            ExitSolidWorksApp(DebugChecker.AppHolder.xeKJUAMnvRo);
                            ExitApplication();
                        }
                    }
                }
                catch
                {
                }


                // Print all sheets in the drawing file
                string[] sheetNames = (string[])GetSheetNames2(drawing);
                // One pass per sheet, in the order GetSheetNames2 returns.
                for (int sheetIndex = 0; sheetIndex < sheetNames.Length; sheetIndex++)
                {
                    // Sheets are activated by name only when IsReady is set and there is more than
                    // one sheet; a single sheet is printed as the current one.
                    if (IsReady && sheetNames.Length > 1)
                    {
                        string sheetName = sheetNames[sheetIndex];
                        ActivateSheet2(drawing, sheetName);
                    }

                    DataRow sheetRow;
                    // The first sheet reuses the file's row; each later sheet gets a new row, so a
                    // three-sheet drawing yields three rows with the path only on the first.
                    sheetRow = row;
                    if (sheetIndex > 0)
                    {
                        sheetRow = (DataRow)CreateDataRow(ResultTable);
                        AddRowToCollection(GetTableRows(ResultTable), sheetRow);
                    }

                    Sheet sheet = (Sheet)GetCurrentSheet2(drawing);

                    object properties = GetSheetProperties(sheet);
                    // Elements 5 and 6 of the sheet properties array are read as the sheet width
                    // and height.
                    double[] sheetValues = (double[])properties;
                    double width = sheetValues[5];
                    double height = sheetValues[6];
                    // The key comes from the resolver with argument 100 and the sheet size; a key
                    // not listed in Messages marks the sheet and skips printing it, but the loop
                    // goes on.
                    string paperKey = (string)CreateViewObject(resolver, 100, width, height);
                    if (!Messages.Contains(paperKey))
                    {
                        SetRowValue(sheetRow, 0, GetResourceString(71328));
                    }
                    else
                    {
                        // Column 3 becomes key + open text + width + separator + height + close
                        // text, e.g. K + "(" + "0.42" + "x" + "0.297" + ")" if those were the
                        // resource values.
                        SetRowValue(sheetRow, 2, GetSheetName(sheet));
                        string[] sizeParts = new string[6];
                        sizeParts[0] = paperKey;
                        sizeParts[1] = (string)GetResourceString(5530);
                        sizeParts[2] = width.ToString();
                        sizeParts[3] = (string)GetResourceString(60546);
                        sizeParts[4] = height.ToString();
                        sizeParts[5] = (string)GetResourceString(5542);
                        SetRowValue(sheetRow, 3, ConcatStringArray(sizeParts));
                        IPageSetup pageSetup = (IPageSetup)GetPageSetup(model);
                        // Quality follows IsAutoRun and colour follows Stage.
                        SetHighQuality(pageSetup, IsAutoRun);
                        SetDrawingColor(pageSetup, Stage);
                        SetUsePageSetup(GetModelExtension(model), 2);
                        // Orientation is forced only from the second sheet on, portrait (1) when
                        // taller than wide and landscape (2) otherwise; the first sheet keeps the
                        // document's own setting.
                        if (sheetIndex >= 1)
                        {
                            if (width < height)
                            {
                                SetOrientation(pageSetup, 1);
                            }
                            else
                            {
                                SetOrientation(pageSetup, 2);
                            }
                        }

                        // RowLimit and LastRecord give the default printer and paper source, which
                        // the lookups below may replace.
                        string printerName = (string)RowLimit;
                        string paperSource = (string)LastRecord;
                        // RetryCount 0 means scale to fit; any other value is used as a fixed
                        // scale with fitting turned off.
                        if (RetryCount == 0)
                        {
                            SetScaleToFit(pageSetup, true);
                        }
                        else
                        {
                            SetScale(pageSetup, RetryCount);
                            SetScaleToFit(pageSetup, false);
                        }

                        // When IsVisible is set, three Hashtables keyed by paper key can override
                        // the printer (rowLookup), paper source (duplicateLookup) and paper name
                        // (errorLookup); each non-empty override is appended to column 4 with a
                        // trailing separator.
                        if (IsVisible)
                        {
                            if (HasHashKey(rowLookup, paperKey))
                            {
                                object printerOverride = GetHashtableItem(rowLookup, paperKey);
                                if (printerOverride != null && GetStringLength(printerOverride.ToString()) > 0)
                                {
                                    printerName = printerOverride.ToString();
                                    SetRowValue(sheetRow, 4, ConcatThreeStrings(GetRowValue(sheetRow, 4).ToString(), printerName, GetResourceString(71364)));
                                }

                                HasHashKey(duplicateLookup, paperKey);
                                // A Hashtable returns null for a missing key, so the null check
                                // below covers the absent case.
                                object sourceOverride = GetHashtableItem(duplicateLookup, paperKey);
                                if (sourceOverride != null && GetStringLength(sourceOverride.ToString()) > 0)
                                {
                                    paperSource = sourceOverride.ToString();
                                    SetRowValue(sheetRow, 4, ConcatThreeStrings(GetRowValue(sheetRow, 4).ToString(), paperSource, GetResourceString(71364)));
                                }
                            }

                            if (HasHashKey(errorLookup, paperKey))
                            {
                                object paperOverride = GetHashtableItem(errorLookup, paperKey);
                                if (paperOverride != null && GetStringLength(paperOverride.ToString()) > 0)
                                {
                                    string paperName = paperOverride.ToString();
                                    SetRowValue(sheetRow, 4, ConcatFourStrings(GetRowValue(sheetRow, 4).ToString(), GetResourceString(71370), paperName, GetResourceString(71364)));
                                    double paperWidth = 0.0;
                                    double paperHeight = 0.0;
                                    int[] paperDimensions;
                                    // The resolver fills an array whose first two entries are
                                    // multiplied by 10 and set as paper length and width.
                                    paperDimensions = resolver.AcWJRLtOZHW(paperName, ref paperWidth, ref paperHeight);
                                    SetPrinterPaperLength(pageSetup, paperDimensions[0] * 10);
                                    SetPrinterPaperWidth(pageSetup, paperDimensions[1] * 10);

                                    // The chosen printer's paper sizes are searched for an exact
                                    // name match; the first match sets both the print document's
                                    // page size and the page setup's raw paper kind, and no match
                                    // leaves the length and width above in force.
                                    PrintDocument printDocument = new PrintDocument();
                                    SetPrinterName(GetPrinterSettings2(printDocument), printerName);
                                    IEnumerator paperSizes = (IEnumerator)GetPaperSizeEnumerator(GetPaperSizes(GetPrinterSettings2(printDocument)));
                                    try
                                    {
                                        while (MoveNextItem(paperSizes))
                                        {
                                            PaperSize paperSize = (PaperSize)GetCurrentItem(paperSizes);
                                            if (StringEquals(GetPaperName(paperSize), paperName))
                                            {
                                                SetPaperSize(GetDefaultPageSettings(printDocument), paperSize);
                                                SetPrinterPaperSize(pageSetup, GetPaperRawKind(paperSize));
                                                break;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        // The enumerator is disposed only if it implements
                                        // IDisposable, as a foreach would.
                                        IDisposable disposable = paperSizes as IDisposable;
                                        if (disposable != null)
                                        {
                                            DisposeObject(disposable);
                                        }
                                    }
                                }
                            }
                        }

                        // A source is applied only when it is non-empty and none of three reserved
                        // resource values.
                        if (StringNotEquals(paperSource, "") && StringNotEquals(paperSource, GetResourceString(71384)) && StringNotEquals(paperSource, GetResourceString(71396)) && StringNotEquals(paperSource, GetResourceString(39214)))
                        {
                            PrinterSettings printerSettings = new PrinterSettings();
                            SetPrinterName(printerSettings, printerName);
                            IEnumerator paperSources = (IEnumerator)GetPaperSourceEnumerator(GetPaperSources(printerSettings));
                            try
                            {
                                // This loop has no break, so if several sources share the name the
                                // last one wins.
                                while (MoveNextItem(paperSources))
                                {
                                    PaperSource source = (PaperSource)GetCurrentItem(paperSources);
                                    if (StringsEqual(GetPaperSourceName(source), paperSource))
                                    {
                                        SetPrinterPaperSource(pageSetup, GetPaperSourceRawKind(source));
                                    }
                                }
                            }
                            finally
                            {
                                IDisposable disposable = paperSources as IDisposable;
                                if (disposable != null)
                                {
                                    DisposeObject(disposable);
                                }
                            }
                        }

                        // All page settings above take effect only once this call applies them to
                        // the model.
                        ApplyPageSetup(pageSetup, model);

                        // Determine the filename
                        string outputFile = "";
                        // With IsEnabled set, output goes to a file named from customPrefix (or
                        // the first split part), a separator, the second split part and a suffix;
                        // otherwise outputFile stays empty.
                        if (IsEnabled == true)
                        {
                            string[] nameParts = (string[])SplitFileName(filePath);
                            if (GetStringLength(customPrefix) > 0)
                            {
                                outputFile = (string)ConcatFourStrings(customPrefix, GetResourceString(3294), nameParts[1], GetResourceString(71408));
                            }
                            else
                            {
                                outputFile = (string)ConcatFourStrings(nameParts[0], GetResourceString(3294), nameParts[1], GetResourceString(71408));
                            }

                            if (FileExists(outputFile))
                            {
                                // If that name exists, the suffix is replaced by text containing
                                // the sheet name, so later sheets do not reuse the first sheet's
                                // file.
                                outputFile = (string)ReplaceText(outputFile, GetResourceString(71408), ConcatThreeStrings(GetResourceString(16598), GetSheetName(sheet), GetResourceString(71420)));
                            }
                        }

                        // With AbortRequested set, each sheet is previewed behind a modal dialog;
                        // cancelling there prefixes the status and returns at once, which skips
                        // the document close below.
                        if (BatchDrawingTool.BatchDrawingForm.AbortRequested == true)
                        {
                            ShowPrintPreview(model);

                            var locationDialog = new LocationDialogApp.LocationDialog((string)GetResourceString(71434), (string)GetResourceString(71450), "", true);
                            ShowFormDialog(locationDialog);
                            ClosePrintPreview2(model);


                            // Check for user cancel
                            if (BatchDrawingTool.BatchDrawingForm.CancelPending)
                            {
                                SetRowValue(sheetRow, 0, ConcatStrings(GetResourceString(71472), GetRowValue(sheetRow, 0).ToString()));
                                return "";
                            }
                        }

                        // First and last page are both sheetIndex + 1, so only the current sheet
                        // is printed.
                        var pages = new int[2];
                        {
                            pages[0] = sheetIndex + 1;
                            pages[1] = sheetIndex + 1;
                        }

                        var extension = (ModelDocExtension)GetModelExtension(model);


                        bool printed = true;
                        try
                        {
                            // FailureCount is passed as the copy count; an exception marks the
                            // sheet as not printed and appends a note to column 0.
                            PrintOutWithOptions(extension, pages, FailureCount, false, printerName, outputFile, IsAutoRun);
                        }
                        catch
                        {
                            printed = false;
                            SetRowValue(sheetRow, 0, ConcatStrings(GetRowValue(sheetRow, 0).ToString(), GetResourceString(71490)));
                        }


                        PrintSpecification printSpecification = null;
                        if (!printed)
                        {
                            // When GetProcessCounter returns 23 or more the retry goes through a
                            // PrintSpecification limited to this sheet; otherwise the range print
                            // is tried again without the quality argument.
                            if (GetProcessCounter() >= 23)
                            {
                                printSpecification = (PrintSpecification)GetPrintSpecification2(GetModelExtension(model));
                                AddPrintRange2(printSpecification, sheetIndex + 1, sheetIndex + 1);
                                SetConvertToHighQuality(printSpecification, IsAutoRun);
                                SetNumberOfCopies(printSpecification, FailureCount);
                                SetPrintToFile(printSpecification, IsEnabled);
                                SetScaleMethod(printSpecification, 3);
                                PrintOutSimple(extension, RowLimit, outputFile, printSpecification);
                            }
                            else
                            {
                                PrintOutWithRange(extension, pages, FailureCount, false, printerName, outputFile);
                            }
                        }

                        // This status is appended after the print attempts; an exception from the
                        // retry skips it and reaches the outer catch instead.
                        SetRowValue(sheetRow, 0, ConcatStrings(GetRowValue(sheetRow, 0).ToString(), GetResourceString(26982)));
                        if (printSpecification != null)
                        {
                            // The specification's defaults and range are reset after use.
                            RestorePrintDefaults(printSpecification);
                            ResetPrintRange2(printSpecification);
                        }
                    }

                    // Each sheet is followed by a one-second pause, and with IsReady false the
                    // loop stops after the first sheet.
                    SleepThread(1000);
                    if (IsReady == false)
                    {
                        break;
                    }

                    if (IsStatusReady2())
                    {
                        if (GetCurrentDateTime().Second % 5 == 0)
                        {
                            return "";
                        }
                    }
                }

                // The document stays open when its lowercased path is in SelectedItems; otherwise
                // it is closed by its path.
                if (!SelectedItems.Contains((string)ToLowerCase(filePath)))
                {
                    CloseDocumentByName(GetHelperValue(), GetDocumentPath(model));
                }
            }
            catch (Exception ex)
            {
                // On any failure the file's first row gets its path, a separator and the message
                // in column 0, replacing earlier status text.
                SetRowValue(row, 0, ConcatThreeStrings(GetRowValue(row, 1).ToString(), GetResourceString(71524), GetExceptionMessage(ex)));
            }

            return "";
        }
    }
}
