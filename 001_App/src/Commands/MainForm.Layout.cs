using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commands
{
    // The form's layout, missing from the file: written from what its own code uses. The ten setting controls (check
    // boxes, in GetSettingControls' order) stand in one column; their states are read back from settingsSection when
    // the form loads and written there when it closes (MainForm_FormClosing). Below them the help link and the close
    // button.
    internal partial class MainForm : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new FlowLayoutPanel();
            layoutControl2 = new LinkLabel();
            closeButton = new Button();
            settingControl1 = new CheckBox();
            settingControl2 = new CheckBox();
            settingControl3 = new CheckBox();
            settingControl4 = new CheckBox();
            settingControl5 = new CheckBox();
            settingControl6 = new CheckBox();
            settingControl7 = new CheckBox();
            settingControl8 = new CheckBox();
            settingControl9 = new CheckBox();
            settingControl10 = new CheckBox();
            SuspendLayout();

            FlowLayoutPanel panel = (FlowLayoutPanel)layoutControl1;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            panel.Dock = DockStyle.Fill;
            panel.Padding = new Padding(spacing);
            object[] texts = { resourceText6, resourceText7, resourceText8, resourceText9, resourceText10, resourceText11,
                resourceText12, resourceText13, resourceText14, resourceText15 };
            Control[] settings = GetSettingControls();
            for (int i = 0; i < settings.Length; i++)
            {
                settings[i].Name = "settingControl" + (i + 1);
                settings[i].Text = (string)texts[i];
                settings[i].Width = contentWidth;
                panel.Controls.Add(settings[i]);
            }

            LinkLabel helpLink = (LinkLabel)layoutControl2;
            helpLink.Name = "helpLink";
            helpLink.Text = (string)resourceText16;
            helpLink.LinkClicked += helpLink_LinkClicked;
            panel.Controls.Add(helpLink);

            Button close = (Button)closeButton;
            close.Name = "closeButton";
            close.Text = (string)resourceText17;
            close.Click += (sender, e) => Close();
            panel.Controls.Add(close);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(panelWidth, 420);
            Controls.Add(panel);
            Name = "MainForm";
            Text = (string)resourceText1;
            Load += (sender, e) => SettingsStore.SettingsManager.CountMatchingItems(GetSettingControls(), settingsSection);
            FormClosing += MainForm_FormClosing;
            ResumeLayout(false);
        }
    }
}
