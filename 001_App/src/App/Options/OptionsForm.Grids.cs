/*
 * Implements an options form that shows three grids, each filled from the selection of a paired
 * combo box, and stores its window and control state under one settings key. The constructor reads
 * resource strings and user-store values into fields, runs InitializeLayout, then loads settings,
 * checks the nine setting controls against the key and fills all three grids while isLoading is
 * true. HandleApplyClick hosts a toolbar form inside a panel, gives the grids a shared context
 * menu, syncs grid visibility and makes a panel draggable. Closing checks the controls and saves
 * window state under the same key. The many static helpers take object arguments, cast them to
 * WinForms, SolidWorks or app types, and make one call each.
 */
namespace App.Options
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class OptionsForm : Form
    {
        /// <summary>
        /// Assigned in the constructor from the string table by fixed id.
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

        /// <summary>
        /// One resource string serves as the settings key for the startup comparison,
        /// RegisterSetting in HandleApplyClick, and the check and save on closing, so all of them
        /// address the same stored entry.
        /// </summary>
        private object settingsKey;

        /// <summary>
        /// Set true before the constructor's load-and-fill sequence and before HandleApplyClick's
        /// setup, and set back to false after each.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Set to 123 in the constructor; its string form "123" is the first argument to the
        /// ToolbarForm created in HandleApplyClick.
        /// </summary>
        private int toolbarId;

        /// <summary>
        /// Replaced with a new ToolbarForm on every HandleApplyClick call.
        /// </summary>
        private object toolbarForm;

        private object control01;

        private object captionText01;

        private object captionText02;

        private object captionText03;

        private object captionText04;

        private object captionText05;

        private object captionText06;

        private object captionText07;

        private object captionText08;

        /// <summary>
        /// String forms of the user-store values, captured once in the constructor;
        /// Boolean.ToString gives "True" or "False".
        /// </summary>
        private object supportsPptText;

        private object snapshotText;

        private object afterUpdateText;

        private object defaultTemplate;

        private object storedFlagText;

        private object authorPptName;

        private object authorPptValue;

        private object trackingText;

        private object backupText;

        private object exportText;

        private object compressText;

        /// <summary>
        /// The same store values kept as bools; each getter is called once for the text field and
        /// once again here.
        /// </summary>
        private bool supportsPpt;

        private bool snapshotEnabled;

        private bool afterUpdate;

        private bool loggingEnabled;

        private bool storedFlag;

        private bool validationEnabled;

        private bool syncEnabled;

        private bool trackingEnabled;

        private bool backupEnabled;

        private bool exportEnabled;

        private bool compressEnabled;

        private object resourceLabel;

        private object emptyValue;

        /// <summary>
        /// Holds ScaleFactor.ToString() from the toolbar form's static state, taken at
        /// construction.
        /// </summary>
        private object scaleFactorText;

        /// <summary>
        /// Text of the int from GetStoredVersion, for example 5 becomes "5".
        /// </summary>
        private object storedVersionText;

        private int intValue01;

        private int intValue02;

        private int intValue03;

        private int intValue04;

        private int intValue05;

        private int intValue06;

        private int intValue07;

        private int intValue08;

        private int intValue09;

        private int intValue10;

        private int intValue11;

        /// <summary>
        /// Only flag01 and flag04 are set true in the constructor; the others keep the default
        /// false.
        /// </summary>
        private bool flag01;

        private bool flag02;

        private bool flag03;

        private bool flag04;

        private bool flag05;

        /// <summary>
        /// Lists of row snapshots; GetItemCount casts its argument to this exact list type.
        /// </summary>
        private List<GridRowSnapshots.DataRowSnapshot> firstRows;

        private List<GridRowSnapshots.DataRowSnapshot> secondRows;

        private List<GridRowSnapshots.DataRowSnapshot> thirdRows;

        private object auxiliaryValue;

        private object messageText01;

        private object messageText02;

        private object messageText03;

        private object messageText04;

        private object messageText05;

        private object messageText06;

        private object messageText07;

        private object messageText08;

        private object messageText09;

        private object messageText10;

        private object messageText11;

        private object messageText12;

        private object messageText13;

        private object messageText14;

        private object messageText15;

        private object messageText16;

        /// <summary>
        /// Disposed by Dispose only on the disposing path and only when not null, through a cast to
        /// IDisposable.
        /// </summary>
        private object components;

        internal object AppState;

        private object control02;

        private object toolbarHostPanel;

        private object draggablePanel;

        private object control03;

        private object control04;

        /// <summary>
        /// Each grid is paired with a combo box (firstGrid with firstCombo, and so on), and
        /// FillGridFromCombo refills the grid from its combo.
        /// </summary>
        private object firstGrid;

        private object control05;

        private object settingControl1;

        private object settingControl2;

        private object secondGrid;

        private object control06;

        private object thirdGrid;

        private object settingControl3;

        private object control07;

        private object control08;

        private object control09;

        /// <summary>
        /// When checked, these hide the second or third combo, label and grid together; see
        /// HandleSecondGridToggle and HandleThirdGridToggle.
        /// </summary>
        private object secondGridHideCheckBox;

        private object thirdGridHideCheckBox;

        private object control10;

        private object control11;

        private object control12;

        private object control13;

        private object control14;

        private object control15;

        private object control16;

        private object control17;

        private object control18;

        private object control19;

        private object firstCombo;

        private object secondCombo;

        private object secondGridLabel;

        private object thirdCombo;

        private object thirdGridLabel;

        /// <summary>
        /// Reads all text and store values first, then builds the controls; the control fields are
        /// only used after InitializeLayout, so it must run before LoadSettings, the key comparison
        /// and the grid fills.
        /// </summary>
        internal OptionsForm()
        {
            resourceText01 = GetResourceString(43560);
            resourceText02 = GetResourceString(43612);
            resourceText03 = GetResourceString(43664);
            resourceText04 = GetResourceString(43692);
            resourceText05 = GetResourceString(43808);
            resourceText06 = GetResourceString(43924);
            resourceText07 = GetResourceString(43976);
            resourceText08 = GetResourceString(44108);
            resourceText09 = GetResourceString(44176);
            resourceText10 = GetResourceString(44244);
            settingsKey = GetResourceString(44312);
            toolbarId = 123;
            captionText01 = GetResourceString(23522);
            captionText02 = GetResourceString(23536);
            captionText03 = GetResourceString(23550);
            captionText04 = GetResourceString(23564);
            captionText05 = GetResourceString(23578);
            captionText06 = GetResourceString(23592);
            captionText07 = GetResourceString(23606);
            captionText08 = GetResourceString(23620);
            // Each getter result is turned into text here and read again below as a bool.
            supportsPptText = IsSupportsPptEnabled().ToString();
            snapshotText = IsSnapshotEnabled().ToString();
            afterUpdateText = IsAfterUpdateEnabled().ToString();
            defaultTemplate = GetDefaultTemplate();
            storedFlagText = ReadBoolSetting().ToString();
            authorPptName = GetAuthorPptName();
            authorPptValue = GetAuthorPptValue();
            trackingText = IsTrackingEnabled().ToString();
            backupText = IsBackupEnabled().ToString();
            exportText = IsExportEnabled().ToString();
            compressText = IsCompressEnabled().ToString();
            supportsPpt = IsSupportsPptEnabled();
            snapshotEnabled = IsSnapshotEnabled();
            afterUpdate = IsAfterUpdateEnabled();
            loggingEnabled = IsLoggingEnabled();
            storedFlag = ReadBoolSetting();
            validationEnabled = IsValidationEnabled();
            syncEnabled = IsSyncEnabled();
            trackingEnabled = IsTrackingEnabled();
            backupEnabled = IsBackupEnabled();
            exportEnabled = IsExportEnabled();
            compressEnabled = IsCompressEnabled();
            // Copied from static members of SwToolbarApp.ToolbarForm at construction time.
            resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
            emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
            scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
            storedVersionText = GetStoredVersion().ToString();
            intValue01 = 10;
            intValue02 = 20;
            intValue03 = 11;
            intValue04 = 12;
            intValue05 = 13;
            intValue06 = 20;
            intValue07 = 30;
            intValue08 = 31;
            intValue09 = 50;
            intValue10 = 60;
            intValue11 = 70;
            flag01 = true;
            flag04 = true;
            messageText01 = GetResourceString(44330);
            messageText02 = GetResourceString(44422);
            messageText03 = GetResourceString(44490);
            messageText04 = GetResourceString(44582);
            messageText05 = GetResourceString(44634);
            messageText06 = GetResourceString(44726);
            messageText07 = GetResourceString(44778);
            messageText08 = GetResourceString(27968);
            messageText09 = GetResourceString(44830);
            messageText10 = GetResourceString(44882);
            messageText11 = GetResourceString(44934);
            messageText12 = GetResourceString(44986);
            messageText13 = GetResourceString(45054);
            messageText14 = GetResourceString(45106);
            messageText15 = GetResourceString(45158);
            messageText16 = GetResourceString(45226);
            // Creates and lays out the controls that the remaining steps cast and use.
            InitializeLayout(this);
            // isLoading covers LoadSettings, the key comparison and all three grid fills, and is
            // cleared only after the third grid is filled.
            isLoading = true;
            LoadSettings();
            // Passes the nine controls from GetSettingControls, together with settingsKey, to
            // SettingsManager.IndexOfKey; the int result is discarded.
            CompareSettingValues(GetSettingControls(), settingsKey);
            // Fills each grid from whatever its combo holds after LoadSettings, so the grids match
            // the combos before any selection change fires.
            FillGridFromCombo((DataGridView)firstGrid, (ComboBox)firstCombo);
            FillGridFromCombo((DataGridView)secondGrid, (ComboBox)secondCombo);
            FillGridFromCombo((DataGridView)thirdGrid, (ComboBox)thirdCombo);
            isLoading = false;
        }

        /// <summary>
        /// Each call creates a new ToolbarForm, a new GridToolbarForm whose context menu goes to
        /// all three grids, and a new ControlDragger, so calling it twice repeats all of that.
        /// </summary>
        internal void HandleApplyClick(object sender, EventArgs e)
        {
            isLoading = true;
            // OptionsForm is itself a Form, so FindForm returns this form, and the stored window
            // bounds under settingsKey are applied to it.
            RegisterSetting(GetParentForm(this), settingsKey);
            toolbarForm = new SwToolbarForms.ToolbarForm(toolbarId.ToString(), (Form)GetParentForm(this));
            // Moves the toolbar's PresentationHost into toolbarHostPanel, so the toolbar content
            // is shown inside this form.
            SetControlParent(((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost, toolbarHostPanel);
            GridToolbarApp.GridToolbarForm gridToolbar = new GridToolbarApp.GridToolbarForm();
            // One ContextMenuStrip instance is shared by all three grids.
            SetContextMenu(firstGrid, gridToolbar.contextMenu);
            SetContextMenu(secondGrid, gridToolbar.contextMenu);
            SetContextMenu(thirdGrid, gridToolbar.contextMenu);
            // Called with null sender and args, so any body placed in HandleOptionsChanged must
            // accept nulls.
            HandleOptionsChanged(null, null);
            // Applies the current hide-checkbox states, so grid visibility matches the boxes
            // without waiting for a CheckedChanged event.
            HandleSecondGridToggle(null, null);
            HandleThirdGridToggle(null, null);
            // The dragger is given draggablePanel and is not stored in a field.
            new global::Layout.ControlDragger((Control)draggablePanel);
            isLoading = false;
        }

        /// <summary>
        /// Runs the control check first and then writes the window state with flag true, both under
        /// settingsKey; the bool from IsSettingChanged is not used.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            IsSettingChanged(GetSettingControls(), settingsKey);
            SaveSetting(GetParentForm(this), settingsKey, true);
        }

        /// <summary>
        /// The nine controls go into fixed slots 0 to 8, and the startup comparison and the closing
        /// check both receive this same order; a field that does not hold a Control throws
        /// InvalidCastException here.
        /// </summary>
        private Control[] GetSettingControls()
        {
            Control[] controls = new Control[9];
            controls[0] = (Control)draggablePanel;
            controls[1] = (Control)settingControl1;
            controls[2] = (Control)settingControl2;
            controls[3] = (Control)secondGridHideCheckBox;
            controls[4] = (Control)thirdGridHideCheckBox;
            controls[5] = (Control)settingControl3;
            controls[6] = (Control)firstCombo;
            controls[7] = (Control)secondCombo;
            controls[8] = (Control)thirdCombo;
            return controls;
        }

        /// <summary>
        /// Opens a new About form on every click, shown modeless through Control.Show.
        /// </summary>
        private void HandleAboutLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToolbarDialogs.AboutForm aboutForm = new ToolbarDialogs.AboutForm();
            ShowControl(aboutForm);
        }

        /// <summary>
        /// Has no body, so data errors routed here are dropped; with any handler attached,
        /// DataGridView does not show its default error dialog.
        /// </summary>
        private void HandleGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Refills the first grid whenever the first combo's selected index changes; the other two
        /// handlers do the same for their pairs.
        /// </summary>
        private void HandleFirstComboChanged(object sender, EventArgs e)
        {
            FillGridFromCombo((DataGridView)firstGrid, (ComboBox)firstCombo);
        }

        private void HandleSecondComboChanged(object sender, EventArgs e)
        {
            FillGridFromCombo((DataGridView)secondGrid, (ComboBox)secondCombo);
        }

        private void HandleThirdComboChanged(object sender, EventArgs e)
        {
            FillGridFromCombo((DataGridView)thirdGrid, (ComboBox)thirdCombo);
        }

        private void HandleHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Joins the add-in folder and a resource string with string.Concat, which adds no
            // separator, so a folder "C:\A\" and a name "h.chm" give "C:\A\h.chm", while "C:\A"
            // would give "C:\Ah.chm".
            string path = (string)ConcatStrings(GetAddinFolder(), GetResourceString(45278));
            OpenPath(path);
        }

        private void HandleSecondGridToggle(object sender, EventArgs e)
        {
            // A checked box means hidden: Checked true gives visible false for the combo, label
            // and grid of the second group.
            bool visible = !IsChecked(secondGridHideCheckBox);
            SetVisible(secondCombo, visible);
            SetVisible(secondGridLabel, visible);
            SetVisible(secondGrid, visible);
        }

        private void HandleThirdGridToggle(object sender, EventArgs e)
        {
            // Same rule for the third group; an indeterminate CheckState also counts as checked
            // and hides it.
            bool visible = !IsChecked(thirdGridHideCheckBox);
            SetVisible(thirdCombo, visible);
            SetVisible(thirdGridLabel, visible);
            SetVisible(thirdGrid, visible);
        }

        /// <summary>
        /// Takes no action; HandleApplyClick calls it with null arguments.
        /// </summary>
        private void HandleOptionsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes components only when called from Dispose(true), then always lets the base form
        /// release its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs EmbeddedResources initialization once, before the first use of the class, so it
        /// precedes the GetResourceString calls in the instance constructor.
        /// </summary>
        static OptionsForm()
        {
            InitializeStaticData();
        }

        /// <summary>
        /// Returns object; callers cast it to string where a string is needed, such as in
        /// ConcatStrings.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// Reads UserDataStore.GetFlag4(); the constructor stores the result in supportsPptText and
        /// supportsPpt.
        /// </summary>
        internal static bool IsSupportsPptEnabled()
        {
            return AppStorage.UserDataStore.GetFlag4();
        }

        internal static bool IsSnapshotEnabled()
        {
            return AppStorage.UserDataStore.GetFlag5();
        }

        internal static bool IsAfterUpdateEnabled()
        {
            return AppStorage.UserDataStore.bAfterUpdate;
        }

        /// <summary>
        /// Returns UserDataStore.ResolveSecret() unchanged; the constructor keeps it in
        /// defaultTemplate.
        /// </summary>
        internal static object GetDefaultTemplate()
        {
            return AppStorage.UserDataStore.ResolveSecret();
        }

        internal static bool ReadBoolSetting()
        {
            return AppStorage.UserDataStore.ReadBoolValue();
        }

        internal static object GetAuthorPptName()
        {
            return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
        }

        internal static object GetAuthorPptValue()
        {
            return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
        }

        internal static bool IsTrackingEnabled()
        {
            return AppStorage.UserDataStore.GetFlag0();
        }

        internal static bool IsBackupEnabled()
        {
            return AppStorage.UserDataStore.GetFlag1();
        }

        /// <summary>
        /// Reads UserDataStore.IsStrictModeEnabled(); the constructor stores it as exportText and
        /// exportEnabled.
        /// </summary>
        internal static bool IsExportEnabled()
        {
            return AppStorage.UserDataStore.IsStrictModeEnabled();
        }

        /// <summary>
        /// Reads UserDataStore.IsPreviewEnabled(); the constructor stores it as compressText and
        /// compressEnabled.
        /// </summary>
        internal static bool IsCompressEnabled()
        {
            return AppStorage.UserDataStore.IsPreviewEnabled();
        }

        internal static bool IsLoggingEnabled()
        {
            return AppStorage.UserDataStore.GetFlag2();
        }

        internal static bool IsValidationEnabled()
        {
            return AppStorage.UserDataStore.GetFlag8();
        }

        internal static bool IsSyncEnabled()
        {
            return AppStorage.UserDataStore.GetFlag3();
        }

        /// <summary>
        /// Returns ToolbarForm.GetStartupValue(), whose text the constructor keeps in
        /// storedVersionText.
        /// </summary>
        internal static int GetStoredVersion()
        {
            return SwToolbarApp.ToolbarForm.GetStartupValue();
        }

        /// <summary>
        /// Forwards to SettingsManager.IndexOfKey and returns its index unchanged.
        /// </summary>
        internal static int CompareSettingValues(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
        }

        /// <summary>
        /// FindForm walks up the parent chain to the first Form, or to this control if it is a
        /// Form; it returns null when there is none, and a non-Control argument throws
        /// InvalidCastException.
        /// </summary>
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// Forwards to SettingsManager.ApplyWindowBounds with the form and key.
        /// </summary>
        internal static void RegisterSetting(object form, object key)
        {
            SettingsPersistence.SettingsManager.ApplyWindowBounds(form, key);
        }

        internal static void SetControlParent(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        internal static void SetContextMenu(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        /// <summary>
        /// Returns the result of SettingsManager.MatchesControlText for the controls and key.
        /// </summary>
        internal static bool IsSettingChanged(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }

        /// <summary>
        /// Forwards to SettingsManager.BuildWindowStateString, passing the flag through.
        /// </summary>
        internal static void SaveSetting(object form, object key, bool flag)
        {
            SettingsPersistence.SettingsManager.BuildWindowStateString(form, key, flag);
        }

        /// <summary>
        /// Show is modeless, so the call returns at once and the shown form runs alongside this
        /// one.
        /// </summary>
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static object GetAddinFolder()
        {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }

        /// <summary>
        /// string.Concat treats a null string as empty, so (null, "x") gives "x"; an argument that
        /// is not a string throws InvalidCastException.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Same rules as ConcatStrings with three parts, for example ("a", null, "c") gives "ac".
        /// </summary>
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for null, empty or invalid paths, and
        /// also when the caller lacks permission.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// Expects the DataGridViewRowCollection from GetGridRows and removes every row.
        /// </summary>
        internal static void ClearGridRows(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        /// <summary>
        /// Forwards the path to ShellHelper.Open.
        /// </summary>
        internal static void OpenPath(object path)
        {
            Authoring.ShellHelper.Open(path);
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static void SetVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// Throws InvalidCastException unless the argument is a List of DataRowSnapshot; an empty
        /// list gives 0.
        /// </summary>
        internal static int GetItemCount(object list)
        {
            return ((List<GridRowSnapshots.DataRowSnapshot>)list).Count;
        }

        /// <summary>
        /// Forwards the value to DiagnosticLogger.ReportNoStack.
        /// </summary>
        internal static void ReleaseObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
        }

        /// <summary>
        /// Casts each argument to its toolbar, exporter, Button or delegate type before calling
        /// ConfigureButton; any mismatch throws InvalidCastException before the call.
        /// </summary>
        internal static void RegisterCommandButton(object toolbar, object exporter, object button, object predicate, object handler)
        {
            ((SwToolbarForms.ToolbarForm)toolbar).ConfigureButton((DrawingDocs.SlideExporter)exporter, (Button)button, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
        }

        /// <summary>
        /// Appends the text as a row through SlideExporter.AppendRow.
        /// </summary>
        internal static void AddDocumentNote(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).AppendRow((string)text);
        }

        internal static bool IsLicensed()
        {
            return Toolbar.Installer.SetupHelper.HasLicense();
        }

        /// <summary>
        /// Returns the int from SolidWorksDocumentHelper.GetDocumentCategory for the document.
        /// </summary>
        internal static int GetDocumentCount(object document)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentCategory(document);
        }

        /// <summary>
        /// Returns the bool from IModelDoc2.EditRebuild3 for the model.
        /// </summary>
        internal static bool RebuildModel(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }

        internal static void SetDocumentPath(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteNotesLine((string)text);
        }

        internal static void SetDocumentIndex(object exporter, int index)
        {
            ((DrawingDocs.SlideExporter)exporter).WritePageNumber(index);
        }

        /// <summary>
        /// The call is bound at run time through dynamic, so a mainForm without a matching
        /// CountMatchingFeatures member throws a binder exception; the result is converted to int
        /// on return.
        /// </summary>
        internal static int OpenModelDoc(object mainForm, object model)
        {
            return ((dynamic)mainForm).CountMatchingFeatures((SolidWorks.Interop.sldworks.ModelDoc2)model);
        }

        /// <summary>
        /// Passes both strings to SlideExporter.WriteNotesLineFormatted.
        /// </summary>
        internal static void SaveDocumentAs(object exporter, object first, object second)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteNotesLineFormatted((string)first, (string)second);
        }

        internal static void SaveModel(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }

        /// <summary>
        /// Forwards both arguments to SolidWorksDocumentHelper.CloseUnlistedDocument.
        /// </summary>
        internal static void CopyDocumentProperty(object first, object second)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(first, second);
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// SuspendLayout calls nest, so each needs a matching ResumeControlLayout or
        /// ResumeLayoutWithFlag before layout runs again.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Pairs with EndComponentInit; property changes between the two are batched by the
        /// component.
        /// </summary>
        internal static void BeginComponentInit(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the live child collection that AddControl expects as its first argument.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetTabItemSize(object tabControl, Size size)
        {
            ((TabControl)tabControl).ItemSize = size;
        }

        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        /// <summary>
        /// TabControl.Padding is a Point giving the horizontal and vertical space around each tab's
        /// text.
        /// </summary>
        internal static void SetTabPadding(object tabControl, Point padding)
        {
            ((TabControl)tabControl).Padding = padding;
        }

        internal static void SetSelectedTab(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }

        internal static void AddTabChangedHandler(object tabControl, object handler)
        {
            ((TabControl)tabControl).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetTabPageLocation(object tabPage, Point location)
        {
            ((TabPage)tabPage).Location = location;
        }

        internal static void SetControlPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        internal static void SetTabPageIndex(object tabPage, int index)
        {
            ((TabPage)tabPage).TabIndex = index;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetDropDownHeight(object comboBox, int height)
        {
            ((ComboBox)comboBox).DropDownHeight = height;
        }

        internal static void SetDropDownWidth(object comboBox, int width)
        {
            ((ComboBox)comboBox).DropDownWidth = width;
        }

        internal static void SetFormattingEnabled(object listControl, bool enabled)
        {
            ((ListControl)listControl).FormattingEnabled = enabled;
        }

        internal static void SetIntegralHeight(object comboBox, bool integral)
        {
            ((ComboBox)comboBox).IntegralHeight = integral;
        }

        internal static void AddComboChangedHandler(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        internal static void SetTabStop(object linkLabel, bool tabStop)
        {
            ((LinkLabel)linkLabel).TabStop = tabStop;
        }

        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Builds an opaque color (alpha 255); each part must be in 0 to 255, so (255, 0, 0) is red
        /// and (256, 0, 0) throws ArgumentException.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// Setting a new value raises CheckedChanged, so a checkbox wired to a toggle handler
        /// updates grid visibility at once.
        /// </summary>
        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Checked reads true for any state other than Unchecked, so Indeterminate counts as
        /// checked.
        /// </summary>
        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        internal static void SetAllowRowResize(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToResizeRows = allow;
        }

        internal static void SetGridBackColor(object grid, Color color)
        {
            ((DataGridView)grid).BackgroundColor = color;
        }

        internal static void SetGridBorderStyle(object grid, BorderStyle style)
        {
            ((DataGridView)grid).BorderStyle = style;
        }

        internal static void SetColumnHeaderSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// The range must be a DataGridViewColumn array; the columns are added in array order.
        /// </summary>
        internal static void AddGridColumns(object columns, object range)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
        }

        internal static void SetRowHeadersVisible(object grid, bool visible)
        {
            ((DataGridView)grid).RowHeadersVisible = visible;
        }

        /// <summary>
        /// Rows added later copy this template, so SetRowHeight on it sets the height of new rows.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int height)
        {
            ((DataGridViewRow)row).Height = height;
        }

        internal static void AddDataErrorHandler(object grid, object handler)
        {
            ((DataGridView)grid).DataError += (DataGridViewDataErrorEventHandler)handler;
        }

        internal static void SetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode mode)
        {
            ((DataGridViewColumn)column).AutoSizeMode = mode;
        }

        internal static void SetFillWeight(object column, float weight)
        {
            ((DataGridViewColumn)column).FillWeight = weight;
        }

        internal static void SetHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        /// <summary>
        /// Casts to DataGridViewTextBoxColumn, so it throws for other column types;
        /// SetColumnSortMode accepts any column.
        /// </summary>
        internal static void SetTextColumnSortMode(object column, DataGridViewColumnSortMode mode)
        {
            ((DataGridViewTextBoxColumn)column).SortMode = mode;
        }

        internal static void SetBandResizable(object band, DataGridViewTriState resizable)
        {
            ((DataGridViewBand)band).Resizable = resizable;
        }

        internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode mode)
        {
            ((DataGridViewColumn)column).SortMode = mode;
        }

        internal static void SetToolTipText(object column, object text)
        {
            ((DataGridViewColumn)column).ToolTipText = (string)text;
        }

        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetTabPageVisualStyle(object tabPage, bool value)
        {
            ((TabPage)tabPage).UseVisualStyleBackColor = value;
        }

        internal static void SetAllowDrop(object control, bool allow)
        {
            ((Control)control).AllowDrop = allow;
        }

        /// <summary>
        /// Used with SetAutoScaleMode; the form scales its controls by the ratio of the current
        /// font or DPI to these design dimensions.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Returns the same Controls collection as GetControls.
        /// </summary>
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetKeyPreview(object form, bool keyPreview)
        {
            ((Form)form).KeyPreview = keyPreview;
        }

        /// <summary>
        /// Sets Control.Name, the same as SetControlName.
        /// </summary>
        internal static void SetWindowName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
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
        /// Ends one SuspendLayout level; true runs any pending layout at once.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces a layout pass now, even while layout is suspended.
        /// </summary>
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void EndComponentInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        internal static void ResumeLayoutWithFlag(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called only from the static constructor, so it runs once per load of the class.
        /// </summary>
        internal static void InitializeStaticData()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
