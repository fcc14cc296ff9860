// The pieces of FaceAreaTool.FaceAreaForm that the first commit lacks (its layout and the measure button's handler),
// written from the form's fields and its layout helpers.
using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace FaceAreaTool
{
    internal partial class FaceAreaForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            firstControl = new Button();
            secondControl = new Label();
            thirdControl = new Label();
            fourthControl = new Label();
            fifthControl = new Label();
            SuspendControlLayout(this);
            // firstControl: measures the active part (disabled without a licence).
            SetBackColor(firstControl, Color.FromArgb(180, 250, 180));
            SetFlatStyle(firstControl, FlatStyle.Flat);
            SetLocation(firstControl, new Point(12, 12));
            SetControlName(firstControl, "firstControl");
            SetSize(firstControl, new Size(120, 28));
            SetTabIndex(firstControl, 0);
            SetText(firstControl, settingKey1);
            SetUseVisualStyleBackColor(firstControl, false);
            AddClickHandler(firstControl, new EventHandler(OnMeasureClick));
            // secondControl: the largest face area found.
            SetAutoSize(secondControl, true);
            SetLocation(secondControl, new Point(140, 18));
            SetControlName(secondControl, "secondControl");
            SetTabIndex(secondControl, 1);
            SetText(secondControl, emptyValue);
            // thirdControl and fourthControl: captions; fifthControl: the notice in red.
            SetAutoSize(thirdControl, true);
            SetLocation(thirdControl, new Point(12, 50));
            SetControlName(thirdControl, "thirdControl");
            SetTabIndex(thirdControl, 2);
            SetText(thirdControl, settingKey2);
            SetAutoSize(fourthControl, true);
            SetLocation(fourthControl, new Point(12, 70));
            SetControlName(fourthControl, "fourthControl");
            SetTabIndex(fourthControl, 3);
            SetText(fourthControl, settingKey3);
            SetAutoSize(fifthControl, true);
            SetForeColor(fifthControl, GetRedColor());
            SetLocation(fifthControl, new Point(12, 90));
            SetControlName(fifthControl, "fifthControl");
            SetTabIndex(fifthControl, 4);
            SetText(fifthControl, settingKey4);
            SetAutoScaleDimensions(this, new SizeF(7f, 15f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(320, 120));
            foreach (object control in new[] { firstControl, secondControl, thirdControl, fourthControl, fifthControl })
                AddControl(GetControls(this), control);
            SetMaximizeBox(this, false);
            SetName(this, "FaceAreaForm");
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, settingKey5);
            AddFormClosingHandler(this, new FormClosingEventHandler(OnFormClosing));
            AddLoadHandler(this, new EventHandler(OnFormLoad));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        /// <summary>Shows the largest face area of the active part's visible solid bodies.</summary>
        private void OnMeasureClick(object sender, EventArgs e)
        {
            ModelDoc2 model = AppHost.ControlStateOperations.GetActiveDocument();
            if (model == null)
            {
                SetText(secondControl, settingKey6);
                return;
            }
            SetText(secondControl, GetLargestFaceArea(model).ToString());
        }
    }
}
