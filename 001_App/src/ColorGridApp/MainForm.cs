/*
 * A colour palette form that keeps colours as "R,G,B" text in the first column of a grid. The
 * constructor builds a data file path from the user store path plus a resource suffix chosen by
 * mode, then calls LoadColors. The add button and a left double-click on a cell both go through
 * PickColor, which opens a colour dialog and writes the chosen colour into a cell. A right
 * double-click removes a row, and the delete button removes the rows of the selected cells.
 * CollectRowColors reads the first cells back and turns them into Color values.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DataGridTools;
using AppStorage;
using ColorUtilities;
using GridToolbarApp;
using System;

namespace ColorGridApp
{
    // 调色板
    partial class MainForm : Form
    {
        private string resourceText1 = StringResources.StringTable.GetString(453978);
        private string resourceText2 = StringResources.StringTable.GetString(87728);
        private string resourceText3 = StringResources.StringTable.GetString(454030);
        private string resourceText4 = StringResources.StringTable.GetString(4018);
        private string resourceText5 = StringResources.StringTable.GetString(454082);
        private string resourceText6 = StringResources.StringTable.GetString(87504);
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn colorColumn;
        private Label hintLabel;
        private Button addButton;
        private Button deleteButton;
        private Button closeButton;
        private string resourceText7 = StringResources.StringTable.GetString(454302);
        /// <summary>
        /// Starts empty and is completed in the constructor before LoadColors runs.
        /// </summary>
        private string dataFilePath = "";

        internal MainForm(int mode)
        {
            InitializeComponent();
            this.dataFilePath = UserDataStore.GetDataFilePath();
            // Mode 2 selects one suffix, and any other value, including zero or negative, selects
            // the other.
            if (mode != 2)
            {
                this.dataFilePath = this.dataFilePath + StringResources.StringTable.GetString(454430);
            }
            else
            {
                this.dataFilePath = this.dataFilePath + StringResources.StringTable.GetString(454394);
            }
            // Runs after InitializeComponent and after the path is complete, so loading sees both
            // the built grid and the final path.
            LoadColors();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal List<Color> CollectRowColors()
        {
            List<Color> colors = new List<Color>();

            foreach (DataGridViewRow r in this.dataGridView1.Rows)
            {
                string x = DataGridHelper.GetCellText(r,0);
                // The shortest text PickColor writes, "0,0,0", has five characters, so any shorter
                // cell text is skipped rather than parsed.
                if (x.Length >= 5)
                {
                    Color color = ColorNormalizer.ParseColor(x);
                    colors.Add(color);
                }
            }
            return colors;
        }

        void MainForm_Load(object sender, System.EventArgs e)
        {
            // The toolbar form is created only so the grid can use its context menu.
            GridToolbarForm toolbarForm = new GridToolbarForm();
            this.dataGridView1.ContextMenuStrip = toolbarForm.GridContextMenu;
        }

        // 右键点击处理
        void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indices come from header cells, which are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // A right-button double-click deletes the row and returns before any dialog opens;
                // other buttons go on to pick a colour for the clicked cell.
                if (e.Button == MouseButtons.Right)
                {
                    try
                    {
                        this.dataGridView1.Rows.RemoveAt(e.RowIndex);

                    }
                    catch { }
                    return;
                }

                // 以当前单元作为参数，
                DataGridViewCell b = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                this.PickColor(b);
            }
        }

        // 辅助函数
        void PickColor(DataGridViewCell cell)
        {
            ColorDialog dlg = new ColorDialog();
            // Cancelling the dialog leaves the grid unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A null cell, as passed by the add button, means a new row is inserted at the top
                // and its first cell receives the colour.
                if (cell == null)
                {
                    this.dataGridView1.Rows.Insert(0, 1);
                    cell = this.dataGridView1.Rows[0].Cells[0];
                }

                cell.Style.BackColor = dlg.Color;
                // For example, R=255, G=128, B=0 is stored as "255,128,0", the same text
                // CollectRowColors later parses.
                cell.Value = dlg.Color.R.ToString() + "," + dlg.Color.G.ToString() + "," + dlg.Color.B.ToString();
                this.dataGridView1.EndEdit();
                // Every confirmed pick also appends one empty row at the end of the grid.
                this.dataGridView1.Rows.Add(1);
                this.dataGridView1.Focus();
                this.dataGridView1.ClearSelection();
            }

        }


        void addButton_Click(object sender, System.EventArgs e)
        {
            DataGridViewCell cell = null;
            // Passing null makes PickColor insert a fresh row at index 0.
            this.PickColor(cell);
        }


        void deleteButton_Click(object sender, System.EventArgs e)
        {
            // Each selected cell removes the row at its own row index.
            foreach (DataGridViewCell c in this.dataGridView1.SelectedCells)
            {
                this.dataGridView1.Rows.RemoveAt(c.RowIndex);
            }


        }



    }
}
