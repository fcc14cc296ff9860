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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DataRow cancelRow, errorRow;
            ImportHelper.ColumnMapper mapper;

            // A blank row is always added first, which separates the summary lines from the
            // per-file rows above it.
            yHX5bU3oUYBqaGjXy0Zf(IEKTcH3ojs512dL6Ge54(ResultTable), OEaBCK3o7hDbgweoainm(ResultTable));

            // A cancelled run gets a cancel line of its own; otherwise the result is read when the
            // worker did not fail, and a failure is reported by the error row below.
            if (bReQ0t3opEQYP3m3IUva(e))
            {
                cancelRow = (DataRow)OEaBCK3o7hDbgweoainm(ResultTable);
                s9uS5v3o09XyuDjTnSOo(cancelRow, 0, mfog353tjRvn6ZpSlPDj(26886));
                yHX5bU3oUYBqaGjXy0Zf(IEKTcH3ojs512dL6Ge54(ResultTable), cancelRow);
            }
            else if (c7qTPc3oiUmAVyVDGQE3(e) == null)
            {
                J1Kvej3oLRfRUZ1l35ex(e);
            }

            // An error adds one more blank separator row, then a row holding the prefixed
            // exception text.
            if (c7qTPc3oiUmAVyVDGQE3(e) != null)
            {
                yHX5bU3oUYBqaGjXy0Zf(IEKTcH3ojs512dL6Ge54(ResultTable), OEaBCK3o7hDbgweoainm(ResultTable));
                errorRow = (DataRow)OEaBCK3o7hDbgweoainm(ResultTable);
                s9uS5v3o09XyuDjTnSOo(errorRow, 0, CRLdGD3tiNcXfyNF2blY(mfog353tjRvn6ZpSlPDj(5464), uw3QRu3tLZLJDQyvCJbt(c7qTPc3oiUmAVyVDGQE3(e))));
                yHX5bU3oUYBqaGjXy0Zf(IEKTcH3ojs512dL6Ge54(ResultTable), errorRow);
            }

            xBG5vi3gdNbpEyhQogAO(StatusLabel, mfog353tjRvn6ZpSlPDj(71146));
            hLrysd3oYDpNQrFuLfmw(ErrorSink);
            BPU0Q73o3vOdgKWlc5yj(ReVXNlacOh);
            YeoeJZ3oJ5EgKPpUXCvD(ReVXNlacOh, false);

            // The finished result table is shown through a new mapper with a title; the same is
            // done at the end of ProcessDrawings.
            mapper = new ImportHelper.ColumnMapper((DataTable)ResultTable, null);
            xBG5vi3gdNbpEyhQogAO(mapper, mfog353tjRvn6ZpSlPDj(71250));
            f5VQ3n3gUaOwV0cIogxg(mapper);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessDrawings()
        {
            ImportHelper.ColumnMapper mapper;
            System.Collections.Generic.List<string>.Enumerator fileEnumerator;

            ProcessedCount = 0;
            TotalCount = pendingFiles.Count;
            xBG5vi3gdNbpEyhQogAO(fileNameBox, MwpK8i3oRqCPPCOjMibT(mfog353tjRvn6ZpSlPDj(5530), TotalCount.ToString(), mfog353tjRvn6ZpSlPDj(5536)));
            YeoeJZ3oJ5EgKPpUXCvD(fileNameBox, true);

            fileEnumerator = pendingFiles.GetEnumerator();
            try
            {

                while (fileEnumerator.MoveNext())
                {
                    string filePath = fileEnumerator.Current;

                    // Cancel is only checked before each file starts, so the file in progress
                    // always runs to the end of its sheet loop unless its own cancel check returns
                    // early.
                    if (BatchDrawingTool.BatchDrawingForm.CancelPending)
                    {
                        break;
                    }

                    DataRow row = (DataRow)OEaBCK3o7hDbgweoainm(ResultTable);
                    s9uS5v3o09XyuDjTnSOo(row, 1, filePath);
                    yHX5bU3oUYBqaGjXy0Zf(IEKTcH3ojs512dL6Ge54(ResultTable), row);

                    try
                    {
                        // The row is created and added before export starts, so a file that fails
                        // still shows up in the table, with the error appended to column 0 by the
                        // catch.
                        ExportDrawing(filePath, ref row);
                    }
                    catch (Exception ex)
                    {
                        s9uS5v3o09XyuDjTnSOo(row, 0, MwpK8i3oRqCPPCOjMibT(IRAdJo3otGO3sdMRO9ie(row, 0).ToString(), mfog353tjRvn6ZpSlPDj(53138), uw3QRu3tLZLJDQyvCJbt(ex)));
                    }

                    ProcessedCount += 1;

                    string[] progressParts = new string[5];
                    progressParts[0] = (string)mfog353tjRvn6ZpSlPDj(5530);
                    progressParts[1] = TotalCount.ToString();
                    progressParts[2] = (string)mfog353tjRvn6ZpSlPDj(5536);
                    progressParts[3] = ProcessedCount.ToString();
                    progressParts[4] = (string)mfog353tjRvn6ZpSlPDj(5542);
                    xBG5vi3gdNbpEyhQogAO(fileNameBox, ftGM2Q3o9vk0sjU5SO7F(progressParts));
                    // Refreshing the box and the form on every file keeps the progress visible,
                    // because this loop runs without yielding to the message loop.
                    fmTlET3oEfX0KoPRer0l(fileNameBox);

                    fmTlET3oEfX0KoPRer0l(this);
                }
            }
            finally
            {
                fileEnumerator.Dispose();
            }

            YeoeJZ3oJ5EgKPpUXCvD(fileNameBox, false);

            mapper = new ImportHelper.ColumnMapper((DataTable)ResultTable, null);
            xBG5vi3gdNbpEyhQogAO(mapper, mfog353tjRvn6ZpSlPDj(71276));
            f5VQ3n3gUaOwV0cIogxg(mapper);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ExportDrawing(string filePath, ref DataRow row)
        {
            DocumentUtilities.ConfigurationPathResolver resolver;

            // Files whose extension does not match are marked in the row and skipped without being
            // opened. The empty string returned here is what every path of this method returns.
            if (!qeAEYC3gyGNv9wYZfCCv(gZD7IR3gGCAjBDVPKqVn(filePath), mfog353tjRvn6ZpSlPDj(16724)))
            {
                s9uS5v3o09XyuDjTnSOo(row, 0, mfog353tjRvn6ZpSlPDj(71302));
                return "";
            }

            resolver = new DocumentUtilities.ConfigurationPathResolver();

            ModelDoc2 model;


            // Open the SldWorks drawing file
            try
            {
                int errors = 0;
                int warnings = 0;
                model = ((ISldWorks)L7Rfwf3gHpiOLkCoMqbE()).OpenDoc6(filePath, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref errors, ref warnings);
                BjKu4A3oVPi7XoeJoE12(model, mfog353tjRvn6ZpSlPDj(26970), 0);
                DrawingDoc drawing = (DrawingDoc)model;

                kO36Be3oxwa3FiAoJiGS(model);

                NYBqoE3oKnSHj1L5UAxh(model);

                try
                {
                    if (dRuSIj3o8eiY4rFm38BD())
                    {
                        DateTime now = LAxdlO3oHfSmNYDwfgll();
                        if (now.Second % 6 == 0)
                        {
                            sjTum43omXeTg19LPBbr(DebugChecker.AppHolder.xeKJUAMnvRo, true);
                            Bp3nOw3oNdvRYObjAbHy(DebugChecker.AppHolder.xeKJUAMnvRo);
                            soTINQ3oOloQuBHksuKA();
                        }
                    }
                }
                catch
                {
                }


                // Print all sheets in the drawing file
                string[] sheetNames = (string[])xSXENO3oC9nkqjE8q0k2(drawing);
                for (int sheetIndex = 0; sheetIndex < sheetNames.Length; sheetIndex++)
                {
                    // Sheets are only activated one by one when IsReady is set and the drawing has
                    // more than one sheet; a single-sheet drawing is printed as it is already
                    // active.
                    if (IsReady && sheetNames.Length > 1)
                    {
                        string sheetName = sheetNames[sheetIndex];
                        nvVGo43o4aQt64MFqCCS(drawing, sheetName);
                    }

                    DataRow sheetRow;
                    sheetRow = row;
                    // The first sheet reuses the row that ProcessDrawings already added for this
                    // file, so the file path stays on that row; each later sheet gets a fresh row
                    // of its own, which leaves column 1 empty there.
                    if (sheetIndex > 0)
                    {
                        sheetRow = (DataRow)OEaBCK3o7hDbgweoainm(ResultTable);
                        yHX5bU3oUYBqaGjXy0Zf(IEKTcH3ojs512dL6Ge54(ResultTable), sheetRow);
                    }

                    // The sheet is read back from the drawing rather than looked up by name, so it
                    // is whatever sheet is current after the activation step above.
                    Sheet sheet = (Sheet)T4yvwC3ozlW1GkeyrYUu(drawing);

                    object properties = D279ZO3FYLTwQUoyRIYR(sheet);
                    double[] sheetValues = (double[])properties;
                    // Entries 5 and 6 of the sheet property array are taken as width and height;
                    // the paper key is then resolved from those two values together with the
                    // constant 100.
                    double width = sheetValues[5];
                    double height = sheetValues[6];
                    string paperKey = (string)kuvsro3F3vHffGE8eTRI(resolver, 100, width, height);
                    // A paper key that is not in Messages marks the sheet with a status text and
                    // skips all page setup and printing for that sheet, but the one-second pause
                    // and loop checks below still run.
                    if (!Messages.Contains(paperKey))
                    {
                        s9uS5v3o09XyuDjTnSOo(sheetRow, 0, mfog353tjRvn6ZpSlPDj(71328));
                    }
                    else
                    {
                        s9uS5v3o09XyuDjTnSOo(sheetRow, 2, virLSk3FJZMSfkiaiqm0(sheet));
                        string[] sizeParts = new string[6];
                        sizeParts[0] = paperKey;
                        sizeParts[1] = (string)mfog353tjRvn6ZpSlPDj(5530);
                        sizeParts[2] = width.ToString();
                        sizeParts[3] = (string)mfog353tjRvn6ZpSlPDj(60546);
                        sizeParts[4] = height.ToString();
                        sizeParts[5] = (string)mfog353tjRvn6ZpSlPDj(5542);
                        s9uS5v3o09XyuDjTnSOo(sheetRow, 3, ftGM2Q3o9vk0sjU5SO7F(sizeParts));
                        IPageSetup pageSetup = (IPageSetup)YpvoBG3FerTpIPARRAqQ(model);
                        QSS5VB3F5AwhaRueql2m(pageSetup, IsAutoRun);
                        UZfWeP3FlOHrhLuplCmP(pageSetup, Stage);
                        oK2OOf3FWPrZbjvvKciT(p8tPg23FvrnTAYfxuN0a(model), 2);
                        // Orientation is only forced from the second sheet on; the first sheet
                        // keeps the orientation already in its page setup. A sheet narrower than
                        // it is tall gets 1, any other sheet, square ones included, gets 2.
                        if (sheetIndex >= 1)
                        {
                            if (width < height)
                            {
                                BY3djV3FBRYsG13TQviv(pageSetup, 1);
                            }
                            else
                            {
                                BY3djV3FBRYsG13TQviv(pageSetup, 2);
                            }
                        }

                        string printerName = (string)RowLimit;
                        string paperSource = (string)LastRecord;
                        // A RetryCount of zero takes the branch that passes true; any other value
                        // is written into the page setup first and then false is passed.
                        if (RetryCount == 0)
                        {
                            dZwxWT3FaDyEXKLmLsj0(pageSetup, true);
                        }
                        else
                        {
                            vcYF2Y3FsCivIOkk6bdE(pageSetup, RetryCount);
                            dZwxWT3FaDyEXKLmLsj0(pageSetup, false);
                        }

                        if (IsVisible)
                        {
                            // The printer and paper source overrides are looked up under the same
                            // paper key. An override is used only when it is non-null and its text
                            // is non-empty, and each applied override is appended to column 4 of
                            // the sheet row.
                            if (HJF87i3g9OWxf5ux0q2K(rowLookup, paperKey))
                            {
                                object printerOverride = QGr9A03FbbZwclZNYtKs(rowLookup, paperKey);
                                if (printerOverride != null && TAvlLS3tgQgf9UV8GLtu(printerOverride.ToString()) > 0)
                                {
                                    printerName = printerOverride.ToString();
                                    s9uS5v3o09XyuDjTnSOo(sheetRow, 4, MwpK8i3oRqCPPCOjMibT(IRAdJo3otGO3sdMRO9ie(sheetRow, 4).ToString(), printerName, mfog353tjRvn6ZpSlPDj(71364)));
                                }

                                // The result of this check is not used; the lookup that follows
                                // runs either way, and a missing key is caught by the null test on
                                // its result.
                                HJF87i3g9OWxf5ux0q2K(duplicateLookup, paperKey);
                                object sourceOverride = QGr9A03FbbZwclZNYtKs(duplicateLookup, paperKey);
                                if (sourceOverride != null && TAvlLS3tgQgf9UV8GLtu(sourceOverride.ToString()) > 0)
                                {
                                    paperSource = sourceOverride.ToString();
                                    s9uS5v3o09XyuDjTnSOo(sheetRow, 4, MwpK8i3oRqCPPCOjMibT(IRAdJo3otGO3sdMRO9ie(sheetRow, 4).ToString(), paperSource, mfog353tjRvn6ZpSlPDj(71364)));
                                }
                            }

                            if (HJF87i3g9OWxf5ux0q2K(errorLookup, paperKey))
                            {
                                object paperOverride = QGr9A03FbbZwclZNYtKs(errorLookup, paperKey);
                                if (paperOverride != null && TAvlLS3tgQgf9UV8GLtu(paperOverride.ToString()) > 0)
                                {
                                    string paperName = paperOverride.ToString();
                                    s9uS5v3o09XyuDjTnSOo(sheetRow, 4, TcKjAZ3FfGfSD19J5URL(IRAdJo3otGO3sdMRO9ie(sheetRow, 4).ToString(), mfog353tjRvn6ZpSlPDj(71370), paperName, mfog353tjRvn6ZpSlPDj(71364)));
                                    double paperWidth = 0.0;
                                    double paperHeight = 0.0;
                                    int[] paperDimensions;
                                    // The paper dimensions come back as an int array and are
                                    // multiplied by 10 before they go into the page setup, so a
                                    // returned 297 is written as 2970.
                                    paperDimensions = resolver.AcWJRLtOZHW(paperName, ref paperWidth, ref paperHeight);
                                    Musmah3F2pYAhr8psnbW(pageSetup, paperDimensions[0] * 10);
                                    yvCTOR3FQXaRIjy8EBvY(pageSetup, paperDimensions[1] * 10);

                                    PrintDocument printDocument = new PrintDocument();
                                    // Paper sizes are enumerated on a throwaway PrintDocument
                                    // bound to the chosen printer, which means any printer
                                    // override from above has already been applied here. The first
                                    // size whose name matches is taken and the loop stops.
                                    z0895h3FdPudTaOYrnYD(UEbJ893FIOXL1DeekGeU(printDocument), printerName);
                                    IEnumerator paperSizes = (IEnumerator)B3XJWx3FRHY5iJWtJGAg(jO62ME3FwUwtJeeNQ2q1(UEbJ893FIOXL1DeekGeU(printDocument)));
                                    try
                                    {
                                        while (ifyIiC3gKYDRomlNK32a(paperSizes))
                                        {
                                            PaperSize paperSize = (PaperSize)Um2HKF3gk2auZfcMHXNk(paperSizes);
                                            if (DiTpLT3FDjORy1Qm89ZP(enoluo3FcGmiBPfNWwQU(paperSize), paperName))
                                            {
                                                EpSinb3FTT7ZbNHeKiQK(l22gcv3Fu6uqSxOC4ZWG(printDocument), paperSize);
                                                NgeeeB3FAdoybyLV7JLm(pageSetup, qeZTBs3FSWk4QMseZAHu(paperSize));
                                                break;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        IDisposable disposable = paperSizes as IDisposable;
                                        if (disposable != null)
                                        {
                                            ObA6QS3g8wXgPvuE8ImH(disposable);
                                        }
                                    }
                                }
                            }
                        }

                        // A paper source is only applied when it is not empty and differs from
                        // three specific values; any of those four leaves the page setup's own
                        // source untouched.
                        if (lPuVCt3FnyCHKeeV9c11(paperSource, "") && lPuVCt3FnyCHKeeV9c11(paperSource, mfog353tjRvn6ZpSlPDj(71384)) && lPuVCt3FnyCHKeeV9c11(paperSource, mfog353tjRvn6ZpSlPDj(71396)) && lPuVCt3FnyCHKeeV9c11(paperSource, mfog353tjRvn6ZpSlPDj(39214)))
                        {
                            PrinterSettings printerSettings = new PrinterSettings();
                            z0895h3FdPudTaOYrnYD(printerSettings, printerName);
                            IEnumerator paperSources = (IEnumerator)xSxwFA3FqRshJxQRVnxx(MoaDwH3F6Nvyy2hSc32G(printerSettings));
                            try
                            {
                                // This loop does not break on a match, so if several sources
                                // match, the last matching source is the one left in the page
                                // setup.
                                while (ifyIiC3gKYDRomlNK32a(paperSources))
                                {
                                    PaperSource source = (PaperSource)Um2HKF3gk2auZfcMHXNk(paperSources);
                                    if (YBEauj3ge4Ys0dAp0Ojv(TMPOKg3FX76CAoJ5OXS0(source), paperSource))
                                    {
                                        vQn5tj3Fyt6U7AXsluK1(pageSetup, LQRvpP3FGUQukH30isEx(source));
                                    }
                                }
                            }
                            finally
                            {
                                IDisposable disposable = paperSources as IDisposable;
                                if (disposable != null)
                                {
                                    ObA6QS3g8wXgPvuE8ImH(disposable);
                                }
                            }
                        }

                        // Page setup is applied only after orientation, scale, paper size and
                        // source have all been set on it, because anything changed after this call
                        // would not reach the print.
                        ApplyPageSetup(pageSetup, model);

                        // Determine the filename
                        string outputFile = "";
                        // With IsEnabled off the output file stays empty, so the print goes to the
                        // printer rather than to a file.
                        if (IsEnabled == true)
                        {
                            string[] nameParts = (string[])u8CP553FrcvSaxwuH8XX(filePath);
                            // The prefix replaces the first part of the split path only when it is
                            // non-empty; the second part and the ending are kept either way.
                            if (TAvlLS3tgQgf9UV8GLtu(customPrefix) > 0)
                            {
                                outputFile = (string)TcKjAZ3FfGfSD19J5URL(customPrefix, mfog353tjRvn6ZpSlPDj(3294), nameParts[1], mfog353tjRvn6ZpSlPDj(71408));
                            }
                            else
                            {
                                outputFile = (string)TcKjAZ3FfGfSD19J5URL(nameParts[0], mfog353tjRvn6ZpSlPDj(3294), nameParts[1], mfog353tjRvn6ZpSlPDj(71408));
                            }

                            // When that check holds, the sheet name is inserted before the ending
                            // so that sheets of the same drawing do not write over one another's
                            // files.
                            if (yrFUIf3tVS52JvqMMC27(outputFile))
                            {
                                outputFile = (string)w3Abiw3F7NPSHeElc1nC(outputFile, mfog353tjRvn6ZpSlPDj(71408), MwpK8i3oRqCPPCOjMibT(mfog353tjRvn6ZpSlPDj(16598), virLSk3FJZMSfkiaiqm0(sheet), mfog353tjRvn6ZpSlPDj(71420)));
                            }
                        }

                        // Under AbortRequested the model goes through a dialog before printing,
                        // and a cancel raised meanwhile prefixes the status, leaves this method
                        // and skips the remaining sheets of this file.
                        if (BatchDrawingTool.BatchDrawingForm.AbortRequested == true)
                        {
                            U5ukn73F0JRtCsRCyAHq(model);

                            var locationDialog = new LocationDialogApp.LocationDialog((string)mfog353tjRvn6ZpSlPDj(71434), (string)mfog353tjRvn6ZpSlPDj(71450), "", true);
                            o2MfOZ3FjMBwfxEVi7eS(locationDialog);
                            sbKyEO3FU9v7FgwayDfW(model);


                            // Check for user cancel
                            if (BatchDrawingTool.BatchDrawingForm.CancelPending)
                            {
                                s9uS5v3o09XyuDjTnSOo(sheetRow, 0, CRLdGD3tiNcXfyNF2blY(mfog353tjRvn6ZpSlPDj(71472), IRAdJo3otGO3sdMRO9ie(sheetRow, 0).ToString()));
                                return "";
                            }
                        }

                        // Both ends of the page range are the one-based number of the current
                        // sheet, so exactly one page is printed per pass; sheet index 0 prints
                        // page 1 to 1.
                        var pages = new int[2];
                        {
                            pages[0] = sheetIndex + 1;
                            pages[1] = sheetIndex + 1;
                        }

                        var extension = (ModelDocExtension)p8tPg23FvrnTAYfxuN0a(model);


                        bool printed = true;
                        // If the first print call throws, the row is marked and a second route is
                        // tried. Values of 23 and above use a print specification, lower values
                        // use the older print call. Either way the row is then marked with the
                        // finished status.
                        try
                        {
                            GDvuyf3FtFEnhHlwRFtL(extension, pages, FailureCount, false, printerName, outputFile, IsAutoRun);
                        }
                        catch
                        {
                            printed = false;
                            s9uS5v3o09XyuDjTnSOo(sheetRow, 0, CRLdGD3tiNcXfyNF2blY(IRAdJo3otGO3sdMRO9ie(sheetRow, 0).ToString(), mfog353tjRvn6ZpSlPDj(71490)));
                        }


                        PrintSpecification printSpecification = null;
                        if (!printed)
                        {
                            if (fEntkn3FgZ6oVuCZiLM2() >= 23)
                            {
                                printSpecification = (PrintSpecification)p2USLR3FoFNOdnw4oAqc(p8tPg23FvrnTAYfxuN0a(model));
                                WkwK4p3FFu9GFTXEXi0t(printSpecification, sheetIndex + 1, sheetIndex + 1);
                                u2tfe73FZkXggaTaAnqq(printSpecification, IsAutoRun);
                                aH1nWj3FhauXMmblPMeO(printSpecification, FailureCount);
                                i4Z19A3FMxOy6ma7uwLq(printSpecification, IsEnabled);
                                TQuu3W3F1HlgBGCpEVfD(printSpecification, 3);
                                FDP7Gh3FPO9PFfNmO40y(extension, RowLimit, outputFile, printSpecification);
                            }
                            else
                            {
                                rN6vS23Fkqw2VTG50eFV(extension, pages, FailureCount, false, printerName, outputFile);
                            }
                        }

                        s9uS5v3o09XyuDjTnSOo(sheetRow, 0, CRLdGD3tiNcXfyNF2blY(IRAdJo3otGO3sdMRO9ie(sheetRow, 0).ToString(), mfog353tjRvn6ZpSlPDj(26982)));
                        // The print specification exists only when the second route was taken with
                        // a value of 23 or more, so only that case needs cleaning up here.
                        if (printSpecification != null)
                        {
                            R6iKkT3FpkhlEFMyKsBv(printSpecification);
                            P1CNMu3FLk7hTpTQMbGQ(printSpecification);
                        }
                    }

                    // A one-second pause follows every sheet, including sheets skipped for an
                    // unknown paper key. The loop stops after the first sheet once IsReady is
                    // false.
                    sKLrrN3Fi5c1OeTfYZUY(1000);
                    if (IsReady == false)
                    {
                        break;
                    }

                    if (wYMvUv3F932L2sharTxk())
                    {
                        if (LAxdlO3oHfSmNYDwfgll().Second % 5 == 0)
                        {
                            return "";
                        }
                    }
                }

                // The document is closed only when its file name is not among SelectedItems;
                // drawings named there stay open after printing.
                if (!SelectedItems.Contains((string)gZD7IR3gGCAjBDVPKqVn(filePath)))
                {
                    jRkl7l3FVGbKTbV5DO53(L7Rfwf3gHpiOLkCoMqbE(), EpHeRC3FEhC58EorONxV(model));
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or printing overwrites column 0 with the file path
                // from column 1 plus the exception text, which replaces any sheet status set so
                // far on that first row.
                s9uS5v3o09XyuDjTnSOo(row, 0, MwpK8i3oRqCPPCOjMibT(IRAdJo3otGO3sdMRO9ie(row, 1).ToString(), mfog353tjRvn6ZpSlPDj(71524), uw3QRu3tLZLJDQyvCJbt(ex)));
            }

            return "";
        }
    }
}
