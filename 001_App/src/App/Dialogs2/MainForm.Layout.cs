using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs2
{
    /// <summary>
    /// The layout of the text dialog, absent from the first commit, written from its fields and handlers:
    /// source text and title boxes with their labels, the five persisted options (the last two only where
    /// IsSupportedVersion allows), the version link, OK and Cancel.
    /// </summary>
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            control1 = new Label();
            sourceTextControl = new TextBox();
            control2 = new Label();
            titleTextControl = new TextBox();
            optionControl1 = new CheckBox();
            optionControl2 = new CheckBox();
            optionControl3 = new CheckBox();
            optionControl4 = new CheckBox();
            optionControl5 = new CheckBox();
            control3 = new LinkLabel();
            control4 = new Button();
            control5 = new Button();
            SuspendLayout();

            control1.Text = resourceText01;
            control1.Location = new Point(12, 12);
            control1.Size = new Size(120, 20);
            sourceTextControl.Name = "sourceTextControl";
            sourceTextControl.Location = new Point(136, 10);
            sourceTextControl.Size = new Size(300, 20);
            control2.Text = resourceText02;
            control2.Location = new Point(12, 40);
            control2.Size = new Size(120, 20);
            titleTextControl.Name = "titleTextControl";
            titleTextControl.Location = new Point(136, 38);
            titleTextControl.Size = new Size(300, 20);
            Control[] options = { optionControl1, optionControl2, optionControl3, optionControl4, optionControl5 };
            string[] texts = { resourceText03, resourceText04, resourceText05, resourceText06, resourceText07 };
            for (int i = 0; i < options.Length; i++)
            {
                options[i].Name = "optionControl" + (i + 1);
                options[i].Text = texts[i];
                options[i].Location = new Point(12, 70 + 24 * i);
                options[i].Size = new Size(424, 20);
                Controls.Add(options[i]);
            }
            // The two last options need the full edition on SolidWorks 2012 or later.
            bool supported = IsSupportedVersion();
            optionControl4.Enabled = supported;
            optionControl5.Enabled = supported;
            control3.Text = version.ToString();
            control3.Location = new Point(12, 200);
            control3.AutoSize = true;
            ((LinkLabel)control3).LinkClicked += new LinkLabelLinkClickedEventHandler(versionLinkLabel_LinkClicked);
            control4.Text = resourceText08;
            control4.Location = new Point(280, 196);
            control4.Size = new Size(75, 24);
            ((Button)control4).DialogResult = DialogResult.OK;
            control5.Text = resourceText09;
            control5.Location = new Point(361, 196);
            control5.Size = new Size(75, 24);
            ((Button)control5).DialogResult = DialogResult.Cancel;

            Controls.Add(control1);
            Controls.Add(sourceTextControl);
            Controls.Add(control2);
            Controls.Add(titleTextControl);
            Controls.Add(control3);
            Controls.Add(control4);
            Controls.Add(control5);
            AcceptButton = (Button)control4;
            CancelButton = (Button)control5;
            ClientSize = new Size(450, 232);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "MainForm";
            Text = resourceText10;
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
