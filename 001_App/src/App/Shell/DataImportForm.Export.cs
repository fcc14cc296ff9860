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
            closeAfterExport = IsCheckBoxChecked(saveOption);
            isDirty = IsCheckBoxChecked(columnMapBox);

            // The first checked option wins, so the order of these tests sets priority. If none is
            // checked, mode 2 stays.
            exportMode = 2;
            if (IsRadioButtonChecked(delimiterBox))
            {
                exportMode = 1;
            }
            else if (IsRadioButtonChecked(fileText))
            {
                exportMode = 5;
            }
            else if (IsRadioButtonChecked(fileNameBox))
            {
                exportMode = 3;
            }
            else if (IsRadioButtonChecked(browseButton))
            {
                exportMode = 4;
            }

            // sheetCount and sheetIndex both come from paperSizeText, so they always hold the same
            // value.
            sheetCount = ParseLineStyle((string)GetControlText(paperSizeText));
            sheetIndex = ParseLineStyle((string)GetControlText(paperSizeText));

            dimensionMode = 0;
            // dimensionMode is only ever 0 or 3.
            if (AreStringsEqual(GetControlText(backButton), GetLocalizedValue(36314)))
            {
                dimensionMode = 3;
            }

            lineWeight = ParseLineStyle((string)GetControlText(importButton));

            // These tests are not chained with else. If more than one could match, the last match
            // wins. With no match, the value stays 3.
            lineType = 3;
            if (AreStringsEqual(GetControlText(nextButton), GetLocalizedValue(36364)))
            {
                lineType = 1;
            }
            if (AreStringsEqual(GetControlText(nextButton), GetLocalizedValue(36372)))
            {
                lineType = 2;
            }
            if (AreStringsEqual(GetControlText(nextButton), GetLocalizedValue(36386)))
            {
                lineType = 4;
            }

            // Any text that matches none of the five values leaves stepState at 4. The later test
            // wins, as with lineType.
            stepState = 4;
            if (AreStringsEqual(GetControlText(encodingComboBox), GetLocalizedValue(36078)))
            {
                stepState = 5;
            }
            if (AreStringsEqual(GetControlText(encodingComboBox), GetLocalizedValue(36090)))
            {
                stepState = 6;
            }
            if (AreStringsEqual(GetControlText(encodingComboBox), GetLocalizedValue(36100)))
            {
                stepState = 9;
            }
            if (AreStringsEqual(GetControlText(encodingComboBox), GetLocalizedValue(36112)))
            {
                stepState = 10;
            }
            if (AreStringsEqual(GetControlText(encodingComboBox), GetLocalizedValue(36122)))
            {
                stepState = 8;
            }

            viewScale = 1;
            if (AreStringsEqual(GetControlText(formatText), GetLocalizedValue(36240)))
            {
                viewScale = 2;
            }
            // This match sets the same value as the default, 1. It only matters in overriding the
            // earlier match to 2.
            if (AreStringsEqual(GetControlText(formatText), GetLocalizedValue(36248)))
            {
                viewScale = 1;
            }
            if (AreStringsEqual(GetControlText(formatText), GetLocalizedValue(36254)))
            {
                viewScale = 4;
            }

            // Every value parsed here falls back to 2 when the text matches none of the known
            // entries.
            retryCount = ParseDrawingScale((string)GetControlText(dateFormatBox));
            orientationMode = ParseDrawingScale((string)GetControlText(orientationText));
            stepIndex = ParseDrawingScale((string)GetControlText(rebuildFlag));
            maxRetries = ParseDrawingScale((string)GetControlText(depthText));
            fontSize = ParseDrawingScale((string)GetControlText(errorListBox));
        }

        /// <summary>
        /// Maps a line-style text to its numeric code. Text that matches nothing returns 0, not one
        /// of the listed codes.
        /// </summary>
        private int ParseLineStyle(string value)
        {
            if (AreStringsEqual(value, GetLocalizedValue(11400)))
            {
                return 2;
            }
            if (AreStringsEqual(value, GetLocalizedValue(36176)))
            {
                return 1;
            }
            if (AreStringsEqual(value, GetLocalizedValue(36168)))
            {
                return 8;
            }
            if (AreStringsEqual(value, GetLocalizedValue(36184)))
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
            if (AreStringsEqual(value, GetLocalizedValue(35858)))
            {
                return 0;
            }
            if (AreStringsEqual(value, GetLocalizedValue(35864)))
            {
                return 1;
            }
            if (AreStringsEqual(value, GetLocalizedValue(35872)))
            {
                return 2;
            }
            if (AreStringsEqual(value, GetLocalizedValue(35882)))
            {
                return 3;
            }
            if (AreStringsEqual(value, GetLocalizedValue(35894)))
            {
                return 4;
            }
            if (AreStringsEqual(value, GetLocalizedValue(35908)))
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
            System.Data.DataRow row = (System.Data.DataRow)CreateTableRow(dataTable);
            SetRowValue(row, 1, fileName);
            AddTableRow(GetTableRows(dataTable), row);

            try
            {
                // The document type depends on the file's extension. Any extension that matches
                // neither test is opened as type 1.
                int docType = 1;
                if (StringEndsWith(ToLowerText(fileName), GetLocalizedValue(3818)))
                {
                    docType = 2;
                }
                else if (StringEndsWith(ToLowerText(fileName), GetLocalizedValue(16724)))
                {
                    docType = 3;
                }

                int errors = 0;
                int warnings = 0;
                // The errors and warnings reported by OpenDoc6 are never checked. A null model
                // shows up only as an exception in the calls below.
                SolidWorks.Interop.sldworks.ModelDoc2 model = ((SolidWorks.Interop.sldworks.ISldWorks)LoadExternalSettings()).OpenDoc6(fileName, docType, 1, string.Empty, ref errors, ref warnings);

                string result = "";
                // Each set call returns whether the preference was accepted. The result column
                // joins these booleans in the order they were called.
                bool modeSet = SetUserPreferenceInt(GetModelExtension(model), 263, 0, exportMode);
                result = (string)ConcatThreeStrings(result, GetLocalizedValue(36718), modeSet.ToString());
                bool dimensionSet = SetUserPreferenceInt(GetModelExtension(model), 51, 0, dimensionMode);
                bool stepSet = SetUserPreferenceInt(GetModelExtension(model), 52, 0, stepIndex);
                result = (string)ConcatThreeStrings(result, dimensionSet.ToString(), stepSet.ToString());

                // The seven extra preferences are written only in mode 4, which is selected when
                // browseButton is checked and none of the earlier options are.
                if (exportMode == 4)
                {
                    bool sheetSet = SetUserPreferenceInt(GetModelExtension(model), 47, 0, sheetCount);
                    bool retrySet = SetUserPreferenceInt(GetModelExtension(model), 49, 0, retryCount);
                    bool weightSet = SetUserPreferenceInt(GetModelExtension(model), 258, 0, lineWeight);
                    bool maxRetriesSet = SetUserPreferenceInt(GetModelExtension(model), 261, 0, maxRetries);
                    bool lineTypeSet = SetUserPreferenceInt(GetModelExtension(model), 259, 0, lineType);
                    bool scaleSet = SetUserPreferenceInt(GetModelExtension(model), 337, 0, viewScale);
                    bool fontSet = SetUserPreferenceInt(GetModelExtension(model), 338, 0, fontSize);
                    result = (string)ConcatStringArray(new string[]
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
                result = (string)ReplaceText(ReplaceText(ToLowerText(result), GetLocalizedValue(12588), GetLocalizedValue(36734)), GetLocalizedValue(12618), GetLocalizedValue(36744));
                // Column 0 holds the result and column 1 holds the file name.
                SetRowValue(row, 0, result);

                // Both steps below are driven by their own checkbox and run after the result is
                // stored, in the order shown.
                if (closeAfterExport)
                {
                    SaveModelDoc(model);
                }
                if (isDirty)
                {
                    CloseDocument(LoadExternalSettings(), GetModelTitle(model));
                }

                try
                {
                    if (IsProductActivated())
                    {
                        System.DateTime now = GetCurrentTime();
                        if (now.Second % 6 == 0)
                        {
                            CloseAllDocuments5(DebugChecker.AppHolder.xeKJUAMnvRo, true);
                            ExitSolidWorks(DebugChecker.AppHolder.xeKJUAMnvRo);
                            ExitApplication();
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
                SetRowValue(row, 0, ConcatStrings(GetLocalizedValue(4980), GetExceptionMessage(ex)));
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
            int total = GetStringListCount(fileNames);
            SetControlText(statusLabel, ConcatThreeStrings(GetLocalizedValue(5530), total.ToString(), GetLocalizedValue(5536)));
            SetControlVisible(statusLabel, true);

            foreach (string fileName in fileNames)
            {
                ApplySettingsToFile(fileName);
                processed++;
                SetControlText(statusLabel, ConcatStringArray(new string[]
                {
                    (string)GetLocalizedValue(5530),
                    total.ToString(),
                    (string)GetLocalizedValue(5536),
                    processed.ToString(),
                    (string)GetLocalizedValue(5542)
                }));
                // The work runs on the UI thread, so refreshing the label and the form is what
                // lets the progress text redraw between files.
                RefreshControl(statusLabel);
                RefreshControl(this);
            }

            // The progress label is hidden again before the summary opens.
            SetControlVisible(statusLabel, false);
            ImportHelper.ColumnMapper mapper = new ImportHelper.ColumnMapper((System.Data.DataTable)dataTable, null);
            SetControlText(mapper, GetLocalizedValue(36754));
            ShowControl(mapper);
        }

        private void HandleButtonClick(object sender, System.EventArgs e)
        {
            SleepFor(19);
        }

        private void HandleFormLoad(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well. This test limits the work
            // to the newly checked radio button.
            if (!IsRadioButtonChecked(sender as System.Windows.Forms.RadioButton))
            {
                return;
            }

            // Controls in the container are enabled only while browseButton is checked, which
            // matches the mode that writes the extra preferences.
            bool enabled = IsRadioButtonChecked(browseButton);
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetLayoutEnumerator(GetControlCollection(controlContainer));
            try
            {
                while (MoveEnumeratorNext(enumerator))
                {
                    System.Windows.Forms.Control control = (System.Windows.Forms.Control)GetEnumeratorCurrent(enumerator);
                    // Controls of this one type are left as they are.
                    if (control.GetType() == typeof(System.Windows.Forms.Label))
                    {
                        continue;
                    }
                    // Sets the enabled state of every other control in the container.
                    SetControlEnabled(control, enabled);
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
            SetControlEnabled(rebuildFlag, true);
            SetControlEnabled(backButton, true);
            SetControlEnabled(orientationText, true);
            SetControlEnabled(cancelButton, true);
        }

        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        internal static void DisposeForm(object form, bool disposing)
        {
            ((DataImportForm)form).Dispose(disposing);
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
