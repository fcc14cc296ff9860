/*
 * Lets the user rewrite the text of selected cells of a DataGridView passed to the constructor,
 * and styles each cell of previewGrid by whether its value still matches its tool tip text. Cells
 * are addressed by float keys in selectedCellKeys. GetCell maps a key to a cell through
 * cellsByKey, and FindCellByKey decodes the same key into a column and row of this.grid. The fill,
 * sequence, prefix/suffix and tagged text operations write into cells found through cellsByKey and
 * finish with ApplyCellStyles. Load hands the persisted controls and window to SettingsManager,
 * binds the pattern history and refreshes, and closing passes the same controls back and leaves
 * preview mode. The static one-line helpers at the end wrap each framework or library call the
 * instance methods make.
 */
namespace GridReports2
{
    using AppStorage;
    using Authoring;
    using Bootstrap2;
    using ComboHistory;
    using ComHelpers;
    using DataGridTools;
    using DiagnosticsLogging;
    using EmbeddedResources;
    using GridStyling;
    using ProcessMonitor.Utilities;
    using SettingsPersistence;
    using StringResources;
    using swtoolbar.Properties;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using TextFileTools;

    internal partial class ReportForm : Form
    {
        /// <summary>
        /// Holds a string looked up from StringTable by numeric id in the constructor, as do the
        /// other textN fields except text4, which starts as an empty string.
        /// </summary>
        private object text1;
        private object text2;
        private object text3;
        /// <summary>
        /// Passed unchanged as the section argument to each SettingsManager call made on load and
        /// on close.
        /// </summary>
        private object settingsSection;
        /// <summary>
        /// Supplies the three styles ApplyCellStyles assigns: DisabledStyle, LinkStyle and
        /// DefaultStyle.
        /// </summary>
        private object cellStyles;
        /// <summary>
        /// True while preview mode is on. OnOptionsTabChanged checks it before activating, and
        /// OnFormClosing checks it before deactivating.
        /// </summary>
        private bool previewActive;
        private object text4;
        /// <summary>
        /// While true, OnGridCellValueChanged leaves hasChanges untouched, so value changes made in
        /// that window are not counted as edits.
        /// </summary>
        private bool suppressChangeTracking;
        /// <summary>
        /// Set by OnGridCellValueChanged on any cell value change that happens while tracking is
        /// not suppressed.
        /// </summary>
        private bool hasChanges;
        /// <summary>
        /// Maps search text to replacement text and is rebuilt from replacementGrid by
        /// LoadReplacements. Its keys are non-empty and unique, and no key maps to itself.
        /// </summary>
        private Dictionary<string, string> replacements;
        /// <summary>
        /// Source DataGridView handed to the constructor. FindCellByKey reads its cells, so the
        /// prefix/suffix operation builds on this grid's text.
        /// </summary>
        private object grid;
        private List<int> selectedRows;
        private List<int> selectedColumns;
        /// <summary>
        /// Float keys of the cells the operations act on. The position i of a key also picks the
        /// i-th generated entry in the sequence and prefix/suffix fills.
        /// </summary>
        private List<float> selectedCellKeys;
        /// <summary>
        /// Resolves a float key to a cell for GetCell. A key with no entry yields null.
        /// </summary>
        private Dictionary<float, DataGridViewCell> cellsByKey;
        private object text5;
        private object text6;
        private object text7;
        private object text8;
        private object text9;
        private object text10;
        private object text11;
        private object text12;
        private object text13;
        private object text14;
        private object text15;
        private object text16;
        private object text17;
        private object text18;
        private object text19;
        private object text20;
        private object text21;
        private object text22;
        private object text23;
        private object text24;
        private object text25;
        private object text26;
        private object text27;
        private object text28;
        private object text29;
        private object text30;
        private object text31;
        private object text32;
        private object text33;
        private object text34;
        private object text35;
        private object text36;
        private object text37;
        private object text38;
        private object text39;
        private object text40;
        private object text41;
        private object text42;
        private object text43;
        private object text44;
        private object text45;
        private object components;
        /// <summary>
        /// Grid that ApplyCellStyles restyles and OnUpdateSummary totals cell by cell.
        /// </summary>
        private object previewGrid;
        /// <summary>
        /// Selecting tab index 2 of this control activates preview mode through
        /// OnOptionsTabChanged.
        /// </summary>
        private object optionsTabControl;
        private object control1;
        private object control2;
        /// <summary>
        /// Start number for OnFillSequenceClick, converted to short before use.
        /// </summary>
        private object startNumberUpDown;
        private object control3;
        private object refreshLink;
        private object helpLink;
        private object control6;
        /// <summary>
        /// Text written unchanged into every selected cell by OnFillTextClick. It is internal
        /// rather than private, so other code in the assembly can reach it.
        /// </summary>
        internal object reportTitleBox;
        private object fillSequenceButton;
        private object control8;
        private object fillTextButton;
        private object control10;
        private object control11;
        private object addPrefixSuffixButton;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        /// <summary>
        /// Chooses whole-text matching in ApplyReplacements. When it is unchecked, each key is
        /// replaced wherever it occurs in the text.
        /// </summary>
        private object exactMatchRadioButton;
        private object persistedControl1;
        private object control20;
        private object control21;
        /// <summary>
        /// Number of decimals RoundNumbersInText passes to FormatDecimal.
        /// </summary>
        private object decimalPlacesUpDown;
        private object control22;
        private object control23;
        private object control24;
        private object suffixTextBox;
        private object control25;
        private object prefixTextBox;
        private object control26;
        private object control27;
        /// <summary>
        /// Two-column table read by LoadReplacements. Column 0 holds the text to find and column 1
        /// its replacement.
        /// </summary>
        private object replacementGrid;
        private object control28;
        private object control29;
        /// <summary>
        /// Pattern text expanded by OnFillSequenceClick. On load, a HistoryComboBox binds its entry
        /// history.
        /// </summary>
        private object patternComboBox;
        private object control30;
        private object control31;
        /// <summary>
        /// The four summary labels, maxLabel, averageLabel, sumLabel and countLabel, are filled by
        /// OnUpdateSummary.
        /// </summary>
        private object maxLabel;
        private object averageLabel;
        private object control32;
        private object control33;
        private object control34;
        private object sumLabel;
        private object control35;
        private object countLabel;
        private object control36;
        private object control37;
        private object control38;
        /// <summary>
        /// Characters passed, together with the two trim check boxes, to
        /// TextHelpers2.TrimCharacters for operation 89.
        /// </summary>
        private object trimCharsTextBox;
        private object control39;
        private object trimEndCheckBox;
        private object trimStartCheckBox;
        private object persistedControl2;

