using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksFaceReport
{
    // Layout and action of the face report, written from the form's fields and its layout wrappers (MainForm.Designer.cs):
    // the licence-gated action button, the close button and a red status label.
    partial class MainForm
    {
        void InitializeForm(object form)
        {
            actionControl = new Button();
            control1 = new Button();
            control2 = new Label();
            SuspendControlLayout(form);
            SetFlatStyle(actionControl, FlatStyle.Flat);
            SetLocation(actionControl, new Point(12, 12));
            SetControlName(actionControl, "actionControl");
            SetSize(actionControl, new Size(120, 28));
            SetTabIndex(actionControl, 0);
            SetText(actionControl, resourceText1);
            SetUseVisualStyleBackColor(actionControl, true);
            AddClickHandler(actionControl, new System.EventHandler(OnActionClick));
            SetFlatStyle(control1, FlatStyle.Flat);
            SetLocation(control1, new Point(140, 12));
            SetControlName(control1, "control1");
            SetSize(control1, new Size(80, 28));
            SetTabIndex(control1, 1);
            SetText(control1, resourceText13);
            SetUseVisualStyleBackColor(control1, true);
            AddClickHandler(control1, new System.EventHandler(CloseButton_Click));
            SetAutoSize(control2, true);
            SetForeColor(control2, GetRedColor());
            SetLocation(control2, new Point(12, 50));
            SetControlName(control2, "control2");
            SetTabIndex(control2, 2);
            SetAutoScaleDimensions(form, new SizeF(6F, 13F));
            SetAutoScaleMode(form, AutoScaleMode.Font);
            SetClientSize(form, new Size(240, 80));
            AddControl(GetControls(form), actionControl);
            AddControl(GetControls(form), control1);
            AddControl(GetControls(form), control2);
            SetMaximizeBox(form, false);
            SetComponentName(form, "MainForm");
            SetShowIcon(form, false);
            SetStartPosition(form, FormStartPosition.CenterScreen);
            SetText(form, resourceText2);
            AddFormClosingHandler(form, new FormClosingEventHandler(MainForm_FormClosing));
            ResumeControlLayout(form, false);
            PerformControlLayout(form);
        }

        /// <summary>Shows the last report (none yet).</summary>
        void InitializeData()
        {
            SetText(control2, statusText);
        }

        /// <summary>Inferred: reports the face count of the active part's solid bodies and its largest face area.</summary>
        void OnActionClick(object sender, System.EventArgs e)
        {
            ModelDoc2 model = (BinderServices.SolidWorksSessionManager.SolidWorksApp as ISldWorks)?.ActiveDoc as ModelDoc2;
            int faces = 0;
            if (model is PartDoc part && part.GetBodies2((int)SolidWorks.Interop.swconst.swBodyType_e.swSolidBody, true) is object[] bodies)
            {
                foreach (object body in bodies)
                {
                    faces += CountBodyFaces(body);
                }
            }
            statusText = faces + "; " + GetLargestFaceArea(model);
            SetText(control2, statusText);
        }
    }
}
