using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksAutomation
{
    // Layout and the missing members of the helix builder, written from the form's fields, its handlers and its
    // constructor: three mode radios with their preview picture, two value/option pairs, the toggle pair with its
    // dependent boxes, the read-only pair, the input boxes, the build button and the values grid.
    partial class MainForm
    {
        private static void RegisterForm(object form) => ProcessMonitor.Utilities.AppMonitor.RegisterForm(form, true);

        /// <summary>Inferred (Recalculate of the form's copies): reads the entered pitch, turns, base and wire size (mm), lists
        /// them in the values grid and redraws the preview.</summary>
        private void UpdatePreview(bool force)
        {
            Result = ParseDouble(GetText(controlSlot044)); Depth = ParseDouble(GetText(controlSlot046));
            Base = ParseDouble(GetText(controlSlot037)); thickness = ParseDouble(GetText(controlSlot042));
            ClearGridRows(GetGridRows(ControlSlot056));
            foreach (Control box in new Control[] { controlSlot044, controlSlot046, controlSlot037, controlSlot042 }) ControlSlot056.Rows.Add(box.Name, box.Text);
            splashPicture.Invalidate();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            int y = 12;
            Panel group = null;
            void Group(int rows) { group = new Panel { Location = new Point(12, y), Size = new Size(320, rows * 24) }; Controls.Add(group); y += rows * 24 + 4; }
            RadioButton Radio(string text, EventHandler handler, int row, bool check = false) { var r = new RadioButton { AutoSize = true, Text = text, Location = new Point(0, row * 24), TabStop = true, Checked = check }; if (handler != null) r.CheckedChanged += handler; group.Controls.Add(r); return r; }
            TextBox Box(string name, int x) { var t = new TextBox { Name = name, Location = new Point(x, y - 24), Size = new Size(100, 20) }; Controls.Add(t); return t; }
            Group(3); firstModeRadio = Radio((string)textSlot000, OnModeChanged, 0, true); secondModeRadio = Radio((string)textSlot001, OnModeChanged, 1); thirdModeRadio = Radio((string)textSlot002, OnModeChanged, 2);
            // Each pair is two radios (as the second builder's pairs): the disabled one and its checked partner.
            Group(1); primaryOptionRadio = Radio((string)textSlot003, null, 0); primaryValueBox = Radio((string)textSlot017, null, 0); primaryValueBox.Left = 188;
            Group(1); secondaryOptionRadio = Radio((string)textSlot004, null, 0); secondaryValueBox = Radio((string)textSlot018, null, 0); secondaryValueBox.Left = 188;
            var toggles = new Panel { Location = new Point(12, y), Size = new Size(320, 52) };
            firstToggleRadio = new RadioButton { AutoSize = true, Text = (string)textSlot005, Location = new Point(0, 2), Checked = true };
            secondToggleRadio = new RadioButton { AutoSize = true, Text = (string)textSlot006, Location = new Point(0, 28) };
            firstDependentControl = new TextBox { Name = "firstDependentControl", Location = new Point(188, 0), Size = new Size(100, 20) };
            secondDependentControl = new TextBox { Name = "secondDependentControl", Location = new Point(188, 26), Size = new Size(100, 20), Enabled = false };
            firstToggleRadio.CheckedChanged += OnToggleCheckedChanged; secondToggleRadio.CheckedChanged += OnToggleCheckedChanged;
            toggles.Controls.AddRange(new Control[] { firstToggleRadio, secondToggleRadio, firstDependentControl, secondDependentControl });
            Controls.Add(toggles); y += 56;
            readOnlyCheckBox = new CheckBox { AutoSize = true, Text = (string)textSlot007, Location = new Point(12, y) };
            readOnlyCheckBox.CheckedChanged += OnReadOnlyCheckedChanged; Controls.Add(readOnlyCheckBox); y += 24;
            firstValueTextBox = Box("firstValueTextBox", 12); secondValueTextBox = Box("secondValueTextBox", 200);
            TextBox[] inputs = new TextBox[9];
            for (int i = 0; i < inputs.Length; i++) { y += 24; Controls.Add(new Label { AutoSize = true, Text = (string)(i % 2 == 0 ? textSlot008 : textSlot009), Location = new Point(12, y - 24) }); inputs[i] = Box("input" + i, 200); }
            controlSlot037 = inputs[0]; controlSlot042 = inputs[1]; controlSlot044 = inputs[2]; controlSlot046 = inputs[3]; controlSlot048 = inputs[4];
            controlSlot061 = inputs[5]; controlSlot067 = inputs[6]; controlSlot119 = inputs[7]; controlSlot143 = inputs[8];
            y += 4; focusTarget = controlSlot037;
            lockedControl = new Button { Text = (string)textSlot010, Location = new Point(12, y), Size = new Size(120, 26), UseVisualStyleBackColor = true };
            notePanel = new Label { AutoSize = true, ForeColor = Color.Red, Text = (string)textSlot011, Location = new Point(140, y + 6), Visible = false };
            Button build = new Button { Name = "buildButton", Text = (string)textSlot019, Location = new Point(12, y + 30), Size = new Size(120, 26), UseVisualStyleBackColor = true };
            build.Click += OnCalculateClicked; controlSlot035 = build; Controls.Add(build); y += 30;
            splashPicture = new PictureBox { Location = new Point(340, 12), Size = new Size(260, 220), SizeMode = PictureBoxSizeMode.Zoom, TabStop = false };
            splashPicture.MouseMove += OnPreviewMouseMove;
            ControlSlot056 = new DataGridView { Location = new Point(340, 240), Size = new Size(260, 180), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.AliceBlue };
            ControlSlot056.Columns.AddRange(new DataGridViewColumn[] { new DataGridViewTextBoxColumn { HeaderText = (string)textSlot012, Name = "Name" }, new DataGridViewTextBoxColumn { HeaderText = (string)textSlot013, Name = "Value" } });
            Controls.AddRange(new Control[] { lockedControl, notePanel, splashPicture, ControlSlot056 });
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(612, Math.Max(y + 40, 432));
            Name = "MainForm";
            Text = (string)textSlot014;
            Load += OnFormLoad;
            Shown += OnFocusRequested;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
