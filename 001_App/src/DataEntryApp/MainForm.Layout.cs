// The entry panel's missing pieces, written from what MainForm.cs uses: the constructor, the
// layout (the panel a host takes from SharedState, the size/fit/limit boxes, the fit labels) and
// the fit-label click handler, which follows the same family's ConfigEditor.MainForm.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataEntryApp
{
    internal partial class MainForm
    {
        /// <summary>The fits offered as labels; a click looks up that fit's limits.</summary>
        private static readonly string[] FitNames = { "h6", "h7", "h9", "g6", "f7", "js6", "k6", "n6", "p6", "s6", "u6" };

        internal MainForm()
        {
            InitializeComponent();
            // The fit tables are files in the program folder.
            tablePathPrefix = GetExecutableFolder();
        }

        private void InitializeComponent()
        {
            Panel panel = new Panel { Name = "SharedState", Size = new Size(330, 190), BackColor = GetAliceBlueColor() };
            SuspendControlLayout(this);
            codeTextBox = AddBox(panel, "codeTextBox", 10, 10, false);
            nameTextBox = AddBox(panel, "nameTextBox", 120, 10, false);
            pathTextBox = AddBox(panel, "pathTextBox", 10, 40, true);
            titleTextBox = AddBox(panel, "titleTextBox", 120, 40, true);
            Button lookupButton = new Button { Name = "lookupButton", Text = "=", Location = new Point(230, 8), Size = new Size(40, 23) };
            AddClickHandler(lookupButton, new EventHandler(OnShortcutInvoked));
            Button applyButton = new Button { Name = "applyButton", Text = ">>", Location = new Point(280, 8), Size = new Size(40, 23) };
            AddClickHandler(applyButton, new EventHandler(ClickFormButtons));
            panel.Controls.Add(lookupButton);
            panel.Controls.Add(applyButton);
            for (int i = 0; i < FitNames.Length; i++)
            {
                Label label = new Label { Name = "fit" + FitNames[i], Text = FitNames[i], BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, BackColor = GetAliceBlueColor() };
                label.Location = new Point(10 + (i % 6) * 52, 80 + (i / 6) * 30);
                label.Size = new Size(48, 24);
                AddMouseEnterHandler(label, new EventHandler(OnLabelMouseEnter));
                AddMouseLeaveHandler(label, new EventHandler(OnLabelMouseLeave));
                AddClickHandler(label, new EventHandler(ApplyChanges));
                panel.Controls.Add(label);
            }
            SharedState = panel;
            hostControl = panel;
            ClientSize = panel.Size;
            Controls.Add(panel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "MainForm";
            AddLoadHandler(this, new EventHandler(OnPlaceholderEvent));
            ResumeControlLayout(this, false);
        }

        private TextBox AddBox(Panel panel, string name, int x, int y, bool prefixed)
        {
            TextBox box = new TextBox { Name = name, Location = new Point(x, y), Size = new Size(100, 21) };
            if (prefixed)
            {
                AddTextChangedHandler(box, new EventHandler(OnPrefixedTextChanged));
            }
            panel.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// A fit label was clicked (or, with a null sender, the last fit again): the limits of that fit
        /// for the size in codeTextBox are looked up and shown, the larger first, in mm. A failure is
        /// reported.
        /// </summary>
        private void ApplyChanges(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    Label label = (Label)sender;
                    SetControlText(nameTextBox, GetControlText(label));
                    ((Control)nameTextBox).BackColor = savedBackColor;
                }
                if (GetTextLength(TrimText(GetControlText(codeTextBox))) == 0 || GetTextLength(GetControlText(nameTextBox)) == 0)
                {
                    FocusControl(codeTextBox);
                    return;
                }
                string fit = (string)GetControlText(nameTextBox);
                string tableName = (string)ConcatStrings(ForwardToProxyA(ToUpperText(fit)), GetResourceString(71162));
                string[] values = FindRangeValues(tableName, (string)ForwardToProxyB(fit));
                if (values == null)
                {
                    SetControlText(pathTextBox, "");
                    SetControlText(titleTextBox, "");
                    return;
                }
                int digits = DialogService.ConnectionProvider.OgRNY27wL3k();
                double first = ToDoubleValue(values[0]);
                double second = ToDoubleValue(values[1]);
                double maximum = RoundDouble(MaxDouble(first, second) / 1000d, digits);
                double minimum = RoundDouble(MinDouble(first, second) / 1000d, digits);
                TextFileTools.TextHelpers2 formatter = new TextFileTools.TextHelpers2();
                SetControlText(pathTextBox, maximum == 0d ? GetResourceString(18348) : CalculateRoundedValue(formatter, maximum, digits));
                SetControlText(titleTextBox, minimum == 0d ? GetResourceString(18348) : CalculateRoundedValue(formatter, minimum, digits));
            }
            catch (Exception exception)
            {
                ReportError(GetExceptionMessage(exception));
            }
        }
    }
}
