/*
 * Drives a settings-and-actions form for document authors. The constructor reads localized texts,
 * takes snapshots of document and session state, builds the controls, and then loads saved option
 * values while isInitializing is raised. OnFormShown restores the window bounds, hosts the
 * progress dialog's content panel and disables the licence-gated controls. OnFormClosing hands the
 * same option controls and settingsSection key back to SettingsManager and saves the bounds. The
 * action, add and drawing-step handlers send their work through ProgressDialog.Run or
 * DrawingStepRunner, and they share slideExporter, exportMode, currentPath, folderSuffix and
 * targetFolder between clicks. The long run of static helpers each wraps one framework or library
 * call, casting object arguments to the type that call needs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using Microsoft.CSharp.RuntimeBinder;

namespace DocumentAuthorTools {
  partial class AuthorPropertiesForm : System.Windows.Forms.Form {
    /// <summary>
    /// Each step depends on the ones before it. Texts and state fields are filled first,
    /// InitializeComponents runs next, and only then are saved options loaded and the view
    /// refreshed. LoadOptions, CompareObjects and RefreshView therefore see every field assigned
    /// above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal AuthorPropertiesForm() {
      // This runs before anything else. It only forwards to Bootstrap4.EntryStub.DoNothing and
      // sets no field of this form.
      ResetDocumentState();

      // Each key field holds the string that ResourceLookup.GetString returns for the given
      // integer id. The ids are not ascending throughout (26182 sits between 405682 and 405750),
      // so match a field to its id by its own line, not by its position in the list.
      configKey01 = GetLocalizedText(404106);
      configKey02 = GetLocalizedText(404158);
      configKey03 = GetLocalizedText(404210);
      configKey04 = GetLocalizedText(404262);
      configKey05 = GetLocalizedText(404314);
      configKey06 = GetLocalizedText(404406);
      configKey07 = GetLocalizedText(404458);
      configKey08 = GetLocalizedText(404526);
      configKey09 = GetLocalizedText(404594);
      configKey10 = GetLocalizedText(404662);
      configKey11 = GetLocalizedText(404818);
      configKey12 = GetLocalizedText(404870);
      configKey13 = GetLocalizedText(404938);
      configKey14 = GetLocalizedText(405006);
      configKey15 = GetLocalizedText(405074);
      configKey16 = GetLocalizedText(405126);
      configKey17 = GetLocalizedText(405178);
      configKey18 = GetLocalizedText(405246);
      configKey19 = GetLocalizedText(405314);
      configKey20 = GetLocalizedText(405382);
      configKey21 = GetLocalizedText(405450);
      configKey22 = GetLocalizedText(405630);
      configKey23 = GetLocalizedText(405682);
      configKey24 = GetLocalizedText(26182);
      configKey25 = GetLocalizedText(405750);
      configKey26 = GetLocalizedText(405802);
      configKey27 = GetLocalizedText(405854);
      configKey28 = GetLocalizedText(140916);
      configKey29 = GetLocalizedText(405906);
      configKey30 = GetLocalizedText(405958);
      configKey31 = GetLocalizedText(406026);
      configKey32 = GetLocalizedText(406118);
      configKey33 = GetLocalizedText(406210);
      configKey34 = GetLocalizedText(170556);
      configKey35 = GetLocalizedText(170608);
      configKey36 = GetLocalizedText(170660);
      configKey37 = GetLocalizedText(406262);
      configKey38 = GetLocalizedText(406354);
      configKey39 = GetLocalizedText(406422);
      configKey40 = GetLocalizedText(406450);
      configKey41 = GetLocalizedText(406518);
      configKey42 = GetLocalizedText(406610);
      configKey43 = GetLocalizedText(28402);
      configKey44 = GetLocalizedText(406702);
      configKey45 = GetLocalizedText(406770);
      configKey46 = GetLocalizedText(170988);
      configKey47 = GetLocalizedText(406838);
      configKey48 = GetLocalizedText(406930);
      configKey49 = GetLocalizedText(406982);
      configKey50 = GetLocalizedText(407114);
      configKey51 = GetLocalizedText(407182);
      configKey52 = GetLocalizedText(407234);
      configKey53 = GetLocalizedText(407494);
      configKey54 = GetLocalizedText(407738);
      configKey55 = GetLocalizedText(407918);
      configKey56 = GetLocalizedText(408178);
      configKey57 = GetLocalizedText(31294);
      configKey58 = GetLocalizedText(408310);

      // The option keys use the same lookup. Several ids here are also out of numeric order, e.g.
      // 87792 comes right after 158156.
      optionKey01 = GetLocalizedText(158156);
      optionKey02 = GetLocalizedText(87792);
      optionKey03 = GetLocalizedText(408362);
      optionKey04 = GetLocalizedText(408454);
      optionKey05 = GetLocalizedText(408506);
      optionKey06 = GetLocalizedText(408622);
      optionKey07 = GetLocalizedText(30630);
      optionKey08 = GetLocalizedText(408714);
      optionKey09 = GetLocalizedText(28234);
      optionKey10 = GetLocalizedText(81666);
      optionKey11 = GetLocalizedText(28262);
      optionKey12 = GetLocalizedText(171108);
      optionKey13 = GetLocalizedText(408806);
      optionKey14 = GetLocalizedText(28206);
      optionKey15 = GetLocalizedText(206688);
      optionKey16 = GetLocalizedText(408858);
      optionKey17 = GetLocalizedText(39924);
      optionKey18 = GetLocalizedText(408886);
      optionKey19 = GetLocalizedText(409042);
      optionKey20 = GetLocalizedText(171240);
      optionKey21 = GetLocalizedText(409134);
      optionKey22 = GetLocalizedText(205608);
      optionKey23 = GetLocalizedText(409314);
      // settingsSection is the key handed to SettingsManager at load, on show and on close. Option
      // comparison, bounds restore and bounds save therefore all use one section.
      settingsSection = GetLocalizedText(409406);
      // dialogKind 1 becomes the string "1", which is passed to the ProgressDialog constructor in
      // OnFormShown.
      dialogKind = 1;

      // Eight more localized label texts, looked up the same way by id.
      labelText1 = GetLocalizedText(31776);
      labelText2 = GetLocalizedText(31790);
      labelText3 = GetLocalizedText(31804);
      labelText4 = GetLocalizedText(31818);
      labelText5 = GetLocalizedText(31832);
      labelText6 = GetLocalizedText(31846);
      labelText7 = GetLocalizedText(31860);
      labelText8 = GetLocalizedText(31874);

      // The text snapshots come from bool.ToString, so each of these fields holds "True" or
      // "False". The same queries run again below for the bool fields, so each store query is made
      // twice, one call after the other.
      this.documentOpenText = IsDocumentOpen().ToString();
      this.documentReadOnlyText = IsDocumentReadOnly().ToString();
      this.afterUpdateText = IsAfterUpdate().ToString();
      this.activeModel = GetActiveModel();
      this.autoAddEnabledText = IsAutoAddEnabled().ToString();
      // The two auto-add author values are stored exactly as the settings store fields return
      // them, with no conversion to text.
      this.autoAddAuthorName = GetAutoAddAuthorName();
      this.autoAddAuthorValue = GetAutoAddAuthorValue();
      this.autoAddOnSaveText = IsAutoAddOnSave().ToString();
      this.documentDirtyText = IsDocumentDirty().ToString();
      this.pptTemplateText = IsPptTemplate().ToString();
      this.selectionValidText = IsSelectionValid().ToString();

      // Bool snapshots of the same state. featureTreeVisible, previewEnabled and overwriteAllowed
      // have no text counterpart above.
      documentOpen = IsDocumentOpen();
      documentReadOnly = IsDocumentReadOnly();
      afterUpdate = IsAfterUpdate();
      featureTreeVisible = IsFeatureTreeVisible();
      autoAddEnabled = IsAutoAddEnabled();
      previewEnabled = IsPreviewEnabled();
      overwriteAllowed = IsOverwriteAllowed();
      autoAddOnSave = IsAutoAddOnSave();
      documentDirty = IsDocumentDirty();
      pptTemplate = IsPptTemplate();
      selectionValid = IsSelectionValid();

      // Paths and the version come from AppContext. Version and the selection count are turned
      // into text with ToString, so 3 selections give "3".
      configPath = AppContextLib.AppContext.ConfigPath;
      appPath = AppContextLib.AppContext.AppPath;
      versionText = AppContextLib.AppContext.Version.ToString();
      selectionCountText = GetSelectionCount().ToString();

      // Fixed layout numbers. layoutValue02 and layoutValue06 both hold 20.
      layoutValue01 = 10;
      layoutValue02 = 20;
      layoutValue03 = 11;
      layoutValue04 = 12;
      layoutValue05 = 13;
      layoutValue06 = 20;
      layoutValue07 = 30;
      layoutValue08 = 31;
      layoutValue09 = 50;
      layoutValue10 = 60;
      layoutValue11 = 70;
      // exportMode starts at 1. OnActionButtonClick keeps this value when none of the first three
      // mode radios is checked.
      exportMode = 1;

      // The three path fields start as empty strings rather than null. OnActionButtonClick
      // measures currentPath with GetStringLength, which throws on null. OnCreateFolderClick
      // compares targetFolder with "" by ordinal equality, which a null would not match.
      currentPath = "";
      folderSuffix = "";
      targetFolder = "";

      // InitializeComponents receives the form itself and runs before isInitializing is raised.
      InitializeComponents(this);
      // isInitializing is true only while options are loaded, compared and the view is refreshed,
      // and it is lowered again at the end. OnFormShown raises it the same way around its own
      // setup.
      isInitializing = true;
      LoadOptions();
      // CompareObjects passes the option controls and settingsSection to
      // SettingsManager.CountMatchingItems. The count it returns is not used here.
      CompareObjects(GetOptionControls(), settingsSection);
      RefreshView();
      isInitializing = false;
    }
    /// <summary>
    /// Sets up the pieces that need the containing form. GetParentForm(this) resolves that form
    /// through FindForm, and the result is used both for restoring the bounds and as the progress
    /// dialog's owner. isInitializing wraps the whole sequence.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void OnFormShown(object sender, System.EventArgs e) {
      this.isInitializing = true;
      // SetFormOwner forwards to SettingsManager.RestoreWindowBounds for settingsSection.
      // OnFormClosing saves the bounds under the same key, so the two calls form a pair.
      SetFormOwner(GetParentForm(this), settingsSection);
      // A new ProgressDialog is created each time the form is shown. It is owned by the parent
      // form and receives dialogKind as text, "1".
      progressDialog = new AuthorPanelTools.ProgressDialog(this.dialogKind.ToString(), (System.Windows.Forms.Form)GetParentForm(this));
      // The dialog's ContentPanel is reparented into progressContainer, so its content appears
      // inside this form instead of in a separate window.
      SetParentControl(((AuthorPanelTools.ProgressDialog)progressDialog).ContentPanel, progressContainer);
      // The GridForm is created only so that its contextMenuSource can serve as the context menu
      // of saveLocationLink. No reference to the GridForm itself is kept.
      DataGridTools.GridForm gridForm = new DataGridTools.GridForm();
      SetContextMenuStrip(saveLocationLink, gridForm.contextMenuSource);
      // The InputBinder is built on nameTextBox, and no reference to it is kept here.
      new InputHelpers.InputBinder((System.Windows.Forms.Control)nameTextBox);
      // This WeldmentForm is never shown. It is created only so that GetResultText can fill
      // resultLabel with its current result before the user opens the weldment link.
      WeldmentTools.WeldmentForm resultForm = new WeldmentTools.WeldmentForm(2);
      SetControlText(resultLabel, GetDialogResultValue(resultForm));
      UpdateTargetFolder();
      // UpdateLicensedControls comes after all other setup, so its disabling is the last change
      // made to those controls on show.
      UpdateLicensedControls();
      this.isInitializing = false;
    }
    /// <summary>
    /// Leaves all controls alone only when HasLicense is true and PptAddinSettings.settingsVersion
    /// is at least 2012. Otherwise it disables the same five controls. For example, a licensed
    /// install with settingsVersion 2011 still has them disabled. The method only ever disables and
    /// never re-enables a control.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void UpdateLicensedControls() {
      if (HasLicense() && PptAuthorAddin.PptAddinSettings.settingsVersion >= 2012)
      {
        return;
      }

      SetControlEnabled(this.licensedControl3, false);
      SetControlEnabled(this.licensedControl2, false);
      SetControlEnabled(this.licensedControl1, false);
      SetControlEnabled(this.extraOptionControl, false);
      SetControlEnabled(this.actionButton, false);
    }
    /// <summary>
    /// Passes the option controls and settingsSection to SettingsManager.MatchesControlValue
    /// through CanCloseForm and ignores the bool it returns. e.Cancel is never set here, so closing
    /// is never cancelled. It then saves the window bounds under the same section, with true as the
    /// flag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
      CanCloseForm(this.GetOptionControls(), this.settingsSection);
      SaveBounds(GetParentForm(this), this.settingsSection, true);
    }
    /// <summary>
    /// Returns a new nine-element array on every call. The same list feeds CompareObjects in the
    /// constructor and CanCloseForm on closing, so a control added here takes part in both. Each
    /// field is cast to Control, so a field that is still null becomes a null element.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private System.Windows.Forms.Control[] GetOptionControls() {
      System.Windows.Forms.Control[] functionReturnValue = default;

      functionReturnValue = new System.Windows.Forms.Control[] {(System.Windows.Forms.Control)this.nameTextBox, (System.Windows.Forms.Control)this.modeRadio1, (System.Windows.Forms.Control)this.modeRadio2, (System.Windows.Forms.Control)this.modeRadio3, (System.Windows.Forms.Control)this.pathTextBox, (System.Windows.Forms.Control)this.modeRadio4, (System.Windows.Forms.Control)this.optionControl, (System.Windows.Forms.Control)this.optionCheckBox, (System.Windows.Forms.Control)this.extraControl};

      return functionReturnValue;
    }
    /// <summary>
    /// An empty DataError handler. Once attached with AddDataErrorHandler, the DataGridView passes
    /// its data errors here instead of showing its default error dialog, and nothing further
    /// happens with them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnGridDataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e) {
    }
    /// <summary>
    /// Calls the same RefreshView that ends construction, so a manual refresh rebuilds the view the
    /// same way the initial load does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnRefreshClick(object sender, System.EventArgs e) {
      this.RefreshView();
    }
    /// <summary>
    /// Opens the folder containing the path stored in saveLocationLink.Tag; for example, a tag of
    /// C:\Docs\deck.pptx opens C:\Docs. A null Tag makes ToString throw, and for a root path
    /// GetDirectoryName returns null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnSaveLocationLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
      OpenInBrowser(GetDirectoryOfPath(GetControlTag(this.saveLocationLink).ToString()));
    }
    /// <summary>
    /// Shows a WeldmentForm modally, and only an OK result copies its GetResultText into
    /// resultLabel. After that, the weldmentForm field receives a fresh, unshown WeldmentForm, not
    /// the one just shown. Cancelling leaves both the label and the field unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnWeldmentLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
      WeldmentTools.WeldmentForm functionReturnValue = new WeldmentTools.WeldmentForm(2);
      if (ShowFormDialog(functionReturnValue) != System.Windows.Forms.DialogResult.OK) {
        return;
      }
      SetControlText(resultLabel, GetDialogResultValue(functionReturnValue));
      this.weldmentForm = new WeldmentTools.WeldmentForm(2);
    }
    /// <summary>
    /// Reads the mode radios and option box into fields. Then, only if the session supports version
    /// 2014 and IsSaveRequired returns true, it runs UpdateAction or ExportAction through the
    /// progress dialog.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnActionButtonClick(object sender, System.EventArgs e) {
      // A new SlideExporter replaces the previous one on every click, including clicks that stop
      // at the checks below. OnAddAuthorClick later uses whichever exporter was assigned here
      // last.
      this.slideExporter = new PptExport.SlideExporter();

      // The three checks run in order and each one overwrites exportMode, so the last checked
      // radio of the three wins. If none is checked, exportMode keeps its previous value, which is
      // 1 after construction.
      if (IsRadioChecked(this.modeRadio1)) {
        this.exportMode = 1;
      }
      if (IsRadioChecked(this.modeRadio2)) {
        this.exportMode = 2;
      }
      if (IsRadioChecked(this.modeRadio3)) {
        this.exportMode = 3;
        // currentPath is filled only while it is still empty, and only from a rooted path. With
        // currentPath "" and the box holding C:\Out, it becomes C:\Out; a relative Out is ignored.
        // Once set, later clicks leave it unchanged even if the box text changes.
        if (GetStringLength(this.currentPath) == 0 && IsPathRooted(GetControlText(this.pathTextBox))) {
          this.currentPath = GetControlText(this.pathTextBox);
        }
      }

      // These three fields are captured before the version and save checks, so they update even
      // when no action runs afterwards. modeRadio4 is recorded here, not in exportMode.
      this.optionChecked = IsCheckBoxChecked(this.optionCheckBox);
      this.weldmentForm = new WeldmentTools.WeldmentForm(2);
      this.modeFourChecked = IsRadioChecked(this.modeRadio4);

      // Either failed check ends the click silently, with no message shown and no action run.
      if (!SupportsVersion(2014)) {
        return;
      }
      if (!IsSaveRequired()) {
        return;
      }

      // The sender's text chooses the action: a button whose text equals actionButton's runs
      // UpdateAction, and any other runs ExportAction. The comparison is ordinal, so texts that
      // differ only in case lead to ExportAction. No completion callback is passed.
      var @as = sender as System.Windows.Forms.Button;
      if (AreStringsEqual(GetControlText(@as), GetControlText(this.actionButton))) {
        ShowAuthorDialog(progressDialog, slideExporter, @as, new AuthorPanelTools.ProgressDialog.ActionKind(UpdateAction), null);
      } else {
        ShowAuthorDialog(progressDialog, slideExporter, @as, new AuthorPanelTools.ProgressDialog.ActionKind(ExportAction), null);
      }
    }
    /// <summary>
    /// Runs AddAction with addButton only after ConfirmAdd returns true. slideExporter is assigned
    /// only in OnActionButtonClick, so before the first action click it passes null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnAddAuthorClick(object sender, System.EventArgs e) {
      if (this.ConfirmAdd()) {
        ShowAuthorDialog(progressDialog, slideExporter, addButton, new AuthorPanelTools.ProgressDialog.ActionKind(AddAction), null);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnApplyClick(object sender, System.EventArgs e) {
      this.ApplyChanges();
    }
    /// <summary>
    /// Prepares the model, numbers its features from 1, and sums what ProcessFeature returns for
    /// each one. The document is saved only when that sum is positive. For example, three features
    /// returning 0, 2 and 1 give 3 and a save. An empty list, or all zeros, returns 0 without
    /// saving.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int CountFeatures(SolidWorks.Interop.sldworks.ModelDoc2 c) {
      BeginFeatureScan(c);
      // The false argument is passed to BodyHelper.GetFeatures unchanged. The list order sets the
      // index each feature receives.
      System.Collections.Generic.List<SolidWorks.Interop.sldworks.Feature> features = CollectionHost.BodyHelper.GetFeatures(c, false);
      int functionReturnValue = 0;
      int index = 1;
      foreach (SolidWorks.Interop.sldworks.Feature feature in features)
      {
        functionReturnValue += this.ProcessFeature(c, feature, index);
        index++;
      }

      if (functionReturnValue > 0)
      {
        SaveDocument(c);
      }
      return functionReturnValue;
    }
    /// <summary>
    /// Refreshes the target folder, then runs a new DrawingStepRunner. Its command string is built
    /// from the current user name, a localized text, the clicked control's Tag and a second
    /// localized text. For example, a Tag of 3 puts "3" between the two texts. The sender must be a
    /// Control with a non-null Tag, or ToString throws.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnDrawingStepClick(object sender, System.EventArgs e) {
      UpdateTargetFolder();
      string methodArgument2 = (string)ConcatFourStrings(GetCurrentUserName(), GetLocalizedText(409492), GetControlTag(sender as System.Windows.Forms.Control).ToString(), GetLocalizedText(409544));
      DrawingSteps.DrawingStepRunner methodArgument1 = new DrawingSteps.DrawingStepRunner();
      RunDrawingStep(methodArgument1, methodArgument2);
    }
    /// <summary>
    /// Each click creates a new InfoForm and shows it modelessly with Show, so repeated clicks open
    /// several independent windows.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnInfoLinkClicked(object c, System.Windows.Forms.LinkLabelLinkClickedEventArgs d) {
      InfoPanels.InfoForm e = new InfoPanels.InfoForm();
      ShowControl(e);
    }
    /// <summary>
    /// Opens the string formed by the current user name followed by a localized text, passed as one
    /// argument to Workspace2.Open.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnHelpLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
      OpenInBrowser(ConcatStrings(GetCurrentUserName(), GetLocalizedText(409568)));
    }
    /// <summary>
    /// Writes a single log entry through Workspace2.LogEntry, using the localized text as its
    /// content.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnLogLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
      WriteLogEntry(GetLocalizedText(409602));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnOpenFolderClick(object sender, System.EventArgs e) {
      this.OpenTargetFolder();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnResetClick(object sender, System.EventArgs e) {
      this.ResetOptions();
    }
    /// <summary>
    /// Needs a target folder. If targetFolder is empty it resolves it once, and it gives up
    /// silently if the result is still empty. It then makes sure targetFolder plus GetFolderName()
    /// exists and opens that path with a localized text appended. GetFolderName uses folderSuffix
    /// as last set by OnFolderLinkMouseDown, or gives just the localized base name while
    /// folderSuffix is empty.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnCreateFolderClick(object sender, System.EventArgs e) {
      // Ordinal equality with "". targetFolder starts as "", and ResolveTargetFolder only sets it
      // when one of its checks passes.
      if (AreStringsEqual(targetFolder, ""))
      {
        ResolveTargetFolder();
      }

      if (AreStringsEqual(targetFolder, ""))
      {
        return;
      }

      EnsureFolder(ConcatStrings(targetFolder, this.GetFolderName()), false);
      OpenPath(ConcatThreeStrings(targetFolder, this.GetFolderName(), GetLocalizedText(77722)), false);
    }
    /// <summary>
    /// Takes the last character of the link's text as the suffix, placed after a localized text;
    /// link text "Folder 2" gives that text followed by "2". The suffix is stored for every mouse
    /// button, but only a left press opens the folder. An empty text makes the start index -1, and
    /// Substring throws.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void OnFolderLinkMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      string linkText = "";
      linkText = (string)GetControlText(sender as System.Windows.Forms.Control);
      this.folderSuffix = ConcatStrings(GetLocalizedText(409614), SubstringFrom(linkText, GetStringLength(linkText) - 1));

      if (GetMouseButton(e) == System.Windows.Forms.MouseButtons.Left)
      {
        OpenTargetFolder();
      }
    }
    /// <summary>
    /// Joins a localized base name with folderSuffix. While folderSuffix is "", its starting value,
    /// the result is the base name alone.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string GetFolderName() {
      return (string)ConcatStrings(GetLocalizedText(409632), this.folderSuffix);
    }
    /// <summary>
    /// Chooses targetFolder in a fixed order. The user folder wins if its GetFolderName subfolder
    /// lists more than 100 files; otherwise the selected author's folder is tested the same way;
    /// otherwise whichever of the two IsAuthorInList accepts, user first. User with 150 files gives
    /// user; user 40 and author 120 gives author; exactly 100 does not pass. If no test passes,
    /// targetFolder keeps its earlier value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ResolveTargetFolder() {
      string userFolder = (string)GetCurrentUserName();
      string authorFolder = (string)GetSelectedAuthor();
      // ListFiles is called on the user path joined to the folder name, with false and an empty
      // third argument. The author lookup below uses the same arguments.
      System.Collections.Generic.List<string> userFiles = FileUtilities.FileTools.ListFiles(ConcatStrings(userFolder, this.GetFolderName()), false, "");
      if (GetListStringCount(userFiles) > 100)
      {
        targetFolder = userFolder;
        return;
      }

      System.Collections.Generic.List<string> authorFiles = FileUtilities.FileTools.ListFiles(ConcatStrings(authorFolder, this.GetFolderName()), false, "");
      if (GetListStringCount(authorFiles) > 100)
      {
        targetFolder = authorFolder;
        return;
      }

      // IsAuthorInList returns FileTools.TryWriteBackup for the folder. These two fallbacks
      // therefore run that call on the user folder and, only if it returns false, on the author
      // folder.
      if (IsAuthorInList(userFolder))
      {
        targetFolder = userFolder;
        return;
      }

      if (IsAuthorInList(authorFolder))
      {
        targetFolder = authorFolder;
      }
    }
    /// <summary>
    /// Disposes through IDisposable, so an object that does not implement it throws
    /// InvalidCastException. The form's Dispose override calls this for components only when
    /// components is not null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeObject(object c) {
      ((System.IDisposable)c).Dispose();
    }
    /// <summary>
    /// Calls this form's protected Dispose(bool) on the given instance. true also releases
    /// components; false only runs the base disposal.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeForm(object c, bool d) {
      ((AuthorPropertiesForm)c).Dispose(d);
    }
    /// <summary>
    /// WinForms counts SuspendLayout calls. Every call here or in SuspendChildLayout needs a
    /// matching ResumeControlLayout or ResumeFormLayout before layout runs again for that control.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SuspendControlLayout(object c) {
      ((System.Windows.Forms.Control)c).SuspendLayout();
    }
    /// <summary>
    /// BeginInit must be paired with EndComponentInit on the same object so the component leaves
    /// its initialization state.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void BeginComponentInit(object c) {
      ((System.ComponentModel.ISupportInitialize)c).BeginInit();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SuspendChildLayout(object c) {
      ((System.Windows.Forms.Control)c).SuspendLayout();
    }
    /// <summary>
    /// Returns the live ControlCollection, which AddControl expects as its first argument. Adding a
    /// control to it makes this control the new control's parent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetControls(object c) {
      return ((System.Windows.Forms.Control)c).Controls;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddControl(object c, object d) {
      ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDock(object c, System.Windows.Forms.DockStyle d) {
      ((System.Windows.Forms.Control)c).Dock = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLocation(object c, System.Drawing.Point d) {
      ((System.Windows.Forms.Control)c).Location = d;
    }
    /// <summary>
    /// Every localized text in this form comes through here, by integer id, from
    /// ResourceLookup.GetString. The result is returned as object and cast to string by the helpers
    /// that use it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetLocalizedText(int c) {
      return Resources.ResourceLookup.GetString(c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlName(object c, object d) {
      ((System.Windows.Forms.Control)c).Name = (string)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlSize(object c, System.Drawing.Size d) {
      ((System.Windows.Forms.Control)c).Size = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlTabIndex(object c, int d) {
      ((System.Windows.Forms.Control)c).TabIndex = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d) {
      ((System.Windows.Forms.Control)c).Anchor = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTabItemSize(object c, System.Drawing.Size d) {
      ((System.Windows.Forms.TabControl)c).ItemSize = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMargin(object c, System.Windows.Forms.Padding d) {
      ((System.Windows.Forms.Control)c).Margin = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTabPadding(object c, System.Drawing.Point d) {
      ((System.Windows.Forms.TabControl)c).Padding = d;
    }
    /// <summary>
    /// Setting SelectedIndex switches the TabControl to that page, counting from 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetSelectedTabIndex(object c, int d) {
      ((System.Windows.Forms.TabControl)c).SelectedIndex = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBackColor(object c, System.Drawing.Color d) {
      ((System.Windows.Forms.Control)c).BackColor = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTabPageLocation(object c, System.Drawing.Point d) {
      ((System.Windows.Forms.TabPage)c).Location = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPadding(object c, System.Windows.Forms.Padding d) {
      ((System.Windows.Forms.Control)c).Padding = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTabPageTabIndex(object c, int d) {
      ((System.Windows.Forms.TabPage)c).TabIndex = d;
    }
    /// <summary>
    /// Text is set from a string cast, so a non-string value throws InvalidCastException. A null
    /// value is accepted.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlText(object c, object d) {
      ((System.Windows.Forms.Control)c).Text = (string)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAutoSize(object c, bool d) {
      ((System.Windows.Forms.Control)c).AutoSize = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLinkTabStop(object c, bool d) {
      ((System.Windows.Forms.LinkLabel)c).TabStop = d;
    }
    /// <summary>
    /// Each call adds one more subscription, so calling it twice with the same handler makes that
    /// handler run twice per click. The same holds for the other Add...Handler helpers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddLinkClickedHandler(object c, object d) {
      ((System.Windows.Forms.LinkLabel)c).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDropDownHeight(object c, int d) {
      ((System.Windows.Forms.ComboBox)c).DropDownHeight = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDropDownWidth(object c, int d) {
      ((System.Windows.Forms.ComboBox)c).DropDownWidth = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormattingEnabled(object c, bool d) {
      ((System.Windows.Forms.ListControl)c).FormattingEnabled = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetIntegralHeight(object c, bool d) {
      ((System.Windows.Forms.ComboBox)c).IntegralHeight = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddSelectedIndexChangedHandler(object c, object d) {
      ((System.Windows.Forms.ComboBox)c).SelectedIndexChanged += (System.EventHandler)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetComboItems(object c) {
      return ((System.Windows.Forms.ComboBox)c).Items;
    }
    /// <summary>
    /// Expects the ObjectCollection returned by GetComboItems and an object[] of items, which are
    /// added in array order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddComboItems(object c, object d) {
      ((System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange((object[])d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFlatStyle(object c, System.Windows.Forms.FlatStyle d) {
      ((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFont(object c, object d) {
      ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetImageAlign(object c, System.Drawing.ContentAlignment d) {
      ((System.Windows.Forms.ButtonBase)c).ImageAlign = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetButtonVisualStyle(object c, bool d) {
      ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddClickHandler(object c, object d) {
      ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAllowUserToResizeRows(object c, bool d) {
      ((System.Windows.Forms.DataGridView)c).AllowUserToResizeRows = d;
    }
    /// <summary>
    /// Builds an opaque colour from red, green and blue components. Each must be between 0 and 255;
    /// 256 throws ArgumentException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color ColorFromRgb(int c, int d, int e) {
      return System.Drawing.Color.FromArgb(c, d, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetGridBackgroundColor(object c, System.Drawing.Color d) {
      ((System.Windows.Forms.DataGridView)c).BackgroundColor = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetGridBorderStyle(object c, System.Windows.Forms.BorderStyle d) {
      ((System.Windows.Forms.DataGridView)c).BorderStyle = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnHeadersHeightSizeMode(object c, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode d) {
      ((System.Windows.Forms.DataGridView)c).ColumnHeadersHeightSizeMode = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetGridColumns(object c) {
      return ((System.Windows.Forms.DataGridView)c).Columns;
    }
    /// <summary>
    /// Takes the collection from GetGridColumns and a DataGridViewColumn array, and adds the
    /// columns in array order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddGridColumns(object c, object d) {
      ((System.Windows.Forms.DataGridViewColumnCollection)c).AddRange((System.Windows.Forms.DataGridViewColumn[])d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRowHeadersVisible(object c, bool d) {
      ((System.Windows.Forms.DataGridView)c).RowHeadersVisible = d;
    }
    /// <summary>
    /// RowTemplate is the model for rows added later, so SetRowHeight on it changes the height of
    /// rows created afterwards, not existing ones.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetRowTemplate(object c) {
      return ((System.Windows.Forms.DataGridView)c).RowTemplate;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRowHeight(object c, int d) {
      ((System.Windows.Forms.DataGridViewRow)c).Height = d;
    }
    /// <summary>
    /// Used to attach OnGridDataError to a grid's DataError event.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddDataErrorHandler(object c, object d) {
      ((System.Windows.Forms.DataGridView)c).DataError += (System.Windows.Forms.DataGridViewDataErrorEventHandler)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnAutoSizeMode(object c, System.Windows.Forms.DataGridViewAutoSizeColumnMode d) {
      ((System.Windows.Forms.DataGridViewColumn)c).AutoSizeMode = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnFillWeight(object c, float d) {
      ((System.Windows.Forms.DataGridViewColumn)c).FillWeight = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnHeaderText(object c, object d) {
      ((System.Windows.Forms.DataGridViewColumn)c).HeaderText = (string)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnName(object c, object d) {
      ((System.Windows.Forms.DataGridViewColumn)c).Name = (string)d;
    }
    /// <summary>
    /// This setter casts to DataGridViewTextBoxColumn, so it accepts only text box columns. The
    /// other column setters accept any DataGridViewColumn.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnSortMode(object c, System.Windows.Forms.DataGridViewColumnSortMode d) {
      ((System.Windows.Forms.DataGridViewTextBoxColumn)c).SortMode = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnToolTipText(object c, object d) {
      ((System.Windows.Forms.DataGridViewColumn)c).ToolTipText = (string)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTabPageVisualStyle(object c, bool d) {
      ((System.Windows.Forms.TabPage)c).UseVisualStyleBackColor = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetBlackColor() {
      return System.Drawing.Color.Black;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetForeColor(object c, System.Drawing.Color d) {
      ((System.Windows.Forms.Control)c).ForeColor = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetButtonImage(object c, object d) {
      ((System.Windows.Forms.ButtonBase)c).Image = (System.Drawing.Image)d;
    }
    /// <summary>
    /// Tag holds any object. OnSaveLocationLinkClicked and OnDrawingStepClick read it back with
    /// ToString.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlTag(object c, object d) {
      ((System.Windows.Forms.Control)c).Tag = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetButtonTextAlign(object c, System.Drawing.ContentAlignment d) {
      ((System.Windows.Forms.ButtonBase)c).TextAlign = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetGroupBoxTabStop(object c, bool d) {
      ((System.Windows.Forms.GroupBox)c).TabStop = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRadioChecked(object c, bool d) {
      ((System.Windows.Forms.RadioButton)c).Checked = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRadioTabStop(object c, bool d) {
      ((System.Windows.Forms.RadioButton)c).TabStop = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetBlueColor() {
      return System.Drawing.Color.Blue;
    }
    /// <summary>
    /// OnFormShown uses this to give saveLocationLink the context menu taken from a GridForm.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetContextMenuStrip(object c, object d) {
      ((System.Windows.Forms.Control)c).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)d;
    }
    /// <summary>
    /// MouseDown handlers receive MouseEventArgs, which GetMouseButton reads in
    /// OnFolderLinkMouseDown.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddMouseDownHandler(object c, object d) {
      ((System.Windows.Forms.Control)c).MouseDown += (System.Windows.Forms.MouseEventHandler)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetToolStripItems(object c) {
      return ((System.Windows.Forms.ToolStrip)c).Items;
    }
    /// <summary>
    /// Takes the collection from GetToolStripItems and a ToolStripItem array, and appends the items
    /// in array order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddToolStripItems(object c, object d) {
      ((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemName(object c, object d) {
      ((System.Windows.Forms.ToolStripItem)c).Name = (string)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemSize(object c, System.Drawing.Size d) {
      ((System.Windows.Forms.ToolStripItem)c).Size = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemText(object c, object d) {
      ((System.Windows.Forms.ToolStripItem)c).Text = (string)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddToolStripItemClickHandler(object c, object d) {
      ((System.Windows.Forms.ToolStripItem)c).Click += (System.EventHandler)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAllowDrop(object c, bool d) {
      ((System.Windows.Forms.Control)c).AllowDrop = d;
    }
    /// <summary>
    /// AutoScaleDimensions and AutoScaleMode cast to ContainerControl, so they apply to the form
    /// and to any other container control.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d) {
      ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d) {
      ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetClientSize(object c, System.Drawing.Size d) {
      ((System.Windows.Forms.Form)c).ClientSize = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetFormControls(object c) {
      return ((System.Windows.Forms.Control)c).Controls;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetKeyPreview(object c, bool d) {
      ((System.Windows.Forms.Form)c).KeyPreview = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormName(object c, object d) {
      ((System.Windows.Forms.Control)c).Name = (string)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d) {
      ((System.Windows.Forms.Form)c).StartPosition = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddFormClosingHandler(object c, object d) {
      ((System.Windows.Forms.Form)c).FormClosing += (System.Windows.Forms.FormClosingEventHandler)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddLoadHandler(object c, object d) {
      ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
    }
    /// <summary>
    /// ResumeLayout(true) also runs any pending layout; false only lifts one level of suspension.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayout(object c, bool d) {
      ((System.Windows.Forms.Control)c).ResumeLayout(d);
    }
    /// <summary>
    /// Forces an immediate layout pass on the control, whatever layout requests are pending.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void PerformControlLayout(object c) {
      ((System.Windows.Forms.Control)c).PerformLayout();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EndComponentInit(object c) {
      ((System.ComponentModel.ISupportInitialize)c).EndInit();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ResumeFormLayout(object c, bool d) {
      ((System.Windows.Forms.Control)c).ResumeLayout(d);
    }
    /// <summary>
    /// Together with settingsVersion, this gates UpdateLicensedControls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool HasLicense() {
      return Toolbar.Installer.SetupHelper.HasLicense();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlEnabled(object c, bool d) {
      ((System.Windows.Forms.Control)c).Enabled = d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ResetDocumentState() {
      Bootstrap4.EntryStub.DoNothing();
    }
    /// <summary>
    /// The readers below query Factories.SettingsStore2 at the moment they are called.
    /// IsAfterUpdate, GetAutoAddAuthorName and GetAutoAddAuthorValue read store fields directly;
    /// the rest call store methods.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsDocumentOpen() {
      return Factories.SettingsStore2.IsDocumentOpen();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsDocumentReadOnly() {
      return Factories.SettingsStore2.IsDocumentReadOnly();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsAfterUpdate() {
      return Factories.SettingsStore2.bAfterUpdate;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetActiveModel() {
      return Factories.SettingsStore2.GetActiveModel();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsAutoAddEnabled() {
      return Factories.SettingsStore2.IsAutoAddEnabled();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAutoAddAuthorName() {
      return Factories.SettingsStore2.bAutoAddAuthorPPTName;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAutoAddAuthorValue() {
      return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsAutoAddOnSave() {
      return Factories.SettingsStore2.IsAutoAddOnSave();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsDocumentDirty() {
      return Factories.SettingsStore2.IsDocumentDirty();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsPptTemplate() {
      return Factories.SettingsStore2.IsPptTemplate();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsSelectionValid() {
      return Factories.SettingsStore2.IsSelectionValid();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsFeatureTreeVisible() {
      return Factories.SettingsStore2.IsFeatureTreeVisible();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsPreviewEnabled() {
      return Factories.SettingsStore2.IsPreviewEnabled();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsOverwriteAllowed() {
      return Factories.SettingsStore2.IsOverwriteAllowed();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetSelectionCount() {
      return AppContextLib.AppContext.CountSelections();
    }
    /// <summary>
    /// Returns SettingsManager.CountMatchingItems for a controls array and a section key.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int CompareObjects(object c, object d) {
      return SettingsStore.SettingsManager.CountMatchingItems(c, d);
    }
    /// <summary>
    /// FindForm walks up the parent chain to the first Form. It returns the form itself when given
    /// a form, and null for a control that is on no form.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetParentForm(object c) {
      return ((System.Windows.Forms.Control)c).FindForm();
    }
    /// <summary>
    /// Forwards to SettingsManager.RestoreWindowBounds, restoring the saved bounds of window c from
    /// section d.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormOwner(object c, object d) {
      SettingsStore.SettingsManager.RestoreWindowBounds(c, d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetParentControl(object c, object d) {
      ((System.Windows.Forms.Control)c).Parent = (System.Windows.Forms.Control)d;
    }
    /// <summary>
    /// Reads GetResultText from a WeldmentForm; any other object throws InvalidCastException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDialogResultValue(object c) {
      return ((WeldmentTools.WeldmentForm)c).GetResultText();
    }
    /// <summary>
    /// Returns SettingsManager.MatchesControlValue for a controls array and a section key.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool CanCloseForm(object c, object d) {
      return SettingsStore.SettingsManager.MatchesControlValue(c, d);
    }
    /// <summary>
    /// Stores the bounds of window c under section d. OnFormClosing passes true as the third
    /// argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SaveBounds(object c, object d, bool e) {
      SettingsStore.SettingsManager.SaveWindowBounds(c, d, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetControlTag(object c) {
      return ((System.Windows.Forms.Control)c).Tag;
    }
    /// <summary>
    /// Path.GetDirectoryName removes the last path segment, so C:\a\b.txt gives C:\a. A root such
    /// as C:\ gives null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDirectoryOfPath(object c) {
      return System.IO.Path.GetDirectoryName((string)c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void OpenInBrowser(object c) {
      Toolkit.Reporting.Workspace2.Open(c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetCurrentUserName() {
      return Factories.SettingsStore2.GetCurrentUserName();
    }
    /// <summary>
    /// string.Concat treats null as empty, so ConcatStrings(null, "x") gives "x". Only a non-string
    /// argument fails, at the cast; the three- and four-part versions below behave the same way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object c, object d) {
      return string.Concat((string)c, (string)d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetControlText(object c) {
      return ((System.Windows.Forms.Control)c).Text;
    }
    /// <summary>
    /// string == is an ordinal, case-sensitive comparison. Two nulls are equal, but null and "" are
    /// not.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool AreStringsEqual(object c, object d) {
      return (string)c == (string)d;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatThreeStrings(object c, object d, object e) {
      return string.Concat((string)c, (string)d, (string)e);
    }
    /// <summary>
    /// Blocks until the dialog closes and returns how it was closed. OnWeldmentLinkClicked acts
    /// only on OK.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.DialogResult ShowFormDialog(object c) {
      return ((System.Windows.Forms.Form)c).ShowDialog();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsRadioChecked(object c) {
      return ((System.Windows.Forms.RadioButton)c).Checked;
    }
    /// <summary>
    /// Throws NullReferenceException for null. currentPath starts as "" so that its check in
    /// OnActionButtonClick always has a string to measure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetStringLength(object c) {
      return ((string)c).Length;
    }
    /// <summary>
    /// Delegates to FileTools.IsRootedPath. OnActionButtonClick uses it to accept only rooted paths
    /// into currentPath.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsPathRooted(object c) {
      return FileUtilities.FileTools.IsRootedPath(c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsCheckBoxChecked(object c) {
      return ((System.Windows.Forms.CheckBox)c).Checked;
    }
    /// <summary>
    /// OnActionButtonClick asks for 2014 and stops when this returns false.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool SupportsVersion(int c) {
      return BinderServices.SolidWorksSessionManager.SupportsVersion(c);
    }
    /// <summary>
    /// Returns PptAddinSettings.CheckEmptyStringsEqual(). OnActionButtonClick stops unless it
    /// returns true.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsSaveRequired() {
      return PptAuthorAddin.PptAddinSettings.CheckEmptyStringsEqual();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ShowAuthorDialog(object c, object d, object e, object o, object @as) {
      ((AuthorPanelTools.ProgressDialog)c).Run((PptExport.SlideExporter)d, (System.Windows.Forms.Button)e, (AuthorPanelTools.ProgressDialog.ActionKind)o, (AuthorPanelTools.ProgressDialog.ActionCallback)@as);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ParsePattern(object c) {
      return FileUtilities.FileTools.ParseSearchPattern(c);
    }
    /// <summary>
    /// Appends a new row with the given string to the SlideExporter. The bold-column and integer
    /// appenders below follow the same pattern.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AppendRow(object c, object d) {
      ((PptExport.SlideExporter)c).AppendNewRow((string)d);
    }
    /// <summary>
    /// Prepares the model through BodyHelper. CountFeatures calls this first, before fetching its
    /// feature list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void BeginFeatureScan(object c) {
      CollectionHost.BodyHelper.PrepareModel(c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetListCount(object c) {
      return ((System.Collections.Generic.List<SolidWorks.Interop.sldworks.Feature>)c).Count;
    }
    /// <summary>
    /// Returns FileTools.SanitizeFileName for c.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetFileNameOf(object c) {
      return FileUtilities.FileTools.SanitizeFileName(c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatFourStrings(object c, object d, object e, object o) {
      return string.Concat((string)c, (string)d, (string)e, (string)o);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetFilePath(object c, object d) {
      return FileUtilities.FileTools.ComposeFilePath(c, d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetLeadingSegment(object c, object d) {
      return DocumentUtilities.SolidWorksDocumentHelper.ResolveLeadingSegment(c, d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object FindOpenDocument(object c) {
      return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object SaveCopy(object c, object d, bool e) {
      return DocumentUtilities.SolidWorksDocumentHelper.SaveDocumentCopy(c, d, e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetExceptionMessage(object c) {
      return ((System.Exception)c).Message;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AppendBoldColumn(object c, object d) {
      ((PptExport.SlideExporter)c).AppendBodyColumnBold((string)d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AppendInteger(object c, int d) {
      ((PptExport.SlideExporter)c).AppendIntegerValue(d);
    }
    /// <summary>
    /// Forwards both arguments to SolidWorksDocumentHelper.CloseUnlistedDocument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CloseDocument(object c, object d) {
      SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(c, d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object JoinPattern(object c) {
      return FileUtilities.FileTools.JoinSearchParts(c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle c) {
      return System.Type.GetTypeFromHandle(c);
    }
    /// <summary>
    /// Creates a C# runtime conversion binder, of the kind used for dynamic conversions, from
    /// flags, a target type and a context type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, System.Type d, System.Type e) {
      return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
    }
    /// <summary>
    /// File.Exists returns false, rather than throwing, for null, empty or invalid paths. It also
    /// returns false for directories.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool FileExists(object c) {
      return System.IO.File.Exists((string)c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetAuthorCount(object c) {
      return ((System.Collections.Generic.List<App.Records.RowRecord>)c).Count;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ReportDrawingError(object c) {
      ErrorReporting.ErrorLogger.ReportError(c);
    }
    /// <summary>
    /// Casts to IModelDoc2 and calls SetSaveFlag. SaveDocument below calls Save on the same
    /// interface, and that is the call CountFeatures uses.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDocumentSaveFlag(object c) {
      ((SolidWorks.Interop.sldworks.IModelDoc2)c).SetSaveFlag();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ShowControl(object c) {
      ((System.Windows.Forms.Control)c).Show();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SaveDocument(object c) {
      ((SolidWorks.Interop.sldworks.IModelDoc2)c).Save();
    }
    /// <summary>
    /// ArrayList.AddRange appends the collection's items in enumeration order. ListContains below
    /// compares items with Equals.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddRangeToList(object c, object d) {
      ((System.Collections.ArrayList)c).AddRange((System.Collections.ICollection)d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ListContains(object c, object d) {
      return ((System.Collections.ArrayList)c).Contains(d);
    }
    /// <summary>
    /// string.Replace throws ArgumentException for an empty old value. A null new value removes
    /// every match, so ("a-b-c", "-", null) gives "abc".
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ReplaceText(object c, object d, object e) {
      return ((string)c).Replace((string)d, (string)e);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double ParseDouble(object c) {
      return System.Convert.ToDouble((string)c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetActiveDocument(bool c) {
      return ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument(c);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetActiveDocumentPath() {
      return ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocumentPath();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RunDrawingStep(object c, object d) {
      ((DrawingSteps.DrawingStepRunner)c).Run((string)d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void WriteLogEntry(object c) {
      Toolkit.Reporting.Workspace2.LogEntry(c);
    }
    /// <summary>
    /// EnsureFolder and OpenPath below both receive a path and false from OnCreateFolderClick.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object EnsureFolder(object c, bool d) {
      return FileUtilities.FileTools.EnsureFolder(c, d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object OpenPath(object c, bool d) {
      return FileUtilities.FileTools.OpenFolder(c, d);
    }
    /// <summary>
    /// Substring(d) keeps the text from index d onward. d equal to the length gives "", while d
    /// below 0 or past the end throws ArgumentOutOfRangeException. OnFolderLinkMouseDown passes
    /// length - 1 to keep only the last character.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object SubstringFrom(object c, int d) {
      return ((string)c).Substring(d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.MouseButtons GetMouseButton(object c) {
      return ((System.Windows.Forms.MouseEventArgs)c).Button;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSelectedAuthor() {
      return Factories.SettingsStore2.GetSelectedAuthor();
    }
    /// <summary>
    /// Counts ListFiles results for ResolveTargetFolder, which compares the count against 100.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetListStringCount(object c) {
      return ((System.Collections.Generic.List<string>)c).Count;
    }
    /// <summary>
    /// Returns FileTools.TryWriteBackup for folder c. ResolveTargetFolder uses the bool for its
    /// last two fallbacks.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsAuthorInList(object c) {
      return FileUtilities.FileTools.TryWriteBackup(c);
    }
    /// <summary>
    /// MessageBox.Show with text only. ShowMessageWithTitle below takes the text first and the
    /// caption second.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.DialogResult ShowMessage(object c) {
      return System.Windows.Forms.MessageBox.Show((string)c);
    }
    /// <summary>
    /// EndsWith and StartsWith with a string argument compare using the current culture, so results
    /// can differ between machines.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool StringEndsWith(object c, object d) {
      return ((string)c).EndsWith((string)d);
    }
    /// <summary>
    /// ToLower follows the current culture, so some letters map differently between cultures.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ToLowerText(object c) {
      return ((string)c).ToLower();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool StringStartsWith(object c, object d) {
      return ((string)c).StartsWith((string)d);
    }
    /// <summary>
    /// IndexOf returns -1 when the text is not found and 0 for an empty search string. It also
    /// compares using the current culture.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int StringIndexOf(object c, object d) {
      return ((string)c).IndexOf((string)d);
    }
    /// <summary>
    /// Split keeps empty entries, so "a;;b" split on ';' gives three parts with an empty middle
    /// one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object SplitString(object c, object d) {
      return ((string)c).Split((char[])d);
    }
    /// <summary>
    /// TrimEnd with a null or empty array trims trailing white space rather than specific
    /// characters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object TrimEndChars(object c, object d) {
      return ((string)c).TrimEnd((char[])d);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.DialogResult ShowMessageWithTitle(object c, object d) {
      return System.Windows.Forms.MessageBox.Show((string)c, (string)d);
    }
  }
}
