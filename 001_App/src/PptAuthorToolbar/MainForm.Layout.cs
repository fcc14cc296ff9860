// MainForm's layout (InitializeFormLayout) and SelectAction, in no file of the first commit: written from the fields
// its code reads (control types from the wrappers they go through), its handlers and the progress panel it builds on
// Load, as its twin SheetSetup.SheetSetupForm. Captions are the form's resource texts (placeholders). Actions: 1 QR code
// in the sheet format, 2 QR code on the sheet, 3 text note on the sheet, 4 text note in the sheet format, 5 page numbers
// (RowStep on, Margin digits). Notes are written with the font settings of FontColorPicker (the twin's note writer).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SheetTextExport;

namespace PptAuthorToolbar
{
    internal partial class MainForm
    {
        private void InitializeFormLayout()
        {
            components = new Container();
            SuspendLayout();
            Text = (string)caption19;
            ClientSize = new Size(760, 560);
            FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            dialogHost = new Panel { Dock = DockStyle.Right, Width = 380 };
            tabControl = new TabControl { Dock = DockStyle.Left, Width = 380 };
            TabPage textPage = new TabPage((string)caption1), qrPage = new TabPage((string)caption2);
            sheetTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Width = 340, Height = 80 };
            currentSheetTextBox = new TextBox { Width = 340 };
            spacingTextBox = new TextBox { Text = "25", Width = 80 };
            toleranceInput = Number(0, 1000, 5); sizeToleranceInput = Number(0, 1000, 5);
            scaleInput = Number(1, 40, 6); versionInput = Number(1, 40, 3);
            encodeModeBox = Choice(0x240A4, 0x240A4, 0x240B0, 0x240CC);
            errorCorrectionBox = Choice(0x24130, 0x2412A, 0x1D0C6, 0x24130, 0x24136);
            encodingTextBox = Choice(0x24054, 0x24054, 0x22CC, 0x24062);
            settingControl0 = Radio(caption3, false); qrModeRadio = Radio(caption4, true); settingControl2 = Radio(caption5, false);
            marginOneRadio = Radio(caption6, false); marginTwoRadio = Radio(caption7, false);
            settingControl8 = Radio(caption8, true); marginFourRadio = Radio(caption9, false);
            templateModeRadio = Radio(caption10, true); settingControl16 = Radio(caption11, false);
            includeHiddenCheckBox = new CheckBox { Text = (string)caption12, AutoSize = true };
            formControl1 = Press(caption13, ActionOneButton_Click); formControl2 = Press(caption14, ActionTwoButton_Click);
            formControl3 = Press(caption15, ActionThreeButton_Click); formControl4 = Press(caption16, ActionFourButton_Click);
            formControl5 = Press(caption17, ActionFiveButton_Click);
            formControl6 = new LinkLabel { Text = (string)caption18, AutoSize = true };
            formControl6.LinkClicked += SettingsLink_LinkClicked;
            options.Controls.AddRange(new Control[] { sheetTextBox, currentSheetTextBox, Group(settingControl0, qrModeRadio, settingControl2), spacingTextBox,
                toleranceInput, sizeToleranceInput, Group(marginOneRadio, marginTwoRadio, settingControl8, marginFourRadio),
                Group(templateModeRadio, settingControl16), includeHiddenCheckBox, formControl6, formControl1, formControl2, formControl3, formControl4, formControl5 });
            textPage.Controls.Add(options);
            FlowLayoutPanel qr = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            qr.Controls.AddRange(new Control[] { scaleInput, versionInput, encodeModeBox, errorCorrectionBox, encodingTextBox });
            qrPage.Controls.Add(qr);
            tabControl.TabPages.Add(textPage); tabControl.TabPages.Add(qrPage);
            Controls.Add(dialogHost);
            Controls.Add(tabControl);
            Load += MainForm_Load;
            FormClosing += MainForm_FormClosing;
            ResumeLayout(false);
        }

        private static NumericUpDown Number(int min, int max, int value) { return new NumericUpDown { Minimum = min, Maximum = max, Value = value }; }

        private static ComboBox Choice(int selected, params int[] items)
        {
            ComboBox box = new ComboBox { Width = 160 };
            foreach (int id in items) box.Items.Add(StringResources.StringTable.GetString(id));
            box.Text = StringResources.StringTable.GetString(selected);
            return box;
        }

        private static RadioButton Radio(object text, bool on) { return new RadioButton { Text = (string)text, AutoSize = true, Checked = on }; }

        private static Button Press(object text, EventHandler click)
        {
            Button button = new Button { Text = (string)text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private static Control Group(params Control[] radios)
        {
            FlowLayoutPanel group = new FlowLayoutPanel { AutoSize = true };
            group.Controls.AddRange(radios);
            return group;
        }

        /// <summary>Reads the dialog into the QR builder and sheet-text processor and runs action n (1 to 5) over the panel's documents.</summary>
        private void SelectAction(int n)
        {
            if (!IsLicenseValid())
                return;
            if (n != 5 && GetStringLength(GetControlText(sheetTextBox)) == 0)
            {
                ShowMessageWithTitle(message1, Text);
                FocusControl(sheetTextBox);
                return;
            }
            EventArgsHolder.QrCodeBuilder builder = (EventArgsHolder.QrCodeBuilder)qrCodeBuilder;
            SheetTextProcessor processor = (SheetTextProcessor)sheetTextProcessor;
            ReadPageSettings(ref builder, ref processor);
            AttachHandler(processor, builder);
            Button[] buttons = { formControl1, formControl2, formControl3, formControl4, formControl5 };
            ShowSettingsPanel(progressDialog, null, buttons[n - 1], new AuthorPanelTools.ProgressDialog.ActionKind((model, single) => StampDocument(n, model)), null);
        }

        private string StampDocument(int n, ModelDoc2 model)
        {
            DrawingDoc drawing = model as DrawingDoc;
            if (drawing == null)
                return (string)message2;
            SheetTextProcessor processor = (SheetTextProcessor)sheetTextProcessor;
            SensorReadings.SensorFrame frame = new SensorReadings.SensorFrame();
            DrawingAnnotations.AnnotationBuilder writer = new FontColorPicker.FontColorForm(0).BuildSettings();
            string active = ((Sheet)drawing.GetCurrentSheet()).GetName();
            string[] names = (string[])drawing.GetSheetNames();
            for (int i = 0; i < names.Length; i++)
            {
                drawing.ActivateSheet(names[i]);
                Sheet sheet = (Sheet)drawing.GetCurrentSheet();
                double[] size = (double[])sheet.GetProperties2();
                if (n == 1)
                    ApplySheetFormat(processor, model, sheet, frame);
                else if (n == 2)
                    ExportSheet(processor, model, frame, RunSheetStep(processor, model, sheet));
                else if (n == 3 || n == 4)
                    writer.CreateAnnotation(model, drawing, (string)RunSheetStep(processor, model, sheet), processor.Spacing, processor.Spacing, n == 3);
                else
                    writer.CreateAnnotation(model, drawing, (processor.RowStep + i).ToString().PadLeft(processor.Margin, '0'), size[5] - processor.Spacing, processor.Spacing, true);
            }
            drawing.ActivateSheet(active);
            RebuildModel(model);
            SaveDocument(model);
            return "";
        }
    }
}
