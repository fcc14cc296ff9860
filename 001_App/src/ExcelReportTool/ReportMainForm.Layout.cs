// ReportMainForm's layout (InitializeComponent), in no file of the first commit: written from its fields, the control
// types its code and helpers cast them to, and its handlers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelReportTool
{
    internal partial class ReportMainForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 260, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            uiElement2 = options;
            object[] checks = { resourceText1, resourceText2, resourceText3, resourceText4, resourceText5, resourceText6, resourceText7, resourceText8, resourceText9 };
            Control[] saved = new Control[16];
            for (int i = 0; i < checks.Length; i++)
            {
                saved[i] = new CheckBox { Name = "savedControl" + (i + 1), Text = (string)checks[i], AutoSize = true };
            }
            saved[9] = new NumericUpDown { Name = "savedControl10", Minimum = 0, Maximum = 10, DecimalPlaces = 0, Value = 2 };
            saved[11] = new RadioButton { Name = "savedControl12", Text = (string)resourceText10, AutoSize = true, Checked = true };
            saved[12] = new RadioButton { Name = "savedControl13", Text = (string)resourceText11, AutoSize = true };
            saved[13] = new RadioButton { Name = "savedControl14", Text = (string)resourceText12, AutoSize = true };
            saved[14] = new ComboBox { Name = "savedControl15", FormattingEnabled = true };
            saved[15] = new ComboBox { Name = "savedControl16", FormattingEnabled = true };
            savedControl1 = saved[0]; savedControl2 = saved[1]; savedControl3 = saved[2]; savedControl4 = saved[3];
            savedControl5 = saved[4]; savedControl6 = saved[5]; savedControl7 = saved[6]; savedControl8 = saved[7];
            savedControl9 = saved[8]; savedControl10 = saved[9]; savedControl12 = saved[11]; savedControl13 = saved[12];
            savedControl14 = saved[13]; savedControl15 = saved[14]; savedControl16 = saved[15];
            TextBox dimensionText = new TextBox { Name = "dimensionTextBox", Multiline = true, ScrollBars = ScrollBars.Vertical, Size = new Size(240, 60), BorderStyle = BorderStyle.FixedSingle };
            dimensionTextBox = dimensionText;
            LinkLabel dimensionLink = new LinkLabel { Name = "dimensionLink", Text = (string)resourceText13, AutoSize = true };
            dimensionLink.LinkClicked += dimensionLink_LinkClicked;
            uiElement3 = dimensionLink;
            LinkLabel settingsLink = new LinkLabel { Name = "settingsLink", Text = (string)resourceText14, AutoSize = true };
            settingsLink.LinkClicked += settingsLink_LinkClicked;
            uiElement4 = settingsLink;
            Button runButton = new Button { Name = "runButton", Text = (string)resourceText15, Size = new Size(120, 28), UseVisualStyleBackColor = true };
            runButton.Click += StartReport;
            uiElement1 = runButton;
            foreach (Control control in saved)
            {
                if (control != null)
                {
                    options.Controls.Add(control);
                }
            }
            options.Controls.AddRange(new Control[] { dimensionLink, dimensionText, settingsLink, runButton });
            progressHost = new Panel { Name = "progressHost", Dock = DockStyle.Fill };
            Controls.Add((Control)progressHost);
            Controls.Add(options);
            Name = "ReportMainForm";
            Text = (string)resourceText16;
            ClientSize = new Size(760, 480);
            StartPosition = FormStartPosition.CenterScreen;
            Shown += OnFormShown;
            Shown += CheckAutoStart;
            FormClosing += ReportMainForm_FormClosing;
            ResumeLayout(false);
        }
    }
}
