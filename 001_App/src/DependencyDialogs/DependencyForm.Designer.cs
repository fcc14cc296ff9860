// The form's layout (InitializeComponent), which the first commit lacks: written from
// the fields and the layout helpers that DependencyForm.cs declares.
using System.Drawing;
using System.Windows.Forms;

namespace DependencyDialogs
{
    partial class DependencyForm
    {
        private void InitializeComponent()
        {
            primaryControl = new Panel();
            DependencyList = new TextBox();
            SuspendControl(primaryControl);
            SuspendControlLayout(this);
            SetDock(primaryControl, DockStyle.Fill);
            SetName(primaryControl, resourceText2);
            AddControl(GetChildControls(primaryControl), DependencyList);
            SetName(DependencyList, resourceText3);
            SetDock(DependencyList, DockStyle.Fill);
            SetMultiline(DependencyList, true);
            SetScrollBars(DependencyList, ScrollBars.Both);
            ((TextBox)DependencyList).ReadOnly = true;
            SetBackColor(DependencyList, Color.White);
            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(520, 360));
            AddControl(GetControlCollection(this), primaryControl);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, resourceText1);
            AddLoadHandler(this, new System.EventHandler(OnFormLoad));
            ResumeControl(primaryControl, false);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
