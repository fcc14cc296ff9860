/*
 * Shows a grid of thumbnail panels, one per file found under a data folder and a library folder,
 * and exports data to Excel worksheets and Word-style table cells. LoadThumbnails builds the
 * panels from whichever folder checkboxes are ticked. Each panel carries its file path in Tag, and
 * Thumbnail_Click reads that path back to choose how the file is opened. The six option controls
 * are read at construction and again at FormClosing under one resource key, while the window
 * position is restored on Load and saved on FormClosing under a second key. FillPagedSheets and
 * FillLabelSheet take a SheetExporter's source array and write it into a workbook through
 * OfficeExporter, either split across page sheets or as label blocks. Most fields are declared as
 * object, so the static helpers at the end cast each argument back to its concrete type, and a
 * wrong type fails there with InvalidCastException.
 */
namespace App.Reporting {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class MainForm : Form {
        /// <summary>
        /// Each textNNNNNN field holds the string-table entry whose id appears in its name, fetched
        /// once per form instance. The static constructor runs before the first instance is
        /// created, so EnsureResourcesLoaded has already been called when these initializers run.
        /// </summary>
        private object text403404 = GetResourceString(403404);
        private object text128908 = GetResourceString(128908);
        private object text403816 = GetResourceString(403816);
        private object text403844 = GetResourceString(403844);
        private object text403872 = GetResourceString(403872);
        private object text403940 = GetResourceString(403940);
        private object text403992 = GetResourceString(403992);
        private object text404044 = GetResourceString(404044);
        private object text404096 = GetResourceString(404096);
        private object text17382 = GetResourceString(17382);
        private object text273420 = GetResourceString(273420);
        private object text302918 = GetResourceString(302918);
        private object text222072 = GetResourceString(222072);
        private object text404148 = GetResourceString(404148);
        private object text273472 = GetResourceString(273472);
        private object text27864 = GetResourceString(27864);
        private object text117998 = GetResourceString(117998);
        private object text118050 = GetResourceString(118050);
        private object text118078 = GetResourceString(118078);
        private object text160254 = GetResourceString(160254);
        private object text117674 = GetResourceString(117674);
        private object text117702 = GetResourceString(117702);
        private object text117730 = GetResourceString(117730);
        private object text404392 = GetResourceString(404392);
        private object text182002 = GetResourceString(182002);
        private object text404612 = GetResourceString(404612);
        private object text182378 = GetResourceString(182378);
        private object text404872 = GetResourceString(404872);
        private object text405092 = GetResourceString(405092);
        private object text405184 = GetResourceString(405184);
        private object text405212 = GetResourceString(405212);
        private object text20408 = GetResourceString(20408);
        private object text20436 = GetResourceString(20436);
        private object text405240 = GetResourceString(405240);
        private object text405436 = GetResourceString(405436);
        private object text405504 = GetResourceString(405504);
        private object text88714 = GetResourceString(88714);
        private object text405596 = GetResourceString(405596);
        private object text406008 = GetResourceString(406008);
        private object text406420 = GetResourceString(406420);
        private object text205030 = GetResourceString(205030);
        private object text406488 = GetResourceString(406488);
        private object text406516 = GetResourceString(406516);
        private object text406544 = GetResourceString(406544);
        private object text406572 = GetResourceString(406572);
        private object text406792 = GetResourceString(406792);
        private object text406908 = GetResourceString(406908);
        private object text407024 = GetResourceString(407024);
        private object text407052 = GetResourceString(407052);
        private object text407360 = GetResourceString(407360);
        private object text407412 = GetResourceString(407412);
        private object text407504 = GetResourceString(407504);
        private object text407556 = GetResourceString(407556);
        private object text407608 = GetResourceString(407608);
        private object text117622 = GetResourceString(117622);
        private object text407636 = GetResourceString(407636);
        private object text407664 = GetResourceString(407664);
        private object text407692 = GetResourceString(407692);
        private object text407720 = GetResourceString(407720);
        private object text407964 = GetResourceString(407964);
        private object text181126 = GetResourceString(181126);
        /// <summary>
        /// Cast to DataGridView in Thumbnail_Click and in ExportGridToExcel, so it must hold a
        /// DataGridView when either runs.
        /// </summary>
        internal object dataGridView;
        /// <summary>
        /// One exporter per form. It is reused for grid export, for the template sheet, for column
        /// letters, for range lookups and for formatting in the sheet-filling methods.
        /// </summary>
        private object officeExporter = new ExcelExport.OfficeExporter();
        internal object dataGridViewRef;
        private object settingsForm;
        /// <summary>
        /// Created with the form, so each MainForm has its own instance.
        /// </summary>
        private object gridDataExporter = new GridExport.GridDataExporter();
        /// <summary>
        /// Set by Thumbnail_MouseEnter and left in place by Thumbnail_MouseLeave, so it holds the
        /// panel the pointer entered most recently, even after the pointer has left it.
        /// </summary>
        private object selectedPanel;
        /// <summary>
        /// FillTableRow casts this to SheetExporter, and any other non-null type throws
        /// InvalidCastException there.
        /// </summary>
        internal object tableData;
        private object currentText = "";
        /// <summary>
        /// Created in the constructor as a Hashtable.
        /// </summary>
        private object lookupTable;
        private object text408016 = GetResourceString(408016);
        private object text408084 = GetResourceString(408084);
        private object text408152 = GetResourceString(408152);
        private object text408220 = GetResourceString(408220);
        private object text408376 = GetResourceString(408376);
        private object text408428 = GetResourceString(408428);
        private object text408480 = GetResourceString(408480);
        private object text408532 = GetResourceString(408532);
        private object text408624 = GetResourceString(408624);
        private object text78670 = GetResourceString(78670);
        private object text15314 = GetResourceString(15314);
        private object text408716 = GetResourceString(408716);
        private object text408768 = GetResourceString(408768);
        private object text408836 = GetResourceString(408836);
        private object text408904 = GetResourceString(408904);
        /// <summary>
        /// Disposed in Dispose(true) when it is not null.
        /// </summary>
        private object components;
        private object element1;
        private object element2;
        private object thumbnailPanel;
        private object element3;
        private object element4;
        /// <summary>
        /// Assigned as the ContextMenuStrip of every thumbnail panel, so it must be a
        /// ContextMenuStrip or null.
        /// </summary>
        private object panelContextMenu;
        private object element5;
        private object element6;
        /// <summary>
        /// When checked, LoadThumbnails appends a second resource fragment to the file filter.
        /// </summary>
        private object extendedFilterCheckBox;
        /// <summary>
        /// When checked, LoadThumbnails includes files from DataFolder.
        /// </summary>
        private object dataFolderCheckBox;
        /// <summary>
        /// When checked, LoadThumbnails includes files from LibraryFolder.
        /// </summary>
        private object libraryFolderCheckBox;
        private object element7;
        private object element8;
        private object optionControl4;
        /// <summary>
        /// The drop-down menu is shown anchored to this control.
        /// </summary>
        private object dropDownButton;
        /// <summary>
        /// A ToolStripDropDown. The button and label click handlers show it, and
        /// CloseMenuItem_Click hides it.
        /// </summary>
        private object dropDownMenu;
        /// <summary>
        /// Its Checked state is passed to OfficeExporter.ExportGridToExcel as the fourth argument.
        /// </summary>
        private object exportOptionRadioButton;
        private object optionControl5;
        private object element9;
        private object element10;

        /// <summary>
        /// Recomputed on every read. string.Concat inserts no separator, so the resource suffix
        /// must carry any path separator that is needed.
        /// </summary>
        private string LibraryFolder {
            get {
                return (string)ConcatStrings(GetExecutableFolder(), GetResourceString(403374));
            }
        }

        /// <summary>
        /// Built like LibraryFolder, but from the data file path, and likewise recomputed on each
        /// read.
        /// </summary>
        private string DataFolder {
            get {
                return (string)ConcatStrings(GetDataFilePath(), GetResourceString(292880));
            }
        }

        /// <summary>
        /// Two setup calls run first, and then the settings form and the lookup table are created.
        /// The OptionControls getter casts the six option fields, so any field not yet set becomes
        /// a null entry in the array rather than an exception.
        /// </summary>
        internal MainForm() {
            jnJrkhUsxsei2JwLYmvw(this);
            GN1b1uIwy3U();
            settingsForm = new SettingsApp.SettingsForm();
            lookupTable = new System.Collections.Hashtable();
            // Uses the same resource key that MainForm_FormClosing passes to MatchesControlText.
            // The int result is discarded.
            GetKeyIndex(OptionControls, GetResourceString(408996));
        }

