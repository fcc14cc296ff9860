/*
 * A Windows Forms options dialog for a SolidWorks add-in. On load it passes a fixed array of
 * sixteen option controls and a settings key to SettingsManager, then builds a ToolbarForm and
 * places its presentation host inside a panel. On closing it passes the same array and key to
 * SettingsManager again. Other handlers write a model's custom properties to a settings file next
 * to the model, check every tracked state unless tracking is switched off, open font-colour and
 * drawing-dimension dialogs, and run an action only on new enough SolidWorks versions.
 */
namespace SolidWorksFormTools
{
    using App.Config2;
    using App.CustomProperties;
    using AppStorage;
    using ConfigFileTools;
    using DataTableTools;
    using DrawingAutomation2;
    using ExcelExport;
    using FileTools;
    using FontColorPicker;
    using SettingsPersistence;
    using SolidWorks.Interop.sldworks;
    using SolidWorksAutomation2;
    using StateTracking;
    using StringResources;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// Each text is looked up in StringTable once, when the form is constructed, and is held as
        /// object, so any use as a string needs a cast.
        /// </summary>
        private object resourceText1 = StringTable.GetString(255854);
        private object resourceText2 = StringTable.GetString(255970);
        private object resourceText3 = StringTable.GetString(256150);
        private object resourceText4 = StringTable.GetString(256202);
        private object resourceText5 = StringTable.GetString(174540);
        private object resourceText6 = StringTable.GetString(120858);
        private object resourceText7 = StringTable.GetString(174816);
        private object resourceText8 = StringTable.GetString(174896);
        private object resourceText9 = StringTable.GetString(256254);
        private object resourceText10 = StringTable.GetString(22416);
        private object resourceText11 = StringTable.GetString(214706);
        private object resourceText12 = StringTable.GetString(256306);
        private object resourceText13 = StringTable.GetString(256374);
        private object resourceText14 = StringTable.GetString(125636);
        private object resourceText15 = StringTable.GetString(256466);
        private object resourceText16 = StringTable.GetString(99798);
        private object resourceText17 = StringTable.GetString(22468);
        private object resourceText18 = StringTable.GetString(256558);
        private object resourceText19 = StringTable.GetString(22152);
        private object resourceText20 = StringTable.GetString(256610);
        private object resourceText21 = StringTable.GetString(256702);
        private object resourceText22 = StringTable.GetString(256770);
        private object resourceText23 = StringTable.GetString(256966);
        private object resourceText24 = StringTable.GetString(13686);
        private object resourceText25 = StringTable.GetString(257058);
        private object resourceText26 = StringTable.GetString(257126);
        private object resourceText27 = StringTable.GetString(257194);
        private object resourceText28 = StringTable.GetString(257262);
        private object resourceText29 = StringTable.GetString(257330);
        private object resourceText30 = StringTable.GetString(125516);
        private object resourceText31 = StringTable.GetString(257398);
        private object resourceText32 = StringTable.GetString(257466);
        private object resourceText33 = StringTable.GetString(257558);
        /// <summary>
        /// Holds designer-created components, which Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The persistedControlNN fields are the sixteen controls that GetOptionControls returns in
        /// slot NN. All are CheckBoxes except slot 10, which is a TextBox.
        /// </summary>
        private CheckBox persistedControl00;
        private CheckBox persistedControl01;
        internal Button control01;
        private LinkLabel control02;
        private CheckBox persistedControl11;
        private CheckBox persistedControl12;
        private LinkLabel control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private object control09;
        private object control10;
        private CheckBox persistedControl04;
        private CheckBox persistedControl03;
        private CheckBox persistedControl06;
        private CheckBox persistedControl09;
        private object control11;
        private object control12;
        private object control13;
        private CheckBox persistedControl05;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private CheckBox persistedControl08;
        private object control18;
        private object control19;
        private CheckBox persistedControl07;
        private object control20;
        private object control21;
        private object control22;
        private CheckBox persistedControl13;
        private CheckBox persistedControl02;
        private object control23;
        private object control24;
        private TextBox persistedControl10;
        private object control25;
        private CheckBox persistedControl14;
        private CheckBox persistedControl15;
        private object control26;
        private object control27;
        private object control28;
        private Panel toolbarHost;
        private object control29;
        private object resourceText34 = StringTable.GetString(257650);
        private object resourceText35 = StringTable.GetString(257742);
        private object resourceText36 = StringTable.GetString(257794);
        private object resourceText37 = StringTable.GetString(160450);
        private object resourceText38 = StringTable.GetString(257822);
        private object resourceText39 = StringTable.GetString(257874);
        private object resourceText40 = StringTable.GetString(257926);
        private object resourceText41 = StringTable.GetString(258210);
        private object resourceText42 = StringTable.GetString(258278);
        private object resourceText43 = StringTable.GetString(245212);
        private object resourceText44 = StringTable.GetString(16882);
        private object resourceText45 = StringTable.GetString(16910);
        private object resourceText46 = StringTable.GetString(258306);
        private object resourceText47 = StringTable.GetString(117890);
        private object resourceText48 = StringTable.GetString(258334);
        private object resourceText49 = StringTable.GetString(258362);
        private object resourceText50 = StringTable.GetString(185130);
        private object resourceText51 = StringTable.GetString(185182);
        private object resourceText52 = StringTable.GetString(185078);
        private object resourceText53 = StringTable.GetString(27864);
        private object resourceText54 = StringTable.GetString(258390);
        private object resourceText55 = StringTable.GetString(258634);
        private object resourceText56 = StringTable.GetString(258814);
        private object resourceText57 = StringTable.GetString(25312);
        private object resourceText58 = StringTable.GetString(259138);
        private object resourceText59 = StringTable.GetString(259334);
        private object resourceText60 = StringTable.GetString(259578);
        private object resourceText61 = StringTable.GetString(259710);
        private object resourceText62 = StringTable.GetString(216342);
        private object resourceText63 = StringTable.GetString(259906);
        private object resourceText64 = StringTable.GetString(259998);
        private object resourceText65 = StringTable.GetString(260050);
        private object resourceText66 = StringTable.GetString(130078);
        private object resourceText67 = StringTable.GetString(260102);
        private object resourceText68 = StringTable.GetString(260154);
        private object resourceText69 = StringTable.GetString(260246);
        private object resourceText70 = StringTable.GetString(260314);
        private object resourceText71 = StringTable.GetString(65586);
        private object resourceText72 = StringTable.GetString(260342);
        private object resourceText73 = StringTable.GetString(16938);
        private object resourceText74 = StringTable.GetString(260394);
        private object resourceText75 = StringTable.GetString(260446);
        private object resourceText76 = StringTable.GetString(260498);
        private object resourceText77 = StringTable.GetString(260590);
        private object resourceText78 = StringTable.GetString(260642);
        private object resourceText79 = StringTable.GetString(260710);
        private object resourceText80 = StringTable.GetString(260762);
        private object resourceText81 = StringTable.GetString(260790);
        private object resourceText82 = StringTable.GetString(260818);
        private object resourceText83 = StringTable.GetString(260846);
        private object resourceText84 = StringTable.GetString(229288);
        private object resourceText85 = StringTable.GetString(89698);
        private object resourceText86 = StringTable.GetString(164958);
        private object resourceText87 = StringTable.GetString(260962);
        private object resourceText88 = StringTable.GetString(218454);
        private object resourceText89 = StringTable.GetString(261054);
        private object resourceText90 = StringTable.GetString(174374);
        private object resourceText91 = StringTable.GetString(173922);
        private object resourceText92 = StringTable.GetString(173950);
        private object resourceText93 = StringTable.GetString(173978);
        /// <summary>
        /// True only while OnFormLoad runs, from before the first SettingsManager call until the
        /// toolbar host has been attached.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Passed to SettingsManager both on load and on closing, so the two calls work against the
        /// same key.
        /// </summary>
        private object settingsKey = StringTable.GetString(261122);
        /// <summary>
        /// Passed to the ToolbarForm constructor as text, so the value 1 arrives as "1".
        /// </summary>
        private int toolbarMode = 1;
        /// <summary>
        /// Set in OnFormLoad. It stays null until then and is held as object, so callers must cast
        /// it back to ToolbarForm.
        /// </summary>
        private object toolbarForm;
        private object stateObject01;
        private object resourceText94 = StringTable.GetString(23522);
        private object resourceText95 = StringTable.GetString(23536);
        private object resourceText96 = StringTable.GetString(23550);
        private object resourceText97 = StringTable.GetString(23564);
        private object resourceText98 = StringTable.GetString(23578);
        private object resourceText99 = StringTable.GetString(23592);
        private object resourceText100 = StringTable.GetString(23606);
        private object resourceText101 = StringTable.GetString(23620);
        /// <summary>
        /// Field initializers run before the constructor body, so these values are snapshots taken
        /// at construction. Later changes in UserDataStore do not reach them. A bool's ToString
        /// yields "True" or "False".
        /// </summary>
        private object featureAText = UserDataStore.GetFlag4().ToString();
        private object featureBText = UserDataStore.GetFlag5().ToString();
        private object afterUpdateText = UserDataStore.bAfterUpdate.ToString();
        private object resolvedValue = UserDataStore.ResolveSecret();
        private object documentSavedText = UserDataStore.ReadBoolValue().ToString();
        private object autoAddAuthorName = UserDataStore.bAutoAddAuthorPPTName;
        private object autoAddAuthorValue = UserDataStore.bAutoAddAuthorPPTValue;
        private object pptTitleText = UserDataStore.GetFlag0().ToString();
        private object pptAuthorText = UserDataStore.GetFlag1().ToString();
        private object slideNumberText = UserDataStore.IsStrictModeEnabled().ToString();
        private object previewText = UserDataStore.IsPreviewEnabled().ToString();
        /// <summary>
        /// Each flag is read again here, separately from its text form above, so the two readings
        /// come from two calls.
        /// </summary>
        private bool featureAEnabled = UserDataStore.GetFlag4();
        private bool featureBEnabled = UserDataStore.GetFlag5();
        private bool afterUpdateEnabled = UserDataStore.bAfterUpdate;
        private bool dateTimeEnabled = UserDataStore.GetFlag2();
        private bool documentSaved = UserDataStore.ReadBoolValue();
        private bool headerEnabled = UserDataStore.GetFlag8();
        private bool notesEnabled = UserDataStore.GetFlag3();
        private bool pptTitleEnabled = UserDataStore.GetFlag0();
        private bool pptAuthorEnabled = UserDataStore.GetFlag1();
        private bool slideNumberEnabled = UserDataStore.IsStrictModeEnabled();
        private bool previewEnabled = UserDataStore.IsPreviewEnabled();
        /// <summary>
        /// Reading these static members during construction needs SwToolbarApp.ToolbarForm to be
        /// usable before this form exists. It is read before InitializeComponent runs.
        /// </summary>
        private object resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
        private object emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
        private object scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
        private object startupValueText = SwToolbarApp.ToolbarForm.GetStartupValue().ToString();
        private int presetValue01 = 10;
        private int presetValue02 = 20;
        private int presetValue03 = 11;
        private int presetValue04 = 12;
        private int presetValue05 = 13;
        private int presetValue06 = 20;
        private int presetValue07 = 30;
        private int presetValue08 = 31;
        private int presetValue09 = 50;
        private int presetValue10 = 60;
        private int presetValue11 = 70;
        private object workingText01 = "";
        private object resourceText102 = StringTable.GetString(82636);
        private object workingText02 = "";
        private bool flag01;
        private object workingText03 = "";
        private object workingText04 = "";
        private bool flag02;
        private bool flag03;
        private bool flag04 = true;
        private int counter01;
        private int counter02;
        private object workingText05 = "";
        private int trackingMode;
        private object workingText06 = "";
        /// <summary>
        /// Both helpers are created with the form and live as long as it does.
        /// </summary>
        private object tableUtilities = new TableUtilities();
        private object officeExporter = new OfficeExporter();
        private object stateObject02;
        private object workingText07 = "";
        private object stateObject03;
        /// <summary>
        /// Each index starts at -1, which lies outside every zero-based index.
        /// </summary>
        private int selectedIndex01 = -1;
        private int selectedIndex02 = -1;
        private int selectedIndex03 = -1;

