using System;
using System.Drawing;
using System.Windows.Forms;

namespace TableEditor
{
    /// <summary>
    /// The column form of the table editor, written from its caller (TableEditorForm's
    /// ShowColumnForm_Click: the grid and the selected column's name, shown beside the editor) and
    /// the cell helpers TableEditorForm keeps for it: every cell of the column that holds the
    /// "find" text gets the "replace" text. Only text columns are changed.
    /// </summary>
    internal class ColumnForm : Form
    {
        private readonly DataGridView grid;
        private readonly string columnName;
        internal TextBox FindTextBox;
        internal TextBox ReplaceTextBox;

        internal ColumnForm(DataGridView grid, string columnName)
        {
            this.grid = grid;
            this.columnName = columnName;
            FindTextBox = new TextBox();
            ReplaceTextBox = new TextBox();
            Button replaceButton = new Button();
            SuspendLayout();
            FindTextBox.Name = "findTextBox";
            FindTextBox.Location = new Point(8, 8);
            FindTextBox.Size = new Size(200, 21);
            ReplaceTextBox.Name = "replaceTextBox";
            ReplaceTextBox.Location = new Point(8, 36);
            ReplaceTextBox.Size = new Size(200, 21);
            replaceButton.Name = "replaceButton";
            replaceButton.Text = "OK";
            replaceButton.Location = new Point(133, 64);
            replaceButton.Click += ReplaceButton_Click;
            ClientSize = new Size(216, 96);
            Controls.AddRange(new Control[] { FindTextBox, ReplaceTextBox, replaceButton });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "ColumnForm";
            Text = columnName;
            ResumeLayout(false);
        }

        internal int ReplaceValues()
        {
            DataGridViewColumn column = (DataGridViewColumn)TableEditorForm.GetGridColumnByName(TableEditorForm.GetGridColumns(grid), columnName);
            if (TableEditorForm.TypesDiffer(TableEditorForm.GetColumnValueType(column), typeof(string)))
            {
                return 0;
            }
            int count = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                DataGridViewCell cell = (DataGridViewCell)TableEditorForm.GetCellAt(TableEditorForm.GetRowCells(row), TableEditorForm.GetBandIndex(column));
                object value = TableEditorForm.GetCellValue(cell);
                if (value == null || TableEditorForm.IsDifferentText(value.ToString(), FindTextBox.Text))
                {
                    continue;
                }
                TableEditorForm.SetCellValue(cell, ReplaceTextBox.Text);
                count++;
            }
            return count;
        }

        private void ReplaceButton_Click(object sender, EventArgs e)
        {
            ReplaceValues();
        }
    }
}
