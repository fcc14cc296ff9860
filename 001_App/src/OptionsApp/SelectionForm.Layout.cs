// Layout of the selection dialog (absent from the first commit), written from the fields and handlers the form's code uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OptionsApp
{
    partial class SelectionForm
    {
        private void InitializeComponent()
        {
            object[] captions = { optionText1, optionText2, optionText3, optionText4, optionText5, optionText6, optionText7, optionText8 };
            CheckBox[] boxes = new CheckBox[8];
            SuspendControlLayout(this);
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i] = new CheckBox();
                SetAutoSize(boxes[i], true);
                SetLocation(boxes[i], new Point(16, 12 + 24 * i));
                SetControlName(boxes[i], "checkBox" + (i + 1));
                SetText(boxes[i], captions[i]);
                SetTabIndex(boxes[i], i);
                AddControl(GetControls(this), boxes[i]);
            }
            checked1 = boxes[0]; checked2 = boxes[1]; checked3 = boxes[2]; checked4 = boxes[3];
            checked5 = boxes[4]; checked6 = boxes[5]; checked7 = boxes[6]; checked8 = boxes[7];
            button1 = new Button();
            SetLocation(button1, new Point(16, 214));
            SetSize(button1, new Size(90, 26));
            SetText(button1, extraText1);
            SetDialogResult(button1, DialogResult.OK);
            AddClickHandler(button1, new EventHandler(CheckedToFunc));
            AddControl(GetControls(this), button1);
            button2 = new Button();
            SetLocation(button2, new Point(120, 214));
            SetSize(button2, new Size(90, 26));
            SetText(button2, extraText2);
            AddClickHandler(button2, new EventHandler(ClickControlm));
            AddControl(GetControls(this), button2);
            SetClientSize(this, new Size(230, 252));
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetName(this, "SelectionForm");
            SetText(this, headerText);
            SetStartPosition(this, FormStartPosition.CenterParent);
            AddLoadHandler(this, new EventHandler(checkFormLoad));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
