namespace SwToolbar2
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // The dialog's layout code (absent from the folder), written from the fields and helpers MainForm.cs holds:
    // a mode group (three radios), an options group (four check boxes, show-GCD among them) and an OK button.
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            this.MainLayout = new Panel();
            this.control1 = new GroupBox();
            this.control2 = new GroupBox();
            this.control3 = new Button();
            this.firstModeRadioButton = new RadioButton();
            this.secondModeRadioButton = new RadioButton();
            this.thirdModeRadioButton = new RadioButton();
            this.showHintsCheckBox = new CheckBox();
            this.readyCheckBox = new CheckBox();
            this.autoStartCheckBox = new CheckBox();
            this.showGcdCheckBox = new CheckBox();
            SuspendControlLayout(this);
            SuspendPanelLayout(this.MainLayout);
            object[] radios = { this.firstModeRadioButton, this.secondModeRadioButton, this.thirdModeRadioButton };
            object[] radioTexts = { this.text1, this.text2, this.text3 };
            for (int i = 0; i < radios.Length; i++)
            {
                SetLocation(radios[i], new Point(12, 20 + 24 * i));
                SetAutoSize(radios[i], true);
                SetText(radios[i], radioTexts[i]);
                SetTabIndex(radios[i], i);
                AddControl(GetChildControls(this.control1), radios[i]);
            }
            SetRadioChecked(this.firstModeRadioButton, true);
            SetRadioTabStop(this.firstModeRadioButton, true);
            SetControlName(this.firstModeRadioButton, "firstModeRadioButton");
            SetControlName(this.secondModeRadioButton, "secondModeRadioButton");
            SetControlName(this.thirdModeRadioButton, "thirdModeRadioButton");
            object[] checks = { this.showHintsCheckBox, this.readyCheckBox, this.autoStartCheckBox, this.showGcdCheckBox };
            object[] checkTexts = { this.text4, this.text5, this.text6, this.text7 };
            for (int i = 0; i < checks.Length; i++)
            {
                SetLocation(checks[i], new Point(12, 20 + 24 * i));
                SetAutoSize(checks[i], true);
                SetText(checks[i], checkTexts[i]);
                SetTabIndex(checks[i], i);
                SetCheckBoxChecked(checks[i], true);
                SetCheckState(checks[i], CheckState.Checked);
                AddControl(GetChildControls(this.control2), checks[i]);
            }
            SetControlName(this.showHintsCheckBox, "showHintsCheckBox");
            SetControlName(this.readyCheckBox, "readyCheckBox");
            SetControlName(this.autoStartCheckBox, "autoStartCheckBox");
            SetControlName(this.showGcdCheckBox, "showGcdCheckBox");
            SetText(this.control1, this.text8);
            SetLocation(this.control1, new Point(8, 8));
            SetSize(this.control1, new Size(260, 100));
            SetGroupBoxTabStop(this.control1, false);
            SetText(this.control2, this.text9);
            SetLocation(this.control2, new Point(8, 114));
            SetSize(this.control2, new Size(260, 124));
            SetGroupBoxTabStop(this.control2, false);
            SetText(this.control3, this.text10);
            SetControlName(this.control3, "okButton");
            SetLocation(this.control3, new Point(193, 246));
            SetSize(this.control3, new Size(75, 23));
            SetAnchor(this.control3, AnchorStyles.Bottom | AnchorStyles.Right);
            SetUseVisualStyleBackColor(this.control3, true);
            AddClickHandler(this.control3, new EventHandler(this.okButton_Click));
            SetLocation(this.MainLayout, new Point(0, 0));
            SetSize(this.MainLayout, new Size(276, 278));
            SetControlName(this.MainLayout, "MainLayout");
            AddControl(GetControls(this.MainLayout), this.control1);
            AddControl(GetControls(this.MainLayout), this.control2);
            AddControl(GetControls(this.MainLayout), this.control3);
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(276, 278));
            AddControl(GetControls(this), this.MainLayout);
            SetMaximizeBox(this, false);
            SetFormName(this, "MainForm");
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterParent);
            ResumePanelLayout(this.MainLayout, false);
            ResumeControlLayout(this, false);
            ApplyControlLayout(this);
        }
    }
}