        /// <summary>
        /// Pairs with MainForm_FormClosing. Both use resource 409012 for the window position, and
        /// FindForm on a Form returns that same form.
        /// </summary>
        internal void MainForm_Load(object sender, EventArgs e) {
            RestoreWindowPosition(GetParentForm(this), GetResourceString(409012));
            LogFloat(1020f, dropDownMenu);
            // Thumbnails are built on Load, after the position is restored, and are rebuilt later
            // only by a click on the thumbnail container.
            LoadThumbnails();
            ApplyMonitorState(GetParentForm(this), true);
        }

        /// <summary>
        /// Returns a new array on each read, always in this fixed order. The constructor and
        /// FormClosing both read it, so both see the controls in the same positions.
        /// </summary>
        private Control[] OptionControls {
            get {
                Control[] controls = new Control[6];
                controls[0] = (Control)dataFolderCheckBox;
                controls[1] = (Control)libraryFolderCheckBox;
                controls[2] = (Control)extendedFilterCheckBox;
                controls[3] = (Control)optionControl4;
                controls[4] = (Control)optionControl5;
                controls[5] = (Control)exportOptionRadioButton;
                return controls;
            }
        }

        /// <summary>
        /// Reads the option controls with the same key the constructor used, then stores the form
        /// location under the key used by MainForm_Load.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            MatchesControlText(OptionControls, GetResourceString(408996));
            SaveFormLocation(GetParentForm(this), GetResourceString(409012), false);
        }

        /// <summary>
        /// Clicks on a child thumbnail raise that child's Click instead, so only clicks on the
        /// container's empty area reach this handler. Each one clears the panels and rebuilds all
        /// of them, which picks up checkbox changes and file changes on disk.
        /// </summary>
        private void ThumbnailPanel_MouseClick(object sender, MouseEventArgs e) {
            LoadThumbnails();
        }

        /// <summary>
        /// Collects matching files from the data folder and then the library folder, and builds one
        /// 160x200 panel per file with a name label and an optional background image.
        /// </summary>
        private void LoadThumbnails() {
            // The existing child panels are removed before anything is rebuilt, so the thumbnails
            // are always a fresh set.
            ClearControls(GetControlCollection(thumbnailPanel));
            IsLongerThanTwoChars(DataFolder);
            List<string> files = new List<string>();
            // Base file filter from the string table. With the extended box checked it becomes
            // base plus extension, joined with no separator.
            string filter = (string)GetResourceString(409034);

            if (IsChecked(extendedFilterCheckBox)) {
                filter = (string)ConcatStrings(filter, GetResourceString(409070));
            }

            // Data files are added before library files, so data thumbnails come first in the list
            // and therefore first on screen.
            if (IsChecked(dataFolderCheckBox)) {
                List<string> dataFiles = FileTools.FileHelper.ListFilesFiltered(DataFolder, true, "", filter);

                // A null list or an empty list is skipped, so a missing folder simply contributes
                // no panels.
                if (dataFiles != null && GetListCount(dataFiles) > 0) {
                    files.AddRange(dataFiles);
                }
            }

            if (IsChecked(libraryFolderCheckBox)) {
                List<string> libraryFiles = FileTools.FileHelper.ListFilesFiltered(LibraryFolder, true, "", filter);

                if (libraryFiles != null && GetListCount(libraryFiles) > 0) {
                    files.AddRange(libraryFiles);
                }
            }

            // Fallback image in the library folder. If it is absent it becomes "", and
            // File.Exists("") is false, so a panel gets no background image.
            string defaultImage = (string)ConcatStrings(LibraryFolder, GetResourceString(409086));

            if (!FileExists(defaultImage)) {
                defaultImage = "";
            }

            // The count is read again on each pass. files is not changed inside the loop, so it
            // stays the same throughout.
            for (int index = 0; index < GetListCount(files); index++) {
                // Element 0 is used as the start of the image path and element 1 as the display
                // name, so the result must have at least two entries.
                string[] parts = (string[])ParseDirectorySpec(files[index]);
                string name = parts[1];
                // Looks for an image next to the file, built from element 0, a separator resource,
                // the name and a suffix resource. If that file is missing, the fallback prepared
                // above is used instead.
                string imagePath = (string)ConcatFour(parts[0], GetResourceString(20140), name, GetResourceString(26856));

                if (!FileExists(imagePath)) {
                    imagePath = defaultImage;
                }

                // Tag keeps the full file path. Thumbnail_Click reads it back with ToString, so
                // the tag must not be null.
                Panel panel = new Panel();
                SetControlTag(panel, files[index]);
                SetControlSize(panel, new Size(160, 200));
                SetPanelBorderStyle(panel, BorderStyle.FixedSingle);
                SetControlMargin(panel, new Padding(2));
                // Every panel receives the same Location, and the child index set below gives the
                // order.
                SetControlLocation(panel, new Point(2, 2));
                // The light background shows wherever there is no image, including when imagePath
                // is "".
                SetControlBackColor(panel, ColorFromRgb(249, 255, 240));

                // Checked again because imagePath may be the "" fallback.
                if (FileExists(imagePath)) {
                    SetBackgroundImage(panel, LoadImage(imagePath));
                }

                // Stretch scales the image to the whole 160x200 panel, so the aspect ratio is not
                // kept.
                SetBackgroundImageLayout(panel, ImageLayout.Stretch);
                SetContextMenu(panel, panelContextMenu);
                // Enter and Leave swap the border between Fixed3D and FixedSingle to highlight the
                // panel under the pointer.
                AddMouseEnterHandler(panel, new EventHandler(Thumbnail_MouseEnter));
                AddMouseLeaveHandler(panel, new EventHandler(Thumbnail_MouseLeave));
                AddClickHandler(panel, new EventHandler(Thumbnail_Click));

                // The label fills the bottom strip of the panel. A FixedSingle border leaves a
                // 158x198 client area, and 172 + 26 = 198, so the label ends flush with the
                // bottom. At x = -1 its width of 160 overhangs the client area by one pixel on
                // each side.
                Label label = new Label();
                SetAutoSize(label, false);
                AddControl(GetControlCollection(panel), label);
                SetControlSize(label, new Size(160, 26));
                SetControlBackColor(label, ColorFromRgb(255, 255, 255));
                SetControlForeColor(label, GetBlueColor());
                SetLabelBorderStyle(label, BorderStyle.None);
                SetControlLocation(label, new Point(-1, 172));
                SetControlMargin(label, new Padding(0));
                SetControlPadding(label, new Padding(1, 3, 1, 3));
                // The label shows only the name part, without the leading part of the path.
                SetControlText(label, name);
                SetLabelTextAlign(label, ContentAlignment.MiddleCenter);

                // The container was cleared and panels are appended in list order, so a panel is
                // already at position index when SetChildIndex runs. For example, the third file,
                // index 2, is added as the third child.
                AddControl(GetControlCollection(thumbnailPanel), panel);
                SetChildIndex(GetControlCollection(thumbnailPanel), panel, index);
            }
        }

        /// <summary>
        /// Handlers are attached only to thumbnail panels, so sender is always a Panel here.
        /// </summary>
        private void Thumbnail_MouseEnter(object sender, EventArgs e) {
            SetPanelBorderStyle(sender as Panel, BorderStyle.Fixed3D);
            selectedPanel = (Panel)sender;
        }

        private void Thumbnail_MouseLeave(object sender, EventArgs e) {
            SetPanelBorderStyle(sender as Panel, BorderStyle.FixedSingle);
        }

        /// <summary>
        /// Reads the file path from the panel's Tag and lowercases the name returned by
        /// GetTypeOrMemberName. A match with resource 181542 loads the file into dataGridView, and
        /// any other name goes to the other handler.
        /// </summary>
        private void Thumbnail_Click(object sender, EventArgs e) {
            Panel panel = (Panel)sender;
            string path = GetControlTag(panel).ToString();
            // ToLower uses the current culture.
            string kind = (string)ToLowerText(GetTypeOrMemberName(path));

            // == compares strings ordinally, so lowercasing gives a case-insensitive match only if
            // the resource string is itself lowercase.
            if (StringEquals(kind, GetResourceString(181542))) {
                L6gb14TXgFk(path, (DataGridView)dataGridView, "", true);
            }
            else {
                lUcb1DHCrum(path);
            }
        }

