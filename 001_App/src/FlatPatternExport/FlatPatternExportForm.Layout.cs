// Layout of FlatPatternExport.FlatPatternExportForm (no file held it), written from its typed fields and handlers: the
// saved option controls (SettingControls), the mode radio with its two groups, the dimension / weldment / report texts
// with the links that fill them, the template and export links, the progress host and the two start buttons; and
// RunExport (in no file): the progress panel runs the flat-pattern drawing of each of its parts, saved beside it
// (inferred from CreateFlatPatternDrawing and the options the helper reads).
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace FlatPatternExport
{
    internal partial class FlatPatternExportForm
    {
        private Button startButton, startOtherButton;

        private void InitializeComponent()
        {
            components = new Container();
            Control[] boxes = new Control[15];
            for (int i = 0; i < boxes.Length; i++) boxes[i] = new CheckBox { Text = LookupText(64938 + 52 * i), AutoSize = true, Location = new Point(8 + 230 * (i / 8), 8 + 24 * (i % 8)) };
            settingControl00 = boxes[0]; settingControl01 = boxes[1]; settingControl02 = boxes[2]; settingControl03 = boxes[3];
            settingControl05 = boxes[4]; settingControl07 = boxes[5]; settingControl10 = boxes[6]; settingControl11 = boxes[7];
            settingControl13 = boxes[8]; settingControl14 = boxes[9]; settingControl15 = boxes[10]; settingControl16 = boxes[11];
            settingControl17 = boxes[12]; settingControl21 = boxes[13]; groupLabel02 = boxes[14];
            groupLabel01 = new Label { Text = caption01, AutoSize = true, Location = new Point(8, 200) };
            groupValue01 = new TextBox { Location = new Point(120, 198), Size = new Size(100, 20) };
            groupLabel03 = new Label { Text = caption02, AutoSize = true, Location = new Point(238, 200) };
            groupLabel04 = new Label { Text = caption03, AutoSize = true, Location = new Point(8, 226) };
            groupValue02 = new TextBox { Location = new Point(340, 198), Size = new Size(100, 20) };
            modeRadioButton = new RadioButton { Text = caption04, AutoSize = true, Location = new Point(8, 248), Checked = true };
            modeRadioButton.CheckedChanged += ModeRadioButton_CheckedChanged;
            RadioButton alternateRadio = new RadioButton { Text = caption05, AutoSize = true, Location = new Point(8, 272) };
            layoutControl01 = alternateRadio;
            modeControl = new NumericUpDown { Location = new Point(160, 248), Size = new Size(60, 20), DecimalPlaces = 1 };
            alternateLabel = new Label { Text = caption06, AutoSize = true, Location = new Point(160, 274), Enabled = false };
            alternateControl = new NumericUpDown { Location = new Point(260, 272), Size = new Size(60, 20), Enabled = false };
            dimensionsCheckBox = new CheckBox { Text = caption07, AutoSize = true, Location = new Point(8, 300) };
            dimensionsCheckBox.MouseClick += DimensionsCheckBox_MouseClick;
            dimensionsTextBox = new TextBox { Location = new Point(8, 322), Size = new Size(210, 50), Multiline = true };
            reportCheckBox = new CheckBox { Text = caption08, AutoSize = true, Location = new Point(238, 300) };
            reportCheckBox.CheckedChanged += ReportCheckBox_CheckedChanged;
            reportTextBox = new TextBox { Location = new Point(238, 322), Size = new Size(210, 50), Multiline = true, Visible = false };
            weldmentLabel = new Label { Text = caption09, AutoSize = true, Location = new Point(8, 380) };
            weldmentTextBox = new TextBox { Location = new Point(8, 398), Size = new Size(440, 20), ReadOnly = true };
            LinkLabel report = new LinkLabel { Text = caption10, AutoSize = true, Location = new Point(8, 426) };
            report.LinkClicked += ReportLink_LinkClicked;
            LinkLabel weldment = new LinkLabel { Text = caption11, AutoSize = true, Location = new Point(90, 426) };
            weldment.LinkClicked += WeldmentLink_LinkClicked;
            LinkLabel template = new LinkLabel { Text = caption12, AutoSize = true, Location = new Point(180, 426) };
            template.LinkClicked += TemplateLink_LinkClicked;
            LinkLabel setup = new LinkLabel { Text = caption13, AutoSize = true, Location = new Point(270, 426) };
            setup.Click += SetupLink_Click;
            LinkLabel export = new LinkLabel { Text = caption14, AutoSize = true, Location = new Point(360, 426) };
            export.Click += ExportLink_Click;
            layoutControl02 = report; layoutControl03 = weldment; layoutControl04 = template; layoutControl05 = setup; layoutControl06 = export;
            startButton = new Button { Text = caption15, Location = new Point(240, 450), Size = new Size(100, 26) };
            startButton.Click += StartButton_Click;
            startOtherButton = new Button { Text = caption16, Location = new Point(348, 450), Size = new Size(100, 26) };
            startOtherButton.Click += StartOtherButton_Click;
            layoutControl07 = startButton; layoutControl08 = startOtherButton;
            progressHost = new Panel { Location = new Point(4, 482), Size = new Size(452, 150) };
            layoutControl09 = layoutControl10 = layoutControl11 = layoutControl12 = progressHost;
            Controls.AddRange(boxes);
            Controls.AddRange(new Control[] { groupLabel01, groupValue01, groupLabel03, groupLabel04, groupValue02, modeRadioButton, alternateRadio, modeControl,
                alternateLabel, alternateControl, dimensionsCheckBox, dimensionsTextBox, reportCheckBox, reportTextBox, weldmentLabel, weldmentTextBox,
                report, weldment, template, setup, export, startButton, startOtherButton, progressHost });
            ClientSize = new Size(460, 636);
            Text = caption17;
            Load += OnFormLoad;
            FormClosing += HandleFormClosing;
        }

        /// <summary>
        /// Hands the progress panel the flat-pattern drawing of each of its documents, made next to it with the form's
        /// options (inferred: no file held it). The second start button also saves the drawing in the second format.
        /// </summary>
        private void RunExport()
        {
            if (((string)bendHelper.Label ?? "").Length == 0)
            {
                MessageBox.Show(message01);
                return;
            }
            bendHelper.IsAutoFlip = dimensionsCheckBox.Checked;
            bendHelper.IsAlternateEnabled = !modeRadioButton.Checked;
            bendHelper.SkipValidation = reportCheckBox.Checked;
            bendHelper.IsInitialized = clickedButton == startOtherButton;
            progressDialog.Run(null, clickedButton, new AuthorPanelTools.ProgressDialog.ActionKind(ExportFlatPattern), null);
        }

        /// <summary>The run on one document: a part gets its flat-pattern drawing; "" when done, else message01.</summary>
        private string ExportFlatPattern(ModelDoc2 model, bool single)
        {
            if (model.GetType() != (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocPART)
            {
                return message01;
            }
            CreateFlatPatternDrawing(model, Path.ChangeExtension(model.GetPathName(), ".slddrw"));
            return "";
        }
    }
}
