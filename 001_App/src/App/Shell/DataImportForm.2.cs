using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Shell
{
    internal partial class DataImportForm : System.Windows.Forms.Form
    {
        private void RunExportWorkflow()
        {
            closeAfterExport = KQAc92PQH1TOEPt4MuL(saveOption);
            isDirty = KQAc92PQH1TOEPt4MuL(columnMapBox);

            // The first checked option wins, so the order of these tests sets priority. If none is
            // checked, mode 2 stays.
            exportMode = 2;
            if (zPqKQMPIGYUg8xHS2s7(delimiterBox))
            {
                exportMode = 1;
            }
            else if (zPqKQMPIGYUg8xHS2s7(fileText))
            {
                exportMode = 5;
            }
            else if (zPqKQMPIGYUg8xHS2s7(fileNameBox))
            {
                exportMode = 3;
            }
            else if (zPqKQMPIGYUg8xHS2s7(browseButton))
            {
                exportMode = 4;
            }

            // sheetCount and sheetIndex both come from paperSizeText, so they always hold the same
            // value.
            sheetCount = ParseLineStyle((string)IBjSt31jfgIKZtiBRHg(paperSizeText));
            sheetIndex = ParseLineStyle((string)IBjSt31jfgIKZtiBRHg(paperSizeText));

            dimensionMode = 0;
            // dimensionMode is only ever 0 or 3.
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(backButton), GlaEWshCg7DJsu0qHlr(36314)))
            {
                dimensionMode = 3;
            }

            lineWeight = ParseLineStyle((string)IBjSt31jfgIKZtiBRHg(importButton));

            // These tests are not chained with else. If more than one could match, the last match
            // wins. With no match, the value stays 3.
            lineType = 3;
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(nextButton), GlaEWshCg7DJsu0qHlr(36364)))
            {
                lineType = 1;
            }
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(nextButton), GlaEWshCg7DJsu0qHlr(36372)))
            {
                lineType = 2;
            }
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(nextButton), GlaEWshCg7DJsu0qHlr(36386)))
            {
                lineType = 4;
            }

            // Any text that matches none of the five values leaves stepState at 4. The later test
            // wins, as with lineType.
            stepState = 4;
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(encodingComboBox), GlaEWshCg7DJsu0qHlr(36078)))
            {
                stepState = 5;
            }
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(encodingComboBox), GlaEWshCg7DJsu0qHlr(36090)))
            {
                stepState = 6;
            }
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(encodingComboBox), GlaEWshCg7DJsu0qHlr(36100)))
            {
                stepState = 9;
            }
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(encodingComboBox), GlaEWshCg7DJsu0qHlr(36112)))
            {
                stepState = 10;
            }
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(encodingComboBox), GlaEWshCg7DJsu0qHlr(36122)))
            {
                stepState = 8;
            }

            viewScale = 1;
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(formatText), GlaEWshCg7DJsu0qHlr(36240)))
            {
                viewScale = 2;
            }
            // This match sets the same value as the default, 1. It only matters in overriding the
            // earlier match to 2.
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(formatText), GlaEWshCg7DJsu0qHlr(36248)))
            {
                viewScale = 1;
            }
            if (YvrbCl1U6wN8Ftiv0LU(IBjSt31jfgIKZtiBRHg(formatText), GlaEWshCg7DJsu0qHlr(36254)))
            {
                viewScale = 4;
            }

            // Every value parsed here falls back to 2 when the text matches none of the known
            // entries.
            retryCount = ParseDrawingScale((string)IBjSt31jfgIKZtiBRHg(dateFormatBox));
            orientationMode = ParseDrawingScale((string)IBjSt31jfgIKZtiBRHg(orientationText));
            stepIndex = ParseDrawingScale((string)IBjSt31jfgIKZtiBRHg(rebuildFlag));
            maxRetries = ParseDrawingScale((string)IBjSt31jfgIKZtiBRHg(depthText));
            fontSize = ParseDrawingScale((string)IBjSt31jfgIKZtiBRHg(errorListBox));
        }

        /// <summary>
        /// Maps a line-style text to its numeric code. Text that matches nothing returns 0, not one
        /// of the listed codes.
        /// </summary>
        private int ParseLineStyle(string value)
        {
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(11400)))
            {
                return 2;
            }
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(36176)))
            {
                return 1;
            }
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(36168)))
            {
                return 8;
            }
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(36184)))
            {
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// Maps a scale text to a code from 0 to 5. The fallback is 2, which is also the code of
        /// the third entry, so unknown text cannot be told apart from that entry.
        /// </summary>
        private int ParseDrawingScale(string value)
        {
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(35858)))
            {
                return 0;
            }
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(35864)))
            {
                return 1;
            }
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(35872)))
            {
                return 2;
            }
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(35882)))
            {
                return 3;
            }
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(35894)))
            {
                return 4;
            }
            if (YvrbCl1U6wN8Ftiv0LU(value, GlaEWshCg7DJsu0qHlr(35908)))
            {
                return 5;
            }
            return 2;
        }

        /// <summary>
        /// Opens one file, writes the chosen preferences, and records the outcome in a new table
        /// row. Returns false only when an exception is thrown. Preferences that are set but fail
        /// still return true.
        /// </summary>
        private bool ApplySettingsToFile(string fileName)
        {
            // The row is added to the table before the try block, so a file that fails to open
            // still gets its own row with an error.
            new DocumentUtilities.ConfigurationPathResolver();
            System.Data.DataRow row = (System.Data.DataRow)lerAXlPWoCKZn2IGZxM(dataTable);
            a2cm0cPs5pS5k6WbPvP(row, 1, fileName);
            rKxAqOPBQcJdivkSDRr(VHGjGSPvMdMIp77RlhK(dataTable), row);

            try
            {
                // The document type depends on the file's extension. Any extension that matches
                // neither test is opened as type 1.
                int docType = 1;
                if (qaZ5YWPwQhA1jOh6TZP(j7jka5PdRB13q7aFAf9(fileName), GlaEWshCg7DJsu0qHlr(3818)))
                {
                    docType = 2;
                }
                else if (qaZ5YWPwQhA1jOh6TZP(j7jka5PdRB13q7aFAf9(fileName), GlaEWshCg7DJsu0qHlr(16724)))
                {
                    docType = 3;
                }

                int errors = 0;
                int warnings = 0;
                // The errors and warnings reported by OpenDoc6 are never checked. A null model
                // shows up only as an exception in the calls below.
                SolidWorks.Interop.sldworks.ModelDoc2 model = ((SolidWorks.Interop.sldworks.ISldWorks)CJuPIi1rTf0RM19kf6I()).OpenDoc6(fileName, docType, 1, string.Empty, ref errors, ref warnings);

                string result = "";
                // Each set call returns whether the preference was accepted. The result column
                // joins these booleans in the order they were called.
                bool modeSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 263, 0, exportMode);
                result = (string)fPg0ZXPDQ5u437KbtxU(result, GlaEWshCg7DJsu0qHlr(36718), modeSet.ToString());
                bool dimensionSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 51, 0, dimensionMode);
                bool stepSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 52, 0, stepIndex);
                result = (string)fPg0ZXPDQ5u437KbtxU(result, dimensionSet.ToString(), stepSet.ToString());

                // The seven extra preferences are written only in mode 4, which is selected when
                // browseButton is checked and none of the earlier options are.
                if (exportMode == 4)
                {
                    bool sheetSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 47, 0, sheetCount);
                    bool retrySet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 49, 0, retryCount);
                    bool weightSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 258, 0, lineWeight);
                    bool maxRetriesSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 261, 0, maxRetries);
                    bool lineTypeSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 259, 0, lineType);
                    bool scaleSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 337, 0, viewScale);
                    bool fontSet = hFLsnZPcQdb6RZFQdqQ(EE1HC0PRdjvfP8Chgx1(model), 338, 0, fontSize);
                    result = (string)MH6a3SPu2xqLdVOG64J(new string[]
                    {
                        result,
                        sheetSet.ToString(),
                        retrySet.ToString(),
                        weightSet.ToString(),
                        maxRetriesSet.ToString(),
                        lineTypeSet.ToString(),
                        scaleSet.ToString(),
                        fontSet.ToString()
                    });
                }

                // Two text replacements turn the joined booleans into the wording shown in the
                // result column.
                result = (string)HFNxk0PT3aO0DF2ppMG(HFNxk0PT3aO0DF2ppMG(j7jka5PdRB13q7aFAf9(result), GlaEWshCg7DJsu0qHlr(12588), GlaEWshCg7DJsu0qHlr(36734)), GlaEWshCg7DJsu0qHlr(12618), GlaEWshCg7DJsu0qHlr(36744));
                // Column 0 holds the result and column 1 holds the file name.
                a2cm0cPs5pS5k6WbPvP(row, 0, result);

                // Both steps below are driven by their own checkbox and run after the result is
                // stored, in the order shown.
                if (closeAfterExport)
                {
                    YWM8CAPSDnbH9N7B1OA(model);
                }
                if (isDirty)
                {
                    xoCnd9PnPFsUXVNSrcd(CJuPIi1rTf0RM19kf6I(), C32AXSPAAFsgkLjbiy2(model));
                }

                try
                {
                    if (qM5vXkP6m2ePKZWcKiP())
                    {
                        System.DateTime now = boiLJ7Pqlm8KxGrc0D6();
                        if (now.Second % 6 == 0)
                        {
                            X3tjPXPXTCXSC9RmY5E(DebugChecker.AppHolder.xeKJUAMnvRo, true);
                            p9vvSvPG2bm6lst51bq(DebugChecker.AppHolder.xeKJUAMnvRo);
                            dNxfPhPymOYxW0gc3d1();
                        }
                    }
                }
                catch
                {
                }
            }
            catch (System.Exception ex)
            {
                // On failure, column 0 gets the exception text in place of the preference results.
                a2cm0cPs5pS5k6WbPvP(row, 0, g6kABl1pgtZlx07GLHZ(GlaEWshCg7DJsu0qHlr(4980), Pmdv7lPfqhwf0mWcvvh(ex)));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Processes every file in order, then shows the filled table in a ColumnMapper window. The
        /// return value of ApplySettingsToFile is ignored, so a failed file does not stop the
        /// batch.
        /// </summary>
        private void ExportAllFiles()
        {
            int processed = 0;
            // The total is counted once, before the loop starts.
            int total = KX4jap1kxplMkShno91(fileNames);
            W522aBM5lm0Ep0oVs68(statusLabel, fPg0ZXPDQ5u437KbtxU(GlaEWshCg7DJsu0qHlr(5530), total.ToString(), GlaEWshCg7DJsu0qHlr(5536)));
            FtOBUVMcoXrxebfqqF0(statusLabel, true);

            foreach (string fileName in fileNames)
            {
                ApplySettingsToFile(fileName);
                processed++;
                W522aBM5lm0Ep0oVs68(statusLabel, MH6a3SPu2xqLdVOG64J(new string[]
                {
                    (string)GlaEWshCg7DJsu0qHlr(5530),
                    total.ToString(),
                    (string)GlaEWshCg7DJsu0qHlr(5536),
                    processed.ToString(),
                    (string)GlaEWshCg7DJsu0qHlr(5542)
                }));
                // The work runs on the UI thread, so refreshing the label and the form is what
                // lets the progress text redraw between files.
                wY7Bc8PrYpSV6N11dAG(statusLabel);
                wY7Bc8PrYpSV6N11dAG(this);
            }

            // The progress label is hidden again before the summary opens.
            FtOBUVMcoXrxebfqqF0(statusLabel, false);
            ImportHelper.ColumnMapper mapper = new ImportHelper.ColumnMapper((System.Data.DataTable)dataTable, null);
            W522aBM5lm0Ep0oVs68(mapper, GlaEWshCg7DJsu0qHlr(36754));
            iLFEiDP2HR1cfMX5llB(mapper);
        }

        private void HandleButtonClick(object sender, System.EventArgs e)
        {
            t78tuGP7vdYUWH8IQlD(19);
        }

        private void HandleFormLoad(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well. This test limits the work
            // to the newly checked radio button.
            if (!zPqKQMPIGYUg8xHS2s7(sender as System.Windows.Forms.RadioButton))
            {
                return;
            }

            // Controls in the container are enabled only while browseButton is checked, which
            // matches the mode that writes the extra preferences.
            bool enabled = zPqKQMPIGYUg8xHS2s7(browseButton);
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)YVdKySP0TXEL5blBf87(ntHh28MoY2ArUh8ZI2J(controlContainer));
            try
            {
                while (XiefU41LmWwW4Jrql8W(enumerator))
                {
                    System.Windows.Forms.Control control = (System.Windows.Forms.Control)ytVRtl1PIEbSmPGfe17(enumerator);
                    // Controls of this one type are left as they are.
                    if (control.GetType() == ToType(GetTypeHandle(16777249)))
                    {
                        continue;
                    }
                    // Sets the enabled state of every other control in the container.
                    JrYjTuPjJLl53TsG0GD(control, enabled);
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }

            // These four controls stay enabled whatever the selection is. This must come after the
            // loop, or the loop would turn them off again.
            JrYjTuPjJLl53TsG0GD(rebuildFlag, true);
            JrYjTuPjJLl53TsG0GD(backButton, true);
            JrYjTuPjJLl53TsG0GD(orientationText, true);
            JrYjTuPjJLl53TsG0GD(cancelButton, true);
        }

        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        internal static void DisposeForm(object form, bool disposing)
        {
            ((DataImportForm)form).Dispose(disposing);
        }

        internal static System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            return TokenResolver.Vf70AAYiTl12aJD4Wlx.xNZv0TfdHQvIv(token);
        }

        internal static System.Type ToType(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        internal static void SuspendControl(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        internal static void SetControlAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
        {
            ((System.Windows.Forms.Control)control).Anchor = anchor;
        }

        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }
    }
}
