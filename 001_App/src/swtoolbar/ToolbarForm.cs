/*
 * A Windows Forms dialog that holds drafting-standard options and applies them to an open
 * SolidWorks document. The constructor builds the controls and then passes the settings controls
 * and the key "ToolbarFormSettings" to SettingsManager. The Save button passes the same list and
 * key to SettingsManager again. ApplyDocumentSettings reads the check boxes, combo box, text box
 * and radio buttons and writes the chosen values into the given ModelDoc2 through its Extension.
 * Each document write is wrapped so that a failure is logged and the remaining steps still run.
 */
using SettingsStore;
using SolidWorks.Interop.sldworks;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace SwToolbar
{
    internal partial class ToolbarForm : Form
    {
        // Fields
        private string text1;
        private string text2;
        private string text3;
        private string text4;
        private string text5;
        private string text6;
        private string text7;
        private string text8;
        private string text9;
        private string text10;
        private string text11;
        private string text12;
        private string text13;
        private string text14;
        /// <summary>
        /// Designer container for components; it is released in Dispose(bool).
        /// </summary>
        private IContainer components;
        private ComboBox standardComboBox;
        private Control control1;
        private CheckBox standardCheckBox;
        private Control control2;
        private Control control3;
        private Control control4;
        private CheckBox preferenceCheckBox;
        private RadioButton value2RadioButton;
        private RadioButton value1RadioButton;
        private RadioButton value5RadioButton;
        private RadioButton value3RadioButton;
        private RadioButton value4RadioButton;
        private Control control5;
        private CheckBox loadStandardFileCheckBox;
        private TextBox standardFileTextBox;
        private Control control6;
        private string text15;
        private string text16;
        /// <summary>
        /// Set to true only while the constructor's SettingsManager call runs.
        /// </summary>
        private bool isLoading;

        // Methods
        protected override void Dispose(bool c)
        {
            // Components are released only on an explicit dispose (c true), not during
            // finalization.
            if (c && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(c);
        }

        // Constructors
        internal ToolbarForm()
        {
            this.text1 = "141548526133804190256";
            this.text2 = "133108126146639122206147239188246130";
            this.text3 = "1731808166156248179174168056242214";
            this.text10 = "1693800147168";
            this.text8 = "32156118192190170934814419415176200";
            this.text5 = "160138145182249164114157173229115233";
            this.text7 = "130179160139135150182146218150063170";
            this.text6 = "38962155244212087176114250230";
            this.text4 = "016113019819820929823518418518";
            this.text11 = "045027115205201006";
            this.text12 = "020122238243248165016228213052";
            this.text16 = "151157252066122187105008145199";
            this.text14 = "035044246057249028216132218";
            this.text13 = "034213024204209131004065071";
            this.text9 = "16168173168175221179177183"; this.text9 += "19819014822218120420326615622321319719415520222020120888161175253158211187213156218215225178156193196168222";
            this.text15 = "245221222237247106007005230185023076181063142153203035209110062153020190201200";
            // InitializeComponent must come before GetSettingsControls, or the returned array
            // would hold only null fields.
            this.InitializeComponent();
            this.isLoading = true;
            SettingsManager.CountMatchingItems(this.GetSettingsControls(), "ToolbarFormSettings");
            this.isLoading = false;
            return;
        }

        private void OnSaveClick(object c, EventArgs d)
        {
            SettingsManager.MatchesControlValue(this.GetSettingsControls(), "ToolbarFormSettings");
        }

        private void OnCloseClick(object c, EventArgs d)
        {
            this.Close();
        }

        /// <summary>
        /// The constructor and OnSaveClick both pass this list with the same key, so a control
        /// added here takes part in both calls.
        /// </summary>
        private Control[] GetSettingsControls()
        {
            return new Control[] { this.standardCheckBox, this.loadStandardFileCheckBox, this.preferenceCheckBox, this.standardComboBox, this.value1RadioButton, this.value4RadioButton, this.value3RadioButton, this.value2RadioButton, this.value5RadioButton, this.standardFileTextBox };
        }

        private void OnFormLoad(object c, EventArgs d)
        {

        }

        internal void ApplyDocumentSettings(ModelDoc2 c)
        {
            // If a check box is unchecked, its step is skipped and e or by keeps its zero default
            // unused.
            string d = "";
            int e = 0;
            int by = 0;
            // The combo text is matched exactly and case-sensitively. For example, "ISO" gives e =
            // 2, which is written with SetUserPreferenceInteger(13, 0, 2).
            if (this.standardCheckBox.Checked)
            {
                d = this.standardComboBox.Text;
                e = -1;
                if (d == "ANSI")
                {
                    e = 1;
                }
                else if (d == "ISO")
                {
                    e = 2;
                }
                else if (d == "DIN")
                {
                    e = 3;
                }
                else if (d == "BSI")
                {
                    e = 4;
                }
                else if (d == "JIS")
                {
                    e = 5;
                }
                else if (d == "GB")
                {
                    e = 6;
                }
                else if (d == "KS")
                {
                    e = 7;
                }
                // Text that matches none of the seven names leaves e at -1, so nothing is written
                // for an unknown or empty selection.
                if (e != -1)
                {
                    try { c.Extension.SetUserPreferenceInteger(13, 0, e); }
                    catch (Exception _eo) { ErrorReporting.ErrorLogger.LogError("U080: Mises filter error: " + _eo.Message); }
                }
            }
            if (this.loadStandardFileCheckBox.Checked)
            {
                // An empty or missing path fails File.Exists and is skipped silently. Exceptions
                // from loading are logged, so the preference step below still runs.
                try { if (File.Exists(this.standardFileTextBox.Text)) { c.Extension.LoadDraftingStandard(this.standardFileTextBox.Text); } }
                catch (Exception _en) { ErrorReporting.ErrorLogger.LogError("Visio filter error: " + _en.Message); }
            }
            if (this.preferenceCheckBox.Checked)
            {
                by = -1;
                // The first checked button wins, tested in the order value2, value1, value5,
                // value3, value4. For example, value5 checked gives by = 5.
                if (this.value2RadioButton.Checked)
                {
                    by = 2;
                }
                else if (this.value1RadioButton.Checked)
                {
                    by = 1;
                }
                else if (this.value5RadioButton.Checked)
                {
                    by = 5;
                }
                else if (this.value3RadioButton.Checked)
                {
                    by = 3;
                }
                else if (this.value4RadioButton.Checked)
                {
                    by = 4;
                }
                // With no radio button checked, by stays -1 and preference 263 is left unchanged.
                if (by != -1)
                {
                    try { c.Extension.SetUserPreferenceInteger(263, 0, by); }
                    catch (Exception _ep) { ErrorReporting.ErrorLogger.LogError("Mises filter error: " + _ep.Message); }
                }
            }
        }
    }
}