        private void FolderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            OpenLink(LibraryFolder);
        }

        /// <summary>
        /// Exports dataGridView with an empty file name and silent set to false. The radio button's
        /// state is passed as the fourth argument.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e) {
            ExportGridToExcel(officeExporter, dataGridView, true, IsRadioChecked(exportOptionRadioButton), "", false);
        }

        /// <summary>
        /// Writes one grid row into one row of a document table. WorkbookRef holds keys and
        /// WorksheetRef holds the target cell indices, paired by position, and WorkbookRef's length
        /// drives the loop, so WorksheetRef must be at least as long. For example, keys {"A","B"}
        /// with columns {0,2} put the row's value for "A" in cell 0 and the value for "B" in cell
        /// 2.
        /// </summary>
        private void FillTableRow(DataGridViewRow row, Xceed.Document.NET.Table table, int rowIndex) {
            ExcelExport2.SheetExporter exporter = (ExcelExport2.SheetExporter)tableData;

            for (int index = 0; index < ((Array)exporter.WorkbookRef).Length; index++) {
                string key = (string)((object[])exporter.WorkbookRef)[index];
                int columnIndex = ((int[])exporter.WorksheetRef)[index];
                object value = orSb1Lhq5Dc(row, key);

                // A missing value and an empty string both leave the cell untouched.
                if (value == null) {
                    continue;
                }

                if (GetStringLength(value.ToString()) > 0) {
                    // Append adds to any text already in the cell's first paragraph, so filling
                    // the same row twice doubles the text. First throws if the cell has no
                    // paragraph.
                    AppendParagraphText(System.Linq.Enumerable.First<Xceed.Document.NET.Paragraph>((IEnumerable<Xceed.Document.NET.Paragraph>)((Xceed.Document.NET.Container)table.Rows[rowIndex].Cells[columnIndex]).Paragraphs), value.ToString());
                }
            }
        }

        /// <summary>
        /// Splits the source array into pages of rowsPerPage rows, one worksheet per page. For
        /// example, 45 rows at 20 per page gives Ceiling(2.25) = 3 pages: sheets 2 and 3 are copied
        /// from the template, and page 3 takes source rows 40 to 44 followed by 15 empty rows.
        /// </summary>
        private void FillPagedSheets(Microsoft.Office.Interop.Excel.Workbook workbook, ExcelExport2.SheetExporter exporter, int rowsPerPage) {
            object[,] sourceData = d7Vb1IhJ6dK(exporter);
            int rowCount = GetArrayLength(sourceData, 0);
            // The column count is taken as the last entry of WorksheetRef, so that entry must
            // equal the number of columns to write.
            int columnCount = ((int[])exporter.WorksheetRef)[((Array)exporter.WorksheetRef).Length - 1];
            // With 0 rows the page count is 0 and neither loop writes anything. A rowsPerPage of 0
            // makes the quotient infinite or NaN, and Convert.ToInt32 then throws
            // OverflowException.
            int pageCount = ToInt32(Math.Ceiling((double)rowCount / (double)rowsPerPage));
            Microsoft.Office.Interop.Excel.Worksheet template = (Microsoft.Office.Interop.Excel.Worksheet)GetTemplateSheet(officeExporter, workbook);

            // Sheet 1 is page 1 itself, so copies are only made from page 2 on. Each copy is
            // placed directly after the previous page's sheet (Before is Missing).
            for (int page = 2; page <= pageCount; page++) {
                // Sheets are indexed from 1, so page - 1 is the sheet of the previous page.
                CopyWorksheet(template, System.Reflection.Missing.Value, GetSheetItem(GetWorksheets(workbook), (object)(page - 1)));
                Microsoft.Office.Interop.Excel.Worksheet copy = (Microsoft.Office.Interop.Excel.Worksheet)GetSheetItem(GetWorksheets(workbook), (object)page);
                // Each copy is named by appending the page number to a resource prefix. Excel
                // raises an error if another sheet already has that name.
                SetWorksheetName(copy, ConcatStrings(GetResourceString(409226), page.ToString()));
            }

            // The same corner addresses are reused on every page sheet. The range spans from the
            // first listed column at FirstDataRow across columnCount columns.
            string firstCell = (string)ConcatStrings(IndexToColumnName(officeExporter, ((int[])exporter.WorksheetRef)[0]), exporter.FirstDataRow.ToString());
            // For example, FirstDataRow 5 with 20 rows per page gives 5 + 20 - 1 = 24, so the
            // range covers exactly rowsPerPage rows.
            int lastRow = exporter.FirstDataRow + rowsPerPage - 1;
            string lastCell = (string)ConcatStrings(IndexToColumnName(officeExporter, ((int[])exporter.WorksheetRef)[0] + columnCount - 1), lastRow.ToString());

            for (int page = 1; page <= pageCount; page++) {
                int offset = (page - 1) * rowsPerPage;
                // The array always matches the full range shape. On a short last page the unused
                // rows are left null, which writes empty cells into the range.
                object[,] pageData = new object[rowsPerPage, columnCount];

                for (int row = 0; row < rowsPerPage; row++) {
                    for (int column = 0; column < columnCount; column++) {
                        // Source rows are read zero-based, and offset = (page - 1) * rowsPerPage
                        // selects this page's slice. For example, on page 3 at 20 rows per page
                        // the offset is 40.
                        if (row + offset >= rowCount) {
                            kGmbxQU8bvrBJn8jKeIY(pageData, row, column, null);
                        }
                        else {
                            kGmbxQU8bvrBJn8jKeIY(pageData, row, column, ffZIYJU8VtS04lTGeArx(sourceData, row + offset, column));
                        }
                    }
                }

                // The sheet for a page is found by the same 1-based index used when it was copied.
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)GetSheetItem(GetWorksheets(workbook), (object)page);
                ActivateWorksheet(sheet);
                Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)GetWorksheetRange(sheet, firstCell, lastCell);
                // The whole page is written in one Value2 assignment rather than cell by cell.
                SetRangeValue2(range, pageData);

                // HeaderOverride must not be null, because its length is read. When it is
                // non-empty, the placeholder resource in ColumnMap is replaced by the page number,
                // and in NameOverride by the page count. For page 2 of 3 this gives "2" and "3".
                if (GetStringLength(exporter.HeaderOverride) > 0) {
                    SetRangeValue(officeExporter, sheet, exporter.HeaderOverride, ReplaceText(exporter.ColumnMap, GetResourceString(320540), page.ToString()));
                    SetRangeValue(officeExporter, sheet, exporter.LabelOverride, ReplaceText(exporter.NameOverride, GetResourceString(320540), pageCount.ToString()));
                }

                // Post-processing and formatting run on every page sheet, after its data is
                // written.
                ProcessSheet(exporter, sheet);
                ApplyColumnFormatting(officeExporter, sheet, true);
            }
        }

        /// <summary>
        /// Writes each record as a vertical block of blockHeight cells in one column, filling
        /// ColumnCount columns from StartColumn and then moving down one block. For example,
        /// StartColumn 2, ColumnCount 3, blockHeight 4 and FirstDataRow 1 put records 0 to 2 in
        /// rows 1 to 4 of columns 2 to 4, and record 3 in rows 5 to 8 of column 2.
        /// </summary>
        private void FillLabelSheet(Microsoft.Office.Interop.Excel.Workbook workbook, ExcelExport2.SheetExporter exporter) {
            object[,] sourceData = d7Vb1IhJ6dK(exporter);
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)GetSheetItem(GetWorksheets(workbook), (object)1);
            int rowCount = GetArrayLength(sourceData, 0);
            // The block height is the number of WorkbookRef entries.
            int blockHeight = ((Array)exporter.WorkbookRef).Length;
            string[] prefixes = null;
            // nextRow ends as the first row below the last block written. With no records it stays
            // at FirstDataRow.
            int nextRow = exporter.FirstDataRow;
            int row = exporter.FirstDataRow;
            int column = exporter.StartColumn;

            for (int record = 0; record < rowCount; record++) {
                Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)GetRangeByIndex(officeExporter, sheet, row, column, row + blockHeight - 1, column);

                /// <summary>
                /// Runs only on the first record, and only when IsEnabled. The existing text in the
                /// first block's cells is read once and used as a prefix for the same line of every
                /// record.
                /// </summary>
                if (exporter.IsEnabled && prefixes == null) {
                    prefixes = new string[blockHeight];
                    // A multi-cell range's Value2 is a 1-based object[,], which is why the loop
                    // below reads line + 1 and column 1. The cast expects a block of at least two
                    // cells, because Excel returns a single value for one cell.
                    object[,] existing = (object[,])GetRangeValue2(range);
                    int existingCount = GetArrayLength(existing, 0);

                    for (int line = 0; line < existingCount; line++) {
                        object value = ffZIYJU8VtS04lTGeArx(existing, line + 1, 1);

                        // A null or empty cell gives an empty prefix, so that line is written with
                        // no prefix.
                        if (value != null && GetStringLength(value.ToString()) > 0) {
                            prefixes[line] = value.ToString();
                        }
                        else {
                            prefixes[line] = "";
                        }
                    }
                }

                /// <summary>
                /// Positions that are not listed in WorksheetRef stay null, so those cells in the
                /// block are written empty.
                /// </summary>
                object[,] values = new object[blockHeight, 1];

                if (exporter.IsEnabled && prefixes != null) {
                    // Each WorksheetRef entry is a 1-based line in the block, and it also picks
                    // the zero-based source column position - 1. Entries must lie between 1 and
                    // blockHeight. string.Concat treats a null prefix or a null value as empty.
                    foreach (int position in (int[])exporter.WorksheetRef) {
                        kGmbxQU8bvrBJn8jKeIY(values, position - 1, 0, ConcatObjects(prefixes[position - 1], ffZIYJU8VtS04lTGeArx(sourceData, record, position - 1)));
                    }
                }
                else {
                    foreach (int position in (int[])exporter.WorksheetRef) {
                        kGmbxQU8bvrBJn8jKeIY(values, position - 1, 0, ffZIYJU8VtS04lTGeArx(sourceData, record, position - 1));
                    }
                }

                SetRangeValue2(range, values);
                /// <summary>
                /// Updated after every record, so nextRow always follows the most recently written
                /// block.
                /// </summary>
                nextRow = row + blockHeight;
                column++;

                /// <summary>
                /// For example, with StartColumn 2 and ColumnCount 3, the column after 4 reaches 5,
                /// so writing wraps back to column 2 one block lower.
                /// </summary>
                if (column >= exporter.StartColumn + exporter.ColumnCount) {
                    row += blockHeight;
                    column = exporter.StartColumn;
                }
            }

            // Post-processing runs once, after all blocks are written.
            ProcessSheet(exporter, sheet);

            // Runs only when SelectedRow is greater than the record count, and passes the span
            // from the row below the last block up to SelectedRow.
            if (exporter.SelectedRow > rowCount) {
                DeleteRows(exporter, sheet, nextRow, exporter.SelectedRow);
            }

            // Formatting is applied only when RuntimeSettings.SearchPaths has at least one entry.
            if (GetListCount(ResourceSettings.RuntimeSettings.SearchPaths) > 0) {
                ApplyColumnFormatting(officeExporter, sheet, false);
            }
        }

        /// <summary>
        /// Returns 1 or 0, checking the conditions in this order: index -1 gives 0, candidate equal
        /// to resource 18348 gives 0, current equal to it gives 1, an empty string gives 0, force
        /// gives 1, equal length gives 0, a prefix match gives 0, and otherwise a shorter candidate
        /// gives 1. For example, with current "ABCD" and force false, "XY" gives 1, "AB" gives 0
        /// and "ABCDE" gives 0.
        /// </summary>
        private int CompareValues(int index, string current, string candidate, bool force) {
            if (index == -1) {
                return 0;
            }

            // These equality checks are null-safe, but the length checks after them throw if
            // current or candidate is null.
            if (StringEquals(candidate, GetResourceString(18348))) {
                return 0;
            }

            if (StringEquals(current, GetResourceString(18348))) {
                return 1;
            }

            // Empty text on either side gives 0 before force is considered, so force cannot
            // produce 1 for an empty string.
            if (GetStringLength(current) == 0) {
                return 0;
            }

            if (GetStringLength(candidate) == 0) {
                return 0;
            }

            if (force) {
                return 1;
            }

            // Equal lengths return 0 here, so the prefix test below sees only strings of different
            // lengths.
            if (GetStringLength(candidate) == GetStringLength(current)) {
                return 0;
            }

            // Candidates that are a prefix of the current text are kept at 0 before the length test.
            // StartsWith with a string argument compares using the current culture.
            if (StartsWithText(current, candidate)) {
                return 0;
            }

            // By this point candidate is not a prefix of current, so a shorter candidate is the
            // only case that returns 1.
            if (GetStringLength(candidate) < GetStringLength(current)) {
                return 1;
            }

            return 0;
        }

        private void DropDownButton_Click(object sender, EventArgs e) {
            // Offset (0, button height) places the menu's top-left corner at the button's
            // bottom-left corner.
            ShowDropDown(dropDownMenu, dropDownButton, 0, GetControlHeight(dropDownButton));
        }

        private void DropDownLabel_Click(object sender, EventArgs e) {
            // Same placement as DropDownButton_Click, so clicking the label or the button opens
            // the menu in the same spot.
            ShowDropDown(dropDownMenu, dropDownButton, 0, GetControlHeight(dropDownButton));
        }

        private void CloseMenuItem_Click(object sender, EventArgs e) {
            HideControl(dropDownMenu);
        }

        /// <summary>
        /// Standard Form disposal. The components container is disposed only when disposing is
        /// true, and the base class always runs last.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                DisposeObject(components);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so every
        /// GetResourceString call in the field initializers comes after EnsureResourcesLoaded.
        /// </summary>
        static MainForm() {
            EnsureResourcesLoaded();
        }

        internal static object GetExecutableFolder() {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }

        /// <summary>
        /// Returns the table entry as object, and callers cast it to string.
        /// </summary>
        internal static object GetResourceString(int id) {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// string.Concat treats null as empty. An argument that is not a string fails the cast.
        /// </summary>
        internal static object ConcatStrings(object c, object d) {
            return string.Concat((string)c, (string)d);
        }

        internal static object GetDataFilePath() {
            return AppStorage.UserDataStore.GetDataFilePath();
        }

        internal static int GetKeyIndex(object c, object d) {
            return SettingsPersistence.SettingsManager.IndexOfKey(c, d);
        }

        /// <summary>
        /// FindForm walks up the parent chain to the nearest Form. Called on a Form, it returns
        /// that form.
        /// </summary>
        internal static object GetParentForm(object c) {
            return ((System.Windows.Forms.Control)c).FindForm();
        }

        internal static void RestoreWindowPosition(object c, object d) {
            SettingsPersistence.SettingsManager.RestoreWindowPosition(c, d);
        }

        internal static void LogFloat(float c, object d) {
            Authoring.ShellHelper.LogFloat(c, d);
        }

        internal static void ApplyMonitorState(object c, bool d) {
            ProcessMonitor.Utilities.AppMonitor.SetTopMost(c, d);
        }

        internal static bool MatchesControlText(object c, object d) {
            return SettingsPersistence.SettingsManager.MatchesControlText(c, d);
        }

        internal static void SaveFormLocation(object c, object d, bool e) {
            SettingsPersistence.SettingsManager.SaveFormLocation(c, d, e);
        }

        internal static object GetControlCollection(object c) {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        /// <summary>
        /// Clear removes the children from the collection without disposing them.
        /// </summary>
        internal static void ClearControls(object c) {
            ((System.Windows.Forms.Control.ControlCollection)c).Clear();
        }

        internal static bool IsLongerThanTwoChars(object c) {
            return FileTools.FileHelper.IsLongerThanTwoChars(c);
        }

        internal static bool IsChecked(object c) {
            return ((System.Windows.Forms.CheckBox)c).Checked;
        }

        /// <summary>
        /// Works only for List&lt;string&gt;. Any other list type throws InvalidCastException.
        /// </summary>
        internal static int GetListCount(object c) {
            return ((System.Collections.Generic.List<string>)c).Count;
        }

        /// <summary>
        /// Returns false for null, empty or invalid paths instead of throwing.
        /// </summary>
        internal static bool FileExists(object c) {
            return System.IO.File.Exists((string)c);
        }

        /// <summary>
        /// The result is cast to string[] by LoadThumbnails.
        /// </summary>
        internal static object ParseDirectorySpec(object c) {
            return FileTools.FileHelper.ParseDirectorySpec(c);
        }

        internal static object ConcatFour(object c, object d, object e, object o) {
            return string.Concat((string)c, (string)d, (string)e, (string)o);
        }

        internal static void SetControlTag(object c, object d) {
            ((System.Windows.Forms.Control)c).Tag = d;
        }

        internal static void SetControlSize(object c, System.Drawing.Size d) {
            ((System.Windows.Forms.Control)c).Size = d;
        }

        internal static void SetPanelBorderStyle(object c, System.Windows.Forms.BorderStyle d) {
            ((System.Windows.Forms.Panel)c).BorderStyle = d;
        }

        internal static void SetControlMargin(object c, System.Windows.Forms.Padding d) {
            ((System.Windows.Forms.Control)c).Margin = d;
        }

        internal static void SetControlLocation(object c, System.Drawing.Point d) {
            ((System.Windows.Forms.Control)c).Location = d;
        }

        internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue) {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        internal static void SetControlBackColor(object c, System.Drawing.Color d) {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }

        /// <summary>
        /// Image.FromFile keeps the file open for as long as the returned Image exists.
        /// </summary>
        internal static object LoadImage(object c) {
            return System.Drawing.Image.FromFile((string)c);
        }

        internal static void SetBackgroundImage(object c, object d) {
            ((System.Windows.Forms.Control)c).BackgroundImage = (System.Drawing.Image)d;
        }

        internal static void SetBackgroundImageLayout(object c, System.Windows.Forms.ImageLayout d) {
            ((System.Windows.Forms.Control)c).BackgroundImageLayout = d;
        }

        internal static void SetContextMenu(object c, object d) {
            ((System.Windows.Forms.Control)c).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)d;
        }

        internal static void AddMouseEnterHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).MouseEnter += (System.EventHandler)d;
        }

        internal static void AddMouseLeaveHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).MouseLeave += (System.EventHandler)d;
        }

        internal static void AddClickHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }

        internal static void SetAutoSize(object c, bool d) {
            ((System.Windows.Forms.Control)c).AutoSize = d;
        }

        internal static void AddControl(object c, object d) {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }

        /// <summary>
        /// Used as the fore color of the thumbnail name labels.
        /// </summary>
        internal static System.Drawing.Color GetBlueColor() {
            return System.Drawing.Color.Blue;
        }

        internal static void SetControlForeColor(object c, System.Drawing.Color d) {
            ((System.Windows.Forms.Control)c).ForeColor = d;
        }

        internal static void SetLabelBorderStyle(object c, System.Windows.Forms.BorderStyle d) {
            ((System.Windows.Forms.Label)c).BorderStyle = d;
        }

        internal static void SetControlPadding(object c, System.Windows.Forms.Padding d) {
            ((System.Windows.Forms.Control)c).Padding = d;
        }

        internal static void SetControlText(object c, object d) {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }

        internal static void SetLabelTextAlign(object c, System.Drawing.ContentAlignment d) {
            ((System.Windows.Forms.Label)c).TextAlign = d;
        }

        /// <summary>
        /// SetChildIndex also sets the z-order and the position used by layout containers.
        /// </summary>
        internal static void SetChildIndex(object c, object d, int e) {
            ((System.Windows.Forms.Control.ControlCollection)c).SetChildIndex((System.Windows.Forms.Control)d, e);
        }

        internal static object GetControlTag(object c) {
            return ((System.Windows.Forms.Control)c).Tag;
        }

        internal static object GetTypeOrMemberName(object c) {
            return FileTools.FileHelper.GetTypeOrMemberName(c);
        }

        /// <summary>
        /// Lowercases with the current culture's rules.
        /// </summary>
        internal static object ToLowerText(object c) {
            return ((string)c).ToLower();
        }

        /// <summary>
        /// Compares strings ordinally and case-sensitively. Two nulls are equal.
        /// </summary>
        internal static bool StringEquals(object c, object d) {
            return (string)c == (string)d;
        }

        /// <summary>
        /// EndsWith with a string argument compares using the current culture.
        /// </summary>
        internal static bool EndsWithText(object c, object d) {
            return ((string)c).EndsWith((string)d);
        }

        /// <summary>
        /// Starts a process from a file name and an argument string, and returns the Process
        /// object.
        /// </summary>
        internal static object StartProcess(object c, object d) {
            return System.Diagnostics.Process.Start((string)c, (string)d);
        }

        internal static void OpenLink(object c) {
            Authoring.ShellHelper.Release(c);
        }

        /// <summary>
        /// Concatenates three strings. A null argument counts as empty.
        /// </summary>
        internal static object ConcatThree(object c, object d, object e) {
            return string.Concat((string)c, (string)d, (string)e);
        }

        internal static void ReportNoStack(object c) {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }

        internal static object BuildPathFromParts(object c, object d) {
            return FileTools.FileHelper.BuildPathFromParts(c, d);
        }

        internal static void ReportMessage(object c, object d) {
            DiagnosticsLogging.DiagnosticLogger.ReportMessage(c, d);
        }

        internal static bool IsRadioChecked(object c) {
            return ((System.Windows.Forms.RadioButton)c).Checked;
        }

        /// <summary>
        /// Casts the grid argument to DataGridView, then forwards the two flags, the file name and
        /// the silent flag unchanged.
        /// </summary>
        internal static void ExportGridToExcel(object c, object d, bool e, bool o, object fileName, bool silent) {
            ((ExcelExport.OfficeExporter)c).ExportGridToExcel((System.Windows.Forms.DataGridView)d, e, o, (string)fileName, silent);
        }

        internal static int GetDictionaryCount(object c) {
            return ((System.Collections.Generic.Dictionary<string, string>)c).Count;
        }

        /// <summary>
        /// Used by CompareValues.
        /// </summary>
        internal static bool StartsWithText(object c, object d) {
            return ((string)c).StartsWith((string)d);
        }

        internal static object TransformText(object c) {
            return TextFileTools.TextHelpers2.StripTrailingMarks(c);
        }

        /// <summary>
        /// Loads an existing document from a path with the Xceed DocX API.
        /// </summary>
        internal static object LoadDocX(object c) {
            return Xceed.Words.NET.DocX.Load((string)c);
        }

        internal static int GetRowListCount(object c) {
            return ((System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow>)c).Count;
        }

        internal static void SetExporterValue(object c, object d, object e) {
            ((ExcelExport2.SheetExporter)c).SetValue((string)d, (string)e);
        }

        internal static object InsertTable(object c, object d) {
            return ((Xceed.Document.NET.Document)c).InsertTable((Xceed.Document.NET.Table)d);
        }

        internal static object InsertParagraph(object c) {
            return ((Xceed.Document.NET.Container)c).InsertParagraph();
        }

        /// <summary>
        /// Append adds text to the end of the paragraph and returns the same paragraph.
        /// </summary>
        internal static object AppendParagraphText(object c, object d) {
            return ((Xceed.Document.NET.Paragraph)c).Append((string)d);
        }

        internal static int FindColumnIndex(object c, object d) {
            return DataGridTools.DataGridHelper.FindColumnIndex(c, d);
        }

        internal static object GetCellText(object c, int d) {
            return DataGridTools.DataGridHelper.GetCellText(c, d);
        }

        internal static int GetBandIndex(object c) {
            return ((System.Windows.Forms.DataGridViewBand)c).Index;
        }

        internal static void ClearIfMissing(object c) {
            DiagnosticsLogging.DiagnosticLogger.ClearIfMissing(c);
        }

        internal static void CopySheetToTable(object c, object d, object e) {
            ((ExcelExport2.SheetExporter)c).zlXYR7lJq3A((Microsoft.Office.Interop.Excel.Worksheet)d, (Xceed.Document.NET.Table)e);
        }

        /// <summary>
        /// Inserts a copy of the given row at index e, and o is passed as Xceed's formatting flag.
        /// </summary>
        internal static object InsertTableRow(object c, object d, int e, bool o) {
            return ((Xceed.Document.NET.Table)c).InsertRow((Xceed.Document.NET.Row)d, e, o);
        }

        internal static void SaveDocument(object c, object d) {
            ((Xceed.Document.NET.Document)c).Save((string)d);
        }

        internal static void SaveDocumentAs(object c, object d, object e) {
            ((Xceed.Document.NET.Document)c).SaveAs((string)d, (string)e);
        }

        /// <summary>
        /// Throws NullReferenceException for null, so callers must pass non-null strings.
        /// </summary>
        internal static int GetStringLength(object c) {
            return ((string)c).Length;
        }

        internal static void Report(object c) {
            DiagnosticsLogging.DiagnosticLogger.Report(c);
        }

        internal static object GetGridRows(object c) {
            return ((System.Windows.Forms.DataGridView)c).Rows;
        }

        internal static int GetRowCount(object c) {
            return ((System.Windows.Forms.DataGridViewRowCollection)c).Count;
        }

        /// <summary>
        /// Forwards seven arguments unchanged, and its return value goes back as object.
        /// </summary>
        internal static object InvokeFileOperation(object c, object d, object e, object o, object p, int q, int r) {
            return FileTools.FileHelper.iEJbojVkg3K(c, d, e, o, p, q, r);
        }

        internal static object InvokeFileCheck(object c, bool d) {
            return FileTools.FileHelper.llBbofEuHQZ(c, d);
        }

        internal static void ReportWith(object c, object d) {
            DiagnosticsLogging.DiagnosticLogger.ReportWith(c, d);
        }

        /// <summary>
        /// With e true an existing destination file is overwritten. CopyFile below throws if the
        /// destination exists.
        /// </summary>
        internal static void CopyFileOverwrite(object c, object d, bool e) {
            System.IO.File.Copy((string)c, (string)d, e);
        }

        internal static object OpenOrCreateWorkbook(object c, object d, bool e) {
            return ((ExcelExport.OfficeExporter)c).OpenOrCreateWorkbook((string)d, e);
        }

        internal static object GetTemplateSheet(object c, object d) {
            return ((ExcelExport.OfficeExporter)c).NcENCLoaiDI((Microsoft.Office.Interop.Excel.Workbook)d);
        }

        internal static object GetWorksheets(object c) {
            // Excel collections such as Worksheets are indexed from 1.
            return ((Microsoft.Office.Interop.Excel._Workbook)c).Worksheets;
        }

        internal static object GetSheetsEnumerator(object c) {
            return ((Microsoft.Office.Interop.Excel.Sheets)c).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object c) {
            return ((System.Collections.IEnumerator)c).Current;
        }

        internal static object GetWorksheetName(object c) {
            return ((Microsoft.Office.Interop.Excel._Worksheet)c).Name;
        }

        internal static bool MoveNextItem(object c) {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }

        internal static void DisposeObject(object c) {
            ((System.IDisposable)c).Dispose();
        }

        internal static void ResetEntries() {
            ProcessAutomation.WindowAutomator.ResetEntries();
        }

        internal static bool HashtableContainsKey(object c, object d) {
            return ((System.Collections.Hashtable)c).ContainsKey(d);
        }

        internal static int IndexOfText(object c, object d) {
            return ((string)c).IndexOf((string)d);
        }

        internal static void EnsureSheet(object c, object d, object e, object o) {
            ((ExcelExport2.SheetExporter)c).EnsureSheet((Microsoft.Office.Interop.Excel.Workbook)d, (string)e, (Microsoft.Office.Interop.Excel.Worksheet)o);
        }

        /// <summary>
        /// Forwards every SaveAs argument unchanged, so Missing.Value must be passed for any option
        /// left at its default.
        /// </summary>
        internal static void SaveWorkbookAs(object c, object fileName, object fileFormat, object password, object writePassword, object readOnlyRecommended, object createBackup, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local) {
            ((Microsoft.Office.Interop.Excel._Workbook)c).SaveAs(fileName, fileFormat, password, writePassword, readOnlyRecommended, createBackup, accessMode, conflictResolution, addToMru, textCodepage, textVisualLayout, local);
        }

        internal static void ProcessEntries(object c) {
            ProcessAutomation.WindowAutomator.ProcessEntries(c);
        }

        /// <summary>
        /// d selects the dimension: 0 for rows and 1 for columns of a two-dimensional array.
        /// </summary>
        internal static int GetArrayLength(object c, int d) {
            return ((System.Array)c).GetLength(d);
        }

        /// <summary>
        /// Rounds to the nearest integer, with halves going to the even value, and throws
        /// OverflowException for NaN, infinity or out-of-range values.
        /// </summary>
        internal static int ToInt32(double c) {
            return System.Convert.ToInt32(c);
        }

        /// <summary>
        /// Excel's Copy takes Before and After. Exactly one is given and the other is
        /// Missing.Value.
        /// </summary>
        internal static void CopyWorksheet(object c, object d, object e) {
            ((Microsoft.Office.Interop.Excel._Worksheet)c).Copy(d, e);
        }

        /// <summary>
        /// The indexer accepts a 1-based position or a sheet name.
        /// </summary>
        internal static object GetSheetItem(object c, object d) {
            return ((Microsoft.Office.Interop.Excel.Sheets)c)[d];
        }

        internal static void SetWorksheetName(object c, object d) {
            ((Microsoft.Office.Interop.Excel._Worksheet)c).Name = (string)d;
        }

        internal static object IndexToColumnName(object c, int d) {
            return ((ExcelExport.OfficeExporter)c).IndexToColumnName(d);
        }

        internal static void ActivateWorksheet(object c) {
            ((Microsoft.Office.Interop.Excel._Worksheet)c).Activate();
        }

        /// <summary>
        /// Returns the rectangle between two corner addresses, which may be A1-style strings or
        /// ranges.
        /// </summary>
        internal static object GetWorksheetRange(object c, object d, object e) {
            return ((Microsoft.Office.Interop.Excel._Worksheet)c).get_Range(d, e);
        }

        /// <summary>
        /// The array's shape should match the range. A null element empties its cell.
        /// </summary>
        internal static void SetRangeValue2(object c, object d) {
            ((Microsoft.Office.Interop.Excel.Range)c).Value2 = d;
        }

        /// <summary>
        /// Replaces every occurrence, comparing ordinally. Throws ArgumentException for an empty
        /// old value and ArgumentNullException for null.
        /// </summary>
        internal static object ReplaceText(object c, object d, object e) {
            return ((string)c).Replace((string)d, (string)e);
        }

        internal static void SetRangeValue(object c, object d, object e, object o) {
            ((ExcelExport.OfficeExporter)c).SetRangeValue((Microsoft.Office.Interop.Excel.Worksheet)d, (string)e, (string)o);
        }

        internal static void ProcessSheet(object c, object d) {
            ((ExcelExport2.SheetExporter)c).ProcessSheet((Microsoft.Office.Interop.Excel.Worksheet)d);
        }

        internal static void ApplyColumnFormatting(object c, object d, bool e) {
            ((ExcelExport.OfficeExporter)c).ApplyColumnFormatting((Microsoft.Office.Interop.Excel._Worksheet)d, e);
        }

        internal static int GetIntListCount(object c) {
            return ((System.Collections.Generic.List<int>)c).Count;
        }

        internal static object GetUsedRange(object c) {
            return ((Microsoft.Office.Interop.Excel._Worksheet)c).UsedRange;
        }

        internal static object GetRangeRows(object c) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Rows;
        }

        internal static int GetRangeCount(object c) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Count;
        }

        /// <summary>
        /// Returns the larger of the two integers.
        /// </summary>
        internal static int Max(int first, int second) {
            return System.Math.Max(first, second);
        }

        internal static bool ContainsExcluded(object c, object d) {
            return ((ExcelExport2.SheetExporter)c).ContainsExcluded((string)d);
        }

        internal static object GetRangeByIndex(object c, object d, int e, int o, int p, int q) {
            return ((ExcelExport.OfficeExporter)c).GetRangeByIndex((Microsoft.Office.Interop.Excel.Worksheet)d, e, o, p, q);
        }

        internal static object GetRangeByAddress(object c, object d, object e) {
            return ((ExcelExport.OfficeExporter)c).GetRangeByAddress((Microsoft.Office.Interop.Excel.Worksheet)d, (string)e);
        }

        internal static object GetWorksheetRows(object c) {
            return ((Microsoft.Office.Interop.Excel._Worksheet)c).Rows;
        }

        internal static object GetRangeItem(object c, object d, object e) {
            return ((Microsoft.Office.Interop.Excel.Range)c)[d, e];
        }

        internal static object GetEntireRow(object c) {
            return ((Microsoft.Office.Interop.Excel.Range)c).EntireRow;
        }

        internal static object CopyRange(object c, object d) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Copy(d);
        }

        internal static object InsertRange(object c, object d, object e) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Insert(d, e);
        }

        internal static object DeleteRange(object c, object d) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Delete(d);
        }

        internal static void DeleteRows(object c, object d, int e, int o) {
            ((ExcelExport2.SheetExporter)c).DeleteRows((Microsoft.Office.Interop.Excel.Worksheet)d, e, o);
        }

        internal static object GetGridColumns(object c) {
            return ((System.Windows.Forms.DataGridView)c).Columns;
        }

        internal static object GetCollectionEnumerator(object c) {
            return ((System.Windows.Forms.BaseCollection)c).GetEnumerator();
        }

        internal static object GetColumnHeaderText(object c) {
            return ((System.Windows.Forms.DataGridViewColumn)c).HeaderText;
        }

        internal static object GetColumnName(object c) {
            return ((System.Windows.Forms.DataGridViewColumn)c).Name;
        }

        internal static void HashtableAdd(object c, object d, object e) {
            ((System.Collections.Hashtable)c).Add(d, e);
        }

        /// <summary>
        /// Fills an array from a static data field given by its handle. The array's element type
        /// and length must fit that data.
        /// </summary>
        internal static void InitializeArray(object c, System.RuntimeFieldHandle d) {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)c, d);
        }

        /// <summary>
        /// Splits on any of the given characters and keeps empty entries.
        /// </summary>
        internal static object SplitText(object c, object d) {
            return ((string)c).Split((char[])d);
        }

        /// <summary>
        /// Looks up a grid column by its Name, not its header text.
        /// </summary>
        internal static bool GridColumnsContain(object c, object d) {
            return ((System.Windows.Forms.DataGridViewColumnCollection)c).Contains((string)d);
        }

        internal static object GetGridColumn(object c, object d) {
            return ((System.Windows.Forms.DataGridViewColumnCollection)c)[(string)d];
        }

        /// <summary>
        /// A Hashtable returns null for a missing key instead of throwing.
        /// </summary>
        internal static object HashtableGet(object c, object d) {
            return ((System.Collections.Hashtable)c)[d];
        }

        internal static bool IsValidConfig(object c) {
            return ResourceSettings.RuntimeSettings.IsValidConfig(c);
        }

        internal static object GetRowCells(object c) {
            return ((System.Windows.Forms.DataGridViewRow)c).Cells;
        }

        internal static object GetCellAt(object c, int d) {
            return ((System.Windows.Forms.DataGridViewCellCollection)c)[d];
        }

        internal static object GetCellValue(object c) {
            return ((System.Windows.Forms.DataGridViewCell)c).Value;
        }

        internal static object BuildSummaryText(object c) {
            return DataGridTools.DataGridHelper.BuildSummaryText(c);
        }

        internal static object PrepareWorkbook(object c, object d) {
            return ((ExcelExport2.SheetExporter)c).MDyY5bQnp07((Microsoft.Office.Interop.Excel.Workbook)d);
        }

        internal static void RunWindowAutomation(object c) {
            // Forwards to WindowAutomator.AddEntry, the same call as AddEntry below.
            ProcessAutomation.WindowAutomator.AddEntry(c);
        }

        internal static object GetRangeValues(object c, object d) {
            return ((ExcelExport.OfficeExporter)c).GetRangeValues((Microsoft.Office.Interop.Excel.Range)d);
        }

        internal static void HashtableSet(object c, object d, object e) {
            ((System.Collections.Hashtable)c)[d] = e;
        }

        internal static object GetCellByName(object c, object d) {
            return ((System.Windows.Forms.DataGridViewCellCollection)c)[(string)d];
        }

        internal static object ReadDrawingConfig(object c, object d, object e) {
            return ((SolidWorksTools.ConfigLoader)c).vGxBXqtPE2((SolidWorks.Interop.sldworks.DrawingDoc)d, (string)e);
        }

        internal static object RemoveEmptyRows(object c, object d) {
            return ((DataTableTools.TableUtilities)c).RemoveEmptyRows((System.Data.DataTable)d);
        }

        internal static object GetTableRows(object c) {
            return ((System.Data.DataTable)c).Rows;
        }

        /// <summary>
        /// Works for any DataTable row or column collection, since both derive from
        /// InternalDataCollectionBase.
        /// </summary>
        internal static int GetDataCollectionCount(object c) {
            return ((System.Data.InternalDataCollectionBase)c).Count;
        }

        internal static object GetTableColumns(object c) {
            return ((System.Data.DataTable)c).Columns;
        }

        internal static object AddDataColumn(object c, object d) {
            return ((System.Data.DataColumnCollection)c).Add((string)d);
        }

        internal static object AddDataRow(object c, object d) {
            // Adds a row built from the values in order, so the array length must not exceed the
            // column count.
            return ((System.Data.DataRowCollection)c).Add((object[])d);
        }

        internal static object GetDataCollectionEnumerator(object c) {
            return ((System.Data.InternalDataCollectionBase)c).GetEnumerator();
        }

        internal static object GetDataColumnName(object c) {
            return ((System.Data.DataColumn)c).ColumnName;
        }

        internal static bool HashtableContainsValue(object c, object d) {
            return ((System.Collections.Hashtable)c).ContainsValue(d);
        }

        internal static void AddEntry(object c) {
            ProcessAutomation.WindowAutomator.AddEntry(c);
        }

        internal static object GetDataColumnAt(object c, int d) {
            return ((System.Data.DataColumnCollection)c)[d];
        }

        internal static object GetHashtableKeys(object c) {
            return ((System.Collections.Hashtable)c).Keys;
        }

        internal static object GetEnumerableEnumerator(object c) {
            return ((System.Collections.IEnumerable)c).GetEnumerator();
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null and throws FormatException for text that is not a
        /// number.
        /// </summary>
        internal static int ObjectToInt32(object c) {
            return System.Convert.ToInt32(c);
        }

        /// <summary>
        /// Returns the smaller of the two integers.
        /// </summary>
        internal static int Min(int first, int second) {
            return System.Math.Min(first, second);
        }

        internal static bool DataColumnsContain(object c, object d) {
            return ((System.Data.DataColumnCollection)c).Contains((string)d);
        }

        internal static object GetDataRowAt(object c, int d) {
            return ((System.Data.DataRowCollection)c)[d];
        }

        internal static object GetDataRowValue(object c, object d) {
            return ((System.Data.DataRow)c)[(string)d];
        }

        internal static void ApplyRangeStyle(object c, object d) {
            ((ExcelExport.OfficeExporter)c).X5DNCe0mTKN((Microsoft.Office.Interop.Excel.Range)d);
        }

        internal static object SelectRange(object c) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Select();
        }

        internal static object GetRangeInterior(object c) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Interior;
        }

        internal static void SetInteriorColorIndex(object c, object d) {
            ((Microsoft.Office.Interop.Excel.Interior)c).ColorIndex = d;
        }

        /// <summary>
        /// A single cell gives a scalar value, and a multi-cell range gives a 1-based object[,].
        /// </summary>
        internal static object GetRangeValue2(object c) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Value2;
        }

        /// <summary>
        /// Uses string.Concat(object, object), which turns each argument into a string and treats
        /// null as empty.
        /// </summary>
        internal static object ConcatObjects(object c, object d) {
            return string.Concat(c, d);
        }

        internal static void SetAddExtension(object c, bool d) {
            ((System.Windows.Forms.FileDialog)c).AddExtension = d;
        }

        internal static void SetDialogTitle(object c, object d) {
            ((System.Windows.Forms.FileDialog)c).Title = (string)d;
        }

        internal static void SetDefaultExt(object c, object d) {
            ((System.Windows.Forms.FileDialog)c).DefaultExt = (string)d;
        }

        internal static void SetDialogFilter(object c, object d) {
            ((System.Windows.Forms.FileDialog)c).Filter = (string)d;
        }

        /// <summary>
        /// Shows the dialog modally and returns the button result.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowDialogBox(object c) {
            return ((System.Windows.Forms.CommonDialog)c).ShowDialog();
        }

        internal static object GetDialogFileName(object c) {
            return ((System.Windows.Forms.FileDialog)c).FileName;
        }

        /// <summary>
        /// No exception is thrown when the file does not exist, but one is thrown when the
        /// directory is missing.
        /// </summary>
        internal static void DeleteFile(object c) {
            System.IO.File.Delete((string)c);
        }

        internal static object GetDirectoryName(object c) {
            return System.IO.Path.GetDirectoryName((string)c);
        }

        internal static bool DirectoryExists(object c) {
            return System.IO.Directory.Exists((string)c);
        }

        /// <summary>
        /// Creates every missing parent directory and does nothing if the directory already exists.
        /// </summary>
        internal static object CreateDirectory(object c) {
            return System.IO.Directory.CreateDirectory((string)c);
        }

        internal static object TransformTextAlt(object c) {
            return TextFileTools.TextHelpers2.praxqGjowS(c);
        }

        /// <summary>
        /// Shows a modal message box with only the text and an OK button.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessage(object c) {
            return System.Windows.Forms.MessageBox.Show((string)c);
        }

        /// <summary>
        /// Keeps the first d characters. For example, "report.txt" with d = 6 gives "report".
        /// </summary>
        internal static object RemoveFrom(object c, int d) {
            return ((string)c).Remove(d);
        }

        /// <summary>
        /// Returns everything from index d on. For example, "report.txt" with d = 7 gives "txt".
        /// </summary>
        internal static object SubstringFrom(object c, int d) {
            return ((string)c).Substring(d);
        }

        internal static void AssignRow(object c, object d) {
            ((ExcelExport2.SheetExporter)c).c86YRRwpvHc((System.Windows.Forms.DataGridViewRow)d);
        }

        internal static object ReplacePlaceholders(object c, object d) {
            return ((ExcelExport2.SheetExporter)c).ReplacePlaceholders((string)d);
        }

        internal static object DateOnlyText() {
            return CodeProvider.IntervalGate.DateOnlyText();
        }

        /// <summary>
        /// Takes e characters starting at d, and throws if the range runs past the end of the
        /// string.
        /// </summary>
        internal static object SubstringRange(object c, int d, int e) {
            return ((string)c).Substring(d, e);
        }

        internal static object AppendLineToBuilder(object c, object d) {
            return ((System.Text.StringBuilder)c).AppendLine((string)d);
        }

        internal static object GetGridColumnAt(object c, int d) {
            return ((System.Windows.Forms.DataGridViewColumnCollection)c)[d];
        }

        internal static bool IsBandVisible(object c) {
            return ((System.Windows.Forms.DataGridViewBand)c).Visible;
        }

        internal static int GetCollectionCount(object c) {
            return ((System.Windows.Forms.BaseCollection)c).Count;
        }

        internal static object GetCellToolTip(object c) {
            return ((System.Windows.Forms.DataGridViewCell)c).ToolTipText;
        }

        /// <summary>
        /// Returns -1 when the character is absent, so callers must check before using the result
        /// as an index.
        /// </summary>
        internal static int LastIndexOfChar(object c, char d) {
            return ((string)c).LastIndexOf(d);
        }

        /// <summary>
        /// Throws IOException if the destination already exists, unlike CopyFileOverwrite.
        /// </summary>
        internal static void CopyFile(object c, object d) {
            System.IO.File.Copy((string)c, (string)d);
        }

        internal static object OpenFile(object c, System.IO.FileMode d, System.IO.FileAccess e, System.IO.FileShare o) {
            return System.IO.File.Open((string)c, d, e, o);
        }

        /// <summary>
        /// Encoding.UTF8 has a byte-order mark as its preamble, and StreamWriter writes it at the
        /// start of a new file.
        /// </summary>
        internal static object GetUtf8Encoding() {
            return System.Text.Encoding.UTF8;
        }

        internal static void WriteText(object c, object d) {
            ((System.IO.TextWriter)c).Write((string)d);
        }

        /// <summary>
        /// Ends the text with the writer's NewLine string.
        /// </summary>
        internal static void WriteLine(object c, object d) {
            ((System.IO.TextWriter)c).WriteLine((string)d);
        }

        internal static void CloseWriter(object c) {
            ((System.IO.TextWriter)c).Close();
        }

        internal static void DisposeWriter(object c) {
            ((System.IO.TextWriter)c).Dispose();
        }

        internal static void CloseStream(object c) {
            ((System.IO.Stream)c).Close();
        }

        internal static void DisposeStream(object c) {
            ((System.IO.Stream)c).Dispose();
        }

        internal static void SetCellValue(object c, object d) {
            ((System.Windows.Forms.DataGridViewCell)c).Value = d;
        }

        /// <summary>
        /// Returns local time, not UTC.
        /// </summary>
        internal static System.DateTime GetNow() {
            return System.DateTime.Now;
        }

        internal static object GetActiveDocument() {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.q5iXvtJd6g();
        }

        internal static object GetHyperlinks(object c) {
            return ((Microsoft.Office.Interop.Excel._Worksheet)c).Hyperlinks;
        }

        /// <summary>
        /// address is cast to string, and the other arguments go to Hyperlinks.Add unchanged.
        /// </summary>
        internal static object AddHyperlink(object c, object anchor, object address, object subAddress, object screenTip, object textToDisplay) {
            return ((Microsoft.Office.Interop.Excel.Hyperlinks)c).Add(anchor, (string)address, subAddress, screenTip, textToDisplay);
        }

        internal static bool ValidateInput(object c) {
            return StartupDialogs.DialogHelper.ValidateInput(c);
        }

        internal static object GetDocument(object c) {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(c);
        }

        internal static bool UpdateCustomProperty(object c, object d, object e, object o) {
            return App.CustomProperties.CustomPropertyReader.UpdateCustomProperty(c, d, e, o);
        }

        internal static void SaveModel(object c) {
            ((SolidWorks.Interop.sldworks.IModelDoc2)c).Save();
        }

        internal static object GetRangeFont(object c) {
            return ((Microsoft.Office.Interop.Excel.Range)c).Font;
        }

        internal static void SetFontUnderline(object c, object d) {
            ((Microsoft.Office.Interop.Excel.Font)c).Underline = d;
        }

        internal static void SetFontColorIndex(object c, object d) {
            ((Microsoft.Office.Interop.Excel.Font)c).ColorIndex = d;
        }

        /// <summary>
        /// Strings are parsed with the current culture, so the decimal separator depends on the
        /// system locale.
        /// </summary>
        internal static double ToDouble(object c) {
            return System.Convert.ToDouble(c);
        }

        internal static void NotifyWindowAutomator(object c) {
            ProcessAutomation.WindowAutomator.lonYaExjBAB(c);
        }

        /// <summary>
        /// Used as the vertical offset when the drop-down is shown, so the menu opens just below
        /// the button.
        /// </summary>
        internal static int GetControlHeight(object c) {
            return ((System.Windows.Forms.Control)c).Height;
        }

        /// <summary>
        /// Shows the drop-down at a point relative to the given control's client area.
        /// </summary>
        internal static void ShowDropDown(object c, object d, int e, int o) {
            ((System.Windows.Forms.ToolStripDropDown)c).Show((System.Windows.Forms.Control)d, e, o);
        }

        /// <summary>
        /// ToolStripDropDown derives from Control, so hiding it through Control closes the menu.
        /// </summary>
        internal static void HideControl(object c) {
            ((System.Windows.Forms.Control)c).Hide();
        }

        /// <summary>
        /// Pairs with ResumeControlLayout. Every suspend needs a matching resume, or layout stays
        /// deferred.
        /// </summary>
        internal static void SuspendControlLayout(object c) {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        internal static void SuspendContainerLayout(object c) {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        internal static void SetControlDock(object c, System.Windows.Forms.DockStyle d) {
            ((System.Windows.Forms.Control)c).Dock = d;
        }

        internal static void SetControlName(object c, object d) {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        internal static void SetTabIndex(object c, int d) {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }

        internal static void SetFlatStyle(object c, System.Windows.Forms.FlatStyle d) {
            ((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
        }

        internal static void SetUseVisualStyleBackColor(object c, bool d) {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }

        internal static void SetRadioChecked(object c, bool d) {
            ((System.Windows.Forms.RadioButton)c).Checked = d;
        }

        internal static void SetRadioTabStop(object c, bool d) {
            ((System.Windows.Forms.RadioButton)c).TabStop = d;
        }

        internal static void AddMouseClickHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).MouseClick += (System.Windows.Forms.MouseEventHandler)d;
        }

        internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d) {
            ((System.Windows.Forms.Control)c).Anchor = d;
        }

        internal static void SetLinkTabStop(object c, bool d) {
            ((System.Windows.Forms.LinkLabel)c).TabStop = d;
        }

        internal static void AddLinkClickedHandler(object c, object d) {
            ((System.Windows.Forms.LinkLabel)c).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)d;
        }

        internal static void SetChecked(object c, bool d) {
            ((System.Windows.Forms.CheckBox)c).Checked = d;
        }

        internal static void SetCheckState(object c, System.Windows.Forms.CheckState d) {
            ((System.Windows.Forms.CheckBox)c).CheckState = d;
        }

        /// <summary>
        /// Shows scroll bars when child controls extend past the client area.
        /// </summary>
        internal static void SetAutoScroll(object c, bool d) {
            ((System.Windows.Forms.ScrollableControl)c).AutoScroll = d;
        }

        internal static System.Drawing.Color GetWhiteColor() {
            return System.Drawing.Color.White;
        }

        internal static object GetToolStripItems(object c) {
            return ((System.Windows.Forms.ToolStrip)c).Items;
        }

        internal static void AddToolStripItems(object c, object d) {
            ((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])d);
        }

        internal static object GetMenuImage() {
            return swtoolbar.Properties.Resources.JITbqB2Y9ss();
        }

        internal static void SetItemImage(object c, object d) {
            ((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)d;
        }

        internal static void SetItemName(object c, object d) {
            ((System.Windows.Forms.ToolStripItem)c).Name = (string)d;
        }

        internal static void SetItemSize(object c, System.Drawing.Size d) {
            ((System.Windows.Forms.ToolStripItem)c).Size = d;
        }

        internal static void SetItemText(object c, object d) {
            ((System.Windows.Forms.ToolStripItem)c).Text = (string)d;
        }

        internal static void AddItemClickHandler(object c, object d) {
            ((System.Windows.Forms.ToolStripItem)c).Click += (System.EventHandler)d;
        }

        internal static object GetToolImage() {
            return swtoolbar.Properties.Resources.zE9bpJ5BtvG();
        }

        /// <summary>
        /// Together with AutoScaleMode, this sets the design-time reference size that WinForms uses
        /// to scale the form at other DPI or font settings.
        /// </summary>
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }

        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        internal static void SetClientSize(object c, System.Drawing.Size d) {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }

        internal static object GetFormControls(object c) {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        internal static void SetFormName(object c, object d) {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d) {
            ((System.Windows.Forms.Form)c).StartPosition = d;
        }

        internal static void SetFormTag(object c, object d) {
            ((System.Windows.Forms.Control)c).Tag = d;
        }

        internal static void AddFormClosingHandler(object c, object d) {
            ((System.Windows.Forms.Form)c).FormClosing += (System.Windows.Forms.FormClosingEventHandler)d;
        }

        internal static void AddLoadHandler(object c, object d) {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }

        /// <summary>
        /// d true runs any pending layout right away, and false only lifts the suspension.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool d) {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        internal static void PerformControlLayout(object c) {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }

        internal static void ResumeFormLayout(object c, bool d) {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        /// <summary>
        /// Called from the static constructor, before any string-table lookup.
        /// </summary>
        internal static void EnsureResourcesLoaded() {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
