using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarApp2
{
    // The dialog's layout code (absent from the folder), written from the fields and helpers MainForm.cs holds:
    // a caption, the multi-line ignore-keys box, and Save / Close buttons.
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            control1 = new Label();
            txtIgnoreKeys = new TextBox();
            control2 = new Button();
            control3 = new Button();
            BeginControlLayout(this);
            SetAutoSize(control1, true);
            SetLocation(control1, new Point(12, 9));
            SetText(control1, resourceText1);
            SetTabIndex(control1, 0);
            SetControlName(txtIgnoreKeys, "txtIgnoreKeys");
            SetMultiline(txtIgnoreKeys, true);
            SetScrollBars(txtIgnoreKeys, ScrollBars.Vertical);
            SetLocation(txtIgnoreKeys, new Point(12, 30));
            SetSize(txtIgnoreKeys, new Size(360, 180));
            SetAnchor(txtIgnoreKeys, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetTabIndex(txtIgnoreKeys, 1);
            SetControlName(control2, "btnSave");
            SetText(control2, resourceText7);
            SetLocation(control2, new Point(216, 220));
            SetSize(control2, new Size(75, 23));
            SetAnchor(control2, AnchorStyles.Bottom | AnchorStyles.Right);
            SetUseVisualStyleBackColor(control2, true);
            SetTabIndex(control2, 2);
            AddClickHandler(control2, new EventHandler(btnSave_Click));
            SetControlName(control3, "btnClose");
            SetText(control3, resourceText8);
            SetLocation(control3, new Point(297, 220));
            SetSize(control3, new Size(75, 23));
            SetAnchor(control3, AnchorStyles.Bottom | AnchorStyles.Right);
            SetUseVisualStyleBackColor(control3, true);
            SetTabIndex(control3, 3);
            AddClickHandler(control3, new EventHandler(btnClose_Click));
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(384, 255));
            foreach (object control in new[] { control3, control2, txtIgnoreKeys, control1 })
            {
                AddControlToCollection(GetChildControls(this), control);
            }
            SetFormName(this, "MainForm");
            SetText(this, resourceText9);
            AddLoadHandler(this, new EventHandler(MainForm_Load));
            ResumeFormLayout(this, false);
            PerformFormLayout(this);
        }
    }
}