        /// <summary>
        /// Builds the form for a given grid. It runs the startup call, fills every localized text
        /// field, creates the cell styles and builds the controls, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReportForm(DataGridView c)
        {
            RunStartupCheck();
            // Each number is a StringTable id, and the returned object is stored as it is, without
            // conversion.
            this.text1 = GetLocalizedText(149026);
            this.text2 = GetLocalizedText(416012);
            this.text3 = GetLocalizedText(416144);
            this.settingsSection = GetLocalizedText(416324);
            this.cellStyles = new GridCellStyles();
            // text4 is the only text field not loaded from StringTable.
            this.text4 = "";
            this.text5 = GetLocalizedText(416342);
            this.text6 = GetLocalizedText(24918);
            this.text7 = GetLocalizedText(416434);
            this.text8 = GetLocalizedText(416486);
            this.text9 = GetLocalizedText(416538);
            this.text10 = GetLocalizedText(416590);
            this.text11 = GetLocalizedText(226280);
            this.text12 = GetLocalizedText(416642);
            this.text13 = GetLocalizedText(416710);
            this.text14 = GetLocalizedText(17434);
            this.text15 = GetLocalizedText(416738);
            this.text16 = GetLocalizedText(416790);
            this.text17 = GetLocalizedText(416842);
            this.text18 = GetLocalizedText(416894);
            this.text19 = GetLocalizedText(416946);
            this.text20 = GetLocalizedText(417014);
            this.text21 = GetLocalizedText(103354);
            this.text22 = GetLocalizedText(370514);
            this.text23 = GetLocalizedText(417066);
            this.text24 = GetLocalizedText(417094);
            this.text25 = GetLocalizedText(417146);
            this.text26 = GetLocalizedText(417198);
            this.text27 = GetLocalizedText(133900);
            this.text28 = GetLocalizedText(133968);
            this.text29 = GetLocalizedText(374126);
            this.text30 = GetLocalizedText(417250);
            this.text31 = GetLocalizedText(417342);
            this.text32 = GetLocalizedText(417394);
            this.text33 = GetLocalizedText(417446);
            this.text34 = GetLocalizedText(417498);
            this.text35 = GetLocalizedText(417550);
            this.text36 = GetLocalizedText(417602);
            this.text37 = GetLocalizedText(417654);
            this.text38 = GetLocalizedText(417706);
            this.text39 = GetLocalizedText(417758);
            this.text40 = GetLocalizedText(417826);
            this.text41 = GetLocalizedText(417854);
            this.text42 = GetLocalizedText(209242);
            this.text43 = GetLocalizedText(417970);
            this.text44 = GetLocalizedText(15314);
            this.text45 = GetLocalizedText(372102);
            this.InitializeComponent();
            // Stored only after InitializeComponent, so this.grid is still null while the controls
            // are being built.
            this.grid = c;
        }

        /// <summary>
        /// Runs the load steps in a fixed order. The settings call on the persisted controls comes
        /// first, so any state it gives optionsTabControl is already in place when
        /// OnOptionsTabChanged is called by hand. The history binding and RefreshGrid follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e)
        {
            // SettingsManager.IndexOfKey receives the same control array that closing passes to
            // MatchesControlText; the int result is discarded.
            CompareObjects(this.GetPersistedControls(), this.settingsSection);
            // FindForm starts at the control itself and stops at the first Form, so
            // GetParentForm(this) yields this form. It is passed to
            // SettingsManager.RestoreWindowPosition with the section.
            AddOwnedObject(GetParentForm(this), this.settingsSection);
            SetControlVisible(GetParentForm(this), true);
            // Called directly so that preview mode starts when tab 2 is already selected at load,
            // a case in which no SelectedIndexChanged event needs to occur. The handler reads
            // neither argument, so the nulls are never used.
            this.OnOptionsTabChanged(null, null);
            // A fresh HistoryComboBox is bound to patternComboBox through BindHistory. Its bool
            // result is discarded and the instance is not kept in a field.
            HistoryComboBox x = new HistoryComboBox();
            ApplyComboSelection(x, this.patternComboBox);
            this.RefreshGrid();
        }

