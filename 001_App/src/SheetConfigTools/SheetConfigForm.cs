/*
 * A settings dialog that loads its captions from a numeric string table and reads the current
 * option values from the user data store. Each option is read twice: once as a boolean and once as
 * its text form. The constructor does this before InitializeComponent and creates the output path
 * builder after it. On load, the form passes its setting controls with one key to the settings
 * manager, creates a sheet-name dialog and a toolbar form, and moves the toolbar's presentation
 * host into hostPanel. On closing, the same controls and key go to the settings manager again.
 * Most other members are static wrappers that cast object arguments to the WinForms or library
 * type and forward one call.
 */
namespace SheetConfigTools
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using PathUtilities;

    internal partial class SheetConfigForm : Form
    {
        /// <summary>
        /// Caption strings fetched by id in the constructor; they are typed object so they can go
        /// straight into wrappers such as SetText, which cast them back to string.
        /// </summary>
        private object caption1;
        private object caption2;
        private object caption3;
        private object caption4;
        private object caption5;
        private object caption6;
        private object caption7;
        private object caption8;
        private object caption9;
        private object caption10;
        private object caption11;
        private object caption12;
        private object caption13;
        private object caption14;
        private object caption15;
        private object caption16;
        private object caption17;
        private object caption18;
        private object caption19;
        private object caption20;
        private object caption21;
        private object caption22;
        private object caption23;
        private object caption24;
        /// <summary>
        /// Disposed only through Dispose(true) and only when not null; DisposeComponent needs it to
        /// implement IDisposable.
        /// </summary>
        private object components;
        internal object ActiveModel;
        private object element1;
        private object element2;
        private object element3;
        /// <summary>
        /// The settings manager sees these controls only in the order SettingControls lists them,
        /// which differs from the declaration order here.
        /// </summary>
        private object settingControl2;
        private object settingControl9;
        private object settingControl8;
        private object settingControl7;
        private object settingControl6;
        private object settingControl1;
        private object settingControl4;
        private object settingControl5;
        private object settingControl3;
        private object settingControl10;
        private object settingControl11;
        /// <summary>
        /// Its checked state is copied into the output path builder each time it changes.
        /// </summary>
        private object defaultDirectoryCheckBox;
        private object settingControl12;
        /// <summary>
        /// Receives the sheet name picked in the sheet selector dialog when that dialog returns OK.
        /// </summary>
        private object sheetNameTextBox;
        private object element4;
        private object element5;
        private object element6;
        private object element7;
        private object element8;
        /// <summary>
        /// Becomes the parent of the toolbar form's PresentationHost during OnFormLoad, so the
        /// toolbar appears inside this panel.
        /// </summary>
        private object hostPanel;
        private object element9;
        private object element10;
        private object settingControl13;
        private object settingControl14;
        private object caption25;
        private object caption26;
        private object caption27;
        private object caption28;
        private object caption29;
        private object caption30;
        private object caption31;
        /// <summary>
        /// Set to true at the start of OnFormLoad and back to false after the toolbar host has been
        /// reparented.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// String read from the string table in the constructor; the same key is passed to the
        /// settings manager at load and at closing.
        /// </summary>
        private object settingsKey;
        /// <summary>
        /// Fixed at 12 in the constructor and passed to the toolbar form as the text "12".
        /// </summary>
        private int toolbarId;
        private object toolbar;
        private object element11;
        private object caption32;
        private object caption33;
        private object caption34;
        private object caption35;
        private object caption36;
        private object caption37;
        private object caption38;
        private object caption39;
        /// <summary>
        /// Text forms of the store's flags from bool.ToString, so each holds "True" or "False".
        /// </summary>
        private object authorOptionText;
        private object primaryOptionText;
        private object afterUpdateOptionText;
        private object optionsObject;
        private object prefixOptionText;
        private object autoAuthorName;
        private object autoAuthorValue;
        private object sheetFlagText;
        private object exportFlagText;
        private object strictFlagText;
        private object lockFlagText;
        /// <summary>
        /// Boolean copies of the same store values, read by separate calls from the ones that fill
        /// the text fields above.
        /// </summary>
        private bool authorOption;
        private bool primaryOption;
        private bool afterUpdateOption;
        private bool scaleFlag;
        private bool prefixOption;
        private bool titleFlag;
        private bool previewFlag;
        private bool sheetFlag;
        private bool exportFlag;
        private bool strictFlag;
        private bool lockFlag;
        /// <summary>
        /// Copied once from static ToolbarForm members at construction; later changes to those
        /// members are not seen here.
        /// </summary>
        private object resourceLabel;
        private object emptyValue;
        private object scaleFactorText;
        private object startupValueText;
        /// <summary>
        /// Fixed integers set in the constructor; spacing2 and spacing6 both hold 20.
        /// </summary>
        private int spacing1;
        private int spacing2;
        private int spacing3;
        private int spacing4;
        private int spacing5;
        private int spacing6;
        private int spacing7;
        private int spacing8;
        private int spacing9;
        private int spacing10;
        private int spacing11;
        /// <summary>
        /// Holds the OutputPathBuilder created at the end of the constructor;
        /// OnDefaultDirectoryChanged and ReadSheetProperty cast it to that type.
        /// </summary>
        private object outputPath;
        private object element12;
        private bool stateFlag1;
        private bool stateFlag2;
        private object statusText;
        /// <summary>
        /// List of sheet names whose size GetSheetNameCount reports.
        /// </summary>
        private List<string> sheetNames;
        private bool stateFlag3;
        /// <summary>
        /// Replaced with a new SheetNameForm(2) at load and again after each sheet selection that
        /// ends with OK.
        /// </summary>
        private object sheetNameForm;

        /// <summary>
        /// Static constructor: initializes the embedded resource loader once, before the first
        /// instance is created or any static member of the form is used.
        /// </summary>
        static SheetConfigForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only on an explicit dispose,
        /// not from a finalizer, and the base Form is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeComponent(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order matters: captions, option values and toolbar values are stored before
        /// InitializeComponent runs, and the output path builder is created only after it.
        /// </summary>
        internal SheetConfigForm()
        {
            caption1 = GetResourceString(21268);
            caption2 = GetResourceString(21360);
            caption3 = GetResourceString(21428);
            caption4 = GetResourceString(21496);
            caption5 = GetResourceString(21548);
            caption6 = GetResourceString(21600);
            caption7 = GetResourceString(21652);
            caption8 = GetResourceString(21704);
            caption9 = GetResourceString(21756);
            caption10 = GetResourceString(21808);
            caption11 = GetResourceString(21860);
            caption12 = GetResourceString(21912);
            caption13 = GetResourceString(21964);
            caption14 = GetResourceString(22032);
            caption15 = GetResourceString(22084);
            caption16 = GetResourceString(22152);
            caption17 = GetResourceString(22244);
            caption18 = GetResourceString(22312);
            caption19 = GetResourceString(22364);
            caption20 = GetResourceString(22416);
            caption21 = GetResourceString(22468);
            caption22 = GetResourceString(22520);
            caption23 = GetResourceString(22612);
            caption24 = GetResourceString(22680);
            caption25 = GetResourceString(22772);
            caption26 = GetResourceString(22824);
            caption27 = GetResourceString(23020);
            caption28 = GetResourceString(23240);
            caption29 = GetResourceString(23332);
            caption30 = GetResourceString(23400);
            caption31 = GetResourceString(23452);
            settingsKey = GetResourceString(23504);
            toolbarId = 12;
            caption32 = GetResourceString(23522);
            caption33 = GetResourceString(23536);
            caption34 = GetResourceString(23550);
            caption35 = GetResourceString(23564);
            caption36 = GetResourceString(23578);
            caption37 = GetResourceString(23592);
            caption38 = GetResourceString(23606);
            caption39 = GetResourceString(23620);
            // Text snapshots of the store options, taken at construction; they do not follow later
            // changes in the store.
            authorOptionText = ReadAuthorOption().ToString();
            primaryOptionText = ReadPrimaryOption().ToString();
            afterUpdateOptionText = ReadAfterUpdateOption().ToString();
            optionsObject = ReadOptionsObject();
            prefixOptionText = ReadPrefixOption().ToString();
            autoAuthorName = ReadAutoAuthorName();
            autoAuthorValue = ReadAutoAuthorValue();
            sheetFlagText = ReadSheetFlag().ToString();
            exportFlagText = ReadExportFlag().ToString();
            strictFlagText = ReadStrictFlag().ToString();
            lockFlagText = ReadLockFlag().ToString();
            // The Read* methods are called again here for the boolean fields, so the store is
            // queried twice for each of these options.
            authorOption = ReadAuthorOption();
            primaryOption = ReadPrimaryOption();
            afterUpdateOption = ReadAfterUpdateOption();
            scaleFlag = ReadScaleFlag();
            prefixOption = ReadPrefixOption();
            titleFlag = ReadTitleFlag();
            previewFlag = ReadPreviewFlag();
            sheetFlag = ReadSheetFlag();
            exportFlag = ReadExportFlag();
            strictFlag = ReadStrictFlag();
            lockFlag = ReadLockFlag();
            resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
            emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
            // Converted to text once; a later change to ToolbarForm.ScaleFactor does not update
            // this field.
            scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
            // Despite the method name, the number comes from ToolbarForm.GetStartupValue and is
            // stored as text.
            startupValueText = GetSheetCount().ToString();
            spacing1 = 10;
            spacing2 = 20;
            spacing3 = 11;
            spacing4 = 12;
            spacing5 = 13;
            spacing6 = 20;
            spacing7 = 30;
            spacing8 = 31;
            spacing9 = 50;
            spacing10 = 60;
            spacing11 = 70;
            statusText = "";
            InitializeComponent();
            outputPath = new OutputPathBuilder();
        }

        /// <summary>
        /// Load handler: it passes the settings controls to the settings manager first, then
        /// creates the sheet dialog and the toolbar, and then reparents the toolbar host.
        /// </summary>
        internal void OnFormLoad(object sender, EventArgs e)
        {
            isLoading = true;
            // The control array and settingsKey go to SettingsManager.IndexOfKey; the returned int
            // is discarded.
            CompareItems(SettingControls, settingsKey);
            sheetNameForm = new SolidWorksSheetDialog.SheetNameForm(2);
            // GetParentForm on the form itself returns this form, because FindForm stops at the
            // first Form it reaches, which here is the control it starts from.
            toolbar = new SwToolbarForms.ToolbarForm(toolbarId.ToString(), (Form)GetParentForm(this));
            // This must follow the toolbar's creation; it moves the toolbar's PresentationHost
            // into hostPanel's child controls.
            SetParentControl(((SwToolbarForms.ToolbarForm)toolbar).PresentationHost, hostPanel);
            isLoading = false;
        }

        /// <summary>
        /// Runs each time the form starts to close, before closing is final; it passes the same
        /// control array and key as load to MatchesControlText and ignores the bool result.
        /// </summary>
        private void SheetConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsSameItem(SettingControls, settingsKey);
        }

        /// <summary>
        /// Builds a new array on every access, in one fixed order of 16 entries, so load and
        /// closing hand the settings manager the controls in the same sequence; a null field gives
        /// a null entry.
        /// </summary>
        private Control[] SettingControls
        {
            get
            {
                return new Control[]
                {
                    (Control)settingControl1,
                    (Control)settingControl2,
                    (Control)settingControl3,
                    (Control)settingControl4,
                    (Control)settingControl5,
                    (Control)settingControl6,
                    (Control)settingControl7,
                    (Control)settingControl8,
                    (Control)settingControl9,
                    (Control)settingControl10,
                    (Control)settingControl11,
                    (Control)defaultDirectoryCheckBox,
                    (Control)settingControl12,
                    (Control)sheetNameTextBox,
                    (Control)settingControl13,
                    (Control)settingControl14
                };
            }
        }

        /// <summary>
        /// Keeps the builder's useDefaultDirectory equal to the checkbox on every CheckedChanged,
        /// including changes made in code.
        /// </summary>
        private void OnDefaultDirectoryChanged(object sender, EventArgs e)
        {
            ((OutputPathBuilder)outputPath).useDefaultDirectory = IsChecked(defaultDirectoryCheckBox);
        }

        private bool ProcessDocument(SolidWorks.Interop.sldworks.ModelDoc2 document, string name)
        {
            return false;
        }

        /// <summary>
        /// Each click shows a fresh SheetNameForm(2) modally; only OK copies its sheet name into
        /// the text box and replaces sheetNameForm, while Cancel leaves both unchanged.
        /// </summary>
        private void OnSelectSheetLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SolidWorksSheetDialog.SheetNameForm dialog = new SolidWorksSheetDialog.SheetNameForm(2);
            if (ShowSelectorDialog(dialog) == DialogResult.OK)
            {
                SetText(sheetNameTextBox, GetSelectedSheet(dialog));
                sheetNameForm = new SolidWorksSheetDialog.SheetNameForm(2);
            }
        }

        private void HandleFirstAction(object sender, EventArgs e)
        {
            GetMessageText(52);
        }

        private void HandleSecondAction(object sender, EventArgs e)
        {
            GetMessageText(6);
        }

        /// <summary>
        /// Throws InvalidCastException if the argument does not implement IDisposable.
        /// </summary>
        internal static void DisposeComponent(object component)
        {
            ((IDisposable)component).Dispose();
        }

        /// <summary>
        /// SuspendLayout increases the control's suspend count; layout runs again only after a
        /// matching ResumeLayout brings it back to zero.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Same call as SuspendControlLayout, so it also needs a matching resume.
        /// </summary>
        internal static void BeginControlUpdate(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the ControlCollection as object so AddControl can cast it back and add children.
        /// </summary>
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

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Every caption and the settings key come through here; the int is only a lookup key into
        /// StringTable.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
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

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// ButtonBase covers Button, CheckBox and RadioButton, so this works for any of them.
        /// </summary>
        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetUseVisualStyle(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetImageAlign(object button, ContentAlignment value)
        {
            ((ButtonBase)button).ImageAlign = value;
        }

        /// <summary>
        /// The handler must be an EventHandler delegate; adding the same one twice makes it run
        /// twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetLinkTabStop(object link, bool value)
        {
            ((LinkLabel)link).TabStop = value;
        }

        /// <summary>
        /// The handler must be a LinkLabelLinkClickedEventHandler, such as
        /// OnSelectSheetLinkClicked.
        /// </summary>
        internal static void AddLinkClickedHandler(object link, object handler)
        {
            ((LinkLabel)link).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static Color GetLinkColor()
        {
            return Color.Blue;
        }

        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetBorderStyle(object panel, BorderStyle value)
        {
            ((Panel)panel).BorderStyle = value;
        }

        /// <summary>
        /// ListControl is the common base of ComboBox and ListBox.
        /// </summary>
        internal static void SetFormattingEnabled(object list, bool value)
        {
            ((ListControl)list).FormattingEnabled = value;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The values must be an array of a reference type; a string[] is accepted because
        /// reference arrays cast to object[].
        /// </summary>
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static Color GetWarningColor()
        {
            return Color.Red;
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Setting Indeterminate also makes Checked report true, since Checked is true for any
        /// state other than Unchecked.
        /// </summary>
        internal static void SetCheckState(object checkBox, CheckState value)
        {
            ((CheckBox)checkBox).CheckState = value;
        }

        /// <summary>
        /// Setting true on an auto-check RadioButton clears the other auto-check radio buttons in
        /// the same container.
        /// </summary>
        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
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

        /// <summary>
        /// With performLayout true, any layout that was put off while suspended runs right away
        /// once the suspend count reaches zero.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Each Read* wrapper reads the static store at the moment it is called and caches nothing.
        /// </summary>
        internal static bool ReadAuthorOption()
        {
            return AppStorage.UserDataStore.GetFlag4();
        }

        internal static bool ReadPrimaryOption()
        {
            return AppStorage.UserDataStore.GetFlag5();
        }

        internal static bool ReadAfterUpdateOption()
        {
            return AppStorage.UserDataStore.bAfterUpdate;
        }

        internal static object ReadOptionsObject()
        {
            return AppStorage.UserDataStore.ResolveSecret();
        }

        internal static bool ReadPrefixOption()
        {
            return AppStorage.UserDataStore.ReadBoolValue();
        }

        internal static object ReadAutoAuthorName()
        {
            return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
        }

        internal static object ReadAutoAuthorValue()
        {
            return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
        }

        internal static bool ReadSheetFlag()
        {
            return AppStorage.UserDataStore.GetFlag0();
        }

        internal static bool ReadExportFlag()
        {
            return AppStorage.UserDataStore.GetFlag1();
        }

        internal static bool ReadStrictFlag()
        {
            return AppStorage.UserDataStore.IsStrictModeEnabled();
        }

        /// <summary>
        /// Reads IsPreviewEnabled even though the field it fills is named lockFlag.
        /// </summary>
        internal static bool ReadLockFlag()
        {
            return AppStorage.UserDataStore.IsPreviewEnabled();
        }

        internal static bool ReadScaleFlag()
        {
            return AppStorage.UserDataStore.GetFlag2();
        }

        internal static bool ReadTitleFlag()
        {
            return AppStorage.UserDataStore.GetFlag8();
        }

        internal static bool ReadPreviewFlag()
        {
            return AppStorage.UserDataStore.GetFlag3();
        }

        /// <summary>
        /// Returns ToolbarForm.GetStartupValue, whatever the method name suggests.
        /// </summary>
        internal static int GetSheetCount()
        {
            return SwToolbarApp.ToolbarForm.GetStartupValue();
        }

        /// <summary>
        /// Forwards to SettingsManager.IndexOfKey with the control array and key unchanged.
        /// </summary>
        internal static int CompareItems(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
        }

        /// <summary>
        /// FindForm walks up the parents to the first Form and returns null if the control has
        /// none.
        /// </summary>
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetParentControl(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        /// <summary>
        /// Forwards to SettingsManager.MatchesControlText and returns its bool.
        /// </summary>
        internal static bool IsSameItem(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }

        /// <summary>
        /// Throws NullReferenceException on null and InvalidCastException on non-strings.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Together with MoveNextItem and GetCurrentItem this walks a collection; MoveNextItem must
        /// return true before GetCurrentItem is read.
        /// </summary>
        internal static object GetArrangedEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// The string == operator is ordinal and case-sensitive: "Sheet1" and "sheet1" differ, and
        /// two nulls compare equal.
        /// </summary>
        internal static bool IsSameString(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Removes leading and trailing whitespace: "  Sheet1 " becomes "Sheet1".
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        /// <summary>
        /// Despite its name, this hands the exporter, button, predicate and action handler to
        /// ToolbarForm.ConfigureButton and shows no dialog.
        /// </summary>
        internal static void ShowPickerDialog(object toolbarForm, object exporter, object button, object predicate, object handler)
        {
            ((SwToolbarForms.ToolbarForm)toolbarForm).ConfigureButton((DrawingDocs.SlideExporter)exporter, (Button)button, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
        }

        /// <summary>
        /// Appends the text as a row through SlideExporter.AppendRow.
        /// </summary>
        internal static void SetSheetTitle(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).AppendRow((string)text);
        }

        /// <summary>
        /// Returns the result of ActivateDocument for the given document.
        /// </summary>
        internal static bool IsEmptyValue(object document)
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.ActivateDocument(document);
        }

        /// <summary>
        /// Forwards the document, sheet and name to ComposeSheetName on the sheet dialog.
        /// </summary>
        internal static object GetSheetByName(object dialog, object document, object sheet, object name)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)dialog).ComposeSheetName((SolidWorks.Interop.sldworks.ModelDoc2)document, (SolidWorks.Interop.sldworks.Sheet)sheet, (string)name);
        }

        internal static object GetItemValue(object value)
        {
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }

        /// <summary>
        /// Builds an output path from two strings through the OutputPathBuilder.
        /// </summary>
        internal static object ReadSheetProperty(object builder, object first, object second)
        {
            return ((OutputPathBuilder)builder).BuildOutputPath((string)first, (string)second);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when start plus length exceeds the text; for example
        /// "Sheet12" with start 5 and length 2 gives "12".
        /// </summary>
        internal static object SubstringRange(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null, throws FormatException for non-numeric text and
        /// OverflowException outside the int range; "12" gives 12.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        /// <summary>
        /// "Sheet12" from 5 gives "12"; a start equal to the length gives an empty string, and a
        /// start past it throws.
        /// </summary>
        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// Fits the whole view of the given document into its window.
        /// </summary>
        internal static void ZoomToFitSheet(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).ViewZoomtofit2();
        }

        /// <summary>
        /// Lowercases using the current culture, so the result can vary by locale.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Forwards to DrawingPdfExporter.BuildPdfExportData with the flag and index unchanged.
        /// </summary>
        internal static object GetCustomValue(object builder, object document, bool flag, int index)
        {
            return ((DrawingPdfExport.DrawingPdfExporter)builder).BuildPdfExportData((SolidWorks.Interop.sldworks.ModelDoc2)document, flag, index);
        }

        /// <summary>
        /// Returns UpdateScheduler.ShouldContinuePolling, whatever the method name suggests.
        /// </summary>
        internal static bool IsSheetModeEnabled()
        {
            return Automation.UpdateScheduler.ShouldContinuePolling();
        }

        /// <summary>
        /// string.Concat treats a null argument as empty: "Sheet" and null give "Sheet".
        /// </summary>
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetAuthorName(object value)
        {
            return FileTools.FileHelper.FormatTimestampRecord(value);
        }

        internal static bool TryApplyProperty(object helper, object document, object name, object value)
        {
            return ((SolidWorksDocumentTasks.SolidWorksDocumentHelper)helper).ApplyProperty((SolidWorks.Interop.sldworks.ModelDoc2)document, (string)name, value);
        }

        internal static object GetSheetProperty(object first, object second, bool flag)
        {
            return TextFormatting.MessageTemplates.FormatPairFlagged(first, second, flag);
        }

        /// <summary>
        /// Writes a notes entry through SlideExporter.WriteNotesEntry, not a removal or lookup.
        /// </summary>
        internal static void AddSheetName(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteNotesEntry((string)text);
        }

        /// <summary>
        /// Writes a row entry through SlideExporter.WriteRowEntry; nothing is removed.
        /// </summary>
        internal static void RemoveSheetName(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteRowEntry((string)text);
        }

        /// <summary>
        /// Throws NullReferenceException if the list has not been assigned.
        /// </summary>
        internal static int GetSheetNameCount(object names)
        {
            return ((List<string>)names).Count;
        }

        /// <summary>
        /// Environment.NewLine, which is "\r\n" on Windows, for joining lines with ConcatThree.
        /// </summary>
        internal static object GetLineSeparator()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// For example, ConcatThree("a", GetLineSeparator(), "b") gives two lines.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Shows a modal box with an OK button only, so the result is OK once the user closes it.
        /// </summary>
        internal static DialogResult ShowMessage(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// ShowDialog blocks until the form closes and returns the DialogResult that was set when
        /// it closed.
        /// </summary>
        internal static DialogResult ShowSelectorDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Reads the sheet name held by the dialog; OnSelectSheetLinkClicked calls it only after
        /// OK.
        /// </summary>
        internal static object GetSelectedSheet(object dialog)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)dialog).GetSheetName();
        }

        /// <summary>
        /// Forwards the id to AppMonitor.GetFormById and returns what it gives.
        /// </summary>
        internal static object GetMessageText(int id)
        {
            return ProcessMonitor.Utilities.AppMonitor.GetFormById(id);
        }

        /// <summary>
        /// Called only from the static constructor.
        /// </summary>
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
