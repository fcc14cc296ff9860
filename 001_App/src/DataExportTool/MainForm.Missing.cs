using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DataExportTool
{
    // Members of MainForm that its pieces call and no piece holds: the layout's plain control setters (MainForm.Layout.cs), the
    // fields it creates, and the helpers of the handlers, written from their callers and the wrappers of MainForm.Export.cs/.Wrappers.cs.
    internal partial class MainForm
    {
        private Button iconButton;
        private TextBox valueTextBox;
        private ToolStripMenuItem firstMenuItem;
        private object grayCellStyle;

        // Handlers the layout wires under other names than the pieces hold.
        private void OnIconButtonClick(object sender, EventArgs e) { UseActiveDocumentFolder(sender, e); }
        private void OnDataGridCellMouse(object sender, DataGridViewCellMouseEventArgs e) { OnGridCellMouseClick(sender, e); }
        private void OnColumnSourceCheckedChanged(object sender, EventArgs e) { OnColumnSourceChanged(sender, e); }
        private void OnFilterComboClick(object sender, EventArgs e) { OnCommandButtonClick(sender, e); }

        // The grid menu's first two items (inferred): open the current row's file in SolidWorks, and open its folder.
        private void OnFirstMenuItemClick(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGrid.CurrentRow;
            if (row == null || GetSwApp() == null) return;
            int errors = 0, warnings = 0;
            string path = Convert.ToString(row.Cells[GetLocalizedString(66784)].Value);
            GetSwApp().OpenDoc6(path, DocumentTypeOf(path), 0, "", ref errors, ref warnings);
        }

        private void OnColumnHeadersClick(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGrid.CurrentRow;
            if (row == null) return;
            Toolkit.Reporting.Workspace2.Open(GetDirectoryName(Convert.ToString(row.Cells[GetLocalizedString(66784)].Value)));
        }

        private void ApplyFilter(GridFilters.RowFilter filter) { filter.Apply(); }
        // The select-all box: checked, the grid selects whole rows (several at once) and the jobs act on the selected rows.
        private static void SetRowSelectionMode(object grid, bool rows) { ((DataGridView)grid).SelectionMode = rows ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }

        // Session and licence.
        private static ISldWorks GetSwApp() { return AppState.ControlFlagHelper.SwApp; }
        private static ISldWorks GetSolidWorksApp() { return AppState.ControlFlagHelper.SwApp; }
        internal static object GetActiveDocument() { return GetSwApp()?.ActiveDoc; }
        private static bool CheckReady() { return global::OWDpdbJD6Y4hEEuIn7M.LicenseChecker.BiH3C0eDNpu(); }
        // The help link is locked while the tool runs unlicensed (inferred).
        private bool ShouldLockFilter() { return !isReady; }
        private static void SetApplicationFlag(object application, bool value) { ((ISldWorks)application).Visible = value; }
        private static void RunCommand(int topic) { global::Authoring.ShellHelper.WriteIntegerLine(topic); }
        private Control GetHostControl(object form) { return pageList; }

        private static int DocumentTypeOf(string path)
        {
            string name = path.ToLowerInvariant();
            return name.EndsWith(".sldasm") ? 2 : name.EndsWith(".slddrw") ? 3 : 1;
        }

        // A listed model by its path: the open document, else opened silently.
        private static object GetModelByTitle(string title)
        {
            ISldWorks app = GetSwApp();
            if (app == null || title.Length == 0 || !File.Exists(title)) return null;
            int errors = 0, warnings = 0;
            return app.OpenDoc6(title, DocumentTypeOf(title), 1, "", ref errors, ref warnings);
        }

        private static object ApplyMaterial(object walker, object material, object model, object configuration) { return ProcessDocument(walker, material, model, configuration); }

        // Settings file (fields joined by the separator) and stored values.
        private static string GetSettingsFilePath() { return AppStorage.UserDataStore.GetDataFilePath() + typeof(MainForm).FullName + ".txt"; }
        private static object ReadFileText(object path) { return File.Exists((string)path) ? File.ReadAllText((string)path) : ""; }
        private static void WriteFileText(object path, object text) { File.WriteAllText((string)path, (string)text); }
        private static void FinalizeSettingsFile(object path) { File.SetAttributes((string)path, FileAttributes.Normal); }
        private static object SplitText(object text, char[] separators) { return ((string)text).Split(separators); }
        private static double ReadSettingValue(object key, double fallback) { return double.TryParse(AppStorage.UserDataStore.Read((string)key), out double value) ? value : fallback; }
        private static void WriteSettingValue(object key, object value) { AppStorage.UserDataStore.Write((string)key, value); }
        private static object GetLastFolder(object settingsPath) { return Factories.SettingsStore2.KY_LastSelPath ?? ""; }
        private static void RememberFolder(object path) { Factories.SettingsStore2.KY_LastSelPath = (string)path; }
        private static bool ParseBool(string text) { return bool.Parse(text); }
        private static double ParseDouble(string text) { return double.Parse(text); }
        private static object GetExceptionMessage(Exception ex) { return ex.Message; }

        // Text and paths.
        private static object GetText(object control) { return ((Control)control).Text; }
        private static object Concat(object first, object second) { return string.Concat(first, second); }
        private static object Concat2(object first, object second) { return string.Concat(first, second); }
        private static object Concat3(object first, object second, object third) { return string.Concat(first, second, third); }
        private static bool EndsWithText(object text, object value) { return ((string)text).EndsWith((string)value); }
        private static bool TextEquals(object left, object right) { return string.Equals((string)left, (string)right); }
        private static int TextLength(object text) { return ((string)text).Length; }
        private static int GetLength(object text) { return ((string)text).Length; }
        private static object SubstringFrom(object text, int start) { return ((string)text).Substring(start); }
        private static object RemoveFrom(object text, int start) { return ((string)text).Remove(start); }
        private static int IndexOfChar(object text, char value) { return ((string)text).IndexOf(value); }
        private static int LastIndexOfChar(object text, char value) { return ((string)text).LastIndexOf(value); }
        private static object GetDirectoryName(object path) { return Path.GetDirectoryName((string)path); }
        private static void CreateDirectory(object path) { Directory.CreateDirectory((string)path); }
        // Doubled separators (a folder with its trailing separator joined to a name) become one.
        private static object NormalizePath(object path) { string p = (string)path; return p.Substring(0, Math.Min(2, p.Length)) + p.Substring(Math.Min(2, p.Length)).Replace("\\\\", "\\"); }

        // Messages, dialogs and forms.
        internal static DialogResult ShowMessage(object text, object caption) { return MessageBox.Show((string)text, (string)caption); }
        private static DialogResult ShowDialogModal(Form form) { return form.ShowDialog(); }
        private static void ShowForm(Form form) { form.Show(); }
        private static void SetDialogDescription(object dialog, object text) { ((FolderBrowserDialog)dialog).Description = (string)text; }
        private static void SetSelectedPath(object dialog, object path) { ((FolderBrowserDialog)dialog).SelectedPath = (string)path; }
        private static object GetSelectedPath(object dialog) { return ((FolderBrowserDialog)dialog).SelectedPath; }

        // Grid rows and cells.
        private static object GetRows(object grid) { return ((DataGridView)grid).Rows; }
        private static int GetRowCount(object rows) { return ((DataGridViewRowCollection)rows).Count; }
        private static object GetRowEnumerator(object rows) { return ((IEnumerable)rows).GetEnumerator(); }
        private static bool MoveNext(IEnumerator enumerator) { return enumerator.MoveNext(); }
        private static object GetCurrent(IEnumerator enumerator) { return enumerator.Current; }
        private static object GetCells(object row) { return ((DataGridViewRow)row).Cells; }
        private static object GetCell(object cells, object name) { return ((DataGridViewCellCollection)cells)[(string)name]; }
        private static void SetCellReadOnly(object cell, bool value) { ((DataGridViewCell)cell).ReadOnly = value; }
        private static int GetRowIndex(object row) { return ((DataGridViewRow)row).Index; }
        private static void InvalidateGridRow(object grid, int index) { ((DataGridView)grid).InvalidateRow(index); }
        private static void SetRowVisible(object row, bool value) { ((DataGridViewRow)row).Visible = value; }
        private static object GetRowTemplate(object grid) { return ((DataGridView)grid).RowTemplate; }
        private static void SetHeight(object row, int value) { ((DataGridViewRow)row).Height = value; }

        // Check boxes and options.
        private static bool IsBoxChecked(object box) { return ((CheckBox)box).Checked; }
        private static bool IsChecked(object box) { return ((CheckBox)box).Checked; }
        private static void SetBoxChecked(object box, bool value) { ((CheckBox)box).Checked = value; }
        private static bool IsOptionChecked(object option) { return ((RadioButton)option).Checked; }
        private static void SetOptionChecked(object option, bool value) { ((RadioButton)option).Checked = value; }
        private static void SetChecked(object option, bool value) { ((RadioButton)option).Checked = value; }

        // Layout setters (MainForm.Layout.cs).
        private static void SetEnabled(object control, bool value) { ((Control)control).Enabled = value; }
        private static void SetComboEnabled(object control, bool value) { ((Control)control).Enabled = value; }
        private static void SetVisible(object target, bool value) { if (target is DataGridViewBand band) band.Visible = value; else ((Control)target).Visible = value; }
        private static void SetTabStop(object control, bool value) { ((Control)control).TabStop = value; }
        private static void SetAllowDrop(object control, bool value) { ((Control)control).AllowDrop = value; }
        private static void SetMargin(object control, Padding value) { ((Control)control).Margin = value; }
        private static void SetCursor(object control, Cursor value) { ((Control)control).Cursor = value; }
        private static void SetContextMenuStrip(object control, object menu) { ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu; }
        private static void SetTextBoxBorderStyle(object box, BorderStyle value) { ((TextBoxBase)box).BorderStyle = value; }
        private static void SetPanelBorderStyle(object panel, BorderStyle value) { ((Panel)panel).BorderStyle = value; }
        private static void SetLinkTabStop(object link, bool value) { ((LinkLabel)link).TabStop = value; }
        private static void SetPictureImage(object box, object image) { ((PictureBox)box).Image = (Image)image; }
        private static void SetSizeMode(object box, PictureBoxSizeMode value) { ((PictureBox)box).SizeMode = value; }
        private static void SetPictureTabIndex(object box, int value) { ((PictureBox)box).TabIndex = value; }
        private static void SetPictureTabStop(object box, bool value) { ((PictureBox)box).TabStop = value; }
        private static void ResumeControlLayout(object control, bool perform) { ((Control)control).ResumeLayout(perform); }
        private static void PerformControlLayout(object control) { ((Control)control).PerformLayout(); }
        private static void EndInitialize(object target) { ((System.ComponentModel.ISupportInitialize)target).EndInit(); }
        private static void SetAllowUserToAddRows(object grid, bool value) { ((DataGridView)grid).AllowUserToAddRows = value; }
        private static void SetAllowUserToDeleteRows(object grid, bool value) { ((DataGridView)grid).AllowUserToDeleteRows = value; }
        private static void SetAllowUserToResizeRows(object grid, bool value) { ((DataGridView)grid).AllowUserToResizeRows = value; }
        private static void SetBackgroundColor(object grid, Color value) { ((DataGridView)grid).BackgroundColor = value; }
        private static void SetCellBorderStyle(object grid, DataGridViewCellBorderStyle value) { ((DataGridView)grid).CellBorderStyle = value; }
        private static void SetColumnHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle value) { ((DataGridView)grid).ColumnHeadersBorderStyle = value; }
        private static void SetColumnHeadersDefaultCellStyle(object grid, DataGridViewCellStyle style) { ((DataGridView)grid).ColumnHeadersDefaultCellStyle = style; }
        private static void SetColumnHeadersHeight(object grid, int value) { ((DataGridView)grid).ColumnHeadersHeight = value; }
        private static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode value) { ((DataGridView)grid).ColumnHeadersHeightSizeMode = value; }
        private static void SetDefaultCellStyle(object grid, DataGridViewCellStyle style) { ((DataGridView)grid).DefaultCellStyle = style; }
        private static void SetEditMode(object grid, DataGridViewEditMode value) { ((DataGridView)grid).EditMode = value; }
        private static void SetGridColor(object grid, Color value) { ((DataGridView)grid).GridColor = value; }
        private static void SetRowHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle value) { ((DataGridView)grid).RowHeadersBorderStyle = value; }
        private static void SetRowHeadersDefaultCellStyle(object grid, DataGridViewCellStyle style) { ((DataGridView)grid).RowHeadersDefaultCellStyle = style; }
        private static void SetRowHeadersVisible(object grid, bool value) { ((DataGridView)grid).RowHeadersVisible = value; }
        private static void SetRowHeadersWidth(object grid, int value) { ((DataGridView)grid).RowHeadersWidth = value; }
        private static void SetScrollBars(object grid, ScrollBars value) { ((DataGridView)grid).ScrollBars = value; }
        private static void AddCellMouseHandler(object grid, DataGridViewCellMouseEventHandler handler) { ((DataGridView)grid).CellMouseClick += handler; }
        // The grid's columns, or the image list's images (the layout reads the row icons from the list by index).
        private static object GetColumns(object target) { return target is ImageList list ? list.Images : ((DataGridView)target).Columns; }
        private static object GetColumn(object collection, int index) { return collection is ImageList.ImageCollection images ? images[index] : ((DataGridViewColumnCollection)collection)[index]; }
        private static void AddColumnRange(object columns, DataGridViewColumn[] items) { ((DataGridViewColumnCollection)columns).AddRange(items); }
        private static void SetHeaderText(object column, object text) { ((DataGridViewColumn)column).HeaderText = (string)text; }
        private static void SetColumnName(object column, object name) { ((DataGridViewColumn)column).Name = (string)name; }
        private static void SetReadOnly(object column, bool value) { ((DataGridViewColumn)column).ReadOnly = value; }
        private static void SetToolTipText(object column, object text) { ((DataGridViewColumn)column).ToolTipText = (string)text; }
        private static void SetWidth(object column, int value) { ((DataGridViewColumn)column).Width = value; }
        private static void SetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode value) { ((DataGridViewColumn)column).AutoSizeMode = value; }
        private static void SetColumnDefaultCellStyle(object column, DataGridViewCellStyle style) { ((DataGridViewColumn)column).DefaultCellStyle = style; }
        private static void SetFillWeight(object column, float value) { ((DataGridViewColumn)column).FillWeight = value; }
        private static void SetSortMode(object column, DataGridViewColumnSortMode value) { ((DataGridViewColumn)column).SortMode = value; }
        private static void SetAlignment(object style, DataGridViewContentAlignment value) { ((DataGridViewCellStyle)style).Alignment = value; }
        private static void SetStyleBackColor(object style, Color value) { ((DataGridViewCellStyle)style).BackColor = value; }
        private static void SetStyleForeColor(object style, Color value) { ((DataGridViewCellStyle)style).ForeColor = value; }
        private static void SetStyleFont(object style, Font value) { ((DataGridViewCellStyle)style).Font = value; }
        private static void SetPadding(object style, Padding value) { ((DataGridViewCellStyle)style).Padding = value; }
        private static void SetSelectionBackColor(object style, Color value) { ((DataGridViewCellStyle)style).SelectionBackColor = value; }
        private static void SetSelectionForeColor(object style, Color value) { ((DataGridViewCellStyle)style).SelectionForeColor = value; }
        private static void SetWrapMode(object style, DataGridViewTriState value) { ((DataGridViewCellStyle)style).WrapMode = value; }
        private static object GetItems(object menu) { return ((ToolStrip)menu).Items; }
        private static void AddItemRange(object items, ToolStripItem[] range) { ((ToolStripItemCollection)items).AddRange(range); }
        private static void SetItemName(object item, object name) { ((ToolStripItem)item).Name = (string)name; }
        private static void SetItemSize(object item, Size value) { ((ToolStripItem)item).Size = value; }
        private static void SetItemText(object item, object text) { ((ToolStripItem)item).Text = (string)text; }
        private static void SetItemImage(object item, object image) { ((ToolStripItem)item).Image = (Image)image; }
        private static void AddItemClickHandler(object item, EventHandler handler) { ((ToolStripItem)item).Click += handler; }
        // The image list's stream is in the form's resources; with none (no .resx) the list stays as it is.
        private static object GetObjectFromResources(System.ComponentModel.ComponentResourceManager resources, object name)
        {
            try { return resources.GetObject((string)name); } catch (System.Resources.MissingManifestResourceException) { return null; }
        }
        private static void SetImageStream(object list, ImageListStreamer stream) { if (stream != null) ((ImageList)list).ImageStream = stream; }
        private static void SetTransparentColor(object list, Color value) { ((ImageList)list).TransparentColor = value; }
        private static object GetImages(object list) { return ((ImageList)list).Images; }
        // Without the stream a key names a blank placeholder image at its index.
        private static void SetImageKeyName(object images, int index, object name)
        {
            ImageList.ImageCollection collection = (ImageList.ImageCollection)images;
            if (index == collection.Count) collection.Add(swtoolbar.Properties.Resources.Placeholder());
            collection.SetKeyName(index, (string)name);
        }
        private static void SetAutoScaleDimensions(object form, SizeF value) { ((ContainerControl)form).AutoScaleDimensions = value; }
        private static void SetAutoScaleMode(object form, AutoScaleMode value) { ((ContainerControl)form).AutoScaleMode = value; }
        private static void SetClientSize(object form, Size value) { ((Control)form).ClientSize = value; }
        private static void SetFormName(object form, object name) { ((Control)form).Name = (string)name; }
        private static object GetFormControls(object form) { return ((Control)form).Controls; }
        private static void AddLoadHandler(object form, EventHandler handler) { ((Form)form).Load += handler; }
        private static void AddFormClosingHandler(object form, FormClosingEventHandler handler) { ((Form)form).FormClosing += handler; }
        private static void ResumeFormLayout(object form, bool perform) { ((Control)form).ResumeLayout(perform); }

        // Colours and images of the layout.
        private static Color GetGridBackgroundColor() { return SystemColors.Window; }
        private static Color GetHeaderBackColor() { return SystemColors.Control; }
        private static Color GetHeaderForeColor() { return SystemColors.WindowText; }
        private static Color GetSelectionBackColor() { return SystemColors.Highlight; }
        private static Color GetSelectionForeColor() { return SystemColors.HighlightText; }
        private static Color GetCellBackColor() { return SystemColors.Window; }
        private static Color GetCellForeColor() { return SystemColors.ControlText; }
        private static Color GetStatusForeColor() { return SystemColors.GrayText; }
        private static Color GetTransparentColor() { return Color.Transparent; }
        private static Cursor GetGridCursor() { return Cursors.Default; }
        private static object GetReportToggleImage() { return swtoolbar.Properties.Resources.Placeholder(); }
        private static object GetColumnHeadersImage() { return swtoolbar.Properties.Resources.Placeholder(); }
        private static object GetExportPathImage() { return swtoolbar.Properties.Resources.Placeholder(); }
        private static object GetUserNameImage() { return swtoolbar.Properties.Resources.Placeholder(); }
        private static object GetPictureImage() { return swtoolbar.Properties.Resources.Placeholder(); }
    }
}

