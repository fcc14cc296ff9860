using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.GridHelpers;

namespace GridForms
{
    // The form's layout (its InitializeComponent) and the members its code calls but does not hold, written from its
    // fields and handlers: the result grid of the source grid's selected cells (each keeps its source cell in Tag and its
    // first text in ToolTipText), a fill tab (range, value, prefix/suffix), a keyword tab (the coded buttons, digits,
    // keyword table, match mode, filter characters) and a summary tab (count, sum, max, average).
    internal partial class GridReportForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            dataGridView1 = new DataGridView { Location = new Point(12, 30), Size = new Size(600, 220), AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            dataGridView1.CellValueChanged += resultGrid_CellValueChanged;
            component01 = Link(text01, new Point(12, 8), linkLabel10_LinkClicked);
            component02 = Link(text02, new Point(540, 8), linkLabel2_LinkClicked);

            pageTabs = new TabControl { Location = new Point(12, 258), Size = new Size(600, 230) };
            TabPage fillPage = new TabPage(text03);
            TabPage keywordPage = new TabPage(text04);
            TabPage summaryPage = new TabPage(text05);
            component03 = fillPage;
            component04 = keywordPage;
            component05 = summaryPage;
            pageTabs.TabPages.AddRange(new[] { fillPage, keywordPage, summaryPage });
            pageTabs.SelectedIndexChanged += pageTabs_SelectedIndexChanged;

            component06 = Caption(text06, new Point(8, 12), fillPage);
            rangeComboBox = new ComboBox { Location = new Point(120, 8), Size = new Size(200, 21) };
            startNumericUpDown = new NumericUpDown { Location = new Point(330, 8), Size = new Size(70, 21), Maximum = 32767, Value = 1 };
            component07 = Button(text07, new Point(410, 6), FillRangeButton_Click, null, fillPage);
            component08 = Caption(text08, new Point(8, 44), fillPage);
            ValueBox = new TextBox { Location = new Point(120, 40), Size = new Size(280, 21) };
            component09 = Button(text09, new Point(410, 38), FillValueButton_Click, null, fillPage);
            component10 = Caption(text10, new Point(8, 76), fillPage);
            prefixTextBox = new TextBox { Location = new Point(120, 72), Size = new Size(135, 21) };
            component11 = Caption(text11, new Point(8, 108), fillPage);
            suffixTextBox = new TextBox { Location = new Point(120, 104), Size = new Size(135, 21) };
            component12 = Button(text12, new Point(410, 70), AddPrefixSuffixButton_Click, null, fillPage);
            fillPage.Controls.AddRange(new Control[] { rangeComboBox, startNumericUpDown, ValueBox, prefixTextBox, suffixTextBox });

            // Each button's Tag is the code ManualFixKeyword runs on the selected cells' first texts.
            string[] captions = { text13, text14, text15, text16, text17, text18, text19, text20, text21, text22, text23, text24 };
            int[] codes = { 1, 2, 3, 11, 22, 33, 44, 55, 66, 77, 88, 89 };
            Component[] buttons = new Component[codes.Length];
            for (int i = 0; i < codes.Length; i++)
            {
                buttons[i] = Button(captions[i], new Point(8 + 95 * (i % 6), 8 + 30 * (i / 6)), ManualKwdostupy, codes[i], keywordPage);
            }
            component13 = buttons[0]; component14 = buttons[1]; component15 = buttons[2]; component16 = buttons[3];
            component17 = buttons[4]; component18 = buttons[5]; component19 = buttons[6]; component20 = buttons[7];
            component21 = buttons[8]; component22 = buttons[9]; component23 = buttons[10]; component24 = buttons[11];
            component25 = Caption(text25, new Point(8, 76), keywordPage);
            digitsNumericUpDown = new NumericUpDown { Location = new Point(120, 72), Size = new Size(60, 21), Maximum = 10, Value = 2 };
            keywordGridView = new DataGridView { Location = new Point(200, 70), Size = new Size(240, 125), RowHeadersVisible = false };
            exactMatchRadioButton = new RadioButton { Text = text26, Location = new Point(450, 70), AutoSize = true };
            containsRadioButton = new RadioButton { Text = text27, Location = new Point(450, 94), AutoSize = true, Checked = true };
            component26 = Caption(text28, new Point(8, 110), keywordPage);
            filterTextBox = new TextBox { Location = new Point(8, 130), Size = new Size(100, 21) };
            filterCheckBox1 = new CheckBox { Text = text29, Location = new Point(8, 156), AutoSize = true, Checked = true };
            filterCheckBox2 = new CheckBox { Text = text30, Location = new Point(100, 156), AutoSize = true, Checked = true };
            keywordPage.Controls.AddRange(new Control[] { digitsNumericUpDown, keywordGridView, exactMatchRadioButton,
                containsRadioButton, filterTextBox, filterCheckBox1, filterCheckBox2 });

