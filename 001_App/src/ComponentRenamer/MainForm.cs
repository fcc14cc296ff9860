/*
 * Lets the user gather files into a grid, type a new name for each file in one column, filter the
 * rows by rename state, and push the renames through the CAD automation helpers. Paths arrive as
 * lines typed or pasted into pathsTextBox. Each line that names an existing file goes to
 * columnLoader, which fills the grid and keeps the per-state counters shown on the filter check
 * boxes. Edited names are cleaned and restyled when editing ends, applied at once when auto-apply
 * is checked, or applied in bulk from renameRows by OnApplyClick. The isLoading flag silences most
 * handlers during setup, and because nearly every field is typed object, access goes through the
 * small static wrappers at the bottom, each of which casts and forwards one call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ComponentRenamer
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Texts looked up from the string table in the constructor, before the controls are built,
        /// so they are already set when InitializeFormComponents and InitializeFormState run.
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
        private object resourceText16;
        private object resourceText17;
        private object resourceText18;
        private object resourceText19;
        private object resourceText20;
        private object resourceText21;
        private object resourceText22;
        private object resourceText23;
        private object resourceText24;
        private object resourceText25;
        private object resourceText26;
        private object resourceText27;
        private object resourceText28;
        private object resourceText29;
        private object resourceText30;
        private object resourceText31;
        private object resourceText32;
        private object resourceText33;
        private object resourceText34;
        private object resourceText35;
        private object resourceText36;
        private object resourceText37;
        private object resourceText38;
        private object resourceText39;
        private object resourceText40;
        private object resourceText41;
        private object resourceText42;
        private object resourceText43;
        private object resourceText44;
        private object resourceText45;
        private object resourceText46;
        private object resourceText47;
        private object resourceText48;
        private object resourceText49;
        private object resourceText50;
        private object resourceText51;
        private object resourceText52;
        private object resourceText53;
        private object resourceText54;
        private object resourceText55;
        private object resourceText56;
        private object resourceText57;
        private object resourceText58;
        private object resourceText59;
        private object resourceText60;
        private object resourceText61;
        private object resourceText62;
        private object resourceText63;
        private object resourceText64;
        private object resourceText65;
        private object resourceText66;
        private object resourceText67;
        /// <summary>
        /// Container disposed by Dispose(bool) when it is not null; it is never assigned in the
        /// constructor shown here.
        /// </summary>
        private object components;
        /// <summary>
        /// The DataGridView with one row per loaded file; it is cast back to DataGridView (or
        /// passed to a wrapper that casts) every time it is used.
        /// </summary>
        private object fileGrid;
        internal object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        internal object control15;
        /// <summary>
        /// Anchor for actionsMenu: OnActionsButtonClick opens the menu directly under this button.
        /// </summary>
        internal object actionsButton;
        internal object documentsButton;
        /// <summary>
        /// Its checked state is copied into hasSelection, which TryActivateComponent reads.
        /// </summary>
        internal object selectionCheckBox;
        private object actionsMenu;
        private object control16;
        private object control17;
        private object control18;
        /// <summary>
        /// Input box whose lines are treated as file paths; OnPathsTextChanged empties it after
        /// each batch, so it never keeps text that has already been processed.
        /// </summary>
        internal object pathsTextBox;
        private object settingsControl00;
        private object control19;
        private object control20;
        private object settingsControl11;
        private object settingsControl10;
        private object settingsControl09;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object optionsControl3;
        private object optionsCheckBox;
        private object settingsControl13;
        /// <summary>
        /// modeOne, modeTwo and modeThree set AssemblyReferenceCollector.loadStep to 1, 2 and 3 in
        /// OnModeChanged, and modeThree also enables modeThreeControl1 and modeThreeControl2.
        /// </summary>
        private object modeThreeRadioButton;
        private object modeTwoRadioButton;
        private object modeOneRadioButton;
        private object modeThreeControl1;
        private object modeThreeControl2;
        internal object optionsControl1;
        internal object optionsControl2;
        private object control25;
        private object control26;
        private object settingsControl03;
        /// <summary>
        /// Its checked state is copied into hasPendingChanges, which opens the export path in
        /// TryActivateComponent.
        /// </summary>
        internal object pendingChangesCheckBox;
        private object settingsControl02;
        private object settingsControl01;
        private object control27;
        /// <summary>
        /// The five filter check boxes (offset, height, depth, width, top) each add one resource
        /// token to the filter key in OnFilterChanged, and each Tag holds the prefix text that
        /// OnPathsTextChanged puts in front of the matching counter from columnLoader.
        /// </summary>
        private object offsetFilterCheckBox;
        private object heightFilterCheckBox;
        private object depthFilterCheckBox;
        private object widthFilterCheckBox;
        private object control28;
        private object control29;
        private object control30;
        private object control31;
        /// <summary>
        /// Shows the current sheet name; OnSheetNameLinkClicked edits it through a SheetNameForm
        /// and writes it back only when the dialog returns OK.
        /// </summary>
        private object sheetNameLabel;
        private object control32;
        private object control33;
        private object control34;
        private object control35;
        /// <summary>
        /// When unchecked, OnGridCellValueChanged returns before any rename is applied, so edits
        /// wait for OnApplyClick.
        /// </summary>
        private object autoApplyCheckBox;
        private object control36;
        private object control37;
        private object control38;
        private object topFilterCheckBox;
        private object control39;
        /// <summary>
        /// Its text is the free-text filter that OnFilterTextChanged passes to FilterGridRows for
        /// column 0.
        /// </summary>
        private object filterMenuItem;
        private object control40;
        private object control41;
        private object control42;
        private object control43;
        private object control44;
        private object control45;
        private object control46;
        private object control47;
        private object control48;
        private object resourceText68;
        private object resourceText69;
        private object resourceText70;
        private object resourceText71;
        private object resourceText72;
        private object resourceText73;
        private object resourceText74;
        private object resourceText75;
        private object resourceText76;
        private object resourceText77;
        private object resourceText78;
        private object resourceText79;
        /// <summary>
        /// Supplies the ExtraText drop-down that OnDocumentsButtonClick shows under
        /// documentsButton.
        /// </summary>
        private object documentListForm;
        /// <summary>
        /// GridColumnLoader that adds files to the grid and exposes the column indexes
        /// (PriceColumnIndex, StatusColumnIndex), the cell formatter and the counters Offset,
        /// Width, Height, Depth and Top.
        /// </summary>
        private object columnLoader;
        /// <summary>
        /// While true, the paths, settings, filter-text, selection, pending-changes and cell-value
        /// handlers return early, so values set during setup don't trigger loading, dialogs or
        /// renames.
        /// </summary>
        private bool isLoading;
        private object resourceText80;
        private object control49;
        private object resourceText81;
        /// <summary>
        /// Last filter key built by OnFilterChanged; the first call compares against the resource
        /// string set in the constructor, and a repeated key skips the pass over the rows.
        /// </summary>
        private object filterState;
        /// <summary>
        /// ModelDocumentManager through which TryActivateComponent activates a configuration; a
        /// result of 1 counts as success.
        /// </summary>
        private object modelManager;
        internal bool hasSelection;
        /// <summary>
        /// BomExporter2 rebuilt from FormTag after every settings dialog, so TryActivateComponent's
        /// export uses the settings as they were last saved.
        /// </summary>
        private object bomExporter;
        internal bool hasPendingChanges;
        /// <summary>
        /// The rows OnApplyClick passes to ApplyRename one by one once CountRenames has returned a
        /// nonzero count.
        /// </summary>
        private List<FileRenaming.ColumnRename> renameRows;
        /// <summary>
        /// Set when new paths are loaded or a setting changes outside loading; nothing in this
        /// class resets it to false.
        /// </summary>
        private bool pathsChanged;
        /// <summary>
        /// AssemblyReferenceCollector holding the assembly's components, the opened document and
        /// its path; TryActivateComponent calls PrepareDocuments first while this is null.
        /// </summary>
        private object referenceCollector;
        /// <summary>
        /// Replaced by a new SheetNameForm on every click of the sheet-name link; the last instance
        /// stays referenced here after its dialog closes.
        /// </summary>
        private object sheetNameForm;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the
        /// embedded resource loader is set up before the constructor reads string resources.
        /// </summary>
        static MainForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose (disposing true) and only
        /// when it exists, then lets Form release the window and child controls; on the finalizer
        /// path only the base class runs.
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
        /// Order matters: the Loader2 call runs first, then all texts are read into fields, then
        /// the controls are built, and only then is the form state set up, which can read both the
        /// texts and the controls.
        /// </summary>
        internal MainForm()
        {
            InitializeLicensing();
            resourceText01 = GetResourceString(394034);
            resourceText02 = GetResourceString(177686);
            resourceText03 = GetResourceString(394126);
            resourceText04 = GetResourceString(289544);
            resourceText05 = GetResourceString(394178);
            resourceText06 = GetResourceString(394246);
            resourceText07 = GetResourceString(394314);
            resourceText08 = GetResourceString(286300);
            resourceText09 = GetResourceString(394382);
            resourceText10 = GetResourceString(394450);
            resourceText11 = GetResourceString(394518);
            resourceText12 = GetResourceString(394570);
            resourceText13 = GetResourceString(288204);
            resourceText14 = GetResourceString(394622);
            resourceText15 = GetResourceString(394650);
            resourceText16 = GetResourceString(394806);
            resourceText17 = GetResourceString(394834);
            resourceText18 = GetResourceString(177806);
            resourceText19 = GetResourceString(47498);
            resourceText20 = GetResourceString(177858);
            resourceText21 = GetResourceString(394926);
            resourceText22 = GetResourceString(394994);
            resourceText23 = GetResourceString(395062);
            resourceText24 = GetResourceString(395114);
            resourceText25 = GetResourceString(124524);
            resourceText26 = GetResourceString(124640);
            resourceText27 = GetResourceString(376754);
            resourceText28 = GetResourceString(376886);
            resourceText29 = GetResourceString(329194);
            resourceText30 = GetResourceString(329262);
            resourceText31 = GetResourceString(329330);
            resourceText32 = GetResourceString(329398);
            resourceText33 = GetResourceString(326400);
            resourceText34 = GetResourceString(376466);
            resourceText35 = GetResourceString(156160);
            resourceText36 = GetResourceString(395166);
            resourceText37 = GetResourceString(395258);
            resourceText38 = GetResourceString(395326);
            resourceText39 = GetResourceString(178502);
            resourceText40 = GetResourceString(395418);
            resourceText41 = GetResourceString(395470);
            resourceText42 = GetResourceString(395562);
            resourceText43 = GetResourceString(395630);
            resourceText44 = GetResourceString(395810);
            resourceText45 = GetResourceString(396030);
            resourceText46 = GetResourceString(22416);
            resourceText47 = GetResourceString(22468);
            resourceText48 = GetResourceString(396250);
            resourceText49 = GetResourceString(396318);
            resourceText50 = GetResourceString(396410);
            resourceText51 = GetResourceString(396462);
            resourceText52 = GetResourceString(83488);
            resourceText53 = GetResourceString(332588);
            resourceText54 = GetResourceString(396554);
            resourceText55 = GetResourceString(396582);
            resourceText56 = GetResourceString(396610);
            resourceText57 = GetResourceString(396662);
            resourceText58 = GetResourceString(281354);
            resourceText59 = GetResourceString(396714);
            resourceText60 = GetResourceString(396766);
            resourceText61 = GetResourceString(396818);
            resourceText62 = GetResourceString(396870);
            resourceText63 = GetResourceString(396922);
            resourceText64 = GetResourceString(200404);
            resourceText65 = GetResourceString(103302);
            resourceText66 = GetResourceString(396990);
            resourceText67 = GetResourceString(397042);
            resourceText68 = GetResourceString(397110);
            resourceText69 = GetResourceString(397202);
            resourceText70 = GetResourceString(397270);
            resourceText71 = GetResourceString(89698);
            resourceText72 = GetResourceString(164958);
            resourceText73 = GetResourceString(8608);
            resourceText74 = GetResourceString(397338);
            resourceText75 = GetResourceString(397454);
            resourceText76 = GetResourceString(397674);
            resourceText77 = GetResourceString(397958);
            resourceText78 = GetResourceString(398266);
            resourceText79 = GetResourceString(398638);
            resourceText80 = GetResourceString(398688);
            resourceText81 = GetResourceString(30178);
            // filterState starts as a resource string rather than an empty string, so the first
            // OnFilterChanged compares its key against that text.
            filterState = GetResourceString(398710);
            InitializeFormComponents(this);
            InitializeFormState();
        }

        /// <summary>
        /// Finds the form that contains this control and parses its tag through
        /// AppMonitor.ParseTagOrDefault, falling back to 41; it is recomputed on every read, so
        /// OnSettingsClick reads it twice and gets the current tag each time.
        /// </summary>
        private int FormTag
        {
            get
            {
                return ParseFormTag(FindParentForm(this), 41);
            }
        }

        /// <summary>
        /// Builds a new 24-slot array on each read, and consumers depend on the slot order;
        /// settingsControl11 fills slots 11 and 12, topFilterCheckBox fills slots 16 and 23, and
        /// slot 18 holds the filterState string rather than a control, so code walking the array
        /// must not assume every entry is a Control.
        /// </summary>
        private object[] SettingsControls
        {
            get
            {
                object[] controls = new object[24];
                controls[0] = settingsControl00;
                controls[1] = settingsControl01;
                controls[2] = settingsControl02;
                controls[3] = settingsControl03;
                controls[4] = selectionCheckBox;
                controls[5] = pendingChangesCheckBox;
                controls[6] = modeOneRadioButton;
                controls[7] = modeTwoRadioButton;
                controls[8] = modeThreeRadioButton;
                controls[9] = settingsControl09;
                controls[10] = settingsControl10;
                controls[11] = settingsControl11;
                controls[12] = settingsControl11;
                controls[13] = settingsControl13;
                controls[14] = optionsCheckBox;
                controls[15] = autoApplyCheckBox;
                controls[16] = topFilterCheckBox;
                controls[17] = sheetNameLabel;
                controls[18] = filterState;
                controls[19] = offsetFilterCheckBox;
                controls[20] = widthFilterCheckBox;
                controls[21] = heightFilterCheckBox;
                controls[22] = depthFilterCheckBox;
                controls[23] = topFilterCheckBox;
                return controls;
            }
        }

        /// <summary>
        /// Runs on every text change, including the one caused by clearing the box at the end; that
        /// second call stops at the empty-text check, so one batch of paths is processed once.
        /// </summary>
        private void OnPathsTextChanged(object sender, EventArgs e)
        {
            if (AreStringsEqual(GetControlText(pathsTextBox), ""))
            {
                return;
            }
            if (isLoading)
            {
                return;
            }
            // The CellValueChanged handler is detached while rows are added, so cells filled by
            // columnLoader can't start auto-apply renames, and it is attached again after the
            // counters are refreshed.
            RemoveCellValueChangedHandler(fileGrid, new DataGridViewCellEventHandler(OnGridCellValueChanged));
            // Each line is one candidate path; blank lines and lines naming no existing file are
            // skipped, so pasting "C:\parts\a.prt", an empty line and "C:\missing.txt" adds only
            // the first file.
            string[] lines = (string[])GetTextBoxLines(pathsTextBox);
            for (int i = 0; i < lines.Length; i++)
            {
                string path = lines[i];
                if (FileExists(path))
                {
                    AddFilePath(columnLoader, path);
                }
            }
            // Check box text is its Tag followed by the loader's counter, so a Tag of "Offset: "
            // with Offset equal to 3 gives "Offset: 3"; a null Tag would throw here, so every
            // filter check box needs one.
            SetControlText(offsetFilterCheckBox, ConcatStrings(GetControlTag(offsetFilterCheckBox).ToString(), ((GridLayout.GridColumnLoader)columnLoader).Offset.ToString()));
            SetControlText(widthFilterCheckBox, ConcatStrings(GetControlTag(widthFilterCheckBox).ToString(), ((GridLayout.GridColumnLoader)columnLoader).Width.ToString()));
            SetControlText(heightFilterCheckBox, ConcatStrings(GetControlTag(heightFilterCheckBox).ToString(), ((GridLayout.GridColumnLoader)columnLoader).Height.ToString()));
            SetControlText(depthFilterCheckBox, ConcatStrings(GetControlTag(depthFilterCheckBox).ToString(), ((GridLayout.GridColumnLoader)columnLoader).Depth.ToString()));
            SetControlText(topFilterCheckBox, ConcatStrings(GetControlTag(topFilterCheckBox).ToString(), ((GridLayout.GridColumnLoader)columnLoader).Top.ToString()));
            // Marks that the file list changed, then clears the input so the next paste starts
            // from an empty box.
            pathsChanged = true;
            SetControlText(pathsTextBox, "");
            AddCellValueChangedHandler(fileGrid, new DataGridViewCellEventHandler(OnGridCellValueChanged));
        }

        /// <summary>
        /// Asks columnLoader to refresh every row in place, passing false and an empty string for
        /// each one; null rows are skipped, and the enumerator is disposed in the finally block
        /// just as a foreach loop would do.
        /// </summary>
        private void OnRefreshRowsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            IEnumerator enumerator = (IEnumerator)GetEnumeratorOf(GetGridRows(fileGrid));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    DataGridViewRow row = (DataGridViewRow)GetCurrentItem(enumerator);
                    if (row != null)
                    {
                        UpdateGridRow(columnLoader, row, false, "");
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Shows actionsMenu at x 0 and y equal to the button height, in the button's coordinates,
        /// so the menu opens just below the button's bottom edge.
        /// </summary>
        private void OnActionsButtonClick(object sender, EventArgs e)
        {
            ShowDropDownAt(actionsMenu, actionsButton, 0, GetControlHeight(actionsButton));
        }

        /// <summary>
        /// Writes a fixed help text from the string table through ShellHelper.WriteMessage instead
        /// of showing a dialog.
        /// </summary>
        private void OnHelpClick(object sender, EventArgs e)
        {
            ShowShellMessage(GetResourceString(180572));
        }

        /// <summary>
        /// Opens the document list's ExtraText drop-down under documentsButton, placed the same way
        /// as the actions menu.
        /// </summary>
        private void OnDocumentsButtonClick(object sender, EventArgs e)
        {
            ShowDropDownAt(((DocumentListTools.DocumentListForm)documentListForm).ExtraText, documentsButton, 0, GetControlHeight(documentsButton));
        }

        /// <summary>
        /// Accepts a drag only when it carries file-drop data without format conversion; any other
        /// drag leaves Effect unchanged and shows no hand cursor.
        /// </summary>
        private void OnGridDragEnter(object sender, DragEventArgs e)
        {
            if (!IsDataPresent(GetDragData(e), DataFormats.FileDrop, false))
            {
                return;
            }
            // Allows every drop effect and switches the owning form's cursor to the hand; nothing
            // in this handler sets the cursor back.
            SetDragEffect(e, DragDropEffects.All);
            SetControlCursor(FindOwnerForm(sender as Control), GetHandCursor());
        }

        /// <summary>
        /// The check box's Tag names a grid column, and the column is shown or hidden to match the
        /// check state; a null sender, a missing Tag or a name with no matching column changes
        /// nothing.
        /// </summary>
        private void OnColumnCheckBoxChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CheckBox checkBox = sender as CheckBox;
            if (GetControlTag(checkBox) == null)
            {
                return;
            }
            string columnName = GetControlTag(checkBox).ToString();
            if (ColumnsContain(GetGridColumns(fileGrid), columnName))
            {
                SetBandVisible(GetColumnByName(GetGridColumns(fileGrid), columnName), IsCheckedState(checkBox));
            }
        }

        /// <summary>
        /// Acts only on the editable new-name column (PriceColumnIndex); it wraps the row in a
        /// ColumnRename, replaces the new name with its CleanFileName form when the two differ, and
        /// then colours the cell.
        /// </summary>
        private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (GetColumnIndex(e) != ((GridLayout.GridColumnLoader)columnLoader).PriceColumnIndex)
            {
                return;
            }
            DataGridViewRow row = (DataGridViewRow)GetRowAt(GetGridRows(fileGrid), GetRowIndex(e));
            FileRenaming.ColumnRename rename = new FileRenaming.ColumnRename(row);
            string cleanedName = (string)NormalizeFileName(GetNewName(rename));
            if (AreStringsDifferent(cleanedName, GetNewName(rename)))
            {
                SetNewName(rename, cleanedName);
            }
            // A cell whose cleaned new name differs from the old name gets the formatter's
            // AlternatingStyle to mark a pending rename; when the names match again it goes back
            // to DefaultStyle.
            if (AreStringsDifferent(GetOldName(rename), GetNewName(rename)))
            {
                SetCellStyle(GetRowNewNameCell(rename), ((GridStyling.GridCellStyles)((GridLayout.GridColumnLoader)columnLoader).Formatter).AlternatingStyle);
            }
            else
            {
                SetCellStyle(GetRowNewNameCell(rename), ((GridStyling.GridCellStyles)((GridLayout.GridColumnLoader)columnLoader).Formatter).DefaultStyle);
            }
        }

        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// modeThreeControl1 and modeThreeControl2 are enabled only while mode three is checked,
        /// and loadStep is a static field, so the chosen step applies to every
        /// AssemblyReferenceCollector user, not only to this form.
        /// </summary>
        private void OnModeChanged(object sender, EventArgs e)
        {
            bool enabled = IsRadioButtonChecked(modeThreeRadioButton);
            SetControlEnabled(modeThreeControl1, enabled);
            SetControlEnabled(modeThreeControl2, enabled);
            // Each checked mode writes its step; with no mode checked loadStep keeps its previous
            // value.
            if (IsRadioButtonChecked(modeOneRadioButton))
            {
                SolidWorksAssemblyTools.AssemblyReferenceCollector.loadStep = 1;
            }
            if (IsRadioButtonChecked(modeTwoRadioButton))
            {
                SolidWorksAssemblyTools.AssemblyReferenceCollector.loadStep = 2;
            }
            if (IsRadioButtonChecked(modeThreeRadioButton))
            {
                SolidWorksAssemblyTools.AssemblyReferenceCollector.loadStep = 3;
            }
        }

        /// <summary>
        /// The three option controls follow optionsCheckBox together: all enabled when it is
        /// checked, all disabled when it is not.
        /// </summary>
        private void OnOptionsCheckedChanged(object sender, EventArgs e)
        {
            bool enabled = IsCheckedState(optionsCheckBox);
            SetControlEnabled(optionsControl1, enabled);
            SetControlEnabled(optionsControl2, enabled);
            SetControlEnabled(optionsControl3, enabled);
        }

        /// <summary>
        /// Any setting edited by the user marks the form as changed; edits made while the form is
        /// loading are ignored.
        /// </summary>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            pathsChanged = true;
        }

        /// <summary>
        /// Uses a new OfficeExporter for each click and exports the whole grid with the fixed
        /// arguments true, false, an empty string and false.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            ExcelExport.OfficeExporter exporter = new ExcelExport.OfficeExporter();
            ExportGrid(exporter, fileGrid, true, false, "", false);
        }

        /// <summary>
        /// Opens the column-settings form for the grid, focused on the new-name column's name, with
        /// its options panel hidden; Show is modeless, so the user can keep working in the grid
        /// while it is open.
        /// </summary>
        private void OnColumnSettingsClick(object sender, EventArgs e)
        {
            string columnName = (string)GetColumnName(GetColumnAt(GetGridColumns(fileGrid), ((GridLayout.GridColumnLoader)columnLoader).PriceColumnIndex));
            App.ColumnSettings.ColumnSettingsForm settingsForm = new App.ColumnSettings.ColumnSettingsForm((DataGridView)fileGrid, columnName, false);
            SetControlVisible(settingsForm.OptionsPanel, false);
            ShowControl(settingsForm);
        }

        /// <summary>
        /// Sorts ascending by the status column, so rows with the same rename state end up
        /// together.
        /// </summary>
        private void OnSortClick(object sender, EventArgs e)
        {
            SortGrid(fileGrid, GetColumnAt(GetGridColumns(fileGrid), ((GridLayout.GridColumnLoader)columnLoader).StatusColumnIndex), ListSortDirection.Ascending);
        }

        /// <summary>
        /// Filters on column 0 by the menu item's text; skipped during loading so the initial text
        /// doesn't filter a grid that is still empty.
        /// </summary>
        private void OnFilterTextChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            FilterGridRows(fileGrid, 0, GetToolStripItemText(filterMenuItem), false);
        }

        /// <summary>
        /// Forwards with null arguments, which OnFilterChanged doesn't read, so the filter check
        /// boxes are re-read and applied.
        /// </summary>
        private void OnFilterRefresh(object sender, EventArgs e)
        {
            OnFilterChanged(null, null);
        }

        /// <summary>
        /// Builds a key from one token per checked box, always in the same order, so the same set
        /// of boxes always gives the same key and an unchanged key returns before touching any row.
        /// </summary>
        private void OnFilterChanged(object sender, EventArgs e)
        {
            string filter = "";
            if (IsCheckedState(offsetFilterCheckBox))
            {
                filter = (string)ConcatStrings(filter, GetResourceString(488));
            }
            if (IsCheckedState(widthFilterCheckBox))
            {
                filter = (string)ConcatStrings(filter, GetResourceString(508));
            }
            if (IsCheckedState(heightFilterCheckBox))
            {
                filter = (string)ConcatStrings(filter, GetResourceString(528));
            }
            if (IsCheckedState(depthFilterCheckBox))
            {
                filter = (string)ConcatStrings(filter, GetResourceString(550));
            }
            if (IsCheckedState(topFilterCheckBox))
            {
                filter = (string)ConcatStrings(filter, GetResourceString(398770));
            }
            if (AreStringsEqual(filter, filterState))
            {
                return;
            }
            filterState = filter;
            // A row is shown when the text of its rename state is found anywhere in the key; for
            // example, state 2 shows only if "2" occurs in the key. With no box checked the key is
            // empty, and every row without a state is hidden, because a state's text is never
            // empty.
            IEnumerator enumerator = (IEnumerator)GetEnumeratorOf(GetGridRows(fileGrid));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    DataGridViewRow row = (DataGridViewRow)GetCurrentItem(enumerator);
                    FileRenaming.ColumnRename rename = new FileRenaming.ColumnRename(row);
                    SetBandVisible(row, !(IndexOfText(filter, GetRowState(rename).ToString()) == -1));
                    // Rows for which HasState is true ignore the key; topFilterCheckBox alone
                    // decides whether they are shown, overriding the previous line.
                    if (RowHasState(rename))
                    {
                        SetBandVisible(row, IsCheckedState(topFilterCheckBox));
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// The flag is updated even during loading, but the selection is refreshed only when the
        /// box becomes checked outside loading; unchecking only clears the flag.
        /// </summary>
        private void OnSelectionCheckedChanged(object sender, EventArgs e)
        {
            hasSelection = IsCheckedState(selectionCheckBox);
            if (!hasSelection)
            {
                return;
            }
            if (isLoading)
            {
                return;
            }
            RefreshSelection(null, null);
        }

        /// <summary>
        /// Like the selection box: the flag always follows the box, and checking it outside loading
        /// opens the settings dialog so the export settings can be set before pending changes are
        /// exported.
        /// </summary>
        private void OnPendingChangesCheckedChanged(object sender, EventArgs e)
        {
            hasPendingChanges = IsCheckedState(pendingChangesCheckBox);
            if (!hasPendingChanges)
            {
                return;
            }
            if (isLoading)
            {
                return;
            }
            OnSettingsClick(null, null);
        }

        /// <summary>
        /// Shows the settings dialog modally for the current FormTag, then rebuilds bomExporter
        /// whatever the dialog returned, so the exporter always holds the settings saved last.
        /// </summary>
        private void OnSettingsClick(object sender, EventArgs e)
        {
            ConfigurationDialogs.SettingsForm settingsForm = new ConfigurationDialogs.SettingsForm(FormTag);
            ShowDialogResult(settingsForm);
            bomExporter = new BomExport2.BomExporter2(FormTag);
        }

        /// <summary>
        /// Returns false at once unless selection or pending changes is enabled; configuration must
        /// not be null, because its length is read, and an empty string means the configuration now
        /// active for that path.
        /// </summary>
        private bool TryActivateComponent(string path, string configuration)
        {
            if (!hasSelection && !hasPendingChanges)
            {
                return false;
            }
            string message = "";
            if (GetStringLength(configuration) == 0)
            {
                configuration = ((SolidWorks.Interop.sldworks.ISldWorks)GetActiveDocument()).GetActiveConfigurationName(path);
            }
            // The reference collector is built lazily on first use; its component list is needed
            // to look up the component below.
            if (referenceCollector == null)
            {
                PrepareDocuments();
            }
            // The component key is the path and configuration joined with two separator strings
            // from the string table; the lookup can return null, and then suppression is skipped
            // and the export receives null.
            string componentName = (string)ConcatFourStrings(path, GetResourceString(9662), configuration, GetResourceString(9668));
            SolidWorks.Interop.sldworks.Component2 component = (SolidWorks.Interop.sldworks.Component2)FindComponent(((SolidWorksAssemblyTools.AssemblyReferenceCollector)referenceCollector).assemblyComponents, componentName);
            if (component != null)
            {
                // Applies suppression to the found component; the returned count isn't used.
                GetComponentCount(component);
            }
            // The export runs only for pending changes with a document already open, and only when
            // the path is not that document's own path; a successful export sends the message
            // filled in by TryExportComponent to DiagnosticLogger.ReportNoStack and returns true.
            if (hasPendingChanges && ((SolidWorksAssemblyTools.AssemblyReferenceCollector)referenceCollector).openedDocument != null && !AreStringsEqual(path, ((SolidWorksAssemblyTools.AssemblyReferenceCollector)referenceCollector).documentPath))
            {
                bool exported = ((BomExport2.BomExporter2)bomExporter).TryExportComponent(component, ref message);
                if (exported)
                {
                    CloseDocument(message);
                    return true;
                }
            }
            // Past this point only selection mode can succeed; the configuration is activated with
            // no model document, and only a result of exactly 1 counts as success.
            if (!hasSelection)
            {
                return false;
            }
            int result = GetConfigurationIndex(modelManager, path, null, configuration);
            return result == 1;
        }

        /// <summary>
        /// Auto-apply: a change triggers a rename only outside loading, with auto-apply checked, in
        /// the new-name column, with a non-empty new name that differs from the old name, and with
        /// a running application after PrepareDocuments.
        /// </summary>
        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            if (!IsCheckedState(autoApplyCheckBox))
            {
                return;
            }
            if (GetColumnIndex(e) != ((GridLayout.GridColumnLoader)columnLoader).PriceColumnIndex)
            {
                return;
            }
            // GetRowAt throws for an out-of-range index such as -1, so this relies on the column
            // check above having already passed for a real row.
            FileRenaming.ColumnRename rename = new FileRenaming.ColumnRename((DataGridViewRow)GetRowAt(GetGridRows(fileGrid), GetRowIndex(e)));
            if (GetStringLength(GetNewName(rename)) == 0)
            {
                return;
            }
            if (AreStringsEqual(GetOldName(rename), GetNewName(rename)))
            {
                return;
            }
            PrepareDocuments();
            if (GetActiveDocument() == null)
            {
                return;
            }
            ApplyRename(rename);
        }

        /// <summary>
        /// CountRenames decides whether anything is to be done, and a count of 0 returns before any
        /// document work.
        /// </summary>
        private void OnApplyClick(object sender, EventArgs e)
        {
            int count = CountRenames();
            if (count == 0)
            {
                return;
            }
            PrepareDocuments();
            // RefreshDocumentCache(true, 1) runs before the loop and TrimOpenDocuments(0) after
            // it, so the document handling around the whole batch happens once rather than once
            // per rename.
            SetProgressVisible(true, 1);
            foreach (FileRenaming.ColumnRename rename in renameRows)
            {
                ApplyRename(rename);
            }
            SetProgressValue(0);
        }

        private void OnSelectAllClick(object sender, EventArgs e)
        {
            SetAllSelected(true);
        }

        private void OnSelectNoneClick(object sender, EventArgs e)
        {
            SetAllSelected(false);
        }

        private void SetAllSelected(bool selected)
        {
        }

        /// <summary>
        /// Pre-fills a new SheetNameForm with the label's text; only OK copies the edited name
        /// back, and any other result leaves the label as it was.
        /// </summary>
        private void OnSheetNameLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sheetNameForm = new SolidWorksSheetDialog.SheetNameForm(4);
            SetControlText(((SolidWorksSheetDialog.SheetNameForm)sheetNameForm).SheetNameBox, GetControlText(sheetNameLabel));
            if (ShowDialogResult(sheetNameForm) != DialogResult.OK)
            {
                return;
            }
            SetControlText(sheetNameLabel, GetControlText(((SolidWorksSheetDialog.SheetNameForm)sheetNameForm).SheetNameBox));
        }

        /// <summary>
        /// Throws InvalidCastException when the object is not IDisposable, and
        /// NullReferenceException when it is null; Dispose(bool) checks components for null before
        /// calling this.
        /// </summary>
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        /// <summary>
        /// Dispose(bool) is virtual, so this runs MainForm's override on the given instance, which
        /// then calls the Form implementation.
        /// </summary>
        internal static void CallBaseDispose(object c, bool d)
        {
            ((MainForm)c).Dispose(d);
        }

        internal static bool IsTrue()
        {
            return true;
        }

        internal static bool IsFalse()
        {
            return false;
        }

        /// <summary>
        /// Same call as SuspendControlLayout; each suspend must be matched by ResumeControlLayout
        /// or ResumeFormLayout, or layout of that control stays deferred.
        /// </summary>
        internal static void SuspendControl(object c)
        {
            ((Control)c).SuspendLayout();
        }

        /// <summary>
        /// Pairs with EndInitialize; a control such as the grid applies its settings together when
        /// EndInit is called.
        /// </summary>
        internal static void BeginInitialize(object c)
        {
            ((ISupportInitialize)c).BeginInit();
        }

        internal static void SuspendControlLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        internal static void SetBackColor(object c, Color d)
        {
            ((Control)c).BackColor = d;
        }

        /// <summary>
        /// Returns the live ControlCollection, so AddControl on the result changes the control's
        /// children directly.
        /// </summary>
        internal static object GetChildControls(object c)
        {
            return ((Control)c).Controls;
        }

        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        internal static void SetDock(object c, DockStyle d)
        {
            ((Control)c).Dock = d;
        }

        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }

        /// <summary>
        /// Looks up a text by integer key in StringResources.StringTable; the result is typed
        /// object and callers cast it to string when needed.
        /// </summary>
        internal static object GetResourceString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        internal static void SetControlSize(object c, Size d)
        {
            ((Control)c).Size = d;
        }

        internal static void SetTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }

        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }

        internal static void SetLinkLabelTabStop(object c, bool d)
        {
            ((LinkLabel)c).TabStop = d;
        }

        /// <summary>
        /// The value must be a string or null; any other type throws InvalidCastException on the
        /// cast.
        /// </summary>
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        internal static void AddLinkClickedHandler(object c, object d)
        {
            ((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)d;
        }

        internal static void SetAnchor(object c, AnchorStyles d)
        {
            ((Control)c).Anchor = d;
        }

        internal static void SetBackgroundImageLayout(object c, ImageLayout d)
        {
            ((Control)c).BackgroundImageLayout = d;
        }

        internal static void SetDialogResult(object c, DialogResult d)
        {
            ((Button)c).DialogResult = d;
        }

        internal static void SetFlatStyle(object c, FlatStyle d)
        {
            ((ButtonBase)c).FlatStyle = d;
        }

        internal static object GetIconResource()
        {
            // Returns the icon image from the swtoolbar resources as an object for SetButtonImage.
            return swtoolbar.Properties.Resources.GetIconImage();
        }

        internal static void SetButtonImage(object c, object d)
        {
            ((ButtonBase)c).Image = (Image)d;
        }

        internal static void SetTextImageRelation(object c, TextImageRelation d)
        {
            ((ButtonBase)c).TextImageRelation = d;
        }

        internal static void SetButtonUseVisualStyleBackColor(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }

        internal static void AddClickHandler(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }

        internal static void SetTabItemSize(object c, Size d)
        {
            ((TabControl)c).ItemSize = d;
        }

        internal static void SetMargin(object c, Padding d)
        {
            ((Control)c).Margin = d;
        }

        internal static void SetTabPadding(object c, Point d)
        {
            ((TabControl)c).Padding = d;
        }

        internal static void SetSelectedTabIndex(object c, int d)
        {
            ((TabControl)c).SelectedIndex = d;
        }

        internal static void SetTabPageLocation(object c, Point d)
        {
            ((TabPage)c).Location = d;
        }

        internal static void SetPadding(object c, Padding d)
        {
            ((Control)c).Padding = d;
        }

        internal static void SetTabPageTabIndex(object c, int d)
        {
            ((TabPage)c).TabIndex = d;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetForeColor(object c, Color d)
        {
            ((Control)c).ForeColor = d;
        }

        internal static void SetRadioButtonChecked(object c, bool d)
        {
            ((RadioButton)c).Checked = d;
        }

        internal static void SetRadioButtonTabStop(object c, bool d)
        {
            ((RadioButton)c).TabStop = d;
        }

        internal static void SetGroupBoxTabStop(object c, bool d)
        {
            ((GroupBox)c).TabStop = d;
        }

        internal static void SetCheckBoxChecked(object c, bool d)
        {
            ((CheckBox)c).Checked = d;
        }

        internal static void SetCheckState(object c, CheckState d)
        {
            ((CheckBox)c).CheckState = d;
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static void SetControlTag(object c, object d)
        {
            ((Control)c).Tag = d;
        }

        internal static void AddCheckBoxCheckedChangedHandler(object c, object d)
        {
            ((CheckBox)c).CheckedChanged += (EventHandler)d;
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetControlCursor(object c, object d)
        {
            ((Control)c).Cursor = (Cursor)d;
        }

        internal static void SetControlFont(object c, object d)
        {
            ((Control)c).Font = (Font)d;
        }

        internal static void AddRadioButtonCheckedChangedHandler(object c, object d)
        {
            ((RadioButton)c).CheckedChanged += (EventHandler)d;
        }

        internal static void SetTabPageUseVisualStyleBackColor(object c, bool d)
        {
            ((TabPage)c).UseVisualStyleBackColor = d;
        }

        internal static void SetControlEnabled(object c, bool d)
        {
            ((Control)c).Enabled = d;
        }

        internal static object GetImageResource()
        {
            return swtoolbar.Properties.Resources.GetImage1();
        }

        internal static object GetImageResource2()
        {
            return swtoolbar.Properties.Resources.GetImage2();
        }

        internal static void SetMultiline(object c, bool d)
        {
            ((TextBoxBase)c).Multiline = d;
        }

        internal static void AddTextChangedHandler(object c, object d)
        {
            ((Control)c).TextChanged += (EventHandler)d;
        }

        internal static void SetTextBoxBorderStyle(object c, BorderStyle d)
        {
            ((TextBoxBase)c).BorderStyle = d;
        }

        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((ListControl)c).FormattingEnabled = d;
        }

        internal static object GetComboBoxItems(object c)
        {
            return ((ComboBox)c).Items;
        }

        /// <summary>
        /// The argument must be an object[]; AddRange then adds the items in array order.
        /// </summary>
        internal static void AddComboBoxItems(object c, object d)
        {
            ((ComboBox.ObjectCollection)c).AddRange((object[])d);
        }

        internal static object GetImageResource3()
        {
            return swtoolbar.Properties.Resources.GetImage3();
        }

        internal static void SetControlVisible(object c, bool d)
        {
            ((Control)c).Visible = d;
        }

        internal static object GetImageResource4()
        {
            return swtoolbar.Properties.Resources.GetImage4();
        }

        internal static void SetAllowDrop(object c, bool d)
        {
            ((Control)c).AllowDrop = d;
        }

        internal static void SetAllowUserToAddRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToAddRows = d;
        }

        internal static void SetAllowUserToDeleteRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToDeleteRows = d;
        }

        internal static void SetAllowUserToResizeRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToResizeRows = d;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetGridBackgroundColor(object c, Color d)
        {
            ((DataGridView)c).BackgroundColor = d;
        }

        internal static void SetCellBorderStyle(object c, DataGridViewCellBorderStyle d)
        {
            ((DataGridView)c).CellBorderStyle = d;
        }

        internal static void SetColumnHeadersBorderStyle(object c, DataGridViewHeaderBorderStyle d)
        {
            ((DataGridView)c).ColumnHeadersBorderStyle = d;
        }

        internal static void SetStyleAlignment(object c, DataGridViewContentAlignment d)
        {
            ((DataGridViewCellStyle)c).Alignment = d;
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetStyleBackColor(object c, Color d)
        {
            ((DataGridViewCellStyle)c).BackColor = d;
        }

        internal static void SetStyleFont(object c, object d)
        {
            ((DataGridViewCellStyle)c).Font = (Font)d;
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetStyleForeColor(object c, Color d)
        {
            ((DataGridViewCellStyle)c).ForeColor = d;
        }

        internal static void SetStylePadding(object c, Padding d)
        {
            ((DataGridViewCellStyle)c).Padding = d;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetStyleSelectionBackColor(object c, Color d)
        {
            ((DataGridViewCellStyle)c).SelectionBackColor = d;
        }

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetStyleSelectionForeColor(object c, Color d)
        {
            ((DataGridViewCellStyle)c).SelectionForeColor = d;
        }

        internal static void SetStyleWrapMode(object c, DataGridViewTriState d)
        {
            ((DataGridViewCellStyle)c).WrapMode = d;
        }

        internal static void SetColumnHeadersDefaultCellStyle(object c, object d)
        {
            ((DataGridView)c).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)d;
        }

        internal static void SetColumnHeadersHeight(object c, int d)
        {
            ((DataGridView)c).ColumnHeadersHeight = d;
        }

        internal static void SetColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
        {
            ((DataGridView)c).ColumnHeadersHeightSizeMode = d;
        }

        internal static object GetGridColumns(object c)
        {
            return ((DataGridView)c).Columns;
        }

        /// <summary>
        /// Needs an array that casts to DataGridViewColumn[]; through array covariance a
        /// DataGridViewTextBoxColumn[] casts too, and the columns are added in array order.
        /// </summary>
        internal static void AddGridColumns(object c, object d)
        {
            ((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])d);
        }

        internal static void SetContextMenuStrip(object c, object d)
        {
            ((Control)c).ContextMenuStrip = (ContextMenuStrip)d;
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetGridDefaultCellStyle(object c, object d)
        {
            ((DataGridView)c).DefaultCellStyle = (DataGridViewCellStyle)d;
        }

        internal static void SetEditMode(object c, DataGridViewEditMode d)
        {
            ((DataGridView)c).EditMode = d;
        }

        /// <summary>
        /// Builds an opaque colour with alpha 255 from red, green and blue, each of which must be 0
        /// to 255, or ArgumentException is thrown; MakeColor(240, 240, 240) gives a light grey.
        /// </summary>
        internal static Color MakeColor(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }

        internal static void SetGridColor(object c, Color d)
        {
            ((DataGridView)c).GridColor = d;
        }

        internal static void SetRowHeadersBorderStyle(object c, DataGridViewHeaderBorderStyle d)
        {
            ((DataGridView)c).RowHeadersBorderStyle = d;
        }

        internal static void SetRowHeadersDefaultCellStyle(object c, object d)
        {
            ((DataGridView)c).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)d;
        }

        internal static void SetRowHeadersVisible(object c, bool d)
        {
            ((DataGridView)c).RowHeadersVisible = d;
        }

        internal static void SetRowHeadersWidth(object c, int d)
        {
            ((DataGridView)c).RowHeadersWidth = d;
        }

        internal static object GetRowTemplate(object c)
        {
            return ((DataGridView)c).RowTemplate;
        }

        /// <summary>
        /// Applied to the grid's RowTemplate, this sets the height of rows created afterwards.
        /// </summary>
        internal static void SetRowHeight(object c, int d)
        {
            ((DataGridViewRow)c).Height = d;
        }

        internal static void SetGridScrollBars(object c, ScrollBars d)
        {
            ((DataGridView)c).ScrollBars = d;
        }

        internal static void AddCellEndEditHandler(object c, object d)
        {
            ((DataGridView)c).CellEndEdit += (DataGridViewCellEventHandler)d;
        }

        internal static void AddCellValueChangedHandler(object c, object d)
        {
            ((DataGridView)c).CellValueChanged += (DataGridViewCellEventHandler)d;
        }

        internal static void AddDataErrorHandler(object c, object d)
        {
            ((DataGridView)c).DataError += (DataGridViewDataErrorEventHandler)d;
        }

        internal static void AddDragDropHandler(object c, object d)
        {
            ((Control)c).DragDrop += (DragEventHandler)d;
        }

        internal static void AddDragEnterHandler(object c, object d)
        {
            ((Control)c).DragEnter += (DragEventHandler)d;
        }

        internal static void SetFillWeight(object c, float d)
        {
            ((DataGridViewColumn)c).FillWeight = d;
        }

        internal static void SetHeaderText(object c, object d)
        {
            ((DataGridViewColumn)c).HeaderText = (string)d;
        }

        internal static void SetMinimumWidth(object c, int d)
        {
            ((DataGridViewColumn)c).MinimumWidth = d;
        }

        internal static void SetColumnName(object c, object d)
        {
            ((DataGridViewColumn)c).Name = (string)d;
        }

        internal static void SetBandReadOnly(object c, bool d)
        {
            ((DataGridViewBand)c).ReadOnly = d;
        }

        internal static void SetColumnSortMode(object c, DataGridViewColumnSortMode d)
        {
            ((DataGridViewColumn)c).SortMode = d;
        }

        internal static void SetColumnWidth(object c, int d)
        {
            ((DataGridViewColumn)c).Width = d;
        }

        internal static void SetBandDefaultCellStyle(object c, object d)
        {
            ((DataGridViewBand)c).DefaultCellStyle = (DataGridViewCellStyle)d;
        }

        internal static void SetTextBoxColumnSortMode(object c, DataGridViewColumnSortMode d)
        {
            ((DataGridViewTextBoxColumn)c).SortMode = d;
        }

        internal static void SetColumnToolTipText(object c, object d)
        {
            ((DataGridViewColumn)c).ToolTipText = (string)d;
        }

        /// <summary>
        /// Used for both rows and columns, since both derive from DataGridViewBand; OnFilterChanged
        /// hides rows with it and OnColumnCheckBoxChanged hides columns.
        /// </summary>
        internal static void SetBandVisible(object c, bool d)
        {
            ((DataGridViewBand)c).Visible = d;
        }

        internal static void SetBandResizable(object c, DataGridViewTriState d)
        {
            ((DataGridViewBand)c).Resizable = d;
        }

        internal static object GetToolStripItems(object c)
        {
            return ((ToolStrip)c).Items;
        }

        internal static void AddToolStripItems(object c, object d)
        {
            ((ToolStripItemCollection)c).AddRange((ToolStripItem[])d);
        }

        internal static void SetToolStripItemImage(object c, object d)
        {
            ((ToolStripItem)c).Image = (Image)d;
        }

        internal static void SetToolStripItemName(object c, object d)
        {
            ((ToolStripItem)c).Name = (string)d;
        }

        internal static void SetToolStripItemSize(object c, Size d)
        {
            ((ToolStripItem)c).Size = d;
        }

        internal static void SetToolStripItemText(object c, object d)
        {
            ((ToolStripItem)c).Text = (string)d;
        }

        internal static void AddToolStripItemClickHandler(object c, object d)
        {
            ((ToolStripItem)c).Click += (EventHandler)d;
        }

        internal static object GetImageResource5()
        {
            return swtoolbar.Properties.Resources.GetImage5();
        }

        internal static object GetImageResource6()
        {
            return swtoolbar.Properties.Resources.GetImage6();
        }

        internal static object GetImageResource7()
        {
            return swtoolbar.Properties.Resources.GetImage7();
        }

        internal static object GetImageResource8()
        {
            return swtoolbar.Properties.Resources.GetImage8();
        }

        internal static object GetDropDownItems(object c)
        {
            return ((ToolStripDropDownItem)c).DropDownItems;
        }

        internal static object GetToolStripComboBoxItems(object c)
        {
            return ((ToolStripComboBox)c).Items;
        }

        internal static void AddToolStripItemTextChangedHandler(object c, object d)
        {
            ((ToolStripItem)c).TextChanged += (EventHandler)d;
        }

        internal static void SetHideSelection(object c, bool d)
        {
            ((TextBoxBase)c).HideSelection = d;
        }

        internal static void SetTextBoxScrollBars(object c, ScrollBars d)
        {
            ((TextBox)c).ScrollBars = d;
        }

        internal static void SetWordWrap(object c, bool d)
        {
            ((TextBoxBase)c).WordWrap = d;
        }

        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }

        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl)c).AutoScaleMode = d;
        }

        internal static void SetClientSize(object c, Size d)
        {
            ((Form)c).ClientSize = d;
        }

        internal static object GetFormControls(object c)
        {
            return ((Control)c).Controls;
        }

        internal static void SetFormName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        internal static void AddFormClosingHandler(object c, object d)
        {
            ((Form)c).FormClosing += (FormClosingEventHandler)d;
        }

        internal static void AddLoadHandler(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }

        /// <summary>
        /// Ends a SuspendLayout; passing true performs any pending layout at once.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        internal static void PerformLayout5(object c)
        {
            ((Control)c).PerformLayout();
        }

        internal static void EndInitialize(object c)
        {
            ((ISupportInitialize)c).EndInit();
        }

        internal static void ResumeFormLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        internal static void InitializeLicensing()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        internal static object FindParentForm(object c)
        {
            return ((Control)c).FindForm();
        }

        /// <summary>
        /// Parses the form's tag through AppMonitor.ParseTagOrDefault, with d as the fallback;
        /// FormTag passes 41.
        /// </summary>
        internal static int ParseFormTag(object c, int d)
        {
            return ProcessMonitor.Utilities.AppMonitor.ParseTagOrDefault(c, d);
        }

        internal static int IndexOfSettingKey(object c, object d)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(c, d);
        }

        /// <summary>
        /// Only for CheckBox; radio buttons go through IsRadioButtonChecked, because a RadioButton
        /// passed here would throw InvalidCastException.
        /// </summary>
        internal static bool IsCheckedState(object c)
        {
            return ((CheckBox)c).Checked;
        }

        /// <summary>
        /// An int converts exactly only up to 16777216 in magnitude; beyond that it rounds, so
        /// 16777217 becomes 16777216.
        /// </summary>
        internal static float ToSingle(int c)
        {
            return Convert.ToSingle(c);
        }

        internal static void LogValue(float c, object d)
        {
            Authoring.ShellHelper.LogFloat(c, d);
        }

        /// <summary>
        /// Directory.Exists returns false for null, empty or invalid paths instead of throwing.
        /// </summary>
        internal static bool DirectoryExists(object c)
        {
            return Directory.Exists((string)c);
        }

        internal static object GetModelSnapshot(object c)
        {
            return ((DocumentModel.ModelDocumentManager)c).GetSnapshot();
        }

        internal static object BuildBomExport(object c, bool d)
        {
            return ((BomExport2.BomExporter2)c).BuildExport(d);
        }

        internal static void RestoreWindowBounds(object c, object d)
        {
            SettingsPersistence.SettingsManager.ApplyWindowBounds(c, d);
        }

        internal static void SetMonitorState(object c, bool d)
        {
            ProcessMonitor.Utilities.AppMonitor.SetWindowState(c, d);
        }

        internal static void SaveWindowState(object c, object d, bool e)
        {
            SettingsPersistence.SettingsManager.BuildWindowStateString(c, d, e);
        }

        internal static bool ControlTextMatches(object c, object d)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(c, d);
        }

        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }

        /// <summary>
        /// Ordinal value comparison of two strings; two nulls count as equal and null never equals
        /// "", so OnPathsTextChanged's empty check relies on Text never being null.
        /// </summary>
        internal static bool AreStringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }

        /// <summary>
        /// Removing works with a new delegate instance because delegates for the same method on the
        /// same target compare equal.
        /// </summary>
        internal static void RemoveCellValueChangedHandler(object c, object d)
        {
            ((DataGridView)c).CellValueChanged -= (DataGridViewCellEventHandler)d;
        }

        internal static object GetTextBoxLines(object c)
        {
            return ((TextBoxBase)c).Lines;
        }

        /// <summary>
        /// File.Exists returns false for null, empty, invalid paths and directory paths instead of
        /// throwing, which lets OnPathsTextChanged pass any line unchecked.
        /// </summary>
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }

        internal static void AddFilePath(object c, object d)
        {
            ((GridLayout.GridColumnLoader)c).AddFilePath((string)d);
        }

        internal static object GetControlTag(object c)
        {
            return ((Control)c).Tag;
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so a null counter text still gives just the
        /// prefix.
        /// </summary>
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        internal static object GetGridRows(object c)
        {
            return ((DataGridView)c).Rows;
        }

        internal static object GetEnumeratorOf(object c)
        {
            return ((IEnumerable)c).GetEnumerator();
        }

        internal static object GetCurrentItem(object c)
        {
            return ((IEnumerator)c).Current;
        }

        internal static void UpdateGridRow(object c, object d, bool e, object o)
        {
            ((GridLayout.GridColumnLoader)c).UpdateRow((DataGridViewRow)d, e, (string)o);
        }

        internal static bool MoveNextItem(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        internal static int GetControlHeight(object c)
        {
            return ((Control)c).Height;
        }

        /// <summary>
        /// The x and y offsets are in the coordinates of the control passed, not of the screen.
        /// </summary>
        internal static void ShowDropDownAt(object c, object d, int e, int o)
        {
            ((ToolStripDropDown)c).Show((Control)d, e, o);
        }

        internal static void ShowShellMessage(object c)
        {
            Authoring.ShellHelper.WriteMessage(c);
        }

        internal static bool IsControlDisposed(object c)
        {
            return ((Control)c).IsDisposed;
        }

        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }

        internal static void AlignBeside(object c, object d)
        {
            ScreenLayout.ControlLayout.AlignControlBeside(c, d);
        }

        internal static void AnimateFormWindow(object c)
        {
            ProcessMonitor.Utilities.AppMonitor.AnimateWindow(c);
        }

        internal static object GetDragData(object c)
        {
            return ((DragEventArgs)c).Data;
        }

        /// <summary>
        /// With autoConvert false, only data actually stored in the given format counts as present.
        /// </summary>
        internal static bool IsDataPresent(object c, object d, bool e)
        {
            return ((IDataObject)c).GetDataPresent((string)d, e);
        }

        internal static void SetDragEffect(object c, DragDropEffects d)
        {
            ((DragEventArgs)c).Effect = d;
        }

        internal static object FindOwnerForm(object c)
        {
            return ((Control)c).FindForm();
        }

        internal static object GetDataObjectData(object c, object d)
        {
            return ((IDataObject)c).GetData((string)d);
        }

        internal static int GetStringListCount(object c)
        {
            return ((List<string>)c).Count;
        }

        internal static bool ColumnsContain(object c, object d)
        {
            return ((DataGridViewColumnCollection)c).Contains((string)d);
        }

        internal static object GetColumnByName(object c, object d)
        {
            return ((DataGridViewColumnCollection)c)[(string)d];
        }

        internal static int GetColumnIndex(object c)
        {
            return ((DataGridViewCellEventArgs)c).ColumnIndex;
        }

        internal static int GetRowIndex(object c)
        {
            return ((DataGridViewCellEventArgs)c).RowIndex;
        }

        /// <summary>
        /// The row indexer throws ArgumentOutOfRangeException for an index outside the rows,
        /// including -1.
        /// </summary>
        internal static object GetRowAt(object c, int d)
        {
            return ((DataGridViewRowCollection)c)[d];
        }

        internal static object GetNewName(object c)
        {
            return ((FileRenaming.ColumnRename)c).newName;
        }

        internal static object NormalizeFileName(object c)
        {
            return FileTools.FileHelper.CleanFileName(c);
        }

        internal static bool AreStringsDifferent(object c, object d)
        {
            return (string)c != (string)d;
        }

        internal static void SetNewName(object c, object d)
        {
            ((FileRenaming.ColumnRename)c).newName = (string)d;
        }

        internal static object GetOldName(object c)
        {
            return ((FileRenaming.ColumnRename)c).oldName;
        }

        internal static object GetRowNewNameCell(object c)
        {
            return ((FileRenaming.ColumnRename)c).GetNewNameCell();
        }

        internal static void SetCellStyle(object c, object d)
        {
            ((DataGridViewCell)c).Style = (DataGridViewCellStyle)d;
        }

        /// <summary>
        /// Throws NullReferenceException for a null string; TryActivateComponent and
        /// OnGridCellValueChanged call this without a null check.
        /// </summary>
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        internal static bool IsRadioButtonChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }

        internal static void ExportGrid(object c, object d, bool e, bool o, object text, bool flag)
        {
            ((ExcelExport.OfficeExporter)c).ExportGridToExcel((DataGridView)d, e, o, (string)text, flag);
        }

        internal static object GetSelectedCells(object c)
        {
            return ((DataGridView)c).SelectedCells;
        }

        /// <summary>
        /// Works on any BaseCollection, which includes the grid's selected-cell collection returned
        /// by GetSelectedCells.
        /// </summary>
        internal static int GetCollectionCount(object c)
        {
            return ((BaseCollection)c).Count;
        }

        internal static object GetColumnAt(object c, int d)
        {
            return ((DataGridViewColumnCollection)c)[d];
        }

        internal static object GetColumnName(object c)
        {
            return ((DataGridViewColumn)c).Name;
        }

        internal static object GetCollectionEnumerator(object c)
        {
            return ((BaseCollection)c).GetEnumerator();
        }

        internal static int GetCellColumnIndex(object c)
        {
            return ((DataGridViewCell)c).ColumnIndex;
        }

        /// <summary>
        /// Passes its argument to DiagnosticLogger.ReportNoStack; TryActivateComponent uses it to
        /// report the export message.
        /// </summary>
        internal static void CloseDocument(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }

        internal static object GetActiveControl(object c)
        {
            return ((ContainerControl)c).ActiveControl;
        }

        internal static bool IsSameOrComparable(object c, object d)
        {
            return DataGridTools.DataGridHelper.IsSameOrComparableType(c, d);
        }

        internal static void SortGrid(object c, object d, ListSortDirection e)
        {
            ((DataGridView)c).Sort((DataGridViewColumn)d, e);
        }

        internal static object GetToolStripItemText(object c)
        {
            return ((ToolStripItem)c).Text;
        }

        internal static void FilterGridRows(object c, int d, object e, bool o)
        {
            DataGridTools.DataGridHelper.FilterRows(c, d, e, o);
        }

        internal static int GetRowState(object c)
        {
            return ((FileRenaming.ColumnRename)c).GetRenameState();
        }

        /// <summary>
        /// Culture-sensitive IndexOf; an empty search string returns 0, and text not found returns
        /// -1, which OnFilterChanged treats as hidden.
        /// </summary>
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        internal static bool RowHasState(object c)
        {
            return ((FileRenaming.ColumnRename)c).HasState();
        }

        /// <summary>
        /// Blocks until the form closes and returns its DialogResult; OnSheetNameLinkClicked acts
        /// only on OK.
        /// </summary>
        internal static DialogResult ShowDialogResult(object c)
        {
            return ((Form)c).ShowDialog();
        }

        /// <summary>
        /// Returns SolidWorksLauncher.GetApplication as object; callers cast it to ISldWorks, and a
        /// null result tells OnGridCellValueChanged that no application is running.
        /// </summary>
        internal static object GetActiveDocument()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        internal static object ConcatFourStrings(object c, object d, object e, object o)
        {
            return string.Concat((string)c, (string)d, (string)e, (string)o);
        }

        internal static object FindComponent(object c, object d)
        {
            return DocumentAutomation.SolidWorksDocumentUtils.TryGetComponent(c, d);
        }

        /// <summary>
        /// Returns the result of ComponentSuppressor.ApplySuppression for the component.
        /// </summary>
        internal static int GetComponentCount(object c)
        {
            return ComponentSuppression.ComponentSuppressor.ApplySuppression(c);
        }

        /// <summary>
        /// Activates a configuration through the model manager, passing the model document (cast
        /// from e) and the configuration name; TryActivateComponent treats a result of 1 as
        /// success.
        /// </summary>
        internal static int GetConfigurationIndex(object c, object d, object e, object o)
        {
            return ((DocumentModel.ModelDocumentManager)c).ActivateConfiguration((string)d, (SolidWorks.Interop.sldworks.ModelDoc2)e, (string)o);
        }

        internal static object GetFullPath(object c)
        {
            return ((FileRenaming.ColumnRename)c).fullpath;
        }

        internal static int GetRenameCount(object c)
        {
            return ((List<FileRenaming.ColumnRename>)c).Count;
        }

        internal static void CollectReferences(object c, object d)
        {
            ((SolidWorksAssemblyTools.AssemblyReferenceCollector)c).CollectReferencedPaths((string)d);
        }

        internal static void ApplyReferences(object c)
        {
            ((SolidWorksAssemblyTools.AssemblyReferenceCollector)c).ApplyConfigurations();
        }

        /// <summary>
        /// Forwards both arguments to SolidWorksDocumentHelper.RefreshDocumentCache; OnApplyClick
        /// calls it with true and 1 before its loop.
        /// </summary>
        internal static void SetProgressVisible(bool c, int d)
        {
            ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(c, d);
        }

        /// <summary>
        /// Forwards to SolidWorksDocumentHelper.TrimOpenDocuments; OnApplyClick calls it with 0
        /// after every rename has been applied.
        /// </summary>
        internal static void SetProgressValue(int c)
        {
            ActiveDocumentAccess.SolidWorksDocumentHelper.TrimOpenDocuments(c);
        }

        internal static void SetRowDescription(object c, object d)
        {
            ((FileRenaming.ColumnRename)c).SetDescriptionText((string)d);
        }

        internal static void ClearDiagnosticReport(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearReport(c);
        }

        internal static void SetFullPath(object c, object d)
        {
            ((FileRenaming.ColumnRename)c).fullpath = (string)d;
        }

        internal static object GetRowDescription(object c)
        {
            return ((FileRenaming.ColumnRename)c).GetDescriptionText();
        }

        /// <summary>
        /// Ordinal replacement of every occurrence; an empty search string throws ArgumentException
        /// and a null replacement removes the matches.
        /// </summary>
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }

        internal static void ApplySheetName(object c, object d)
        {
            ((SolidWorksSheetDialog.SheetNameForm)c).SetSheetName((string)d);
        }

        /// <summary>
        /// Forwards to IsStateOneOrTwo on the row's rename view.
        /// </summary>
        internal static bool IsRenamed(object c)
        {
            return ((FileRenaming.ColumnRename)c).IsStateOneOrTwo();
        }

        internal static object GetDocumentHandle(object c)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(c);
        }

        internal static object AddSheet(object c, object d, object e, object o)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)c).CreateSheet((SolidWorks.Interop.sldworks.ModelDoc2)d, (SolidWorks.Interop.sldworks.Sheet)e, (string)o);
        }

        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        internal static void CloseUnlisted(object c, object d)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(c, d);
        }

        /// <summary>
        /// Passes the object to DiagnosticLogger.ReportError.
        /// </summary>
        internal static void FreeComObject(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportError(c);
        }

        /// <summary>
        /// Called only by the static constructor, so the embedded resources are ready before the
        /// first instance is built.
        /// </summary>
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
