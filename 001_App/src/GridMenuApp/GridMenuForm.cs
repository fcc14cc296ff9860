using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace GridMenuApp
{
    internal partial class GridMenuForm : Form
    {
        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem processMenuItem;
        private DataGridView dataGridView;
        private ToolStripMenuItem labelMenuItem;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem firstContextMenuItem;
        private ToolStripMenuItem secondContextMenuItem;
        private DataTable dataTable;
        private List<int> highlightCells;
        private DataGridViewCellStyle highlightStyle;
        internal object statusTag = "";

        static GridMenuForm()
        {
            Bootstrap.StaticInitializer.Initialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static object GetResourceString(int id)
        {
            return ResourceAccess.ResourceStrings.GetString(id);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GridMenuForm));
            menuStrip = new MenuStrip();
            processMenuItem = new ToolStripMenuItem();
            labelMenuItem = new ToolStripMenuItem();
            dataGridView = new DataGridView();
            gridContextMenu = new ContextMenuStrip(components);
            firstContextMenuItem = new ToolStripMenuItem();
            secondContextMenuItem = new ToolStripMenuItem();
            menuStrip.SuspendLayout();
            ((ISupportInitialize)dataGridView).BeginInit();
            gridContextMenu.SuspendLayout();
            SuspendLayout();
            menuStrip.Items.AddRange(new ToolStripItem[2]
            {
                processMenuItem,
                labelMenuItem
            });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = (string)GetResourceString(4004);
            menuStrip.Size = new Size(554, 25);
            menuStrip.TabIndex = 0;
            menuStrip.Text = (string)GetResourceString(4004);
            processMenuItem.Image = (Image)resources.GetObject((string)GetResourceString(61722));
            processMenuItem.Name = (string)GetResourceString(61760);
            processMenuItem.Size = new Size(101, 21);
            processMenuItem.Text = (string)GetResourceString(61786);
            processMenuItem.Click += ProcessMenuItem_Click;
            labelMenuItem.Image = (Image)resources.GetObject((string)GetResourceString(61806));
            labelMenuItem.Name = (string)GetResourceString(61842);
            labelMenuItem.Size = new Size(108, 21);
            labelMenuItem.Text = (string)GetResourceString(61866);
            labelMenuItem.Click += LabelMenuItem_Click;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.ContextMenuStrip = gridContextMenu;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.Location = new Point(0, 25);
            dataGridView.Name = (string)GetResourceString(10000);
            dataGridView.RowTemplate.Height = 23;
            dataGridView.Size = new Size(554, 335);
            dataGridView.TabIndex = 1;
            gridContextMenu.Items.AddRange(new ToolStripItem[2]
            {
                firstContextMenuItem,
                secondContextMenuItem
            });
            gridContextMenu.Name = (string)GetResourceString(11722);
            gridContextMenu.Size = new Size(125, 48);
            firstContextMenuItem.Name = (string)GetResourceString(61882);
            firstContextMenuItem.Size = new Size(124, 22);
            firstContextMenuItem.Text = (string)GetResourceString(45746);
            firstContextMenuItem.Click += ExportContextItem_Click;
            secondContextMenuItem.Name = (string)GetResourceString(32304);
            secondContextMenuItem.Size = new Size(124, 22);
            secondContextMenuItem.Text = (string)GetResourceString(32350);
            secondContextMenuItem.Click += SendRowsContextItem_Click;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(554, 360);
            Controls.Add(dataGridView);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Name = (string)GetResourceString(61926);
            Text = (string)GetResourceString(61926);
            Load += GridMenuForm_Load;
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ((ISupportInitialize)dataGridView).EndInit();
            gridContextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        internal GridMenuForm(DataTable table, List<int> cells)
        {
            Startup.AppStartup.Initialize();
            // The cell list and table are only stored here; nothing is bound or coloured until the
            // Load event.
            InitializeComponent();
            highlightCells = cells;
            dataTable = table;
        }

        private void GridMenuForm_Load(object sender, EventArgs e)
        {
            // Column autosizing is switched off while the table is bound and only turned on
            // afterwards, so the sizing pass runs once on the full data rather than during
            // binding.
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView.DataSource = dataTable;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView.Tag = statusTag;
            // A null or empty list leaves the grid unmarked and highlightStyle null.
            if (highlightCells != null && highlightCells.Count > 0)
            {
                highlightStyle = new DataGridViewCellStyle();
                highlightStyle.BackColor = Color.FromArgb(255, 220, 220);
                // highlightCells is read as flat pairs: even index is the row, the next is the
                // column, so [2, 0, 5, 3] marks row 2 column 0 and row 5 column 3. An odd count
                // makes the last i + 1 read past the end and throw.
                for (int i = 0; i < highlightCells.Count; i += 2)
                {
                    int row = highlightCells[i];
                    int column = highlightCells[i + 1];
                    // Every marked cell shares one style instance; changing highlightStyle later
                    // recolours all of them together.
                    dataGridView.Rows[row].Cells[column].Style = highlightStyle;
                }
            }
            AppState.ControlFlagHelper.SetTopMost(FindForm(), true);
        }

        private void ProcessMenuItem_Click(object sender, EventArgs e)
        {
            ImportModels.ColumnIndexParser parser = new ImportModels.ColumnIndexParser();
            parser.WriteTableWithHighlights(dataTable, highlightCells);
        }

        private void LabelMenuItem_Click(object sender, EventArgs e)
        {
            string rows = null;
            GridRows.GridRowReader reader = new GridRows.GridRowReader();
            // The rows are read from the grid as displayed, not from dataTable.
            rows = (string)reader.ReadShownRowsText(dataGridView);
            WindowTextTransfer.MenuItemLabelWriter writer = new WindowTextTransfer.MenuItemLabelWriter();
            writer.SendTextToWindow(rows);
        }
    }
}