        /// <summary>
        /// Releases the component container only on an explicit dispose. On a finalizer call
        /// (disposing false), only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        internal MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets isLoading first, then calls SettingsManager with the option controls before the
        /// toolbar form exists. FindForm on a Form returns the form itself, so the toolbar receives
        /// this form as its owner.
        /// </summary>
        internal void OnFormLoad(object sender, EventArgs e)
        {
            this.isLoading = true;
            SettingsManager.IndexOfKey(this.GetOptionControls(), this.settingsKey);
            SwToolbarForms.ToolbarForm form = new SwToolbarForms.ToolbarForm(this.toolbarMode.ToString(), this.FindForm());
            this.toolbarForm = form;
            // Setting Parent adds the toolbar's host control to the panel's Controls, so it is
            // laid out and shown inside toolbarHost.
            form.PresentationHost.Parent = this.toolbarHost;
            this.isLoading = false;
        }

        /// <summary>
        /// Uses the same control array and key as OnFormLoad, so the values that pass through
        /// SettingsManager here are the ones the user left on the form.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsManager.MatchesControlText(this.GetOptionControls(), this.settingsKey);
        }

        /// <summary>
        /// A new array is built on every call, with each control at a fixed position.
        /// SettingsManager receives the controls by position, so moving one changes which slot it
        /// occupies. Slots are typed as Control so the TextBox in slot 10 fits beside the
        /// CheckBoxes.
        /// </summary>
        private Control[] GetOptionControls()
        {
            Control[] controls = new Control[16];
            controls[0] = this.persistedControl00;
            controls[1] = this.persistedControl01;
            controls[2] = this.persistedControl02;
            controls[3] = this.persistedControl03;
            controls[4] = this.persistedControl04;
            controls[5] = this.persistedControl05;
            controls[6] = this.persistedControl06;
            controls[7] = this.persistedControl07;
            controls[8] = this.persistedControl08;
            controls[9] = this.persistedControl09;
            controls[10] = this.persistedControl10;
            controls[11] = this.persistedControl11;
            controls[12] = this.persistedControl12;
            controls[13] = this.persistedControl13;
            controls[14] = this.persistedControl14;
            controls[15] = this.persistedControl15;
            return controls;
        }

        /// <summary>
        /// Splits the model's path name into parts. The first part plus a fixed suffix names the
        /// settings file, and the lowercased second part plus another suffix prefixes every key.
        /// Each custom property becomes one entry: prefix + label as the key, and its
        /// ProtectedSecondary as the value.
        /// </summary>
        private void SaveCustomPropertiesToSettings(ModelDoc2 model, CustomPropertyManager propertyManager)
        {
            string[] pathParts = FileHelper.ParseDirectorySpec(model.GetPathName());
            string settingsPath = pathParts[0] + StringTable.GetString(261188);
            SettingsFile settingsFile = new SettingsFile(settingsPath);
            // Lowercasing means names that differ only in case, such as "Part1" and "PART1",
            // produce the same key prefix and so the same keys.
            string keyPrefix = pathParts[1].ToLower() + StringTable.GetString(9452);
            List<ConfigHolder> properties = CustomPropertyReader.ReadProperties(propertyManager, false, null);
            foreach (ConfigHolder property in properties)
            {
                // The direct cast throws InvalidCastException if ProtectedSecondary holds anything
                // other than a string or null. A null passes through as null.
                settingsFile.SetValue(keyPrefix + property.Label, (string)property.ProtectedSecondary);
            }
        }

        /// <summary>
        /// Does nothing when trackingMode is 1. Any other value, including the default 0, checks
        /// every non-null entry in the shared TrackedState table.
        /// </summary>
        private void RefreshTrackedStates()
        {
            if (this.trackingMode == 1)
            {
                return;
            }

            // The table is made on first use, as TrackedState.GetOrCreateState makes it.
            if (TrackedState.StateTable == null)
            {
                // Creating an empty table here means the loop below runs zero times instead of
                // failing on a null table.
                TrackedState.StateTable = new Hashtable();
            }

            foreach (object entry in ((Hashtable)TrackedState.StateTable).Values)
            {
                if (entry == null)
                {
                    continue;
                }

                // Each non-null value is cast to TrackedState, so a value of any other type throws
                // InvalidCastException.
                this.CheckTrackedState((TrackedState)entry);
            }
        }

        private void OnFontColorLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the font-colour dialog modally with argument 0. Its result is ignored, so
            // closing it any way has the same effect here.
            FontColorForm form = new FontColorForm(0);
            form.ShowDialog();
        }

        private void OnActionButtonClick(object sender, EventArgs e)
        {
            // On versions below 2014 the click does nothing. Otherwise it runs the same code as
            // the run-action handler, passing null for sender and event arguments because the call
            // is direct rather than raised by an event.
            if (SolidWorksLauncher.IsVersionAtLeast(2014))
            {
                this.OnRunActionClick(null, null);
            }
        }

        private void OnDrawingDimensionLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the dialog modally with argument 4. Only an OK result changes the form, so
            // cancelling leaves the text box as it was.
            DrawingDimensionForm form = new DrawingDimensionForm(4);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Each occurrence of the marker string in the note text becomes
                // Environment.NewLine ("\r\n" on Windows). The result goes into slot 10 of
                // GetOptionControls, so it is among the values handed to SettingsManager on
                // closing.
                this.persistedControl10.Text = ((string)form.GetNoteText()).Replace(StringTable.GetString(104042), Environment.NewLine);
            }
        }
    }
}
