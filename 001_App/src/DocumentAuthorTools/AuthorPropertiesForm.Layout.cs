namespace DocumentAuthorTools {
  using System.Drawing;
  using System.IO;
  using System.Windows.Forms;
  using SolidWorks.Interop.sldworks;

  // The layout and the own members of AuthorPropertiesForm that are in no file, written from its fields, handlers and
  // helpers: the option controls (GetOptionControls), the two run buttons of OnActionButtonClick, the add step, the links.
  partial class AuthorPropertiesForm {
    private void InitializeComponents(Form form) {
      components = new System.ComponentModel.Container();
      GroupBox sourceGroup = new GroupBox { Text = (string)configKey01, Location = new Point(8, 8), Size = new Size(300, 124) };
      modeRadio1 = new RadioButton { Name = "modeRadio1", Text = (string)configKey02, Location = new Point(10, 18), AutoSize = true, Checked = true };
      modeRadio2 = new RadioButton { Name = "modeRadio2", Text = (string)configKey03, Location = new Point(10, 42), AutoSize = true };
      modeRadio3 = new RadioButton { Name = "modeRadio3", Text = (string)configKey04, Location = new Point(10, 66), AutoSize = true };
      pathTextBox = new TextBox { Name = "pathTextBox", Location = new Point(28, 92), Size = new Size(262, 20) };
      sourceGroup.Controls.AddRange(new Control[] { (Control)modeRadio1, (Control)modeRadio2, (Control)modeRadio3, (Control)pathTextBox });
      GroupBox optionGroup = new GroupBox { Text = (string)configKey05, Location = new Point(8, 136), Size = new Size(300, 124) };
      optionCheckBox = new CheckBox { Name = "optionCheckBox", Text = (string)configKey06, Location = new Point(10, 18), AutoSize = true };
      optionControl = new CheckBox { Name = "optionControl", Text = (string)configKey07, Location = new Point(10, 40), AutoSize = true };
      extraControl = new CheckBox { Name = "extraControl", Text = (string)configKey08, Location = new Point(10, 62), AutoSize = true };
      extraOptionControl = new CheckBox { Name = "extraOptionControl", Text = (string)configKey09, Location = new Point(10, 84), AutoSize = true };
      modeRadio4 = new RadioButton { Name = "modeRadio4", Text = (string)configKey10, Location = new Point(160, 18), AutoSize = true };
      optionGroup.Controls.AddRange(new Control[] { (Control)optionCheckBox, (Control)optionControl, (Control)extraControl, (Control)extraOptionControl, (Control)modeRadio4 });
      actionButton = new Button { Name = "actionButton", Text = (string)configKey11, Location = new Point(8, 266), Size = new Size(96, 28), UseVisualStyleBackColor = true };
      control01 = new Button { Name = "exportButton", Text = (string)configKey12, Location = new Point(110, 266), Size = new Size(96, 28), UseVisualStyleBackColor = true };
      nameTextBox = new TextBox { Name = "nameTextBox", Location = new Point(8, 302), Size = new Size(196, 20) };
      addButton = new Button { Name = "addButton", Text = (string)configKey13, Location = new Point(212, 300), Size = new Size(96, 24), UseVisualStyleBackColor = true };
      saveLocationLink = new LinkLabel { Name = "saveLocationLink", Text = (string)configKey14, Location = new Point(8, 332), AutoSize = true, Tag = "" };
      control02 = new LinkLabel { Name = "weldmentLink", Text = (string)configKey15, Location = new Point(8, 354), AutoSize = true };
      resultLabel = new Label { Name = "resultLabel", Location = new Point(120, 354), AutoSize = true };
      licensedControl1 = new LinkLabel { Name = "drawingStep1", Text = (string)configKey16, Location = new Point(8, 376), AutoSize = true, Tag = "1" };
      licensedControl2 = new LinkLabel { Name = "drawingStep2", Text = (string)configKey17, Location = new Point(104, 376), AutoSize = true, Tag = "2" };
      licensedControl3 = new LinkLabel { Name = "drawingStep3", Text = (string)configKey18, Location = new Point(200, 376), AutoSize = true, Tag = "3" };
      control11 = new LinkLabel { Name = "folderLink1", Text = (string)configKey19 + "1", Location = new Point(8, 398), AutoSize = true };
      control12 = new LinkLabel { Name = "folderLink2", Text = (string)configKey19 + "2", Location = new Point(104, 398), AutoSize = true };
      control13 = new LinkLabel { Name = "folderLink3", Text = (string)configKey19 + "3", Location = new Point(200, 398), AutoSize = true };
      control06 = new Button { Name = "openFolderButton", Text = (string)configKey20, Location = new Point(8, 420), Size = new Size(72, 24) };
      control08 = new Button { Name = "createFolderButton", Text = (string)configKey21, Location = new Point(84, 420), Size = new Size(72, 24) };
      control07 = new Button { Name = "resetButton", Text = (string)configKey22, Location = new Point(160, 420), Size = new Size(72, 24) };
      control10 = new Button { Name = "applyButton", Text = (string)configKey23, Location = new Point(236, 420), Size = new Size(72, 24) };
      control09 = new Button { Name = "refreshButton", Text = (string)configKey25, Location = new Point(8, 448), Size = new Size(72, 24) };
      control03 = new LinkLabel { Name = "infoLink", Text = (string)configKey26, Location = new Point(96, 452), AutoSize = true };
      control04 = new LinkLabel { Name = "helpLink", Text = (string)configKey27, Location = new Point(164, 452), AutoSize = true };
      control05 = new LinkLabel { Name = "logLink", Text = (string)configKey29, Location = new Point(232, 452), AutoSize = true };
      control14 = new DataGridView { Name = "authorGrid", Location = new Point(316, 8), Size = new Size(320, 120), AllowUserToResizeRows = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window };
      progressContainer = new GroupBox { Name = "progressContainer", Text = (string)configKey30, Location = new Point(316, 136), Size = new Size(320, 340), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
      ((Button)actionButton).Click += OnActionButtonClick;
      ((Button)control01).Click += OnActionButtonClick;
      ((Button)addButton).Click += OnAddAuthorClick;
      ((TextBox)nameTextBox).TextChanged += OnRefreshClick;
      ((RadioButton)modeRadio3).CheckedChanged += OnRefreshClick;
      ((LinkLabel)saveLocationLink).LinkClicked += OnSaveLocationLinkClicked;
      ((LinkLabel)control02).LinkClicked += OnWeldmentLinkClicked;
      foreach (object link in new[] { licensedControl1, licensedControl2, licensedControl3 }) ((Control)link).Click += OnDrawingStepClick;
      foreach (object link in new[] { control11, control12, control13 }) ((Control)link).MouseDown += OnFolderLinkMouseDown;
      ((Button)control06).Click += OnOpenFolderClick;
      ((Button)control08).Click += OnCreateFolderClick;
      ((Button)control07).Click += OnResetClick;
      ((Button)control10).Click += OnApplyClick;
      ((Button)control09).Click += OnRefreshClick;
      ((LinkLabel)control03).LinkClicked += OnInfoLinkClicked;
      ((LinkLabel)control04).LinkClicked += OnHelpLinkClicked;
      ((LinkLabel)control05).LinkClicked += OnLogLinkClicked;
      ((DataGridView)control14).DataError += OnGridDataError;
      form.Controls.AddRange(new Control[] { sourceGroup, optionGroup, (Control)actionButton, (Control)control01, (Control)nameTextBox, (Control)addButton,
        (Control)saveLocationLink, (Control)control02, (Control)resultLabel, (Control)licensedControl1, (Control)licensedControl2, (Control)licensedControl3,
        (Control)control11, (Control)control12, (Control)control13, (Control)control06, (Control)control08, (Control)control07, (Control)control10,
        (Control)control09, (Control)control03, (Control)control04, (Control)control05, (Control)control14, (Control)progressContainer });
      form.AutoScaleMode = AutoScaleMode.Font;
      form.ClientSize = new Size(644, 484);
      form.Name = "AuthorPropertiesForm";
      form.Text = (string)configKey31;
      form.StartPosition = FormStartPosition.CenterScreen;
      form.Load += OnFormShown;
      form.FormClosing += OnFormClosing;
    }

    /// <summary>The options' starting states, before the saved ones are read over them: mode 1, the author name and
    /// the add option from the settings, an empty author list.</summary>
    private void LoadOptions() {
      SetRadioChecked(modeRadio1, true);
      SetControlText(nameTextBox, autoAddAuthorValue);
      ((CheckBox)optionCheckBox).Checked = autoAddEnabled;
      rowRecords = new System.Collections.Generic.List<App.Records.RowRecord>();
    }

    /// <summary>The path box serves mode 3 only; adding needs a name; the deck's place follows the source.</summary>
    private void RefreshView() {
      SetControlEnabled(pathTextBox, IsRadioChecked(modeRadio3));
      SetControlEnabled(addButton, GetStringLength(GetControlText(nameTextBox)) > 0);
      UpdateTargetFolder();
    }

    /// <summary>The deck goes beside its source: the mode-3 folder, else the active document's folder, else the user's
    /// folder; the link shows that path and holds it in its Tag.</summary>
    private void UpdateTargetFolder() {
      ModelDoc2 active = (ModelDoc2)GetActiveDocument(false);
      string source = active == null ? "" : active.GetPathName();
      string folder = IsRadioChecked(modeRadio3) && IsPathRooted(GetControlText(pathTextBox)) ? (string)GetControlText(pathTextBox)
        : source.Length > 0 ? Path.GetDirectoryName(source) : (string)GetCurrentUserName();
      string deck = Path.Combine(folder, (source.Length > 0 ? Path.GetFileNameWithoutExtension(source) : (string)configKey32) + ".pptx");
      SetControlTag(saveLocationLink, deck);
      SetControlText(saveLocationLink, deck);
    }

    /// <summary>Opens the target folder's sub-folder named by GetFolderName, resolving the target folder first.</summary>
    private void OpenTargetFolder() {
      if (AreStringsEqual(targetFolder, "")) {
        ResolveTargetFolder();
      }
      if (!AreStringsEqual(targetFolder, "")) {
        OpenPath(ConcatStrings(targetFolder, GetFolderName()), false);
      }
    }

    private void ResetOptions() {
      LoadOptions();
      RefreshView();
    }

    /// <summary>Adding needs the author property's name (settings) and an author in the name box.</summary>
    private bool ConfirmAdd() {
      return GetStringLength(autoAddAuthorName) > 0 && GetStringLength(GetControlText(nameTextBox)) > 0;
    }

    /// <summary>Stores the options now (as closing does) and refreshes the view.</summary>
    private void ApplyChanges() {
      CanCloseForm(GetOptionControls(), settingsSection);
      RefreshView();
    }

    /// <summary>The update run (actionButton): the feature pass of CountFeatures; the result is the count of
    /// cut-list folders that took the author.</summary>
    private string UpdateAction(ModelDoc2 model, bool single) {
      return CountFeatures(model).ToString();
    }

    /// <summary>The export run: one deck row for the document (title, path) and, in mode 3, one row per file of the
    /// chosen folder.</summary>
    private string ExportAction(ModelDoc2 model, bool single) {
      AppendRow(slideExporter, model.GetTitle());
      AppendBoldColumn(slideExporter, model.GetPathName());
      if (exportMode == 3 && IsPathRooted(currentPath)) {
        foreach (string file in FileUtilities.FileTools.ListFiles(currentPath, true, "*")) {
          AppendRow(slideExporter, Path.GetFileName(file));
        }
      }
      return "";
    }

    /// <summary>The add step: writes the author (name box) under the author property's name into the document.</summary>
    private string AddAction(ModelDoc2 model, bool single) {
      model.Extension.get_CustomPropertyManager("").Add3((string)autoAddAuthorName, 30, (string)GetControlText(nameTextBox), 2);
      SetDocumentSaveFlag(model);
      return "";
    }

    /// <summary>One deck row per feature (name, 1-based index); a cut-list folder also takes the author property and
    /// counts 1, so CountFeatures saves only a model whose folders changed.</summary>
    private int ProcessFeature(ModelDoc2 model, Feature feature, int index) {
      if (slideExporter != null) {
        AppendRow(slideExporter, feature.Name);
        AppendInteger(slideExporter, index);
      }
      if (feature.GetTypeName2() != "CutListFolder" || !ConfirmAdd()) {
        return 0;
      }
      feature.CustomPropertyManager.Add3((string)autoAddAuthorName, 30, (string)GetControlText(nameTextBox), 2);
      return 1;
    }
  }
}
