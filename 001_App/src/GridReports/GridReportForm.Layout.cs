using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TreeXmlExport;

namespace GridReports
{
    // The layout and the file load of the form, in no file; written from its fields and handlers: the report grid on the
    // first tab, the replacement values and the prefix/suffix grids on the second, a file list with a load link, the
    // import and apply buttons and a status strip.
    internal partial class GridReportForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            TabControl tabs = new TabControl();
            TabPage reportPage = new TabPage(reportText1);
            TabPage valuesPage = new TabPage(reportText2);
            reportGrid = new DataGridView();
            valuesGrid = new DataGridView();
            affixGrid = new DataGridView();
            fileComboBox = new ComboBox();
            LinkLabel loadLink = new LinkLabel();
            Button importButton = new Button();
            Button applyButton = new Button();
            StatusStrip strip = new StatusStrip();
            SuspendLayout();
            tabs.Location = new Point(8, 8);
            tabs.Size = new Size(624, 360);
            tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            reportGrid.Name = "reportGrid";
            reportGrid.Dock = DockStyle.Fill;
            reportPage.Controls.Add(reportGrid);
            valuesGrid.Name = "valuesGrid";
            valuesGrid.Location = new Point(4, 4);
            valuesGrid.Size = new Size(400, 320);
            valuesGrid.Columns.Add("key", reportText3);
            valuesGrid.Columns.Add("value", reportText4);
            affixGrid.Name = "affixGrid";
            affixGrid.Location = new Point(410, 4);
            affixGrid.Size = new Size(200, 80);
            affixGrid.AllowUserToAddRows = false;
            affixGrid.Columns.Add("prefix", reportText5);
            affixGrid.Columns.Add("suffix", reportText6);
            affixGrid.Rows.Add();
            valuesPage.Controls.Add(valuesGrid);
            valuesPage.Controls.Add(affixGrid);
            tabs.Controls.Add(reportPage);
            tabs.Controls.Add(valuesPage);
            fileComboBox.Name = "fileComboBox";
            fileComboBox.Location = new Point(8, 376);
            fileComboBox.Size = new Size(240, 24);
            fileComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            loadLink.Name = "loadLink";
            loadLink.Text = reportText7;
            loadLink.Location = new Point(256, 380);
            loadLink.AutoSize = true;
            loadLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            loadLink.LinkClicked += LoadLinkLabel_LinkClicked;
            importButton.Name = "importButton";
            importButton.Text = reportText8;
            importButton.Location = new Point(432, 374);
            importButton.Size = new Size(96, 28);
            importButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            importButton.Click += ImportButton_Click;
            applyButton.Name = "applyButton";
            applyButton.Text = reportText9;
            applyButton.Location = new Point(536, 374);
            applyButton.Size = new Size(96, 28);
            applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            applyButton.Click += ApplyButton_Click;
            StatusStrip = strip;
            controlItem1 = tabs;
            controlItem2 = reportPage;
            controlItem3 = valuesPage;
            controlItem4 = loadLink;
            controlItem5 = importButton;
            controlItem6 = applyButton;
            ClientSize = new Size(640, 432);
            Controls.Add(tabs);
            Controls.Add(fileComboBox);
            Controls.Add(loadLink);
            Controls.Add(importButton);
            Controls.Add(applyButton);
            Controls.Add(strip);
            Name = "GridReportForm";
            Text = reportText10;
            Load += GridReportForm_Load;
            FormClosing += GridReportForm_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>Loads the two tables SaveGrids wrote (values and prefix/suffix) back into their grids; a missing or
        /// unreadable file leaves the grids as they are.</summary>
        private void LoadSettingsFile(string path)
        {
            if (!System.IO.File.Exists(path))
            {
                return;
            }
            DataSet ds = (DataSet)TreeExportHelper.LoadDataSet(path);
            if (ds == null)
            {
                return;
            }
            FillGrid(valuesGrid, ds.Tables[StringResources.StringTable.GetString(141164)]);
            FillGrid(affixGrid, ds.Tables[StringResources.StringTable.GetString(141174)]);
        }

        private static void FillGrid(DataGridView grid, DataTable table)
        {
            if (table == null)
            {
                return;
            }
            grid.Rows.Clear();
            foreach (DataRow row in table.Rows)
            {
                int index = grid.Rows.Add();
                for (int i = 0; i < grid.Columns.Count && i < table.Columns.Count; i++)
                {
                    grid.Rows[index].Cells[i].Value = row[i];
                }
            }
            if (!grid.AllowUserToAddRows && grid.Rows.Count == 0)
            {
                grid.Rows.Add();
            }
        }
    }
}
