/*
 * Keeps a list box of file paths that users fill by dragging files or folders onto it and prune
 * with the Delete key, then passes that list to a progress dialog together with a slide exporter.
 * The constructor copies resource strings, settings flags and application-context values into
 * fields before BuildLayout and LoadSettings run, and the static constructor runs one shared
 * initialization before the class is first used. The list box is the shared state: the drag-drop
 * handlers add to it and the remove handlers delete from it. The folder button and form closing
 * each pass it, with listSettingsKey, to the settings manager. Almost every control, string, file
 * and interop call goes through a small static helper that casts an object argument to its
 * concrete type, so an argument of the wrong type throws InvalidCastException inside that helper.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FileDropTool
{
    partial class MainForm : Form
    {
        /// <summary>
        /// The resourceTextN fields hold strings looked up once in the constructor by integer id;
        /// they are typed object and must be cast back to string wherever they are used.
        /// </summary>
        private object resourceText1;

        private object resourceText2;

        private object resourceText3;

        private object resourceText4;

        private object resourceText5;

        private object resourceText6;

        private object resourceText7;

        /// <summary>
        /// Dispose checks components for null, so it may stay unset when the form has no component
        /// container.
        /// </summary>
        private object components;

        private object control1;

        private object control2;

        /// <summary>
        /// Holds the working list: OnListDragDrop and AddFile append paths to its Items,
        /// RemoveSelectedItems deletes from them, and the folder button and FormClosing pass the
        /// whole control to the settings manager.
        /// </summary>
        private object listBoxFiles;

        private object control3;

        private object control4;

        private object control5;

        internal object sharedState;

        private object control6;

        /// <summary>
        /// On each folder-button click this control becomes the parent of the progress dialog's
        /// ContentPanel.
        /// </summary>
        private object progressHost;

        private object control7;

        private object resourceText8;

        private object resourceText9;

        private object resourceText10;

        private object resourceText11;

        private object resourceText12;

        private object resourceText13;

        private object resourceText14;

        private object resourceText15;

        private object resourceText16;

        private object resourceText17;

        /// <summary>
        /// Passed with listBoxFiles both on folder click and on close, so both settings-manager
        /// calls use the same key.
        /// </summary>
        private object listSettingsKey;

        /// <summary>
        /// Its text form, "123" as set in the constructor, is the first argument to each new
        /// ProgressDialog.
        /// </summary>
        private int dialogId;

        /// <summary>
        /// Replaced by a new ProgressDialog on every folder-button click.
        /// </summary>
        private object progressDialog;

        /// <summary>
        /// Holds the SlideExporter created on each click and handed to the dialog run with
        /// SaveListedFile.
        /// </summary>
        private object control8;

        private object resourceText18;

        private object resourceText19;

        private object resourceText20;

        private object resourceText21;

        private object resourceText22;

        private object resourceText23;

        private object resourceText24;

        private object resourceText25;

        /// <summary>
        /// These text fields keep string forms of values read at construction; for the bool flags,
        /// bool.ToString gives "True" or "False". Like the bool fields below, they are snapshots
        /// and do not follow later changes in the store.
        /// </summary>
        private object autoAddAuthorText;

        private object autoSaveText;

        private object afterUpdateText;

        private object defaultCursorSetting;

        private object updateCheckText;

        private object autoAddNameText;

        private object autoAddValueText;

        private object templateText;

        private object promptOnSaveText;

        private object confirmDeleteText;

        private object recursiveScanText;

        /// <summary>
        /// Bool snapshots read from the settings store in the constructor; each getter is called
        /// again rather than parsed from the matching text field.
        /// </summary>
        private bool autoAddAuthor;

        private bool autoSave;

        private bool afterUpdate;

        private bool updateCheckEnabled;

        private bool updateCheck;

        private bool startupReady;

        private bool templateEnabled;

        private bool template;

        private bool promptOnSave;

        private bool confirmDelete;

        private bool recursiveScan;

        /// <summary>
        /// Values read from AppContextLib.AppContext in the constructor; appContextText and
        /// currentCountText keep the string forms of the current value and the count.
        /// </summary>
        private object appContextValue1;

        private object appContextValue2;

        private object appContextText;

        private object currentCountText;

        /// <summary>
        /// Fixed integers assigned in the constructor before BuildLayout runs.
        /// </summary>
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

        /// <summary>
        /// Start as empty strings, so code that compares or concatenates them finds a string, not
        /// null, before they are first set.
        /// </summary>
        internal object lastDroppedPath;

        internal object lastSelectedPath;

        internal object lastErrorText;

        /// <summary>
        /// This follows the standard dispose pattern. Components is disposed only on an explicit
        /// Dispose (disposing true) and only when it exists. base.Dispose always runs, which
        /// releases the form's handle and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        internal MainForm()
        {
            // All resource strings are fetched before BuildLayout is called.
            resourceText1 = GetResourceString(231248);
            resourceText2 = GetResourceString(231364);
            resourceText3 = GetResourceString(231712);
            resourceText4 = GetResourceString(231932);
            resourceText5 = GetResourceString(231960);
            resourceText6 = GetResourceString(231988);
            resourceText7 = GetResourceString(15400);
            resourceText8 = GetResourceString(143182);
            resourceText9 = GetResourceString(232016);
            resourceText10 = GetResourceString(232068);
            resourceText11 = GetResourceString(232224);
            resourceText12 = GetResourceString(232276);
            resourceText13 = GetResourceString(232304);
            resourceText14 = GetResourceString(232332);
            resourceText15 = GetResourceString(232360);
            resourceText16 = GetResourceString(232388);
            resourceText17 = GetResourceString(22900);
            listSettingsKey = GetResourceString(232480);
            dialogId = 123;
            resourceText18 = GetResourceString(31776);
            resourceText19 = GetResourceString(31790);
            resourceText20 = GetResourceString(31804);
            resourceText21 = GetResourceString(31818);
            resourceText22 = GetResourceString(31832);
            resourceText23 = GetResourceString(31846);
            resourceText24 = GetResourceString(31860);
            resourceText25 = GetResourceString(31874);

            // Each flag getter runs twice, once for the text here and once for the bool below, so
            // the two copies come from separate reads of the store.
            autoAddAuthorText = GetAutoAddAuthorFlag().ToString();
            autoSaveText = GetAutoSaveFlag().ToString();
            afterUpdateText = GetAfterUpdateFlag().ToString();
            defaultCursorSetting = GetDefaultCursor();
            updateCheckText = GetUpdateCheckFlag().ToString();
            autoAddNameText = GetAutoAddNameText();
            autoAddValueText = GetAutoAddValueText();
            templateText = GetTemplateFlag().ToString();
            promptOnSaveText = GetPromptOnSaveFlag().ToString();
            confirmDeleteText = GetConfirmDeleteFlag().ToString();
            recursiveScanText = GetRecursiveScanFlag().ToString();

            autoAddAuthor = GetAutoAddAuthorFlag();
            autoSave = GetAutoSaveFlag();
            afterUpdate = GetAfterUpdateFlag();
            updateCheckEnabled = GetUpdateCheckEnabled();
            updateCheck = GetUpdateCheckFlag();
            startupReady = GetStartupReadyFlag();
            templateEnabled = GetTemplateEnabledFlag();
            template = GetTemplateFlag();
            promptOnSave = GetPromptOnSaveFlag();
            confirmDelete = GetConfirmDeleteFlag();
            recursiveScan = GetRecursiveScanFlag();

            appContextValue1 = AppContextLib.AppContext.PrimaryValue;
            appContextValue2 = AppContextLib.AppContext.SecondaryValue;
            appContextText = AppContextLib.AppContext.CurrentValue.ToString();
            currentCountText = GetCurrentCount().ToString();

            // The same number can appear under different fields: layoutValue2 and layoutValue6 are
            // both 20.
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

            lastDroppedPath = "";
            lastSelectedPath = "";
            lastErrorText = "";

            // BuildLayout runs only after every field above is assigned, and LoadSettings runs
            // only after layout has finished.
            BuildLayout(this);
            LoadSettings();
        }

        /// <summary>
        /// Each click repeats the full sequence: it hands the list to the settings manager and
        /// creates a new dialog. It then moves the dialog's panel into progressHost, creates a new
        /// exporter and starts the dialog run.
        /// </summary>
        internal void OnFolderButtonClick(object sender, System.EventArgs e)
        {
            // The int returned by SetListBoxItems is discarded.
            InvokeFileOperation(listBoxFiles, listSettingsKey, true);
            // FindForm on a Form returns the form itself, so the dialog's parent is this form.
            progressDialog = new AuthorPanelTools.ProgressDialog(dialogId.ToString(), (System.Windows.Forms.Form)GetParentForm(this));
            // Setting Parent moves the ContentPanel out of the dialog's own control tree and into
            // progressHost.
            SetParentControl(((AuthorPanelTools.ProgressDialog)progressDialog).ContentPanel, progressHost);
            // The list's files go to the panel, which runs SaveListedFile on each with a new log.
            HandListToPanel();
            control8 = new PptExport.SlideExporter();
            // InvokeDialogStep casts sender to Button, so this handler only works when a Button
            // raises it; the final null means no ActionCallback is passed.
            InvokeDialogStep(progressDialog, control8, sender, new AuthorPanelTools.ProgressDialog.ActionKind(SaveListedFile), null);
        }

        /// <summary>
        /// The form closes in every case: the bool returned by the settings manager is ignored and
        /// e.Cancel is never set.
        /// </summary>
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ConfirmClose(listBoxFiles, listSettingsKey);
        }

        private void RemoveSelectedItems(object sender, EventArgs e)
        {
            if (GetSelectedCount(GetSelectedItems(listBoxFiles)) <= 0)
            {
                return;
            }
            // Items are removed from the last selected position down to index 0. Removing an item
            // also drops it from the live SelectedItems collection, which is fetched again on each
            // pass. With three selected items the loop reads positions 2, 1 and 0, and each is
            // still valid after the previous removal.
            int count = GetSelectedCount(GetSelectedItems(listBoxFiles));
            for (int remaining = count; remaining > 0; remaining--)
            {
                object item = GetSelectedItemAt(GetSelectedItems(listBoxFiles), remaining - 1);
                // ObjectCollection.Remove deletes the first item equal to the given object, so if
                // the same path is listed twice, the earlier copy is the one removed.
                RemoveListItem(GetListItems(listBoxFiles), item);
            }
        }

        private void OnListKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyCode carries no modifier bits, so Shift+Delete or Ctrl+Delete also remove the
            // selection. Passing null sender and args is fine because RemoveSelectedItems uses
            // neither.
            if (GetKeyCode(e) == System.Windows.Forms.Keys.Delete)
            {
                RemoveSelectedItems(null, null);
            }
        }

        private void OnListDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The false argument turns off auto-conversion, so only data already offered in the
            // FileDrop format gets an effect and the hand cursor.
            if (HasFileDropData(GetDragData(e), System.Windows.Forms.DataFormats.FileDrop, false))
            {
                SetDragEffect(e, System.Windows.Forms.DragDropEffects.All);
                SetCursor(this, GetHandCursor());
            }
        }

        private void OnListDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Puts back the default cursor that OnListDragEnter replaced with the hand cursor.
            SetCursor(this, GetDefaultCursorValue());
            // FileDrop data is a string array of full paths; the cast relies on OnListDragEnter
            // having accepted only drags that carry that format.
            string[] paths = (string[])GetDataAsString(GetDragData(e), System.Windows.Forms.DataFormats.FileDrop);
            for (int i = 0; i < paths.Length; i++)
            {
                string path = paths[i];
                // Each path is a file, a directory or neither; a path that is neither, for example
                // one removed after the drag began, is skipped.
                if (FileExists(path))
                {
                    AddFile(path);
                }
                else if (DirectoryExists(path))
                {
                    System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(path);
                    // DirectoryInfo.GetFiles with a pattern searches only the top directory, so
                    // files in subfolders are not added, and each match still goes through
                    // AddFile's checks.
                    System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFilesInDirectory(directory, GetResourceString(232528));
                    for (int j = 0; j < files.Length; j++)
                    {
                        AddFile((string)GetFullName(files[j]));
                    }
                }
            }
        }

        /// <summary>
        /// A path is listed only if it passes three checks: it must contain the resource substring,
        /// have a dot, and have a lowercased suffix equal to the resource extension. Example:
        /// "C:\work\Part.ABC" yields the suffix ".ABC", which is lowered to ".abc" and compared
        /// with ==. There is no duplicate check, so dropping the same file twice lists it twice.
        /// </summary>
        private void AddFile(string path)
        {
            // IndexOf returns -1 when the substring is absent, and such paths are rejected before
            // any extension handling.
            if (IndexOfText(path, GetResourceString(31888)) == -1)
            {
                return;
            }
            // When the file name has no dot, the last dot may be in a folder name: "C:\v1.2\file"
            // yields the suffix ".2\file", which goes to the same comparison.
            int dotIndex = LastIndexOfChar(path, '.');
            if (dotIndex == -1)
            {
                return;
            }
            // Lowering the suffix makes the match case-insensitive for the path only; IsTextEqual
            // is an exact, ordinal == against the resource string as stored.
            string extension = (string)ToLowerText(SubstringFrom(path, dotIndex));
            if (IsTextEqual(extension, GetResourceString(232510)))
            {
                AddListItem(GetListItems(listBoxFiles), path);
            }
        }

        /// <summary>
        /// The static constructor runs once, before the first instance is created or any static
        /// member is used, so InitializeSharedState runs before every helper below.
        /// </summary>
        static MainForm()
        {
            InitializeSharedState();
        }
        /// <summary>
        /// Each helper below casts its object arguments to concrete types and forwards a single
        /// call. A wrong type throws InvalidCastException, and a null argument throws
        /// NullReferenceException once a member is used on it.
        /// </summary>
        internal static void DisposeObject(object c)
        {
            ((System.IDisposable)c).Dispose();
        }
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        /// <summary>
        /// Makes the same SuspendLayout call as SuspendControlLayout.
        /// </summary>
        internal static void BeginControlUpdate(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d)
        {
            ((System.Windows.Forms.Control)c).Anchor = d;
        }
        internal static void SetBackColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }
        internal static void SetFlatStyle(object c, System.Windows.Forms.FlatStyle d)
        {
            ((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
        }
        internal static void SetFont(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;
        }
        internal static void SetImageAlign(object c, System.Drawing.ContentAlignment d)
        {
            ((System.Windows.Forms.ButtonBase)c).ImageAlign = d;
        }
        internal static void SetLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.Control)c).Location = d;
        }
        /// <summary>
        /// Looks up a string by integer id through Resources.ResourceLookup and returns it as
        /// object.
        /// </summary>
        internal static object GetResourceString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }
        internal static void SetControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        internal static void SetSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Control)c).Size = d;
        }
        internal static void SetTabIndex(object c, int d)
        {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }
        internal static void SetText(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }
        internal static void AddClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }
        internal static void SetForeColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).ForeColor = d;
        }
        internal static void SetAllowDrop(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).AllowDrop = d;
        }
        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((System.Windows.Forms.ListControl)c).FormattingEnabled = d;
        }
        internal static void SetItemHeight(object c, int d)
        {
            ((System.Windows.Forms.ListBox)c).ItemHeight = d;
        }
        internal static void AddDragDropHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).DragDrop += (System.Windows.Forms.DragEventHandler)d;
        }
        internal static void AddDragEnterHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).DragEnter += (System.Windows.Forms.DragEventHandler)d;
        }
        internal static void AddKeyDownHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).KeyDown += (System.Windows.Forms.KeyEventHandler)d;
        }
        internal static void SetAutoSize(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).AutoSize = d;
        }
        /// <summary>
        /// GetControlsOf and GetFormControls return the same Controls collection, which AddControl
        /// takes as its first argument.
        /// </summary>
        internal static object GetControlsOf(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }
        internal static void AddControl(object c, object d)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }
        internal static void SetDock(object c, System.Windows.Forms.DockStyle d)
        {
            ((System.Windows.Forms.Control)c).Dock = d;
        }
        internal static void SetVisible(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).Visible = d;
        }
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }
        internal static void SetClientSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }
        internal static object GetFormControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }
        internal static void SetKeyPreview(object c, bool d)
        {
            ((System.Windows.Forms.Form)c).KeyPreview = d;
        }
        internal static void SetFormControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        internal static void SetShowIcon(object c, bool d)
        {
            ((System.Windows.Forms.Form)c).ShowIcon = d;
        }
        internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d)
        {
            ((System.Windows.Forms.Form)c).StartPosition = d;
        }
        internal static void AddFormClosingHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).FormClosing += (System.Windows.Forms.FormClosingEventHandler)d;
        }
        internal static void AddLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }
        /// <summary>
        /// A true argument makes ResumeLayout carry out any pending layout at once;
        /// ResumeDeferredLayout makes the identical call.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }
        internal static void PerformControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }
        internal static void ResumeDeferredLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }
        /// <summary>
        /// Each settings getter forwards to Factories.SettingsStore2, either calling a method or
        /// reading a member directly. The value is read on every call and not cached here.
        /// </summary>
        internal static bool GetAutoAddAuthorFlag()
        {
            return Factories.SettingsStore2.GetAutoAddAuthor();
        }
        internal static bool GetAutoSaveFlag()
        {
            return Factories.SettingsStore2.GetAutoSave();
        }
        internal static bool GetAfterUpdateFlag()
        {
            return Factories.SettingsStore2.bAfterUpdate;
        }
        internal static object GetDefaultCursor()
        {
            return Factories.SettingsStore2.GetDefaultCursor();
        }
        internal static bool GetUpdateCheckFlag()
        {
            return Factories.SettingsStore2.GetUpdateCheck();
        }
        internal static object GetAutoAddNameText()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }
        internal static object GetAutoAddValueText()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }
        internal static bool GetTemplateFlag()
        {
            return Factories.SettingsStore2.GetTemplate();
        }
        internal static bool GetPromptOnSaveFlag()
        {
            return Factories.SettingsStore2.GetPromptOnSave();
        }
        internal static bool GetConfirmDeleteFlag()
        {
            return Factories.SettingsStore2.GetConfirmDelete();
        }
        internal static bool GetRecursiveScanFlag()
        {
            return Factories.SettingsStore2.GetRecursiveScan();
        }
        internal static bool GetUpdateCheckEnabled()
        {
            return Factories.SettingsStore2.GetUpdateCheckEnabled();
        }
        internal static bool GetStartupReadyFlag()
        {
            return Factories.SettingsStore2.GetStartupReady();
        }
        internal static bool GetTemplateEnabledFlag()
        {
            return Factories.SettingsStore2.GetTemplateEnabled();
        }
        internal static int GetCurrentCount()
        {
            return AppContextLib.AppContext.GetCount();
        }
        internal static void SetEnabled(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).Enabled = d;
        }
        internal static void SetDialogResult(object c, System.Windows.Forms.DialogResult d)
        {
            ((System.Windows.Forms.Button)c).DialogResult = d;
        }
        /// <summary>
        /// Returns SettingsManager.SetListBoxItems for the list box, the key and the flag.
        /// </summary>
        internal static int InvokeFileOperation(object c, object d, bool e)
        {
            return SettingsStore.SettingsManager.SetListBoxItems(c, d, e);
        }
        internal static object GetParentForm(object c)
        {
            return ((System.Windows.Forms.Control)c).FindForm();
        }
        internal static void SetParentControl(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Parent = (System.Windows.Forms.Control)d;
        }
        /// <summary>
        /// Returns BuildListBoxText's result for the list box and key; the closing handler ignores
        /// that result.
        /// </summary>
        internal static bool ConfirmClose(object c, object d)
        {
            return SettingsStore.SettingsManager.BuildListBoxText(c, d);
        }
        internal static object GetSelectedItems(object c)
        {
            return ((System.Windows.Forms.ListBox)c).SelectedItems;
        }
        /// <summary>
        /// This is the live selected collection, so its Count drops as selected items are removed
        /// from the list.
        /// </summary>
        internal static int GetSelectedCount(object c)
        {
            return ((System.Windows.Forms.ListBox.SelectedObjectCollection)c).Count;
        }
        internal static object GetSelectedItemAt(object c, int d)
        {
            return ((System.Windows.Forms.ListBox.SelectedObjectCollection)c)[d];
        }
        internal static object GetListItems(object c)
        {
            return ((System.Windows.Forms.ListBox)c).Items;
        }
        internal static void RemoveListItem(object c, object d)
        {
            ((System.Windows.Forms.ListBox.ObjectCollection)c).Remove(d);
        }
        internal static System.Windows.Forms.Keys GetKeyCode(object c)
        {
            return ((System.Windows.Forms.KeyEventArgs)c).KeyCode;
        }
        internal static void ClearListItems(object c)
        {
            ((System.Windows.Forms.ListBox.ObjectCollection)c).Clear();
        }
        internal static object GetDragData(object c)
        {
            return ((System.Windows.Forms.DragEventArgs)c).Data;
        }
        internal static bool HasFileDropData(object c, object d, bool e)
        {
            return ((System.Windows.Forms.IDataObject)c).GetDataPresent((string)d, e);
        }
        internal static void SetDragEffect(object c, System.Windows.Forms.DragDropEffects d)
        {
            ((System.Windows.Forms.DragEventArgs)c).Effect = d;
        }
        internal static object GetHandCursor()
        {
            return System.Windows.Forms.Cursors.Hand;
        }
        internal static void SetCursor(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Cursor = (System.Windows.Forms.Cursor)d;
        }
        internal static object GetDefaultCursorValue()
        {
            return System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// For FileDrop, GetData returns a string array, not a single string, and callers cast it
        /// to that.
        /// </summary>
        internal static object GetDataAsString(object c, object d)
        {
            return ((System.Windows.Forms.IDataObject)c).GetData((string)d);
        }
        /// <summary>
        /// File.Exists returns false instead of throwing for null or invalid paths and for
        /// directories, which is why the drop handler checks directories separately.
        /// </summary>
        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string)c);
        }
        internal static bool DirectoryExists(object c)
        {
            return System.IO.Directory.Exists((string)c);
        }
        internal static object GetFilesInDirectory(object c, object d)
        {
            return ((System.IO.DirectoryInfo)c).GetFiles((string)d);
        }
        internal static object GetFullName(object c)
        {
            return ((System.IO.FileSystemInfo)c).FullName;
        }
        /// <summary>
        /// Returns -1 when the substring is absent; string.IndexOf(string) compares using the
        /// current culture.
        /// </summary>
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }
        internal static int LastIndexOfChar(object c, char d)
        {
            return ((string)c).LastIndexOf(d);
        }
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }
        /// <summary>
        /// ToLower applies the current culture's casing rules.
        /// </summary>
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }
        /// <summary>
        /// String == and != compare ordinally and are case-sensitive; two nulls are equal.
        /// </summary>
        internal static bool IsNotEqualText(object c, object d)
        {
            return (string)c != (string)d;
        }
        internal static int AddListItem(object c, object d)
        {
            return ((System.Windows.Forms.ListBox.ObjectCollection)c).Add(d);
        }
        /// <summary>
        /// GetListEnumerator, MoveNextItem and GetCurrentItem work as a set: MoveNext must return
        /// true before Current is read.
        /// </summary>
        internal static object GetListEnumerator(object c)
        {
            return ((System.Windows.Forms.ListBox.ObjectCollection)c).GetEnumerator();
        }
        internal static object GetCurrentItem(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }
        /// <summary>
        /// FileSystemInfo.Exists can be cached from an earlier refresh instead of checking the disk
        /// again.
        /// </summary>
        internal static bool FileSystemExists(object c)
        {
            return ((System.IO.FileSystemInfo)c).Exists;
        }
        internal static object GetFileSystemName(object c)
        {
            return ((System.IO.FileSystemInfo)c).Name;
        }
        internal static bool MoveNextItem(object c)
        {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }
        internal static object GetListItemAt(object c, int d)
        {
            return ((System.Windows.Forms.ListBox.ObjectCollection)c)[d];
        }
        internal static object GetControlText(object c)
        {
            return ((System.Windows.Forms.Control)c).Text;
        }
        internal static bool IsTextEqual(object c, object d)
        {
            return (string)c == (string)d;
        }
        internal static int GetListCount(object c)
        {
            return ((System.Windows.Forms.ListBox.ObjectCollection)c).Count;
        }
        internal static void ReleaseComObject(object c)
        {
            ErrorReporting.ErrorLogger.ReleaseComObject(c);
        }
        /// <summary>
        /// Casts each argument and starts the dialog's Run with the exporter, the clicked Button,
        /// the action and an optional callback; a null callback is passed on as null.
        /// </summary>
        internal static void InvokeDialogStep(object c, object d, object e, object o, object action)
        {
            ((AuthorPanelTools.ProgressDialog)c).Run((PptExport.SlideExporter)d, (System.Windows.Forms.Button)e, (AuthorPanelTools.ProgressDialog.ActionKind)o, (AuthorPanelTools.ProgressDialog.ActionCallback)action);
        }
        /// <summary>
        /// Appends d to the exporter as a new row.
        /// </summary>
        internal static void SetDialogTitle(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendNewRow((string)d);
        }
        /// <summary>
        /// Returns the document helper's lookup result for c and d.
        /// </summary>
        internal static object InvokeSharedCall(object c, object d)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(c, d);
        }
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }
        /// <summary>
        /// Returns SessionCloser.CanCloseSession().
        /// </summary>
        internal static bool IsSaveSupported()
        {
            return Flags.SessionCloser.CanCloseSession();
        }
        /// <summary>
        /// Casts c to the IModelDoc2 interop interface and calls its Save.
        /// </summary>
        internal static void SaveModelDocument(object c)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)c).Save();
        }
        internal static object InvokeSharedFlagCall(object c, bool d, bool e)
        {
            return ValueComparison.TextFileHelper.FormatTextWithFlags(c, d, e);
        }
        /// <summary>
        /// Appends d to the exporter's body.
        /// </summary>
        internal static void SetDocumentName(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendToBody((string)d);
        }
        internal static object GetSharedState()
        {
            return BinderServices.SolidWorksSessionManager.GetSharedState();
        }
        internal static object GetExceptionMessage(object c)
        {
            return ((System.Exception)c).Message;
        }
        /// <summary>
        /// string.Concat treats a null part as empty, so a null second part still returns the first
        /// part.
        /// </summary>
        internal static object ConcatText(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }
        /// <summary>
        /// Called only from the static constructor above, so it runs once per application domain.
        /// </summary>
        internal static void InitializeSharedState()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
