using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarDialogs
{
    // The about box's layout code (absent from the folder), written from the fields and helpers AboutForm.cs holds:
    // labels with the hidden texts, a website link, an OK button; a click on the body closes the box.
    partial class AboutForm
    {
        private void InitializeComponent()
        {
            titleLabel = new Label();
            control2 = new Label();
            control3 = new Label();
            control4 = new Label();
            control5 = new Label();
            control6 = new LinkLabel();
            control7 = new Button();
            SuspendControlLayout(this);
            object[] labels = { titleLabel, control2, control3, control4, control5 };
            object[] texts = { text1, text2, text3, text4, text5 };
            for (int i = 0; i < labels.Length; i++)
            {
                SetAutoSize(labels[i], true);
                SetLocation(labels[i], new Point(20, 16 + 26 * i));
                SetText(labels[i], texts[i]);
                SetTabIndex(labels[i], i);
            }
            SetFont(titleLabel, new Font(SystemFonts.DefaultFont, FontStyle.Bold));
            SetForeColor(titleLabel, GetHighlightColor());
            SetControlName(control6, "lnkWebsite");
            SetAutoSize(control6, true);
            SetLocation(control6, new Point(20, 150));
            SetText(control6, text6);
            SetTabStop(control6, true);
            SetTabIndex(control6, 5);
            AddLinkClickedHandler(control6, new LinkLabelLinkClickedEventHandler(lnkWebsite_LinkClicked));
            SetControlName(control7, "btnOk");
            SetText(control7, text7);
            SetLocation(control7, new Point(237, 180));
            SetSize(control7, new Size(75, 23));
            SetAnchor(control7, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(control7, DialogResult.OK);
            SetUseVisualStyleBackColor(control7, true);
            SetTabIndex(control7, 6);
            AddClickHandler(control7, new EventHandler(btnOk_Click));
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(324, 215));
            foreach (object control in new[] { control7, control6, control5, control4, control3, control2, titleLabel })
            {
                AddControl(GetControls(this), control);
            }
            SetMaximizeBox(this, false);
            SetElementName(this, "AboutForm");
            SetText(this, text8);
            SetStartPosition(this, FormStartPosition.CenterParent);
            AddClickHandler(this, new EventHandler(AboutForm_Click));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
