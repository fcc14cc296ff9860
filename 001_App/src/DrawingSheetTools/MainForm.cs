/*
 * Keeps a list of file paths and a group of option controls for a toolbar tool, and hosts a
 * toolbar form's panels inside this window. Paths come in from a file dialog, a folder browser or
 * drag-and-drop onto the list, and every one passes through AddFile, which filters by extension
 * and keeps one entry per path without its extension. The constructor caches string-table texts
 * and flags read from AppStorage.UserDataStore before InitializeComponent runs. On Load, saved
 * option states and list items are restored under two string-table keys, and the ToolbarForm is
 * created and wired in. On closing, the same keys are used to store them again. Most of the lower
 * half is one-line static wrappers that cast an object argument to a WinForms, IO or SolidWorks
 * type and make a single call.
 */
using Microsoft.CSharp.RuntimeBinder;
using swtoolbar.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrawingSheetTools
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Holds a dynamic call site whose delegate converts an object to a SolidWorks Sheet. Its
        /// static constructor runs before the first access to SheetSite, so the embedded resource
        /// loader is initialized before the site is used.
        /// </summary>
        private static class SheetCallSiteCache
        {
            /// <summary>
            /// The site is typed as CallSite&lt;Func&lt;CallSite, object, Sheet&gt;&gt;, so
            /// invoking its Target returns a strongly typed Sheet from a dynamic value.
            /// </summary>
            public static CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.Sheet>> SheetSite;

            /// <summary>
            /// Runs once per AppDomain, the first time the class is touched, and only delegates to
            /// Initialize.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SheetCallSiteCache()
            {
                Initialize();
            }

            /// <summary>
            /// Can also be called directly; each call goes through to
            /// EmbeddedResourceLoader.EnsureInitialized again.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Initialize()
            {
                EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Same pattern as SheetCallSiteCache, but with one site converting to string[] and one
        /// converting to Sheet. The static constructor likewise runs the loader initialization
        /// before either field is first read.
        /// </summary>
        private static class StringCallSiteCache
        {
            /// <summary>
            /// Target converts a dynamic value to string[], which allows foreach and indexing
            /// without casts at the call point.
            /// </summary>
            public static CallSite<Func<CallSite, object, string[]>> StringArraySite;

            public static CallSite<Func<CallSite, object, SolidWorks.Interop.sldworks.Sheet>> SheetSite;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static StringCallSiteCache()
            {
                Initialize();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Initialize()
            {
                EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// text1 to text57 each receive one string-table entry by numeric id in the constructor and
        /// are stored as object, so readers have to cast them to string.
        /// </summary>
        private object text1;

        private object text2;

        private object text3;

        private object text4;

        private object text5;

        private object text6;

        private object text7;

        private object text8;

        private object text9;

        private object text10;

        private object text11;

        private object text12;

        private object text13;

        private object text14;

        private object text15;

        private object text16;

        private object text17;

        private object text18;

        private object text19;

        /// <summary>
        /// Typed as object, so Dispose passes it through DisposeObject, which casts it to
        /// IDisposable.
        /// </summary>
        private object components;

        private object control1;

        private object control2;

        private object optionControl1;

        /// <summary>
        /// The list box that AddFile, the remove handler and the drag handlers operate on.
        /// OnMainFormLoad fills it from settings and OnMainFormClosing stores it again. Its items
        /// are path strings.
        /// </summary>
        private object fileListBox;

        private object control3;

        private object control4;

        private object optionControl2;

        private object optionControl3;

        private object control5;

        internal object SheetCount;

        private object optionControl4;

        private object optionControl6;

        /// <summary>
        /// Handed to the ToolbarForm's ShapesTarget at the end of OnMainFormLoad.
        /// </summary>
        private object shapesTarget;

        private object control6;

        private object control7;

        private object control8;

        private object addFilesButton;

        private object removeSelectedButton;

        private object addFolderLink;

        private object optionsPanel;

        private object filePanel;

        private object control14;

        private object control15;

        /// <summary>
        /// Becomes the parent of the ToolbarForm's PresentationHost in OnMainFormLoad, which moves
        /// that host control into this form.
        /// </summary>
        private object presentationParent;

        private object optionControl5;

        private object control16;

        private object control17;

        private object text20;

        private object text21;

        private object text22;

        private object text23;

        private object text24;

        private object text25;

        private object text26;

        private object text27;

        private object text28;

        private object text29;

        private object text30;

        private object text31;

        private object text32;

        private object text33;

        private object text34;

        private object text35;

        private object text36;

        private object text37;

        private object text38;

        private object text39;

        private object text40;

        private object text41;

        private object text42;

        private object text43;

        private object text44;

        private object text45;

        private object text46;

        private object text47;

        /// <summary>
        /// Set to true at the start of OnMainFormLoad and back to false at its end, so it reads
        /// true only while saved state is being restored and the toolbar is being wired.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// String-table key for the six option controls. OnMainFormLoad uses it to restore them and
        /// OnMainFormClosing uses it to store them, so changing it separates new saves from older
        /// ones.
        /// </summary>
        private object optionsSettingKey;

        /// <summary>
        /// String-table key for the list box contents, used in the same load/close pairing as
        /// optionsSettingKey.
        /// </summary>
        private object fileListSettingKey;

        /// <summary>
        /// Set to 3 in the constructor and passed as the string "3" to the ToolbarForm constructor.
        /// </summary>
        private int toolbarId;

        /// <summary>
        /// Null until OnMainFormLoad creates the ToolbarForm. The handlers that cast it
        /// (OnItemsAction47Click, OnItemsAction62Click) therefore rely on Load having run.
        /// </summary>
        private object toolbarForm;

        private object control18;

        private object text48;

        private object text49;

        private object text50;

        private object text51;

        private object text52;

        private object text53;

        private object text54;

        private object text55;

        /// <summary>
        /// Text copies of the store flags, produced with bool.ToString, so each holds "True" or
        /// "False".
        /// </summary>
        private object partActiveText;

        private object drawingActiveText;

        private object afterUpdateText;

        private object sheetSetting;

        private object sheetUpdateText;

        private object autoAddAuthorName;

        private object autoAddAuthorValue;

        private object autoAddAuthorText;

        private object sheetDetailText;

        private object sheetScaleText;

        private object sheetCheckText;

        /// <summary>
        /// Bool copies of the same store flags. The constructor reads the store again for each one
        /// instead of parsing the text fields.
        /// </summary>
        private bool partActive;

        private bool drawingActive;

        private bool afterUpdateEnabled;

        private bool drawingOpenEnabled;

        private bool sheetUpdateEnabled;

        private bool rebuildEnabled;

        private bool partModeEnabled;

        private bool autoAddAuthorEnabled;

        private bool sheetDetailEnabled;

        private bool sheetScaleEnabled;

        private bool sheetCheckEnabled;

        /// <summary>
        /// Copied from static members of SwToolbarApp.ToolbarForm in the constructor;
        /// scaleFactorText and documentTypeText are ToString results of those values.
        /// </summary>
        private object resourceLabel;

        private object emptyValue;

        private object scaleFactorText;

        private object documentTypeText;

        /// <summary>
        /// Fixed integers assigned in the constructor. code20 and code20Alt both get 20.
        /// </summary>
        private int code10;

        private int code20;

        private int code11;

        private int code12;

        private int code13;

        private int code20Alt;

        private int code30;

        private int code31;

        private int code50;

        private int code60;

        private int code70;

        /// <summary>
        /// Never assigned in this class, so it stays null unless other code sets it.
        /// FindClosestRecord returns null for a null list.
        /// </summary>
        private List<Telemetry.SampleRecord> sampleRecords;

        /// <summary>
        /// Of these flags, only optionFlag1, optionFlag5 and optionFlag6 are set (to true) in the
        /// constructor; the others keep the default false.
        /// </summary>
        private bool optionFlag1;

        private bool optionFlag2;

        private bool optionFlag3;

        private bool optionFlag4;

        private object currentText;

        private bool optionFlag5;

        private bool optionFlag6;

        private object text56;

        private object text57;

        /// <summary>
        /// Created in the constructor as a ModelDocumentHelpers.DocumentHelper. InvokeSheetCreate
        /// expects that type as its first argument.
        /// </summary>
        private object sheetViewSelector;

        /// <summary>
        /// Follows the standard Form pattern: owned components are disposed only when called with
        /// disposing true, and base.Dispose always runs so the window handle and child controls are
        /// released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order matters here. Settings initialization runs first, then every field is filled
        /// from the string table, UserDataStore and ToolbarForm statics, and InitializeComponent
        /// runs last, so all these fields already hold values when the controls are built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            // Runs before any string-table lookup, so it is the first call the form makes when it
            // is constructed.
            InitializeSettings();
            // Each GetResourceObject call looks up one id in StringResources.StringTable and
            // stores the string result as an object.
            text1 = GetResourceObject(161666);
            text2 = GetResourceObject(161758);
            text3 = GetResourceObject(161850);
            text4 = GetResourceObject(161942);
            text5 = GetResourceObject(162034);
            text6 = GetResourceObject(162126);
            text7 = GetResourceObject(162218);
            text8 = GetResourceObject(162310);
            text9 = GetResourceObject(162402);
            text10 = GetResourceObject(87608);
            text11 = GetResourceObject(162494);
            text12 = GetResourceObject(162546);
            text13 = GetResourceObject(162766);
            text14 = GetResourceObject(162882);
            text15 = GetResourceObject(128508);
            text16 = GetResourceObject(128536);
            text17 = GetResourceObject(128564);
            text18 = GetResourceObject(162974);
            text19 = GetResourceObject(103354);
            text20 = GetResourceObject(68682);
            text21 = GetResourceObject(68862);
            text22 = GetResourceObject(163066);
            text23 = GetResourceObject(163710);
            text24 = GetResourceObject(164186);
            text25 = GetResourceObject(164622);
            text26 = GetResourceObject(164866);
            text27 = GetResourceObject(164958);
            text28 = GetResourceObject(89698);
            text29 = GetResourceObject(164986);
            text30 = GetResourceObject(165038);
            text31 = GetResourceObject(65382);
            text32 = GetResourceObject(68654);
            text33 = GetResourceObject(165106);
            text34 = GetResourceObject(165262);
            text35 = GetResourceObject(37532);
            text36 = GetResourceObject(165354);
            text37 = GetResourceObject(106648);
            text38 = GetResourceObject(165470);
            text39 = GetResourceObject(165754);
            text40 = GetResourceObject(165846);
            text41 = GetResourceObject(165938);
            text42 = GetResourceObject(166030);
            text43 = GetResourceObject(166162);
            text44 = GetResourceObject(166598);
            text45 = GetResourceObject(166922);
            text46 = GetResourceObject(167246);
            text47 = GetResourceObject(128964);
            // These two strings are the settings keys used on load and close.
            optionsSettingKey = GetResourceObject(167338);
            fileListSettingKey = GetResourceObject(167380);
            // Later turned into the string "3" in OnMainFormLoad.
            toolbarId = 3;
            text48 = GetResourceObject(23522);
            text49 = GetResourceObject(23536);
            text50 = GetResourceObject(23550);
            text51 = GetResourceObject(23564);
            text52 = GetResourceObject(23578);
            text53 = GetResourceObject(23592);
            text54 = GetResourceObject(23606);
            text55 = GetResourceObject(23620);
            // bool.ToString yields "True" or "False", so these fields hold a text snapshot of each
            // flag taken at construction.
            partActiveText = IsPartActive().ToString();
            drawingActiveText = IsDrawingActive().ToString();
            afterUpdateText = IsAfterUpdateEnabled().ToString();
            sheetSetting = GetSheetSetting();
            sheetUpdateText = IsSheetUpdateEnabled().ToString();
            autoAddAuthorName = GetAutoAddAuthorName();
            autoAddAuthorValue = GetAutoAddAuthorValue();
            autoAddAuthorText = IsAutoAddAuthorEnabled().ToString();
            sheetDetailText = IsSheetDetailEnabled().ToString();
            sheetScaleText = IsSheetScaleEnabled().ToString();
            sheetCheckText = IsSheetCheckEnabled().ToString();
            // The same flags read again into bool fields. The text and bool copies come from
            // separate reads of UserDataStore.
            partActive = IsPartActive();
            drawingActive = IsDrawingActive();
            afterUpdateEnabled = IsAfterUpdateEnabled();
            drawingOpenEnabled = IsDrawingOpenEnabled();
            sheetUpdateEnabled = IsSheetUpdateEnabled();
            rebuildEnabled = IsRebuildEnabled();
            partModeEnabled = IsPartModeEnabled();
            autoAddAuthorEnabled = IsAutoAddAuthorEnabled();
            sheetDetailEnabled = IsSheetDetailEnabled();
            sheetScaleEnabled = IsSheetScaleEnabled();
            sheetCheckEnabled = IsSheetCheckEnabled();
            // Reads static state on SwToolbarApp.ToolbarForm, so that class must already be in a
            // usable state when this form is constructed.
            resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
            emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
            // ScaleFactor and the document-type value are turned into text here, with the current
            // culture's formatting for the value's type.
            scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
            // GetDocumentType returns ToolbarForm.GetStartupValue(), an int, which is stored as
            // its decimal text.
            documentTypeText = GetDocumentType().ToString();
            // Fixed integers with no further processing in this constructor.
            code10 = 10;
            code20 = 20;
            code11 = 11;
            code12 = 12;
            code13 = 13;
            code20Alt = 20;
            code30 = 30;
            code31 = 31;
            code50 = 50;
            code60 = 60;
            code70 = 70;
            // Only three of the six option flags are set explicitly; the rest stay false.
            optionFlag1 = true;
            // Starts as the empty string rather than null.
            currentText = "";
            optionFlag5 = true;
            optionFlag6 = true;
            text56 = GetResourceObject(167412);
            text57 = GetResourceObject(167422);
            // One DocumentHelper instance is created for each form and kept for the form's
            // lifetime.
            sheetViewSelector = new ModelDocumentHelpers.DocumentHelper();
            // Runs after every assignment above, so each field is already set when the controls
            // are created.
            InitializeComponent();
        }

        /// <summary>
        /// Wired as the Load handler. It restores the option controls and file list from settings,
        /// creates the ToolbarForm for id "3" and moves its presentation host into this window.
        /// isLoading brackets the whole sequence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnMainFormLoad(object sender, EventArgs e)
        {
            // Raised before any restore, so code that checks isLoading can tell restored changes
            // from user edits.
            isLoading = true;
            // Any exception thrown while reading the settings or assigning the static field is
            // swallowed, so the rest of the load still runs and the static field keeps its
            // previous value.
            try
            {
                // Copies the RepTemplate_IgnoreKeys setting from Settings.Default into a static
                // field of SolidWorksNotes.NoteItem, where it is shared by every reader of that
                // class.
                SolidWorksNotes.NoteItem.iaKgAqgHtad = GetRepTemplateIgnoreKeys(GetSettingsDefault());
            }
            catch
            {
            }
            // Passes the six option controls from GetOptionControls and optionsSettingKey to the
            // settings manager; the return value is ignored.
            InvokeSettingsCall(GetOptionControls(), optionsSettingKey);
            // Refreshes the file list from settings stored under fileListSettingKey, with the flag
            // set to true.
            InvokeSettingsCallWithFlag(fileListBox, fileListSettingKey, true);
            // FindForm walks up the parent chain until it reaches a Form. Called on this form
            // itself, it returns this form, which becomes the owner argument of the ToolbarForm.
            toolbarForm = new SwToolbarForms.ToolbarForm(toolbarId.ToString(), (Form)GetFormOfControl(this));
            // Setting Parent removes PresentationHost from its previous container and adds it to
            // presentationParent's Controls.
            SetControlParent(((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost, presentationParent);
            // Makes the toolbar's right panel visible after the host has been moved.
            SetControlVisible(((SwToolbarForms.ToolbarForm)toolbarForm).RightPanel, true);
            ((SwToolbarForms.ToolbarForm)toolbarForm).ShapesTarget = shapesTarget;
            // Not reached if one of the calls after the try block throws, in which case isLoading
            // stays true.
            isLoading = false;
        }

        /// <summary>
        /// Wired as FormClosing. It stores the option controls and the file list under the same
        /// keys OnMainFormLoad reads from. It never sets e.Cancel, so closing always goes ahead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMainFormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses a freshly built array of the same six controls as the load step, under
            // optionsSettingKey.
            InvokeHasDialogState(GetOptionControls(), optionsSettingKey);
            // Stores the list box contents under fileListSettingKey; the bool result is ignored.
            InvokeSetDialogState(fileListBox, fileListSettingKey);
        }

        /// <summary>
        /// Builds a new six-element array each time it is called. Load and close both use it, so
        /// both see the same controls in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Control[] GetOptionControls()
        {
            // A field holding a non-Control object would make the cast below throw
            // InvalidCastException; a null field stays null in the array.
            Control[] controls = new Control[6];
            controls[0] = (Control)optionControl1;
            controls[1] = (Control)optionControl2;
            controls[2] = (Control)optionControl3;
            controls[3] = (Control)optionControl4;
            controls[4] = (Control)optionControl5;
            controls[5] = (Control)optionControl6;
            return controls;
        }

        /// <summary>
        /// Each button handler forwards a fixed number to ShowActionDialog and discards the result.
        /// Only the number differs between these handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAction18Click(object sender, EventArgs e)
        {
            ShowActionDialog(18);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAction13Click(object sender, EventArgs e)
        {
            ShowActionDialog(13);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAction16Click(object sender, EventArgs e)
        {
            ShowActionDialog(16);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAction19Click(object sender, EventArgs e)
        {
            ShowActionDialog(19);
        }

        /// <summary>
        /// Refreshes the static ItemNames from the toolbar before forwarding 47, so whatever reads
        /// ItemNames sees the list as it is at the time of the click. toolbarForm must have been
        /// created by OnMainFormLoad, or the cast yields null and GetItems throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnItemsAction47Click(object sender, EventArgs e)
        {
            // GetItems is called with false and its result replaces the static list for every
            // reader of ToolbarForm.
            SwToolbarForms.ToolbarForm.ItemNames = ((SwToolbarForms.ToolbarForm)toolbarForm).GetItems(false);
            ShowActionDialog(47);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnItemsAction62Click(object sender, EventArgs e)
        {
            SwToolbarForms.ToolbarForm.ItemNames = ((SwToolbarForms.ToolbarForm)toolbarForm).GetItems(false);
            ShowActionDialog(62);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAction46Click(object sender, EventArgs e)
        {
            ShowActionDialog(46);
        }

        /// <summary>
        /// Asks FileHelper for a list of paths and sends each one through AddFile, so the extension
        /// and duplicate rules there decide what reaches the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAddFilesClick(object sender, EventArgs e)
        {
            // Called with an empty first and last argument, a string-table text and two true
            // flags; a null result means nothing was chosen.
            List<string> list = FileTools.FileHelper.YkabohZaggB("", (string)GetResourceObject(167432), true, true, "");
            // Null returns before the loop; an empty list simply runs the loop zero times.
            if (list == null)
            {
                return;
            }
            // Each path is handled separately, so later paths in the same batch can replace
            // entries added by earlier ones if they share a base name.
            foreach (string file in list)
            {
                AddFile(file);
            }
        }

        /// <summary>
        /// Opens the folder browser modally and, on OK, sends its SelectedPath through AddFile like
        /// any other path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAddFolderLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Created with true and shown with ShowDialog, which blocks until the dialog closes.
            FileLocationBrowser.FileLocationBrowserForm dialog = new FileLocationBrowser.FileLocationBrowserForm(true);
            // Any other result, such as Cancel, adds nothing.
            if (ShowFormDialog(dialog) == DialogResult.OK)
            {
                // SelectedPath is cast to string; AddFile then applies its substring and extension
                // checks to that path.
                AddFile((string)dialog.SelectedPath);
            }
        }

        /// <summary>
        /// Adds path to the list unless an entry with the same path minus extension is already
        /// there. On a match the existing entry is kept or replaced according to extension rank: E1
        /// (167482) beats E2 (103574), which beats the third allowed extension (20510). A
        /// replacement keeps the entry's position. For example, with "d:\p\bracket"+E3 listed,
        /// adding "D:\P\Bracket"+E2 replaces it in place, while adding +E3 when +E2 is listed
        /// changes nothing. Base names include the directory, so equal file names in different
        /// folders become separate entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddFile(string path)
        {
            // IndexOf(string) uses a culture-sensitive comparison. Paths that do not contain this
            // string-table text are ignored without any message.
            if (GetStringIndexOf(path, GetResourceObject(25578)) == -1)
            {
                return;
            }
            // The extension runs from the last '.' to the end, dot included, and is lowercased.
            // For "C:\A\Part.X" the result is ".x".
            string extension = (string)GetStringToLower(GetStringSubstring(path, GetStringLastIndexOf(path, '.')));
            // Comparison with != is ordinal, so a lowercased extension can equal a table string
            // only if that string is lowercase too. Anything other than the three listed
            // extensions is rejected.
            if (IsStringNotEqual(extension, GetResourceObject(167482)) && IsStringNotEqual(extension, GetResourceObject(103574)) && IsStringNotEqual(extension, GetResourceObject(20510)))
            {
                return;
            }
            // Path without its extension, lowercased, used only for comparison. The entry added to
            // the list keeps the caller's original casing.
            string baseName = (string)GetStringToLower(GetStringRemove(path, GetStringLastIndexOf(path, '.')));
            // Stays false unless an existing entry with the same base name is found. That decides
            // between adding a new entry and leaving the match as it is.
            bool found = false;
            // Count is read again on each pass, but the loop breaks right after any insert or
            // remove, so the changing count never affects the iteration.
            for (int index = 0; index < GetListBoxCount(GetListBoxItems(fileListBox)); index++)
            {
                // Items are lowercased before splitting, so casing differences in stored paths do
                // not stop a match.
                string item = (string)GetStringToLower(GetListBoxItemAt(GetListBoxItems(fileListBox), index).ToString());
                // The existing item split the same way as the new path: base part and extension
                // part at the last '.'.
                string itemBaseName = (string)GetStringRemove(item, GetStringLastIndexOf(item, '.'));
                string itemExtension = (string)GetStringSubstring(item, GetStringLastIndexOf(item, '.'));
                // Only an entry with an equal lowercased base name counts as a duplicate; others
                // are skipped.
                if (!IsStringEqual(itemBaseName, baseName))
                {
                    continue;
                }
                // An existing E1 entry outranks everything, so it is never replaced and the new
                // path is dropped.
                if (!IsStringEqual(itemExtension, GetResourceObject(167482)))
                {
                    // A new E1 path replaces any lower-ranked existing entry.
                    if (IsStringEqual(extension, GetResourceObject(167482)))
                    {
                        // Inserting at index pushes the old entry to index+1, and the next line
                        // removes it, so the new path takes the old entry's place.
                        InsertListBoxItem(GetListBoxItems(fileListBox), index, path);
                        RemoveListBoxItemAt(GetListBoxItems(fileListBox), index + 1);
                    }
                    else if (!IsStringEqual(itemExtension, GetResourceObject(103574)) && IsStringEqual(extension, GetResourceObject(103574)))
                    {
                        // Here the existing entry is neither E1 nor E2 and the new one is E2, so
                        // the E2 path takes the old slot in the same insert-then-remove way.
                        InsertListBoxItem(GetListBoxItems(fileListBox), index, path);
                        RemoveListBoxItemAt(GetListBoxItems(fileListBox), index + 1);
                    }
                }
                // Set for every base-name match, whether or not it was replaced, so an equal or
                // lower-ranked duplicate is never appended.
                found = true;
                break;
            }
            // Only a path with a base name not found in the list is appended at the end.
            if (!found)
            {
                AddListBoxItem(GetListBoxItems(fileListBox), path);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRemoveSelectedClick(object sender, EventArgs e)
        {
            // Returns at once when nothing is selected.
            if (GetSelectedCount(GetSelectedItems(fileListBox)) <= 0)
            {
                return;
            }
            // The count is taken once. Each removal also shrinks SelectedItems, and walking down
            // from the end keeps index remaining-1 valid: with three selected it reads index 2,
            // then 1, then 0.
            int count = GetSelectedCount(GetSelectedItems(fileListBox));
            for (int remaining = count; remaining > 0; remaining--)
            {
                // SelectedItems is fetched again on each pass, so it reflects the removal made on
                // the previous pass.
                object item = GetSelectedItemAt(GetSelectedItems(fileListBox), remaining - 1);
                // Remove(object) deletes the first item equal to the selected one.
                RemoveListBoxItem(GetListBoxItems(fileListBox), item);
            }
        }

        /// <summary>
        /// Delete gives the same result as the remove button; every other key is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnListKeyDown(object sender, KeyEventArgs e)
        {
            if (GetKeyCode(e) == Keys.Delete)
            {
                // Passes null for both arguments, which the remove handler does not read.
                OnRemoveSelectedClick(null, null);
            }
        }

        /// <summary>
        /// Accepts the drag only when file-drop data is present without format conversion. The
        /// Effect is otherwise left at None, which stops WinForms from raising DragDrop for that
        /// drag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnListDragEnter(object sender, DragEventArgs e)
        {
            if (!HasFileDropData(GetDragData(e), DataFormats.FileDrop, false))
            {
                return;
            }
            // DragDropEffects.All allows whatever effect the drag source asks for.
            SetDragEffect(e, DragDropEffects.All);
            // Sets the cursor on the whole form, not just the list; OnListDragDrop sets it back.
            SetControlCursor(this, GetHandCursor());
        }

        /// <summary>
        /// Sends each dropped file through AddFile. Each dropped folder is expanded to the files
        /// matching two string-table patterns in that folder only (GetFiles without a search option
        /// does not recurse), and those go through AddFile as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnListDragDrop(object sender, DragEventArgs e)
        {
            // Restores the cursor set in OnListDragEnter before any file work starts.
            SetControlCursor(this, GetDefaultCursor());
            // FileDrop data is a string[] of full paths. DragEnter only accepted drags that carry
            // this format.
            string[] array = (string[])GetDataObject(GetDragData(e), DataFormats.FileDrop);
            foreach (string path in array)
            {
                // Paths that are neither an existing file nor an existing directory are skipped
                // without any message.
                if (FileExists(path))
                {
                    AddFile(path);
                }
                else if (DirectoryExists(path))
                {
                    // Files are gathered in two passes, one per pattern. A file matching both
                    // patterns goes to AddFile twice, and the duplicate check drops the second
                    // copy.
                    DirectoryInfo directoryInfo = new DirectoryInfo(path);
                    // GetFiles with a pattern searches only the top directory of the dropped
                    // folder.
                    FileInfo[] files = (FileInfo[])GetDirectoryFiles(directoryInfo, GetResourceObject(167500));
                    foreach (FileInfo fileInfo in files)
                    {
                        // FullName gives an absolute path, which AddFile's base-name comparison
                        // relies on to tell folders apart.
                        AddFile((string)GetFileSystemFullName(fileInfo));
                    }
                    files = (FileInfo[])GetDirectoryFiles(directoryInfo, GetResourceObject(167520));
                    foreach (FileInfo fileInfo in files)
                    {
                        AddFile((string)GetFileSystemFullName(fileInfo));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the record nearest to target by the sum of absolute Threshold and Weight
        /// differences. If requireTolerance is set, it also needs both differences of that nearest
        /// record to be below 10% of target's own values. Example: target (100, 50) and record
        /// (105, 52) give distance 7 with 5&lt;10 and 2&lt;5, so it is accepted; record (120, 50)
        /// gives 20, which is not below 10, so the result is null when tolerance is required.
        /// target is passed by ref but is not modified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Telemetry.SampleRecord FindClosestRecord(ref Telemetry.SampleRecord target, List<Telemetry.SampleRecord> records, bool requireTolerance)
        {
            // A null list returns null. An empty list leaves best null and also returns null.
            if (records == null)
            {
                return null;
            }
            // Starting value for the search; a record whose summed distance is not below 100000000
            // can never be chosen.
            double bestDistance = 100000000.0;
            Telemetry.SampleRecord best = null;
            bool withinTolerance = false;
            foreach (Telemetry.SampleRecord item in records)
            {
                // Each term is an absolute difference, so the sum is a city-block distance between
                // two points.
                double thresholdDelta = Math.Abs(item.Threshold - target.Threshold);
                double weightDelta = Math.Abs(item.Weight - target.Weight);
                // Strict less-than means that on equal distances the earlier record in the list
                // wins.
                if (thresholdDelta + weightDelta < bestDistance)
                {
                    bestDistance = thresholdDelta + weightDelta;
                    best = item;
                    // Recomputed only when a new best is found, so it always describes the current
                    // best. With a zero or negative target value the strict check can never pass.
                    withinTolerance = thresholdDelta < target.Threshold * 0.1 && weightDelta < target.Weight * 0.1;
                }
            }
            // Without requireTolerance the nearest record is returned however far away it is.
            if (requireTolerance && !withinTolerance)
            {
                return null;
            }
            return best;
        }

        /// <summary>
        /// Has no body; attaching it to an event makes that event do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEmptyHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once before the first use of MainForm and initializes the embedded resource loader
        /// through InitializeStaticDrawingApi.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MainForm()
        {
            InitializeStaticDrawingApi();
        }

        /// <summary>
        /// Throws InvalidCastException if value is not IDisposable, and NullReferenceException if
        /// it is null. Dispose checks for null before calling it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }

        /// <summary>
        /// This and the wrappers below take object and cast it to the WinForms type the call needs,
        /// so a wrong argument type surfaces as InvalidCastException at the wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Looks up an id in StringResources.StringTable and returns the string typed as object, so
        /// callers cast the result back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyle(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// += adds another handler each time, so calling it twice with the same handler makes that
        /// handler run twice per click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListFormattingEnabled(object list, bool value)
        {
            ((ListControl)list).FormattingEnabled = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListBoxItemHeight(object listBox, int height)
        {
            ((ListBox)listBox).ItemHeight = height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDragDropHandler(object control, object handler)
        {
            ((Control)control).DragDrop += (DragEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDragEnterHandler(object control, object handler)
        {
            ((Control)control).DragEnter += (DragEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseClickHandler(object control, object handler)
        {
            ((Control)control).MouseClick += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Returns the live Controls collection, so adding to it through AddControlToCollection
        /// changes the control's children directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object control)
        {
            return ((Control)control).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemRange(object collection, object items)
        {
            ((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);
        }

        /// <summary>
        /// Returns the slddrw resource image from the project's Properties.Resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSlddrwImage()
        {
            return swtoolbar.Properties.Resources.slddrw;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAddFilesImage()
        {
            return swtoolbar.Properties.Resources.q2ebpV8bmh4();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRemoveSelectedImage()
        {
            return swtoolbar.Properties.Resources.F3NbpHcvwqY();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Same call as GetControlControls, returning the control's own Controls collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// ResumeLayout(true) also performs any layout queued while layout was suspended; false
        /// only resumes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called first in the constructor; it delegates to Bootstrap2.Loader2.DoNothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeSettings()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// Each of these flag readers returns one value from AppStorage.UserDataStore as it is at
        /// the time of the call; the constructor stores both text and bool copies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPartActive()
        {
            return AppStorage.UserDataStore.GetFlag4();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDrawingActive()
        {
            return AppStorage.UserDataStore.GetFlag5();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAfterUpdateEnabled()
        {
            return AppStorage.UserDataStore.bAfterUpdate;
        }

        /// <summary>
        /// Returns UserDataStore.ResolveSecret() typed as object; the constructor stores it in
        /// sheetSetting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetSetting()
        {
            return AppStorage.UserDataStore.ResolveSecret();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetUpdateEnabled()
        {
            return AppStorage.UserDataStore.ReadBoolValue();
        }

        /// <summary>
        /// Returns UserDataStore.bAutoAddAuthorPPTName as object; the next method does the same for
        /// the value field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorName()
        {
            return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorValue()
        {
            return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAutoAddAuthorEnabled()
        {
            return AppStorage.UserDataStore.GetFlag0();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetDetailEnabled()
        {
            return AppStorage.UserDataStore.GetFlag1();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetScaleEnabled()
        {
            return AppStorage.UserDataStore.IsStrictModeEnabled();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetCheckEnabled()
        {
            return AppStorage.UserDataStore.IsPreviewEnabled();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDrawingOpenEnabled()
        {
            return AppStorage.UserDataStore.GetFlag2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRebuildEnabled()
        {
            return AppStorage.UserDataStore.GetFlag8();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPartModeEnabled()
        {
            return AppStorage.UserDataStore.GetFlag3();
        }

        /// <summary>
        /// Returns ToolbarForm.GetStartupValue(); the constructor keeps only its text form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentType()
        {
            return SwToolbarApp.ToolbarForm.GetStartupValue();
        }

        /// <summary>
        /// Returns the project's Settings.Default singleton, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSettingsDefault()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// The argument must be the project's Settings type; any other object throws on the cast.
        /// This is the read that the try block in OnMainFormLoad guards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRepTemplateIgnoreKeys(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).RepTemplate_IgnoreKeys;
        }

        /// <summary>
        /// Forwards to SettingsManager.IndexOfKey with the controls and key and returns its int;
        /// OnMainFormLoad ignores that result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int InvokeSettingsCall(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
        }

        /// <summary>
        /// Forwards to SettingsManager.RefreshListBoxItems with the list box, key and flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int InvokeSettingsCallWithFlag(object listBox, object key, bool flag)
        {
            return SettingsPersistence.SettingsManager.RefreshListBoxItems(listBox, key, flag);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormOfControl(object control)
        {
            return ((Control)control).FindForm();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlParent(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        /// <summary>
        /// Forwards to SettingsManager.MatchesControlText; OnMainFormClosing discards the bool it
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool InvokeHasDialogState(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }

        /// <summary>
        /// Forwards to SettingsManager.BuildListBoxValue with the list box and key; the result is
        /// discarded on close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool InvokeSetDialogState(object listBox, object key)
        {
            return SettingsPersistence.SettingsManager.BuildListBoxValue(listBox, key);
        }

        /// <summary>
        /// Forwards the id to AppMonitor.GetFormById and returns its result. The action handlers
        /// discard that result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ShowActionDialog(int id)
        {
            return ProcessMonitor.Utilities.AppMonitor.GetFormById(id);
        }

        /// <summary>
        /// ShowDialog is modal and returns only once the dialog closes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// IndexOf(string) compares with the current culture and returns -1 when value is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringIndexOf(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// Returns -1 when the character does not occur in the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLastIndexOf(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Keeps everything from startIndex to the end; startIndex equal to Length gives the empty
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStringSubstring(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStringToLower(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// String != on two strings is an ordinal, case-sensitive comparison; two nulls count as
        /// equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringNotEqual(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// Remove(startIndex) drops everything from startIndex on, leaving the part before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStringRemove(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListBoxItems(object listBox)
        {
            return ((ListBox)listBox).Items;
        }

        /// <summary>
        /// Indexing outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListBoxItemAt(object items, int index)
        {
            return ((ListBox.ObjectCollection)items)[index];
        }

        /// <summary>
        /// Ordinal, case-sensitive equality, which is why AddFile lowercases both sides first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Items at index and after move up by one, which AddFile uses to replace an entry in
        /// place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertListBoxItem(object items, int index, object item)
        {
            ((ListBox.ObjectCollection)items).Insert(index, item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveListBoxItemAt(object items, int index)
        {
            ((ListBox.ObjectCollection)items).RemoveAt(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListBoxCount(object items)
        {
            return ((ListBox.ObjectCollection)items).Count;
        }

        /// <summary>
        /// Returns the index at which the item was placed; AddFile ignores it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddListBoxItem(object items, object item)
        {
            return ((ListBox.ObjectCollection)items).Add(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedItems(object listBox)
        {
            return ((ListBox)listBox).SelectedItems;
        }

        /// <summary>
        /// Selected items in a multi-select list; after items are removed from Items, the next read
        /// gives the new count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedCount(object selectedItems)
        {
            return ((ListBox.SelectedObjectCollection)selectedItems).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedItemAt(object selectedItems, int index)
        {
            return ((ListBox.SelectedObjectCollection)selectedItems)[index];
        }

        /// <summary>
        /// Removes the first item equal to the given object and does nothing if there is none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveListBoxItem(object items, object item)
        {
            ((ListBox.ObjectCollection)items).Remove(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        /// <summary>
        /// Forwards to DialogHelper.ValidateInput and returns its bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFormObjectNull(object value)
        {
            return StartupDialogs.DialogHelper.ValidateInput(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearListBoxItems(object items)
        {
            ((ListBox.ObjectCollection)items).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDragData(object args)
        {
            return ((DragEventArgs)args).Data;
        }

        /// <summary>
        /// With autoConvert false, only data stored directly in the given format counts as present.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasFileDropData(object data, object format, bool autoConvert)
        {
            return ((IDataObject)data).GetDataPresent((string)format, autoConvert);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDragEffect(object args, DragDropEffects effect)
        {
            ((DragEventArgs)args).Effect = effect;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// Returns null when the format is absent; OnListDragDrop only runs after DragEnter has
        /// confirmed the FileDrop format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataObject(object data, object format)
        {
            return ((IDataObject)data).GetData((string)format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// Returns only files directly in this directory that match the pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDirectoryFiles(object directory, object pattern)
        {
            return ((DirectoryInfo)directory).GetFiles((string)pattern);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileSystemFullName(object info)
        {
            return ((FileSystemInfo)info).FullName;
        }

        /// <summary>
        /// Delegates to WindowAutomator.ResetEntries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeDrawingApi()
        {
            ProcessAutomation.WindowAutomator.ResetEntries();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Forwards value to WindowAutomator.AddEntry; nothing else is done here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object value)
        {
            ProcessAutomation.WindowAutomator.AddEntry(value);
        }

        /// <summary>
        /// Forwards both arguments to SolidWorksDocumentHelper.GetDocumentByPath and returns its
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeBinderOperation(object first, object second)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(first, second);
        }

        /// <summary>
        /// Turns a runtime type handle, as produced by typeof, into a Type object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Creates a C# runtime binder for a dynamic conversion to type, bound in the accessibility
        /// context of context, ready to build a CallSite such as those in the nested caches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertValue(CSharpBinderFlags flags, Type type, Type context)
        {
            return Binder.Convert(flags, type, context);
        }

        /// <summary>
        /// File.GetLastWriteTime returns local time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetFileLastWriteTime(object path)
        {
            return File.GetLastWriteTime((string)path);
        }

        /// <summary>
        /// DateTime comparison uses ticks only and ignores Kind; equal times return false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDateBefore(DateTime first, DateTime second)
        {
            return first < second;
        }

        /// <summary>
        /// Forwards three arguments to WindowAutomator.ApplyTwoReplacements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeDrawingCall(object first, object second, object third)
        {
            ProcessAutomation.WindowAutomator.ApplyTwoReplacements(first, second, third);
        }

        /// <summary>
        /// Returns UserDataStore.GetExecutableFolder() typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetSettingValue()
        {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Path.GetDirectoryName returns null for a root path or a null argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDirectoryNameOf(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders and succeeds if the folder
        /// already exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// File.Delete does not throw when the file is missing, but does throw when the directory
        /// part of the path does not exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        /// <summary>
        /// Forwards two arguments to WindowAutomator.ApplyReplacement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeDrawingPairCall(object first, object second)
        {
            ProcessAutomation.WindowAutomator.ApplyReplacement(first, second);
        }

        /// <summary>
        /// EndsWith(string) uses a culture-sensitive comparison.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        /// <summary>
        /// Forwards the value to FileHelper.ParseDirectorySpec and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDrawingInfo(object value)
        {
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Forwards two arguments to DiagnosticLogger.ReportMessage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeLogCall(object first, object second)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportMessage(first, second);
        }

        /// <summary>
        /// Forwards value to WindowAutomator.ProcessEntries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseDrawingDocument(object value)
        {
            ProcessAutomation.WindowAutomator.ProcessEntries(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetPresent()
        {
            return Automation.UpdateScheduler.ShouldContinuePolling();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAbsoluteValue(double value)
        {
            return Math.Abs(value);
        }

        /// <summary>
        /// Math.Min returns NaN if either argument is NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMinimum(double first, double second)
        {
            return Math.Min(first, second);
        }

        /// <summary>
        /// Math.Round defaults to round-half-to-even, so 2.5 with 0 digits gives 2 and 3.5 gives 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetRounded(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Casts to List&lt;SampleRecord&gt;, the same list type FindClosestRecord takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSheetListCount(object list)
        {
            return ((List<Telemetry.SampleRecord>)list).Count;
        }

        /// <summary>
        /// Forwards value to DiagnosticLogger.ReportNoStack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseDocument(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
        }

        /// <summary>
        /// Casts all five arguments to their toolbar types and calls ToolbarForm.ConfigureButton,
        /// which couples an exporter, a button, a menu predicate and an action handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeSheetDialog(object toolbar, object exporter, object button, object predicate, object handler)
        {
            ((SwToolbarForms.ToolbarForm)toolbar).ConfigureButton((DrawingDocs.SlideExporter)exporter, (Button)button, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeDocumentFs(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).AppendRow((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeDocumentJb(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteNotesEntry((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeDocumentPe(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteColumnEntry((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeDocumentCopy(object exporter, object first, object second, bool flag)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteRecord((string)first, (string)second, flag);
        }

        /// <summary>
        /// Calls SelectViewOnSheet on a DocumentHelper, such as the sheetViewSelector field, with
        /// the model, drawing and sheet cast to their SolidWorks interop types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeSheetCreate(object selector, object model, object drawing, object sheet)
        {
            return ((ModelDocumentHelpers.DocumentHelper)selector).SelectViewOnSheet((SolidWorks.Interop.sldworks.ModelDoc2)model, (SolidWorks.Interop.sldworks.DrawingDoc)drawing, (SolidWorks.Interop.sldworks.Sheet)sheet);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeDocumentFlag(object exporter, object text, bool flag)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteLevelEntry((string)text, flag);
        }

        /// <summary>
        /// Calls ViewZoomtofit2 on the model through the IModelDoc2 interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomToFit(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
        }

        /// <summary>
        /// Returns the bool from IModelDoc2.EditRebuild3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EditRebuild(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeDocumentPg(object exporter, object text)
        {
            ((DrawingDocs.SlideExporter)exporter).WriteNotesLine((string)text);
        }

        /// <summary>
        /// Calls IModelDoc2.Save on the model.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveDocument(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }

        /// <summary>
        /// Forwards value to DiagnosticLogger.ReportFatal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseDocumentWrapper(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportFatal(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// With Multiselect true, the dialog's FileNames can hold more than one path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOpenFileMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog)dialog).Multiselect = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// Reads KY_LastSelPath from the project's Settings object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLastSelectedPath(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).KY_LastSelPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileDialogInitialDirectory(object dialog, object directory)
        {
            ((FileDialog)dialog).InitialDirectory = (string)directory;
        }

        /// <summary>
        /// Shows any CommonDialog modally and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// Called from MainForm's static constructor; the nested cache classes call the same
        /// EnsureInitialized.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStaticDrawingApi()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