        /// <summary>
        /// Hands the persisted controls and the form to SettingsManager under settingsSection, then
        /// leaves preview mode if it is on. The close is never cancelled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            ContainsEntry(this.GetPersistedControls(), this.settingsSection);
            SetOwnerValue(GetParentForm(this), this.settingsSection, false);
            // Deactivates only when preview mode is active, which mirrors the guard
            // OnOptionsTabChanged uses before activating.
            if (this.previewActive)
            {
                this.DeactivatePreview();
            }
        }

        /// <summary>
        /// Returns a new array of the eleven controls whose state goes to SettingsManager. Load and
        /// close both call this method, so a control added here reaches both calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object[] GetPersistedControls() => 
            new object[] { this.optionsTabControl, this.patternComboBox, this.startNumberUpDown, this.reportTitleBox, this.suffixTextBox, this.prefixTextBox, this.decimalPlacesUpDown, this.persistedControl1, this.exactMatchRadioButton, this.trimCharsTextBox, this.persistedControl2 };

        /// <summary>
        /// Activates preview mode when tab index 2 becomes selected and preview mode is not already
        /// on. Switching to another tab never deactivates it in this handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOptionsTabChanged(object sender, EventArgs e)
        {
            if (GetSelectedTabIndex(this.optionsTabControl) == 2)
            {
                if (!this.previewActive)
                {
                    this.ActivatePreview();
                }
            }
        }

