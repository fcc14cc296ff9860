// SheetSetupForm's layout and its five actions, in no file of the first commit: written from the fields the form's
// code reads (their control types from the wrappers they go through), its handlers, and the tool-host panel it
// builds on Load (ToolbarForm.ConfigureButton with a per-document action). Captions are the form's resource texts
// (placeholders). Actions: 1 QR code in the sheet format, 2 QR code on the sheet, 3 text note on the sheet,
// 4 text note in the sheet format (behind the sheet), 5 page numbers (InitialPageIndex on, PageDigitCount digits).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SheetNaming;

namespace SheetSetup
{
    internal partial class SheetSetupForm
    {
        private void InitializeComponent(Form form)
        {
            components = new Container();
            SuspendLayout();
            ClientSize = new Size(760, 560);
            StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            toolbarHostPanel = new Panel { Dock = DockStyle.Right, Width = 380 };
            tabControl = new TabControl { Dock = DockStyle.Left, Width = 380 };
            TabPage textPage = new TabPage((string)resourceText01), qrPage = new TabPage((string)resourceText02);
            sheetNamesTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Width = 340, Height = 80 };
            outputTextBox = new TextBox { Width = 340 };
            spacingTextBox = new TextBox { Text = "25", Width = 80 };
            scaleToleranceNumeric = Number(0, 1000, 5); positionToleranceNumeric = Number(0, 1000, 5);
            scaleNumeric = Number(1, 40, 6); versionNumeric = Number(1, 40, 3);
            encodeModeTextBox = Choice(0x240A4, 0x240A4, 0x240B0, 0x240CC);
            errorCorrectionTextBox = Choice(0x24130, 0x2412A, 0x1D0C6, 0x24130, 0x24136);
            encodingTextBox = Choice(0x24054, 0x24054, 0x22CC, 0x24062);
            control27 = Radio(resourceText03, false); allSheetsRadio = Radio(resourceText04, true); control15 = Radio(resourceText05, false);
            pageDigitsOneRadio = Radio(resourceText06, false); pageDigitsTwoRadio = Radio(resourceText07, false);
            control10 = Radio(resourceText08, true); pageDigitsFourRadio = Radio(resourceText09, false);
            defaultNamingRadio = Radio(resourceText10, true); control29 = Radio(resourceText11, false);
            showHiddenPagesCheckBox = new CheckBox { Text = (string)resourceText12, AutoSize = true };
            control01 = Press(resourceText13, actionOneButton_Click); control02 = Press(resourceText14, actionTwoButton_Click);
            control03 = Press(resourceText15, actionThreeButton_Click); control04 = Press(resourceText16, actionFourButton_Click);
            control05 = Press(resourceText17, actionFiveButton_Click);
            control06 = new LinkLabel { Text = (string)resourceText18, AutoSize = true };
            control06.LinkClicked += fontColorLink_LinkClicked;
            options.Controls.AddRange(new Control[] { sheetNamesTextBox, outputTextBox, Group(control27, allSheetsRadio, control15), spacingTextBox,
                scaleToleranceNumeric, positionToleranceNumeric, Group(pageDigitsOneRadio, pageDigitsTwoRadio, control10, pageDigitsFourRadio),
                Group(defaultNamingRadio, control29), showHiddenPagesCheckBox, control06, control01, control02, control03, control04, control05 });
            textPage.Controls.Add(options);
            FlowLayoutPanel qr = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            qr.Controls.AddRange(new Control[] { scaleNumeric, versionNumeric, encodeModeTextBox, errorCorrectionTextBox, encodingTextBox });
            qrPage.Controls.Add(qr);
            tabControl.TabPages.Add(textPage); tabControl.TabPages.Add(qrPage);
            Controls.Add(toolbarHostPanel);
            Controls.Add(tabControl);
            Load += SheetSetupForm_Load;
            FormClosing += SheetSetupForm_FormClosing;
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

        /// <summary>Shows the form's caption (restoring the stored control values follows in the constructor).</summary>
        private void LoadFormState()
        {
            Text = (string)resourceText19;
        }

        /// <summary>Reads the dialog into the writer and processor and runs action n (1 to 5) over the tool panel's documents.</summary>
        private void Action(int n)
        {
            if (!GetStatusFlag())
                return;
            // Every action but the page numbers writes the text box's content: an empty box is refused.
            if (n != 5 && GetTextLength(GetControlText(sheetNamesTextBox)) == 0)
            {
                ShowMessage(messageText01, Text);
                FocusControl(sheetNamesTextBox);
                return;
            }
            EventArgsHolder.QrCodeBuilder writer = (EventArgsHolder.QrCodeBuilder)qrCodeWriter;
            SheetProcessor processor = (SheetProcessor)sheetProcessor;
            ReadSettingsInto(ref writer, ref processor);
            ApplySheetTemplate(processor, writer);
            Button[] buttons = { control01, control02, control03, control04, control05 };
            ShowOptionDialog(toolbarForm, null, buttons[n - 1], new SwToolbarForms.ToolbarForm.MenuItemPredicate((model, single) => StampDocument(n, model)), null);
        }

        /// <summary>Action n on every sheet of one drawing, then rebuild and save; the result text is empty when it went well.</summary>
        private string StampDocument(int n, ModelDoc2 model)
        {
            DrawingDoc drawing = model as DrawingDoc;
            if (drawing == null)
                return (string)messageText02;
            SheetProcessor processor = (SheetProcessor)sheetProcessor;
            Telemetry.SampleRecord record = new Telemetry.SampleRecord();
            string active = ((Sheet)drawing.GetCurrentSheet()).GetName();
            string[] names = (string[])drawing.GetSheetNames();
            for (int i = 0; i < names.Length; i++)
            {
                drawing.ActivateSheet(names[i]);
                Sheet sheet = (Sheet)drawing.GetCurrentSheet();
                double[] size = (double[])sheet.GetProperties2();
                double x = processor.SpacingFactor, y = processor.SpacingFactor;
                if (n == 1)
                    BuildSheetFormat(processor, model, sheet, record);
                else if (n == 2)
                    BuildSheetView(processor, model, record, BuildSheetTable(processor, model, sheet));
                else if (n == 3 || n == 4)
                    CreateDrawingView(fontColorSettings, model, drawing, BuildSheetTable(processor, model, sheet), x, y, n == 3);
                else
                    CreateDrawingView(fontColorSettings, model, drawing, (processor.InitialPageIndex + i).ToString().PadLeft(processor.PageDigitCount, '0'), size[5] - x, y, true);
            }
            drawing.ActivateSheet(active);
            RebuildModel(model);
            SaveModel(model);
            return "";
        }
    }
}
