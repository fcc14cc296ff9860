/*
 * Shows a folder's contents, or a set of dropped files, in a DataGridView and hands that grid to
 * export, report, column-settings and folder-sync windows. Fields are typed object and cast at
 * each use, and most control, grid and file-system work goes through the small static helpers at
 * the bottom, each of which casts its arguments and calls one framework or library member. The
 * constructor fills the text fields from the string table, then calls InitializeComponent, then
 * InitializeGridState. All loading goes through RetrieveList, which clears the grid, records the
 * folder, and fills rows while the cell-changed handler is detached.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace FileExplorer
{
    partial class MainForm : Form
    {
        /// <summary>
        /// Controls, text entries and other form parts are held as object and cast to their
        /// concrete type at each use. A direct cast to the wrong type throws InvalidCastException,
        /// while the "as" casts in the handlers yield null and then throw NullReferenceException on
        /// the member access.
        /// </summary>
        private object textEntry01, textEntry02, textEntry03, textEntry04,
            textEntry05, textEntry06, textEntry07, textEntry08,
             textEntry09, textEntry10, textEntry11,
                                           textEntry12, textEntry13, textEntry14, textEntry15,
                                           textEntry16, textEntry17, textEntry18, textEntry19,
                                           textEntry20, textEntry21, textEntry22, textEntry23,
                                           components, folderTextBox, applyButton, fileGrid,
                                           formItem01, formItem02;
        internal object rootFolderPath;
        /// <summary>
        /// InitializeGridState builds editableCellStyle. The constructor sets currentFolder to an
        /// empty string, and each RetrieveList call replaces it with the requested folder.
        /// </summary>
        private object formItem03,
                                           formItem04, formItem05, formItem06, formItem07,
                                           formItem08, secondaryOptionCheckBox, primaryOptionCheckBox, loadButton,
                                           formItem09, formItem10, formItem11, formItem12,
                                           formItem13, formItem14, formItem15, formItem16,
                                           formItem17, formItem18, formItem19, formItem20,
                                           formItem21, formItem22, formItem23, textEntry24,
                                           textEntry25, textEntry26, textEntry27, textEntry28,
                                           textEntry29, textEntry30, textEntry31, textEntry32,
                                           textEntry33, textEntry34, textEntry35, textEntry36,
                                           textEntry37, textEntry38, editableCellStyle, currentFolder;
        /// <summary>
        /// Length of currentFolder as of the last RetrieveList call, e.g. 12 for a 12-character
        /// path. RetrieveList writes both together, so they stay in step.
        /// </summary>
        private int currentFolderLength;
        /// <summary>
        /// Disposes the component container only on the Dispose() path (disposing true), not from a
        /// finalizer, and only when one was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ((IDisposable) (components)).Dispose();
            }

            // Runs on both paths, so the Form base cleanup happens even when there is no
            // container.
            base.Dispose(disposing);
        }
        internal MainForm()
        {
            // Runs the bootstrap call before any field is touched.
            RunStartupSequence();
            // Each text field is filled from StringTable through LookupString by numeric id. The
            // ids are opaque keys and must match entries in that table.
            textEntry01 = LookupString(331944);
            textEntry02 = LookupString(332076);
            textEntry03 = LookupString(332128);
            textEntry04 = LookupString(65106);
            textEntry05 = LookupString(332196);
            textEntry06 = LookupString(332264);
            textEntry07 = LookupString(332332);
            textEntry08 = LookupString(332400);
            textEntry09 = LookupString(233196);
            textEntry10 = LookupString(288204);
            textEntry11 = LookupString(332468);
            textEntry12 = LookupString(332536);
            textEntry13 = LookupString(332588);
            textEntry14 = LookupString(8234);
            textEntry15 = LookupString(332616);
            textEntry16 = LookupString(332684);
            textEntry17 = LookupString(8114);
            textEntry18 = LookupString(332712);
            textEntry19 = LookupString(332740);
            textEntry20 = LookupString(332832);
            textEntry21 = LookupString(332948);
            textEntry22 = LookupString(333000);
            textEntry23 = LookupString(333052);
            textEntry24 = LookupString(333104);
            textEntry25 = LookupString(333492);
            textEntry26 = LookupString(334008);
            textEntry27 = LookupString(334100);
            textEntry28 = LookupString(334168);
            textEntry29 = LookupString(334236);
            textEntry30 = LookupString(164986);
            textEntry31 = LookupString(334304);
            textEntry32 = LookupString(334356);
            textEntry33 = LookupString(334424);
            textEntry34 = LookupString(334492);
            textEntry35 = LookupString(334544);
            textEntry36 = LookupString(334596);
            textEntry37 = LookupString(334624);
            textEntry38 = LookupString(334652);
            // An empty string rather than null, so reading its Length before the first load gives
            // 0 instead of throwing.
            currentFolder = "";
            InitializeComponent();
            // Runs after InitializeComponent because it dereferences applyButton and loadButton,
            // which must already exist.
            InitializeGridState();
        }
        /// <summary>
        /// Runs once, before the first instance is created or any static member of MainForm is
        /// used. EnsureInitialized has therefore already run by the time the instance constructor's
        /// LookupString calls execute.
        /// </summary>
        static MainForm()
        {
            InitializeStatics();
        }
        /// <summary>
        /// FindForm on a top-level form returns the form itself, so AppMonitor.SetFormState
        /// receives this window with the value true.
        /// </summary>
        private void WindowStateButton_Click(object sender, EventArgs e)
        {
            SetWindowState(FindParentForm(this), true);
        }
        private void InitializeGridState()
        {
            // When ToolbarController reports that it is not configured, Apply and Load start
            // disabled. PerformClick does nothing on a disabled button, so dropping a folder then
            // loads nothing, while dropping files still reaches RetrieveList directly.
            if (!IsGridConfigured())
            {
                (applyButton as Control).Enabled = false;
                (loadButton as Control).Enabled = false;
            }

            // Only the back colour (247, 241, 170) is set. The style's other properties are left
            // unset, so they fall back to the grid's inherited styles wherever this style is
            // assigned.
            editableCellStyle = new DataGridViewCellStyle();
            (editableCellStyle as DataGridViewCellStyle).BackColor = Color.FromArgb(247, 241, 170);
        }
        /// <summary>
        /// Empty body: closing is never cancelled or delayed here.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void LoadButton_Click(object sender, EventArgs e)
        {
            // If neither option box is ticked, the primary one is forced on, so a load always runs
            // with at least one option selected. If either is already ticked, both are left alone.
            if (!(primaryOptionCheckBox as CheckBox).Checked && !(secondaryOptionCheckBox as CheckBox).Checked)
            {
                (primaryOptionCheckBox as CheckBox).Checked = true;
            }

            // Passing null for files makes RetrieveList list the folder itself rather than a given
            // set of files.
            RetrieveList((folderTextBox as TextBox).Text, null);
        }
        /// <summary>
        /// Rebuilds the grid for one folder. Rows are cleared and OnGridCellValueChanged is
        /// detached first, so values written while building rows do not run the edit handler. With
        /// files null it calls AddFolderRows; otherwise it calls AddFileRow for each path, passing
        /// the folder's DirectoryInfo.
        /// </summary>
        private void RetrieveList(string folder, List<string> files)
        {
            (fileGrid as DataGridView).Rows.Clear();
            (fileGrid as DataGridView).CellValueChanged -= new DataGridViewCellEventHandler(OnGridCellValueChanged);
            (fileGrid as DataGridView).CellValueChanged -= new DataGridViewCellEventHandler(OnGridCellValueChanged);
            // The finally block re-attaches the handler even when an exception escapes, for
            // example from a bad path. The exception itself still propagates to the caller.
            try
            {
                // currentFolder, its cached length and the grid Tag are set before the directory
                // is opened, so they hold the requested folder even if listing it fails. A null
                // folder throws NullReferenceException on the next line, before the Tag is set.
                currentFolder = folder;
                currentFolderLength = ((string) currentFolder).Length;
                (fileGrid as Control).Tag = folder;
                // DirectoryInfo does not require the folder to exist, but an empty string throws
                // ArgumentException here.
                DirectoryInfo directory = new DirectoryInfo(folder);
                if (files != null)
                {
                    // Paths are added in list order, and nothing here filters duplicates, so a
                    // repeated path gives a repeated row.
                    foreach (string file in files)
                    {
                        AddFileRow(directory, new FileInfo(file));
                    }

                }
                else
                {
                    AddFolderRows(directory);
                }
            }
            finally
            {
                (fileGrid as DataGridView).CellValueChanged += new DataGridViewCellEventHandler(OnGridCellValueChanged);
            }
        }
        /// <summary>
        /// Accepts only file-drop data; autoConvert false stops other formats from being converted
        /// to it. For any other data, Effect is left unchanged. The hand cursor goes on the
        /// sender's form, and Control_DragDrop resets this form's cursor.
        /// </summary>
        private void Control_DragEnter(object sender, DragEventArgs e)
        {
            if ((e.Data.GetDataPresent(DataFormats.FileDrop, false)))
            {
                e.Effect = DragDropEffects.All;
                (sender as Control).FindForm().Cursor = Cursors.Hand;
            }
        }
        /// <summary>
        /// Paths are checked in drop order. Existing files are collected, but the first existing
        /// directory wins at once: it goes into the textbox, Load is clicked, and the files
        /// gathered so far are discarded. For example, dropping a.txt, FolderB and c.txt loads
        /// FolderB only.
        /// </summary>
        private void Control_DragDrop(object sender, DragEventArgs e)
        {
            this.Cursor = Cursors.Default;
            // FileDrop data is a string array of paths. The cast relies on that format being
            // present, which Control_DragEnter checks before it sets an effect.
            string[] paths = (string[]) e.Data.GetData(DataFormats.FileDrop);
            List<string> files = new List<string>();
            foreach (string path in paths)
            {
                // A path that is neither an existing file nor an existing directory is skipped
                // without notice.
                if ((System.IO.File.Exists(path)))
                {
                    files.Add(path);
                    continue;
                }

                if ((System.IO.Directory.Exists(path)))
                {
                    (folderTextBox as TextBox).Text = path;
                    (loadButton as Button).PerformClick();
                    return;
                }
            }

            // Only the file case reaches here. An empty list, for example when every dropped path
            // had vanished, does nothing.
            if (files.Count > 0)
            {
                // ConcatenateStrings builds one string from the file list. That string becomes
                // both the textbox text and the base directory for RetrieveList.
                string folder = FileTools.FileHelper.ConcatenateStrings(files);
                // A result of three characters or fewer, such as an empty string or a bare root
                // like C:\, is not loaded, and the textbox keeps its old text.
                if (folder.Length > 3)
                {
                    (folderTextBox as TextBox).Text = folder;
                    // Passing the list makes RetrieveList add rows only for those files, not for
                    // everything in the folder.
                    RetrieveList(folder, files);
                }
            }
        }
        private void ExportButton_Click(object sender, EventArgs e)
        {
            ExcelExport.ExcelExporter exporter = new ExcelExport.ExcelExporter();
            // Exports the whole grid through ExcelExporter with the fixed arguments true, false,
            // an empty string and false.
            exporter.ExportGridToExcel((DataGridView) fileGrid, true, false, "", false);
        }
        /// <summary>
        /// Widens the selection to the whole row of the first entry in SelectedCells. If cells from
        /// two rows are selected, whichever cell that collection lists first decides the row.
        /// SelectionChangedHandler is then called directly with null sender and args, so it must
        /// not rely on either.
        /// </summary>
        private void SelectRow_Click(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView) fileGrid;
            if (grid.SelectedCells.Count == 0)
            {
                return;
            }

            DataGridViewCell cell = grid.SelectedCells[0];
            DataGridViewRow row = grid.Rows[cell.RowIndex];
            // Clearing first makes the chosen row the only selection, instead of adding it to the
            // existing cells.
            grid.ClearSelection();
            row.Selected = true;
            SelectionChangedHandler(null, null);
        }
        private void OpenDialogButton_Click(object sender, EventArgs e)
        {
            // Opens FolderSyncForm non-modally for whatever text is in the folder box, whether or
            // not that folder has been loaded. The main form stays usable.
            FileSync.FolderSyncForm dialog = new FileSync.FolderSyncForm((folderTextBox as TextBox).Text);
            dialog.Show();
        }
        /// <summary>
        /// Opens the settings window for the column of the first selected cell. It does so only
        /// when that column's Name equals one of three names from the string table; the three fixed
        /// handlers below pass the same names, and any other column is ignored.
        /// </summary>
        private void ColumnSettings_Click(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView) fileGrid;
            if (grid.SelectedCells.Count == 0)
            {
                return;
            }

            DataGridViewCell cell = grid.SelectedCells[0];
            DataGridViewColumn column = grid.Columns[cell.ColumnIndex];
            string columnName = column.Name;
            // The comparison is exact and case-sensitive, and it uses the column's Name, not its
            // header text.
            if (columnName == (string) LookupString(331692) || columnName == (string) LookupString(331714) || columnName == (string) LookupString(331734))
            {
                App.ColumnSettings.ColumnSettingsForm settingsForm = new App.ColumnSettings.ColumnSettingsForm(grid, columnName);
                // Every path from this form hides the window's date box before showing it, and
                // Show leaves it non-modal.
                settingsForm.tbDate.Visible = false;
                settingsForm.Show();
            }
        }
        private void PrimaryColumnSettings_Click(object sender, EventArgs e)
        {
            // Same window as ColumnSettings_Click, but fixed to the first of its three names, so
            // no cell needs to be selected.
            App.ColumnSettings.ColumnSettingsForm settingsForm = new App.ColumnSettings.ColumnSettingsForm((DataGridView) fileGrid, (string) LookupString(331692));
            settingsForm.tbDate.Visible = false;
            settingsForm.Show();
        }
        private void TertiaryColumnSettings_Click(object sender, EventArgs e)
        {
            // Fixed to the third name checked in ColumnSettings_Click.
            App.ColumnSettings.ColumnSettingsForm settingsForm = new App.ColumnSettings.ColumnSettingsForm((DataGridView) fileGrid, (string) LookupString(331734));
            settingsForm.tbDate.Visible = false;
            settingsForm.Show();
        }
        private void SecondaryColumnSettings_Click(object sender, EventArgs e)
        {
            // Fixed to the second name checked in ColumnSettings_Click.
            App.ColumnSettings.ColumnSettingsForm settingsForm = new App.ColumnSettings.ColumnSettingsForm((DataGridView) fileGrid, (string) LookupString(331714));
            settingsForm.tbDate.Visible = false;
            settingsForm.Show();
        }
        private void OpenLinkedForm_Click(object sender, EventArgs e)
        {
            // Calls AppMonitor.GetFormById with id 41 and discards the result, so any effect comes
            // from that call itself.
            ProcessMonitor.Utilities.AppMonitor.GetFormById(41);
        }
        private void ReportButton_Click(object sender, EventArgs e)
        {
            // Opens ReportForm non-modally, built from the grid that is on this form.
            GridReports2.ReportForm report = new GridReports2.ReportForm((DataGridView) fileGrid);
            report.Show();
        }
        /// <summary>
        /// Empty body. When this handler is subscribed to DataError, the grid does not show its
        /// default error dialog for a cell value it cannot format or parse; the bad value is
        /// silently ignored.
        /// </summary>
        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// Throws InvalidCastException if target is not IDisposable, and NullReferenceException if
        /// it is null.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((global::System.IDisposable)target).Dispose();
        }
        /// <summary>
        /// Returns a constant and evaluates nothing; AlwaysFalse below is the same with false.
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
        /// Each SuspendLayout must be matched by a ResumeLayout on the same control, or layout
        /// stays suspended. SuspendContainerLayout makes the identical call.
        /// </summary>
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }
        /// <summary>
        /// Pairs with EndComponentInit. Components such as DataGridView defer some property
        /// handling until EndInit is called.
        /// </summary>
        internal static void BeginComponentInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        }
        internal static void SuspendContainerLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }
        internal static Color GetAliceBlueColor()
        {
            return System.Drawing.Color.AliceBlue;
        }
        internal static void SetBackColor(object target, System.Drawing.Color value)
        {
            ((Control)target).BackColor = value;
        }
        /// <summary>
        /// Returns the live child collection, so AddControl on the result changes the control's
        /// children at once. GetChildControls returns the same collection.
        /// </summary>
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }
        /// <summary>
        /// Adding a control that already has another parent moves it here. A value that is not a
        /// Control throws InvalidCastException.
        /// </summary>
        internal static void AddControl(object target, object value)
        {
            ((Control.ControlCollection)target).Add((Control)value);
        }
        internal static void SetDock(object target, System.Windows.Forms.DockStyle value)
        {
            ((Control)target).Dock = value;
        }
        internal static void SetLocation(object target, System.Drawing.Point value)
        {
            ((Control)target).Location = value;
        }
        /// <summary>
        /// Supplies every text field and the three column names. The id is passed unchanged to
        /// StringTable.GetString, and the result is returned as object.
        /// </summary>
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        internal static void SetName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string) value;
        }
        internal static void SetSize(object target, System.Drawing.Size value)
        {
            ((Control)target).Size = value;
        }
        internal static void SetTabIndex(object target, int value)
        {
            ((System.Windows.Forms.Control)target).TabIndex = value;
        }
        internal static void SetFlatStyle(object target, System.Windows.Forms.FlatStyle value)
        {
            ((System.Windows.Forms.ButtonBase)target).FlatStyle = value;
        }
        /// <summary>
        /// value must be a Font or null; any other type throws InvalidCastException.
        /// </summary>
        internal static void SetFont(object target, object value)
        {
            ((Control)target).Font = (System.Drawing.Font) value;
        }
        internal static Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }
        internal static void SetForeColor(object target, System.Drawing.Color value)
        {
            ((Control)target).ForeColor = value;
        }
        internal static void SetTag(object target, object value)
        {
            ((Control)target).Tag = value;
        }
        /// <summary>
        /// A non-string value throws InvalidCastException, and null leaves the control with empty
        /// text.
        /// </summary>
        internal static void SetText(object target, object value)
        {
            ((Control)target).Text = (string) value;
        }
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }
        /// <summary>
        /// Adds rather than replaces, so subscribing the same handler twice makes it run twice per
        /// click. The other Add...Handler helpers behave the same way.
        /// </summary>
        internal static void AddClickHandler(object target, object handler)
        {
            ((Control)target).Click += (System.EventHandler) handler;
        }
        internal static void SetAnchor(object target, System.Windows.Forms.AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }
        internal static object GetIconResource()
        {
            // Returns the project's MainIcon resource from swtoolbar.Properties.Resources.
            return swtoolbar.Properties.Resources.MainIcon;
        }
        internal static void SetBackgroundImage(object target, object value)
        {
            ((Control)target).BackgroundImage = (System.Drawing.Image) value;
        }
        internal static void SetBackgroundImageLayout(object target, System.Windows.Forms.ImageLayout value)
        {
            ((Control)target).BackgroundImageLayout = value;
        }
        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }
        /// <summary>
        /// Setting Checked also updates CheckState, and SetCheckState also updates Checked. Each
        /// raises its changed event only when the value actually changes.
        /// </summary>
        internal static void SetChecked(object target, bool value)
        {
            ((System.Windows.Forms.CheckBox)target).Checked = value;
        }
        internal static void SetCheckState(object target, CheckState value)
        {
            ((System.Windows.Forms.CheckBox)target).CheckState = value;
        }
        /// <summary>
        /// A control with AllowDrop false never receives the DragEnter or DragDrop events that the
        /// drag handlers rely on.
        /// </summary>
        internal static void SetAllowDrop(object target, bool value)
        {
            ((Control)target).AllowDrop = value;
        }
        /// <summary>
        /// target must derive from TextBoxBase, not merely Control.
        /// </summary>
        internal static void SetBorderStyle(object target, BorderStyle value)
        {
            ((TextBoxBase)target).BorderStyle = value;
        }
        internal static void AddDragDropHandler(object target, object handler)
        {
            ((Control)target).DragDrop += (DragEventHandler) handler;
        }
        internal static void AddDragEnterHandler(object target, object handler)
        {
            ((Control)target).DragEnter += (DragEventHandler)handler;
        }
        /// <summary>
        /// With this true, the grid shows an extra new-row line, and that line is counted in Rows.
        /// </summary>
        internal static void SetAllowUserToAddRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToAddRows = value;
        }
        internal static void SetAllowUserToDeleteRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToDeleteRows = value;
        }
        internal static void SetAllowUserToResizeRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToResizeRows = value;
        }
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        internal static void SetGridBackgroundColor(object target, Color value)
        {
            ((DataGridView)target).BackgroundColor = value;
        }
        internal static void SetCellBorderStyle(object target, DataGridViewCellBorderStyle value)
        {
            ((DataGridView)target).CellBorderStyle = value;
        }
        internal static void SetColumnHeadersBorderStyle(object target, DataGridViewHeaderBorderStyle value)
        {
            ((DataGridView)target).ColumnHeadersBorderStyle = value;
        }
        internal static void SetAlignment(object target, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)target).Alignment = value;
        }
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }
        internal static void SetCellBackColor(object target, System.Drawing.Color value)
        {
            ((DataGridViewCellStyle)target).BackColor = value;
        }
        internal static void SetCellFont(object target, object value)
        {
            ((DataGridViewCellStyle)target).Font = (System.Drawing.Font) value;
        }
        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }
        internal static void SetCellForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).ForeColor = value;
        }
        internal static void SetCellPadding(object target, System.Windows.Forms.Padding value)
        {
            ((DataGridViewCellStyle)target).Padding = value;
        }
        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }
        internal static void SetSelectionBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionBackColor = value;
        }
        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }
        internal static void SetSelectionForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionForeColor = value;
        }
        internal static void SetWrapMode(object target, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)target).WrapMode = value;
        }
        internal static void SetColumnHeadersDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle) value;
        }
        internal static void SetColumnHeadersHeight(object target, int value)
        {
            ((DataGridView)target).ColumnHeadersHeight = value;
        }
        internal static void SetColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)target).ColumnHeadersHeightSizeMode = value;
        }
        internal static object GetColumns(object target)
        {
            return ((DataGridView)target).Columns;
        }
        /// <summary>
        /// AddRange adds columns in array order, which fixes their indices: column 0 is the first
        /// array element. GetCellAt depends on these positions.
        /// </summary>
        internal static void AddColumnRange(object target, object value)
        {
            ((DataGridViewColumnCollection)target).AddRange((DataGridViewColumn[]) value);
        }
        internal static void SetContextMenuStrip(object target, object value)
        {
            ((Control)target).ContextMenuStrip = (ContextMenuStrip) value;
        }
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }
        internal static void SetCursor(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Cursor = (System.Windows.Forms.Cursor) value;
        }
        internal static Color GetWindowColor()
        {
            return System.Drawing.SystemColors.Window;
        }
        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }
        internal static void SetDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).DefaultCellStyle = (DataGridViewCellStyle) value;
        }
        internal static void SetEditMode(object target, DataGridViewEditMode value)
        {
            ((DataGridView)target).EditMode = value;
        }
        /// <summary>
        /// Alpha is fixed at 255, and each component must be between 0 and 255 or ArgumentException
        /// is thrown.
        /// </summary>
        internal static System.Drawing.Color MakeColorFromArgb(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }
        internal static void SetGridColor(object target, Color value)
        {
            ((DataGridView)target).GridColor = value;
        }
        internal static void SetMargin(object target, System.Windows.Forms.Padding value)
        {
            ((Control)target).Margin = value;
        }
        internal static void SetRowHeadersBorderStyle(object target, DataGridViewHeaderBorderStyle value)
        {
            ((DataGridView)target).RowHeadersBorderStyle = value;
        }
        internal static void SetRowHeadersDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).RowHeadersDefaultCellStyle = (DataGridViewCellStyle) value;
        }
        internal static void SetRowHeadersWidth(object target, int value)
        {
            ((DataGridView)target).RowHeadersWidth = value;
        }
        /// <summary>
        /// RowTemplate's height applies to rows added afterwards; rows already in the grid keep
        /// theirs.
        /// </summary>
        internal static object GetRowTemplate(object target)
        {
            return ((DataGridView)target).RowTemplate;
        }
        internal static void SetRowHeight(object target, int value)
        {
            ((DataGridViewRow)target).Height = value;
        }
        internal static void SetScrollBars(object target, ScrollBars value)
        {
            ((DataGridView)target).ScrollBars = value;
        }
        internal static void AddDataErrorHandler(object target, object handler)
        {
            ((DataGridView)target).DataError += (DataGridViewDataErrorEventHandler) handler;
        }
        internal static void SetHeaderText(object target, object value)
        {
            ((DataGridViewColumn)target).HeaderText = (string) value;
        }
        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn)target).Name = (string) value;
        }
        /// <summary>
        /// Works on any band, row or column. A read-only column blocks edits in all of its cells.
        /// </summary>
        internal static void SetReadOnly(object target, bool value)
        {
            ((DataGridViewBand)target).ReadOnly = value;
        }
        internal static void SetColumnWidth(object target, int value)
        {
            ((DataGridViewColumn)target).Width = value;
        }
        internal static void SetAutoSizeMode(object target, DataGridViewAutoSizeColumnMode value)
        {
            ((DataGridViewColumn)target).AutoSizeMode = value;
        }
        internal static void SetToolTipText(object target, object value)
        {
            ((DataGridViewColumn)target).ToolTipText = (string) value;
        }
        internal static void SetVisible(object target, bool value)
        {
            ((DataGridViewBand)target).Visible = value;
        }
        internal static object GetToolStripItems(object target)
        {
            return ((ToolStrip)target).Items;
        }
        /// <summary>
        /// Items are appended in array order, which is the order they appear on the strip.
        /// </summary>
        internal static void AddToolStripItems(object target, object value)
        {
            ((ToolStripItemCollection)target).AddRange((ToolStripItem[]) value);
        }
        internal static void SetItemName(object target, object value)
        {
            ((ToolStripItem)target).Name = (string) value;
        }
        internal static void SetItemSize(object target, System.Drawing.Size value)
        {
            ((ToolStripItem)target).Size = value;
        }
        internal static void SetItemText(object target, object value)
        {
            ((ToolStripItem)target).Text = (string) value;
        }
        internal static void AddItemClickHandler(object target, object handler)
        {
            ((ToolStripItem)target).Click += (System.EventHandler) handler;
        }
        internal static object GetRefreshIcon()
        {
            return swtoolbar.Properties.Resources.RefreshIcon;
        }
        internal static void SetItemImage(object target, object value)
        {
            ((ToolStripItem)target).Image = (System.Drawing.Image) value;
        }
        /// <summary>
        /// target must be a LinkLabel, even though TabStop exists on every Control.
        /// </summary>
        internal static void SetTabStop(object target, bool value)
        {
            ((LinkLabel)target).TabStop = value;
        }
        /// <summary>
        /// Together with AutoScaleMode, this decides how the form rescales when the current font or
        /// DPI differs from the design values.
        /// </summary>
        internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }
        internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }
        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer window ends up larger than
        /// this value.
        /// </summary>
        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }
        internal static object GetChildControls(object target)
        {
            return ((Control)target).Controls;
        }
        internal static void SetControlName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string) value;
        }
        internal static void AddFormClosingHandler(object target, object handler)
        {
            ((Form)target).FormClosing += (System.Windows.Forms.FormClosingEventHandler) handler;
        }
        internal static void AddLoadHandler(object target, object handler)
        {
            ((Form)target).Load += (System.EventHandler) handler;
        }
        /// <summary>
        /// ResumeLayout(false) resumes without an immediate layout pass, which is why
        /// PerformControlLayout exists as a separate step. ResumeLayoutDeferred makes the same
        /// call.
        /// </summary>
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }
        /// <summary>
        /// Ends the deferred initialisation opened by BeginComponentInit on the same object.
        /// </summary>
        internal static void EndComponentInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }
        internal static void ResumeLayoutDeferred(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }
        internal static void RunStartupSequence()
        {
            // The instance constructor calls this before any other step.
            Bootstrap2.Loader2.DoNothing();
        }
        internal static object FindParentForm(object target)
        {
            return ((Control)target).FindForm();
        }
        internal static void SetWindowState(object target, bool value)
        {
            // Passes the form and flag straight to AppMonitor.SetFormState.
            ProcessMonitor.Utilities.AppMonitor.SetFormState(target, value);
        }
        internal static bool IsGridConfigured()
        {
            // Its result alone decides whether Apply and Load start enabled.
            return Toolbar.Support.ToolbarController.IsConfigured();
        }
        internal static void SetEnabled(object target, bool value)
        {
            ((Control)target).Enabled = value;
        }
        internal static object LookupValue(object first, object second)
        {
            // Forwards both arguments to FileHelper.ResolveDirectory and returns its result
            // unchanged.
            return FileTools.FileHelper.ResolveDirectory(first, second);
        }
        internal static int GetStringLength(object text)
        {
            return ((string) text).Length;
        }
        internal static bool IsCheckBoxChecked(object target)
        {
            return ((System.Windows.Forms.CheckBox)target).Checked;
        }
        internal static object GetControlText(object target)
        {
            return ((System.Windows.Forms.Control)target).Text;
        }
        /// <summary>
        /// Returns only the immediate subfolders, in no guaranteed order. Throws
        /// DirectoryNotFoundException if the folder is missing.
        /// </summary>
        internal static object GetDirectories3(object directory)
        {
            return ((DirectoryInfo)directory).GetDirectories();
        }
        internal static object GetRows(object target)
        {
            return ((DataGridView)target).Rows;
        }
        /// <summary>
        /// Returns the new row's index, for use with GetRowAt. With the new-row line enabled, the
        /// added row is inserted just before that line.
        /// </summary>
        internal static int AddRow(object rows)
        {
            return ((DataGridViewRowCollection)rows).Add();
        }
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }
        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }
        /// <summary>
        /// Cells are indexed by column position, which matches the order the columns were added.
        /// </summary>
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }
        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }
        internal static object GetFullName(object item)
        {
            return ((System.IO.FileSystemInfo)item).FullName;
        }
        /// <summary>
        /// Substring(start) throws ArgumentOutOfRangeException when start exceeds the length; start
        /// equal to the length gives an empty string. For example, "C:\Data\a.txt" from 8 gives
        /// "a.txt".
        /// </summary>
        internal static object SubstringFrom(object text, int start)
        {
            return ((string) text).Substring(start);
        }
        /// <summary>
        /// string.Concat treats a null argument as empty, so the result is never null. ConcatThree
        /// behaves the same.
        /// </summary>
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }
        internal static void SetBandDefaultCellStyle(object target, object value)
        {
            ((DataGridViewBand)target).DefaultCellStyle = (DataGridViewCellStyle) value;
        }
        /// <summary>
        /// Lists only the files directly in the folder, in no guaranteed order.
        /// </summary>
        internal static object GetFiles6(object directory)
        {
            return ((DirectoryInfo)directory).GetFiles();
        }
        internal static object GetName(object item)
        {
            return ((System.IO.FileSystemInfo)item).Name;
        }
        /// <summary>
        /// A culture-sensitive comparison under the current culture, unlike AreStringsEqual.
        /// </summary>
        internal static bool StartsWithText(object text, object value)
        {
            return ((string) text).StartsWith((string) value);
        }
        /// <summary>
        /// Extension includes the leading dot, e.g. ".txt", and is empty for a name without a dot.
        /// </summary>
        internal static object GetExtension(object item)
        {
            return ((System.IO.FileSystemInfo)item).Extension;
        }
        internal static bool EndsWithText(object text, object value)
        {
            return ((string) text).EndsWith((string) value);
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException if start plus length runs past the end. For example,
        /// "report.txt" from 0 with length 6 gives "report".
        /// </summary>
        internal static object SubstringRange(object text, int start, int length)
        {
            return ((string) text).Substring(start, length);
        }
        internal static object GetDragData(object args)
        {
            return ((System.Windows.Forms.DragEventArgs)args).Data;
        }
        internal static bool IsDataPresent(object data, object format, bool autoConvert)
        {
            // With autoConvert false, only data stored in exactly this format counts as present.
            return ((global::System.Windows.Forms.IDataObject)data).GetDataPresent((string) format, autoConvert);
        }
        internal static void SetDragEffect(object args, DragDropEffects value)
        {
            ((System.Windows.Forms.DragEventArgs)args).Effect = value;
        }
        internal static object FindControlForm(object target)
        {
            return ((System.Windows.Forms.Control)target).FindForm();
        }
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }
        internal static object GetDropData(object data, object format)
        {
            return ((System.Windows.Forms.IDataObject)data).GetData((string) format);
        }
        /// <summary>
        /// Returns false rather than throwing for null, empty or invalid paths. A file path is not
        /// a directory, which is how Control_DragDrop tells the two apart.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return global::System.IO.File.Exists((string) path);
        }
        internal static bool DirectoryExists(object path)
        {
            return global::System.IO.Directory.Exists((string) path);
        }
        /// <summary>
        /// PerformClick raises Click only when the button can be selected, so a disabled Load
        /// button ignores it.
        /// </summary>
        internal static void ClickButton(object target)
        {
            ((System.Windows.Forms.Button)target).PerformClick();
        }
        internal static int GetCount(object list)
        {
            return ((List<string>)list).Count;
        }
        internal static int GetColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }
        internal static int GetRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }
        /// <summary>
        /// Looks up a cell by column Name; an unknown name throws ArgumentException.
        /// </summary>
        internal static object GetCellByName(object cells, object name)
        {
            return ((DataGridViewCellCollection)cells)[(string) name];
        }
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }
        /// <summary>
        /// Ordinal, case-sensitive equality; two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string) first == (string) second;
        }
        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }
        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }
        internal static object ConcatParts(object parts)
        {
            // Joins the array in order, with null elements counted as empty.
            return string.Concat((string[])parts);
        }
        internal static object ConvertValue(object value)
        {
            // Forwards the value to FileHelper.ParseTypeName and returns its result as is.
            return FileTools.FileHelper.ParseTypeName(value);
        }
        internal static object ToLowerText(object text)
        {
            // ToLower uses the current culture's casing rules.
            return ((string) text).ToLower();
        }
        internal static object GetDirectoryName(object path)
        {
            // Returns the parent path, e.g. C:\Data for C:\Data\a.txt, and null for a root such as
            // C:\.
            return global::System.IO.Path.GetDirectoryName((string) path);
        }
        internal static object CreateDirectory(object path)
        {
            // Creates every missing level and does nothing if the folder already exists; either
            // way it returns the folder's DirectoryInfo.
            return global::System.IO.Directory.CreateDirectory((string) path);
        }
        internal static void MoveFile(object source, object destination)
        {
            // Throws IOException if the destination already exists and FileNotFoundException if
            // the source is missing.
            global::System.IO.File.Move((string) source, (string) destination);
        }
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string) first, (string) second, (string) third);
        }
        internal static void MoveDirectory(object source, object destination)
        {
            // Throws IOException if the destination already exists or lies on another volume.
            global::System.IO.Directory.Move((string) source, (string) destination);
        }
        internal static object GetErrorMessage(object exception)
        {
            return ((global::System.Exception)exception).Message;
        }
        internal static global::System.DateTime GetNow()
        {
            // Local time, not UTC.
            return global::System.DateTime.Now;
        }
        internal static object GetUserContext()
        {
            return AppStorage.UserDataStore.GetDataFilePath();
        }
        internal static bool IsEmptyValue(object value)
        {
            // Forwards to FileHelper.IsLongerThanTwoChars and returns that bool unchanged.
            return FileTools.FileHelper.IsLongerThanTwoChars(value);
        }
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }
        internal static bool CompareItems(object first, object second, object third)
        {
            // Forwards all three arguments to TextHelpers2.AppendTextFile and returns that call's
            // bool.
            return TextFileTools.TextHelpers2.AppendTextFile(first, second, third);
        }
        internal static void ShowFolderDialog(object exporter, object grid, bool first, bool second, object text, bool third)
        {
            ((ExcelExport.ExcelExporter)exporter).ExportGridToExcel((System.Windows.Forms.DataGridView)grid, first, second, (string) text, third);
        }
        internal static object GetSelectedRows(object target)
        {
            return ((DataGridView)target).SelectedRows;
        }
        internal static int GetBaseCount(object collection)
        {
            // SelectedRows and SelectedCells both derive from BaseCollection, so this one count
            // helper serves both.
            return ((global::System.Windows.Forms.BaseCollection)collection).Count;
        }
        internal static DialogResult ShowMessageBox(object text, object caption)
        {
            return MessageBox.Show((string) text, (string) caption);
        }
        internal static object GetEnumerator12(object collection)
        {
            // Standard enumerator use: MoveNext15 must return true before GetCurrent is read, and
            // a false result means the end has been reached.
            return ((global::System.Windows.Forms.BaseCollection)collection).GetEnumerator();
        }
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        internal static bool MoveNext15(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        internal static object GetSelectedCells(object target)
        {
            return ((DataGridView)target).SelectedCells;
        }
        internal static object GetSelectedCellAt(object cells, int index)
        {
            // Entries come from SelectedCells and are indexed from zero.
            return ((DataGridViewSelectedCellCollection)cells)[index];
        }
        internal static int GetCellRowIndex(object cell)
        {
            return ((DataGridViewCell)cell).RowIndex;
        }
        internal static void ClearGridSelection(object target)
        {
            ((DataGridView)target).ClearSelection();
        }
        internal static void SetRowSelected(object target, bool value)
        {
            ((DataGridViewBand)target).Selected = value;
        }
        internal static void ShowControl(object target)
        {
            ((Control)target).Show();
        }
        internal static int GetCellColumnIndex(object cell)
        {
            return ((DataGridViewCell)cell).ColumnIndex;
        }
        internal static void SetControlVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }
        internal static void DisposeResource(object target)
        {
            // Hands the object to DiagnosticLogger.ReportNoStack and calls nothing on the object
            // itself.
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(target);
        }
        internal static object LookupLocalizedString(int id)
        {
            // Returns whatever AppMonitor.GetFormById gives for the id; OpenLinkedForm_Click makes
            // the same call with 41.
            return ProcessMonitor.Utilities.AppMonitor.GetFormById(id);
        }
        internal static void InitializeStatics()
        {
            // The static constructor calls this, so it runs before any instance is built.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
