/*
 * Recomputes the bend model's dimensions from the form inputs, fills the reportCell grid with
 * them, and lets the calculate handler check a chosen length against them before building the
 * model. Recalculate works in one of two modes: with exponentBox checked it reads wireSize, the
 * margins and pitch straight from text boxes, and otherwise it walks table rows from a key derived
 * from upper and the Measurement factor and derives the rest. Both modes set form fields that
 * OnCalculateClicked reads right after calling Recalculate. The grid's tag holds a snapshot of the
 * inputs, so an unchanged form is not recalculated.
 */
using StandardSizes;
using System;
using System.Runtime.CompilerServices;
namespace App.Forms
{
    internal partial class BendModelForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gets its result by comparing the joined input states with the snapshot in reportCell's
        /// tag, clearing the grid, filling the shared fields in one of two branches, and then
        /// writing the seven rows that both branches share. The failure path returns early with
        /// copyButton visible and the grid partly filled.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        void Recalculate(bool refresh)
        {
            // The snapshot is taken before any control text is written back further down.
            var selectedText = (string)JoinInputStates(AllControls());
            // The tag is null on the first call, so the comparison is skipped and a full
            // calculation runs.
            if (GetControlTag(reportCell) != null)
            {
                if (AreStringsEqual(GetControlTag(reportCell).ToString(), selectedText)) return;
            }
            ClearGridRows(GetGridRows(reportCell));
            // The new snapshot is stored before the calculation runs, so later calls with the same
            // inputs return at the check above.
            SetControlTag(reportCell, selectedText);
            // copyButton is hidden at the start and shown again only when the row search below
            // gives up.
            SetControlVisible(copyButton, false);
            if (IsRadioChecked(exponentBox))
            {
                wireSize = ParseDouble(GetControlText(footerLabel));
                RightMargin = ParseDouble(GetControlText(cityBox));
                // TopMargin is the inner value here. For example, RightMargin 7 and wireSize 2
                // give TopMargin 5.
                TopMargin = RightMargin - wireSize;
                BottomMargin = ParseDouble(GetControlText(activeCheckBox));
                if (IsInputDisabled(activePanel))
                {
                    // When activePanel is disabled, pitch is taken from the inactivePanel total.
                    // For example, a total of 50, TopMargin 5 and BottomMargin 8, with cutterBody
                    // unchecked, give (50 - 10) / 9 = 4.44.
                    pitch = ParseDouble(GetControlText(inactivePanel)) - 2 * TopMargin;
                    if (IsRadioChecked(cutterBody))
                        pitch /= BottomMargin + 1.5;
                    else
                        pitch /= BottomMargin + 1;
                }
                else
                {
                    pitch = ParseDouble(GetControlText(activePanel));
                }
            }
            else
            {
                double upper = ParseDouble(GetControlText(filterTextBox));
                double lower = ParseDouble(GetControlText(exportButton));
                double count = ParseDouble(GetControlText(angleBox));
                double limit = ParseDouble(GetControlText(betaBox));
                // For example, upper 20, lower 10 and count 5 give a step of 2. A count of zero
                // makes the step infinite rather than throwing, because these are doubles.
                double step = (upper - lower) / count;
                var measurement = new Measurement(SecondTextValue());
                double factor = measurement.Factor;
                // The starting key is upper scaled by the factor and lowered by 0.001. For
                // example, factor 1 and upper 10 give 9.999.
                double key = factor * upper;
                key -= 0.001;
                double searching = 1;
                double offset = 0;
                int attempts = 30;
                // The loop runs at most 30 times. If no row is found, the fields keep the values
                // they held before and the key does not change.
                while (attempts > 0)
                {
                    var row = (System.Data.DataRow)ProcessTable(dataSource, CachedTable, ReadIndexedValue(39396), key);
                    if (row != null)
                    {
                        wireSize = ToDoubleValue(GetRowValue(row, ReadIndexedValue(39406)));
                        TopMargin = ToDoubleValue(GetRowValue(row, ReadIndexedValue(39416)));
                        // The key is replaced by the found row's own key, so the next lookup
                        // starts from there and the key is later shown in the report.
                        key = ToDoubleValue(GetRowValue(row, ReadIndexedValue(39396)));
                        ButtonWidth = ToDoubleValue(GetRowValue(row, ReadIndexedValue(39428)));
                        InputWidth = ToDoubleValue(GetRowValue(row, ReadIndexedValue(39440)));
                        offset = ToDoubleValue(GetRowValue(row, ReadIndexedValue(39456)));
                    }
                    double total = wireSize + TopMargin;
                    // A row is accepted once wireSize + TopMargin is no more than limit.
                    // Clearing attempts and searching ends the loop before the exit check below
                    // can fire.
                    if (total <= limit)
                    {
                        attempts = 0;
                        searching = 0;
                    }
                    // The acceptance check runs first, so a row accepted on the last attempt is
                    // still used. When the loop is on its last attempt, or the key reaches 129361
                    // while still searching, the calculation stops with copyButton shown.
                    if (attempts == 1 || (key == 129361 & searching == 1))
                    {
                        SetControlVisible(copyButton, true);
                        return;
                    }
                    attempts--;
                }
                // BottomMargin is found from the row's InputWidth and step, then passed through
                // RoundUp before anything else uses it.
                BottomMargin = InputWidth / step;
                // For example, an InputWidth of 13 with a step of 2 gives 6.5 before RoundUp.
                BottomMargin = RoundUp(BottomMargin);
                RightMargin = TopMargin + wireSize;
                double buttonOffset = ButtonWidth * BottomMargin / factor;
                double difference = TopMargin - wireSize;
                // For example, BottomMargin 7, wireSize 2 and TopMargin 5 give 8 * 2 + 10 = 26
                // without the cutterBody option, or 8.5 * 2 + 10 = 27 with it.
                ColumnSpacing = IsRadioChecked(cutterBody)
                    ? (BottomMargin + 1.5) * wireSize + TopMargin * 2
                    : (BottomMargin + 1) * wireSize + TopMargin * 2;
                double lowerShift = 0, upperShift = 0, lowerPosition = 0, upperPosition = 0;
                if (offset != 0)
                {
                    // The shifts count how many steps lower and upper lie above the row's offset.
                    // These rows are computed and reported only when the offset is nonzero.
                    lowerShift = (lower - offset) / step;
                    upperShift = (upper - offset) / step;
                    // ColumnSpacing here holds the value computed above for this call, with the
                    // same formula that is applied again after the report rows are written.
                    lowerPosition = ColumnSpacing + lowerShift;
                    upperPosition = ColumnSpacing + upperShift;
                }
                LabelWidth = ColumnSpacing + buttonOffset;
                double gammaValue = ParseDouble(GetControlText(gammaBox));
                if (gammaValue != 0)
                    pitch = gammaValue + wireSize;
                else
                    pitch = wireSize;
                // The ratio pitch / (pi * TopMargin) goes through ArcTangent and is
                // then converted from radians to degrees.
                double angle = ArcTangent(pitch / 3.141592653589793 / TopMargin);
                angle = angle * 180 / 3.141592653589793;
                // These are the same controls the exponentBox branch reads wireSize, BottomMargin,
                // pitch and the inactivePanel total from.
                SetControlText(footerLabel, wireSize.ToString());
                SetControlText(activeCheckBox, BottomMargin.ToString());
                SetControlText(activePanel, pitch.ToString());
                SetControlText(inactivePanel, ColumnSpacing.ToString());
                ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39466), difference, ReadIndexedValue(39482) }, reportCell);
                ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39490), BottomMargin, ReadIndexedValue(39482) }, reportCell);
                ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39504), angle, ReadIndexedValue(39516) }, reportCell);
                ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39522), step, ReadIndexedValue(39538) }, reportCell);
                ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39550), LabelWidth, ReadIndexedValue(39482) }, reportCell);
                ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39574), buttonOffset, ReadIndexedValue(39482) }, reportCell);
                ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39600), key, ReadIndexedValue(39616) }, reportCell);
                if (offset != 0)
                {
                    ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39622), lowerPosition, ReadIndexedValue(39482) }, reportCell);
                    ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39646), upperPosition, ReadIndexedValue(39482) }, reportCell);
                    ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39670), lowerShift, ReadIndexedValue(39482) }, reportCell);
                    ApplyGridValues(connectionManager, new object[] { ReadIndexedValue(39696), upperShift, ReadIndexedValue(39482) }, reportCell);
                }
            }
            // These rows are written in both modes and are given the fixed positions 0 to 6
            // instead of being appended like the rows above.
            ApplyGridValuesAt(connectionManager, new object[] { ReadIndexedValue(39722), RightMargin, ReadIndexedValue(39482) }, reportCell, 0);
            ApplyGridValuesAt(connectionManager, new object[] { ReadIndexedValue(39734), TopMargin, ReadIndexedValue(39482) }, reportCell, 1);
            ApplyGridValuesAt(connectionManager, new object[] { ReadIndexedValue(39744), BottomMargin, ReadIndexedValue(14598) }, reportCell, 2);
            ApplyGridValuesAt(connectionManager, new object[] { ReadIndexedValue(39754), wireSize, ReadIndexedValue(39482) }, reportCell, 3);
            ApplyGridValuesAt(connectionManager, new object[] { ReadIndexedValue(39768), pitch, ReadIndexedValue(39482) }, reportCell, 4);
            double arcLength;
            if (IsRadioChecked(cutterBody))
            {
                // In the exponentBox branch this is the first place ColumnSpacing is set during
                // the call. In the other branch it repeats the value computed earlier.
                ColumnSpacing = (BottomMargin + 1.5) * wireSize + TopMargin * 2;
                arcLength = 6.283185307179586 * TopMargin;
            }
            else
            {
                ColumnSpacing = (BottomMargin + 1) * wireSize + TopMargin * 2;
                // Without the cutterBody option, only three quarters of the full circle length 2 *
                // pi * TopMargin is counted.
                arcLength = 6.283185307179586 * TopMargin * 0.75;
            }
            ApplyGridValuesAt(connectionManager, new object[] { ReadIndexedValue(39778), ColumnSpacing, ReadIndexedValue(39482) }, reportCell, 5);
            // For example, TopMargin 5, BottomMargin 8 and no cutterBody give 125.66 + 23.56 =
            // 149.23.
            double totalLength = 3.141592653589793 * TopMargin * BottomMargin + arcLength;
            ApplyGridValuesAt(connectionManager, new object[] { ReadIndexedValue(39796), totalLength, ReadIndexedValue(39482) }, reportCell, 6);
            // The grid height is set to whatever FindGridIndex returns plus 15.
            SetControlHeight(reportCell, FindGridIndex(connectionManager, reportCell, 0, 0) + 15);
            // The rows are walked by hand with an enumerator. The finally block disposes it when
            // it is disposable, even if placing a cell throws.
            var rows = (System.Collections.IEnumerator)OpenEnumerator(GetGridRows(reportCell));
            try
            {
                while (MoveToNext(rows))
                {
                    var row = (System.Windows.Forms.DataGridViewRow)GetCurrentItem(rows);
                    PlaceGridCell(connectionManager, GetCellAt(GetRowCells(row), 1), 4);
                }
            }
            finally
            {
                var disposable = rows as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }
        /// <summary>
        /// Recalculates, picks a target length from the typed text or a default, rejects it if it
        /// is too short, then solves pitch from it and builds the model.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        void OnCalculateClicked(object sender, EventArgs e)
        {
            double value = 0;
            // Recalculate runs first because the branches below read ColumnSpacing, wireSize and
            // LabelWidth from the values it sets.
            Recalculate(false);
            if (GetStringLength(GetControlText(OIOKO2oAOU)) != 0)
            {
                try
                {
                    // If the text does not parse, the box is cleared and the value stays 0. That
                    // value then fails the minimum check below for any positive ColumnSpacing and
                    // wireSize, so the message is shown.
                    value = ParseDouble(GetControlText(OIOKO2oAOU));
                }
                catch
                {
                    SetControlText(OIOKO2oAOU, "");
                }
            }
            else if (IsRadioChecked(exponentBox))
            {
                // The default in exponentBox mode is four wire sizes beyond ColumnSpacing. For
                // example, ColumnSpacing 26 and wireSize 2 give 34.
                value = ColumnSpacing + 4 * wireSize;
            }
            else
            {
                value = LabelWidth;
            }
            // Value has to be greater than ColumnSpacing + wireSize. Otherwise the user is shown
            // that minimum and the model is not rebuilt.
            if (value - wireSize <= ColumnSpacing)
            {
                // For example, ColumnSpacing 26 and wireSize 2 give a shown minimum of 28, and a
                // value of 28 itself is rejected.
                ShowMessage(ConcatStrings(ReadIndexedValue(39810), (ColumnSpacing + wireSize).ToString()),
                ReadIndexedValue(39834), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The accepted value is written back, so a default or parsed number becomes the
            // visible text.
            SetControlText(OIOKO2oAOU, value.ToString());
            // Same formula as in Recalculate, solved the other way round from the accepted value,
            // so that BuildModel gets a consistent pitch.
            if (IsRadioChecked(cutterBody))
                pitch = (value - wireSize - TopMargin * 2) / (BottomMargin + 1.5);
            else
                pitch = (value - wireSize - TopMargin * 2) / (BottomMargin + 1);
            // BuildModel runs only after the check passes and pitch has been replaced.
            BuildModel();
        }
    }
}
