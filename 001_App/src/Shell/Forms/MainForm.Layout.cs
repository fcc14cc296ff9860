// Layout of the display options dialog and its OK handler (absent from the first commit), written from the fields and
// the helpers the form's code holds (GetDefaultSettings, SetShowGcd, SetDecimals, SaveSettings, ValuesEqual).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Shell.Forms
{
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            GroupBox modes = new GroupBox { Name = "groupMode", Location = new Point(12, 12), Size = new Size(150, 110), Text = (string)resourceText1 };
            RadioButton mode1 = new RadioButton { Name = "radioMode1", AutoSize = true, Location = new Point(12, 22), Text = (string)resourceText2, Checked = true };
            RadioButton mode2 = new RadioButton { Name = "radioMode2", AutoSize = true, Location = new Point(12, 50), Text = (string)resourceText3 };
            RadioButton mode3 = new RadioButton { Name = "radioMode3", AutoSize = true, Location = new Point(12, 78), Text = (string)resourceText4 };
            modes.Controls.AddRange(new Control[] { mode1, mode2, mode3 });
            CheckBox first = new CheckBox { Name = "checkFirstOption", AutoSize = true, Location = new Point(176, 20), Text = (string)resourceText5, Checked = true };
            CheckBox second = new CheckBox { Name = "checkSecondOption", AutoSize = true, Location = new Point(176, 46), Text = (string)resourceText6, Checked = true };
            CheckBox cache = new CheckBox { Name = "checkCache", AutoSize = true, Location = new Point(176, 72), Text = (string)resourceText7, Checked = true };
            CheckBox flag = new CheckBox { Name = "checkFlag", AutoSize = true, Location = new Point(176, 98), Text = (string)resourceText8 };
            Label decimalsLabel = new Label { Name = "labelDecimals", AutoSize = true, Location = new Point(12, 136), Text = (string)resourceText9 };
            ComboBox decimals = new ComboBox { Name = "comboDecimals", Location = new Point(100, 132), Size = new Size(60, 20), FormattingEnabled = true };
            AddItemRange(GetItems(decimals), new object[] { "0", "1", "2", "3", "4", "5", "6" });
            Button ok = new Button { Name = "buttonOk", Location = new Point(176, 166), Size = new Size(75, 26), Text = (string)resourceText10 };
            Button cancel = new Button { Name = "buttonCancel", Location = new Point(257, 166), Size = new Size(75, 26), Text = (string)resourceText11, DialogResult = DialogResult.Cancel };
            ok.Click += OnOkClick;
            SuspendLayout();
            Controls.AddRange(new Control[] { modes, first, second, cache, flag, decimalsLabel, decimals, ok, cancel });
            radioMode1 = mode1; radioMode2 = mode2; radioMode3 = mode3;
            checkFirstOption = first; checkSecondOption = second; checkCache = cache; checkFlag = flag;
            stateLabel = decimals;
            control01 = ok; control02 = cancel; control03 = modes; control04 = decimalsLabel;
            CancelButton = cancel;
            ClientSize = new Size(344, 204);
            MaximizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = (string)resourceText12;
            Load += OnFormLoad;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Saves the display options: the fit flag and the decimals to Settings.Default, the check boxes and mode radios
        /// under the same key the constructor restores them from; then reads the choices back into the fields.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            try
            {
                object settings = GetDefaultSettings();
                SetShowGcd(settings, IsChecked(checkFlag));
                SetDecimals(settings, ParseShort(GetText(stateLabel)));
                SaveSettings(settings);
                ValuesEqual(GetOptionControls(), GetResourceObject(163914));
                IsFirstOptionOn = IsChecked(checkFirstOption);
                IsCacheEnabled = IsChecked(checkCache);
                IsSecondOptionOn = IsChecked(checkSecondOption);
                SelectedMode = IsRadioChecked(radioMode3) ? 3 : IsRadioChecked(radioMode2) ? 2 : 1;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ReportError(GetExceptionMessage(ex));
            }
        }
    }
}
