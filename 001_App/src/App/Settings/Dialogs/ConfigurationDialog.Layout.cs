using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.Settings.Dialogs
{
    /// <summary>
    /// The pieces of ConfigurationDialog the first commit lacks, written from its fields, handlers and helpers: the
    /// layout (three mode buttons; the rule tabs, chosen by three tab buttons, with the property-rule and path-pattern
    /// boxes of mode 1 and mode 2 and the check box that switches each on; five options; help link, OK, Cancel), the
    /// options load into the classification lists, the status text, and the classification call its caller makes.
    /// </summary>
    internal partial class ConfigurationDialog
    {
        private static void InitializeControls(ConfigurationDialog form)
        {
            form.components = new System.ComponentModel.Container();
            form.layoutControl5 = new GroupBox();
            form.firstModeRadioButton = new RadioButton();
            form.secondModeRadioButton = new RadioButton();
            form.thirdModeRadioButton = new RadioButton();
            form.noTabRadioButton = new RadioButton();
            form.firstTabRadioButton = new RadioButton();
            form.secondTabRadioButton = new RadioButton();
            form.optionsTabControl = new TabControl();
            form.layoutControl1 = new TabPage();
            form.layoutControl2 = new TabPage();
            form.firstOptionCheckBox = new CheckBox();
            form.secondOptionCheckBox = new CheckBox();
            form.thirdOptionCheckBox = new CheckBox();
            form.fourthOptionCheckBox = new CheckBox();
            form.firstOptionControl = new TextBox();
            form.secondOptionControl = new TextBox();
            form.thirdOptionControl = new TextBox();
            form.fourthOptionControl = new TextBox();
            form.settingControl1 = new CheckBox();
            form.settingControl2 = new CheckBox();
            form.settingControl3 = new CheckBox();
            form.settingControl4 = new CheckBox();
            form.settingControl5 = new CheckBox();
            form.layoutControl3 = new LinkLabel();
            form.layoutControl4 = new Button();
            Button cancelButton = new Button();
            SuspendFormLayout(form);

            SetControlText(form.layoutControl5, form.caption01);
            SetControlLocation(form.layoutControl5, new Point(12, 8));
            SetControlSize(form.layoutControl5, new Size(520, 48));
            PlaceRadio(form, form.layoutControl5, form.firstModeRadioButton, form.caption02, 10, 18);
            PlaceRadio(form, form.layoutControl5, form.secondModeRadioButton, form.caption03, 180, 18);
            PlaceRadio(form, form.layoutControl5, form.thirdModeRadioButton, form.caption04, 350, 18);

            PlaceRadio(form, form, form.noTabRadioButton, form.caption05, 12, 64);
            PlaceRadio(form, form, form.firstTabRadioButton, form.caption06, 180, 64);
            PlaceRadio(form, form, form.secondTabRadioButton, form.caption07, 350, 64);
            SetRadioButtonChecked(form.noTabRadioButton, true);
            AddRadioButtonChangedHandler(form.noTabRadioButton, new EventHandler(form.option_CheckedChanged));
            AddRadioButtonChangedHandler(form.firstTabRadioButton, new EventHandler(form.option_CheckedChanged));
            AddRadioButtonChangedHandler(form.secondTabRadioButton, new EventHandler(form.option_CheckedChanged));

            SetControlLocation(form.optionsTabControl, new Point(12, 92));
            SetControlSize(form.optionsTabControl, new Size(520, 230));
            PlaceRulePage(form, form.layoutControl1, form.caption08, form.firstOptionCheckBox, form.caption09, form.firstOptionControl, form.secondOptionCheckBox, form.caption10, form.secondOptionControl);
            PlaceRulePage(form, form.layoutControl2, form.caption11, form.thirdOptionCheckBox, form.caption12, form.thirdOptionControl, form.fourthOptionCheckBox, form.caption13, form.fourthOptionControl);
            AddControlToCollection(GetContainerControls(form), form.optionsTabControl);

            object[] settings = { form.settingControl1, form.settingControl2, form.settingControl3, form.settingControl4, form.settingControl5 };
            object[] texts = { form.caption14, form.caption15, form.caption16, form.caption17, form.caption18 };
            for (int i = 0; i < settings.Length; i++)
            {
                SetControlNameFromString(settings[i], "settingControl" + (i + 1));
                SetControlText(settings[i], texts[i]);
                SetControlLocation(settings[i], new Point(12 + 260 * (i % 2), 330 + 24 * (i / 2)));
                SetControlSize(settings[i], new Size(250, 20));
                AddControlToCollection(GetContainerControls(form), settings[i]);
            }
            SetCheckBoxChecked(form.settingControl1, true);

            SetControlText(form.layoutControl3, form.caption19);
            SetControlLocation(form.layoutControl3, new Point(12, 412));
            SetControlAutoSize(form.layoutControl3, true);
            AddLinkLabelClickedHandler(form.layoutControl3, new LinkLabelLinkClickedEventHandler(form.helpLinkLabel_LinkClicked));
            AddControlToCollection(GetContainerControls(form), form.layoutControl3);
            SetControlText(form.layoutControl4, form.caption20);
            SetControlLocation(form.layoutControl4, new Point(376, 406));
            SetControlSize(form.layoutControl4, new Size(75, 24));
            AddControlClickHandler(form.layoutControl4, new EventHandler(form.okButton_Click));
            AddControlToCollection(GetContainerControls(form), form.layoutControl4);
            SetControlText(cancelButton, form.caption21);
            SetControlLocation(cancelButton, new Point(457, 406));
            SetControlSize(cancelButton, new Size(75, 24));
            SetButtonDialogResult(cancelButton, DialogResult.Cancel);
            AddControlToCollection(GetContainerControls(form), cancelButton);

            AddControlToCollection(GetContainerControls(form), form.layoutControl5);
            form.AcceptButton = (Button)form.layoutControl4;
            form.CancelButton = cancelButton;
            SetFormClientSize(form, new Size(544, 440));
            SetFormMaximizeBox(form, false);
            SetFormShowInTaskbar(form, false);
            SetControlNameFromString(form, "ConfigurationDialog");
            SetControlText(form, form.caption22);
            SetFormStartPosition(form, FormStartPosition.CenterParent);
            AddFormLoadHandler(form, new EventHandler(form.ConfigurationDialog_Load));
            AddFormClosingHandler(form, new FormClosingEventHandler(form.ConfigurationDialog_FormClosing));
            ResumeFormLayout(form, false);
            PerformFormLayout(form);
        }

        private static void PlaceRadio(ConfigurationDialog form, object parent, object radio, object text, int left, int top)
        {
            SetControlText(radio, text);
            SetControlLocation(radio, new Point(left, top));
            SetControlSize(radio, new Size(160, 22));
            AddControlToCollection(GetControlControls(parent), radio);
        }

        /// <summary>One rule tab: each check box above the multi-line box it switches on.</summary>
        private static void PlaceRulePage(ConfigurationDialog form, object page, object caption, object firstCheckBox, object firstText, object firstBox, object secondCheckBox, object secondText, object secondBox)
        {
            SetControlText(page, caption);
            object[] checkBoxes = { firstCheckBox, secondCheckBox };
            object[] texts = { firstText, secondText };
            object[] boxes = { firstBox, secondBox };
            for (int i = 0; i < 2; i++)
            {
                SetControlText(checkBoxes[i], texts[i]);
                SetControlLocation(checkBoxes[i], new Point(6 + 252 * i, 6));
                SetControlSize(checkBoxes[i], new Size(240, 20));
                AddCheckBoxChangedHandler(checkBoxes[i], new EventHandler(form.option_CheckedChanged));
                SetTextBoxMultiline(boxes[i], true);
                ((TextBox)boxes[i]).ScrollBars = ScrollBars.Vertical;
                SetControlLocation(boxes[i], new Point(6 + 252 * i, 30));
                SetControlSize(boxes[i], new Size(240, 166));
                SetControlEnabled(boxes[i], false);
                AddControlToCollection(GetControlControls(page), checkBoxes[i]);
                AddControlToCollection(GetControlControls(page), boxes[i]);
            }
            AddControlToCollection(GetControlControls(form.optionsTabControl), page);
        }

        /// <summary>
        /// Restores the saved control values, then reads the options into the classification fields: the switches,
        /// the rule lines (name, separator, value: their names are the properties read), the value lines of mode 2 and the path
        /// patterns (blank lines skipped).
        /// </summary>
        private void LoadOptions()
        {
            CompareDocumentValues(GetSettingControls(), settingsSection, settingsKey);
            ReadOptions();
        }

        private void ReadOptions()
        {
            checkModeOneProperties = IsCheckBoxChecked(firstOptionCheckBox);
            checkModeOnePaths = IsCheckBoxChecked(secondOptionCheckBox);
            checkModeTwoProperties = IsCheckBoxChecked(thirdOptionCheckBox);
            checkModeTwoPaths = IsCheckBoxChecked(fourthOptionCheckBox);
            includeConfigurationProperties = IsCheckBoxChecked(settingControl1);
            includeCustomProperties = IsCheckBoxChecked(settingControl2);
            extraFlag1 = IsCheckBoxChecked(settingControl3);
            extraFlag2 = IsCheckBoxChecked(settingControl4);
            extraFlag3 = IsCheckBoxChecked(settingControl5);
            modeOneRules = ReadLines(firstOptionControl);
            modeOnePathPatterns = ReadLines(secondOptionControl);
            modeTwoValues = ReadLines(thirdOptionControl);
            modeTwoPathPatterns = ReadLines(fourthOptionControl);
            modeOnePropertyNames = NamesOf(modeOneRules);
            modeTwoPropertyNames = NamesOf(modeTwoValues);
            extraNames = new List<string>();
        }

        private static List<string> ReadLines(object textBox)
        {
            List<string> lines = new List<string>();
            foreach (string line in (string[])GetTextBoxLines(textBox))
            {
                string text = (string)TrimString(line);
                if (GetStringLength(text) > 0)
                {
                    lines.Add(text);
                }
            }
            return lines;
        }

        /// <summary>
        /// The property names of the rule lines: the text before the separator ClassifyDocument joins a property's
        /// name and value with (a whole line without it, e.g. a presence rule's "name="), each once.
        /// </summary>
        private static List<string> NamesOf(List<string> rules)
        {
            List<string> names = new List<string>();
            foreach (string rule in rules)
            {
                int index = IndexOfString(rule, GetResourceString(4318));
                if (index < 0)
                {
                    index = IndexOfChar(rule, '=');
                }
                string name = index < 0 ? rule : (string)RemoveStringFrom(rule, index);
                if (GetStringLength(name) > 0 && !names.Contains(name))
                {
                    names.Add(name);
                }
            }
            return names;
        }

        /// <summary>
        /// Takes the stored mode of the dialog's key and the current options, and says which mode is set and, for
        /// modes 1 and 2, how many property rules and path patterns it holds.
        /// </summary>
        private string BuildStatusText()
        {
            exportMode = CompareDocumentNames(settingsSection, settingsKey);
            ReadOptions();
            if (exportMode == 1)
            {
                return (string)GetSettingValue(caption24, GetListCount(modeOneRules).ToString(), GetListCount(modeOnePathPatterns).ToString());
            }
            if (exportMode == 2)
            {
                return (string)GetSettingValue(caption25, GetListCount(modeTwoValues).ToString(), GetListCount(modeTwoPathPatterns).ToString());
            }
            return (string)GetSettingOrDefault(caption23, exportMode.ToString());
        }

        /// <summary>
        /// The class of a document for its caller (PartRenamer): the open document of the file when none is given;
        /// 0 when there is no document to read.
        /// </summary>
        internal int GetDocumentClass(string fileName, SolidWorks.Interop.sldworks.ModelDoc2 document, string configurationName)
        {
            if (document == null)
            {
                document = GetDocumentPath(fileName) as SolidWorks.Interop.sldworks.ModelDoc2;
            }
            if (document == null)
            {
                return 0;
            }
            return ClassifyDocument(document, configurationName);
        }
    }
}
