/*
 * Reads and writes custom properties of the active SolidWorks document through this form.
 * OnSaveClick restores saved control states and stored settings, then fills the form from the
 * document. HandleFormClosing writes those settings back and stores the controls. Both use
 * GetControlArray with the same key string. LoadDocumentProperties caches the active document in
 * TagValue and shows up to four values. ExportProperties writes the edited values back and closes
 * the form only when the first two writes succeed.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using StatusMessage = TickerApp.CountdownForm;

namespace OptionsDialog
{
    internal partial class MainForm : Form
    {
        internal MainForm()
        {
            ExtraData = new ReflectionServices.DocumentHelper();
            BuildLayout();
        }

        /// <summary>
        /// Control states are restored before the stored settings are applied, so the settings win
        /// where both touch a control. A failure while reading settings is swallowed, so the form
        /// still loads. RowCount is the stored open count plus one, so a stored 5 becomes 6 and is
        /// saved back on closing.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            RestoreControls(GetControlArray(), GetString(2160));
            SetValue(ShortcutMap, AdjustValue(GetValue(ShortcutMap)));
            try
            {
                SetText(LogWriter, GetFirstPropertySetting(GetSettings()));
                SetText(TimeoutSeconds, GetSecondPropertySetting(GetSettings()));
                SetRadioChecked(UserName, GetConfigurationFlag(GetSettings()));
                SetRadioChecked(SessionToken, !IsRadioChecked(UserName));
                RowCount = GetOpenCount(GetSettings()) + 1;
            }
            catch
            {
            }
            LoadDocumentProperties();
            // Calls the handler directly with null arguments so option states match the controls
            // restored above.
            SyncOptionStates(null, null);
            SetFlag(GetTarget(this), true);
        }

        /// <summary>
        /// Mirrors OnSaveClick: each setting read there is written here, and the controls are
        /// stored under the same key they were restored from.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SetFirstPropertySetting(GetSettings(), GetText(LogWriter));
                SetSecondPropertySetting(GetSettings(), GetText(TimeoutSeconds));
                SetConfigurationFlag(GetSettings(), IsRadioChecked(UserName));
                SetOpenCount(GetSettings(), RowCount);
                SaveSettings(GetSettings());
            }
            catch
            {
            }

            StoreControls(GetControlArray(), GetString(2160));
        }

        /// <summary>
        /// RestoreControls and StoreControls both take this array, so each control must keep its
        /// index. Adding a control means growing the array past 22.
        /// </summary>
        private Control[] GetControlArray()
        {
            Control[] controls = new Control[22];
            controls[0] = (Control)SearchBox;
            controls[1] = (Control)DialogOwner;
            controls[2] = (Control)ProgressBar;
            controls[3] = (Control)Tooltip;
            controls[4] = (Control)SelectionRange;
            controls[5] = (Control)RowHeight;
            controls[6] = (Control)SortOrder;
            controls[7] = (Control)ResultCache;
            controls[8] = (Control)ColumnWidths;
            controls[9] = (Control)CurrentUser;
            controls[10] = (Control)HistoryEntries;
            controls[11] = (Control)SkipPropertyBox;
            controls[12] = (Control)GridView;
            controls[13] = (Control)ShortcutMap;
            controls[14] = (Control)LanguageCode;
            controls[15] = (Control)UndoStack;
            controls[16] = (Control)OptionCheck;
            controls[17] = (Control)DraftBuffer;
            controls[18] = (Control)AutoSaveInterval;
            controls[19] = (Control)PreviewImage;
            controls[20] = (Control)PrinterSettings;
            controls[21] = (Control)AuthorName;
            return controls;
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            // Copies the LogWriter text into ZoomLevel before showing it.
            SetText(ZoomLevel, GetText(LogWriter));
            DisplayControl(ZoomLevel);
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // Reloads only when the first entry of SearchBox is selected.
            if (GetSelectedIndex(SearchBox) == 0)
            {
                LoadDocumentProperties();
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            LoadDocumentProperties();
        }

        private void LoadDocumentProperties()
        {
            // The title is set before the document check, so it shows even when no document is
            // open.
            SetText(DocumentTitle, Concat(GetString(2182), GetVersionText()));
            if (GetApplication() != null)
            {
                TagValue = (ModelDoc2)GetActiveDocument(CoreUtilities.ControlEnabler.SolidWorksApp);
            }
            // With no application or no document, both value labels are hidden and no parsing is
            // done.
            if (CoreUtilities.ControlEnabler.SolidWorksApp == null || TagValue == null)
            {
                SetVisible(WindowLayout, false);
                SetVisible(RecentFiles, false);
                return;
            }

            // The second part of the split document text becomes ContextMenu's text. That text is
            // split again: fields 0 and 1 always fill ButtonBar and MenuStrip, and fields 2 and 3
            // are optional.
            string[] titleParts = (string[])SplitText(GetDocumentText(TagValue));
            SetText(ContextMenu, titleParts[1]);
            string[] fields = (string[])SplitLabels(GetText(ContextMenu));
            SetText(ButtonBar, fields[0]);
            SetText(MenuStrip, fields[1]);

            // The configuration name is looked up only when UserName is checked and the document
            // is not a drawing. Otherwise an empty string is passed on.
            string configuration = "";
            if (IsRadioChecked(UserName) && GetDocumentType(TagValue) != (int)swDocumentTypes_e.swDocDRAWING)
            {
                configuration = (string)GetConfigurationName(GetActiveConfiguration(GetConfigurationManager(TagValue)));
            }

            string firstValue = (string)ReadProperty(GetText(LogWriter), TagValue, configuration);
            SetText(RecentFiles, firstValue);
            SetVisible(RecentFiles, GetLength(firstValue) > 0);

            string secondValue = (string)ReadProperty(GetText(TimeoutSeconds), TagValue, configuration);
            SetText(WindowLayout, secondValue);
            SetVisible(WindowLayout, GetLength(secondValue) > 0);

            // For example, three fields show CursorPosition and hide ClipboardData; four show
            // both.
            SetVisible(CursorPosition, fields.Length >= 3);
            SetVisible(ClipboardData, fields.Length >= 4);

            if (fields.Length >= 3)
            {
                SetText(ErrorMessage, fields[2]);
                string thirdName = (string)GetText(DraftBuffer);
                // A property is read only when its name box is non-empty. The label is shown only
                // if the value read is non-empty.
                if (GetLength(thirdName) > 0)
                {
                    SetText(ThirdCurrentLabel, ReadProperty(thirdName, TagValue, configuration));
                    SetVisible(ThirdCurrentLabel, GetLength(GetText(ThirdCurrentLabel)) > 0);
                }
            }

            if (fields.Length >= 4)
            {
                SetText(ActiveTab, fields[3]);
                string fourthName = (string)GetText(AutoSaveInterval);
                if (GetLength(fourthName) > 0)
                {
                    SetText(ValidationRules, ReadProperty(fourthName, TagValue, configuration));
                    SetVisible(ValidationRules, GetLength(GetText(ValidationRules)) > 0);
                }
            }
        }

        private void ExportProperties(object sender, EventArgs e)
        {
            if (GetApplication() == null)
            {
                return;
            }
            if (TagValue == null)
            {
                TagValue = (ModelDoc2)GetActiveDocument(CoreUtilities.ControlEnabler.SolidWorksApp);
            }
            // Over the 240 limit an unregistered copy gets a message, but writing still goes on
            // afterwards.
            if (!IsRegistered())
            {
                if (RowCount > 240 || IsGreater(GetValue(ShortcutMap), new decimal(240)))
                {
                    ShowMessage(GetString(2194), GetString(2242));
                }
            }

            string configuration = "";
            // Unlike LoadDocumentProperties, this checks that an active configuration exists
            // rather than checking the document type.
            if (IsRadioChecked(UserName) && GetActiveConfiguration(GetConfigurationManager(TagValue)) != null)
            {
                configuration = (string)GetConfigurationName(GetActiveConfiguration(GetConfigurationManager(TagValue)));
            }

            // LogWriter's name is written with MenuStrip's text (field 1), and TimeoutSeconds'
            // name with ButtonBar's text (field 0).
            bool firstSaved = WriteProperty(TagValue, configuration, GetText(LogWriter), GetText(MenuStrip));
            bool secondSaved = WriteProperty(TagValue, configuration, GetText(TimeoutSeconds), GetText(ButtonBar));
            bool thirdSaved = false;
            bool fourthSaved = false;
            // The optional third and fourth properties are written only when their row is visible
            // and their checkbox is checked.
            if (IsVisible(CursorPosition) && IsChecked(PreviewImage))
            {
                thirdSaved = WriteProperty(TagValue, configuration, GetText(DraftBuffer), GetText(ErrorMessage));
            }
            if (IsVisible(ClipboardData) && IsChecked(PrinterSettings))
            {
                fourthSaved = WriteProperty(TagValue, configuration, GetText(AutoSaveInterval), GetText(ActiveTab));
            }

            // For example, if the first, second and fourth writes succeed, savedCount is 3.
            int savedCount = 0;
            if (firstSaved)
            {
                savedCount++;
            }
            if (secondSaved)
            {
                savedCount++;
            }
            if (thirdSaved)
            {
                savedCount++;
            }
            if (fourthSaved)
            {
                savedCount++;
            }

            // Only the first two writes decide success. A failed optional write still lets the
            // form close, and it is only reflected in the count shown.
            if (firstSaved && secondSaved)
            {
                StatusMessage message = new StatusMessage((string)GetString(2254), (string)Concat(GetString(2266), savedCount.ToString(), GetString(2280)), 2);
                ShowStatus(message);
                CloseForm(this);
                return;
            }

            // Collects one message per failed required write. If both failed, both messages are
            // joined in order.
            string failed = "";
            if (!firstSaved)
            {
                failed = (string)Concat(failed, GetString(2292));
            }
            if (!secondSaved)
            {
                failed = (string)Concat(failed, GetString(2314));
            }
            ShowMessage(failed, GetString(2336));
        }
    }
}
