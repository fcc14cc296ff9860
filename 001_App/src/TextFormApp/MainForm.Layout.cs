using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TextFormApp
{
    // The form's constructor and layout, written from the fields and handlers the form's code uses: the code/grade
    // box (titleControl), the size box (subtitleControl), the two limit boxes, a code label that is clicked or hovered,
    // the calculate button, and the formatter and table-query prefix the lookup reads (as ToolbarReports.MainForm
    // builds them: program folder + table part).
    partial class MainForm
    {
        internal MainForm()
        {
            numberFormatter = new TextFileTools.TextHelpers2();
            InitializeComponent();
            queryPrefix = AppStorage.UserDataStore.GetExecutableFolder() + GetResourceString(32624);
        }

        private void InitializeComponent()
        {
            components = new Container();
            Panel host = new Panel { Location = new Point(0, 0), Size = new Size(300, 170) };
            hostControl = host;
            SharedState = host;
            titleControl = new TextBox { Location = new Point(12, 12), Size = new Size(80, 21) };
            subtitleControl = new TextBox { Location = new Point(100, 12), Size = new Size(80, 21) };
            TextBox upper = new TextBox { Location = new Point(12, 40), Size = new Size(80, 21) };
            TextBox lower = new TextBox { Location = new Point(100, 40), Size = new Size(80, 21) };
            upper.TextChanged += OnValueTextChanged;
            lower.TextChanged += OnValueTextChanged;
            errorText2Control = upper;
            statusText2Control = lower;
            Label codeLabel = new Label { Location = new Point(12, 70), AutoSize = true, BackColor = SystemColors.Control };
            codeLabel.Click += OnLabelClick;
            codeLabel.MouseEnter += OnLabelMouseEnter;
            codeLabel.MouseLeave += OnLabelMouseLeave;
            control1 = codeLabel;
            Button calculate = new Button { Text = "=", Location = new Point(190, 10), Size = new Size(90, 25) };
            calculate.Click += OnCalculateClick;
            control2 = calculate;
            host.Controls.AddRange(new Control[] { (Control)titleControl, (Control)subtitleControl, upper, lower, codeLabel, calculate });
            Controls.Add(host);
            ClientSize = new Size(300, 170);
            Shown += OnShown;
        }
    }
}
