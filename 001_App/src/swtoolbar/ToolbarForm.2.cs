/*
 * Shows a browsable grid of file tiles and exports grid data and template layouts to Excel
 * workbooks. The constructor loads every display string once, builds the controls, then restores
 * the saved option checkboxes, so HandleFormLoad can restore window placement and build the tiles
 * from those restored settings. HandleFormClosing saves the same checkboxes and window placement
 * under the same keys. LoadThumbnails gathers files from a base folder and a cache folder
 * according to three checkboxes, and each tile opens or loads its file when clicked. WritePages
 * splits rows across copied worksheets, and WriteLabels lays rows out as vertical blocks in a
 * grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using AppHost;
using DisposeHost;
using ExcelTools;
using ExportSettings;
using ExportTemplates;
using FlagServices;
using ObjectWrapper;
using TextResources;

namespace SwToolbar
{
    internal partial class ToolbarForm : Form
    {
        /// <summary>
        /// Display strings, each filled once from ResourceStrings in the constructor before
        /// InitializeComponent runs.
        /// </summary>
        private object text01;
        private object text02;
        private object text03;
        private object text04;
        private object text05;
        private object text06;
        private object text07;
        private object text08;
        private object text09;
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
        private IContainer components;
        private object element01;
        private object element02;
        private object element03;
        private object element04;
        private object element05;
        private Control thumbnailPanel;
        private object element06;
        private object element07;
        private ContextMenuStrip thumbnailMenu;
        private object element08;
        private object element09;
        private CheckBox filteredFilesBox;
        private CheckBox cachedFilesBox;
        private CheckBox folderFilesBox;
        private object element10;
        private object element11;
        private Control extraOption;
        private Control clearButton;
        private ToolStripDropDown clearMenu;
        private object element12;
        private object element13;
        private object element14;
        private object element15;
        private object element16;
        private object element17;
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
        private object text48;
        private object text49;
        private object text50;
        private object text51;
        private object text52;
        private object text53;
        private object text54;
        private object text55;
        private object text56;
        private object text57;
        private object text58;
        private object text59;
        private object text60;
        private object text61;
        private object text62;
        private object text63;
        private object text64;
        private object text65;
        private object text66;
        private object text67;
        private object text68;
        private object text69;
        private object text70;
        private object text71;
        private object text72;
        private object text73;
        private object text74;
        private object text75;
        private object text76;
        private object text77;
        private object text78;
        private object text79;
        private object text80;
        private object text81;
        private object text82;
        private object text83;
        private object text84;
        private object text85;
        /// <summary>
        /// Receives the file content when a tile whose path ends with the load-suffix string is
        /// clicked, and is the source for both Excel export buttons.
        /// </summary>
        internal DataGridView dataGrid;
        internal object selector;
        private ExportOptions exportOptions;
        /// <summary>
        /// Last tile the pointer entered. MouseLeave does not clear it, so it keeps pointing at
        /// that tile after the pointer moves off.
        /// </summary>
        private Panel selectedPanel;
        internal object toolTip;
        /// <summary>
        /// Starts as an empty string in the constructor.
        /// </summary>
        private object currentValue;
        /// <summary>
        /// Created empty in the constructor.
        /// </summary>
        private Hashtable lookupTable;

        /// <summary>
        /// Releases the designer components before the base form disposes itself. When disposing is
        /// false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of steps matters: PrepareForm runs before InitializeComponent, and
        /// RestoreControls runs after it because the option checkboxes must exist before saved
        /// values can be applied to them.
        /// </summary>
        internal ToolbarForm()
        {
            text01 = ResourceStrings.Get(348212);
            text02 = ResourceStrings.Get(348280);
            text03 = ResourceStrings.Get(348348);
            text04 = ResourceStrings.Get(348416);
            text05 = ResourceStrings.Get(348484);
            text06 = ResourceStrings.Get(348552);
            text07 = ResourceStrings.Get(348620);
            text08 = ResourceStrings.Get(348688);
            text09 = ResourceStrings.Get(348756);
            text10 = ResourceStrings.Get(348808);
            text11 = ResourceStrings.Get(24442);
            text12 = ResourceStrings.Get(348876);
            text13 = ResourceStrings.Get(349032);
            text14 = ResourceStrings.Get(349084);
            text15 = ResourceStrings.Get(349136);
            text16 = ResourceStrings.Get(349188);
            text17 = ResourceStrings.Get(349280);
            text18 = ResourceStrings.Get(349372);
            text19 = ResourceStrings.Get(1642);
            text20 = ResourceStrings.Get(349424);
            text21 = ResourceStrings.Get(349940);
            text22 = ResourceStrings.Get(148412);
            text23 = ResourceStrings.Get(350352);
            text24 = ResourceStrings.Get(350380);
            text25 = ResourceStrings.Get(350408);
            text26 = ResourceStrings.Get(350476);
            text27 = ResourceStrings.Get(350528);
            text28 = ResourceStrings.Get(350580);
            text29 = ResourceStrings.Get(350632);
            text30 = ResourceStrings.Get(267358);
            text31 = ResourceStrings.Get(299296);
            text32 = ResourceStrings.Get(253968);
            text33 = ResourceStrings.Get(53476);
            text34 = ResourceStrings.Get(5010);
            text35 = ResourceStrings.Get(350684);
            text36 = ResourceStrings.Get(253996);
            text37 = ResourceStrings.Get(42422);
            text38 = ResourceStrings.Get(223708);
            text39 = ResourceStrings.Get(223760);
            text40 = ResourceStrings.Get(110160);
            text41 = ResourceStrings.Get(338762);
            text42 = ResourceStrings.Get(342674);
            text43 = ResourceStrings.Get(342646);
            text44 = ResourceStrings.Get(342618);
            text45 = ResourceStrings.Get(350928);
            text46 = ResourceStrings.Get(351172);
            text47 = ResourceStrings.Get(301854);
            text48 = ResourceStrings.Get(351224);
            text49 = ResourceStrings.Get(351404);
            text50 = ResourceStrings.Get(351496);
            text51 = ResourceStrings.Get(94832);
            text52 = ResourceStrings.Get(351716);
            text53 = ResourceStrings.Get(95208);
            text54 = ResourceStrings.Get(351976);
            text55 = ResourceStrings.Get(352196);
            text56 = ResourceStrings.Get(352288);
            text57 = ResourceStrings.Get(352316);
            text58 = ResourceStrings.Get(352344);
            text59 = ResourceStrings.Get(352372);
            text60 = ResourceStrings.Get(352400);
            text61 = ResourceStrings.Get(352596);
            text62 = ResourceStrings.Get(352664);
            text63 = ResourceStrings.Get(60596);
            text64 = ResourceStrings.Get(352756);
            text65 = ResourceStrings.Get(353168);
            text66 = ResourceStrings.Get(353196);
            text67 = ResourceStrings.Get(71096);
            text68 = ResourceStrings.Get(353264);
            text69 = ResourceStrings.Get(353380);
            text70 = ResourceStrings.Get(353640);
            text71 = ResourceStrings.Get(353692);
            text72 = ResourceStrings.Get(353720);
            text73 = ResourceStrings.Get(353748);
            text74 = ResourceStrings.Get(353776);
            text75 = ResourceStrings.Get(353804);
            text76 = ResourceStrings.Get(223788);
            text77 = ResourceStrings.Get(224032);
            text78 = ResourceStrings.Get(354128);
            text79 = ResourceStrings.Get(354180);
            text80 = ResourceStrings.Get(6054);
            text81 = ResourceStrings.Get(354296);
            text82 = ResourceStrings.Get(354412);
            text83 = ResourceStrings.Get(354608);
            text84 = ResourceStrings.Get(354660);
            text85 = ResourceStrings.Get(224228);
            currentValue = "";
            PrepareForm(this);
            InitializeComponent();
            exportOptions = new ExportOptions();
            lookupTable = new Hashtable();
            ApplicationHelper.RestoreControls(OptionControls, ResourceStrings.Get(354712));
        }

        internal void HandleFormLoad(object sender, EventArgs e)
        {
            // Restores the window before the tiles are built, and only then calls SetState, so the
            // tiles are in place before the form's state is set.
            ApplicationHelper.RestoreWindow(FindForm(), ResourceStrings.Get(354728));
            LoadThumbnails();
            ControlStateOperations.SetState(FindForm(), true);
        }

        /// <summary>
        /// Builds a new array on each call. Both the save and the restore pass this property with
        /// the same key, so they see the four controls in the same order.
        /// </summary>
        private Control[] OptionControls
        {
            get
            {
                Control[] controls = new Control[4];
                controls[0] = cachedFilesBox;
                controls[1] = folderFilesBox;
                controls[2] = filteredFilesBox;
                controls[3] = extraOption;
                return controls;
            }
        }

        /// <summary>
        /// Saves with the keys the constructor and HandleFormLoad restored from, so the next run of
        /// the form gets back these settings.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            ApplicationHelper.SaveControls(OptionControls, ResourceStrings.Get(354712));
            ApplicationHelper.SaveWindow(FindForm(), ResourceStrings.Get(354728), false);
        }

        /// <summary>
        /// Rebuilds every tile, so checkbox changes take effect and new files in either folder
        /// appear.
        /// </summary>
        private void RefreshMouseClick(object sender, MouseEventArgs e)
        {
            LoadThumbnails();
        }

        private void LoadThumbnails()
        {
            // Walks backwards so that disposing a tile, which removes it from the collection, does
            // not shift the tiles still to be visited. The background image is detached first and
            // then disposed, which releases the image file that Image.FromFile keeps open.
            for (int oldIndex = thumbnailPanel.Controls.Count - 1; oldIndex >= 0; oldIndex--)
            {
                Control oldTile = thumbnailPanel.Controls[oldIndex];
                Image oldImage = oldTile.BackgroundImage;
                oldTile.BackgroundImage = null;
                oldTile.Dispose();
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }
            thumbnailPanel.Controls.Clear();
            string folder = ApplicationHelper.GetBaseFolder() + ResourceStrings.Get(354750);
            string cacheFolder = ApplicationHelper.GetCacheFolder() + ResourceStrings.Get(354780);
            // If the cache folder cannot be created, the error is swallowed. cacheInfo.Exists is
            // then false, and cached files are skipped instead of throwing.
            if (!Directory.Exists(cacheFolder))
            {
                try
                {
                    Directory.CreateDirectory(cacheFolder);
                }
                catch
                {
                }
            }
            string defaultImage = folder + ResourceStrings.Get(183632);
            List<string> files = new List<string>();
            DirectoryInfo folderInfo = new DirectoryInfo(folder);
            DirectoryInfo cacheInfo = new DirectoryInfo(cacheFolder);

            // Up to three sources are appended in a fixed order: folder files with either accepted
            // extension, then cache files with those extensions, then folder files matching the
            // search pattern. A file matched by both folder passes is added twice and gets two
            // tiles.
            if (folderFilesBox.Checked && folderInfo.Exists)
            {
                foreach (FileInfo file in folderInfo.GetFiles())
                {
                    // Lowercases the extension so matching does not depend on letter case.
                    string extension = file.Extension.ToLower();
                    if (extension == ResourceStrings.Get(139286) || extension == ResourceStrings.Get(139298))
                    {
                        files.Add(file.FullName);
                    }
                }
            }

            if (cachedFilesBox.Checked && cacheInfo.Exists)
            {
                foreach (FileInfo file in cacheInfo.GetFiles())
                {
                    string extension = file.Extension.ToLower();
                    if (extension == ResourceStrings.Get(139286) || extension == ResourceStrings.Get(139298))
                    {
                        files.Add(file.FullName);
                    }
                }
            }

            if (filteredFilesBox.Checked && folderInfo.Exists)
            {
                foreach (FileInfo file in folderInfo.GetFiles(ResourceStrings.Get(354810)))
                {
                    files.Add(file.FullName);
                }
            }

            for (int index = 0; index < files.Count; index++)
            {
                // SplitName returns the parts of the path. parts[1] serves as both the tile
                // caption and the base of the preview image name, and parts[0] supplies the
                // preview's location.
                string[] parts = LookupHelper.SplitName(files[index]);
                string title = parts[1];
                string imagePath = parts[0] + ResourceStrings.Get(6630) + title + ResourceStrings.Get(115124);

                Panel panel = new Panel();
                panel.Tag = files[index];
                panel.Size = new Size(160, 200);
                panel.BorderStyle = BorderStyle.FixedSingle;
                panel.Margin = new Padding(2);
                panel.Location = new Point(2, 2);
                panel.BackColor = Color.FromArgb(249, 255, 240);
                // Uses the file's own preview when one exists, otherwise the default image, and
                // otherwise leaves the tile with no background.
                if (File.Exists(imagePath))
                {
                    panel.BackgroundImage = Image.FromFile(imagePath);
                }
                else if (File.Exists(defaultImage))
                {
                    panel.BackgroundImage = Image.FromFile(defaultImage);
                }
                panel.BackgroundImageLayout = ImageLayout.Stretch;
                // Every tile shares the one context menu, and the hover handlers record which tile
                // the menu belongs to.
                panel.ContextMenuStrip = thumbnailMenu;
                panel.MouseEnter += new EventHandler(ThumbnailMouseEnter);
                panel.MouseLeave += new EventHandler(ThumbnailMouseLeave);
                panel.Click += new EventHandler(ThumbnailClick);

                // The caption fills the bottom of the 160 by 200 tile, from y 172 down for 26
                // pixels. It starts at x -1 so it sits flush against the tile's left border.
                Label label = new Label();
                label.AutoSize = false;
                panel.Controls.Add(label);
                label.Size = new Size(160, 26);
                label.BackColor = Color.FromArgb(255, 255, 255);
                label.ForeColor = Color.Blue;
                label.BorderStyle = BorderStyle.None;
                label.Location = new Point(-1, 172);
                label.Margin = new Padding(0);
                label.Padding = new Padding(1, 3, 1, 3);
                label.Text = title;
                label.TextAlign = ContentAlignment.MiddleCenter;

                thumbnailPanel.Controls.Add(panel);
                // Puts each tile at its list position in the child order, so the tiles show in the
                // order the files were gathered.
                thumbnailPanel.Controls.SetChildIndex(panel, index);
            }
        }

        /// <summary>
        /// Switches the tile to a raised border while the pointer is over it, and records the tile
        /// for the shared context menu.
        /// </summary>
        private void ThumbnailMouseEnter(object sender, EventArgs e)
        {
            ((Panel)sender).BorderStyle = BorderStyle.Fixed3D;
            selectedPanel = (Panel)sender;
        }

        // when user moves away from hover
        private void ThumbnailMouseLeave(object sender, EventArgs e)
        {
            ((Panel)sender).BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// The Tag holds the full path set in LoadThumbnails. Paths that end, ignoring case, with
        /// the suffix string are loaded into dataGrid, and every other path is opened as a
        /// document.
        /// </summary>
        private void ThumbnailClick(object sender, EventArgs e)
        {
            Panel panel = (Panel)sender;
            string path = panel.Tag.ToString();
            if (!path.ToLower().EndsWith(ResourceStrings.Get(94286)))
            {
                OpenDocument(path);
            }
            else
            {
                LoadDocument(path, dataGrid, "", true);
            }
        }

        private void FolderLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same base folder that LoadThumbnails scans.
            DisposeRunner.OpenPath(ApplicationHelper.GetBaseFolder() + ResourceStrings.Get(354750));
        }

        private void ExportButtonClick(object sender, EventArgs e)
        {
            ExcelWriter writer = new ExcelWriter();
            writer.ExportGrid(dataGrid, true);
        }

        /// <summary>
        /// Passes 1 as the last argument, whereas WritePages takes its rows-per-page count from its
        /// caller.
        /// </summary>
        private void ExportPagesButtonClick(object sender, EventArgs e)
        {
            ExcelWriter writer = new ExcelWriter();
            writer.ExportGridToPages(dataGrid, 1);
        }

        /// <summary>
        /// Writes the template data across as many worksheets as needed, copying the first sheet
        /// once for each extra page. Each page fills a fixed block of rowsPerPage rows, then gets
        /// its page labels, the template and formatting.
        /// </summary>
        private void WritePages(Excel.Workbook workbook, ExportTemplate template, int rowsPerPage)
        {
            object[,] data = BuildDataArray(template);
            int rowCount = data.GetLength(0);
            // The column count is the value of the last entry in template.Columns, not the number
            // of entries. For Columns {3, 4, 5} it is 5.
            int columnCount = template.Columns[template.Columns.Length - 1];
            // Pages are the row count divided by rowsPerPage, rounded up. For 25 rows at 10 per
            // page this gives 3 pages. A rowsPerPage of zero throws DivideByZeroException.
            int pageCount = (rowCount + rowsPerPage - 1) / rowsPerPage;
            Excel.Worksheet firstSheet = (Excel.Worksheet)workbook.Worksheets[1];

            // Copies are placed after the previous sheet and named with a prefix plus the page
            // number. With zero data rows pageCount is 0, so no copy is made and the page loop
            // below writes nothing.
            for (int sheetIndex = 2; sheetIndex <= pageCount; sheetIndex++)
            {
                firstSheet.Copy(Missing.Value, workbook.Worksheets[sheetIndex - 1]);
                Excel.Worksheet copy = (Excel.Worksheet)workbook.Worksheets[sheetIndex];
                copy.Name = ResourceStrings.Get(354872) + sheetIndex.ToString();
            }

            ExcelWriter writer = new ExcelWriter();
            // The target range starts at column Columns[0] in row FirstRow and spans columnCount
            // columns by rowsPerPage rows. For Columns {3, 4, 5}, FirstRow 4 and 10 rows per page,
            // it runs from column 3 row 4 to column 7 row 13. Every page uses the same addresses.
            string firstCell = writer.GetColumnName(template.Columns[0]) + template.FirstRow.ToString();
            int lastRow = template.FirstRow + rowsPerPage - 1;
            string lastCell = writer.GetColumnName(template.Columns[0] + columnCount - 1) + lastRow.ToString();

            for (int page = 1; page <= pageCount; page++)
            {
                int offset = (page - 1) * rowsPerPage;
                // Each page array has exactly rowsPerPage rows. Rows past the end of the data are
                // set to null, which clears those cells. For 25 rows at 10 per page, page 3 takes
                // rows 20 to 24 and clears the last 5 rows of the block.
                object[,] pageData = new object[rowsPerPage, columnCount];
                for (int row = 0; row < rowsPerPage; row++)
                {
                    for (int column = 0; column < columnCount; column++)
                    {
                        if (row + offset >= rowCount)
                        {
                            pageData[row, column] = null;
                        }
                        else
                        {
                            pageData[row, column] = data[row + offset, column];
                        }
                    }
                }

                Excel.Worksheet sheet = (Excel.Worksheet)workbook.Worksheets[page];
                ((Excel._Worksheet)sheet).Activate();
                Excel.Range range = sheet.get_Range(firstCell, lastCell);
                range.Value2 = pageData;
                // Page labels are written only when PageNumberCell is non-empty, and PageCountCell
                // is then used as well. The placeholder in each label text is replaced by the page
                // number or the total page count.
                if (template.PageNumberCell.Length > 0)
                {
                    Excel.Range numberRange = sheet.get_Range(template.PageNumberCell, Type.Missing);
                    numberRange.Value2 = template.PageNumberText.Replace(ResourceStrings.Get(218762), page.ToString());
                    Excel.Range countRange = sheet.get_Range(template.PageCountCell, Type.Missing);
                    countRange.Value2 = template.PageCountText.Replace(ResourceStrings.Get(218762), pageCount.ToString());
                }
                template.ApplyTo(sheet);
                writer.FormatSheet(sheet, true);
            }
        }

        /// <summary>
        /// Writes each data row as a vertical block of cells, one cell per entry in
        /// template.ColumnNames. The blocks fill ColumnCount columns from FirstColumn, left to
        /// right, then wrap to the next band of rows.
        /// </summary>
        private void WriteLabels(Excel.Workbook workbook, ExportTemplate template)
        {
            object[,] data = BuildDataArray(template);
            ExcelWriter writer = new ExcelWriter();
            Excel.Worksheet sheet = (Excel.Worksheet)workbook.Worksheets[1];
            int rowCount = data.GetLength(0);
            int blockHeight = template.ColumnNames.Length;
            string[] prefixes = null;
            int nextRow = template.FirstRow;
            int blockRow = template.FirstRow;
            int column = template.FirstColumn;

            for (int row = 0; row < rowCount; row++)
            {
                string columnName = writer.GetColumnName(column);
                string firstCell = columnName + blockRow.ToString();
                int lastRow = blockRow + blockHeight - 1;
                string lastCell = columnName + lastRow.ToString();
                Excel.Range block = sheet.get_Range(firstCell, lastCell);

                // Existing text is read only once, from the first block, and those prefixes are
                // reused for every later block. Value2 of a multi-cell range is a 1-based array,
                // so cell n of the block is existing[n, 1].
                if (template.KeepExistingText && prefixes == null)
                {
                    prefixes = new string[blockHeight];
                    object[,] existing = (object[,])block.Value2;
                    int existingCount = existing.GetLength(0);
                    for (int index = 0; index < existingCount; index++)
                    {
                        object value = existing[index + 1, 1];
                        if (value == null || value.ToString().Length <= 0)
                        {
                            prefixes[index] = "";
                        }
                        else
                        {
                            prefixes[index] = value.ToString();
                        }
                    }
                }

                // Only the block rows named in template.Columns are filled. Entry n is 1-based and
                // takes data column n-1 into block row n-1. Block rows with no entry stay null and
                // are cleared when the block is written.
                object[,] blockData = new object[blockHeight, 1];
                if (template.KeepExistingText && prefixes != null)
                {
                    foreach (int entry in template.Columns)
                    {
                        blockData[entry - 1, 0] = string.Concat(prefixes[entry - 1], data[row, entry - 1]);
                    }
                }
                else
                {
                    foreach (int entry in template.Columns)
                    {
                        blockData[entry - 1, 0] = data[row, entry - 1];
                    }
                }
                block.Value2 = blockData;

                // nextRow always holds the row just below the block written last. For example,
                // with FirstColumn 2, ColumnCount 3, FirstRow 1 and blockHeight 4, data rows 0 to
                // 2 go to columns 2 to 4 in rows 1 to 4, and row 3 wraps to column 2 in rows 5 to
                // 8, making nextRow 9.
                nextRow = blockRow + blockHeight;
                column++;
                if (column >= template.FirstColumn + template.ColumnCount)
                {
                    blockRow += blockHeight;
                    column = template.FirstColumn;
                }
            }

            template.ApplyTo(sheet);
            // Deletes whole rows from nextRow through template.LastRow and shifts the rows below
            // up. With no data rows nextRow stays at FirstRow, so the entire span from FirstRow to
            // LastRow is deleted.
            if (template.DeleteUnusedRows && template.LastRow >= nextRow)
            {
                Excel.Range unused = sheet.get_Range(nextRow.ToString() + ResourceStrings.Get(54126) + template.LastRow.ToString(), Type.Missing);
                unused.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }
            // Formatting runs only when ExportOptions.FormatAlways is set or FormatColumns has
            // entries. This differs from WritePages, which formats every page regardless.
            if (ExportOptions.FormatAlways || ExportOptions.FormatColumns.Count > 0)
            {
                writer.FormatSheet(sheet, false);
            }
        }

        /// <summary>
        /// Returns 1 or 0, with the checks applied in order. An index of -1 gives 0. The special
        /// string as value gives 0, and as reference gives 1. An empty reference or an empty value
        /// gives 0. After that, force gives 1. Otherwise the result is 1 only when value is shorter
        /// than reference and does not start with it. With reference "abc", the value "ab" gives 1,
        /// while "abcd" and "xyz" give 0.
        /// </summary>
        private int CompareValues(int index, string reference, string value, bool force)
        {
            if (index == -1)
            {
                return 0;
            }
            if (value == ResourceStrings.Get(17444))
            {
                return 0;
            }
            if (reference == ResourceStrings.Get(17444))
            {
                return 1;
            }
            if (reference.Length == 0)
            {
                return 0;
            }
            if (value.Length == 0)
            {
                return 0;
            }
            if (force)
            {
                return 1;
            }
            if (value.Length == reference.Length)
            {
                return 0;
            }
            if (value.StartsWith(reference))
            {
                return 0;
            }
            if (value.Length >= reference.Length)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Drops the clear menu below the button, aligned with its left edge. ClearLabelClick opens
        /// the same menu at the same place, so the label and the button act alike.
        /// </summary>
        private void ClearButtonClick(object sender, EventArgs e)
        {
            clearMenu.Show(clearButton, 0, clearButton.Height);
        }

        private void ClearLabelClick(object sender, EventArgs e)
        {
            clearMenu.Show(clearButton, 0, clearButton.Height);
        }

        private void HideClearMenuClick(object sender, EventArgs e)
        {
            clearMenu.Hide();
        }

        /// <summary>
        /// Passes the clicked menu item itself to CopyItemText.
        /// </summary>
        private void CopyMenuClick(object sender, EventArgs e)
        {
            DisposeRunner.CopyItemText(sender);
        }

        private void OpenFirstFolderClick(object sender, EventArgs e)
        {
            DisposeRunner.OpenFolder(ResourceStrings.Get(300636));
        }

        private void OpenSecondFolderClick(object sender, EventArgs e)
        {
            DisposeRunner.OpenFolder(ResourceStrings.Get(268036));
        }

        private void OpenThirdFolderClick(object sender, EventArgs e)
        {
            DisposeRunner.OpenFolder(ResourceStrings.Get(355350));
        }
    }
}
