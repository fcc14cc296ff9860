// OptionsForm's layout and LoadOptions, written from the form's fields, its handlers and GetOptionControls (no file holds
// them): the scope radio buttons (mode 0/1/2: every file, this file, other files), the filter radio buttons (none, first,
// second) with a tab per filter, each tab with a property-rule box ("name<sep>value" lines) and a path-pattern box, each box
// usable while its check box is ticked; the configuration/file property check boxes and three option check boxes.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FileFilterOptions
{
    internal partial class OptionsForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxScope = new GroupBox { Location = new Point(8, 4), Size = new Size(420, 44), Text = (string)caption01 };
            this.radioButtonMode0 = new RadioButton { Location = new Point(8, 18), AutoSize = true, Text = (string)caption02 };
            this.radioButtonMode1 = new RadioButton { Location = new Point(140, 18), AutoSize = true, Text = (string)caption03 };
            this.radioButtonMode2 = new RadioButton { Location = new Point(280, 18), AutoSize = true, Text = (string)caption04 };
            this.groupBoxScope.Controls.AddRange(new Control[] { radioButtonMode0, radioButtonMode1, radioButtonMode2 });
            this.radioButtonNoFilter = new RadioButton { Location = new Point(12, 54), AutoSize = true, Checked = true, Text = (string)caption05 };
            this.radioButtonFirstFilter = new RadioButton { Location = new Point(140, 54), AutoSize = true, Text = (string)caption06 };
            this.radioButtonSecondFilter = new RadioButton { Location = new Point(280, 54), AutoSize = true, Text = (string)caption07 };
            this.tabControlFilters = new TabControl { Location = new Point(8, 80), Size = new Size(420, 220) };
            this.tabPageFirstFilter = new TabPage { Text = (string)caption08, UseVisualStyleBackColor = true };
            this.tabPageSecondFilter = new TabPage { Text = (string)caption09, UseVisualStyleBackColor = true };
            this.checkBoxOption1 = new CheckBox { Location = new Point(6, 6), AutoSize = true, Text = (string)caption10 };
            this.optionInput1 = new TextBox { Location = new Point(6, 28), Size = new Size(196, 160), Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.checkBoxOption2 = new CheckBox { Location = new Point(208, 6), AutoSize = true, Text = (string)caption11 };
            this.optionInput2 = new TextBox { Location = new Point(208, 28), Size = new Size(196, 160), Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.tabPageFirstFilter.Controls.AddRange(new Control[] { checkBoxOption1, optionInput1, checkBoxOption2, optionInput2 });
            this.checkBoxOption3 = new CheckBox { Location = new Point(6, 6), AutoSize = true, Text = (string)caption12 };
            this.optionInput3 = new TextBox { Location = new Point(6, 28), Size = new Size(196, 160), Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.checkBoxOption4 = new CheckBox { Location = new Point(208, 6), AutoSize = true, Text = (string)caption13 };
            this.optionInput4 = new TextBox { Location = new Point(208, 28), Size = new Size(196, 160), Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.tabPageSecondFilter.Controls.AddRange(new Control[] { checkBoxOption3, optionInput3, checkBoxOption4, optionInput4 });
            this.tabControlFilters.TabPages.AddRange(new TabPage[] { tabPageFirstFilter, tabPageSecondFilter });
            this.checkBoxConfigurationProperties = new CheckBox { Location = new Point(12, 306), AutoSize = true, Checked = true, Text = (string)caption14 };
            this.optionControl2 = new CheckBox { Location = new Point(220, 306), AutoSize = true, Text = (string)caption15 };
            this.checkBoxFlag1 = new CheckBox { Location = new Point(12, 330), AutoSize = true, Text = (string)caption16 };
            this.checkBoxFlag2 = new CheckBox { Location = new Point(150, 330), AutoSize = true, Text = (string)caption17 };
            this.checkBoxFlag3 = new CheckBox { Location = new Point(290, 330), AutoSize = true, Text = (string)caption18 };
            this.linkLabelHelp = new LinkLabel { Location = new Point(12, 366), AutoSize = true, Text = (string)caption19 };
            this.formControl1 = new Button { Location = new Point(340, 360), Size = new Size(88, 26), Text = (string)caption20 };
            foreach (RadioButton radio in new[] { radioButtonNoFilter, radioButtonFirstFilter, radioButtonSecondFilter })
            {
                radio.CheckedChanged += this.UpdateControlStates;
            }
            foreach (CheckBox box in new[] { checkBoxOption1, checkBoxOption2, checkBoxOption3, checkBoxOption4 })
            {
                box.CheckedChanged += this.UpdateControlStates;
            }
            this.formControl1.Click += this.buttonSave_Click;
            this.linkLabelHelp.LinkClicked += this.linkLabelHelp_LinkClicked;
            this.Controls.AddRange(new Control[] { groupBoxScope, radioButtonNoFilter, radioButtonFirstFilter, radioButtonSecondFilter,
                tabControlFilters, checkBoxConfigurationProperties, optionControl2, checkBoxFlag1, checkBoxFlag2, checkBoxFlag3, linkLabelHelp, formControl1 });
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(436, 394);
            this.MaximizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "OptionsForm";
            this.Text = (string)caption21;
            this.Load += this.OptionsForm_Load;
            this.FormClosing += this.OptionsForm_FormClosing;
        }

        /// <summary>
        /// Applies the options stored for the settings file to the controls, reads them into the filter fields and
        /// returns a status text (filter mode and the number of rules and patterns in force).
        /// </summary>
        private string LoadOptions()
        {
            try
            {
                ComputeDifference(this.GetOptionControls(), this.settingsKey, this.settingsFile);
                this.ExportMode = IsRadioChecked(this.radioButtonFirstFilter) ? 1 : IsRadioChecked(this.radioButtonSecondFilter) ? 2 : 0;
                this.checkConfigurationProperties = IsCheckBoxChecked(this.checkBoxConfigurationProperties);
                this.checkFileProperties = IsCheckBoxChecked(this.optionControl2);
                this.optionFlag1 = IsCheckBoxChecked(this.checkBoxFlag1);
                this.optionFlag2 = IsCheckBoxChecked(this.checkBoxFlag2);
                this.optionFlag3 = IsCheckBoxChecked(this.checkBoxFlag3);
                this.firstFilterByProperties = IsCheckBoxChecked(this.checkBoxOption1);
                this.firstFilterByPath = IsCheckBoxChecked(this.checkBoxOption2);
                this.secondFilterByProperties = IsCheckBoxChecked(this.checkBoxOption3);
                this.secondFilterByPath = IsCheckBoxChecked(this.checkBoxOption4);
                this.firstFilterPropertyRules = ReadLines(this.optionInput1);
                this.firstFilterPathPatterns = ReadLines(this.optionInput2);
                this.secondFilterPropertyRules = ReadLines(this.optionInput3);
                this.secondFilterPathPatterns = ReadLines(this.optionInput4);
                this.firstFilterPropertyNames = RuleNames(this.firstFilterPropertyRules);
                this.secondFilterPropertyNames = RuleNames(this.secondFilterPropertyRules);
                int rules = this.ExportMode == 1 ? GetListCount(this.firstFilterPropertyRules) + GetListCount(this.firstFilterPathPatterns)
                    : this.ExportMode == 2 ? GetListCount(this.secondFilterPropertyRules) + GetListCount(this.secondFilterPathPatterns) : 0;
                return (string)ExecuteQuery(this.caption22, this.ExportMode.ToString(), rules.ToString());
            }
            catch (System.Exception ex)
            {
                return (string)GetExceptionMessage(ex);
            }
        }

        /// <summary>The box's lines, trimmed, empty ones left out.</summary>
        private static List<string> ReadLines(object box)
        {
            List<string> lines = new List<string>();
            foreach (string line in (string[])GetTextLines(box))
            {
                string text = (string)TrimText(line);
                if (GetLength(text) > 0)
                {
                    lines.Add(text);
                }
            }
            return lines;
        }

        /// <summary>The property names of "name&lt;sep&gt;value" rules (the text before the separator AddPropertyEntries joins with).</summary>
        private static List<string> RuleNames(List<string> rules)
        {
            List<string> names = new List<string>();
            foreach (string rule in rules)
            {
                int at = IndexOfText(rule, LookupString(20218));
                string name = at == -1 ? rule : (string)TrimText(TruncateText(rule, at));
                if (!names.Contains(name))
                {
                    names.Add(name);
                }
            }
            return names;
        }
    }
}
