namespace GridReports2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    // The form's layout (its InitializeComponent) and the members its code calls but does not hold, written from its
    // fields, handlers and helpers: the report grid of the source grid's selected cells (each keeps its source cell in Tag
    // and its first text in ToolTipText), a fill tab (sequence, text, prefix/suffix), an operations tab (the coded
    // buttons, decimals, replacement table, trim options) and a summary tab (count, sum, max, average).
    internal partial class ReportForm
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridView preview = new DataGridView { Location = new Point(12, 30), Size = new Size(600, 220), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            this.previewGrid = preview;
            SetAllowUserToAddRows(preview, false);
            SetAllowUserToDeleteRows(preview, false);
            SetColumnHeadersHeightSizeMode(preview, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            AddCellValueChanged(preview, new DataGridViewCellEventHandler(this.OnGridCellValueChanged));

            this.refreshLink = Link(this.text5, new Point(12, 8), this.OnRefreshLinkClicked);
            this.helpLink = Link(this.text6, new Point(540, 8), this.OnHelpLinkClicked);

            TabControl tabs = new TabControl { Location = new Point(12, 258), Size = new Size(600, 230) };
            this.optionsTabControl = tabs;
            TabPage fillPage = new TabPage((string)this.text7);
            TabPage operationsPage = new TabPage((string)this.text8);
            TabPage summaryPage = new TabPage((string)this.text9);
            this.control1 = fillPage;
            this.control2 = operationsPage;
            this.control3 = summaryPage;
            tabs.TabPages.AddRange(new[] { fillPage, operationsPage, summaryPage });
            AddSelectedIndexChanged(tabs, new EventHandler(this.OnOptionsTabChanged));

            // Fill: a numbered sequence from a pattern, one text, or a prefix and suffix around the source text.
            this.control6 = Caption(this.text10, new Point(8, 12), fillPage);
            this.patternComboBox = new ComboBox { Location = new Point(120, 8), Size = new Size(200, 21) };
            this.startNumberUpDown = new NumericUpDown { Location = new Point(330, 8), Size = new Size(70, 21), Maximum = 32767, Value = 1 };
            this.fillSequenceButton = Button(this.text11, new Point(410, 6), this.OnFillSequenceClick, null, fillPage);
            this.control8 = Caption(this.text12, new Point(8, 44), fillPage);
            this.reportTitleBox = new TextBox { Location = new Point(120, 40), Size = new Size(280, 21) };
            this.fillTextButton = Button(this.text13, new Point(410, 38), this.OnFillTextClick, null, fillPage);
            this.control10 = Caption(this.text14, new Point(8, 76), fillPage);
            this.prefixTextBox = new TextBox { Location = new Point(120, 72), Size = new Size(135, 21) };
            this.control11 = Caption(this.text15, new Point(8, 108), fillPage);
            this.suffixTextBox = new TextBox { Location = new Point(120, 104), Size = new Size(135, 21) };
            this.addPrefixSuffixButton = Button(this.text16, new Point(410, 70), this.OnAddPrefixSuffixClick, null, fillPage);
            fillPage.Controls.AddRange(new[] { (Control)this.patternComboBox, (Control)this.startNumberUpDown,
                (Control)this.reportTitleBox, (Control)this.prefixTextBox, (Control)this.suffixTextBox });

            // Operations: each button's Tag is the code ApplyOperation runs on the selected cells' first texts.
            object[] captions = { this.text17, this.text18, this.text19, this.text20, this.text21, this.text22, this.text23,
                this.text24, this.text25, this.text26, this.text27, this.text28 };
            int[] codes = { 1, 2, 3, 11, 22, 33, 44, 55, 66, 77, 88, 89 };
            Control[] buttons = new Control[codes.Length];
            for (int i = 0; i < codes.Length; i++)
            {
                buttons[i] = Button(captions[i], new Point(8 + 95 * (i % 6), 8 + 30 * (i / 6)), this.OnOperationButtonClick, codes[i], operationsPage);
            }
            this.control13 = buttons[0]; this.control14 = buttons[1]; this.control15 = buttons[2]; this.control16 = buttons[3];
            this.control17 = buttons[4]; this.control18 = buttons[5]; this.control19 = buttons[6]; this.control20 = buttons[7];
            this.control21 = buttons[8]; this.control22 = buttons[9]; this.control23 = buttons[10]; this.control24 = buttons[11];
            this.control25 = Caption(this.text29, new Point(8, 76), operationsPage);
            this.decimalPlacesUpDown = new NumericUpDown { Location = new Point(120, 72), Size = new Size(60, 21), Maximum = 10, Value = 2 };
            DataGridView replacements = new DataGridView { Location = new Point(200, 70), Size = new Size(240, 125), RowHeadersVisible = false };
            replacements.Columns.Add("Key", (string)this.text30);
            replacements.Columns.Add("Value", (string)this.text31);
            this.replacementGrid = replacements;
            this.exactMatchRadioButton = new RadioButton { Text = (string)this.text32, Location = new Point(450, 70), AutoSize = true };
            this.persistedControl1 = new RadioButton { Text = (string)this.text33, Location = new Point(450, 94), AutoSize = true, Checked = true };
            this.control26 = Caption(this.text34, new Point(8, 110), operationsPage);
            this.trimCharsTextBox = new TextBox { Location = new Point(8, 130), Size = new Size(100, 21) };
            this.trimStartCheckBox = new CheckBox { Text = (string)this.text35, Location = new Point(8, 156), AutoSize = true, Checked = true };
            this.trimEndCheckBox = new CheckBox { Text = (string)this.text36, Location = new Point(100, 156), AutoSize = true, Checked = true };
            this.persistedControl2 = new CheckBox { Text = (string)this.text37, Location = new Point(450, 124), AutoSize = true };
            operationsPage.Controls.AddRange(new[] { (Control)this.decimalPlacesUpDown, replacements, (Control)this.exactMatchRadioButton,
                (Control)this.persistedControl1, (Control)this.trimCharsTextBox, (Control)this.trimStartCheckBox,
                (Control)this.trimEndCheckBox, (Control)this.persistedControl2 });

            // Summary of the report grid's numbers.
            this.control27 = Caption(this.text38, new Point(8, 12), summaryPage);
            this.countLabel = Caption("", new Point(120, 12), summaryPage);
            this.control28 = Caption(this.text39, new Point(8, 36), summaryPage);
            this.sumLabel = Caption("", new Point(120, 36), summaryPage);
            this.control29 = Caption(this.text40, new Point(8, 60), summaryPage);
            this.maxLabel = Caption("", new Point(120, 60), summaryPage);
            this.control30 = Caption(this.text41, new Point(8, 84), summaryPage);
            this.averageLabel = Caption("", new Point(120, 84), summaryPage);
            this.control31 = Button(this.text42, new Point(8, 112), this.OnUpdateSummary, null, summaryPage);

            this.Controls.AddRange(new[] { preview, (Control)this.refreshLink, (Control)this.helpLink, tabs });
            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(624, 500));
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetControlText(this, this.text43);
            AddFormLoad(this, new EventHandler(this.OnFormLoad));
            AddFormClosing(this, new FormClosingEventHandler(this.OnFormClosing));
        }

        private static LinkLabel Link(object text, Point location, LinkLabelLinkClickedEventHandler click)
        {
            LinkLabel link = new LinkLabel { Text = (string)text, Location = location, AutoSize = true };
            AddLinkClicked(link, click);
            return link;
        }

        private static Label Caption(object text, Point location, Control parent)
        {
            Label label = new Label { Text = (string)text, Location = location, AutoSize = true };
            AddControl(GetControls(parent), label);
            return label;
        }

        private static Button Button(object text, Point location, EventHandler click, object tag, Control parent)
        {
            Button button = new Button { Text = (string)text, Location = location, Size = new Size(90, 24), Tag = tag };
            AddClick(button, click);
            AddControl(GetControls(parent), button);
            return button;
        }

        /// <summary>The key of a source cell: its column index, then its row index as four digits after the dot.</summary>
        private static float CellKey(int column, int row)
        {
            return column + row / 10000f;
        }

        /// <summary>
        /// Writes the report grid's edited values back to their source cells (when anything was changed), then rebuilds the
        /// report grid from the source grid's selected cells: one column per selected column, one row per selected row,
        /// each selected cell showing its source text (kept in ToolTipText) and holding its source cell in Tag; positions
        /// that were not selected stay without Tag and are shown disabled. Read-only cells are left out.
        /// </summary>
        private void RefreshGrid()
        {
            if (this.hasChanges && this.cellsByKey != null)
            {
                foreach (DataGridViewCell cell in this.cellsByKey.Values)
                {
                    SetCellValue(GetCellTag(cell), GetCellValue(cell));
                }
            }
            this.hasChanges = false;
            this.suppressChangeTracking = true;
            this.selectedRows = new List<int>();
            this.selectedColumns = new List<int>();
            this.selectedCellKeys = new List<float>();
            this.cellsByKey = new Dictionary<float, DataGridViewCell>();
            ClearRows(GetGridRows(this.previewGrid));
            ClearColumns(GetGridColumns(this.previewGrid));
            if (this.grid == null)
            {
                this.suppressChangeTracking = false;
                return;
            }
            foreach (DataGridViewCell cell in (DataGridViewSelectedCellCollection)GetSelectedCells(this.grid))
            {
                if (IsCellReadOnly(cell) || GetRowIndex(cell) < 0 || GetColumnIndex(cell) < 0)
                {
                    continue;
                }
                if (!this.selectedRows.Contains(GetRowIndex(cell)))
                {
                    this.selectedRows.Add(GetRowIndex(cell));
                }
                if (!this.selectedColumns.Contains(GetColumnIndex(cell)))
                {
                    this.selectedColumns.Add(GetColumnIndex(cell));
                }
                this.selectedCellKeys.Add(CellKey(GetColumnIndex(cell), GetRowIndex(cell)));
            }
            SortIntList(this.selectedRows);
            SortIntList(this.selectedColumns);
            SortFloatList(this.selectedCellKeys);
            foreach (int column in this.selectedColumns)
            {
                DataGridViewColumn source = (DataGridViewColumn)GetColumnAt(GetGridColumns(this.grid), column);
                DataGridViewTextBoxColumn copy = new DataGridViewTextBoxColumn();
                SetColumnName(copy, GetColumnName(source));
                SetColumnHeaderText(copy, GetColumnHeaderText(source));
                SetColumnWidth(copy, GetColumnWidth(source));
                AddColumns(GetGridColumns(this.previewGrid), new DataGridViewColumn[] { copy });
            }
            for (int i = 0; i < GetIntCount(this.selectedRows); i++)
            {
                AddRow(GetGridRows(this.previewGrid));
            }
            foreach (float key in this.selectedCellKeys)
            {
                int column = (int)Math.Floor(key);
                int row = (int)Math.Round((key - column) * 10000f);
                DataGridViewCell source = (DataGridViewCell)GetCellAt(GetRowCells(GetRowAt(GetGridRows(this.grid), row)), column);
                DataGridViewCell cell = (DataGridViewCell)GetCellAt(GetRowCells(GetRowAt(GetGridRows(this.previewGrid),
                    this.selectedRows.IndexOf(row))), this.selectedColumns.IndexOf(column));
                string text = (string)UnwrapCellValue(source);
                SetCellValue(cell, text);
                SetCellToolTip(cell, text);
                SetCellTag(cell, source);
                this.cellsByKey[key] = cell;
            }
            this.ApplyCellStyles();
            this.suppressChangeTracking = false;
        }

        /// <summary>The summary tab is shown: the summary follows every edit of the report grid from now on.</summary>
        private void ActivatePreview()
        {
            this.previewActive = true;
            ((DataGridView)this.previewGrid).CellValueChanged += this.OnPreviewCellChanged;
            this.OnUpdateSummary(null, null);
        }

        /// <summary>Stops the summary from following the report grid's edits.</summary>
        private void DeactivatePreview()
        {
            this.previewActive = false;
            ((DataGridView)this.previewGrid).CellValueChanged -= this.OnPreviewCellChanged;
        }

        private void OnPreviewCellChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.OnUpdateSummary(sender, e);
        }
    }
}
