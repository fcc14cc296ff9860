using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingAutomation2
{
    // Layout of DrawingDimensionForm, written from the fields, handlers and designer helpers of DrawingDimensionForm.cs
    // (the designer part was missing). Defaults match the field defaults: gap 15 and line tolerance 5 thousandths,
    // title included, horizontal and vertical on, direction 1.
    internal partial class DrawingDimensionForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            optionsTabControl = new TabControl { Name = "optionsTabControl", Location = new Point(8, 8), Size = new Size(330, 250) };
            TabPage dimensionPage = new TabPage((string)resourceText1) { Name = "dimensionPage" };
            TabPage textPage = new TabPage((string)resourceText2) { Name = "textPage" };
            designerControl9 = dimensionPage;
            designerControl10 = textPage;
            optionsTabControl.TabPages.Add(dimensionPage);
            optionsTabControl.TabPages.Add(textPage);

            designerControl1 = new Label { Name = "gapLabel", Text = (string)resourceText3, Location = new Point(10, 12), AutoSize = true };
            gapToleranceInput = new NumericUpDown { Name = "gapToleranceInput", Location = new Point(150, 10), Maximum = 1000, Value = 15 };
            designerControl2 = new Label { Name = "layerLabel", Text = (string)resourceText4, Location = new Point(10, 42), AutoSize = true };
            layerInput = new TextBox { Name = "layerInput", Location = new Point(150, 40), Width = 120 };
            designerControl3 = new Label { Name = "annotationColorLabel", Text = (string)resourceText5, Location = new Point(10, 72), AutoSize = true };
            annotationColorCombo = new ComboBox { Name = "annotationColorCombo", Location = new Point(150, 70), Width = 120 };
            annotationColorButton = new Button { Name = "annotationColorButton", Location = new Point(275, 69), Size = new Size(30, 23), FlatStyle = FlatStyle.Flat };
            designerControl4 = new Label { Name = "lineToleranceLabel", Text = (string)resourceText6, Location = new Point(10, 102), AutoSize = true };
            lineToleranceInput = new NumericUpDown { Name = "lineToleranceInput", Location = new Point(150, 100), Maximum = 1000, Value = 5 };
            GroupBox titleGroup = new GroupBox { Name = "titleGroup", Text = (string)resourceText7, Location = new Point(10, 130), Size = new Size(300, 50) };
            designerControl5 = titleGroup;
            includeTitleRadio = new RadioButton { Name = "includeTitleRadio", Text = (string)resourceText8, Location = new Point(10, 20), Checked = true, AutoSize = true };
            titleOptionControl = new RadioButton { Name = "titleOptionControl", Text = (string)resourceText9, Location = new Point(150, 20), AutoSize = true };
            titleGroup.Controls.AddRange(new Control[] { includeTitleRadio, titleOptionControl });
            dimensionPage.Controls.AddRange(new Control[] { (Control)designerControl1, gapToleranceInput, (Control)designerControl2, layerInput,
                (Control)designerControl3, annotationColorCombo, annotationColorButton, (Control)designerControl4, lineToleranceInput, titleGroup });

            designerControl6 = new Label { Name = "fontColorLabel", Text = (string)resourceText10, Location = new Point(10, 12), AutoSize = true };
            fontColorCombo = new ComboBox { Name = "fontColorCombo", Location = new Point(150, 10), Width = 120 };
            fontColorButton = new Button { Name = "fontColorButton", Location = new Point(275, 9), Size = new Size(30, 23), FlatStyle = FlatStyle.Flat };
            designerControl7 = new Label { Name = "prefixColorLabel", Text = (string)resourceText11, Location = new Point(10, 42), AutoSize = true };
            prefixColorCombo = new ComboBox { Name = "prefixColorCombo", Location = new Point(150, 40), Width = 120 };
            prefixColorButton = new Button { Name = "prefixColorButton", Location = new Point(275, 39), Size = new Size(30, 23), FlatStyle = FlatStyle.Flat };
            horizontalCheckBox = new CheckBox { Name = "horizontalCheckBox", Text = (string)resourceText12, Location = new Point(10, 70), Checked = true, AutoSize = true };
            verticalCheckBox = new CheckBox { Name = "verticalCheckBox", Text = (string)resourceText13, Location = new Point(110, 70), Checked = true, AutoSize = true };
            flipCheckBox = new CheckBox { Name = "flipCheckBox", Text = (string)resourceText14, Location = new Point(210, 70), AutoSize = true };
            GroupBox directionGroup = new GroupBox { Name = "directionGroup", Text = (string)resourceText15, Location = new Point(10, 95), Size = new Size(300, 50) };
            designerControl8 = directionGroup;
            direction0Radio = new RadioButton { Name = "direction0Radio", Text = (string)resourceText16, Location = new Point(10, 20), AutoSize = true };
            direction1Radio = new RadioButton { Name = "direction1Radio", Text = (string)resourceText17, Location = new Point(100, 20), Checked = true, AutoSize = true };
            direction4Radio = new RadioButton { Name = "direction4Radio", Text = (string)resourceText18, Location = new Point(190, 20), AutoSize = true };
            directionGroup.Controls.AddRange(new Control[] { direction0Radio, direction1Radio, direction4Radio });
            GroupBox layerGroup = new GroupBox { Name = "layerGroup", Text = (string)resourceText23, Location = new Point(10, 150), Size = new Size(300, 50) };
            designerControl11 = layerGroup;
            defaultLayerRadio = new RadioButton { Name = "defaultLayerRadio", Text = (string)resourceText24, Location = new Point(10, 20), AutoSize = true };
            layerOptionControl = new RadioButton { Name = "layerOptionControl", Text = (string)resourceText25, Location = new Point(150, 20), Checked = true, AutoSize = true };
            layerGroup.Controls.AddRange(new Control[] { defaultLayerRadio, layerOptionControl });
            textPage.Controls.AddRange(new Control[] { (Control)designerControl6, fontColorCombo, fontColorButton, (Control)designerControl7, prefixColorCombo,
                prefixColorButton, horizontalCheckBox, verticalCheckBox, flipCheckBox, directionGroup, layerGroup });

            Button okButton = new Button { Name = "okButton", Text = (string)resourceText19, Location = new Point(170, 266), Size = new Size(80, 25), DialogResult = DialogResult.OK };
            Button cancelButton = new Button { Name = "cancelButton", Text = (string)resourceText20, Location = new Point(258, 266), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            designerControl12 = okButton;
            designerControl13 = cancelButton;
            okButton.Click += OkButton_Click;
            cancelButton.Click += CancelButton_Click;
            annotationColorCombo.TextChanged += ColorCombo_TextChanged;
            fontColorCombo.TextChanged += ColorCombo_TextChanged;
            prefixColorCombo.TextChanged += ColorCombo_TextChanged;
            annotationColorButton.Click += ColorButton_Click;
            fontColorButton.Click += ColorButton_Click;
            prefixColorButton.Click += ColorButton_Click;
            optionsTabControl.SelectedIndexChanged += OptionsTabControl_SelectedIndexChanged;

            Controls.Add(optionsTabControl);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(346, 300);
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "DrawingDimensionForm";
            Text = (string)resourceText21;
            Load += DrawingDimensionForm_Load;
        }
    }
}
