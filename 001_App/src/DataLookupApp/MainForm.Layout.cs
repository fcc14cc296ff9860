// The lookup panel's missing pieces, written from what MainForm.cs uses: the constructor, the
// layout (the panel a host takes from sharedControl, the size/fit/limit boxes, the fit labels) and
// the fit-label click handler, which follows the same family's ConfigEditor.MainForm.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataLookupApp
{
    internal partial class MainForm
    {
        /// <summary>The fits offered as labels; a click looks up that fit's limits.</summary>
        private static readonly string[] FitNames = { "H6", "H7", "H8", "H9", "H11", "G7", "F8", "JS7", "K7", "N7", "P7" };

        internal MainForm()
        {
            InitializeComponent();
            // The fit tables are files in the program folder.
            dataFolder = GetDefaultContext();
        }

        /// <summary>The panel that the dimension editor hosts.</summary>
        internal object SharedControl => sharedControl;

        private void InitializeComponent()
        {
            Panel panel = new Panel();
            SuspendPanelLayout(panel);
            SuspendControlLayout(this);
            SetControlName(panel, "sharedControl");
            SetControlSize(panel, new Size(330, 190));
            SetBackColor(panel, GetAliceBlueColor());
            nameTextBox = AddBox(panel, "nameTextBox", 10, 10, false);
            pathTextBox = AddBox(panel, "pathTextBox", 120, 10, false);
            valueTextBox = AddBox(panel, "valueTextBox", 10, 40, true);
            codeTextBox = AddBox(panel, "codeTextBox", 120, 40, true);
            AddButton(panel, "lookupButton", "=", 230, new EventHandler(OnForwardClick));
            AddButton(panel, "applyButton", ">>", 280, new EventHandler(OnTriggerButtons));
            for (int i = 0; i < FitNames.Length; i++)
            {
                Label label = new Label();
                SetControlName(label, "fit" + FitNames[i]);
                SetControlText(label, FitNames[i]);
                SetLabelBorderStyle(label, BorderStyle.FixedSingle);
                SetLabelTextAlign(label, ContentAlignment.MiddleCenter);
                SetLocation(label, new Point(10 + (i % 6) * 52, 80 + (i / 6) * 30));
                SetControlSize(label, new Size(48, 24));
                SetBackColor(label, GetAliceBlueColor());
                AddMouseEnterHandler(label, new EventHandler(OnLabelMouseEnter));
                AddMouseLeaveHandler(label, new EventHandler(OnLabelMouseLeave));
                AddClickHandler(label, new EventHandler(KiNNzGY7gJf));
                AddControl(GetChildControls(panel), label);
            }
            sharedControl = panel;
            hostControl = panel;
            SetClientSize(this, new Size(330, 190));
            AddControl(GetChildControls(this), panel);
            SetFormBorderStyle(this, FormBorderStyle.FixedSingle);
            SetMaximizeBox(this, false);
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetFormName(this, "MainForm");
            AddLoadHandler(this, new EventHandler(OnFormShown));
            ResumePanelLayout(panel, false);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        private TextBox AddBox(Panel panel, string name, int x, int y, bool prefixed)
        {
            TextBox box = new TextBox();
            SetControlName(box, name);
            SetLocation(box, new Point(x, y));
            SetControlSize(box, new Size(100, 21));
            if (prefixed)
            {
                AddTextChangedHandler(box, new EventHandler(OnTextBoxTextChanged));
            }
            AddControl(GetChildControls(panel), box);
            return box;
        }

        private void AddButton(Panel panel, string name, string text, int x, EventHandler click)
        {
            Button button = new Button();
            SetControlName(button, name);
            SetControlText(button, text);
            SetLocation(button, new Point(x, 8));
            SetControlSize(button, new Size(40, 23));
            SetButtonVisualStyleBackColor(button, true);
            AddClickHandler(button, click);
            AddControl(GetChildControls(panel), button);
        }

        /// <summary>
        /// A fit label was clicked (or, with a null sender, the last fit again): the limits of that fit
        /// for the size in nameTextBox are looked up and shown, the larger first, in mm. A failure is
        /// logged.
        /// </summary>
        private void KiNNzGY7gJf(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    Label label = (Label)sender;
                    SetControlText(pathTextBox, GetControlText(label));
                    SetBackColor(pathTextBox, savedBackColor);
                }
                if (GetTextLength(TrimText(GetControlText(nameTextBox))) == 0 || GetTextLength(GetControlText(pathTextBox)) == 0)
                {
                    FocusControl(nameTextBox);
                    return;
                }
                string fit = (string)GetControlText(pathTextBox);
                string tableName = (string)ConcatStrings(WrapValue(ToUpperText(fit)), GetResourceString(71162));
                string[] values = LookupRangeValues(tableName, (string)UnwrapValue(fit));
                if (values == null)
                {
                    SetControlText(valueTextBox, "");
                    SetControlText(codeTextBox, "");
                    return;
                }
                int digits = DialogService.ConnectionProvider.OgRNY27wL3k();
                double first = ToDoubleValue(values[0]);
                double second = ToDoubleValue(values[1]);
                double maximum = RoundDouble(MaxDouble(first, second) / 1000d, digits);
                double minimum = RoundDouble(MinDouble(first, second) / 1000d, digits);
                TextFileTools.TextHelpers2 formatter = new TextFileTools.TextHelpers2();
                SetControlText(valueTextBox, maximum == 0d ? GetResourceString(18348) : CallCalculate(formatter, maximum, digits));
                SetControlText(codeTextBox, minimum == 0d ? GetResourceString(18348) : CallCalculate(formatter, minimum, digits));
            }
            catch (Exception exception)
            {
                LogError(GetExceptionMessage(exception));
            }
        }
    }
}
