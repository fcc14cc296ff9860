using System;
using System.Drawing;
using System.Windows.Forms;
namespace FontColorPicker
{
    // Layout code of FontColorForm, written from the controls, captions and handlers the form's own code uses.
    internal partial class FontColorForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            primaryValueTextBox = new TextBox();
            secondaryValueTextBox = new TextBox();
            countTextBox = new TextBox();
            fontNameTextBox = new TextBox();
            option1RadioButton = new RadioButton();
            option2RadioButton = new RadioButton();
            option3RadioButton = new RadioButton();
            showOnSheetCheckBox = new CheckBox();
            tagTextBox = new TextBox();
            colorTextBox = new TextBox();
            colorPreview = new Panel();
            control01 = new Button();
            fontButton = new Button();
            colorButton = new Button();
            control04 = new GroupBox();
            control05 = new Label();
            control06 = new Label();
            control07 = new Label();
            control08 = new Label();
            control09 = new Label();
            control10 = new Label();
            cancelButton = new Button();
            SuspendLayoutPrimary(control04);
            SuspendLayoutSecondary(this);
            object[] labels = { control05, control06, control07, control08, control09, control10 };
            object[] boxes = { primaryValueTextBox, secondaryValueTextBox, countTextBox, fontNameTextBox, tagTextBox, colorTextBox };
            object[] names = { "primaryValueTextBox", "secondaryValueTextBox", "countTextBox", "fontNameTextBox", "tagTextBox", "colorTextBox" };
            for (int i = 0; i < boxes.Length; i++)
            {
                SetText(labels[i], i == 0 ? caption01 : i == 1 ? caption02 : i == 2 ? caption03 : i == 3 ? caption04 : i == 4 ? caption05 : caption06);
                SetLocation(labels[i], new Point(12, 15 + i * 28));
                SetAutoSize(labels[i], true);
                AddControl(GetControls(this), labels[i]);
                SetName(boxes[i], names[i]);
                SetLocation(boxes[i], new Point(120, 12 + i * 28));
                SetSize(boxes[i], new Size(150, 20));
                SetTabIndex(boxes[i], i);
                AddControl(GetControls(this), boxes[i]);
            }
            SetText(primaryValueTextBox, "7");
            SetText(secondaryValueTextBox, "3");
            AddTextChangedHandler(colorTextBox, new EventHandler(OnColorTextChanged));
            SetLocation(colorPreview, new Point(276, 152));
            SetSize(colorPreview, new Size(20, 20));
            AddControl(GetControls(this), colorPreview);
            SetText(fontButton, caption07);
            SetLocation(fontButton, new Point(276, 94));
            SetSize(fontButton, new Size(75, 23));
            SetUseVisualStyleBackColor(fontButton, true);
            AddClickHandler(fontButton, new EventHandler(OnFontButtonClick));
            AddControl(GetControls(this), fontButton);
            SetText(colorButton, caption08);
            SetLocation(colorButton, new Point(300, 150));
            SetSize(colorButton, new Size(75, 23));
            SetUseVisualStyleBackColor(colorButton, true);
            AddClickHandler(colorButton, new EventHandler(OnColorButtonClick));
            AddControl(GetControls(this), colorButton);
            SetText(showOnSheetCheckBox, caption09);
            SetName(showOnSheetCheckBox, "showOnSheetCheckBox");
            SetLocation(showOnSheetCheckBox, new Point(12, 184));
            SetAutoSize(showOnSheetCheckBox, true);
            AddControl(GetControls(this), showOnSheetCheckBox);
            SetText(control04, caption10);
            SetLocation(control04, new Point(12, 210));
            SetSize(control04, new Size(258, 50));
            SetGroupTabStop(control04, false);
            object[] radios = { option1RadioButton, option2RadioButton, option3RadioButton };
            object[] radioNames = { "option1RadioButton", "option2RadioButton", "option3RadioButton" };
            for (int i = 0; i < radios.Length; i++)
            {
                SetText(radios[i], i == 0 ? caption11 : i == 1 ? caption12 : caption13);
                SetName(radios[i], radioNames[i]);
                SetLocation(radios[i], new Point(8 + i * 82, 20));
                SetAutoSize(radios[i], true);
                SetRadioTabStop(radios[i], true);
                AddControl(GetChildControls(control04), radios[i]);
            }
            SetChecked(option1RadioButton, true);
            AddControl(GetControls(this), control04);
            SetText(control01, caption14);
            SetLocation(control01, new Point(195, 270));
            SetSize(control01, new Size(75, 23));
            SetDialogResult(control01, DialogResult.OK);
            SetFlatStyle(control01, FlatStyle.Standard);
            SetUseVisualStyleBackColor(control01, true);
            AddClickHandler(control01, new EventHandler(OnSaveClick));
            AddControl(GetControls(this), control01);
            SetText(cancelButton, caption15);
            SetLocation(cancelButton, new Point(276, 270));
            SetSize(cancelButton, new Size(75, 23));
            SetDialogResult(cancelButton, DialogResult.Cancel);
            SetUseVisualStyleBackColor(cancelButton, true);
            AddClickHandler(cancelButton, new EventHandler(IgnoreEvent));
            AddControl(GetControls(this), cancelButton);
            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(384, 305));
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetControlName(this, "FontColorForm");
            SetShowIcon(this, false);
            SetText(this, caption16);
            AddLoadHandler(this, new EventHandler(OnFormLoad));
            ResumeControlLayout(control04, false);
            PerformControlLayout(control04);
            ResumeLayoutDeferred(this, false);
            PerformLayoutDeferred(this);
        }
    }
}
