// The form's layout (missing from the decompiled pieces), written from the fields and handlers
// of AngleConverterForm.Wrappers.cs and AngleConverterForm.Handlers.cs with the form's own helpers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AngleConverter
{
    partial class AngleConverterForm
    {
        private void InitializeComponent()
        {
            control1 = new Button();
            degreesTextBox = new TextBox();
            radiansTextBox = new TextBox();
            valueTextBox = new TextBox();
            degreesRadioButton = new RadioButton();
            radiansRadioButton = new RadioButton();
            valueRadioButton = new RadioButton();
            control2 = new Label();
            control3 = new Label();
            control4 = new Label();
            SuspendControlLayout(this);
            object[] radios = { degreesRadioButton, radiansRadioButton, valueRadioButton };
            object[] boxes = { degreesTextBox, radiansTextBox, valueTextBox };
            object[] labels = { control2, control3, control4 };
            object[] captions = { resourceString1, resourceString2, resourceString3 };
            object[] units = { resourceString4, resourceString6, resourceString6 };
            EventHandler[] checkedHandlers = { DegreesRadioButton_CheckedChanged, RadiansRadioButton_CheckedChanged, ValueRadioButton_CheckedChanged };
            EventHandler[] clickHandlers = { SelectDegrees_Click, SelectRadians_Click, SelectValue_Click };
            for (int i = 0; i < 3; i++)
            {
                SetAutoSize(radios[i], true);
                SetLocation(radios[i], new Point(12, 14 + 30 * i));
                SetControlName(radios[i], "radio" + i);
                SetTabIndex(radios[i], i);
                SetText(radios[i], captions[i]);
                AddCheckedChangedHandler(radios[i], checkedHandlers[i]);
                SetBorderStyle(boxes[i], BorderStyle.FixedSingle);
                SetLocation(boxes[i], new Point(140, 12 + 30 * i));
                SetControlName(boxes[i], "box" + i);
                SetSize(boxes[i], new Size(150, 21));
                SetTabIndex(boxes[i], 3 + i);
                AddClickHandler(boxes[i], clickHandlers[i]);
                SetAutoSize(labels[i], true);
                SetLocation(labels[i], new Point(296, 16 + 30 * i));
                SetControlName(labels[i], "label" + i);
                SetText(labels[i], units[i]);
                AddControl(GetControls(this), radios[i]);
                AddControl(GetControls(this), boxes[i]);
                AddControl(GetControls(this), labels[i]);
            }
            SetLocation(control1, new Point(140, 104));
            SetControlName(control1, "calculate");
            SetSize(control1, new Size(150, 25));
            SetTabIndex(control1, 6);
            SetText(control1, resourceString5);
            SetUseVisualStyleBackColor(control1, true);
            AddClickHandler(control1, new EventHandler(CalculateButton_Click));
            AddControl(GetControls(this), control1);
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(360, 142));
            SetFormBorderStyle(this, FormBorderStyle.FixedSingle);
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, resourceString7);
            AddLoadHandler(this, new EventHandler(AngleConverterForm_Load));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
