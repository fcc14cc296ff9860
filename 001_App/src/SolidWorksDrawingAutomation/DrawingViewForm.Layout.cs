using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksDrawingAutomation
{
    // Constructor and layout of the form, written from its fields, handlers and helpers (both were missing).
    partial class DrawingViewForm
    {
        internal DrawingViewForm()
        {
            settingsKeySuffix = "";
            // The caption settings come from the font dialog's stored choice, as the other drawing tools take them.
            annotationBuilder = GetStoredValue(new FontColorPicker.FontColorForm(0));
            InitializeComponent();
            // The flags start from the stored choice, so a caller that does not show the dialog still gets it.
            RefreshOptionStates();
        }

        void InitializeComponent()
        {
            control01 = new Panel();
            control02 = new Button();
            control03 = new Button();
            control04 = new Label();
            frontViewCheckBox = new CheckBox();
            rightViewRadioButton = new RadioButton();
            topViewRadioButton = new RadioButton();
            isometricViewCheckBox = new CheckBox();
            sectionViewCheckBox = new CheckBox();
            detailViewCheckBox = new CheckBox();
            auxiliaryViewCheckBox = new CheckBox();
            brokenViewCheckBox = new CheckBox();
            cropViewCheckBox = new CheckBox();
            isoOnlyViewCheckBox = new CheckBox();
            SuspendPanelLayout(control01);
            SuspendFormLayout(this);

            object[] options = { frontViewCheckBox, rightViewRadioButton, topViewRadioButton, isometricViewCheckBox, sectionViewCheckBox,
                detailViewCheckBox, auxiliaryViewCheckBox, brokenViewCheckBox, cropViewCheckBox, isoOnlyViewCheckBox };
            string[] names = { "frontViewCheckBox", "rightViewRadioButton", "topViewRadioButton", "isometricViewCheckBox", "sectionViewCheckBox",
                "detailViewCheckBox", "auxiliaryViewCheckBox", "brokenViewCheckBox", "cropViewCheckBox", "isoOnlyViewCheckBox" };
            for (int i = 0; i < options.Length; i++)
            {
                SetControlAutoSize(options[i], true);
                SetControlLocation(options[i], new Point(10, 10 + i * 24));
                SetControlName(options[i], names[i]);
                SetControlTabIndex(options[i], i);
                SetControlText(options[i], names[i]);
                SetButtonVisualStyle(options[i], true);
                AddChildControl(GetControlCollection(control01), options[i]);
            }
            SetRadioChecked(rightViewRadioButton, true);
            SetRadioTabStop(rightViewRadioButton, true);
            SetCheckBoxChecked(frontViewCheckBox, true);
            SetCheckBoxState(frontViewCheckBox, CheckState.Checked);
            AddMouseClickHandler(frontViewCheckBox, new MouseEventHandler(FrontViewCheckBox_MouseClick));

            SetPanelBorderStyle(control01, BorderStyle.FixedSingle);
            SetControlBackColor(control01, GetGrayColor());
            SetControlAnchor(control01, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetControlLocation(control01, new Point(12, 32));
            SetControlName(control01, "control01");
            SetControlSize(control01, new Size(240, 252));

            SetControlAutoSize(control04, true);
            SetControlForeColor(control04, GetBlueColor());
            SetControlLocation(control04, new Point(12, 9));
            SetControlName(control04, "control04");
            SetControlText(control04, GetResourceString(355326));

            SetControlAnchor(control02, AnchorStyles.Bottom | AnchorStyles.Right);
            SetButtonDialogResult(control02, DialogResult.OK);
            SetButtonFlatStyle(control02, FlatStyle.System);
            SetControlLocation(control02, new Point(96, 294));
            SetControlName(control02, "control02");
            SetControlSize(control02, new Size(75, 23));
            SetControlTabIndex(control02, 10);
            SetControlText(control02, "OK");
            AddClickHandler(control02, new EventHandler(OkButton_Click));

            SetControlAnchor(control03, AnchorStyles.Bottom | AnchorStyles.Right);
            SetButtonDialogResult(control03, DialogResult.Cancel);
            SetButtonFlatStyle(control03, FlatStyle.System);
            SetControlLocation(control03, new Point(177, 294));
            SetControlName(control03, "control03");
            SetControlSize(control03, new Size(75, 23));
            SetControlTabIndex(control03, 11);
            SetControlText(control03, "Cancel");
            AddClickHandler(control03, new EventHandler(CancelButton_Click));

            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(264, 329));
            AddChildControl(GetChildControls(this), control04);
            AddChildControl(GetChildControls(this), control01);
            AddChildControl(GetChildControls(this), control02);
            AddChildControl(GetChildControls(this), control03);
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetFormName(this, "DrawingViewForm");
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterParent);
            AddLoadHandler(this, new EventHandler(DrawingViewForm_Load));
            ResumeControlLayout(control01, false);
            PerformControlLayout(control01);
            ResumeFormLayout(this, false);
            PerformFormLayout(this);
        }
    }
}
