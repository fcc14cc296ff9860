using System.Windows.Forms;

namespace FormsApp2
{
    partial class MainForm
    {
        /// <summary>
        /// The form's layout (its InitializeComponent), written from the fields and
        /// handlers of MainForm.cs: default folder, custom-property entries, three scaled values and the multiplier.
        /// </summary>
        private void InitializeComponent()
        {
            TextBox path = new TextBox { Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(260, 20) };
            Button browse = new Button { Text = "...", Location = new System.Drawing.Point(376, 10), Size = new System.Drawing.Size(30, 23) };
            Label pathLabel = new Label { Text = (string)text4, Location = new System.Drawing.Point(12, 15), Size = new System.Drawing.Size(95, 17) };
            CheckBox properties = new CheckBox { Text = (string)text5, Location = new System.Drawing.Point(12, 44), Size = new System.Drawing.Size(200, 20) };
            TextBox propertiesBox = new TextBox { Location = new System.Drawing.Point(12, 68), Size = new System.Drawing.Size(394, 40), Multiline = true };
            CheckBox multiplier = new CheckBox { Text = (string)text6, Location = new System.Drawing.Point(12, 116), Size = new System.Drawing.Size(200, 20) };
            Panel panel = new Panel { Location = new System.Drawing.Point(12, 140), Size = new System.Drawing.Size(394, 30) };
            NumericUpDown multiplierValue = new NumericUpDown { Location = new System.Drawing.Point(98, 4), Size = new System.Drawing.Size(90, 20), Maximum = 1000000m, Value = 1000m };
            Label multiplierLabel = new Label { Text = (string)text7, Location = new System.Drawing.Point(0, 6), Size = new System.Drawing.Size(95, 17) };
            NumericUpDown first = new NumericUpDown { Location = new System.Drawing.Point(110, 180), Size = new System.Drawing.Size(90, 20), Maximum = 1000000m, Value = 10m };
            NumericUpDown second = new NumericUpDown { Location = new System.Drawing.Point(110, 206), Size = new System.Drawing.Size(90, 20), Maximum = 1000000m, Value = 10m };
            NumericUpDown third = new NumericUpDown { Location = new System.Drawing.Point(110, 232), Size = new System.Drawing.Size(90, 20), Maximum = 1000000m, Value = 10m };
            Label firstLabel = new Label { Text = (string)text8, Location = new System.Drawing.Point(12, 182), Size = new System.Drawing.Size(95, 17) };
            Label secondLabel = new Label { Text = (string)text9, Location = new System.Drawing.Point(12, 208), Size = new System.Drawing.Size(95, 17) };
            Label thirdLabel = new Label { Text = (string)text10, Location = new System.Drawing.Point(12, 234), Size = new System.Drawing.Size(95, 17) };
            Label dimensionLabel = new Label { Text = (string)text11, Location = new System.Drawing.Point(210, 182), Size = new System.Drawing.Size(196, 17), Cursor = Cursors.Hand };
            CheckBox check1 = new CheckBox { Text = (string)text12, Location = new System.Drawing.Point(12, 262), Size = new System.Drawing.Size(194, 20) };
            CheckBox check2 = new CheckBox { Text = (string)text13, Location = new System.Drawing.Point(212, 262), Size = new System.Drawing.Size(194, 20) };
            CheckBox check3 = new CheckBox { Text = (string)text14, Location = new System.Drawing.Point(12, 286), Size = new System.Drawing.Size(194, 20) };
            CheckBox check4 = new CheckBox { Text = (string)text15, Location = new System.Drawing.Point(212, 286), Size = new System.Drawing.Size(194, 20), Checked = option4 };
            CheckBox check5 = new CheckBox { Text = (string)text16, Location = new System.Drawing.Point(12, 310), Size = new System.Drawing.Size(194, 20) };
            Button apply = new Button { Text = (string)text2, Location = new System.Drawing.Point(250, 340), Size = new System.Drawing.Size(75, 23) };
            Button cancel = new Button { Text = (string)text3, Location = new System.Drawing.Point(331, 340), Size = new System.Drawing.Size(75, 23) };

            pathTextBox = path;
            control3 = browse;
            control4 = pathLabel;
            propertiesCheckBox = properties;
            propertiesTextBox = propertiesBox;
            multiplierCheckBox = multiplier;
            multiplierPanel = panel;
            multiplierNumeric = multiplierValue;
            control5 = multiplierLabel;
            firstNumeric = first;
            secondNumeric = second;
            thirdNumeric = third;
            control6 = firstLabel;
            control7 = secondLabel;
            control8 = thirdLabel;
            control9 = dimensionLabel;
            optionCheckBox1 = check1;
            optionCheckBox2 = check2;
            optionCheckBox3 = check3;
            optionCheckBox4 = check4;
            optionCheckBox5 = check5;
            control1 = apply;
            control2 = cancel;

            properties.Checked = useProperties;
            propertiesBox.Text = (string)propertiesText;
            browse.Click += browseButton_Click;
            properties.CheckedChanged += propertiesCheckBox_CheckedChanged;
            multiplier.CheckedChanged += multiplierCheckBox_CheckedChanged;
            dimensionLabel.MouseClick += dimensionLabel_MouseClick;
            apply.Click += applyButton_Click;
            cancel.Click += cancelButton_Click;

            SuspendLayout();
            panel.Controls.Add(multiplierLabel);
            panel.Controls.Add(multiplierValue);
            Controls.AddRange(new Control[] { pathLabel, path, browse, properties, propertiesBox, multiplier, panel, firstLabel, first,
                secondLabel, second, thirdLabel, third, dimensionLabel, check1, check2, check3, check4, check5, apply, cancel });
            ClientSize = new System.Drawing.Size(418, 375);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = (string)text1;
            Load += MainForm_Load;
            FormClosing += MainForm_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
