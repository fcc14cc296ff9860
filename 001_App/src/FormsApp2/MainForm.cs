/*
 * A settings dialog that copies thirteen controls into fields and into static CacheEntry values.
 * On load it passes its containing form and true to PrepareWindow and hands the control array and
 * a resource-derived section to SettingsManager.CountMatchingItems. It then fills an empty path
 * with the executable folder plus a resource suffix and syncs the enabled states. On closing it
 * hands the same array and section to MatchesControlValue. Apply reads the controls into public
 * fields, scaling each numeric by 0.001, and does not close the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FormsApp2
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Strings fetched by id from ResourceLookup in the constructor; text1 through text36 are
        /// all assigned there.
        /// </summary>
        private object text1;
        private object text2;
        private object text3;
        /// <summary>
        /// Rates set by applyButton_Click to the numeric value times 0.001, so the 0.01 default
        /// equals a numeric reading of 10.
        /// </summary>
        internal double firstValue;
        internal double secondValue;
        internal double thirdValue;
        /// <summary>
        /// Values captured by the last Apply click. Until then they hold the constructor defaults:
        /// an empty path, useProperties and option4 true, and the other options false.
        /// </summary>
        internal object outputPath;
        internal bool useProperties;
        internal bool option1;
        internal bool option2;
        internal bool option3;
        internal object propertiesText;
        internal bool option4;
        internal bool option5;
        /// <summary>
        /// A resource string passed as the section argument on both load and closing, so the two
        /// SettingsManager calls use the same section.
        /// </summary>
        private object settingsSection;
        private object text4;
        private object text5;
        private object text6;
        private object text7;
        private object text8;
        private object text9;
        private object text10;
        private object text11;
        private object text12;
        private object text13;
        private object text14;
        private object text15;
        private object text16;
        private object text17;
        private object text18;
        private object text19;
        private object text20;
        private object text21;
        private object text22;
        private object text23;
        private object text24;
        private object text25;
        private object text26;
        private object text27;
        private object text28;
        private object text29;
        private object text30;
        private object text31;
        private object text32;
        private object text33;
        private object text34;
        private object text35;
        private object text36;
        /// <summary>
        /// Disposed in Dispose(bool) only when disposing is true and this field is non-null.
        /// </summary>
        private object components;
        /// <summary>
        /// The controls are typed as object, and the helpers cast them to Control, CheckBox or
        /// NumericUpDown where they are used, so each field must hold the matching type or the cast
        /// throws.
        /// </summary>
        private object pathTextBox;
        private object control1;
        private object control2;
        private object multiplierCheckBox;
        private object propertiesCheckBox;
        private object control3;
        private object control4;
        private object control5;
        private object firstNumeric;
        private object optionCheckBox1;
        private object optionCheckBox2;
        private object optionCheckBox3;
        private object propertiesTextBox;
        private object optionCheckBox4;
        private object control6;
        private object control7;
        private object secondNumeric;
        private object thirdNumeric;
        private object control8;
        private object control9;
        private object control10;
        private object control11;
        private object control12;
        private object multiplierNumeric;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object multiplierPanel;
        private object control19;
        private object optionCheckBox5;

        /// <summary>
        /// Resource strings are looked up before InitializeComponent. The static constructor has
        /// already run by then, because C# runs it before the first instance is created.
        /// </summary>
        internal MainForm()
        {
            text1 = GetString(226528);
            text2 = GetString(163716);
            text3 = GetString(163808);
            firstValue = 0.01;
            secondValue = 0.01;
            thirdValue = 0.01;
            outputPath = "";
            useProperties = true;
            propertiesText = GetString(226772);
            option4 = true;
            settingsSection = GetString(226788);
            text4 = GetString(226814);
            text5 = GetString(11064);
            text6 = GetString(226882);
            text7 = GetString(128874);
            text8 = GetString(226934);
            text9 = GetString(227026);
            text10 = GetString(227078);
            text11 = GetString(227130);
            text12 = GetString(227222);
            text13 = GetString(227314);
            text14 = GetString(227558);
            text15 = GetString(227754);
            text16 = GetString(227934);
            text17 = GetString(228090);
            text18 = GetString(228222);
            text19 = GetString(228338);
            text20 = GetString(228494);
            text21 = GetString(228690);
            text22 = GetString(228822);
            text23 = GetString(228914);
            text24 = GetString(229030);
            text25 = GetString(229122);
            text26 = GetString(27194);
            text27 = GetString(229214);
            text28 = GetString(25882);
            text29 = GetString(229282);
            text30 = GetString(22900);
            text31 = GetString(22928);
            text32 = GetString(229374);
            text33 = GetString(229658);
            text34 = GetString(229750);
            text35 = GetString(229842);
            text36 = GetString(229894);
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            PrepareWindow(FindParentForm(this), true);
            // The return value is discarded. Because this call runs before the empty-path check
            // below, a default path is written only if pathTextBox is still empty after it.
            CountMatchingItems(GetSettingControls(), settingsSection);
            if (GetLength(GetText(pathTextBox)) == 0)
            {
                // The default path is the executable folder followed by a resource suffix, joined
                // by plain concatenation with no separator inserted.
                SetText(pathTextBox, Concat(GetDefaultFolder(), GetString(229946)));
            }
            // Both handlers ignore sender and e, so passing null is fine. Calling them here makes
            // the enabled states match the checkboxes as they stand after the settings call.
            propertiesCheckBox_CheckedChanged(null, null);
            multiplierCheckBox_CheckedChanged(null, null);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same control order and section as MainForm_Load; the bool result is
            // discarded.
            MatchesControlValue(GetSettingControls(), settingsSection);
        }

        /// <summary>
        /// Builds a new 13-element array on every call, in a fixed order. Load and closing both
        /// receive this order, so inserting or reordering entries shifts the index of each control
        /// in both calls. A field that is not a Control throws on its cast.
        /// </summary>
        private Control[] GetSettingControls()
        {
            Control[] controls = new Control[13];
            controls[0] = (Control)firstNumeric;
            controls[1] = (Control)secondNumeric;
            controls[2] = (Control)thirdNumeric;
            controls[3] = (Control)multiplierCheckBox;
            controls[4] = (Control)propertiesCheckBox;
            controls[5] = (Control)pathTextBox;
            controls[6] = (Control)optionCheckBox1;
            controls[7] = (Control)optionCheckBox2;
            controls[8] = (Control)optionCheckBox3;
            controls[9] = (Control)propertiesTextBox;
            controls[10] = (Control)optionCheckBox4;
            controls[11] = (Control)multiplierNumeric;
            controls[12] = (Control)optionCheckBox5;
            return controls;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // Splits the properties text with GetCurlyBraceParts and feeds each part to a fresh
            // Initializer through AddEntry. The per-entry bool results are ignored, and this step
            // runs whether or not propertiesCheckBox is checked.
            List<string> parts = ValueComparison.TextFileHelper.GetCurlyBraceParts(GetText(propertiesTextBox));
            Startup2.Initializer initializer = new Startup2.Initializer();
            foreach (string part in parts)
            {
                AddEntry(initializer, part);
            }
            double value;
            // Numeric values are scaled by 0.001; for example, 25 in firstNumeric gives 0.025. The
            // same value is stored in both firstValue and CacheEntry.ShortRate.
            firstValue = value = ToDouble(GetNumericValue(firstNumeric)) * 0.001;
            Caching.CacheEntry.ShortRate = value;
            secondValue = ToDouble(GetNumericValue(secondNumeric)) * 0.001;
            thirdValue = ToDouble(GetNumericValue(thirdNumeric)) * 0.001;
            // The CacheEntry statics are shared state. IsReady follows the multiplier checkbox,
            // and Multiplier is scaled like the rates, so a reading of 1000 gives 1.0.
            Caching.CacheEntry.IsReady = IsChecked(multiplierCheckBox);
            Caching.CacheEntry.Multiplier = ToDouble(GetNumericValue(multiplierNumeric)) * 0.001;
            useProperties = IsChecked(propertiesCheckBox);
            outputPath = GetText(pathTextBox);
            option1 = IsChecked(optionCheckBox1);
            option2 = IsChecked(optionCheckBox2);
            option3 = IsChecked(optionCheckBox3);
            propertiesText = GetText(propertiesTextBox);
            option4 = IsChecked(optionCheckBox4);
            option5 = IsChecked(optionCheckBox5);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CloseForm(this);
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            SolidWorksFileBrowser.FileBrowserForm browser = new SolidWorksFileBrowser.FileBrowserForm();
            // selectedPath is copied only when the dialog returns OK; any other result leaves
            // pathTextBox unchanged.
            if (ShowDialogFor(browser) == DialogResult.OK)
            {
                SetText(pathTextBox, browser.selectedPath);
            }
        }

        private void propertiesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // propertiesTextBox can be edited only while propertiesCheckBox is checked.
            SetEnabled(propertiesTextBox, IsChecked(propertiesCheckBox));
        }

        private void multiplierCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the whole multiplierPanel at once, so its child controls follow
            // the checkbox together.
            SetEnabled(multiplierPanel, IsChecked(multiplierCheckBox));
        }

        private void dimensionLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Shown modally with the argument 3; its dialog result is ignored.
            DimensionTool.DimensionForm dimensionForm = new DimensionTool.DimensionForm(3);
            ShowDialogFor(dimensionForm);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, while base.Dispose runs in both
            // cases.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// C# runs this once, before the first instance or static member access, so
        /// Startup5.StaticInitializer.Initialize precedes the constructor and every helper call.
        /// </summary>
        static MainForm()
        {
            RunStaticInitializer();
        }

        internal static object FindParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Casts to string, so a non-string argument throws InvalidCastException, and a null
        /// reference throws NullReferenceException when Length is read.
        /// </summary>
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object GetDefaultFolder()
        {
            return AppHelpers.ShellHelper.GetExecutableFolder();
        }

        internal static object Concat(object first, object second)
        {
            // string.Concat treats a null argument as empty, so a null folder yields only the
            // suffix.
            return string.Concat((string)first, (string)second);
        }

        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static bool MatchesControlValue(object controls, object section)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(controls, section);
        }

        internal static bool AddEntry(object initializer, object entry)
        {
            // Adds one entry to the given Initializer through NKcxOMbkKV and returns that call's
            // bool.
            return ((Startup2.Initializer)initializer).NKcxOMbkKV((string)entry);
        }

        internal static decimal GetNumericValue(object control)
        {
            return ((NumericUpDown)control).Value;
        }

        internal static double ToDouble(decimal value)
        {
            // Converting decimal to double can round values that double cannot represent exactly.
            return Convert.ToDouble(value);
        }

        internal static bool IsChecked(object control)
        {
            return ((CheckBox)control).Checked;
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static DialogResult ShowDialogFor(object form)
        {
            // Modal: it blocks until the dialog closes, then returns its DialogResult.
            return ((Form)form).ShowDialog();
        }

        internal static void SetEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static void RunStaticInitializer()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
