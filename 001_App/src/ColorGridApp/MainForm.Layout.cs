using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ColorUtilities;
using DataGridTools;

namespace ColorGridApp
{
    // The form's layout (its InitializeComponent), written from its fields and handlers, and the colour list it reads on
    // start (LoadColors) and writes back on closing, one "R,G,B" line per row, in the file of its mode.
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new DataGridView();
            this.colorColumn = new DataGridViewTextBoxColumn();
            this.hintLabel = new Label();
            this.addButton = new Button();
            this.deleteButton = new Button();
            this.closeButton = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();

            this.colorColumn.Name = "colorColumn";
            this.colorColumn.HeaderText = this.resourceText2;
            this.colorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Columns.Add(this.colorColumn);
            this.dataGridView1.Location = new Point(12, 32);
            this.dataGridView1.Size = new Size(260, 260);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);

            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Text = this.resourceText1;
            this.hintLabel.AutoSize = true;
            this.hintLabel.Location = new Point(12, 9);

            this.addButton.Name = "addButton";
            this.addButton.Text = this.resourceText3;
            this.addButton.Location = new Point(12, 302);
            this.addButton.Size = new Size(80, 25);
            this.addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.addButton.Click += new EventHandler(this.addButton_Click);

            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Text = this.resourceText4;
            this.deleteButton.Location = new Point(102, 302);
            this.deleteButton.Size = new Size(80, 25);
            this.deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.deleteButton.Click += new EventHandler(this.deleteButton_Click);

            this.closeButton.Name = "closeButton";
            this.closeButton.Text = this.resourceText5;
            this.closeButton.Location = new Point(192, 302);
            this.closeButton.Size = new Size(80, 25);
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.Click += (sender, e) => this.Close();

            this.ClientSize = new Size(284, 339);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.closeButton);
            this.Name = "MainForm";
            this.Text = this.resourceText6;
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosing += (sender, e) => this.SaveColors();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Fills the grid from the mode's file: one row per line, its cell coloured by the line's colour.</summary>
        void LoadColors()
        {
            this.dataGridView1.Rows.Clear();
            if (!File.Exists(this.dataFilePath))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(this.dataFilePath))
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                DataGridViewCell cell = this.dataGridView1.Rows[this.dataGridView1.Rows.Add(1)].Cells[0];
                cell.Value = line.Trim();
                cell.Style.BackColor = ColorNormalizer.ParseColor(line.Trim());
            }
        }

        /// <summary>Writes the grid's colour texts back to the mode's file, rows too short to be a colour left out.</summary>
        void SaveColors()
        {
            this.dataGridView1.EndEdit();
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
            foreach (DataGridViewRow row in this.dataGridView1.Rows)
            {
                string text = DataGridHelper.GetCellText(row, 0);
                if (text.Length >= 5)
                {
                    lines.Add(text);
                }
            }
            File.WriteAllLines(this.dataFilePath, lines.ToArray());
        }
    }
}
