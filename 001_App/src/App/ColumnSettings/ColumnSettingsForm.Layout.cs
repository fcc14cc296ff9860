using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.ColumnSettings
{
    // The form's layout (its InitializeComponent), written from the fields and handlers the form's code uses: the column
    // drop-down with its label, two tabs sharing one content panel of persisted options, the options panel, the six
    // controls a limited edition disables, and the help and copy-column-names links.
    internal partial class ColumnSettingsForm
    {
        /// <summary>The options panel, under the name the rename tool's caller uses.</summary>
        internal Control OptionsPanel => (Control)control38;

        /// <summary>The date box, under the name the file explorer's callers use.</summary>
        internal TextBox tbDate => (TextBox)control29;

        private void InitializeComponent()
        {
            components = new Container();
            columnLabel = new Label { Location = new Point(12, 15), AutoSize = true };
            columnComboBox = new ComboBox { Location = new Point(120, 12), Size = new Size(300, 21) };
            control01 = new LinkLabel { Location = new Point(440, 15), AutoSize = true };
            control02 = new LinkLabel { Location = new Point(500, 15), AutoSize = true };
            optionCheckBox = new CheckBox { Location = new Point(12, 44), AutoSize = true };
            settingsTabControl = new TabControl { Location = new Point(12, 70), Size = new Size(600, 360) };
            firstTabPage = new TabPage();
            secondTabPage = new TabPage();
            contentPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            control38 = new Panel { Location = new Point(0, 0), Size = new Size(580, 320) };
            restrictedControl1 = new GroupBox { Location = new Point(300, 0), Size = new Size(270, 60) };
            restrictedControl2 = new GroupBox { Location = new Point(300, 64), Size = new Size(270, 60) };
            restrictedControl3 = new GroupBox { Location = new Point(300, 128), Size = new Size(270, 60) };
            restrictedControl4 = new GroupBox { Location = new Point(300, 192), Size = new Size(270, 60) };
            restrictedControl5 = new GroupBox { Location = new Point(300, 256), Size = new Size(270, 60) };
            restrictedControl6 = new CheckBox { Location = new Point(12, 440), AutoSize = true };

            // The persisted options: the date box is a text box, the other values are check boxes; the rest are labels.
            control29 = new TextBox { Size = new Size(120, 20) };
            control37 = new CheckBox(); control03 = new CheckBox(); control04 = new CheckBox(); control09 = new CheckBox();
            control08 = new CheckBox(); control07 = new CheckBox(); control06 = new CheckBox(); control16 = new CheckBox();
            control15 = new CheckBox(); control24 = new CheckBox(); control27 = new CheckBox(); control26 = new CheckBox();
            control25 = new CheckBox(); control36 = new CheckBox(); control35 = new CheckBox(); control41 = new CheckBox();
            control05 = new Label(); control10 = new Label(); control11 = new Label(); control12 = new Label();
            control13 = new Label(); control14 = new Label(); control17 = new Label(); control18 = new Label();
            control19 = new Label(); control20 = new Label(); control21 = new Label(); control22 = new Label();
            control23 = new Label(); control28 = new Label(); control30 = new Label(); control31 = new Label();
            control32 = new Label(); control33 = new Label(); control34 = new Label(); control39 = new Label();
            control40 = new Label(); control42 = new Label(); control43 = new Label();
            Control[] options = { (Control)control29, (Control)control37, (Control)control03, (Control)control04,
                (Control)control09, (Control)control08, (Control)control07, (Control)control06, (Control)control16,
                (Control)control15, (Control)control24, (Control)control27, (Control)control26, (Control)control25,
                (Control)control36, (Control)control35, (Control)control41 };
            for (int i = 0; i < options.Length; i++)
            {
                options[i].Location = new Point(8, 4 + 18 * i);
                if (options[i] is CheckBox)
                {
                    ((CheckBox)options[i]).AutoSize = true;
                }
                ((Control)control38).Controls.Add(options[i]);
            }
            Control[] notes = { (Control)control05, (Control)control10, (Control)control11, (Control)control12,
                (Control)control13, (Control)control14, (Control)control17, (Control)control18, (Control)control19,
                (Control)control20, (Control)control21, (Control)control22, (Control)control23, (Control)control28,
                (Control)control30, (Control)control31, (Control)control32, (Control)control33, (Control)control34,
                (Control)control39, (Control)control40, (Control)control42, (Control)control43 };
            Control[] groups = { (Control)restrictedControl1, (Control)restrictedControl2, (Control)restrictedControl3,
                (Control)restrictedControl4, (Control)restrictedControl5 };
            for (int i = 0; i < notes.Length; i++)
            {
                ((Label)notes[i]).AutoSize = true;
                notes[i].Location = new Point(8, 16 + 20 * (i / 5));
                groups[i % 5].Controls.Add(notes[i]);
            }
            ((Control)contentPanel).Controls.Add((Control)control38);
            ((Control)contentPanel).Controls.AddRange(groups);
            ((Control)firstTabPage).Controls.Add((Control)contentPanel);
            ((TabControl)settingsTabControl).TabPages.Add((TabPage)firstTabPage);
            ((TabControl)settingsTabControl).TabPages.Add((TabPage)secondTabPage);

            ((Control)columnComboBox).TextChanged += columnComboBox_TextChanged;
            ((LinkLabel)control01).LinkClicked += helpLinkLabel_LinkClicked;
            ((LinkLabel)control02).LinkClicked += copyColumnsLinkLabel_LinkClicked;
            ((TabControl)settingsTabControl).SelectedIndexChanged += settingsTabControl_SelectedIndexChanged;
            Controls.AddRange(new[] { (Control)columnLabel, (Control)columnComboBox, (Control)control01, (Control)control02,
                (Control)optionCheckBox, (Control)settingsTabControl, (Control)restrictedControl6 });
            ClientSize = new Size(624, 470);
            Load += ColumnSettingsForm_Load;
            FormClosing += ColumnSettingsForm_FormClosing;
        }

        /// <summary>
        /// Puts the loaded texts on the form and its controls, in the order the fields are declared: the caption first,
        /// then each control that shows a text. Texts beyond the controls are not shown.
        /// </summary>
        private void ApplyTexts()
        {
            object[] texts = { text01, text02, text03, text04, text05, text06, text07, text08, text09, text10, text11,
                text12, text13, text14, text15, text16, text17, text18, text19, text20, text21, text22, text23, text24,
                text25, text26, text27, text28, text29, text30, text31, text32, text33, text34, text35, text36, text37,
                text38, text39, text40, text41, text42, text43, text44, text45, text46, text47, text48, text49, text50,
                text51, text52, text53, text54, text55, text56, text57, text58, text59, text60, text61, text62, text63 };
            object[] targets = { this, restrictedControl1, control01, control02, control03, control04, control05, control06,
                control07, control08, restrictedControl2, restrictedControl3, control09, optionCheckBox, firstTabPage,
                columnLabel, control11, control12, control13, control14, restrictedControl4, control15, control16, control17,
                control18, control19, control20, control21, control22, control23, control24, control25, control26, control27,
                restrictedControl5, control28, control30, control31, control32, control33, control34, control35, control36,
                control37, secondTabPage, control39, restrictedControl6, control40, control41, control42, control43 };
            for (int i = 0; i < targets.Length && i < texts.Length; i++)
            {
                ((Control)targets[i]).Text = (string)texts[i];
            }
        }

        /// <summary>
        /// Makes the named column the form's column: the drop-down shows it and the grid's current cell moves into it.
        /// A name the grid does not hold (partial typed input, or an empty name) changes nothing.
        /// </summary>
        private void SelectColumn(string name)
        {
            DataGridView grid = (DataGridView)sourceGrid;
            if (grid == null || string.IsNullOrEmpty(name) || !grid.Columns.Contains(name))
            {
                return;
            }
            columnName = name;
            ComboBox combo = (ComboBox)columnComboBox;
            if (combo.Text != name)
            {
                combo.SelectedItem = name;
            }
            DataGridViewColumn column = grid.Columns[name];
            if (column.Visible && grid.CurrentCell != null && grid.CurrentCell.ColumnIndex != column.Index)
            {
                grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells[column.Index];
            }
        }
    }
}
