/*
 * Builds the add-in options dialog. The constructor reads display strings from a numeric string
 * table and snapshots boolean and text settings from Factories.SettingsStore2 and
 * AppContextLib.AppContext, then InitializeComponent builds the controls. On Load, the five
 * setting controls and settingsKey go to SettingsStore.SettingsManager, and a ProgressDialog is
 * created whose hosted control is moved into progressHost; on closing, the same controls and key
 * go to SettingsManager again. Most remaining members are static one-line wrappers that cast an
 * object argument to a WinForms, System.Drawing, System.Data, file or SolidWorks type and forward
 * one call, so a wrong argument type throws InvalidCastException inside the wrapper.
 * ApplyUserPreferences writes three stored integers back to SolidWorks, and HasNarrowMargins
 * measures the blank borders of an image file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using AuthorPanelTools;
using PptExport;

namespace SolidWorksToolbar2
{
    internal partial class AddinOptionsForm : Form
    {
        /// <summary>
        /// Display strings read once in the constructor from Resources.ResourceLookup by numeric
        /// id; the fields are typed object, so every reader casts them back to string.
        /// </summary>
        private object resourceText01;
        private object resourceText02;
        private object resourceText03;
        private object resourceText04;
        private object resourceText05;
        private object resourceText06;
        private object resourceText07;
        private object resourceText08;
        private object resourceText09;
        private object resourceText10;
        private object resourceText11;
        private object resourceText12;
        private object resourceText13;
        private object resourceText14;
        private object resourceText15;
        /// <summary>
        /// Disposed by Dispose(bool) through DisposeObject, so whatever is stored here must
        /// implement IDisposable or disposing throws InvalidCastException.
        /// </summary>
        private object components;
        private object spareObject1;
        internal object ResourceItem17;
        /// <summary>
        /// settingControl1 to settingControl5 are returned by SettingControls in their numbered
        /// order, and that array is what both the Load and the FormClosing handlers pass to
        /// SettingsManager.
        /// </summary>
        private object settingControl1;
        private object spareObject2;
        private object settingControl2;
        private object spareObject3;
        private object settingControl3;
        private object settingControl4;
        private object settingControl5;
        /// <summary>
        /// Becomes the parent of the ProgressDialog's hosted control in OnFormLoad.
        /// </summary>
        private object progressHost;
        private object resourceText16;
        private object resourceText17;
        private object resourceText18;
        private object resourceText19;
        private object resourceText20;
        private object resourceText21;
        /// <summary>
        /// True only while OnFormLoad runs its setup; an exception thrown during that setup leaves
        /// it true.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Resource string used as the key for both the load call and the closing call to
        /// SettingsManager, so the two calls refer to the same key.
        /// </summary>
        private object settingsKey;
        private object progressTitle;
        /// <summary>
        /// Created anew on each Load event and null until the form has loaded.
        /// </summary>
        private object progressDialog;
        private object spareObject4;
        private object resourceText22;
        private object resourceText23;
        private object resourceText24;
        private object resourceText25;
        private object resourceText26;
        private object resourceText27;
        private object resourceText28;
        private object resourceText29;
        /// <summary>
        /// Text copies of the add-in flags made with bool.ToString, so each holds "True" or
        /// "False".
        /// </summary>
        private object addInFlagAText;
        private object addInFlagBText;
        private object afterUpdateText;
        private object authorValue;
        private object addInFlagCText;
        private object autoAddAuthorPPTName;
        private object autoAddAuthorPPTValue;
        private object addInFlagDText;
        private object addInFlagEText;
        private object addInFlagFText;
        private object addInFlagGText;
        /// <summary>
        /// Boolean copies of the same settings, filled by calling each getter a second time after
        /// the text copies were made.
        /// </summary>
        private bool addInFlagA;
        private bool addInFlagB;
        private bool afterUpdate;
        private bool addInFlagH;
        private bool addInFlagC;
        private bool addInFlagI;
        private bool addInFlagJ;
        private bool addInFlagD;
        private bool addInFlagE;
        private bool addInFlagF;
        private bool addInFlagG;
        private object contextValue1;
        private object contextValue2;
        private object contextValue3Text;
        private object tabCountText;
        private int layoutValue1;
        private int layoutValue2;
        private int layoutValue3;
        private int layoutValue4;
        private int layoutValue5;
        private int layoutValue6;
        private int layoutValue7;
        private int layoutValue8;
        private int layoutValue9;
        private int layoutValue10;
        private int layoutValue11;
        private object textBuffer1;
        private bool optionEnabled;
        private bool refreshPreferences;
        private object textBuffer2;
        private bool spareFlag;
        /// <summary>
        /// Values ApplyUserPreferences writes to SolidWorks integer user preferences 305, 99 and
        /// 209, one field per preference id.
        /// </summary>
        private int savedPreference305;
        private int savedPreference99;
        private int savedPreference209;
        private object spareObject5;
        private object spareObject6;

        /// <summary>
        /// Releases the designer component container before the base Form cleanup; the container is
        /// disposed only on an explicit Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        internal AddinOptionsForm()
        {
            // Runs before any resource lookup, so whatever InitializeAddIn does happens before the
            // string table is first read.
            InitializeAddIn();
            // Each id selects one entry of Resources.ResourceLookup; changing an id changes the
            // text the form uses while the field it lands in stays the same.
            resourceText01 = GetResourceObject(112058);
            resourceText02 = GetResourceObject(112214);
            resourceText03 = GetResourceObject(112242);
            resourceText04 = GetResourceObject(112270);
            resourceText05 = GetResourceObject(112298);
            resourceText06 = GetResourceObject(112326);
            resourceText07 = GetResourceObject(112354);
            resourceText08 = GetResourceObject(112382);
            resourceText09 = GetResourceObject(112434);
            resourceText10 = GetResourceObject(112486);
            resourceText11 = GetResourceObject(112538);
            resourceText12 = GetResourceObject(112590);
            resourceText13 = GetResourceObject(112642);
            resourceText14 = GetResourceObject(112694);
            resourceText15 = GetResourceObject(15400);
            resourceText16 = GetResourceObject(112746);
            resourceText17 = GetResourceObject(112798);
            resourceText18 = GetResourceObject(112866);
            resourceText19 = GetResourceObject(113022);
            resourceText20 = GetResourceObject(113050);
            resourceText21 = GetResourceObject(113078);
            settingsKey = GetResourceObject(113258);
            progressTitle = GetResourceObject(113274);
            resourceText22 = GetResourceObject(31776);
            resourceText23 = GetResourceObject(31790);
            resourceText24 = GetResourceObject(31804);
            resourceText25 = GetResourceObject(31818);
            resourceText26 = GetResourceObject(31832);
            resourceText27 = GetResourceObject(31846);
            resourceText28 = GetResourceObject(31860);
            resourceText29 = GetResourceObject(31874);

            // ToString copies are made first; the boolean snapshots below come from separate
            // getter calls.
            addInFlagAText = GetAddInFlagA().ToString();
            addInFlagBText = GetAddInFlagB().ToString();
            afterUpdateText = GetAfterUpdateFlag().ToString();
            authorValue = GetAuthorValue();
            addInFlagCText = GetAddInFlagC().ToString();
            autoAddAuthorPPTName = GetAutoAddAuthorPPTName();
            autoAddAuthorPPTValue = GetAutoAddAuthorPPTValue();
            addInFlagDText = GetAddInFlagD().ToString();
            addInFlagEText = GetAddInFlagE().ToString();
            addInFlagFText = GetAddInFlagF().ToString();
            addInFlagGText = GetAddInFlagG().ToString();

            addInFlagA = GetAddInFlagA();
            addInFlagB = GetAddInFlagB();
            afterUpdate = GetAfterUpdateFlag();
            addInFlagH = GetAddInFlagH();
            addInFlagC = GetAddInFlagC();
            addInFlagI = GetAddInFlagI();
            addInFlagJ = GetAddInFlagJ();
            addInFlagD = GetAddInFlagD();
            addInFlagE = GetAddInFlagE();
            addInFlagF = GetAddInFlagF();
            addInFlagG = GetAddInFlagG();

            // Product name, code and version come from AppContextLib.AppContext; the version is
            // turned into text here.
            contextValue1 = AppContextLib.AppContext.ProductName;
            contextValue2 = AppContextLib.AppContext.ProductCode;
            contextValue3Text = AppContextLib.AppContext.ProductVersion.ToString();
            // GetTabCount returns an int from AppContext; it is kept only as text.
            tabCountText = GetTabCount().ToString();

            // Fixed layout numbers assigned before InitializeComponent, so they are already set
            // when the controls are built.
            layoutValue1 = 10;
            layoutValue2 = 20;
            layoutValue3 = 11;
            layoutValue4 = 12;
            layoutValue5 = 13;
            layoutValue6 = 20;
            layoutValue7 = 30;
            layoutValue8 = 31;
            layoutValue9 = 50;
            layoutValue10 = 60;
            layoutValue11 = 70;

            // Both text buffers start as empty strings, and optionEnabled and refreshPreferences
            // start true.
            textBuffer1 = "";
            optionEnabled = true;
            refreshPreferences = true;
            textBuffer2 = "";

            // Runs after every field above has its value, so any of these fields read while
            // building the controls is already filled.
            InitializeComponent();
        }

        internal void OnFormLoad(object sender, EventArgs e)
        {
            // Marks the load phase; it is reset at the end of this method only if no step throws.
            isLoading = true;
            // The count returned by SettingsManager.CountMatchingItems is discarded.
            RunMacroCommand(SettingControls, settingsKey);
            // FindForm on a Form returns that form itself, so the progress dialog gets this
            // options form as its parent.
            progressDialog = new ProgressDialog((string)progressTitle, (Form)GetParentForm(this));
            // Setting Parent removes the dialog's hosted control from its old container and adds
            // it to progressHost.
            SetParentControl(((ProgressDialog)progressDialog).xHZQTHtkcua, progressHost);
            // The dialog's RightPanel is hidden on every load.
            SetVisible(((ProgressDialog)progressDialog).RightPanel, false);
            isLoading = false;
        }

        private void ToolbarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The bool from SettingsManager.MatchesControlValue is ignored and e.Cancel is never
            // set, so closing always proceeds.
            ConfirmClose(SettingControls, settingsKey);
        }

        /// <summary>
        /// Builds a new five-element array on every get, in settingControl1 to settingControl5
        /// order.
        /// </summary>
        private Control[] SettingControls
        {
            get
            {
                // Null fields stay null in the array; a field holding something other than a
                // Control throws InvalidCastException.
                Control[] controls = new Control[5];
                controls[0] = (Control)settingControl1;
                controls[1] = (Control)settingControl2;
                controls[2] = (Control)settingControl3;
                controls[3] = (Control)settingControl4;
                controls[4] = (Control)settingControl5;
                return controls;
            }
        }

        /// <summary>
        /// Writes three integer preferences to the SolidWorks application, calling GetSldWorksApp
        /// again for each write.
        /// </summary>
        private void ApplyUserPreferences()
        {
            if (refreshPreferences)
            {
                // When refreshPreferences is true, PrepareUserPreferences runs before the three
                // stored values are written.
                PrepareUserPreferences();
            }
            ((ISldWorks)GetSldWorksApp()).SetUserPreferenceIntegerValue(305, savedPreference305);
            ((ISldWorks)GetSldWorksApp()).SetUserPreferenceIntegerValue(99, savedPreference99);
            ((ISldWorks)GetSldWorksApp()).SetUserPreferenceIntegerValue(209, savedPreference209);
        }

        private bool HasNarrowMargins(string imagePath)
        {
            // The bitmap keeps its source file open until DisposeImage below.
            Bitmap bitmap = new Bitmap(imagePath);
            int left = 0;
            int top = 0;
            int bottom = 0;
            bool topFound = false, leftFound = false;

            // Scans rows top-down for the first row holding a pixel with any channel below 245, so
            // near-white pixels count as background.
            for (int y = 0; y < GetImageHeight(bitmap); y++)
            {
                for (int x = 0; x < GetImageWidth(bitmap); x++)
                {
                    Color pixel = GetBitmapPixel(bitmap, x, y);
                    if (pixel.R < 245 || pixel.G < 245 || pixel.B < 245)
                    {
                        top = y;
                        topFound = true;
                        break;
                    }
                }
                // The first hit stops the outer loop, including a hit in row 0.
                if (topFound)
                {
                    break;
                }
            }

            // The bottom scan uses a different test from the others: R+G+B below 290, an average
            // under about 97 per channel, so it looks for clearly dark pixels rather than any
            // non-white one.
            for (int y = GetImageHeight(bitmap) - 1; y >= 0; y--)
            {
                for (int x = 0; x < GetImageWidth(bitmap); x++)
                {
                    Color pixel = GetBitmapPixel(bitmap, x, y);
                    if (pixel.R + pixel.G + pixel.B < 290)
                    {
                        bottom = y;
                        break;
                    }
                }
                // bottom is still 0 when the row had no dark pixel; a dark pixel in row 0 also
                // leaves 0, so that case reads as no bottom found.
                if (bottom > 0)
                {
                    // Turns the row index into a distance from the bottom edge: height 100 with
                    // the last dark row at 95 gives 100 - 95 = 5, and a hit in the last row gives
                    // 1.
                    bottom = GetImageHeight(bitmap) - bottom;
                    break;
                }
            }

            // Scans columns left to right with the same near-white test as the top scan.
            for (int x = 0; x < GetImageWidth(bitmap); x++)
            {
                for (int y = 0; y < GetImageHeight(bitmap); y++)
                {
                    Color pixel = GetBitmapPixel(bitmap, x, y);
                    if (pixel.R < 245 || pixel.G < 245 || pixel.B < 245)
                    {
                        left = x;
                        leftFound = true;
                        break;
                    }
                }
                if (leftFound)
                {
                    break;
                }
            }

            // Disposed before the decision so the image file is released whatever the result.
            DisposeImage(bitmap);

            // Returns true when the left margin is under 15 px or the top margin under 10 px; a
            // blank image leaves left and top at 0 and so returns true.
            if (left < 15 || top < 10)
            {
                return true;
            }
            // With left 20, top 12 and bottom 5, the result is true because 0 < 5 < 10; bottom 0,
            // meaning no dark row was found, gives false.
            return bottom > 0 && bottom < 10;
        }

        /// <summary>
        /// Runs once per AppDomain, before the first use of AddinOptionsForm. If it throws, every later
        /// use of the type throws TypeInitializationException.
        /// </summary>
        static AddinOptionsForm()
        {
            InitializeStaticData();
        }

        /// <summary>
        /// Casts and disposes; a null target throws NullReferenceException and a non-IDisposable
        /// throws InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Constant results that ignore all state.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Each SuspendLayout must be balanced by ResumeControlLayout or ResumeFormLayout on the
        /// same control, because suspensions nest and layout stays off until all are resumed.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendFormLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetImageAlign(object button, ContentAlignment value)
        {
            ((ButtonBase)button).ImageAlign = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Returns the string for an id from Resources.ResourceLookup; callers store the result as
        /// object and cast it later.
        /// </summary>
        internal static object GetResourceObject(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// handler must be an EventHandler delegate; any other delegate type throws
        /// InvalidCastException.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static void SetCheckState(object checkBox, CheckState value)
        {
            ((CheckBox)checkBox).CheckState = value;
        }

        internal static void SetDropDownHeight(object comboBox, int value)
        {
            ((ComboBox)comboBox).DropDownHeight = value;
        }

        internal static void SetDropDownWidth(object comboBox, int value)
        {
            ((ComboBox)comboBox).DropDownWidth = value;
        }

        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static void SetIntegralHeight(object comboBox, bool value)
        {
            ((ComboBox)comboBox).IntegralHeight = value;
        }

        internal static void SetItemHeight(object comboBox, int value)
        {
            ((ComboBox)comboBox).ItemHeight = value;
        }

        internal static object GetItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// values must cast to object[]; a string[] also works through array covariance.
        /// </summary>
        internal static void AddItemRange(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called first in the constructor, before any other setup.
        /// </summary>
        internal static void InitializeAddIn()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        /// <summary>
        /// Getters A through J read Factories.SettingsStore2 on each call, so two calls can give
        /// different values if the store changes in between.
        /// </summary>
        internal static bool GetAddInFlagA()
        {
            return Factories.SettingsStore2.ayLLDJbngqf();
        }

        internal static bool GetAddInFlagB()
        {
            return Factories.SettingsStore2.qyoLDTrW0q7();
        }

        internal static bool GetAfterUpdateFlag()
        {
            return Factories.SettingsStore2.bAfterUpdate;
        }

        internal static object GetAuthorValue()
        {
            return Factories.SettingsStore2.s9CLcSu6FNW();
        }

        internal static bool GetAddInFlagC()
        {
            return Factories.SettingsStore2.i1mLcPDrGH0();
        }

        internal static object GetAutoAddAuthorPPTName()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }

        internal static object GetAutoAddAuthorPPTValue()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }

        internal static bool GetAddInFlagD()
        {
            return Factories.SettingsStore2.MPkLcXdO3pn();
        }

        internal static bool GetAddInFlagE()
        {
            return Factories.SettingsStore2.h0eLcxJpru2();
        }

        internal static bool GetAddInFlagF()
        {
            return Factories.SettingsStore2.KgkLDM1kh90();
        }

        internal static bool GetAddInFlagG()
        {
            return Factories.SettingsStore2.RMbLDVtBaFc();
        }

        internal static bool GetAddInFlagH()
        {
            return Factories.SettingsStore2.ULtLczG0qHw();
        }

        internal static bool GetAddInFlagI()
        {
            return Factories.SettingsStore2.uXJLDOn0FUW();
        }

        internal static bool GetAddInFlagJ()
        {
            return Factories.SettingsStore2.FHVLDksm9gx();
        }

        internal static int GetTabCount()
        {
            return AppContextLib.AppContext.Wjb9by36Vcl();
        }

        /// <summary>
        /// Returns SettingsStore.SettingsManager.CountMatchingItems for the controls and key.
        /// </summary>
        internal static int RunMacroCommand(object controls, object key)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(controls, key);
        }

        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetParentControl(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        /// <summary>
        /// Returns SettingsStore.SettingsManager.MatchesControlValue for the controls and key.
        /// </summary>
        internal static bool ConfirmClose(object controls, object key)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(controls, key);
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        internal static bool GetChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }


        /// <summary>
        /// Returns the SolidWorks session object as object; callers cast it to ISldWorks.
        /// </summary>
        internal static object GetSldWorksApp()
        {
            return BinderServices.SolidWorksSessionManager.s5ck040Qxm2();
        }

        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// Reads and writes the Temp146568 setting in memory; the value persists only after
        /// SaveSettings.
        /// </summary>
        internal static int GetStoredSetting(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).Temp146568;
        }

        internal static void SetStoredSetting(object settings, int value)
        {
            ((swtoolbar.Properties.Settings)settings).Temp146568 = value;
        }

        /// <summary>
        /// Persists every changed setting on the Settings object, not only Temp146568.
        /// </summary>
        internal static void SaveSettings(object settings)
        {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        internal static void AddExporterColumns(object exporter)
        {
            ((SlideExporter)exporter).AddColumnDefinitions();
        }

        /// <summary>
        /// Every argument is cast to its concrete type before ProgressDialog.Run is called, so a
        /// mismatched kind or callback throws InvalidCastException here.
        /// </summary>
        internal static void RunProgressAction(object dialog, object exporter, object button, object kind, object callback)
        {
            ((ProgressDialog)dialog).Run((SlideExporter)exporter, (Button)button, (ProgressDialog.ActionKind)kind, (ProgressDialog.ActionCallback)callback);
        }

        internal static void AppendExporterRow(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendNewRow((string)text);
        }

        internal static void AppendExporterBody(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendToBody((string)text);
        }

        internal static bool CanCloseSession()
        {
            return Flags.SessionCloser.CanCloseSession();
        }

        internal static void ZoomToFit(object model)
        {
            ((IModelDoc2)model).ViewZoomtofit2();
        }

        internal static object ParseSearchPattern(object pattern)
        {
            return FileUtilities.FileTools.ParseSearchPattern(pattern);
        }

        /// <summary>
        /// Null strings concatenate as empty; a non-string argument throws InvalidCastException.
        /// </summary>
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static bool IsDriveRoot(object path)
        {
            return FileUtilities.FileTools.IsDriveRoot(path);
        }




        internal static void AppendExporterSixthColumn(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendSixthColumn((string)text);
        }

        internal static void AppendExporterBodyColumn(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendBodyColumn((string)text);
        }

        /// <summary>
        /// parts must be a string[]; null elements concatenate as empty.
        /// </summary>
        internal static object ConcatAll(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static bool FileExists(object path)
        {
            // Returns false for a null or invalid path instead of throwing.
            return File.Exists((string)path);
        }

        internal static void DeleteFile(object path)
        {
            // File.Delete does not throw when the file is missing, but it does when the folder is
            // missing or the file is in use.
            File.Delete((string)path);
        }

        internal static void ZoomIn(object model)
        {
            ((IModelDoc2)model).ViewZoomin();
        }

        internal static void MoveFile(object source, object destination)
        {
            // File.Move throws IOException if the destination already exists.
            File.Move((string)source, (string)destination);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }



        internal static void AppendExporterInteger(object exporter, int value)
        {
            ((SlideExporter)exporter).AppendIntegerValue(value);
        }

        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// An index outside the row collection throws IndexOutOfRangeException.
        /// </summary>
        internal static object GetRow(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        internal static object GetRowValue(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }

        internal static double ToDouble(object value)
        {
            return Convert.ToDouble(value);
        }

        internal static int GetCollectionCount(object collection)
        {
            // DataRowCollection and DataColumnCollection both derive from
            // InternalDataCollectionBase, so either can be counted here.
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static int GetImageWidth(object image)
        {
            return ((Image)image).Width;
        }

        internal static int GetImageHeight(object image)
        {
            return ((Image)image).Height;
        }

        internal static double IntToDouble(int value)
        {
            return Convert.ToDouble(value);
        }

        internal static double ParseDouble(object text)
        {
            // A null string gives 0; parsing follows the current culture, so "1,5" reads
            // differently under different locales.
            return Convert.ToDouble((string)text);
        }

        internal static object GetGraphics(object image)
        {
            // Graphics.FromImage throws for images with an indexed pixel format; the caller must
            // dispose the result with DisposeGraphics.
            return Graphics.FromImage((Image)image);
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void ClearGraphics(object graphics, Color color)
        {
            ((Graphics)graphics).Clear(color);
        }

        internal static int ToInt32(double value)
        {
            // Convert.ToInt32 rounds half to even: 2.5 becomes 2 and 3.5 becomes 4; values outside
            // the int range throw OverflowException.
            return Convert.ToInt32(value);
        }

        internal static object LoadImage(object path)
        {
            // Image.FromFile keeps the file locked until the image is disposed.
            return Image.FromFile((string)path);
        }

        internal static void DrawImagePart(object graphics, object image, Rectangle destination, Rectangle source, GraphicsUnit unit)
        {
            ((Graphics)graphics).DrawImage((Image)image, destination, source, unit);
        }

        internal static void DisposeImage(object image)
        {
            ((Image)image).Dispose();
        }

        internal static void SaveImage(object image, object path)
        {
            ((Image)image).Save((string)path);
        }

        internal static void DisposeGraphics(object graphics)
        {
            ((Graphics)graphics).Dispose();
        }

        /// <summary>
        /// Uses the object overload of string.Concat, so nulls become empty and non-strings are
        /// turned into text through ToString.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        internal static void SetRowValue(object row, int index, object value)
        {
            ((System.Data.DataRow)row)[index] = value;
        }

        internal static Color GetBitmapPixel(object bitmap, int x, int y)
        {
            // Coordinates outside the bitmap throw ArgumentOutOfRangeException.
            return ((Bitmap)bitmap).GetPixel(x, y);
        }

        internal static void InitializeStaticData()
        {
            // Called only from the static constructor, so it runs once per AppDomain.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
