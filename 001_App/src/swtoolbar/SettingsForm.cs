/*
 * Presents a settings dialog whose four radio buttons are tied to one stored setting. The
 * constructor builds the controls, applies settings, then hands the buttons and a setting key to
 * SettingsManager while isLoading is set; closing the form hands the same buttons and key back.
 * Many fields take one-time snapshots of resource strings, store flags and product details. On
 * load, a progress dialog's content panel is moved into a tab page. A lazily created list of
 * NamedItem entries can be searched by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AuthorPanelTools;
using DrawingExport2;
using Factories;
using Resources;
using SettingsStore;

namespace swtoolbar
{
    internal partial class SettingsForm : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so every lookup and store read in
        /// these fields happens once per form instance, before InitializeComponent.
        /// </summary>
        private string text01 = ResourceLookup.GetString(286174);
        private string text02 = ResourceLookup.GetString(286226);
        private string text03 = ResourceLookup.GetString(286318);
        private string text04 = ResourceLookup.GetString(25618);
        private string text05 = ResourceLookup.GetString(26182);
        private string text06 = ResourceLookup.GetString(286410);
        private string text07 = ResourceLookup.GetString(286462);
        private IContainer components;
        private Button actionButton;
        private TabPage contentPage;
        private RadioButton optionRadio1;
        private TabControl tabControl;
        private LinkLabel helpLink;
        private RadioButton optionRadio3;
        private RadioButton optionRadio2;
        private RadioButton optionRadio4;
        private LinkLabel infoLink;
        private string settingKey = ResourceLookup.GetString(286514);
        private string progressTitle = ResourceLookup.GetString(23558);
        private ProgressDialog progressDialog;
        private object extraState;
        private string label01 = ResourceLookup.GetString(31776);
        private string label02 = ResourceLookup.GetString(31790);
        private string label03 = ResourceLookup.GetString(31804);
        private string label04 = ResourceLookup.GetString(31818);
        private string label05 = ResourceLookup.GetString(31832);
        private string label06 = ResourceLookup.GetString(31846);
        private string label07 = ResourceLookup.GetString(31860);
        private string label08 = ResourceLookup.GetString(31874);
        /// <summary>
        /// Text and bool copies of the same store flags are taken at construction and do not follow
        /// later changes in SettingsStore2.
        /// </summary>
        private string signOptionAText = SettingsStore2.SignOptionA().ToString();
        private string signOptionBText = SettingsStore2.SignOptionB().ToString();
        private string afterUpdateText = SettingsStore2.bAfterUpdate.ToString();
        private string signOptionText = SettingsStore2.GetSignOptionText();
        private string signWordText = SettingsStore2.SignWord().ToString();
        private string autoAddAuthorPptName = SettingsStore2.bAutoAddAuthorPPTName;
        private string autoAddAuthorPptValue = SettingsStore2.bAutoAddAuthorPPTValue;
        private string pptSignatureInvisibleText = SettingsStore2.PPTSignatureInvisible().ToString();
        private string autoStartText = SettingsStore2.AutoStart().ToString();
        private string needSignText = SettingsStore2.NeedSign().ToString();
        private string needStampText = SettingsStore2.NeedStamp().ToString();
        private bool signOptionA = SettingsStore2.SignOptionA();
        private bool signOptionB = SettingsStore2.SignOptionB();
        private bool afterUpdate = SettingsStore2.bAfterUpdate;
        private bool signExcel = SettingsStore2.SignExcel();
        private bool signWord = SettingsStore2.SignWord();
        private bool needSignPptAuthor = SettingsStore2.NeedSignPPTAuthor();
        private bool needSignPpt = SettingsStore2.NeedSignPPT();
        private bool pptSignatureInvisible = SettingsStore2.PPTSignatureInvisible();
        private bool autoStart = SettingsStore2.AutoStart();
        private bool needSign = SettingsStore2.NeedSign();
        private bool needStamp = SettingsStore2.NeedStamp();
        private string productName = AppContextLib.AppContext.ProductName;
        private string productCode = AppContextLib.AppContext.ProductCode;
        private string productVersion = AppContextLib.AppContext.ProductVersion.ToString();
        private string languageIndex = AppContextLib.AppContext.GetLanguageIndex().ToString();
        private int code10 = 10;
        private int code20A = 20;
        private int code11 = 11;
        private int code12 = 12;
        private int code13 = 13;
        private int code20B = 20;
        private int code30 = 30;
        private int code31 = 31;
        private int code50 = 50;
        private int code60 = 60;
        private int code70 = 70;
        private string message01 = ResourceLookup.GetString(286528);
        private string message02 = ResourceLookup.GetString(286580);
        private string message03 = ResourceLookup.GetString(286648);
        private string message04 = ResourceLookup.GetString(286716);
        private string message05 = ResourceLookup.GetString(286848);
        private string message06 = ResourceLookup.GetString(286900);
        private string message07 = ResourceLookup.GetString(286928);
        private string message08 = ResourceLookup.GetString(286980);
        /// <summary>
        /// Set to true only while the constructor passes the radio buttons to SettingsManager, so
        /// code reading it can tell that pass apart from later changes.
        /// </summary>
        private bool isLoading;
        private string currentText = "";
        private DrawingSheetReader sheetReader = new DrawingSheetReader();
        private List<NamedItem> entries;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not on the finalizer path,
            // because managed objects may already be collected by then.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal SettingsForm()
        {
            InitializeComponent();
            // ApplySettings runs before isLoading is raised, and the SettingsManager call needs
            // the radio buttons that InitializeComponent creates, so it must come after both.
            ApplySettings();
            isLoading = true;
            SettingsManager.CountMatchingItems(OptionControls, settingKey);
            isLoading = false;
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // FindForm on a top-level form returns the form itself, so this form is passed to the
            // progress dialog.
            progressDialog = new ProgressDialog(progressTitle.ToString(), FindForm());
            // Reparenting the content panel shows the progress inside contentPage rather than in a
            // separate window, and hiding the stop button removes any way to stop the run from
            // here.
            progressDialog.ContentPanel.Parent = contentPage;
            progressDialog.StopButton.Visible = false;
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same control array and settingKey as the constructor, so both calls see the
            // same buttons in the same positions.
            SettingsManager.MatchesControlValue(OptionControls, settingKey);
        }

        private Control[] OptionControls
        {
            get
            {
                // A new array is built on every get, always in the order radio1, radio2, radio3,
                // radio4 at indexes 0 to 3, which differs from the order the fields are declared
                // in.
                Control[] controls = new Control[4];
                controls[0] = optionRadio1;
                controls[1] = optionRadio2;
                controls[2] = optionRadio3;
                controls[3] = optionRadio4;
                return controls;
            }
        }

        internal NamedItem FindEntry(string name)
        {
            // The first call on a null list creates an empty list and returns null. Later calls
            // scan that list and return null when nothing matches.
            if (entries == null)
            {
                entries = new List<NamedItem>();
                return null;
            }
            foreach (NamedItem item in entries)
            {
                // String == compares ordinally and case-sensitively. With duplicate names, the
                // earliest added item wins. A null name matches only an item whose Name is null.
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        internal class NamedItem
        {
            internal string Name = "";
            internal string Value = "";
            /// <summary>
            /// Detail and Remark stay null unless set, while Name and Value start as empty strings.
            /// </summary>
            internal string Detail;
            internal string Remark;

            /// <summary>
            /// Arguments come value first, then name, which is the reverse of the field order. For
            /// example, new NamedItem("1", "A") gives Name "A" and Value "1".
            /// </summary>
            internal NamedItem(string value, string name)
            {
                Value = value;
                Name = name;
            }
        }
    }
}
