/*
 * Defines a Windows Forms report window and many static helpers that the rest of the class calls.
 * When an instance is created, its field initializers look up dozens of resource strings, read a
 * set of settings, capture the application's current object, session, mode and document count, and
 * create a table processor and an Excel exporter. All of this runs before InitializeComponent.
 * When the form is shown, and again when it is closing, the SavedControls array and settingsKey go
 * to the settings manager; the shown handler also embeds a progress dialog's panel in
 * progressHost. The helpers each cast object arguments to a concrete WinForms, Excel, SolidWorks,
 * file-system or DataTable type and forward one call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelReportTool
{
    internal partial class ReportMainForm : Form
    {
        #region Fields

        /// <summary>
        /// Each resourceText field holds the object returned by ResolveText for its id. These
        /// lookups run once per instance, as field initializers, before the Form base constructor
        /// and InitializeComponent run. If a lookup throws, the form cannot be constructed.
        /// </summary>
        private object resourceText1 = ResolveText(25006);
        private object resourceText2 = ResolveText(25122);
        private object resourceText3 = ResolveText(25302);
        private object resourceText4 = ResolveText(25354);
        private object resourceText5 = ResolveText(25406);
        private object resourceText6 = ResolveText(25458);
        private object resourceText7 = ResolveText(25510);
        private object resourceText8 = ResolveText(25538);
        private object resourceText9 = ResolveText(25566);
        private object resourceText10 = ResolveText(25618);
        private object resourceText11 = ResolveText(25670);
        private object resourceText12 = ResolveText(25722);
        private object resourceText13 = ResolveText(25790);
        private object resourceText14 = ResolveText(25882);
        private object resourceText15 = ResolveText(25998);
        private object resourceText16 = ResolveText(26090);
        private object resourceText17 = ResolveText(26182);
        private object resourceText18 = ResolveText(26234);
        private object resourceText19 = ResolveText(26286);
        private object resourceText20 = ResolveText(26378);
        private object resourceText21 = ResolveText(26470);
        private object resourceText22 = ResolveText(26538);
        private object resourceText23 = ResolveText(26734);
        private object resourceText24 = ResolveText(26826);
        private object resourceText25 = ResolveText(26854);
        private object resourceText26 = ResolveText(26922);
        private object resourceText27 = ResolveText(26990);
        private object resourceText28 = ResolveText(27058);
        private object resourceText29 = ResolveText(27126);
        private object resourceText30 = ResolveText(27194);
        private object resourceText31 = ResolveText(27246);
        private object resourceText32 = ResolveText(27314);
        private object resourceText33 = ResolveText(27406);
        /// <summary>
        /// Stays null unless something assigns it. Dispose casts it to IDisposable only when it is
        /// non-null.
        /// </summary>
        private object components;
        private object savedControl1;
        private object savedControl2;
        /// <summary>
        /// Unlike the other element fields, this one is internal, so other types in the assembly
        /// can reach it.
        /// </summary>
        internal object uiElement1;
        private object uiElement2;
        private object savedControl12;
        private object savedControl13;
        private object uiElement3;
        private object uiElement4;
        private object uiElement5;
        private object uiElement6;
        private object uiElement7;
        private object uiElement8;
        private object uiElement9;
        private object uiElement10;
        private object savedControl5;
        private object savedControl4;
        private object savedControl7;
        private object savedControl10;
        private object uiElement11;
        private object uiElement12;
        private object uiElement13;
        private object savedControl6;
        private object uiElement14;
        private object uiElement15;
        private object uiElement16;
        private object uiElement17;
        private object savedControl9;
        private object uiElement18;
        private object uiElement19;
        private object savedControl8;
        private object uiElement20;
        private object uiElement21;
        private object uiElement22;
        private object savedControl14;
        private object savedControl3;
        private object uiElement23;
        private object uiElement24;
        /// <summary>
        /// Receives the reformatted text from the dimension dialog, and is also the entry at index
        /// 10 of SavedControls.
        /// </summary>
        private object dimensionTextBox;
        private object uiElement25;
        private object savedControl15;
        private object savedControl16;
        private object uiElement26;
        private object uiElement27;
        private object uiElement28;
        /// <summary>
        /// Must hold a Control. OnFormShown makes it the parent of the progress dialog's HostPanel,
        /// and a non-Control value makes that cast throw.
        /// </summary>
        private object progressHost;
        private object uiElement29;
        private object resourceText34 = ResolveText(27498);
        private object resourceText35 = ResolveText(27590);
        private object resourceText36 = ResolveText(27642);
        private object resourceText37 = ResolveText(27670);
        private object resourceText38 = ResolveText(27722);
        private object resourceText39 = ResolveText(27774);
        private object resourceText40 = ResolveText(27826);
        private object resourceText41 = ResolveText(28110);
        private object resourceText42 = ResolveText(28178);
        private object resourceText43 = ResolveText(28206);
        private object resourceText44 = ResolveText(28234);
        private object resourceText45 = ResolveText(28262);
        private object resourceText46 = ResolveText(28290);
        private object resourceText47 = ResolveText(28318);
        private object resourceText48 = ResolveText(28346);
        private object resourceText49 = ResolveText(28374);
        private object resourceText50 = ResolveText(8212);
        private object resourceText51 = ResolveText(8264);
        private object resourceText52 = ResolveText(8160);
        private object resourceText53 = ResolveText(28402);
        private object resourceText54 = ResolveText(28454);
        private object resourceText55 = ResolveText(28698);
        private object resourceText56 = ResolveText(28878);
        private object resourceText57 = ResolveText(29202);
        private object resourceText58 = ResolveText(29230);
        private object resourceText59 = ResolveText(29426);
        private object resourceText60 = ResolveText(29670);
        private object resourceText61 = ResolveText(29802);
        private object resourceText62 = ResolveText(29998);
        private object resourceText63 = ResolveText(30090);
        private object resourceText64 = ResolveText(30182);
        private object resourceText65 = ResolveText(30234);
        private object resourceText66 = ResolveText(30286);
        private object resourceText67 = ResolveText(30338);
        private object resourceText68 = ResolveText(30390);
        private object resourceText69 = ResolveText(30482);
        private object resourceText70 = ResolveText(30550);
        private object resourceText71 = ResolveText(18506);
        private object resourceText72 = ResolveText(30578);
        private object resourceText73 = ResolveText(30630);
        private object resourceText74 = ResolveText(30658);
        private object resourceText75 = ResolveText(30710);
        private object resourceText76 = ResolveText(30762);
        private object resourceText77 = ResolveText(30854);
        private object resourceText78 = ResolveText(30906);
        private object resourceText79 = ResolveText(30974);
        private object resourceText80 = ResolveText(31026);
        private object resourceText81 = ResolveText(31054);
        private object resourceText82 = ResolveText(31082);
        private object resourceText83 = ResolveText(31110);
        private object resourceText84 = ResolveText(31226);
        private object resourceText85 = ResolveText(31294);
        private object resourceText86 = ResolveText(31322);
        private object resourceText87 = ResolveText(31350);
        private object resourceText88 = ResolveText(31442);
        private object resourceText89 = ResolveText(31574);
        private object resourceText90 = ResolveText(31642);
        private object resourceText91 = ResolveText(31670);
        private object resourceText92 = ResolveText(31698);
        private object resourceText93 = ResolveText(31726);
        /// <summary>
        /// Set to true at the start of OnFormShown and back to false at its end, so it is true only
        /// while that handler runs.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// The key that goes, together with SavedControls, to the settings manager in both
        /// OnFormShown and the closing handler.
        /// </summary>
        private object settingsKey = ResolveText(31754);
        /// <summary>
        /// Converted to the string "1" and passed as the first argument of the ProgressDialog
        /// constructor.
        /// </summary>
        private int progressStyle = 1;
        /// <summary>
        /// Null until OnFormShown creates it, so code that runs before the form is shown cannot use
        /// it.
        /// </summary>
        private object progressDialog;
        private object workObject1;
        private object resourceText94 = ResolveText(31776);
        private object resourceText95 = ResolveText(31790);
        private object resourceText96 = ResolveText(31804);
        private object resourceText97 = ResolveText(31818);
        private object resourceText98 = ResolveText(31832);
        private object resourceText99 = ResolveText(31846);
        private object resourceText100 = ResolveText(31860);
        private object resourceText101 = ResolveText(31874);
        /// <summary>
        /// Text forms of the settings, read once per instance. Later changes in the store do not
        /// reach these fields. Most of these readers are called again for the bool fields below, so
        /// those settings are read twice during construction.
        /// </summary>
        private object autoAddSettingText = ReadAutoAddSetting().ToString();
        private object saveSettingText = ReadSaveSetting().ToString();
        private object afterUpdateSettingText = ReadAfterUpdateSetting().ToString();
        /// <summary>
        /// Kept exactly as the store returns it, with no ToString call, unlike the neighbouring
        /// fields.
        /// </summary>
        private object cachedSettingValue = ReadCachedSettingValue();
        private object logSettingText = ReadLogSetting().ToString();
        /// <summary>
        /// Both author values come straight from fields of SettingsStore2 and are kept as plain
        /// objects.
        /// </summary>
        private object authorPptName = GetAuthorPptName();
        private object authorPptValue = GetAuthorPptValue();
        private object booleanSettingText = ReadBooleanSetting().ToString();
        private object hiddenSettingText = ReadHiddenSetting().ToString();
        private object displaySettingText = ReadDisplaySetting().ToString();
        private object rememberSettingText = ReadRememberSetting().ToString();
        /// <summary>
        /// Bool snapshots of the settings, taken at construction. Each reader calls the store
        /// again, so these values may differ from the text copies above if the store changes in
        /// between.
        /// </summary>
        private bool autoAddSetting = ReadAutoAddSetting();
        private bool saveSetting = ReadSaveSetting();
        private bool afterUpdateSetting = ReadAfterUpdateSetting();
        private bool useLastSetting = ReadUseLastSetting();
        private bool logSetting = ReadLogSetting();
        private bool lockSetting = ReadLockSetting();
        private bool flagSetting = ReadFlagSetting();
        private bool booleanSetting = ReadBooleanSetting();
        private bool hiddenSetting = ReadHiddenSetting();
        private bool displaySetting = ReadDisplaySetting();
        private bool rememberSetting = ReadRememberSetting();
        /// <summary>
        /// The context object, session and mode are captured when the form is built, not when it is
        /// shown.
        /// </summary>
        private object currentObject = global::AppContextLib.AppContext.CurrentObject;
        private object currentSession = global::AppContextLib.AppContext.CurrentSession;
        private object currentModeText = global::AppContextLib.AppContext.CurrentMode.ToString();
        /// <summary>
        /// GetDocumentCount is evaluated once, so this text does not track documents opened or
        /// closed later.
        /// </summary>
        private object documentCountText = GetDocumentCount().ToString();
        private int layoutValue1 = 10;
        private int layoutValue2 = 20;
        private int layoutValue3 = 11;
        private int layoutValue4 = 12;
        private int layoutValue5 = 13;
        private int layoutValue6 = 20;
        private int layoutValue7 = 30;
        private int layoutValue8 = 31;
        private int layoutValue9 = 50;
        private int layoutValue10 = 60;
        private int layoutValue11 = 70;
        private object textValue1 = "";
        private object resourceText102 = ResolveText(24136);
        private object textValue2 = "";
        private bool optionFlag1;
        private object textValue3 = "";
        private object textValue4 = "";
        private bool optionFlag2;
        private bool optionFlag3;
        private bool optionFlag4 = true;
        private int counter1;
        private int counter2;
        private object textValue5 = "";
        /// <summary>
        /// Zero by default. CountValidCacheEntries does nothing while this is 1.
        /// </summary>
        private int cacheMode;
        private object textValue6 = "";
        /// <summary>
        /// Both helpers are created with every form instance and live as long as the form does.
        /// </summary>
        private object tableProcessor = new global::TableTools.DataTableProcessor();
        private object excelExporter = new global::ExcelExport.ExcelExporter();
        private object workObject2;
        private object workObject3;
        private object workObject4;
        private object textValue7 = "";
        private object workObject5;
        /// <summary>
        /// These three indexes start at -1, which lies outside any zero-based index range.
        /// </summary>
        private int lastIndex1 = -1;
        private int lastIndex2 = -1;
        private int lastIndex3 = -1;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// All field initializers have already run when this body starts. InitializeComponent then
        /// creates and lays out the controls that the element fields refer to.
        /// </summary>
        internal ReportMainForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        /// <summary>
        /// Releases the components container only on an explicit dispose (disposing is true) and
        /// only when it exists, then lets the Form base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ((IDisposable)components).Dispose();
            }
            base.Dispose(disposing);
        }

        #region Event handlers

        /// <summary>
        /// The order matters here. First the saved-control array and key are passed to the settings
        /// manager, with the returned count discarded. Only then is the progress dialog created for
        /// the form that FindForm returns, and its panel moved into progressHost. SavedControls
        /// reads the control fields, so this handler must run after InitializeComponent has set
        /// them.
        /// </summary>
        internal void OnFormShown(object sender, EventArgs e)
        {
            isLoading = true;
            global::SettingsStore.SettingsManager.CountMatchingItems(SavedControls, settingsKey);
            progressDialog = new global::AuthorPanelTools.ProgressDialog(progressStyle.ToString(), this.FindForm());
            ((global::AuthorPanelTools.ProgressDialog)progressDialog).HostPanel.Parent = (Control)progressHost;
            isLoading = false;
        }

        /// <summary>
        /// Passes the same controls and key as OnFormShown and ignores the bool result. This runs
        /// on every closing attempt, including attempts that another handler later cancels.
        /// </summary>
        private void ReportMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            global::SettingsStore.SettingsManager.MatchesControlValue(SavedControls, settingsKey);
        }

        /// <summary>
        /// Opens the settings form modally with argument 0 and ignores its result. This form's
        /// setting snapshots are not refreshed afterwards.
        /// </summary>
        private void settingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            global::SettingsDialogs.SettingsForm settingsForm = new global::SettingsDialogs.SettingsForm(0);
            settingsForm.ShowDialog();
        }

        /// <summary>
        /// Calls StartReport only when feature id 2014 is enabled. It passes null for both the
        /// sender and the event args, so StartReport must not use them.
        /// </summary>
        private void CheckAutoStart(object sender, EventArgs e)
        {
            bool enabled = IsSettingEnabled(2014);
            if (enabled)
            {
                StartReport(null, null);
            }
        }

        /// <summary>
        /// The text box changes only when the user confirms with OK. Every occurrence of the text
        /// resolved from id 32070 in the result becomes Environment.NewLine. A null result would
        /// make the Replace call throw.
        /// </summary>
        private void dimensionLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            global::DimensionTool.DimensionForm dimensionForm = new global::DimensionTool.DimensionForm(4);
            if (dimensionForm.ShowDialog() == DialogResult.OK)
            {
                ((Control)dimensionTextBox).Text = ((string)dimensionForm.GetResultText()).Replace((string)ResolveText(32070), Environment.NewLine);
            }
        }

        #endregion Event handlers

        /// <summary>
        /// Builds a new 16-element array on every read, always in the same order, with
        /// dimensionTextBox at index 10. A field that is still null leaves a null entry, and a
        /// field holding a non-Control value makes the cast throw.
        /// </summary>
        private Control[] SavedControls
        {
            get
            {
                Control[] controls = new Control[16];
                controls[0] = (Control)savedControl1;
                controls[1] = (Control)savedControl2;
                controls[2] = (Control)savedControl3;
                controls[3] = (Control)savedControl4;
                controls[4] = (Control)savedControl5;
                controls[5] = (Control)savedControl6;
                controls[6] = (Control)savedControl7;
                controls[7] = (Control)savedControl8;
                controls[8] = (Control)savedControl9;
                controls[9] = (Control)savedControl10;
                controls[10] = (Control)dimensionTextBox;
                controls[11] = (Control)savedControl12;
                controls[12] = (Control)savedControl13;
                controls[13] = (Control)savedControl14;
                controls[14] = (Control)savedControl15;
                controls[15] = (Control)savedControl16;
                return controls;
            }
        }

        /// <summary>
        /// Writes every custom property of the model into an INI file. The model's path goes
        /// through ParseSearchPattern. Part 0 plus the text resolved from id 32000 gives the file
        /// path. Part 1, lowercased, plus the text resolved from id 2652 gives a prefix for each
        /// key. For example, if part 1 were "Bracket", each key would start with "bracket" followed
        /// by that text and then the property name. The parse result needs at least two elements,
        /// and every property value must be a string.
        /// </summary>
        private void ExportPropertiesToIni(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.CustomPropertyManager propertyManager)
        {
            string[] pathParts = (string[])global::FileUtilities.FileTools.ParseSearchPattern(model.GetPathName());
            string iniPath = pathParts[0] + (string)ResolveText(32000);
            global::IniFiles.IniFile iniFile = new global::IniFiles.IniFile(iniPath);
            string keyPrefix = pathParts[1].ToLower() + (string)ResolveText(2652);
            List<global::ComboNamespace.CacheEntry> entries = global::SolidWorksPropertyTools.PropertyHelper.ReadProperties(propertyManager, false, null);
            foreach (global::ComboNamespace.CacheEntry entry in entries)
            {
                iniFile.SetValue(keyPrefix + (string)entry.Name, (string)entry.Value);
            }
        }

        /// <summary>
        /// Tallies cache entries from the shared table into valid and invalid counts using
        /// IsEntryValid. The method returns at once when cacheMode is 1. Null values are skipped
        /// and fall into neither count. For example, the values {valid, null, invalid} give
        /// validCount 1 and invalidCount 1. Every non-null value must be a ValueCache, or the cast
        /// throws.
        /// </summary>
        private void CountValidCacheEntries()
        {
            if (cacheMode == 1)
            {
                return;
            }

            int validCount = 0;
            int invalidCount = 0;
            foreach (object value in global::App.Storage.ValueCache.SharedTable.Values)
            {
                if (value == null)
                {
                    continue;
                }
                global::App.Storage.ValueCache entry = (global::App.Storage.ValueCache)value;
                bool isValid = IsEntryValid(entry);
                if (isValid)
                {
                    validCount++;
                }
                else
                {
                    invalidCount++;
                }
            }
        }

        #region Helpers

        /// <summary>
        /// Each helper from here on casts its object arguments to one concrete type and forwards a
        /// single call. An argument of the wrong type throws InvalidCastException, and a null
        /// target throws NullReferenceException on the forwarded call.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Does the same thing as SuspendLayoutOf. Each call must be matched by a ResumeLayout
        /// call, or layout of that control stays suspended.
        /// </summary>
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        /// <summary>
        /// Must be paired with EndComponentInit on the same object. Controls that implement
        /// ISupportInitialize delay applying some property changes until EndInit.
        /// </summary>
        internal static void BeginComponentInit(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        internal static void SuspendLayoutOf(object target)
        {
            ((Control)target).SuspendLayout();
        }

        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        internal static void SetChecked(object target, bool value)
        {
            ((RadioButton)target).Checked = value;
        }

        internal static void SetFlatStyle(object target, FlatStyle value)
        {
            ((ButtonBase)target).FlatStyle = value;
        }

        internal static void SetLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        /// <summary>
        /// Used by most instance field initializers, so it runs during construction. It is static
        /// because instance methods cannot be used to initialize instance fields.
        /// </summary>
        internal static object ResolveText(int id)
        {
            return global::Resources.ResourceLookup.GetString(id);
        }

        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        internal static void SetTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        /// <summary>
        /// Only accepts radio buttons. Passing any other control type makes the cast throw.
        /// </summary>
        internal static void SetTabStop(object target, bool value)
        {
            ((RadioButton)target).TabStop = value;
        }

        internal static void SetText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// The collection must come from GetControls or GetFormControls. Adding a control there
        /// gives it a new parent, which removes it from its old parent.
        /// </summary>
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        internal static void SetAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        internal static void SetItemSize(object target, Size value)
        {
            ((TabControl)target).ItemSize = value;
        }

        internal static void SetMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }

        /// <summary>
        /// TabControl.Padding is a Point, not a Padding. It sets the horizontal and vertical space
        /// around each tab's text.
        /// </summary>
        internal static void SetTabControlPadding(object target, Point value)
        {
            ((TabControl)target).Padding = value;
        }

        internal static void SetSelectedIndex(object target, int value)
        {
            ((TabControl)target).SelectedIndex = value;
        }

        /// <summary>
        /// Tab pages are positioned by their TabControl, so the Location set here can be overridden
        /// when the tab control lays them out.
        /// </summary>
        internal static void SetTabPageLocation(object target, Point value)
        {
            ((TabPage)target).Location = value;
        }

        internal static void SetTabPageIndex(object target, int value)
        {
            ((TabPage)target).TabIndex = value;
        }

        internal static void SetTabPageUseVisualStyle(object target, bool value)
        {
            ((TabPage)target).UseVisualStyleBackColor = value;
        }

        internal static void SetVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static void SetForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        internal static void SetFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }

        internal static void SetLinkTabStop(object target, bool value)
        {
            ((LinkLabel)target).TabStop = value;
        }

        /// <summary>
        /// The handler must be a LinkLabelLinkClickedEventHandler. A plain EventHandler makes the
        /// cast throw. Both link handlers in this class match that signature.
        /// </summary>
        internal static void AddLinkClickedHandler(object target, object handler)
        {
            ((LinkLabel)target).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetBorderStyle(object target, BorderStyle value)
        {
            ((TextBoxBase)target).BorderStyle = value;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetMultiline(object target, bool value)
        {
            ((TextBoxBase)target).Multiline = value;
        }

        internal static void SetScrollBars(object target, ScrollBars value)
        {
            ((TextBox)target).ScrollBars = value;
        }

        /// <summary>
        /// The ToolTip keeps the text for the control. Calling this again for the same control
        /// replaces the earlier text.
        /// </summary>
        internal static void SetToolTipText(object toolTip, object control, object text)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
        }

        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetImageAlign(object target, ContentAlignment value)
        {
            ((ButtonBase)target).ImageAlign = value;
        }

        internal static void SetTag(object target, object value)
        {
            ((Control)target).Tag = value;
        }

        internal static void AddClickHandler(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        /// <summary>
        /// ResourceManager.GetString returns null when no resource has that name. A caller that
        /// passes the result on to SetText would then set the text to null.
        /// </summary>
        internal static object GetResourceString(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetString((string)name);
        }

        internal static void AddMouseClickHandler(object target, object handler)
        {
            ((TextBoxBase)target).MouseClick += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Returns the generated ResourceManager of the swtoolbar project's Properties.Resources,
        /// which GetResourceString and GetResourceObject read from.
        /// </summary>
        internal static object GetProjectResources()
        {
            return global::swtoolbar.Properties.Resources.ResourceManager;
        }

        internal static void SetImage(object target, object value)
        {
            ((ButtonBase)target).Image = (Image)value;
        }

        internal static void SetTextAlign(object target, ContentAlignment value)
        {
            ((ButtonBase)target).TextAlign = value;
        }

        internal static void SetTextImageRelation(object target, TextImageRelation value)
        {
            ((ButtonBase)target).TextImageRelation = value;
        }

        internal static void AddCheckedChangedHandler(object target, object handler)
        {
            ((CheckBox)target).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// For NumericUpDown, the order of calls matters: setting Value outside the Minimum to
        /// Maximum range throws ArgumentOutOfRangeException, so set the limits first.
        /// </summary>
        internal static void SetDecimalPlaces(object target, int value)
        {
            ((NumericUpDown)target).DecimalPlaces = value;
        }

        internal static void SetIncrement(object target, decimal value)
        {
            ((NumericUpDown)target).Increment = value;
        }

        internal static void SetMaximum(object target, decimal value)
        {
            ((NumericUpDown)target).Maximum = value;
        }

        internal static void SetMinimum(object target, decimal value)
        {
            ((NumericUpDown)target).Minimum = value;
        }

        /// <summary>
        /// For example, with Minimum 0 and Maximum 100, setting 150 throws instead of clamping.
        /// </summary>
        internal static void SetValue(object target, decimal value)
        {
            ((NumericUpDown)target).Value = value;
        }

        internal static void SetCheckBoxChecked(object target, bool value)
        {
            ((CheckBox)target).Checked = value;
        }

        /// <summary>
        /// Setting CheckState to Checked or Indeterminate also makes Checked true. Both this and
        /// SetCheckBoxChecked raise CheckedChanged when the value changes.
        /// </summary>
        internal static void SetCheckState(object target, CheckState value)
        {
            ((CheckBox)target).CheckState = value;
        }

        internal static void SetGroupBoxTabStop(object target, bool value)
        {
            ((GroupBox)target).TabStop = value;
        }

        internal static void SetPadding(object target, Padding value)
        {
            ((Control)target).Padding = value;
        }

        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((ListControl)target).FormattingEnabled = value;
        }

        internal static object GetComboItems(object target)
        {
            return ((ComboBox)target).Items;
        }

        /// <summary>
        /// Array covariance lets a string[] pass the object[] cast. A List or another collection
        /// type makes the cast throw.
        /// </summary>
        internal static void AddComboItems(object collection, object items)
        {
            ((ComboBox.ObjectCollection)collection).AddRange((object[])items);
        }

        internal static void SetAllowDrop(object target, bool value)
        {
            ((Control)target).AllowDrop = value;
        }

        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        internal static object GetFormControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// Returns null when the name is missing. SetIcon then casts that value to Icon, so a
        /// resource of another type would throw there.
        /// </summary>
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static void SetIcon(object target, object value)
        {
            ((Form)target).Icon = (Icon)value;
        }

        internal static void SetKeyPreview(object target, bool value)
        {
            ((Form)target).KeyPreview = value;
        }

        internal static void SetFormName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetShowIcon(object target, bool value)
        {
            ((Form)target).ShowIcon = value;
        }

        internal static void SetStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }

        internal static void AddFormClosingHandler(object target, object handler)
        {
            ((Form)target).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Has the same body as ResumeLayoutWithoutFlag. Passing true performs any layout that was
        /// queued while layout was suspended.
        /// </summary>
        internal static void ResumeLayoutWith(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        internal static void PerformLayout6(object target)
        {
            ((Control)target).PerformLayout();
        }

        internal static void EndComponentInit(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        internal static void ResumeLayoutWithoutFlag(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Each settings reader queries SettingsStore2 on every call and caches nothing. A few read
        /// public fields (bAfterUpdate and the author values) instead of getter methods.
        /// </summary>
        internal static bool ReadAutoAddSetting()
        {
            return global::Factories.SettingsStore2.GetAutoAdd();
        }

        internal static bool ReadSaveSetting()
        {
            return global::Factories.SettingsStore2.GetSave();
        }

        internal static bool ReadAfterUpdateSetting()
        {
            return global::Factories.SettingsStore2.bAfterUpdate;
        }

        internal static object ReadCachedSettingValue()
        {
            return global::Factories.SettingsStore2.GetCachedValue();
        }

        internal static bool ReadLogSetting()
        {
            return global::Factories.SettingsStore2.GetLog();
        }

        internal static object GetAuthorPptName()
        {
            return global::Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }

        internal static object GetAuthorPptValue()
        {
            return global::Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }

        internal static bool ReadBooleanSetting()
        {
            return global::Factories.SettingsStore2.GetBoolean();
        }

        internal static bool ReadHiddenSetting()
        {
            return global::Factories.SettingsStore2.GetHidden();
        }

        internal static bool ReadDisplaySetting()
        {
            return global::Factories.SettingsStore2.GetDisplay();
        }

        internal static bool ReadRememberSetting()
        {
            return global::Factories.SettingsStore2.GetRemember();
        }

        internal static bool ReadUseLastSetting()
        {
            return global::Factories.SettingsStore2.GetUseLast();
        }

        internal static bool ReadLockSetting()
        {
            return global::Factories.SettingsStore2.GetLock();
        }

        internal static bool ReadFlagSetting()
        {
            return global::Factories.SettingsStore2.GetFlag();
        }

        /// <summary>
        /// Asks AppContext each time it is called. The form itself calls it only once, in a field
        /// initializer.
        /// </summary>
        internal static int GetDocumentCount()
        {
            return global::AppContextLib.AppContext.GetDocumentCount();
        }

        /// <summary>
        /// Makes the same call as OnFormShown, but returns the int result instead of discarding it.
        /// </summary>
        internal static int CompareSettingOrder(object controls, object key)
        {
            return global::SettingsStore.SettingsManager.CountMatchingItems(controls, key);
        }

        internal static object FindParentForm(object target)
        {
            return ((Control)target).FindForm();
        }

        internal static void SetParentControl(object target, object parent)
        {
            ((Control)target).Parent = (Control)parent;
        }

        /// <summary>
        /// Makes the same call as the closing handler, but returns the bool result instead of
        /// ignoring it.
        /// </summary>
        internal static bool IsSameSetting(object controls, object key)
        {
            return global::SettingsStore.SettingsManager.MatchesControlValue(controls, key);
        }

        internal static object GetControlText(object target)
        {
            return ((Control)target).Text;
        }

        /// <summary>
        /// Uses string ==, which compares ordinally and treats two nulls as equal. A null compared
        /// with "" gives false.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Throws on null, because Length is read from the cast reference.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// The whole body is a call to ProcessLauncher.UpdateStatus; this helper does no other work
        /// itself.
        /// </summary>
        internal static void ClearCachedItems()
        {
            global::ShellHelpers.ProcessLauncher.UpdateStatus();
        }

        internal static bool IsRadioChecked(object target)
        {
            return ((RadioButton)target).Checked;
        }


        internal static bool IsCheckBoxChecked(object target)
        {
            return ((CheckBox)target).Checked;
        }

        internal static decimal GetNumericValue(object target)
        {
            return ((NumericUpDown)target).Value;
        }

        /// <summary>
        /// Converting a decimal to a double can lose digits beyond about 15 to 17 significant
        /// figures. For example, 0.1m becomes the nearest double to 0.1.
        /// </summary>
        internal static double ToDouble(decimal value)
        {
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// Returns exactly what PptAddinSettings.CheckEmptyStringsEqual returns.
        /// </summary>
        internal static bool IsDebugEnabled()
        {
            return global::PptAuthorAddin.PptAddinSettings.CheckEmptyStringsEqual();
        }

        /// <summary>
        /// The same as RunProgress, plus two bool options. The kind argument must unbox to
        /// ProgressDialog.ActionKind, and the callback must be an ActionCallback delegate.
        /// </summary>
        internal static void RunProgressWithOptions(object dialog, object exporter, object button, object kind, object callback, bool firstOption, bool secondOption)
        {
            ((global::AuthorPanelTools.ProgressDialog)dialog).RunWithOptions((global::PptExport.SlideExporter)exporter, (Button)button, (global::AuthorPanelTools.ProgressDialog.ActionKind)kind, (global::AuthorPanelTools.ProgressDialog.ActionCallback)callback, firstOption, secondOption);
        }

        internal static void AppendNewRow(object exporter, object text)
        {
            ((global::PptExport.SlideExporter)exporter).AppendNewRow((string)text);
        }

        /// <summary>
        /// This calls the SolidWorks IModelDoc2.GetType method, which returns an int document type.
        /// It is not object.GetType.
        /// </summary>
        internal static int GetModelDocType(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetType();
        }

        internal static void AppendToBody(object exporter, object text)
        {
            ((global::PptExport.SlideExporter)exporter).AppendToBody((string)text);
        }

        /// <summary>
        /// Returns the bool that EditRebuild3 reports for the rebuild.
        /// </summary>
        internal static bool EditRebuild(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }

        internal static void AppendLine(object exporter, object text)
        {
            ((global::PptExport.SlideExporter)exporter).AppendLine((string)text);
        }

        internal static object ParseSearchPattern(object path)
        {
            return global::FileUtilities.FileTools.ParseSearchPattern(path);
        }



        /// <summary>
        /// string.LastIndexOf(string) compares using the current culture. For example, "C:\a\b.txt"
        /// with "\" gives 4, and RemoveChars(text, 4) then gives "C:\a". A result of -1 passed to
        /// RemoveChars throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int LastIndexOfText(object text, object value)
        {
            return ((string)text).LastIndexOf((string)value);
        }

        internal static object RemoveChars(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        /// <summary>
        /// Returns false rather than throwing for a null, empty or inaccessible path.
        /// </summary>
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        /// <summary>
        /// On Windows, a pattern whose extension has exactly three characters, such as "*.xls",
        /// also matches longer extensions such as ".xlsx".
        /// </summary>
        internal static object GetFiles2(object directory, object pattern)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles((string)pattern);
        }

        internal static object GetFullName(object info)
        {
            return ((System.IO.FileSystemInfo)info).FullName;
        }

        internal static object GetRawValue(object value)
        {
            return global::SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
        }

        /// <summary>
        /// string.Concat treats null parts as empty strings. Each argument still has to be a string
        /// or null for the cast to succeed.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }


        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void AppendBodyColumnBold(object exporter, object text)
        {
            ((global::PptExport.SlideExporter)exporter).AppendBodyColumnBold((string)text);
        }

        internal static object GetSolidWorksApplication()
        {
            return global::BinderServices.SolidWorksSessionManager.GetApplication();
        }

        /// <summary>
        /// Math.Max returns NaN if either argument is NaN.
        /// </summary>
        internal static double MaxValue(double first, double second)
        {
            return Math.Max(first, second);
        }

        internal static void SaveModelDoc(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }

        /// <summary>
        /// Does nothing if the key is absent.
        /// </summary>
        internal static void HashtableRemove(object table, object key)
        {
            ((Hashtable)table).Remove(key);
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Returns the DirectoryInfo and does not fail if the directory already exists. Missing
        /// parent directories are created as well.
        /// </summary>
        internal static object CreateDirectory(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// Culture-sensitive, like LastIndexOfText. Searching for "" returns 0.
        /// </summary>
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// File.Delete does not throw when the file is missing, but it does throw if the file is in
        /// use or read-only.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static bool HashtableContainsKey(object table, object key)
        {
            return ((Hashtable)table).ContainsKey(key);
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException for a key that is already present. Check with
        /// HashtableContainsKey first, or the call fails on duplicates.
        /// </summary>
        internal static void HashtableAdd(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }



        internal static object FormatBodyDimensions(object bodyInfo)
        {
            return ((global::BodyMetrics.BodyInfo)bodyInfo).FormatDimensions();
        }

        internal static object FormatBodyCenterZ(object bodyInfo)
        {
            return ((global::BodyMetrics.BodyInfo)bodyInfo).FormatCenterZ();
        }

        /// <summary>
        /// The flag is passed through unchanged to BodyInfo.FindClosestFace, together with the body
        /// and the model cast to their SolidWorks types.
        /// </summary>
        internal static object FindClosestFace(object bodyInfo, object body, object model, bool flag)
        {
            return ((global::BodyMetrics.BodyInfo)bodyInfo).FindClosestFace((SolidWorks.Interop.sldworks.Body2)body, (SolidWorks.Interop.sldworks.ModelDoc2)model, flag);
        }


        internal static double GetActiveDegrees(object tracker)
        {
            return ((global::Angles.AngleTracker)tracker).ActiveDegrees();
        }


        internal static void AppendBodyColumn(object exporter, object text)
        {
            ((global::PptExport.SlideExporter)exporter).AppendBodyColumn((string)text);
        }

        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Writes the key and value through IniFile.SetValue and returns its bool result. This is
        /// the same call that ExportPropertiesToIni makes for each property.
        /// </summary>
        internal static bool TryAddPage(object iniFile, object key, object value)
        {
            return ((global::IniFiles.IniFile)iniFile).SetValue((string)key, (string)value);
        }

        /// <summary>
        /// Unlike the string overloads above, the char overloads compare ordinally and are not
        /// affected by culture.
        /// </summary>
        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object GetEnumeratorValue(object value)
        {
            return global::App.Storage.ValueCache.ResolveInstance(value);
        }

        internal static object BuildPathSegments(object path)
        {
            return global::FileUtilities.FileTools.BuildPathSegments(path);
        }

        /// <summary>
        /// Blocks the calling thread. On the UI thread, the form cannot repaint or respond to input
        /// for the whole sleep.
        /// </summary>
        internal static void SleepMilliseconds(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }


        /// <summary>
        /// Math.Round uses banker's rounding by default, so midpoints go to the even digit. For
        /// example, 2.5 with 0 digits gives 2, and 3.5 gives 4.
        /// </summary>
        internal static double RoundValue(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// The argument must be a List&lt;string&gt; exactly. Other list types make the cast throw.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static object GetRawObject(object value)
        {
            return global::ValueComparison.TextFileHelper.StripTrailingMarks(value);
        }


        internal static void ResetHashtable(object table)
        {
            global::ShellHelpers.ProcessLauncher.Reset(table);
        }

        internal static object GetHashtableValues(object table)
        {
            return ((Hashtable)table).Values;
        }

        /// <summary>
        /// Together with the next two helpers, this walks a collection by hand. Call MoveNext and
        /// check that it returns true before each read of Current. Changing a Hashtable while
        /// walking it invalidates the enumerator.
        /// </summary>
        internal static object GetEnumerator4(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static bool MoveNext4(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }


        /// <summary>
        /// Redraws the model's graphics. ZoomToFit below changes the view so the whole model fits.
        /// </summary>
        internal static void RedrawGraphics(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).GraphicsRedraw2();
        }

        internal static void ZoomToFit(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
        }



        /// <summary>
        /// Despite its name, this helper calls SlideExporter.AppendSixthColumn with the given text.
        /// </summary>
        internal static void SetDocumentTitle(object exporter, object text)
        {
            ((global::PptExport.SlideExporter)exporter).AppendSixthColumn((string)text);
        }

        internal static void SetEnabled(object target, bool value)
        {
            ((Control)target).Enabled = value;
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// Shows a modal box with only an OK button and returns the DialogResult that
        /// MessageBox.Show reports.
        /// </summary>
        internal static DialogResult ShowMessageWithTitle(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static DialogResult ShowDialogForm(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static void ShowControl(object target)
        {
            ((Control)target).Show();
        }

        /// <summary>
        /// Forwards the id to SolidWorksSessionManager.IsFeatureEnabled. CheckAutoStart uses it to
        /// decide whether to start a report.
        /// </summary>
        internal static bool IsSettingEnabled(int id)
        {
            return global::BinderServices.SolidWorksSessionManager.IsFeatureEnabled(id);
        }

        /// <summary>
        /// The whole body passes the value to ErrorLogger.Log.
        /// </summary>
        internal static void ReleaseObject(object value)
        {
            global::ErrorReporting.ErrorLogger.Log(value);
        }

        internal static object GetValueTypeName(object value)
        {
            return global::FileUtilities.FileTools.GetTrailingName(value);
        }

        internal static void SetAddExtension(object dialog, bool value)
        {
            ((FileDialog)dialog).AddExtension = value;
        }

        internal static void SetCheckFileExists(object dialog, bool value)
        {
            ((FileDialog)dialog).CheckFileExists = value;
        }

        internal static void SetCheckPathExists(object dialog, bool value)
        {
            ((FileDialog)dialog).CheckPathExists = value;
        }

        internal static void SetDefaultExt(object dialog, object value)
        {
            ((FileDialog)dialog).DefaultExt = (string)value;
        }

        internal static void SetDialogTitle(object dialog, object value)
        {
            ((FileDialog)dialog).Title = (string)value;
        }

        internal static object FormatText(object first, object second)
        {
            return global::ValueComparison.TextFileHelper.FormatText(first, second);
        }

        /// <summary>
        /// A file dialog filter must alternate a description and a pattern, separated by '|', such
        /// as "Text|*.txt". A malformed filter makes the setter throw ArgumentException.
        /// </summary>
        internal static void SetDialogFilter(object dialog, object value)
        {
            ((FileDialog)dialog).Filter = (string)value;
        }

        internal static object GetTextLines(object target)
        {
            return ((TextBoxBase)target).Lines;
        }

        internal static object GetSelectedItems(object value)
        {
            return global::FileUtilities.FileTools.FirstLongItem(value);
        }

        internal static void SetInitialDirectory(object dialog, object value)
        {
            ((FileDialog)dialog).InitialDirectory = (string)value;
        }

        /// <summary>
        /// Returns OK only when the user confirms. Read GetDialogFileName only after that.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// With overwrite set to false, File.Copy throws IOException if the destination already
        /// exists.
        /// </summary>
        internal static void CopyFile(object source, object destination, bool overwrite)
        {
            System.IO.File.Copy((string)source, (string)destination, overwrite);
        }

        /// <summary>
        /// Forwards to ExcelExporter.OpenWorkbook with the path and flag and returns what it opens.
        /// ReadWorkbookData then takes the first worksheet of that workbook.
        /// </summary>
        internal static object ExportWorkbookToFile(object exporter, object path, bool flag)
        {
            return ((global::ExcelExport.ExcelExporter)exporter).OpenWorkbook((string)path, flag);
        }

        internal static object ReadWorkbookData(object exporter, object workbook)
        {
            return ((global::ExcelExport.ExcelExporter)exporter).GetFirstWorksheet((Excel.Workbook)workbook);
        }


        internal static object GetDataColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        /// <summary>
        /// Adding a column name that already exists in the table throws DuplicateNameException.
        /// </summary>
        internal static object AddDataColumn(object columns, object name, Type type)
        {
            return ((System.Data.DataColumnCollection)columns).Add((string)name, type);
        }

        internal static void RunProgress(object dialog, object exporter, object button, object kind, object callback)
        {
            ((global::AuthorPanelTools.ProgressDialog)dialog).Run((global::PptExport.SlideExporter)exporter, (Button)button, (global::AuthorPanelTools.ProgressDialog.ActionKind)kind, (global::AuthorPanelTools.ProgressDialog.ActionCallback)callback);
        }

        /// <summary>
        /// DataTable.Clone copies the columns and constraints but no rows. Use it to get an empty
        /// table with the same shape.
        /// </summary>
        internal static object CloneTableSchema(object table)
        {
            return ((System.Data.DataTable)table).Clone();
        }

        internal static object GetFilesBySearch(object directory, object pattern, System.IO.SearchOption option)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles((string)pattern, option);
        }

        /// <summary>
        /// The new row uses the table's schema but is not part of the table until AddRow adds it.
        /// </summary>
        internal static object NewDataRow(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }

        internal static object GetColumnName(object column)
        {
            return ((System.Data.DataColumn)column).ColumnName;
        }

        internal static int GetColumnOrdinal(object column)
        {
            return ((System.Data.DataColumn)column).Ordinal;
        }

        internal static object GetSettingValue(object iniFile, object key)
        {
            return ((global::IniFiles.IniFile)iniFile).ReadValue((string)key);
        }



        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        internal static void AddRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }

        /// <summary>
        /// Returns the DataTableProcessor's sorted copy of the table by the named column. The
        /// original table is left as it was.
        /// </summary>
        internal static object SelectRows(object processor, object table, object sortColumn)
        {
            return ((global::TableTools.DataTableProcessor)processor).SortedCopy((System.Data.DataTable)table, (string)sortColumn);
        }

        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        internal static object GetItemArray(object row)
        {
            return ((System.Data.DataRow)row).ItemArray;
        }

        /// <summary>
        /// The values fill the columns in ordinal order. An array longer than the column count
        /// throws ArgumentException.
        /// </summary>
        internal static object AddRowValues(object rows, object values)
        {
            return ((System.Data.DataRowCollection)rows).Add((object[])values);
        }

        internal static int GetCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        internal static object GetRowValue(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }

        internal static double ToDoubleValue(object value)
        {
            return Convert.ToDouble(value);
        }

        internal static void SetRowValue(object row, int index, object value)
        {
            ((System.Data.DataRow)row)[index] = value;
        }

        /// <summary>
        /// Throws ArgumentException if the table has no column with that name.
        /// </summary>
        internal static void RemoveColumn(object columns, object name)
        {
            ((System.Data.DataColumnCollection)columns).Remove((string)name);
        }

        internal static object GetWorkbookApplication(object workbook)
        {
            return ((Excel._Workbook)workbook).Application;
        }

        internal static void SetExcelVisible(object application, bool value)
        {
            ((Excel._Application)application).Visible = value;
        }

        /// <summary>
        /// Converts the table into an object matrix with DataTableProcessor. SetRangeValue can then
        /// write such a matrix into a worksheet range in one call.
        /// </summary>
        internal static object ToObjectMatrix(object processor, object table)
        {
            return ((global::TableTools.DataTableProcessor)processor).ToObjectMatrix((System.Data.DataTable)table);
        }

        internal static object GetRange(object exporter, object worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            return ((global::ExcelExport.ExcelExporter)exporter).GetRangeByCoordinates((Excel.Worksheet)worksheet, firstRow, firstColumn, lastRow, lastColumn);
        }

        /// <summary>
        /// Value2 writes values without Excel's Currency and Date conversions, unlike Value.
        /// </summary>
        internal static void SetRangeValue(object range, object value)
        {
            ((Excel.Range)range).Value2 = value;
        }

        /// <summary>
        /// The three sheet helpers take a WorksheetProcessor, not the Excel exporter. Passing the
        /// exporter field would make the cast throw.
        /// </summary>
        internal static void ResetSheet(object processor, object worksheet)
        {
            ((global::ExcelReportTools.WorksheetProcessor)processor).ResetSheet((Excel.Worksheet)worksheet);
        }

        internal static void DeleteRowRange(object processor, object worksheet, int firstRow, int lastRow)
        {
            ((global::ExcelReportTools.WorksheetProcessor)processor).DeleteRowRange((Excel.Worksheet)worksheet, firstRow, lastRow);
        }

        internal static void FormatSheet(object processor, object worksheet)
        {
            ((global::ExcelReportTools.WorksheetProcessor)processor).FormatSheet((Excel.Worksheet)worksheet);
        }

        /// <summary>
        /// Saves the workbook to its current file. This helper does not choose a path.
        /// </summary>
        internal static void SaveWorkbook(object workbook)
        {
            ((Excel._Workbook)workbook).Save();
        }

        internal static void ProcessFileContent(object value)
        {
            global::ShellHelpers.ProcessLauncher.ProcessFileContent(value);
        }


        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// Forwards the value to Workspace2.Release.
        /// </summary>
        internal static void ReleaseComObject(object value)
        {
            global::Toolkit.Reporting.Workspace2.Release(value);
        }


        #endregion Helpers
    }
}
