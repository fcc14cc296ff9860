using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksPreferenceTool
{
    // The form's layout (its InitializeComponent), written from the fields and handlers the form's code uses: two mode
    // radios, each enabling its own panel of options, the legacy options panel, and the panel that takes the toolbar's
    // presentation host. Opening rebuilds the toolbar and restores the saved options; closing saves them.
    internal partial class PreferenceForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            firstModeRadio = new RadioButton { Text = text01, Location = new Point(12, 12), AutoSize = true, Checked = true };
            secondModeRadio = new RadioButton { Text = text02, Location = new Point(220, 12), AutoSize = true };
            firstModePanel = new GroupBox { Location = new Point(12, 36), Size = new Size(200, 250) };
            secondModePanel = new GroupBox { Location = new Point(220, 36), Size = new Size(200, 250) };
            legacyOptionsPanel = new GroupBox { Location = new Point(428, 36), Size = new Size(200, 250) };
            string[] texts = { text03, text04, text05, text06, text07, text08, text09, text10, text11, text12, text13, text14,
                text15, text16, text17, text18, text19, text20, text21 };
            Control[] options = new Control[19];
            for (int i = 0; i < options.Length; i++)
            {
                options[i] = new CheckBox { Text = texts[i], Location = new Point(8, 16 + 24 * (i % 9)), AutoSize = true };
                (i < 9 ? firstModePanel : i < 18 ? secondModePanel : legacyOptionsPanel).Controls.Add(options[i]);
            }
            settingControl01 = options[0]; settingControl02 = options[1]; settingControl03 = options[2];
            settingControl04 = options[3]; settingControl05 = options[4]; settingControl06 = options[5];
            settingControl07 = options[6]; settingControl08 = options[7]; settingControl09 = options[8];
            settingControl10 = options[9]; settingControl11 = options[10]; settingControl12 = options[11];
            settingControl13 = options[12]; settingControl14 = options[13]; settingControl15 = options[14];
            settingControl16 = options[15]; settingControl17 = options[16]; settingControl18 = options[17];
            settingControl19 = options[18];
            presentationParent = new Panel { Location = new Point(12, 294), Size = new Size(616, 200) };
            firstModeRadio.CheckedChanged += OnOptionChanged;
            secondModeRadio.CheckedChanged += OnOptionChanged;
            Controls.AddRange(new Control[] { firstModeRadio, secondModeRadio, firstModePanel, secondModePanel, legacyOptionsPanel, presentationParent });
            ClientSize = new Size(640, 506);
            Text = toolbarTitle;
            Load += OnExportStateChanged;
            FormClosing += OnFormClosing;
        }

        /// <summary>A mode radio changed: its panel follows it, except while saved values are being restored.</summary>
        private void OnOptionChanged(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            OnFormLoad(sender, e);
        }
    }
}
