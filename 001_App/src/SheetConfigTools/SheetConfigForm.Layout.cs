using System;
using System.Drawing;
using System.Windows.Forms;

namespace SheetConfigTools
{
    // The missing layout of SheetConfigForm, written from its fields, handlers and layout helpers: the tool-host panel on
    // top, below it the stored options (SettingControls order), the output-folder and sheet-name boxes, the sheet picker
    // link and the two help buttons.
    internal partial class SheetConfigForm
    {
        private void InitializeComponent()
        {
            hostPanel = new Panel();
            settingControl1 = new CheckBox();
            settingControl2 = new CheckBox();
            settingControl3 = new CheckBox();
            settingControl4 = new CheckBox();
            settingControl5 = new CheckBox();
            settingControl6 = new CheckBox();
            settingControl7 = new CheckBox();
            settingControl8 = new CheckBox();
            settingControl9 = new CheckBox();
            settingControl10 = new CheckBox();
            settingControl11 = new CheckBox();
            defaultDirectoryCheckBox = new CheckBox();
            settingControl12 = new TextBox();
            sheetNameTextBox = new TextBox();
            settingControl13 = new CheckBox();
            settingControl14 = new CheckBox();
            element1 = new LinkLabel();
            element2 = new Button();
            element3 = new Button();
            SuspendControlLayout(this);

            SetAnchor(hostPanel, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(hostPanel, new Point(0, 0));
            SetSize(hostPanel, new Size(520, 250));
            SetControlName(hostPanel, "hostPanel");
            SetTabIndex(hostPanel, 0);
            AddControl(GetFormControls(this), hostPanel);

            object[] options = { settingControl1, settingControl2, settingControl3, settingControl4, settingControl5, settingControl6,
                                 settingControl7, settingControl8, settingControl9, settingControl10, settingControl11, settingControl13,
                                 settingControl14 };
            object[] texts = { caption1, caption2, caption3, caption4, caption5, caption6, caption7, caption8, caption9, caption10,
                               caption11, caption13, caption14 };
            for (int i = 0; i < options.Length; i++)
            {
                SetAutoSize(options[i], true);
                SetLocation(options[i], new Point(8 + (i % 2) * 256, 258 + (i / 2) * 22));
                SetText(options[i], texts[i]);
                SetTabIndex(options[i], 1 + i);
                AddControl(GetFormControls(this), options[i]);
            }
            SetControlName(settingControl13, "settingControl13");
            SetControlName(settingControl14, "settingControl14");

            SetAutoSize(defaultDirectoryCheckBox, true);
            SetLocation(defaultDirectoryCheckBox, new Point(8, 414));
            SetText(defaultDirectoryCheckBox, caption12);
            SetControlName(defaultDirectoryCheckBox, "defaultDirectoryCheckBox");
            SetTabIndex(defaultDirectoryCheckBox, 20);
            AddCheckedChangedHandler(defaultDirectoryCheckBox, new EventHandler(OnDefaultDirectoryChanged));
            AddControl(GetFormControls(this), defaultDirectoryCheckBox);

            SetAnchor(settingControl12, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(settingControl12, new Point(8, 438));
            SetSize(settingControl12, new Size(504, 20));
            SetControlName(settingControl12, "outputFolderTextBox");
            SetTabIndex(settingControl12, 21);
            AddControl(GetFormControls(this), settingControl12);

            SetLocation(sheetNameTextBox, new Point(8, 466));
            SetSize(sheetNameTextBox, new Size(380, 20));
            SetControlName(sheetNameTextBox, "sheetNameTextBox");
            SetTabIndex(sheetNameTextBox, 22);
            AddControl(GetFormControls(this), sheetNameTextBox);

            SetAutoSize(element1, true);
            SetLocation(element1, new Point(396, 469));
            SetText(element1, caption15);
            SetControlName(element1, "selectSheetLink");
            SetLinkTabStop(element1, true);
            AddLinkClickedHandler(element1, new LinkLabelLinkClickedEventHandler(OnSelectSheetLinkClicked));
            AddControl(GetFormControls(this), element1);

            SetLocation(element2, new Point(8, 496));
            SetSize(element2, new Size(90, 23));
            SetText(element2, caption16);
            SetControlName(element2, "firstActionButton");
            SetUseVisualStyle(element2, true);
            AddClickHandler(element2, new EventHandler(HandleFirstAction));
            AddControl(GetFormControls(this), element2);

            SetLocation(element3, new Point(104, 496));
            SetSize(element3, new Size(90, 23));
            SetText(element3, caption17);
            SetControlName(element3, "secondActionButton");
            SetUseVisualStyle(element3, true);
            AddClickHandler(element3, new EventHandler(HandleSecondAction));
            AddControl(GetFormControls(this), element3);

            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(520, 528));
            SetKeyPreview(this, true);
            SetFormName(this, "SheetConfigForm");
            SetText(this, caption18);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            AddFormClosingHandler(this, new FormClosingEventHandler(SheetConfigForm_FormClosing));
            AddLoadHandler(this, new EventHandler(OnFormLoad));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