            component27 = Caption(text31, new Point(8, 12), summaryPage);
            countLabel = Caption("", new Point(120, 12), summaryPage);
            component28 = Caption(text32, new Point(8, 36), summaryPage);
            sumLabel = Caption("", new Point(120, 36), summaryPage);
            component29 = Caption(text33, new Point(8, 60), summaryPage);
            maxLabel = Caption("", new Point(120, 60), summaryPage);
            component30 = Caption(text34, new Point(8, 84), summaryPage);
            averageLabel = Caption("", new Point(120, 84), summaryPage);
            component31 = Button(text35, new Point(8, 112), CalcDtTotalOverlabAfterEdit, null, summaryPage);

            Controls.AddRange(new Control[] { dataGridView1, (Control)component01, (Control)component02, pageTabs });
            ClientSize = new Size(624, 500);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = text36;
            Load += GridReportForm_Load;
            FormClosing += GridReportForm_FormClosing;
        }

        private static LinkLabel Link(string text, Point location, LinkLabelLinkClickedEventHandler click)
        {
            LinkLabel link = new LinkLabel { Text = text, Location = location, AutoSize = true };
            link.LinkClicked += click;
            return link;
        }

        private static Label Caption(string text, Point location, Control parent)
        {
            Label label = new Label { Text = text, Location = location, AutoSize = true };
            parent.Controls.Add(label);
            return label;
        }

        private static Button Button(string text, Point location, EventHandler click, object tag, Control parent)
        {
            Button button = new Button { Text = text, Location = location, Size = new Size(90, 24), Tag = tag };
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>The keyword table: key and replacement columns.</summary>
        private void SetupGrids()
        {
            keywordGridView.Columns.Add("Key", text37);
            keywordGridView.Columns.Add("Value", text38);
        }

        /// <summary>
        /// Writes the result grid's edited values back to their source cells (when anything was changed), then rebuilds the
        /// result grid from the source grid's selected cells: one column per selected column, one row per selected row, each
        /// selected cell showing its source text (kept in ToolTipText) and holding its source cell in Tag; positions that
        /// were not selected stay without Tag and are shown disabled. Read-only cells are left out.
        /// </summary>
        private void ReloadData()
        {
            if (gridChanged && ColKeyValue != null)
            {
                foreach (DataGridViewCell cell in ColKeyValue.Values)
                    ((DataGridViewCell)cell.Tag).Value = cell.Value;
            }
            gridChanged = false;
            CellEditingLoading = true;
            SelectedRowIndexList = new List<int>();
            SelectedColumnIndexList = new List<int>();
            SideScoreList = new List<float>();
            ColKeyValue = new Dictionary<float, DataGridViewCell>();
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            if (SourceGrid == null)
            {
                CellEditingLoading = false;
                return;
            }
            foreach (DataGridViewCell cell in SourceGrid.SelectedCells)
            {
                if (cell.ReadOnly || cell.RowIndex < 0 || cell.ColumnIndex < 0)
                    continue;
                if (!SelectedRowIndexList.Contains(cell.RowIndex))
                    SelectedRowIndexList.Add(cell.RowIndex);
                if (!SelectedColumnIndexList.Contains(cell.ColumnIndex))
                    SelectedColumnIndexList.Add(cell.ColumnIndex);
                // The key: column index, then the row index as four digits after the dot (3.0012 is column 3, row 12).
                SideScoreList.Add(cell.ColumnIndex + cell.RowIndex / 10000f);
            }
            SelectedRowIndexList.Sort();
            SelectedColumnIndexList.Sort();
            SideScoreList.Sort();
            foreach (int column in SelectedColumnIndexList)
            {
                DataGridViewColumn source = SourceGrid.Columns[column];
                DataGridViewTextBoxColumn copy = new DataGridViewTextBoxColumn { Name = source.Name, HeaderText = source.HeaderText, Width = source.Width };
                dataGridView1.Columns.Add(copy);
            }
            for (int i = 0; i < SelectedRowIndexList.Count; i++)
                dataGridView1.Rows.Add();
            foreach (float key in SideScoreList)
            {
                int column = (int)Math.Floor(key);
                int row = (int)Math.Round((key - column) * 10000f);
                DataGridViewCell source = SourceGrid.Rows[row].Cells[column];
                DataGridViewCell cell = dataGridView1.Rows[SelectedRowIndexList.IndexOf(row)].Cells[SelectedColumnIndexList.IndexOf(column)];
                string text = GridHelper.FormatCellValue(source);
                cell.Value = text;
                cell.ToolTipText = text;
                cell.Tag = source;
                ColKeyValue[key] = cell;
            }
            RefreshCellStyles();
            CellEditingLoading = false;
        }

        /// <summary>The summary tab is shown: the summary follows every edit of the result grid from now on.</summary>
        private void LoadSummaryTab()
        {
            summaryLoaded = true;
            dataGridView1.CellValueChanged += OnResultCellChanged;
            CalcDtTotalOverlabAfterEdit(null, null);
        }

        /// <summary>Stops the summary from following the result grid's edits.</summary>
        private void UnloadSummaryTab()
        {
            summaryLoaded = false;
            dataGridView1.CellValueChanged -= OnResultCellChanged;
        }

        private void OnResultCellChanged(object sender, DataGridViewCellEventArgs e)
        {
            CalcDtTotalOverlabAfterEdit(sender, e);
        }
    }
}