        /// <summary>
        /// Marks the form as edited on any cell value change unless suppressChangeTracking is set.
        /// The row and column in the event arguments are not inspected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.suppressChangeTracking)
            {
                this.hasChanges = true;
            }
        }

        /// <summary>
        /// Rebuilds replacements from scratch out of replacementGrid's rows. A row is skipped when
        /// column 0 is null or converts to an empty string, and a null column 1 becomes an empty
        /// replacement, which deletes the matched text. For a duplicate key the first row wins, and
        /// a row whose two texts are equal is dropped. Example: rows (a,b), (a,c), (x,x) and
        /// (empty,y) yield only a→b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadReplacements()
        {
            this.replacements = new Dictionary<string, string>();
            // The rows are walked with an explicit enumerator, which the finally block disposes
            // when it implements IDisposable, as foreach would.
            IEnumerator enumerator = (IEnumerator) GetEnumeratorOf(GetGridRows(this.replacementGrid));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    DataGridViewRow row = (DataGridViewRow) GetCurrentItem(enumerator);
                    if (row == null)
                    {
                        continue;
                    }
                    if (GetCellValue(GetCellAt(GetRowCells(row), 0)) == null)
                    {
                        continue;
                    }
                    if (GetStringLength(GetCellValue(GetCellAt(GetRowCells(row), 0)).ToString()) == 0)
                    {
                        continue;
                    }
                    string str = GetCellValue(GetCellAt(GetRowCells(row), 0)).ToString();
                    string str2;
                    if (GetCellValue(GetCellAt(GetRowCells(row), 1)) != null)
                    {
                        str2 = GetCellValue(GetCellAt(GetRowCells(row), 1)).ToString();
                    }
                    else
                    {
                        str2 = "";
                    }
                    // The != comparison is ordinal and case-sensitive, so a row mapping "A" to "a"
                    // is kept as a real replacement.
                    if (!this.replacements.ContainsKey(str) && IsNotEqualText(str, str2))
                    {
                        this.replacements.Add(str, str2);
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.RefreshGrid();
        }

        /// <summary>
        /// Looks the key up twice, once with ContainsKey and once with the indexer. A missing key
        /// yields null instead of a KeyNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataGridViewCell GetCell(float c) => 
            (this.cellsByKey.ContainsKey(c) ? this.cellsByKey[c] : null);

        /// <summary>
        /// Decodes a float key into a cell of this.grid. The integer part is the column index, and
        /// the fractional part, scaled by 10000, is the row index. A key without a fractional part
        /// addresses row 0 of that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataGridViewCell FindCellByKey(float c)
        {
            // The key goes through its invariant string form, so splitting on '.' matches the
            // dot that form always uses.
            string str = c.ToString(CultureInfo.InvariantCulture);
            int length = IndexOfChar(str, '.');
            // A whole-number key such as 3f prints as "3" with no dot, so it lands here and
            // addresses column 3 of row 0.
            if (length == -1)
            {
                short index = ParseShort(str);
                return (DataGridViewCell) GetCellAt(GetRowCells(GetRowAt(GetGridRows(this.grid), 0)), index);
            }
            // Remove(length) keeps the text before the dot, which is the column part; for "3.0012"
            // that is "3".
            string str2 = (string) RemoveFromStart(str, length);
            short num2 = ParseShort(str2);
            // SubstringFrom keeps the dot and the digits after it, ".0012" in that example. A
            // looked-up string is placed in front of it before invariant parsing.
            string s = (string) ConcatStrings(GetLocalizedText(18348), SubstringFrom(str, length));
            float num3 = Convert.ToSingle(s, CultureInfo.InvariantCulture);
            // Scaling by 10000 turns the fraction back into a row number: a parsed value of 0.0012
            // gives 12. Convert.ToInt16 rounds to the nearest integer, so float error such as
            // 11.9999 still yields row 12. A product past 32767 throws OverflowException.
            int num4 = RoundToShort(num3 * 10000f);
            return (DataGridViewCell) GetCellAt(GetRowCells(GetRowAt(GetGridRows(this.grid), num4)), num2);
        }

        /// <summary>
        /// Restyles every cell of previewGrid. A cell without a Tag gets DisabledStyle, a cell
        /// whose value text differs from its ToolTipText gets LinkStyle, and a cell whose text
        /// matches gets DefaultStyle. A null value counts as an empty string. Every row and column
        /// is walked on each call, so the cost follows the grid size rather than the number of
        /// edited cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCellStyles()
        {
            for (int row = 0; row < GetRowCount(GetGridRows(this.previewGrid)); row++)
            {
                for (int column = 0; column < GetCollectionCount(GetGridColumns(this.previewGrid)); column++)
                {
                    DataGridViewCell cell = (DataGridViewCell) GetCellAt(GetRowCells(GetRowAt(GetGridRows(this.previewGrid), row)), column);
                    if (GetCellTag(cell) == null)
                    {
                        SetCellStyle(cell, ((GridCellStyles) this.cellStyles).DisabledStyle);
                        continue;
                    }
                    string text = "";
                    if (GetCellValue(cell) != null)
                    {
                        text = GetCellValue(cell).ToString();
                    }
                    // The comparison is ordinal, so a change in letter case alone is enough to
                    // give the cell LinkStyle.
                    if (IsNotEqualText(GetCellToolTip(cell), text))
                    {
                        SetCellStyle(cell, ((GridCellStyles) this.cellStyles).LinkStyle);
                    }
                    else
                    {
                        SetCellStyle(cell, ((GridCellStyles) this.cellStyles).DefaultStyle);
                    }
                }
            }
        }

        /// <summary>
        /// Expands the pattern text into one string per selected key, counting from the number in
        /// startNumberUpDown, and writes the i-th string into the i-th key's cell. As in
        /// OnFillTextClick, the value goes straight into Value. ApplyOperation and
        /// OnAddPrefixSuffixClick instead write through DataGridHelper.SetCellText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFillSequenceClick(object sender, EventArgs e)
        {
            // Convert.ToInt16 on a decimal rounds half to even and throws OverflowException
            // outside -32768..32767. For example, 2.5 becomes 2.
            int r = ToShort(GetNumericValue(this.startNumberUpDown));
            // The loop indexes this list up to the selected-key count, so it must hold at least
            // that many entries.
            List<string> list = TextHelpers2.ExpandSequence(GetControlText(this.patternComboBox), r, GetFloatCount(this.selectedCellKeys));
            for (int i = 0; i < GetFloatCount(this.selectedCellKeys); i++)
            {
                DataGridViewCell cell = this.GetCell(this.selectedCellKeys[i]);
                SetCellValue(cell, list[i]);
            }
            this.ApplyCellStyles();
        }

        /// <summary>
        /// Writes the same text from reportTitleBox into every selected cell, then restyles. With
        /// no selection, only the restyle runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFillTextClick(object sender, EventArgs e)
        {
            string str2 = (string) GetControlText(this.reportTitleBox);
            for (int i = 0; i < GetFloatCount(this.selectedCellKeys); i++)
            {
                DataGridViewCell cell = this.GetCell(this.selectedCellKeys[i]);
                SetCellValue(cell, str2);
            }
            this.ApplyCellStyles();
        }

        /// <summary>
        /// Shared click handler for the operation buttons. Each button carries its operation code
        /// in Tag, and Convert.ToInt16 turns it into the value ApplyOperation switches on. A Tag of
        /// "44" or 44 both give 44, and a null Tag gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOperationButtonClick(object sender, EventArgs e)
        {
            this.ApplyOperation(ToShortValue(GetControlTag(sender as Button)));
        }

        /// <summary>
        /// Applies one text operation, chosen by code, to each selected cell. The input is the
        /// cell's ToolTipText, not its current value. Each cell is written through
        /// DataGridHelper.SetCellText, even when the code matches no case, and then the tool tip
        /// text itself is written back. All cells are restyled in one pass at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyOperation(int c)
        {
            for (int i = 0; i < GetFloatCount(this.selectedCellKeys); i++)
            {
                DataGridViewCell cell = this.GetCell(this.selectedCellKeys[i]);
                string str = (string) GetCellToolTip(cell);
                switch (c)
                {
                    case 1:
                        str = (string) EncodeValue(str);
                        break;

                    case 2:
                        str = (string) TransformValue(str);
                        break;

                    case 3:
                        str = (string) NormalizeValue(str);
                        break;

                    case 11:
                        // Keeps the first element of the split result.
                        str = ((string[]) SplitLines(str))[0];
                        break;

                    case 22:
                        // Keeps the second element. A split with fewer than two parts throws
                        // IndexOutOfRangeException, which ends the loop before the remaining cells
                        // are written.
                        str = ((string[]) SplitLines(str))[1];
                        break;

                    case 33:
                        str = (string) ResolveValue(str);
                        break;

                    case 44:
                        // ToUpper and ToLower follow the current culture's casing rules.
                        str = (string) ToUpperText(str);
                        break;

                    case 55:
                        str = (string) ToLowerText(str);
                        break;

                    case 66:
                        str = this.RoundNumbersInText(str);
                        break;

                    case 77:
                        // Passes true only for the first cell, so replacementGrid is read once per
                        // click and the remaining cells reuse that table.
                        str = this.ApplyReplacements(i == 0, str);
                        break;

                    case 88:
                        // TrimStart and TrimEnd with an empty char array remove white space, so
                        // this trims both ends of the text.
                        str = (string) TrimEndChars(TrimStartChars(str, new char[0]), new char[0]);
                        break;

                    case 89:
                        // The trim characters and the start and end flags are read from the form
                        // at click time, once for each cell.
                        str = (string) ApplyFormatOptions(str, GetControlText(this.trimCharsTextBox), IsCheckBoxChecked(this.trimStartCheckBox), IsCheckBoxChecked(this.trimEndCheckBox));
                        break;
                }
                AssignCellText(cell, str);
            }
            this.ApplyCellStyles();
        }

        /// <summary>
        /// Rounds each decimal number inside the text to the chosen number of places and leaves the
        /// text around it as it was. The input first goes through TextHelpers2.ResolveText, and an
        /// empty result returns the input untouched. Otherwise the original text, not the resolved
        /// one, is split into number and text tokens. Only tokens that contain a '.' and pass
        /// IsValidNumber are reformatted. Example: of "w ", "12" and "2.456", only "2.456" is
        /// rounded, because "12" has no dot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string RoundNumbersInText(string c)
        {
            // Created before the early return; it is the instance FormatDecimal runs on.
            TextHelpers2 fy = new TextHelpers2();
            string str = (string) ResolveValue(c);
            if (GetStringLength(str) == 0)
            {
                return c;
            }
            int decimals = ToShort(GetNumericValue(this.decimalPlacesUpDown));
            List<string> list = TextHelpers2.SplitNumbersAndText(c, true, true);
            str = "";
            foreach (string str2 in list)
            {
                string str3 = str2;
                if ((IndexOfChar(str2, '.') != -1) && IsNumericText(str2))
                {
                    try
                    {
                        double d = ParseDouble(str2);
                        str3 = (string) ApplyRounding(fy, d, decimals);
                    }
                    catch
                    {
                    }
                }
                // Tokens are joined back in their original order with no separator.
                str = (string) ConcatStrings(str, str3);
            }
            return str;
        }

        /// <summary>
        /// Rewrites d using the replacements table, reloading the table first when c is true. In
        /// exact-match mode, the first key equal to the whole text returns its replacement at once,
        /// and text that matches no key comes back unchanged. Otherwise each key found in the text
        /// is replaced, one key after another in the dictionary's enumeration order, so a later key
        /// can match text an earlier replacement produced. Example: with a→b then b→c, "ab" becomes
        /// "bb" and then "cc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ApplyReplacements(bool c, string d)
        {
            if (c)
            {
                this.LoadReplacements();
            }
            // replacements is only filled by LoadReplacements, so the first call must pass true.
            // ApplyOperation does this by passing true for its first cell.
            foreach (string str in this.replacements.Keys)
            {
                if (IsRadioChecked(this.exactMatchRadioButton))
                {
                    if (TextEquals(d, str))
                    {
                        return this.replacements[str];
                    }
                }
                else if (IndexOfText(d, str) != -1)
                {
                    // string.Replace with two strings compares ordinally and replaces every
                    // occurrence.
                    d = (string) ReplaceText(d, str, this.replacements[str]);
                }
            }
            return d;
        }

        /// <summary>
        /// Builds new text for each selected cell by wrapping the matching cell text of this.grid
        /// in a prefix and a suffix. It writes the result into the cell found through cellsByKey.
        /// When the prefix or the suffix contains the looked-up marker, ExpandSequence turns it
        /// into one entry per selected key, starting at 1, and the i-th cell gets the i-th entry.
        /// Otherwise the same text is used for every cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddPrefixSuffixClick(object sender, EventArgs e)
        {
            string prefix = (string) GetControlText(this.prefixTextBox);
            string suffix = (string) GetControlText(this.suffixTextBox);
            List<string> list = null;
            List<string> list2 = null;
            // The marker comes from StringTable. Its presence alone decides whether the prefix is
            // expanded, and the suffix is checked the same way below.
            if (IndexOfText(prefix, GetLocalizedText(25890)) != -1)
            {
                list = TextHelpers2.ExpandSequence(prefix, 1, GetFloatCount(this.selectedCellKeys));
            }
            if (IndexOfText(suffix, GetLocalizedText(25890)) != -1)
            {
                list2 = TextHelpers2.ExpandSequence(suffix, 1, GetFloatCount(this.selectedCellKeys));
            }
            bool hasPrefixes = list != null;
            bool hasSuffixes = list2 != null;
            for (int i = 0; i < GetFloatCount(this.selectedCellKeys); i++)
            {
                DataGridViewCell target = this.GetCell(this.selectedCellKeys[i]);
                // The target cell comes from cellsByKey, while the source text comes from
                // this.grid through FindCellByKey.
                DataGridViewCell cell = this.FindCellByKey(this.selectedCellKeys[i]);
                string str = (string) UnwrapCellValue(cell);
                if (hasPrefixes)
                {
                    str = (string) ConcatStrings(list[i], str);
                }
                else
                {
                    str = (string) ConcatStrings(prefix, str);
                }
                if (hasSuffixes)
                {
                    str = (string) ConcatStrings(str, list2[i]);
                }
                else
                {
                    str = (string) ConcatStrings(str, suffix);
                }
                AssignCellText(target, str);
            }
            this.ApplyCellStyles();
        }

        /// <summary>
        /// Hands 1003 to ShellHelper.WriteIntegerLine through the ExitApplication wrapper and does
        /// no other work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExitApplication(1003);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUpdateSummary(object sender, EventArgs e)
        {
            SetControlText(this.maxLabel, "");
            SetControlText(this.averageLabel, "");
            SetControlText(this.sumLabel, "");
            double max = -99999d;
            double sum = 0d;
            int count = 0;
            IEnumerator enumerator2 = (IEnumerator) GetEnumeratorOf(GetGridRows(this.previewGrid));
            try
            {
                while (MoveNextItem(enumerator2))
                {
                    DataGridViewRow row = (DataGridViewRow) GetCurrentItem(enumerator2);
                    // The inner enumerator over the row's cells is disposed in its own finally,
                    // nested inside the row loop's try.
                    IEnumerator enumerator = (IEnumerator) GetCollectionEnumerator(GetRowCells(row));
                    try
                    {
                        while (MoveNextItem(enumerator))
                        {
                            DataGridViewCell cell = (DataGridViewCell) GetCurrentItem(enumerator);
                            string text = (string) UnwrapCellValue(cell);
                            try
                            {
                                double num = ParseDouble(text);
                                sum += num;
                                count++;
                                max = MaxValue(max, num);
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            DisposeObject(disposable);
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable2 = enumerator2 as IDisposable;
                if (disposable2 != null)
                {
                    DisposeObject(disposable2);
                }
            }
            if (count > 0)
            {
                SetControlText(this.sumLabel, sum.ToString());
                SetControlText(this.maxLabel, max.ToString());
                // count is at least 1 here, so the average division is defined. The numbers are
                // turned into text with the current culture's formatting.
                SetControlText(this.averageLabel, (sum / count).ToString());
            }
            SetControlText(this.countLabel, count.ToString());
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, when c is true,
        /// and then lets Form release its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            if (c && (this.components != null))
            {
                DisposeObject(this.components);
            }
            base.Dispose(c);
        }

        /// <summary>
        /// Runs EmbeddedResourceLoader.EnsureInitialized once, before the first instance is created
        /// or any static member of ReportForm is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ReportForm()
        {
            InitializeResources();
        }

        /// <summary>
        /// Calls Loader2.DoNothing. The constructor makes this call before any other work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupCheck()
        {
            Loader2.DoNothing();
        }

        /// <summary>
        /// Looks up a string by numeric id in StringTable. Every textN field and the strings used
        /// by FindCellByKey and OnAddPrefixSuffixClick come through here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalizedText(int c)
        {
            return StringTable.GetString(c);
        }

        /// <summary>
        /// Forwards to SettingsManager.IndexOfKey and returns its int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareObjects(object c, object d)
        {
            return SettingsManager.IndexOfKey(c, d);
        }

        /// <summary>
        /// FindForm walks up the parent chain starting from the control itself, so for a Form it
        /// returns that Form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object c)
        {
            return ((Control) c).FindForm();
        }

        /// <summary>
        /// Forwards to SettingsManager.RestoreWindowPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddOwnedObject(object c, object d)
        {
            SettingsManager.RestoreWindowPosition(c, d);
        }

        /// <summary>
        /// Forwards to AppMonitor.SetFormVisible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object c, bool d)
        {
            AppMonitor.SetFormVisible(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ApplyComboSelection(object c, object d)
        {
            return ((HistoryComboBox) c).BindHistory((ComboBox) d);
        }

        /// <summary>
        /// Forwards to SettingsManager.MatchesControlText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsEntry(object c, object d)
        {
            return SettingsManager.MatchesControlText(c, d);
        }

        /// <summary>
        /// Forwards to SettingsManager.SaveFormLocation, passing the flag through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOwnerValue(object c, object d, bool e)
        {
            SettingsManager.SaveFormLocation(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedTabIndex(object c)
        {
            return ((TabControl) c).SelectedIndex;
        }

        /// <summary>
        /// Returns the result of UserDataStore.GetDataFilePath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadSettingsObject()
        {
            return UserDataStore.GetDataFilePath();
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so a null prefix or suffix adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string) c, (string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object c)
        {
            return ((DataGridView) c).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddRow(object c)
        {
            return ((DataGridViewRowCollection) c).Add();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object c, object d)
        {
            ((Control) c).ContextMenuStrip = (ContextMenuStrip) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object c)
        {
            return ((IEnumerable) c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c)
        {
            return ((IEnumerator) c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c)
        {
            return ((DataGridViewRow) c).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int d)
        {
            return ((DataGridViewCellCollection) c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object c)
        {
            return ((DataGridViewCell) c).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string) c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotEqualText(object c, object d)
        {
            return (string) c != (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object c)
        {
            return ((IEnumerator) c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable) c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRows(object c)
        {
            ((DataGridViewRowCollection) c).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object c)
        {
            return ((DataGridView) c).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearColumns(object c)
        {
            ((DataGridViewColumnCollection) c).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object c)
        {
            return ((ComboBox) c).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object c)
        {
            ((ComboBox.ObjectCollection) c).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCells(object c)
        {
            return ((DataGridView) c).SelectedCells;
        }

        /// <summary>
        /// Works for any BaseCollection. DataGridViewColumnCollection derives from it, so
        /// ApplyCellStyles uses this for the column count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object c)
        {
            return ((BaseCollection) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object c)
        {
            return ((BaseCollection) c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCellReadOnly(object c)
        {
            return ((DataGridViewCell) c).ReadOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowIndex(object c)
        {
            return ((DataGridViewCell) c).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object c)
        {
            return ((DataGridViewCell) c).ColumnIndex;
        }

        /// <summary>
        /// Forwards to TextHelpers2.PadLeftToLength.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIndexedValue(object c, int d)
        {
            return TextHelpers2.PadLeftToLength(c, d);
        }

        /// <summary>
        /// Joins three strings; a null part counts as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinThreeStrings(object c, object d, object e)
        {
            return string.Concat((string) c, (string) d, (string) e);
        }

        /// <summary>
        /// Convert.ToSingle(string) uses the current culture, unlike the invariant parsing in
        /// FindCellByKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ParseFloat(object c)
        {
            return Convert.ToSingle((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFloatCount(object c)
        {
            return ((List<float>) c).Count;
        }

        /// <summary>
        /// Forwards to DiagnosticLogger.ReportNoStack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FinalizeGridState(object c)
        {
            DiagnosticLogger.ReportNoStack(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntCount(object c)
        {
            return ((List<int>) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortIntList(object c)
        {
            ((List<int>) c).Sort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReverseIntList(object c)
        {
            ((List<int>) c).Reverse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortFloatList(object c)
        {
            ((List<float>) c).Sort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReverseFloatList(object c)
        {
            ((List<float>) c).Reverse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object c, int d)
        {
            return ((DataGridViewColumnCollection) c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object c)
        {
            return ((DataGridViewColumn) c).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object c)
        {
            return ((DataGridViewColumn) c).HeaderText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object c, object d)
        {
            ((DataGridViewColumn) c).HeaderText = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnWidth(object c)
        {
            return ((DataGridViewColumn) c).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object c, int d)
        {
            ((DataGridViewColumn) c).Width = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object c)
        {
            return ((DataGridViewBand) c).Index;
        }

        /// <summary>
        /// Forwards to DataGridHelper.GetCellValueText, which supplies cell text for the
        /// prefix/suffix and summary code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapCellValue(object c)
        {
            return DataGridHelper.GetCellValueText(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object c, int d)
        {
            return ((DataGridViewRowCollection) c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellTag(object c, object d)
        {
            ((DataGridViewCell) c).Tag = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellToolTip(object c, object d)
        {
            ((DataGridViewCell) c).ToolTipText = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, object d)
        {
            ((DataGridViewCell) c).Value = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelected(object c, bool d)
        {
            ((DataGridViewCell) c).Selected = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object c)
        {
            return ((List<string>) c).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object c, object d)
        {
            ((ComboBox.ObjectCollection) c).AddRange((object[]) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object c)
        {
            return ((List<string>) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((Control) c).Text = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object c, char d)
        {
            return ((string) c).IndexOf(d);
        }

        /// <summary>
        /// Convert.ToInt16(string) throws FormatException for text that is not a number and
        /// OverflowException outside the short range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ParseShort(object c)
        {
            return Convert.ToInt16((string) c);
        }

        /// <summary>
        /// Remove with a single index drops everything from that index on, keeping the part before
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFromStart(object c, int d)
        {
            return ((string) c).Remove(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string) c).Substring(d);
        }

        /// <summary>
        /// Rounds to the nearest integer with ties to even, so 12.5 becomes 12 and 13.5 becomes 14.
        /// A value outside the short range throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short RoundToShort(float c)
        {
            return Convert.ToInt16(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellTag(object c)
        {
            return ((DataGridViewCell) c).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyle(object c, object d)
        {
            ((DataGridViewCell) c).Style = (DataGridViewCellStyle) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellToolTip(object c)
        {
            return ((DataGridViewCell) c).ToolTipText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object c)
        {
            return ((DataGridViewRowCollection) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control) c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object c)
        {
            return ((NumericUpDown) c).Value;
        }

        /// <summary>
        /// Same rounding as RoundToShort, applied to a decimal: 3.5 becomes 4 and 4.5 becomes 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToShort(decimal c)
        {
            return Convert.ToInt16(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object c)
        {
            return ((Control) c).Tag;
        }

        /// <summary>
        /// Convert.ToInt16(object) accepts a boxed number or a numeric string and returns 0 for
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToShortValue(object c)
        {
            return Convert.ToInt16(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeValue(object c)
        {
            return TextHelpers2.ReplacePattern(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformValue(object c)
        {
            return TextHelpers2.TransformText(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NormalizeValue(object c)
        {
            return TextHelpers2.StripPattern(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitLines(object c)
        {
            return TextHelpers2.SplitLines(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object c)
        {
            return TextHelpers2.ResolveText(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object c)
        {
            return ((string) c).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            return ((string) c).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object c, object d)
        {
            return ((string) c).TrimStart((char[]) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object c, object d)
        {
            return ((string) c).TrimEnd((char[]) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox) c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplyFormatOptions(object c, object d, bool e, bool o)
        {
            return TextHelpers2.TrimCharacters(c, d, e, o);
        }

        /// <summary>
        /// Forwards to DataGridHelper.SetCellText and returns its result, which both callers
        /// discard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AssignCellText(object c, object d)
        {
            return DataGridHelper.SetCellText(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNumericText(object c)
        {
            return TextHelpers2.IsValidNumber(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object c)
        {
            return Convert.ToDouble((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplyRounding(object c, double d, int e)
        {
            return ((TextHelpers2) c).FormatDecimal(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object c)
        {
            return ((RadioButton) c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object c, object d)
        {
            return (string) c == (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string) c).IndexOf((string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string) c).Replace((string) d, (string) e);
        }

        /// <summary>
        /// Forwards to ComHelper.Release.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseResource(object c)
        {
            ComHelper.Release(c);
        }

        /// <summary>
        /// Forwards to DiagnosticLogger.Report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetComponent(object c)
        {
            DiagnosticLogger.Report(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlLeft(object c)
        {
            return ((Control) c).Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLeft(object c, int d)
        {
            ((Control) c).Left = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlTop(object c)
        {
            return ((Control) c).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTop(object c, int d)
        {
            ((Control) c).Top = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c)
        {
            ((Form) c).Close();
        }

        /// <summary>
        /// Passes the number to ShellHelper.WriteIntegerLine and does nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitApplication(int c)
        {
            ShellHelper.WriteIntegerLine(c);
        }

        /// <summary>
        /// Math.Max returns NaN when either argument is NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MaxValue(double c, double d)
        {
            return Math.Max(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object c)
        {
            ((ISupportInitialize) c).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((Control) c).SuspendLayout();
        }

        /// <summary>
        /// Makes the same call as SuspendControlLayout; the two wrappers differ only in name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendGridLayout(object c)
        {
            ((Control) c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object c, bool d)
        {
            ((DataGridView) c).AllowUserToAddRows = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object c, bool d)
        {
            ((DataGridView) c).AllowUserToDeleteRows = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles d)
        {
            ((Control) c).Anchor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
        {
            ((DataGridView) c).ColumnHeadersHeightSizeMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d)
        {
            ((Control) c).Location = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((Control) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object c)
        {
            return ((DataGridView) c).RowTemplate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object c, int d)
        {
            ((DataGridViewRow) c).Height = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size d)
        {
            ((Control) c).Size = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((Control) c).TabIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control) c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection) c).Add((Control) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object c, Size d)
        {
            ((TabControl) c).ItemSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlPadding(object c, Point d)
        {
            ((TabControl) c).Padding = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object c, int d)
        {
            ((TabControl) c).SelectedIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object c, object d)
        {
            ((TabControl) c).SelectedIndexChanged += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object c, Point d)
        {
            ((TabPage) c).Location = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object c, Padding d)
        {
            ((Control) c).Padding = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object c, int d)
        {
            ((TabPage) c).TabIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((TabPage) c).UseVisualStyleBackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((Control) c).AutoSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object d)
        {
            ((Control) c).Font = (Font) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object c, bool d)
        {
            ((LinkLabel) c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object c, object d)
        {
            ((LinkLabel) c).LinkClicked += (LinkLabelLinkClickedEventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((ListControl) c).FormattingEnabled = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object c, object d)
        {
            ((Control) c).Tag = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimum(object c, decimal d)
        {
            ((NumericUpDown) c).Minimum = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValue(object c, decimal d)
        {
            ((NumericUpDown) c).Value = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color d)
        {
            ((Control) c).BackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, FlatStyle d)
        {
            ((ButtonBase) c).FlatStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyle(object c, bool d)
        {
            ((ButtonBase) c).UseVisualStyleBackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object c, object d)
        {
            ((Control) c).Click += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object c, bool d)
        {
            ((DataGridView) c).AllowUserToResizeRows = d;
        }

        /// <summary>
        /// Color.FromArgb with three ints builds an opaque color from red, green and blue parts,
        /// each in 0..255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object c, Color d)
        {
            ((DataGridView) c).BackgroundColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object c, BorderStyle d)
        {
            ((DataGridView) c).BorderStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumns(object c, object d)
        {
            ((DataGridViewColumnCollection) c).AddRange((DataGridViewColumn[]) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersVisible(object c, bool d)
        {
            ((DataGridView) c).RowHeadersVisible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCellValueChanged(object c, object d)
        {
            ((DataGridView) c).CellValueChanged += (DataGridViewCellEventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeMode(object c, DataGridViewAutoSizeColumnMode d)
        {
            ((DataGridViewColumn) c).AutoSizeMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d)
        {
            ((DataGridViewColumn) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object c, bool d)
        {
            ((RadioButton) c).Checked = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((RadioButton) c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object c, bool d)
        {
            ((GroupBox) c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximum(object c, decimal d)
        {
            ((NumericUpDown) c).Maximum = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object c, bool d)
        {
            ((CheckBox) c).Checked = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object c, CheckState d)
        {
            ((CheckBox) c).CheckState = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlign(object c, HorizontalAlignment d)
        {
            ((TextBox) c).TextAlign = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object c, ImageLayout d)
        {
            ((Control) c).BackgroundImageLayout = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, DialogResult d)
        {
            ((Button) c).DialogResult = d;
        }

        /// <summary>
        /// Forwards to Resources.GetButtonImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage()
        {
            return Resources.GetButtonImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImage(object c, object d)
        {
            ((ButtonBase) c).Image = (Image) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object c, TextImageRelation d)
        {
            ((ButtonBase) c).TextImageRelation = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl) c).AutoScaleDimensions = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl) c).AutoScaleMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size d)
        {
            ((Form) c).ClientSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c)
        {
            return ((Control) c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNameOfControl(object c, object d)
        {
            ((Control) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d)
        {
            ((Form) c).ShowIcon = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition d)
        {
            ((Form) c).StartPosition = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object c, object d)
        {
            ((Form) c).FormClosing += (FormClosingEventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoad(object c, object d)
        {
            ((Form) c).Load += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitComponent(object c)
        {
            ((ISupportInitialize) c).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control) c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((Control) c).PerformLayout();
        }

        /// <summary>
        /// Makes the same call as ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeContainerLayout(object c, bool d)
        {
            ((Control) c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformContainerLayout(object c)
        {
            ((Control) c).PerformLayout();
        }

        /// <summary>
        /// Forwards to EmbeddedResourceLoader.EnsureInitialized and is called from the static
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeResources()
        {
            EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
