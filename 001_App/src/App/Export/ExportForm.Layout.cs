using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Records;

namespace App.Export
{
    /// <summary>
    /// The pieces of ExportForm the first commit lacks, written from its fields and handlers (the same design as
    /// App.Options.OptionsForm): a progress host beside three tabs, each with a filter combo and its grid, hide boxes
    /// for the second and third grid, two options, info and help links; the filter combos list the table files of the
    /// program folder, and RefreshGrid fills a grid from the table file its combo names.
    /// </summary>
    internal partial class ExportForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            progressHost = new Panel();
            tabControl = new TabControl();
            Panel bottomPanel = new Panel();
            designerItem01 = bottomPanel;
            firstGrid = new DataGridView();
            secondGrid = new DataGridView();
            thirdGrid = new DataGridView();
            firstFilterComboBox = new ComboBox();
            secondFilterComboBox = new ComboBox();
            thirdFilterComboBox = new ComboBox();
            Label firstFilterLabel = new Label();
            designerItem02 = firstFilterLabel;
            secondFilterLabel = new Label();
            thirdFilterLabel = new Label();
            secondToggleCheckBox = new CheckBox();
            thirdToggleCheckBox = new CheckBox();
            secondaryOptionControl = new CheckBox();
            firstToggleControl = new CheckBox();
            extraOptionControl = new CheckBox();
            LinkLabel infoLink = new LinkLabel();
            LinkLabel reviseFileLink = new LinkLabel();
            designerItem03 = infoLink;
            designerItem04 = reviseFileLink;
            SuspendLayout();

            progressHost.Name = "progressHost";
            progressHost.Dock = DockStyle.Left;
            progressHost.Size = new Size(300, 460);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Size = new Size(900, 28);
            AddOption(bottomPanel, secondaryOptionControl, displayText01, 4);
            AddOption(bottomPanel, firstToggleControl, displayText02, 160);
            AddOption(bottomPanel, extraOptionControl, displayText03, 316);
            ((CheckBox)firstToggleControl).CheckedChanged += new EventHandler(firstToggle_CheckedChanged);
            AddLink(bottomPanel, infoLink, displayText04, 600, new LinkLabelLinkClickedEventHandler(infoLink_LinkClicked));
            AddLink(bottomPanel, reviseFileLink, displayText05, 720, new LinkLabelLinkClickedEventHandler(reviseFileLink_LinkClicked));

            tabControl.Name = "tabControl";
            tabControl.Dock = DockStyle.Fill;
            AddGridPage(displayText06, firstFilterLabel, firstFilterComboBox, firstGrid, null, new EventHandler(firstFilterComboBox_SelectedIndexChanged));
            AddGridPage(displayText07, secondFilterLabel, secondFilterComboBox, secondGrid, secondToggleCheckBox, new EventHandler(secondFilterComboBox_SelectedIndexChanged));
            AddGridPage(displayText08, thirdFilterLabel, thirdFilterComboBox, thirdGrid, thirdToggleCheckBox, new EventHandler(thirdFilterComboBox_SelectedIndexChanged));
            secondToggleCheckBox.CheckedChanged += new EventHandler(secondToggleCheckBox_CheckedChanged);
            thirdToggleCheckBox.CheckedChanged += new EventHandler(thirdToggleCheckBox_CheckedChanged);
            ListTableFiles();

            Controls.Add(tabControl);
            Controls.Add(progressHost);
            Controls.Add(bottomPanel);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(900, 488);
            Name = "ExportForm";
            Text = displayText09;
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler(ExportForm_Load);
            FormClosing += new FormClosingEventHandler(ExportForm_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        private static void AddOption(Control panel, Control checkBox, string text, int left)
        {
            checkBox.Text = text;
            checkBox.Location = new Point(left, 4);
            checkBox.Size = new Size(150, 20);
            panel.Controls.Add(checkBox);
        }

        private static void AddLink(Control panel, LinkLabel link, string text, int left, LinkLabelLinkClickedEventHandler handler)
        {
            link.Text = text;
            link.Location = new Point(left, 6);
            link.AutoSize = true;
            link.LinkClicked += handler;
            panel.Controls.Add(link);
        }

        /// <summary>One tab: label and filter combo (and the hide box) on a top row, the grid of key, value and flag below.</summary>
        private void AddGridPage(string caption, Control label, ComboBox combo, DataGridView grid, CheckBox hideCheckBox, EventHandler comboChanged)
        {
            TabPage page = new TabPage(caption);
            label.Text = caption;
            label.Location = new Point(4, 8);
            label.Size = new Size(120, 20);
            combo.Location = new Point(128, 4);
            combo.Size = new Size(260, 21);
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Tag = RuleTableFiles.Extension;
            combo.SelectedIndexChanged += comboChanged;
            grid.Location = new Point(4, 32);
            grid.Size = new Size(580, 380);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("KeyColumn", displayText10);
            grid.Columns.Add("ValueColumn", displayText11);
            grid.Columns.Add("FlagColumn", displayText12);
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.DataError += new DataGridViewDataErrorEventHandler(grid_DataError);
            page.Controls.Add(label);
            page.Controls.Add(combo);
            page.Controls.Add(grid);
            if (hideCheckBox != null)
            {
                hideCheckBox.Text = displayText13;
                hideCheckBox.Location = new Point(400, 6);
                hideCheckBox.Size = new Size(180, 20);
                page.Controls.Add(hideCheckBox);
            }
            ((TabControl)tabControl).TabPages.Add(page);
        }

        /// <summary>Lists the table files of the program folder (names without the extension) in the three filter combos.</summary>
        private void ListTableFiles()
        {
            RuleTableFiles.ListInto(Factories.SettingsStore2.GetRevisePath(), new[] { firstFilterComboBox, secondFilterComboBox, thirdFilterComboBox });
        }

        /// <summary>
        /// Refills the grid from the table file the combo names (program folder + name + extension): one row per table
        /// row, its first three cells; the records with a key are kept as the grid's row list. A missing or unreadable
        /// file leaves the grid empty.
        /// </summary>
        private void RefreshGrid(DataGridView grid, ComboBox combo)
        {
            List<RowRecord> records = new List<RowRecord>();
            string path = Factories.SettingsStore2.GetRevisePath() + combo.Text + combo.Tag;
            foreach (DataRow row in RuleTableFiles.FillGrid(grid, combo.Text, path))
            {
                RowRecord record = new RowRecord(row);
                if (record.HasValue)
                {
                    records.Add(record);
                }
            }
            if (grid == firstGrid)
            {
                rowList1 = records;
            }
            else if (grid == secondGrid)
            {
                rowList2 = records;
            }
            else
            {
                rowList3 = records;
            }
        }
    }
}
