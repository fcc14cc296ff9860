using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace OptionsDialog
{
    /// <summary>
    /// The piece of MainForm that no file held: the layout (BuildLayout) and the helpers the other pieces call under
    /// these names, written from their callers; most hand on to the wrappers in MainForm.ComponentWalk.cs,
    /// MainForm.DesignerHelpers.cs and MainForm.SolidWorksHelpers.cs.
    /// </summary>
    internal partial class MainForm
    {
        // Controls the pieces read but never declared.
        private object SkipPropertyBox;
        private object OptionCheck;
        private object ThirdCurrentLabel;

        /// <summary>The written count of a component run (the walk counts it, the summary reads it).</summary>
        private int ProcessedCount;

        private void BuildLayout()
        {
            ComponentContainer = new System.ComponentModel.Container();
            TabControl tabs = new TabControl();
            TabPage documentPage = new TabPage();
            TabPage assemblyPage = new TabPage();
            GroupBox target = new GroupBox();
            Panel thirdRow = new Panel();
            Panel fourthRow = new Panel();
            SearchBox = tabs;
            ToolbarPanel = documentPage;
            ImportPath = assemblyPage;
            DetailPanel = target;
            CursorPosition = thirdRow;
            ClipboardData = fourthRow;
            SuspendLayout();

            DocumentTitle = Put(this, new Label(), "DocumentTitle", "", 8, 6, 300);
            HeaderText = Put(this, new LinkLabel(), "HelpLink", "?", 400, 6, 40);
            AddLinkClickedHandler(HeaderText, new LinkLabelLinkClickedEventHandler(OnHelpLinkClicked));
            StatusLabel = Put(this, new Button(), "SettingsButton", "...", 440, 2, 28);
            AddClickHandler(StatusLabel, new EventHandler(OnButtonClick));

            target.Name = "TargetGroup";
            target.Location = new Point(8, 26);
            target.Size = new Size(460, 44);
            Controls.Add(target);
            SessionToken = Put(target, new RadioButton(), "DocumentRadio", "Document", 8, 16, 150);
            UserName = Put(target, new RadioButton(), "ConfigurationRadio", "Configuration", 170, 16, 150);
            SetRadioChecked(SessionToken, true);

            tabs.Name = "Tabs";
            tabs.Location = new Point(8, 76);
            tabs.Size = new Size(460, 430);
            documentPage.Text = "Document";
            assemblyPage.Text = "Components";
            tabs.TabPages.Add(documentPage);
            tabs.TabPages.Add(assemblyPage);
            Controls.Add(tabs);
            AddSelectedIndexChangedHandler(tabs, new EventHandler(OnCheckedChanged));

            // The document page: the file name, two property names with the values from the title and what the
            // document holds now, two optional rows, the file-name template and its actions.
            ContextMenu = Put(documentPage, new TextBox(), "FileNameBox", "", 8, 8, 430);
            SetTextBoxReadOnly(ContextMenu, true);
            LogWriter = Put(documentPage, new TextBox(), "FirstNameBox", "", 8, 36, 120);
            MenuStrip = Put(documentPage, new TextBox(), "FirstValueBox", "", 134, 36, 170);
            RecentFiles = Put(documentPage, new Label(), "FirstCurrentLabel", "", 310, 39, 130);
            TimeoutSeconds = Put(documentPage, new TextBox(), "SecondNameBox", "", 8, 62, 120);
            ButtonBar = Put(documentPage, new TextBox(), "SecondValueBox", "", 134, 62, 170);
            WindowLayout = Put(documentPage, new Label(), "SecondCurrentLabel", "", 310, 65, 130);

            thirdRow.Location = new Point(0, 88);
            thirdRow.Size = new Size(450, 26);
            documentPage.Controls.Add(thirdRow);
            DraftBuffer = Put(thirdRow, new TextBox(), "ThirdNameBox", "", 8, 2, 100);
            PreviewImage = Put(thirdRow, new CheckBox(), "ThirdCheck", "", 112, 4, 18);
            ErrorMessage = Put(thirdRow, new TextBox(), "ThirdValueBox", "", 134, 2, 170);
            ThirdCurrentLabel = Put(thirdRow, new Label(), "ThirdCurrentLabel", "", 310, 5, 130);

            fourthRow.Location = new Point(0, 114);
            fourthRow.Size = new Size(450, 26);
            documentPage.Controls.Add(fourthRow);
            AutoSaveInterval = Put(fourthRow, new TextBox(), "FourthNameBox", "", 8, 2, 100);
            PrinterSettings = Put(fourthRow, new CheckBox(), "FourthCheck", "", 112, 4, 18);
            ActiveTab = Put(fourthRow, new TextBox(), "FourthValueBox", "", 134, 2, 170);
            ValidationRules = Put(fourthRow, new Label(), "FourthCurrentLabel", "", 310, 5, 130);

            ExportPath = Put(documentPage, new Button(), "WriteButton", "Write", 8, 146, 100);
            AddClickHandler(ExportPath, new EventHandler(ExportProperties));
            ConnectionString = Put(documentPage, new Button(), "RefreshButton", "Refresh", 114, 146, 100);
            AddClickHandler(ConnectionString, new EventHandler(OnRefreshClick));
            SelectedItem = Put(documentPage, new Button(), "ShowNameButton", "Name", 220, 146, 100);
            AddClickHandler(SelectedItem, new EventHandler(OnBrowseClick));
            ZoomLevel = Put(documentPage, new TextBox(), "NameView", "", 326, 148, 112);
            SetVisible(ZoomLevel, false);

            LanguageCode = Put(documentPage, new TextBox(), "TemplateBox", "", 8, 184, 430);
            PendingChanges = Put(documentPage, new Label(), "PreviewLabel", "", 8, 210, 430);
            UndoStack = Put(documentPage, new CheckBox(), "SaveAsCheck", "Save as", 8, 236, 150);
            RetryCount = Put(documentPage, new Button(), "RenameButton", "Save", 170, 232, 100);
            AddClickHandler(RetryCount, new EventHandler(OnExportClick));
            AddTextChangedHandler(LanguageCode, new EventHandler(RefreshStatusFirst));
            AddTextChangedHandler(MenuStrip, new EventHandler(RefreshStatusSecond));
            AddTextChangedHandler(ButtonBar, new EventHandler(RefreshStatusThird));

            // The components page: the name text and its number step (and the alternate pair), the skip list and
            // the property it is checked against, which components are written, and the run button.
            ResultCache = Put(assemblyPage, new TextBox(), "NameTextBox", "", 8, 8, 300);
            CurrentUser = Put(assemblyPage, new NumericUpDown(), "NameStep", "", 316, 8, 60);
            ColumnWidths = Put(assemblyPage, new TextBox(), "AlternateNameBox", "", 8, 36, 300);
            HistoryEntries = Put(assemblyPage, new NumericUpDown(), "AlternateStep", "", 316, 36, 60);
            AuthorName = Put(assemblyPage, new CheckBox(), "AlternateCheck", "", 384, 38, 40);
            AddCheckedChangedHandler(AuthorName, new EventHandler(SyncOptionStates));
            GridView = Put(assemblyPage, new TextBox(), "SkipListBox", "", 8, 64, 300);
            SkipPropertyBox = Put(assemblyPage, new TextBox(), "SkipPropertyBox", "", 316, 64, 120);
            SelectionRange = Put(assemblyPage, new CheckBox(), "TopLevelCheck", "Assembly", 8, 94, 200);
            DialogOwner = Put(assemblyPage, new CheckBox(), "FeatureWalkCheck", "Tree", 8, 118, 200);
            Tooltip = Put(assemblyPage, new CheckBox(), "AllLevelsCheck", "All levels", 8, 142, 200);
            RowHeight = Put(assemblyPage, new CheckBox(), "PartsCheck", "Parts", 220, 94, 200);
            SortOrder = Put(assemblyPage, new CheckBox(), "AssembliesCheck", "Assemblies", 220, 118, 200);
            OptionCheck = Put(assemblyPage, new CheckBox(), "OptionCheck", "", 220, 142, 200);
            ProgressBar = Put(assemblyPage, new CheckBox(), "OptionCheck2", "", 220, 166, 200);
            SetCheckBoxChecked(RowHeight, true);
            SetCheckBoxChecked(SortOrder, true);
            TitleBar = Put(assemblyPage, new Button(), "ApplyButton", "Apply", 8, 196, 100);
            AddClickHandler(TitleBar, new EventHandler(OnApplyClick));

            // The use counter, kept with the control states.
            ShortcutMap = Put(this, new NumericUpDown(), "UseCounter", "", 8, 510, 80);
            SetMaximum(ShortcutMap, 1000000000m);
            SetVisible(ShortcutMap, false);
            SetMaximum(CurrentUser, 1000m);
            SetMaximum(HistoryEntries, 1000m);

            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(476, 514));
            SetFormBorderStyle(this, FormBorderStyle.FixedDialog);
            SetMaximizeBox(this, false);
            SetControlName(this, "MainForm");
            SetStartPosition(this, FormStartPosition.CenterScreen);
            AddLoadHandler(this, new EventHandler(OnSaveClick));
            AddFormClosingHandler(this, new FormClosingEventHandler(HandleFormClosing));
            ResumeControlLayout(this, false);
            ApplyControlLayout(this);
        }

        private static Control Put(Control parent, Control control, string name, string text, int x, int y, int width)
        {
            control.Name = name;
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, control is Label || control is CheckBox || control is RadioButton ? 20 : control.Height);
            parent.Controls.Add(control);
            return control;
        }

        // Control helpers.
        private static object GetText(object control) { return GetControlText(control); }
        private static int GetLength(object text) { return GetStringLength(text); }
        private static int GetTextLength(object text) { return GetStringLength(text); }
        private static bool IsVisible(object control) { return IsControlVisible(control); }
        private static void SetEnabled(object control, bool value) { SetControlEnabled(control, value); }
        private static void DisplayControl(object control) { ShowControl(control); }
        private static int GetSelectedIndex(object tabs) { return GetSelectedTabIndex(tabs); }
        private static decimal GetValue(object upDown) { return GetNumericValue(upDown); }
        private static decimal AdjustValue(decimal value) { return IncrementDecimal(value); }
        private static bool IsGreater(decimal first, decimal second) { return IsGreaterThan(first, second); }

        /// <summary>Whether a check box or an option button is checked.</summary>
        private static bool IsChecked(object control)
        {
            RadioButton radio = control as RadioButton;
            return radio != null ? radio.Checked : IsCheckBoxChecked(control);
        }

        private static bool IsOptionChecked(object control) { return IsChecked(control); }

        private static void RestoreControls(object controls, object key) { SettingsStore.SettingsManager.CountMatchingItems(controls, key); }
        private static void StoreControls(object controls, object key) { SettingsStore.SettingsManager.MatchesControlValue(controls, key); }
        private static object GetTarget(object control) { return FindParentForm(control); }
        private static void SetFlag(object form, bool value) { ApplyDisplayState(form, value); }
        private static void ShowStatus(object message) { ShowControl(message); }
        private object GetMessageCaption() { return GetControlText(this); }
        private static DialogResult AskConfirmation(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return ShowMessageWithOptions(text, caption, buttons, icon); }

        // Settings.
        private static object GetSettings() { return GetDefaultSettings(); }
        private static object GetFirstPropertySetting(object settings) { return GetItemCode(settings); }
        private static object GetSecondPropertySetting(object settings) { return GetItemName(settings); }
        private static bool GetConfigurationFlag(object settings) { return GetPptInConfigFlag(settings); }
        private static int GetOpenCount(object settings) { return GetAddThreshold(settings); }
        private static void SetFirstPropertySetting(object settings, object value) { SetItemCode(settings, value); }
        private static void SetSecondPropertySetting(object settings, object value) { SetItemName(settings, value); }
        private static void SetConfigurationFlag(object settings, bool value) { SetPptInConfig(settings, value); }
        private static void SetOpenCount(object settings, int value) { SetAddThreshold(settings, value); }

        // Text.
        private static object Concat(object first, object second) { return ConcatTwoStrings(first, second); }
        private static object Concat(object first, object second, object third) { return ConcatThreeStrings(first, second, third); }
        private static object Concat2(object first, object second) { return ConcatTwoStrings(first, second); }
        private static object Concat3(object first, object second, object third) { return ConcatThreeStrings(first, second, third); }
        private static object Concat4(object first, object second, object third, object fourth) { return ConcatFourStrings(first, second, third, fourth); }
        private static object NewLine() { return GetNewLineString(); }
        private static object NormalizeText(object text) { return ToLowerText(TrimString(text)); }
        private static bool TextEquals(object first, object second) { return AreStringsEqual(first, second); }
        private static int CompareText(object first, object second) { return string.Compare((string)first, (string)second); }
        private static object GetVersionText() { return Application.ProductVersion; }
        private static object FormatValue(decimal step) { return ConvertToInt(step); }

        /// <summary>
        /// The next name of a numbered run: the number the text ends with, raised by step (keeping its width), or the
        /// step appended when the text ends with no number.
        /// </summary>
        private static object AppendValue(object text, object step)
        {
            string name = (string)text;
            int start = name.Length;
            while (start > 0 && char.IsDigit(name[start - 1]))
            {
                start--;
            }
            if (start == name.Length)
            {
                return name + step;
            }
            string digits = name.Substring(start);
            return name.Substring(0, start) + (long.Parse(digits) + Convert.ToInt64(step)).ToString(new string('0', digits.Length));
        }

        /// <summary>The fields of a file name: its pieces between blanks.</summary>
        private static object SplitLabels(object text) { return ((string)text).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); }

        /// <summary>A path as folder, file name without extension, and extension (with its dot).</summary>
        private static object SplitPath(object path)
        {
            string text = (string)path;
            return new[] { Path.GetDirectoryName(text), Path.GetFileNameWithoutExtension(text), Path.GetExtension(text) };
        }

        private static object SplitText(object path) { return SplitPath(path); }

        // Files and dialogs.
        private static object GetDirectoryName(object path) { return GetDirectoryPath(path); }
        private static void SetFileName(object dialog, object name) { SetDialogFileName(dialog, name); }
        private static DialogResult ShowSaveDialog(object dialog) { return ShowDialogBox(dialog); }
        private static object GetFileName(object dialog) { return GetDialogFileName(dialog); }
        private static void CopyFile(object source, object target) { File.Copy((string)source, (string)target); }

        // The licence: the 240/120 limits apply unless the product is activated; a run needs a licence.
        private static bool IsRegistered() { return LicenseServices.LicenseChecker.UKnPmaf3ps(); }
        private static bool SkipLimitCheck() { return IsRegistered(); }
        private static bool CanProceed() { return HostStatus.CheckProvider.IsFlagSet(); }

        /// <summary>Whether the active document has been saved (it has a path); when asked, says so when it has not.</summary>
        private bool CheckReady(bool warn)
        {
            object model = GetActiveDocument(GetSolidWorksApp());
            if (model != null && GetStringLength(GetModelPathName(model)) > 0)
            {
                return true;
            }
            if (warn)
            {
                ShowMessage(GetString(2684), GetMessageCaption());
            }
            return false;
        }

        // SolidWorks.
        private static object GetApplication() { return CoreUtilities.ControlEnabler.SolidWorksApp; }
        private static object GetSolidWorksApp() { return CoreUtilities.ControlEnabler.SolidWorksApp; }
        private static object GetActiveDocument(object application) { return application == null ? null : GetActiveDoc(application); }
        private static object GetDocumentText(object model) { return GetModelPathName(model); }
        private static object GetPathName(object model) { return GetModelPathName(model); }
        private static int GetDocumentType(object model) { return GetModelDocKind(model); }
        private static object GetExtension(object model) { return GetModelExtension(model); }
        private static object GetRootComponent(object configuration) { return GetRootComponent2(configuration); }
        private static object GetManagerActiveConfiguration(object manager) { return GetActiveConfiguration2(manager); }

        /// <summary>The active configuration of a document, or of a configuration manager.</summary>
        private static object GetActiveConfiguration(object source)
        {
            return source is IModelDoc2 ? GetActiveConfig(source) : GetActiveConfiguration2(source);
        }

        private static object NmytrooGciIjieySUaT(object model) { return GetFirstFeature(model); }

        private static bool SaveDocument(object model, bool silent)
        {
            int errors = 0;
            int warnings = 0;
            return ((IModelDoc2)model).Save3(silent ? 1 : 0, ref errors, ref warnings);
        }

        private static bool SaveDocumentAs(object model, object path)
        {
            int errors = 0;
            int warnings = 0;
            return ((IModelDoc2)model).SaveAs4((string)path, 0, 1, ref errors, ref warnings);
        }

        /// <summary>Opens the document at path (silently) in the configuration, or its active one for an empty name.</summary>
        private static object OpenDocument(object path, object configuration)
        {
            string file = (string)path;
            string extension = Path.GetExtension(file).ToLower();
            int type = extension == ".sldasm" ? 2 : extension == ".slddrw" ? 3 : 1;
            int errors = 0;
            int warnings = 0;
            return ((ISldWorks)GetSolidWorksApp()).OpenDoc6(file, type, 1, (string)configuration, ref errors, ref warnings);
        }

        // Custom properties.
        private static object ReadManagerValue(object name, object manager)
        {
            string value;
            string resolved;
            bool wasResolved;
            ((ICustomPropertyManager)manager).Get5((string)name, false, out value, out resolved, out wasResolved);
            return resolved;
        }

        /// <summary>Adds (or replaces) a text property; true when written.</summary>
        private static bool AddCustomProperty(object manager, object name, object value)
        {
            return ((ICustomPropertyManager)manager).Add3((string)name, 30, (string)value, 1) == 0;
        }


        /// <summary>The value of the property in the configuration (document level for an empty name).</summary>
        private static object ReadProperty(object name, object model, object configuration)
        {
            return ReadManagerValue(name, GetCustomPropertyManager(GetModelExtension(model), configuration));
        }

        private static bool WriteProperty(object model, object configuration, object name, object value)
        {
            return AddCustomProperty(GetCustomPropertyManager(GetModelExtension(model), configuration), name, value);
        }

        private static bool WriteCustomProperty(object model, object configuration, object name, object value) { return WriteProperty(model, configuration, name, value); }
    }
}
