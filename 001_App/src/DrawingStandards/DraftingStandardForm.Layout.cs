using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingStandards
{
    // Layout of the form, written from the fields and helpers of DraftingStandardForm.cs (the designer part was missing).
    internal partial class DraftingStandardForm
    {
        private void InitializeComponent()
        {
            standardComboBox = new ComboBox();
            control1 = new GroupBox();
            setStandardCheckBox = new CheckBox();
            saveButton = new Button();
            closeButton = new Button();
            control4 = new GroupBox();
            setUnitsCheckBox = new CheckBox();
            unitOption1RadioButton = new RadioButton();
            unitOption2RadioButton = new RadioButton();
            unitOption3RadioButton = new RadioButton();
            unitOption4RadioButton = new RadioButton();
            unitOption5RadioButton = new RadioButton();
            control5 = new GroupBox();
            loadStandardFileCheckBox = new CheckBox();
            standardFileTextBox = new TextBox();
            browseButton = new Button();
            SuspendControlLayout(this);
            SuspendChildLayout(control1);
            SuspendChildLayout(control4);
            SuspendChildLayout(control5);

            SetFormattingEnabled(standardComboBox, true);
            AddComboItems(GetComboItems(standardComboBox), new object[] { LookupText(211804), LookupText(211812), LookupText(211822),
                LookupText(211834), LookupText(211844), LookupText(211854), LookupText(211864) });
            Place(standardComboBox, 10, 45, 240, 21, 1);
            Place(setStandardCheckBox, 10, 20, 240, 20, 0);
            SetControlText(setStandardCheckBox, text3);
            AddControl(GetControls(control1), setStandardCheckBox);
            AddControl(GetControls(control1), standardComboBox);
            Place(control1, 12, 12, 260, 75, 0);
            SetControlText(control1, text2);

            Place(loadStandardFileCheckBox, 10, 20, 240, 20, 0);
            SetControlText(loadStandardFileCheckBox, text5);
            SetAllowDrop(standardFileTextBox, true);
            SetBorderStyle(standardFileTextBox, BorderStyle.FixedSingle);
            Place(standardFileTextBox, 10, 45, 210, 20, 1);
            Place(browseButton, 225, 44, 25, 22, 2);
            SetControlText(browseButton, text17);
            AddClickHandler(browseButton, new EventHandler(BrowseButton_Click));
            AddControl(GetControls(control5), loadStandardFileCheckBox);
            AddControl(GetControls(control5), standardFileTextBox);
            AddControl(GetControls(control5), browseButton);
            Place(control5, 12, 93, 260, 75, 1);
            SetControlText(control5, text4);

            Place(setUnitsCheckBox, 10, 20, 240, 20, 0);
            SetControlText(setUnitsCheckBox, text7);
            object[] radios = { unitOption1RadioButton, unitOption2RadioButton, unitOption3RadioButton, unitOption4RadioButton, unitOption5RadioButton };
            object[] captions = { text8, text9, text10, text11, text12 };
            for (int i = 0; i < radios.Length; i++)
            {
                Place(radios[i], 20, 45 + i * 22, 230, 20, i + 1);
                SetControlText(radios[i], captions[i]);
                SetRadioTabStop(radios[i], true);
                AddControl(GetControls(control4), radios[i]);
            }
            SetChecked(unitOption1RadioButton, true);
            AddControl(GetControls(control4), setUnitsCheckBox);
            Place(control4, 12, 174, 260, 160, 2);
            SetControlText(control4, text6);

            Place(saveButton, 116, 342, 75, 25, 3);
            SetControlText(saveButton, text13);
            SetUseVisualStyle(saveButton, true);
            AddClickHandler(saveButton, new EventHandler(SaveButton_Click));
            Place(closeButton, 197, 342, 75, 25, 4);
            SetControlText(closeButton, text14);
            SetUseVisualStyle(closeButton, true);
            AddClickHandler(closeButton, new EventHandler(CloseButton_Click));

            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(284, 379));
            AddControl(GetChildControls(this), control1);
            AddControl(GetChildControls(this), control5);
            AddControl(GetChildControls(this), control4);
            AddControl(GetChildControls(this), saveButton);
            AddControl(GetChildControls(this), closeButton);
            SetMaximizeBox(this, false);
            SetFormName(this, "DraftingStandardForm");
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetControlText(this, text1);
            ResumeChildLayout(control1, false);
            ResumeChildLayout(control4, false);
            ResumeChildLayout(control5, false);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        private static void Place(object control, int x, int y, int width, int height, int tabIndex)
        {
            SetLocation(control, new Point(x, y));
            SetSize(control, new Size(width, height));
            SetTabIndex(control, tabIndex);
        }

        // Picks the standard file; its folder is remembered as the last selected path.
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                SetMultiselect(dialog, false);
                SetDialogTitle(dialog, text15);
                SetDialogFilter(dialog, text16);
                SetInitialDirectory(dialog, GetLastSelPath(GetSettings()));
                if (ShowDialog2(dialog) != DialogResult.OK)
                    return;
                object path = GetFileName(dialog);
                SetControlText(standardFileTextBox, path);
                int slash = FindLastIndexOf(path, '\\');
                if (slash >= 0)
                    SetLastSelPath(TrimFrom(path, slash));
            }
        }
    }
}