namespace GridFilters
{
    /// <summary>Hides the shown rows of a grid whose cell in the named column is empty (kept when showBlank is set).</summary>
    internal class RowFilter
    {
        private readonly DataGridView grid;
        private readonly string column;
        private readonly bool showBlank;

        internal RowFilter(DataGridView grid, string column, bool showBlank)
        {
            this.grid = grid;
            this.column = column;
            this.showBlank = showBlank;
        }

        internal void Apply()
        {
            if (showBlank) return;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Visible && Convert.ToString(row.Cells[column].Value).Trim().Length == 0) row.Visible = false;
            }
        }
    }
}

namespace DialogsUi
{
    /// <summary>
    /// The material dialog of the apply-materials job (in no file; written from its caller): the material name to apply
    /// and whether it goes to the named configuration (DefaultOption) or to the model's own setting.
    /// </summary>
    internal class SelectionDialog : Form
    {
        internal readonly ComboBox SelectionBox = new ComboBox { Dock = DockStyle.Top };
        internal readonly RadioButton DefaultOption = new RadioButton { Dock = DockStyle.Top, Text = DataExportTool.MainForm.GetLocalizedString(89162) };
        internal readonly RadioButton AllOption = new RadioButton { Dock = DockStyle.Top, Checked = true };

        internal SelectionDialog()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { AllOption, DefaultOption, SelectionBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(260, 130);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

namespace ImportModels
{
    // The reference grid's Excel export and import (OfficeExporter writes a table to a new workbook and reads one back).
    internal partial class ColumnIndexParser
    {
        internal void ExportToExcel(System.Data.DataTable table) { new ExcelExport.OfficeExporter().WriteTable(table); }

        /// <summary>The table of the workbook's first sheet (header row gives the column names); null when nothing is read.</summary>
        internal System.Data.DataTable ImportFromExcel(string fileName, int sheet) { return new ExcelExport.OfficeExporter().ReadTableFromWorkbook(fileName); }
    }
}
