namespace MaterialPropertyTool
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using AuthorPanelTools;
    using MaterialAppearance;
    using SolidWorks.Interop.sldworks;

    // The layout, the Load step and the per-model pass of MaterialForm: in no file, written from the form's fields and
    // handlers and from the same family's layer tool (AuthorPptAddin.AuthorPptForm: colour radios, custom-colour panel
    // with its link, option boxes, run/remove buttons, the progress panel on the right).
    internal partial class MaterialForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem openForm = new ToolStripMenuItem((string)message1);
            ToolStripMenuItem openOtherForm = new ToolStripMenuItem((string)message2);
            menu.Items.AddRange(new ToolStripItem[] { openForm, openOtherForm });
            otherControl1 = menu; otherControl2 = openForm; otherControl3 = openOtherForm;
            GroupBox modeGroup = new GroupBox { Text = (string)message3, Location = new Point(8, 30), Size = new Size(300, 124) };
            modeRadio1 = new RadioButton { Name = "modeRadio1", Text = (string)text1, Location = new Point(10, 20), AutoSize = true };
            modeRadio2 = new RadioButton { Name = "modeRadio2", Text = (string)text2, Location = new Point(10, 44), AutoSize = true, Checked = true };
            modeRadio3 = new RadioButton { Name = "modeRadio3", Text = (string)text3, Location = new Point(10, 68), AutoSize = true };
            modeRadio4 = new RadioButton { Name = "modeRadio4", Text = (string)text4, Location = new Point(10, 92), AutoSize = true };
            modeGroup.Controls.AddRange(new Control[] { modeRadio1, modeRadio2, modeRadio3, modeRadio4 });
            GroupBox colourGroup = new GroupBox { Text = (string)message4, Location = new Point(8, 158), Size = new Size(300, 110) };
            skipRandomColorsRadio = new RadioButton { Name = "skipRandomColorsRadio", Text = (string)text5, Location = new Point(10, 20), AutoSize = true, Checked = true };
            optionRadio = new RadioButton { Name = "optionRadio", Text = (string)text6, Location = new Point(10, 44), AutoSize = true };
            dependentControl = new Panel { Location = new Point(28, 66), Size = new Size(260, 36), Enabled = false };
            LinkLabel colorLink = new LinkLabel { Text = (string)message5, Location = new Point(0, 8), AutoSize = true };
            dependentControl.Controls.Add(colorLink);
            colourGroup.Controls.AddRange(new Control[] { skipRandomColorsRadio, optionRadio, dependentControl });
            GroupBox optionGroup = new GroupBox { Text = (string)message6, Location = new Point(8, 272), Size = new Size(300, 150) };
            loadedCheckBox = new CheckBox { Name = "loadedCheckBox", Text = (string)text7, Location = new Point(10, 20), AutoSize = true, Checked = true };
            lockCheckBox = new CheckBox { Name = "lockCheckBox", Text = (string)text8, Location = new Point(10, 44), AutoSize = true };
            selectionCheckBox = new CheckBox { Name = "selectionCheckBox", Text = (string)message7, Location = new Point(10, 68), AutoSize = true };
            initializedCheckBox = new CheckBox { Name = "initializedCheckBox", Text = (string)message8, Location = new Point(10, 92), AutoSize = true, Checked = true };
            extraSettingControl = new CheckBox { Name = "extraSettingControl", Text = (string)message9, Location = new Point(10, 116), AutoSize = true };
            optionGroup.Controls.AddRange(new Control[] { loadedCheckBox, lockCheckBox, selectionCheckBox, initializedCheckBox, extraSettingControl });
            otherControl4 = modeGroup; otherControl5 = colourGroup; otherControl6 = optionGroup;
            runButton = new Button { Name = "runButton", Text = (string)message10, Location = new Point(8, 430), Size = new Size(96, 28), UseVisualStyleBackColor = true };
            clearButton = new Button { Name = "clearButton", Text = (string)message11, Location = new Point(110, 430), Size = new Size(96, 28), UseVisualStyleBackColor = true };
            GroupBox hostGroup = new GroupBox { Text = (string)message12, Location = new Point(316, 30), Size = new Size(320, 428), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            otherControl7 = hostGroup;
            openForm.Click += OpenFormItem_Click;
            openOtherForm.Click += OpenOtherFormItem_Click;
            optionRadio.CheckedChanged += OptionRadio_CheckedChanged;
            colorLink.LinkClicked += ColorLink_LinkClicked;
            runButton.Click += ApplyButton_Click;
            clearButton.Click += ApplyButton_Click;
            Controls.AddRange(new Control[] { modeGroup, colourGroup, optionGroup, runButton, clearButton, hostGroup, menu });
            MainMenuStrip = menu;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(644, 466);
            Name = "MaterialForm";
            Text = (string)captionText;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += MaterialForm_FormClosing;
            Load += MaterialForm_Load;
        }

        /// <summary>Creates the progress panel (mode stateValue) and shows it inside the form.</summary>
        private void MaterialForm_Load(object sender, EventArgs e)
        {
            progressDialog = new ProgressDialog(stateValue.ToString(), this);
            progressDialog.HostPanel.Parent = (Control)otherControl7;
            progressDialog.HostPanel.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The pass the progress panel runs on each model (inferred: no file holds it): the model's values are captured,
        /// then the mode chosen by retryLimit colours or clears (1) the whole model, (2) the bodies, those of the body
        /// folders first and else all visible solid bodies, (3) the features, (4) the faces. Modes 2-4 need a part.
        /// Returns "" when done, else the message for a document it cannot work on.
        /// </summary>
        private string ProcessModel(ModelDoc2 model, bool single)
        {
            MaterialColorPalette settings = (MaterialColorPalette)palette;
            if (model == null || settings.retryLimit != 1 && model.GetType() != 1)
            {
                return (string)message13;
            }
            settings.CaptureMaterialValues(model);
            switch (settings.retryLimit)
            {
                case 1: ApplyToModel(model); break;
                case 2: if (ApplyToFeatureBodies(model) == 0) { ApplyToBodies(model); } break;
                case 3: ApplyToFeatures(model); break;
                default: ApplyToFaces(model); break;
            }
            return "";
        }
    }
}
