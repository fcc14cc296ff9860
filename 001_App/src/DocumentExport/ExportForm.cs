/*
 * Shows a gallery of export templates found in a built-in folder and a user folder, and passes the
 * result grid to a template export or to a plain spreadsheet export. LoadTemplates builds one tile
 * per template entry and stores the entry in the tile's Tag. A click on a tile reads that entry
 * back and routes it, by its lowercase trailing name, to ExportGridWithTemplate or
 * ExportWorkbookTemplate. The sheet-filling methods take their layout from the WorksheetProcessor:
 * FillPagedSheets spreads rows over copies of the first sheet, FillMergedSheet stacks records as
 * vertical blocks, and FillTableRow writes one grid row into a document table. The option controls
 * and the window placement go to SettingsManager under a shared key at startup and again on
 * closing, and most remaining members are one-line static wrappers over WinForms, Excel interop,
 * document and file calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace DocumentExport
{
    internal partial class ExportForm : Form
    {
        #region //属性字段

        /// <summary>
        /// text01 through text61 each hold one resource string that the constructor fetches with
        /// LookupString. They are typed object, so a reader must cast to string before using string
        /// members.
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
        /// <summary>
        /// The grid whose rows are exported. HandleExportClick hands it to ExportGridToExcel, and a
        /// tile click whose trailing name matches the document resource string hands it to
        /// ExportGridWithTemplate. Being internal, it can be set from outside this class.
        /// </summary>
        internal DataGridView resultGrid;
        /// <summary>
        /// One ExcelExporter, created in the constructor and shared by the export button and both
        /// sheet-filling methods. They use it for column lettering, range lookup, value writes and
        /// sheet formatting.
        /// </summary>
        private object excelExporter;
        internal object exportContext;
        private object mainForm;
        private object gridHelper;
        /// <summary>
        /// The last template tile the pointer entered. HandlePanelMouseEnter sets it and nothing
        /// here clears it, so after the pointer leaves it still refers to that tile. For a
        /// right-click on a tile, that is the tile whose context menu opens.
        /// </summary>
        private Panel selectedPanel;
        /// <summary>
        /// FillTableRow casts this directly to ExcelReportTools.WorksheetProcessor, so it must hold
        /// one when that method runs. Its styleTable and sheetsRoot arrays supply the grid column
        /// names and the target cell indexes.
        /// </summary>
        internal object sheetData;
        private object currentText;
        /// <summary>
        /// A Hashtable created empty near the end of the constructor, after the layout step.
        /// </summary>
        private object columnMap;
        /// <summary>
        /// text62 through text76 are further resource strings, loaded after the exporter and grid
        /// helper are created. Like text01 to text61, they are stored as object.
        /// </summary>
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
        /// <summary>
        /// Container disposed in Dispose(bool) when an explicit dispose runs and the container is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private object uiElement1;
        private object uiElement2;
        /// <summary>
        /// Flow panel holding one tile per template. LoadTemplates empties and refills it, so any
        /// control placed here by other code is removed on the next refresh.
        /// </summary>
        private FlowLayoutPanel templateContainer;
        private object uiElement3;
        private object uiElement4;
        /// <summary>
        /// Context menu attached to every tile that LoadTemplates creates.
        /// </summary>
        private ContextMenuStrip templateMenu;
        private object uiElement5;
        private object uiElement6;
        /// <summary>
        /// When checked, LoadTemplates appends a second resource string to the file filter before
        /// listing either folder.
        /// </summary>
        private CheckBox extraFilterCheckBox;
        /// <summary>
        /// Gates the listing of BuiltInTemplateFolder. Its entries go into the gallery ahead of any
        /// user entries.
        /// </summary>
        private CheckBox builtInCheckBox;
        /// <summary>
        /// Gates the listing of UserTemplateFolder. With both source boxes cleared, a refresh
        /// leaves the gallery empty.
        /// </summary>
        private CheckBox userCheckBox;
        private object uiElement7;
        private object uiElement8;
        private RadioButton optionControl1;
        /// <summary>
        /// The control below which dropDownMenu opens. Its Height is read at each open, so the menu
        /// follows the anchor's current size.
        /// </summary>
        private Button dropDownAnchor;
        private ContextMenuStrip dropDownMenu;
        /// <summary>
        /// Its Checked state is read at click time and passed as the second boolean flag of
        /// ExportGridToExcel.
        /// </summary>
        private RadioButton exportOptionRadio;
        private RadioButton optionControl2;
        private object uiElement9;
        private object uiElement10;

        /// <summary>
        /// Rebuilt on every read from SettingsStore2.GetExecutableFolder() and one resource string.
        /// The two are joined by plain concatenation, with no path separator inserted between them.
        /// The fallback preview path in LoadTemplates is built by appending to this value.
        /// </summary>
        private string UserTemplateFolder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)ConcatStrings(GetSettingsStore(), LookupString(409756));
            }
        }

        /// <summary>
        /// Rebuilt on every read from SettingsStore2.AhbLcMqIfpn() and one resource string, joined
        /// by plain concatenation with no separator. LoadTemplates reads it twice per refresh.
        /// </summary>
        private string BuiltInTemplateFolder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)ConcatStrings(GetAppInfo(), LookupString(59214));
            }
        }

        #endregion

        /// <summary>
        /// The constructor runs ResetSession first. It then loads the text fields and creates the
        /// exporter and the grid helper before InitializeFormLayout(this) is called. Settings are
        /// applied to the option controls only at the very end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ExportForm()
        {
            ResetSession();
            text01 = LookupString(409786);
            text02 = LookupString(232332);
            text03 = LookupString(410198);
            text04 = LookupString(410226);
            text05 = LookupString(410254);
            text06 = LookupString(410322);
            text07 = LookupString(410374);
            text08 = LookupString(410426);
            text09 = LookupString(410478);
            text10 = LookupString(45956);
            text11 = LookupString(238120);
            text12 = LookupString(410530);
            text13 = LookupString(205608);
            text14 = LookupString(410558);
            text15 = LookupString(238172);
            text16 = LookupString(28402);
            text17 = LookupString(410802);
            text18 = LookupString(410854);
            text19 = LookupString(48260);
            text20 = LookupString(206532);
            text21 = LookupString(48044);
            text22 = LookupString(48072);
            text23 = LookupString(48100);
            text24 = LookupString(410882);
            text25 = LookupString(4968);
            text26 = LookupString(411102);
            text27 = LookupString(5344);
            text28 = LookupString(411362);
            text29 = LookupString(411582);
            text30 = LookupString(411674);
            text31 = LookupString(411702);
            text32 = LookupString(411730);
            text33 = LookupString(82822);
            text34 = LookupString(411758);
            text35 = LookupString(411954);
            text36 = LookupString(412022);
            text37 = LookupString(157172);
            text38 = LookupString(412114);
            text39 = LookupString(412526);
            text40 = LookupString(412938);
            text41 = LookupString(413006);
            text42 = LookupString(413058);
            text43 = LookupString(413086);
            text44 = LookupString(413114);
            text45 = LookupString(413142);
            text46 = LookupString(413362);
            text47 = LookupString(413478);
            text48 = LookupString(413594);
            text49 = LookupString(413622);
            text50 = LookupString(413930);
            text51 = LookupString(413982);
            text52 = LookupString(414074);
            text53 = LookupString(414126);
            text54 = LookupString(414178);
            text55 = LookupString(47992);
            text56 = LookupString(414206);
            text57 = LookupString(414234);
            text58 = LookupString(414262);
            text59 = LookupString(414290);
            text60 = LookupString(414534);
            text61 = LookupString(329436);
            excelExporter = new ExcelExport.ExcelExporter();
            gridHelper = new App.GridHelpers.GridHelper();
            currentText = "";
            text62 = LookupString(414586);
            text63 = LookupString(414654);
            text64 = LookupString(414722);
            text65 = LookupString(414790);
            text66 = LookupString(414946);
            text67 = LookupString(414998);
            text68 = LookupString(415050);
            text69 = LookupString(415102);
            text70 = LookupString(415194);
            text71 = LookupString(415286);
            text72 = LookupString(10852);
            text73 = LookupString(415338);
            text74 = LookupString(415390);
            text75 = LookupString(415458);
            text76 = LookupString(415526);
            // The control fields that GetOptionControls reads are not assigned anywhere in this
            // constructor before this call. The ApplyToControls call at the end must therefore
            // stay after it.
            InitializeFormLayout(this);
            ApplyInitialSettings();
            mainForm = new ToolbarApp.MainForm();
            columnMap = new System.Collections.Hashtable();
            // Hands the six option controls, in GetOptionControls order, to
            // SettingsManager.CountMatchingItems under resource key 415618. HandleFormClosing
            // passes an array in the same order with the same key to MatchesControlValue. A change
            // to the control list or to the key must be made in both places.
            ApplyToControls(GetOptionControls(), LookupString(415618));
        }

        /// <summary>
        /// On load, the form first goes to SettingsManager.RestoreWindowLocation under key 415634.
        /// Workspace2.LogValueWithDetail then receives 1020 and dropDownMenu, and the gallery is
        /// built. Only after the gallery exists is ShellHelper.SetTopMost called with true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HandleFormLoad(object sender, EventArgs e)
        {
            // Control.FindForm walks up the parent chain to the first Form, which for this form is
            // itself. Key 415634 matches the one HandleFormClosing gives SaveFormState, pairing
            // the load and close steps.
            ShowInForm(GetParentForm(this), LookupString(415634));
            ScheduleTask(1020f, dropDownMenu);
            LoadTemplates();
            SetFormEnabled(GetParentForm(this), true);
        }

        /// <summary>
        /// Builds a fresh six-element array on each call. Indexes 0 to 2 are the three checkboxes
        /// and 3 to 5 the three radio buttons. The position of each control is part of the contract
        /// with the settings calls in the constructor and in HandleFormClosing, which use the same
        /// key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control[] GetOptionControls()
        {
            Control[] controls = new Control[6];
            controls[0] = builtInCheckBox;
            controls[1] = userCheckBox;
            controls[2] = extraFilterCheckBox;
            controls[3] = optionControl1;
            controls[4] = optionControl2;
            controls[5] = exportOptionRadio;
            return controls;
        }

        /// <summary>
        /// Mirrors the constructor and the load handler. The option controls go to
        /// SettingsManager.MatchesControlValue under key 415618, and the form goes to SaveFormState
        /// under key 415634 with false. e.Cancel is never set, so closing always proceeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            ConfirmAction(GetOptionControls(), LookupString(415618));
            ApplyPropertyValue(GetParentForm(this), LookupString(415634), false);
        }

        /// <summary>
        /// Any mouse button on the refresh control rebuilds the whole gallery. This re-lists both
        /// folders and reloads every preview image from disk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleRefreshMouseClick(object sender, MouseEventArgs e)
        {
            LoadTemplates();
        }

        /// <summary>
        /// Rebuilds the gallery from scratch. It disposes the old tiles and their images, then
        /// lists entries from the enabled folders using the current filter. It then creates one 160
        /// by 200 tile per entry, each with a preview image and a name label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTemplates()
        {
            // The loop runs from the last child down because disposing a child control also
            // removes it from its parent's Controls collection. Walking backwards keeps the
            // remaining indexes valid. Example: with three tiles, indexes 2, 1 and 0 are disposed
            // in turn and the count drops from 3 to 0.
            for (int oldIndex = templateContainer.Controls.Count - 1; oldIndex >= 0; oldIndex--)
            {
                Control oldTile = templateContainer.Controls[oldIndex];
                // The image is taken off the tile before the tile is disposed, and is disposed
                // separately afterwards. Image.FromFile keeps the source file locked until the
                // image is disposed, so this releases the preview files between refreshes.
                Image oldImage = oldTile.BackgroundImage;
                oldTile.BackgroundImage = null;
                oldTile.Dispose();
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }
            // Clear removes whatever children are still present after the disposal loop, so the
            // container is empty before new tiles are added.
            ClearChildControls(GetControls(templateContainer));
            IsFileReady(BuiltInTemplateFolder);
            List<string> templates = new List<string>();
            // The base filter comes from one resource string and may get a second string appended.
            // The same filter is used for both folders.
            string filter = (string)LookupString(415656);
            if (IsChecked(extraFilterCheckBox))
            {
                filter = (string)ConcatStrings(filter, LookupString(415692));
            }
            // Built-in entries are added first and user entries second, so built-in templates
            // appear ahead of user templates. A null or empty result from ListFilesFiltered is
            // skipped.
            if (IsChecked(builtInCheckBox))
            {
                List<string> builtInTemplates = FileUtilities.FileTools.ListFilesFiltered(BuiltInTemplateFolder, true, "", filter);
                if (builtInTemplates != null && GetListCount(builtInTemplates) > 0)
                {
                    templates.AddRange(builtInTemplates);
                }
            }
            if (IsChecked(userCheckBox))
            {
                List<string> userTemplates = FileUtilities.FileTools.ListFilesFiltered(UserTemplateFolder, true, "", filter);
                if (userTemplates != null && GetListCount(userTemplates) > 0)
                {
                    templates.AddRange(userTemplates);
                }
            }
            // One fallback preview image is looked up once per refresh, in the user folder. When
            // that file does not exist, the fallback becomes the empty string. File.Exists returns
            // false for it, so a tile with no preview of its own gets no background image.
            string defaultImage = (string)ConcatStrings(UserTemplateFolder, LookupString(415708));
            if (!FileExistsAt(defaultImage))
            {
                defaultImage = "";
            }
            for (int index = 0; index < GetListCount(templates); index++)
            {
                // Each entry is split by FileTools.ParseSearchPattern. Element 0 is used as the
                // folder part and element 1 as the name shown on the label. The parser must return
                // at least two elements, or the indexing throws IndexOutOfRangeException.
                string[] parts = (string[])GetStringArray(templates[index]);
                string name = parts[1];
                // The preview path is the folder part, one resource string, the name and a second
                // resource string, joined without added separators. When that file is missing, the
                // shared fallback from above is used instead.
                string imagePath = (string)JoinPathParts(parts[0], LookupString(2712), name, LookupString(23582));
                if (!FileExistsAt(imagePath))
                {
                    imagePath = defaultImage;
                }
                Panel panel = new Panel();
                // The Tag holds the unsplit entry rather than the name, because HandlePanelClick
                // needs the full entry to choose and run an export.
                SetControlTag(panel, templates[index]);
                SetControlSize(panel, new Size(160, 200));
                SetPanelBorderStyle(panel, BorderStyle.FixedSingle);
                SetControlMargin(panel, new Padding(2));
                SetControlLocation(panel, new Point(2, 2));
                SetControlBackColor(panel, MakeColor(249, 255, 240));
                if (FileExistsAt(imagePath))
                {
                    // Only an existing file is loaded. The loaded image stays on the tile until
                    // the next LoadTemplates disposes it.
                    SetBackgroundImage(panel, LoadImageFile(imagePath));
                }
                SetBackgroundImageLayout(panel, ImageLayout.Stretch);
                // Every tile shares templateMenu. Each new tile gets fresh enter, leave and click
                // subscriptions, which go away with the tile when it is disposed.
                SetContextMenu(panel, templateMenu);
                AddMouseEnterHandler(panel, new EventHandler(HandlePanelMouseEnter));
                AddMouseLeaveHandler(panel, new EventHandler(HandlePanelMouseLeave));
                AddClickHandler(panel, new EventHandler(HandlePanelClick));
                // The label is 160 by 26 at y 172, so it covers the bottom strip of the 200-pixel
                // tile (172 + 26 = 198). An x of -1 moves it one pixel left of the tile's client
                // edge.
                Label label = new Label();
                SetAutoSize(label, false);
                AddControl(GetControls(panel), label);
                SetControlSize(label, new Size(160, 26));
                SetControlBackColor(label, MakeColor(255, 255, 255));
                SetForeColor(label, GetDefaultColor());
                SetLabelBorderStyle(label, BorderStyle.None);
                SetControlLocation(label, new Point(-1, 172));
                SetControlMargin(label, new Padding(0));
                SetControlPadding(label, new Padding(1, 3, 1, 3));
                SetControlText(label, name);
                SetLabelTextAlign(label, ContentAlignment.MiddleCenter);
                // SetChildIndex gives the tile the same index as its entry, so the FlowLayoutPanel
                // lays the tiles out in list order: entry 0 first, then entry 1, and so on.
                AddControl(GetControls(templateContainer), panel);
                SetChildIndex(GetControls(templateContainer), panel, index);
            }
        }

        /// <summary>
        /// Gives the hovered tile a 3D border and remembers it in selectedPanel for later use by
        /// the shared context menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandlePanelMouseEnter(object sender, EventArgs e)
        {
            SetPanelBorderStyle(sender as Panel, BorderStyle.Fixed3D);
            selectedPanel = (Panel)sender;
        }

        /// <summary>
        /// Restores the single border on leave. selectedPanel is left pointing at this tile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandlePanelMouseLeave(object sender, EventArgs e)
        {
            SetPanelBorderStyle(sender as Panel, BorderStyle.FixedSingle);
        }

        /// <summary>
        /// Reads back the entry stored in the tile's Tag, takes its trailing name through
        /// FileTools.GetTrailingName and lowercases it. It then compares the result with one
        /// resource string using ordinal equality. A match sends the entry and resultGrid to
        /// ExportGridWithTemplate with an empty string and true. Every other trailing name goes to
        /// ExportWorkbookTemplate. Because of the lowercasing, a name that differs from the
        /// resource string only in letter case still matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandlePanelClick(object sender, EventArgs e)
        {
            Panel panel = (Panel)sender;
            string template = GetControlTag(panel).ToString();
            string suffix = (string)ToLowerString(GetTrailingNameOf(template));
            if (StringsEqual(suffix, LookupString(4352)))
            {
                ExportGridWithTemplate(template, resultGrid, "", true);
            }
            else
            {
                ExportWorkbookTemplate(template);
            }
        }

        /// <summary>
        /// Passes the user template folder path, recomputed from settings on each click, to
        /// Workspace2.Open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFolderLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenUrl(UserTemplateFolder);
        }

        /// <summary>
        /// Exports the whole result grid through ExportGridToExcel. The first flag is true, the
        /// second comes from exportOptionRadio at the moment of the click, then come an empty
        /// string and false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleExportClick(object sender, EventArgs e)
        {
            ExportGridToDocument(excelExporter, resultGrid, true, IsRadioChecked(exportOptionRadio), "", false);
        }

        /// <summary>
        /// Writes one grid row into row rowIndex of a document table. styleTable, from the
        /// processor in sheetData, lists grid column names, and sheetsRoot gives the table cell
        /// index for each name at the same position. The loop runs over styleTable's length, so
        /// sheetsRoot must be at least that long. Example: styleTable {"A","B"} with sheetsRoot {0,
        /// 3} puts column A into cell 0 and column B into cell 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillTableRow(DataGridViewRow row, Xceed.Document.NET.Table table, int rowIndex)
        {
            ExcelReportTools.WorksheetProcessor processor = (ExcelReportTools.WorksheetProcessor)sheetData;
            for (int i = 0; i < ((Array)processor.styleTable).Length; i++)
            {
                string columnName = (string)((object[])processor.styleTable)[i];
                int cellIndex = ((int[])processor.sheetsRoot)[i];
                object value = ReadRowValue(row, columnName);
                // Null or empty values are skipped, leaving the cell unchanged. Non-empty text is
                // appended to the cell's first paragraph, so any text already there stays in front
                // of it.
                if (value != null && GetStringLength(value.ToString()) > 0)
                {
                    AppendText(((Xceed.Document.NET.Container)table.Rows[rowIndex].Cells[cellIndex]).Paragraphs.First(), value.ToString());
                }
            }
        }

        /// <summary>
        /// Splits the source values into pages of rowsPerPage rows, one worksheet per page. The
        /// first worksheet is copied until there are pageCount sheets, then each page's slice goes
        /// into the same rectangle on its own sheet. rowsPerPage must be positive: with zero, the
        /// division yields infinity or NaN and Convert.ToInt32 throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillPagedSheets(Microsoft.Office.Interop.Excel.Workbook workbook, ExcelReportTools.WorksheetProcessor processor, int rowsPerPage)
        {
            object[,] source = ReadSourceValues(processor);
            int sourceRows = GetArrayLength(source, 0);
            int[] columns = (int[])processor.sheetsRoot;
            // columnCount is the last value in sheetsRoot, not the array's length. For sheetsRoot
            // {3, 4, 6} the block is 6 columns wide, starting at column columns[0] = 3.
            int columnCount = columns[columns.Length - 1];
            // Example: 25 source rows at 10 per page gives 2.5, rounded up to 3 pages.
            // Math.Ceiling already returns a whole number, so Convert.ToInt32 does not round
            // further. With no source rows, pageCount is 0, neither loop runs, and the template
            // sheet is left as it was.
            int pageCount = RoundToInt(Math.Ceiling((double)sourceRows / rowsPerPage));
            Microsoft.Office.Interop.Excel.Worksheet firstSheet = (Microsoft.Office.Interop.Excel.Worksheet)GetWorksheetByWorkbook(excelExporter, workbook);
            // Page 1 is the original sheet, so copying starts at 2. Each copy of firstSheet is
            // placed right after the previous page sheet, with Missing.Value for Before. The rename here and the page loop
            // below both address sheets by their 1-based position in Worksheets.
            for (int sheetIndex = 2; sheetIndex <= pageCount; sheetIndex++)
            {
                CopyWorksheet(firstSheet, System.Reflection.Missing.Value, GetSheetAt(GetWorksheets(workbook), sheetIndex - 1));
                Microsoft.Office.Interop.Excel.Worksheet copy = (Microsoft.Office.Interop.Excel.Worksheet)GetSheetAt(GetWorksheets(workbook), sheetIndex);
                SetSheetName(copy, ConcatStrings(LookupString(415828), sheetIndex.ToString()));
            }
            // The target rectangle is the same on every page. It runs from column columns[0] at
            // row startIndex to column columns[0] + columnCount - 1 at row startIndex +
            // rowsPerPage - 1. Example: columns[0] 2, columnCount 5, startIndex 4 and 10 rows per
            // page give columns 2 to 6 and rows 4 to 13.
            string startCell = (string)ConcatStrings(ToColumnLetters(excelExporter, columns[0]), processor.startIndex.ToString());
            int endRow = processor.startIndex + rowsPerPage - 1;
            string endCell = (string)ConcatStrings(ToColumnLetters(excelExporter, columns[0] + columnCount - 1), endRow.ToString());
            for (int page = 1; page <= pageCount; page++)
            {
                // offset picks the page's slice of the source. For example, page 3 at 10 rows per
                // page starts at source row 20.
                int offset = (page - 1) * rowsPerPage;
                object[,] values = new object[rowsPerPage, columnCount];
                for (int row = 0; row < rowsPerPage; row++)
                {
                    for (int column = 0; column < columnCount; column++)
                    {
                        // Rows past the end of the source are written as null, which blanks the
                        // unused part of the rectangle on the last page. Example: with 25 rows,
                        // page 3 fills rows 0 to 4 from source rows 20 to 24 and clears rows 5 to
                        // 9. Source column indexes run from 0 to columnCount - 1, whatever the
                        // other sheetsRoot values are.
                        if (row + offset >= sourceRows)
                        {
                            SetArrayValue(values, row, column, null);
                        }
                        else
                        {
                            SetArrayValue(values, row, column, GetArrayValue(source, row + offset, column));
                        }
                    }
                }
                // Sheets are fetched by 1-based position. That matches the page number because
                // each copy was placed right after the one before it. The sheet is activated
                // before its range is written.
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)GetSheetAt(GetWorksheets(workbook), page);
                ActivateSheet(sheet);
                Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)GetSheetRange(sheet, startCell, endCell);
                // The array is exactly the rectangle's size, rowsPerPage by columnCount, so one
                // Value2 assignment per page fills every cell once.
                SetRangeValue2(range, values);
                // Page texts are written only when titleRange is non-empty. titleRange gets
                // totalRows with the placeholder resource string replaced by the page number.
                // summaryRange gets YeMLBjantyR with the same placeholder replaced by pageCount.
                // Example: on page 2 of 3, the first text receives 2 and the second receives 3.
                if (GetStringLength(processor.titleRange) > 0)
                {
                    WriteRangeValue(excelExporter, sheet, processor.titleRange, ReplaceText(processor.totalRows, LookupString(331620), page.ToString()));
                    WriteRangeValue(excelExporter, sheet, processor.summaryRange, ReplaceText(processor.YeMLBjantyR, LookupString(331620), pageCount.ToString()));
                }
                // ResetSheet and then ApplySheetFormatting with true run on each page sheet after
                // its values and texts are written.
                ResetProcessorSheet(processor, sheet);
                FormatSheet(excelExporter, sheet, true);
            }
        }

        /// <summary>
        /// Writes each source record as a vertical block of columnCount cells on the first
        /// worksheet. Successive records go into successive columns, wrapping to a new band of rows
        /// after rowOffset columns. Here maxRowsPerPage serves as the first column number and
        /// startIndex as the first row. Afterwards, unused rows up to endIndex are deleted and the
        /// sheet may be formatted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillMergedSheet(Microsoft.Office.Interop.Excel.Workbook workbook, ExcelReportTools.WorksheetProcessor processor)
        {
            object[,] source = ReadSourceValues(processor);
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)GetSheetAt(GetWorksheets(workbook), 1);
            int sourceRows = GetArrayLength(source, 0);
            int columnCount = ((Array)processor.styleTable).Length;
            string[] prefixes = null;
            int lastRow = processor.startIndex;
            int firstRow = processor.startIndex;
            // Example walk: maxRowsPerPage 2, rowOffset 3, columnCount 4 and startIndex 5. Records
            // 0, 1 and 2 fill columns 2, 3 and 4 in rows 5 to 8. Record 3 wraps back to column 2
            // in rows 9 to 12.
            int column = processor.maxRowsPerPage;
            for (int sourceRow = 0; sourceRow < sourceRows; sourceRow++)
            {
                // target spans rows firstRow to firstRow + columnCount - 1 in a single column.
                Microsoft.Office.Interop.Excel.Range target = (Microsoft.Office.Interop.Excel.Range)GetCellBlock(excelExporter, sheet, firstRow, column, firstRow + columnCount - 1, column);
                // When isDirty is set, the texts already in the first target block are read once
                // and kept as prefixes. The same prefixes are then put in front of every record's
                // values, in every column and band. Value2 of a multi-cell range is a 1-based
                // array, hence i + 1 and column 1. A null or empty cell gives an empty prefix.
                if (processor.isDirty && prefixes == null)
                {
                    prefixes = new string[columnCount];
                    object[,] existing = (object[,])GetRangeValue2(target);
                    int existingRows = GetArrayLength(existing, 0);
                    for (int i = 0; i < existingRows; i++)
                    {
                        object cell = GetArrayValue(existing, i + 1, 1);
                        if (cell == null || GetStringLength(cell.ToString()) <= 0)
                        {
                            prefixes[i] = "";
                        }
                        else
                        {
                            prefixes[i] = cell.ToString();
                        }
                    }
                }
                // values is columnCount by 1, and only the positions listed in sheetsRoot are
                // filled; they are 1-based, hence index - 1. All other positions stay null, so
                // writing the block clears those cells. Example: sheetsRoot {1, 3} with
                // columnCount 4 writes cells 1 and 3 of the block and blanks cells 2 and 4.
                object[,] values = new object[columnCount, 1];
                if (processor.isDirty && prefixes != null)
                {
                    foreach (int index in (int[])processor.sheetsRoot)
                    {
                        // string.Concat over objects treats a null source value as empty, so such
                        // a cell receives just its prefix.
                        SetArrayValue(values, index - 1, 0, ConcatObjects(prefixes[index - 1], GetArrayValue(source, sourceRow, index - 1)));
                    }
                }
                else
                {
                    foreach (int index in (int[])processor.sheetsRoot)
                    {
                        SetArrayValue(values, index - 1, 0, GetArrayValue(source, sourceRow, index - 1));
                    }
                }
                SetRangeValue2(target, values);
                // lastRow is one past the bottom of the current band. After the loop it is the
                // first row not used by any block; in the example above, after record 3 it is 13.
                lastRow = firstRow + columnCount;
                column++;
                // Once rowOffset records share a band, column returns to maxRowsPerPage and
                // firstRow moves down by one block height.
                if (column >= processor.maxRowsPerPage + processor.rowOffset)
                {
                    firstRow += columnCount;
                    column = processor.maxRowsPerPage;
                }
            }
            ResetProcessorSheet(processor, sheet);
            // Rows from lastRow to endIndex go to DeleteRowRange only when endIndex is not before
            // lastRow, so no written block is deleted.
            if (processor.endIndex >= lastRow)
            {
                // With no source records, lastRow stays at startIndex, so the whole span from
                // startIndex to endIndex is passed for deletion.
                DeleteProcessorRows(processor, sheet, lastRow, processor.endIndex);
            }
            // Formatting with false runs only when BiVynccGWXvtW0PT1Ku.ToolbarSettings.Entries has
            // at least one entry. GetListCount casts that collection to List<string>.
            if (GetListCount(BiVynccGWXvtW0PT1Ku.ToolbarSettings.Entries) > 0)
            {
                FormatSheet(excelExporter, sheet, false);
            }
        }

        /// <summary>
        /// Returns 1 or 0 through a fixed order of checks, and the first one that applies wins.
        /// position -1 gives 0. A candidate equal to one resource string gives 0, and a pattern
        /// equal to that string gives 1. An empty pattern or candidate gives 0, and force gives 1.
        /// Without force, the remaining checks return 1 only when candidate is strictly shorter
        /// than pattern. Example: pattern "abcd" with candidate "ab" gives 1; with "abcd" or
        /// "abcde" it gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CompareMatch(int position, string pattern, string candidate, bool force)
        {
            if (position == -1)
            {
                return 0;
            }
            if (StringsEqual(candidate, LookupString(8932)))
            {
                return 0;
            }
            if (StringsEqual(pattern, LookupString(8932)))
            {
                return 1;
            }
            // GetStringLength throws NullReferenceException on null, so pattern and candidate must
            // be non-null once the two equality checks above have passed. Those equality checks
            // accept null.
            if (GetStringLength(pattern) == 0)
            {
                return 0;
            }
            if (GetStringLength(candidate) == 0)
            {
                return 0;
            }
            if (force)
            {
                return 1;
            }
            if (GetStringLength(candidate) == GetStringLength(pattern))
            {
                return 0;
            }
            // StartsWith here uses the current culture's comparison rules.
            if (StartsWithText(candidate, pattern))
            {
                return 0;
            }
            if (GetStringLength(candidate) >= GetStringLength(pattern))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Opens dropDownMenu directly under dropDownAnchor, at x 0 and y equal to the anchor's
        /// height. HandleMenuLabelClick does the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleMenuButtonClick(object sender, EventArgs e)
        {
            ShowDropDownAt(dropDownMenu, dropDownAnchor, 0, GetControlHeight(dropDownAnchor));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleMenuLabelClick(object sender, EventArgs e)
        {
            ShowDropDownAt(dropDownMenu, dropDownAnchor, 0, GetControlHeight(dropDownAnchor));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleMenuHide(object sender, EventArgs e)
        {
            HideControl(dropDownMenu);
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, when disposing is
        /// true. The base Form then disposes its child controls and window handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeEnumerator(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs Startup5.StaticInitializer.Initialize once, before any instance is created or any
        /// static member of this class is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ExportForm()
        {
            InitializeStaticData();
        }

        /// <summary>
        /// Returns SettingsStore2.GetExecutableFolder() as object. UserTemplateFolder appends a
        /// resource string to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettingsStore()
        {
            return Factories.SettingsStore2.GetExecutableFolder();
        }

        /// <summary>
        /// Every resource string in this class arrives through this call by integer id. The result
        /// is typed object, and callers cast it to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// Casts both arguments to string, so a non-string argument throws InvalidCastException.
        /// string.Concat treats a null as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Returns SettingsStore2.AhbLcMqIfpn(), the base of BuiltInTemplateFolder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppInfo()
        {
            return Factories.SettingsStore2.AhbLcMqIfpn();
        }

        /// <summary>
        /// Calls EntryStub.DoNothing and nothing more. The constructor runs it as its first step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSession()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        /// <summary>
        /// Forwards the controls and key to SettingsManager.CountMatchingItems and returns its
        /// count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ApplyToControls(object controls, object key)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(controls, key);
        }

        /// <summary>
        /// FindForm returns the nearest Form up the parent chain, or null when the control is not
        /// on a form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// Forwards the form and key to SettingsManager.RestoreWindowLocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowInForm(object form, object key)
        {
            SettingsStore.SettingsManager.RestoreWindowLocation(form, key);
        }

        /// <summary>
        /// Forwards the float and the target to Workspace2.LogValueWithDetail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ScheduleTask(float value, object target)
        {
            Toolkit.Reporting.Workspace2.LogValueWithDetail(value, target);
        }

        /// <summary>
        /// Forwards the form and flag to ShellHelper.SetTopMost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormEnabled(object form, bool value)
        {
            AppHelpers.ShellHelper.SetTopMost(form, value);
        }

        /// <summary>
        /// Forwards the controls and key to SettingsManager.MatchesControlValue and returns its
        /// answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConfirmAction(object controls, object key)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(controls, key);
        }

        /// <summary>
        /// Forwards the form, key and flag to SettingsManager.SaveFormState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyPropertyValue(object form, object key, bool value)
        {
            SettingsStore.SettingsManager.SaveFormState(form, key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// ControlCollection.Clear removes the children without disposing them, which is why
        /// LoadTemplates disposes its tiles first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearChildControls(object controls)
        {
            ((Control.ControlCollection)controls).Clear();
        }

        /// <summary>
        /// Returns FileTools.IsDriveRoot for the given path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFileReady(object path)
        {
            return FileUtilities.FileTools.IsDriveRoot(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Casts to List&lt;string&gt;. Any other list type throws InvalidCastException, and null
        /// throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// File.Exists returns false, without throwing, for null, empty or malformed paths and for
        /// files it cannot access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExistsAt(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// Returns FileTools.ParseSearchPattern(value). LoadTemplates casts the result to string[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringArray(object value)
        {
            return FileUtilities.FileTools.ParseSearchPattern(value);
        }

        /// <summary>
        /// Plain four-way concatenation with no separators added. A null part counts as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinPathParts(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object panel, BorderStyle value)
        {
            ((Panel)panel).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object control, Padding value)
        {
            ((Control)control).Margin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Alpha is always 255. Each channel must be 0 to 255, or Color.FromArgb throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        /// <summary>
        /// Image.FromFile keeps the file open until the returned image is disposed. A missing file
        /// throws FileNotFoundException, and a file that is not a readable image throws
        /// OutOfMemoryException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFile(object path)
        {
            return System.Drawing.Image.FromFile((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (System.Drawing.Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        /// <summary>
        /// Each call adds one more subscription. LoadTemplates creates new panels on every refresh,
        /// so each tile receives its handlers exactly once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseEnterHandler(object control, object handler)
        {
            ((Control)control).MouseEnter += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it out of that parent into this
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Always Color.Blue. LoadTemplates uses it as the text colour of the tile labels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDefaultColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderStyle(object label, BorderStyle value)
        {
            ((System.Windows.Forms.Label)label).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object label, ContentAlignment value)
        {
            ((System.Windows.Forms.Label)label).TextAlign = value;
        }

        /// <summary>
        /// Changes the child's z-order; in a FlowLayoutPanel this is also the layout order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChildIndex(object controls, object control, int index)
        {
            ((Control.ControlCollection)controls).SetChildIndex((Control)control, index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTrailingNameOf(object path)
        {
            return FileUtilities.FileTools.GetTrailingName(path);
        }

        /// <summary>
        /// ToLower uses the current culture, so a few letters can map differently on some cultures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object value)
        {
            return ((string)value).ToLower();
        }

        /// <summary>
        /// Ordinal, case-sensitive equality. Two nulls compare equal, and null against non-null
        /// gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// EndsWith uses culture-sensitive rules and throws NullReferenceException when value is
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object value, object suffix)
        {
            return ((string)value).EndsWith((string)suffix);
        }

        /// <summary>
        /// Process.Start returns the Process, or null when no new process was started.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName, object arguments)
        {
            return System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }

        /// <summary>
        /// Forwards the target to Workspace2.Open. HandleFolderLinkClicked passes a folder path
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenUrl(object target)
        {
            Toolkit.Reporting.Workspace2.Open(target);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Forwards the value to ErrorLogger.ReportNoStack and does nothing more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResource(object value)
        {
            ErrorReporting.ErrorLogger.ReportNoStack(value);
        }

        /// <summary>
        /// Returns FileTools.ComposeFilePath for the folder and name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComposePath(object folder, object name)
        {
            return FileUtilities.FileTools.ComposeFilePath(folder, name);
        }

        /// <summary>
        /// Forwards both values to ErrorLogger.ReportMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLogEntry(object first, object second)
        {
            ErrorReporting.ErrorLogger.ReportMessage(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object radio)
        {
            return ((RadioButton)radio).Checked;
        }

        /// <summary>
        /// exporter must be an ExcelExporter and grid a DataGridView, or the casts throw
        /// InvalidCastException. All remaining arguments pass through in order to
        /// ExportGridToExcel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportGridToDocument(object exporter, object grid, bool first, bool second, object text, bool third)
        {
            ((ExcelExport.ExcelExporter)exporter).ExportGridToExcel((DataGridView)grid, first, second, (string)text, third);
        }

        /// <summary>
        /// Casts to Dictionary&lt;string, string&gt;; any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDictionaryCount(object dictionary)
        {
            return ((Dictionary<string, string>)dictionary).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object value, object prefix)
        {
            return ((string)value).StartsWith((string)prefix);
        }

        /// <summary>
        /// Returns TextFileHelper.StripTrailingMarks for the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StripMarks(object value)
        {
            return ValueComparison.TextFileHelper.StripTrailingMarks(value);
        }

        /// <summary>
        /// DocX.Load opens the document at the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDocument(object path)
        {
            return Xceed.Words.NET.DocX.Load((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowListCount(object rows)
        {
            return ((List<DataGridViewRow>)rows).Count;
        }

        /// <summary>
        /// Casts key and value to string before passing them to WorksheetProcessor.StoreValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StoreProcessorValue(object processor, object key, object value)
        {
            ((ExcelReportTools.WorksheetProcessor)processor).StoreValue((string)key, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertTable(object document, object table)
        {
            return ((Xceed.Document.NET.Document)document).InsertTable((Xceed.Document.NET.Table)table);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertParagraph(object container)
        {
            return ((Xceed.Document.NET.Container)container).InsertParagraph();
        }

        /// <summary>
        /// Paragraph.Append adds text after the paragraph's existing content and returns the
        /// paragraph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object paragraph, object text)
        {
            return ((Xceed.Document.NET.Paragraph)paragraph).Append((string)text);
        }

        /// <summary>
        /// Returns GridHelper.GetColumnIndex for the grid and column name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object grid, object name)
        {
            return App.GridHelpers.GridHelper.GetColumnIndex(grid, name);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        /// <summary>
        /// Forwards the value to ErrorLogger.ReportOnce.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportError(object value)
        {
            ErrorReporting.ErrorLogger.ReportOnce(value);
        }

        /// <summary>
        /// Passes the worksheet and the document table to WorksheetProcessor.FillPlaceholders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillProcessorTable(object processor, object sheet, object table)
        {
            ((ExcelReportTools.WorksheetProcessor)processor).FillPlaceholders((Microsoft.Office.Interop.Excel.Worksheet)sheet, (Xceed.Document.NET.Table)table);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertTableRow(object table, object row, int index, bool keepFormatting)
        {
            return ((Xceed.Document.NET.Table)table).InsertRow((Xceed.Document.NET.Row)row, index, keepFormatting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveDocument(object document, object password)
        {
            ((Xceed.Document.NET.Document)document).Save((string)password);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveDocumentAs(object document, object path, object password)
        {
            ((Xceed.Document.NET.Document)document).SaveAs((string)path, (string)password);
        }

        /// <summary>
        /// Casts to string, so null throws NullReferenceException. The fill methods use it for
        /// their empty-text checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object value)
        {
            return ((string)value).Length;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }




        /// <summary>
        /// Passing true for overwrite replaces an existing target. CopyFile below never overwrites
        /// and throws IOException when the target exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFileOverwrite(object source, object target, bool overwrite)
        {
            System.IO.File.Copy((string)source, (string)target, overwrite);
        }

        /// <summary>
        /// Forwards the path and flag to ExcelExporter.OpenWorkbook and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSheetRange(object exporter, object path, bool value)
        {
            return ((ExcelExport.ExcelExporter)exporter).OpenWorkbook((string)path, value);
        }

        /// <summary>
        /// Returns ExcelExporter.GetFirstWorksheet for the workbook. FillPagedSheets copies this
        /// sheet once for each page after the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorksheetByWorkbook(object exporter, object workbook)
        {
            return ((ExcelExport.ExcelExporter)exporter).GetFirstWorksheet((Microsoft.Office.Interop.Excel.Workbook)workbook);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorksheets(object workbook)
        {
            return ((Microsoft.Office.Interop.Excel._Workbook)workbook).Worksheets;
        }

        /// <summary>
        /// Pairs with MoveNextItem and GetCurrentItem. Current is valid only after MoveNext has
        /// returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetsEnumerator(object sheets)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetName(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object value)
        {
            ((IDisposable)value).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateLauncherStatus()
        {
            ShellHelpers.ProcessLauncher.UpdateStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HashtableContainsKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object value, object text)
        {
            return ((string)value).IndexOf((string)text);
        }

        /// <summary>
        /// Passes the workbook, name and worksheet to WorksheetProcessor.EnsureSheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureProcessorSheet(object processor, object workbook, object name, object sheet)
        {
            ((ExcelReportTools.WorksheetProcessor)processor).EnsureSheet((Microsoft.Office.Interop.Excel.Workbook)workbook, (string)name, (Microsoft.Office.Interop.Excel.Worksheet)sheet);
        }

        /// <summary>
        /// Passes all twelve SaveAs arguments straight through. A caller supplies
        /// System.Reflection.Missing.Value for any argument that should take Excel's default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveWorkbookAs(object workbook, object fileName, object fileFormat, object password, object writePassword, object readOnlyRecommended, object createBackup, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).SaveAs(fileName, fileFormat, password, writePassword, readOnlyRecommended, createBackup, accessMode, conflictResolution, addToMru, textCodepage, textVisualLayout, local);
        }

        /// <summary>
        /// Forwards the path to ProcessLauncher.ProcessFileContent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessLaunchFile(object path)
        {
            ShellHelpers.ProcessLauncher.ProcessFileContent(path);
        }

        /// <summary>
        /// Dimension 0 gives the row count and dimension 1 the column count. On the 1-based arrays
        /// returned by Excel, these are still plain counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrayLength(object array, int dimension)
        {
            return ((Array)array).GetLength(dimension);
        }

        /// <summary>
        /// Convert.ToInt32(double) rounds to the nearest integer, with ties going to the even one:
        /// 2.5 gives 2 and 3.5 gives 4. NaN and out-of-range values throw OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RoundToInt(double value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Excel's Worksheet.Copy uses either Before or After, and the unused one is passed as
        /// Missing.Value. FillPagedSheets uses After.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyWorksheet(object sheet, object before, object after)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Copy(before, after);
        }

        /// <summary>
        /// The Sheets indexer accepts either a 1-based position or a sheet name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetAt(object sheets, object index)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets)[index];
        }

        /// <summary>
        /// Excel refuses a name already used by another sheet in the same workbook and raises a COM
        /// exception. The page-sheet names built in FillPagedSheets end in their page number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSheetName(object sheet, object name)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Name = (string)name;
        }

        /// <summary>
        /// Returns ExcelExporter.NumberToColumnName for the column number. The paged fill builds
        /// cell addresses from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToColumnLetters(object exporter, int number)
        {
            return ((ExcelExport.ExcelExporter)exporter).NumberToColumnName(number);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ActivateSheet(object sheet)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();
        }

        /// <summary>
        /// The two corner addresses select the rectangle between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetRange(object sheet, object first, object second)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).get_Range(first, second);
        }

        /// <summary>
        /// A 2D array fills the range row by row. If the array is smaller than the range, Excel
        /// shows #N/A in the extra cells, so callers size the array to match the range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRangeValue2(object range, object value)
        {
            ((Microsoft.Office.Interop.Excel.Range)range).Value2 = value;
        }

        /// <summary>
        /// Replaces every ordinal occurrence of oldText. An empty oldText throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object value, object oldText, object newText)
        {
            return ((string)value).Replace((string)oldText, (string)newText);
        }

        /// <summary>
        /// Forwards to ExcelExporter.SetRangeValue with the worksheet, the address and the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteRangeValue(object exporter, object sheet, object address, object value)
        {
            ((ExcelExport.ExcelExporter)exporter).SetRangeValue((Microsoft.Office.Interop.Excel.Worksheet)sheet, (string)address, (string)value);
        }

        /// <summary>
        /// Calls WorksheetProcessor.ResetSheet on the sheet. Both fill methods do this after
        /// writing their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetProcessorSheet(object processor, object sheet)
        {
            ((ExcelReportTools.WorksheetProcessor)processor).ResetSheet((Microsoft.Office.Interop.Excel.Worksheet)sheet);
        }

        /// <summary>
        /// Forwards the flag to ExcelExporter.ApplySheetFormatting. Paged sheets pass true and the
        /// merged sheet passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FormatSheet(object exporter, object sheet, bool value)
        {
            ((ExcelExport.ExcelExporter)exporter).ApplySheetFormatting((Microsoft.Office.Interop.Excel._Worksheet)sheet, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object list)
        {
            return ((List<int>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUsedRange(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).UsedRange;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRangeRows(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRangeCount(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMaxValue(int first, int second)
        {
            return Math.Max(first, second);
        }

        /// <summary>
        /// Forwards first and last row and column to ExcelExporter.GetRangeByCoordinates.
        /// FillMergedSheet passes the same column twice to get a one-column block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellBlock(object exporter, object sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            return ((ExcelExport.ExcelExporter)exporter).GetRangeByCoordinates((Microsoft.Office.Interop.Excel.Worksheet)sheet, firstRow, firstColumn, lastRow, lastColumn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRangeByName(object exporter, object sheet, object address)
        {
            return ((ExcelExport.ExcelExporter)exporter).GetRangeByAddress((Microsoft.Office.Interop.Excel.Worksheet)sheet, (string)address);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetRows(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Rows;
        }

        /// <summary>
        /// The Range indexer counts from the range's top-left cell, 1-based.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRangeItem(object range, object row, object column)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range)[row, column];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntireRow(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).EntireRow;
        }


        /// <summary>
        /// With Missing.Value as shift, Excel chooses the shift direction from the range's shape.
        /// The same applies to DeleteRange below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertRange(object range, object shift, object copyOrigin)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Insert(shift, copyOrigin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DeleteRange(object range, object shift)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Delete(shift);
        }

        /// <summary>
        /// Passes the first and last row numbers to WorksheetProcessor.DeleteRowRange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteProcessorRows(object processor, object sheet, int first, int last)
        {
            ((ExcelReportTools.WorksheetProcessor)processor).DeleteRowRange((Microsoft.Office.Interop.Excel.Worksheet)sheet, first, last);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// BaseCollection is the base type of DataGridViewColumnCollection and similar collections;
        /// any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((BaseCollection)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object column)
        {
            return ((DataGridViewColumn)column).HeaderText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key, while SetHashtableValue adds
        /// or overwrites.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashtableEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        /// <summary>
        /// Copies static data from the field handle into the array. The array's length and element
        /// type must fit that data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArrayData(object array, RuntimeFieldHandle handle)
        {
            RuntimeHelpers.InitializeArray((Array)array, handle);
        }

        /// <summary>
        /// Splits on any of the given characters and keeps empty entries between adjacent
        /// separators.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object value, object separators)
        {
            return ((string)value).Split((char[])separators);
        }

        /// <summary>
        /// Looks the column up by its Name, not by its header text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GridHasColumn(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns).Contains((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumn(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// Returns null for a missing key, which looks the same as a stored null;
        /// HashtableContainsKey tells the two apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableValue(object table, object key)
        {
            return ((System.Collections.Hashtable)table)[key];
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Returns GridHelper.BuildRowSummary for the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildSummary(object value)
        {
            return App.GridHelpers.GridHelper.BuildRowSummary(value);
        }

        /// <summary>
        /// Returns WorksheetProcessor.ReadTemplateSettings for the workbook.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PrepareProcessorSheet(object processor, object workbook)
        {
            return ((ExcelReportTools.WorksheetProcessor)processor).ReadTemplateSettings((Microsoft.Office.Interop.Excel.Workbook)workbook);
        }

        /// <summary>
        /// Forwards the value to ProcessLauncher.AddEntry, which is the same target as RunLauncher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LaunchProcess(object value)
        {
            ShellHelpers.ProcessLauncher.AddEntry(value);
        }

        /// <summary>
        /// Returns ExcelExporter.GetRangeValues for the range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadRangeValues(object exporter, object range)
        {
            return ((ExcelExport.ExcelExporter)exporter).GetRangeValues((Microsoft.Office.Interop.Excel.Range)range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHashtableValue(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table)[key] = value;
        }

        /// <summary>
        /// Looks the cell up by column name. An unknown name throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object name)
        {
            return ((DataGridViewCellCollection)cells)[(string)name];
        }


        /// <summary>
        /// Returns DataTableProcessor.RemoveEmptyRows for the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CleanTable(object processor, object table)
        {
            return ((TableTools.DataTableProcessor)processor).RemoveEmptyRows((DataTable)table);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the shared base of DataRowCollection and
        /// DataColumnCollection, so this count works for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDataCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// DataColumnCollection.Add(string) creates a string column. A name already in the table
        /// throws DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object columns, object name)
        {
            return ((DataColumnCollection)columns).Add((string)name);
        }

        /// <summary>
        /// Values are taken in column order. More values than columns throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddTableRow(object rows, object values)
        {
            return ((DataRowCollection)rows).Add((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataColumnName(object column)
        {
            return ((DataColumn)column).ColumnName;
        }

        /// <summary>
        /// ContainsValue scans every entry with Equals, so its cost grows with the table's size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HashtableContainsValue(object table, object value)
        {
            return ((System.Collections.Hashtable)table).ContainsValue(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunLauncher(object value)
        {
            ShellHelpers.ProcessLauncher.AddEntry(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataColumnAt(object columns, int index)
        {
            return ((DataColumnCollection)columns)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableKeys(object table)
        {
            return ((System.Collections.Hashtable)table).Keys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        /// <summary>
        /// Convert.ToInt32(object) returns 0 for null, parses strings and rounds doubles with ties
        /// to even.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
        {
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMinValue(int first, int second)
        {
            return Math.Min(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TableHasColumn(object columns, object name)
        {
            return ((DataColumnCollection)columns).Contains((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// An unknown column name throws ArgumentException. An empty database value comes back as
        /// DBNull, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowValue(object row, object name)
        {
            return ((DataRow)row)[(string)name];
        }

        /// <summary>
        /// Forwards the range to ExcelExporter.ApplyTableStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StyleRange(object exporter, object range)
        {
            ((ExcelExport.ExcelExporter)exporter).ApplyTableStyle((Microsoft.Office.Interop.Excel.Range)range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectRange(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Select();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRangeInterior(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Interior;
        }

        /// <summary>
        /// ColorIndex picks a colour from the workbook's palette rather than taking an RGB value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInteriorColorIndex(object interior, object value)
        {
            ((Microsoft.Office.Interop.Excel.Interior)interior).ColorIndex = value;
        }

        /// <summary>
        /// A single-cell range returns a scalar value. A multi-cell range returns a 1-based
        /// object[,].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRangeValue2(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Value2;
        }

        /// <summary>
        /// string.Concat over objects treats null as empty and calls ToString on the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// With AddExtension true, the dialog appends DefaultExt when the user types a name without
        /// an extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddExtension(object dialog, bool value)
        {
            ((FileDialog)dialog).AddExtension = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object dialog, object value)
        {
            ((FileDialog)dialog).Title = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultExtension(object dialog, object value)
        {
            ((FileDialog)dialog).DefaultExt = (string)value;
        }

        /// <summary>
        /// The filter must be description and pattern pairs separated by "|"; a malformed filter
        /// throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object dialog, object value)
        {
            ((FileDialog)dialog).Filter = (string)value;
        }

        /// <summary>
        /// Blocks until the dialog closes. GetSelectedFileName is meaningful only when the result
        /// is DialogResult.OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFileDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// A missing file is not an error, but a missing directory throws
        /// DirectoryNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        /// <summary>
        /// Returns null for a root path or a null input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// Creates any missing parent folders. An existing folder is not an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// Returns TextFileHelper.ReadTextFile for the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadTextFile(object path)
        {
            return ValueComparison.TextFileHelper.ReadTextFile(path);
        }

        /// <summary>
        /// Blocks until the user closes the message box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// Keeps the characters before index and drops the rest. index must be within the string's
        /// length, or ArgumentOutOfRangeException is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object value, int index)
        {
            return ((string)value).Remove(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object value, int index)
        {
            return ((string)value).Substring(index);
        }

        /// <summary>
        /// Passes the grid row to WorksheetProcessor.StoreRowValues.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProcessorRow(object processor, object row)
        {
            ((ExcelReportTools.WorksheetProcessor)processor).StoreRowValues((DataGridViewRow)row);
        }

        /// <summary>
        /// Returns WorksheetProcessor.ApplyReplacements for the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplyProcessorReplacements(object processor, object text)
        {
            return ((ExcelReportTools.WorksheetProcessor)processor).ApplyReplacements((string)text);
        }

        /// <summary>
        /// Returns TimeKeeper.NowTimeText().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNowText()
        {
            return TimeKeeping.TimeKeeper.NowTimeText();
        }

        /// <summary>
        /// index + length must not exceed the string's length, or ArgumentOutOfRangeException is
        /// thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringRange(object value, int index, int length)
        {
            return ((string)value).Substring(index, length);
        }

        /// <summary>
        /// AppendLine adds the text followed by Environment.NewLine and returns the builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendLine(object builder, object text)
        {
            return ((StringBuilder)builder).AppendLine((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band)
        {
            return ((DataGridViewBand)band).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolTipText(object cell)
        {
            return ((DataGridViewCell)cell).ToolTipText;
        }

        /// <summary>
        /// Returns -1 when the character does not occur.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object value, char character)
        {
            return ((string)value).LastIndexOf(character);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object target)
        {
            System.IO.File.Copy((string)source, (string)target);
        }

        /// <summary>
        /// The returned stream holds the file open until CloseStream or DisposeStream is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open((string)path, mode, access, share);
        }

        /// <summary>
        /// Encoding.UTF8 includes a byte order mark in its preamble, so a StreamWriter using it
        /// writes one at the start of a new file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteText(object writer, object text)
        {
            ((System.IO.TextWriter)writer).Write((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLine(object writer, object text)
        {
            ((System.IO.TextWriter)writer).WriteLine((string)text);
        }

        /// <summary>
        /// TextWriter.Close calls Dispose, so either this or DisposeWriter is enough to release the
        /// writer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((System.IO.TextWriter)writer).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object writer)
        {
            ((System.IO.TextWriter)writer).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((Stream)stream).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// Returns local time, not UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }



        /// <summary>
        /// anchor is the cell or shape that carries the link, address the external target and
        /// subAddress a location inside the workbook.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddHyperlink(object hyperlinks, object anchor, object address, object subAddress, object screenTip, object textToDisplay)
        {
            return ((Microsoft.Office.Interop.Excel.Hyperlinks)hyperlinks).Add(anchor, (string)address, subAddress, screenTip, textToDisplay);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindDocument(object value)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveModel(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRangeFont(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Font;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object value)
        {
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// Forwards the value to ProcessLauncher.RunSimple.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunSimple(object value)
        {
            ShellHelpers.ProcessLauncher.RunSimple(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        /// <summary>
        /// x and y are relative to the control's top-left corner. The menu handlers pass 0 and the
        /// control's height so the menu opens just below it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDropDownAt(object dropDown, object control, int x, int y)
        {
            ((System.Windows.Forms.ToolStripDropDown)dropDown).Show((Control)control, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }

        /// <summary>
        /// Calls the protected Dispose(bool) override, which is reachable here because this helper
        /// sits inside the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((ExportForm)form).Dispose(disposing);
        }

        /// <summary>
        /// Each SuspendLayout must be balanced by ResumeControlLayout or ResumeLayoutOf, or the
        /// control keeps deferring layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutOf(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// With AutoCheck on, checking one radio button clears the other radio buttons in the same
        /// container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object radio, bool value)
        {
            ((RadioButton)radio).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object radio, bool value)
        {
            ((RadioButton)radio).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseClickHandler(object control, object handler)
        {
            ((Control)control).MouseClick += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object link, bool value)
        {
            ((LinkLabel)link).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object link, object handler)
        {
            ((LinkLabel)link).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// CheckState.Indeterminate also reads back as Checked true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object checkBox, CheckState value)
        {
            ((CheckBox)checkBox).CheckState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object control, bool value)
        {
            ((ScrollableControl)control).AutoScroll = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// The values must be a ToolStripItem[]; any other array type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object values)
        {
            ((ToolStripItemCollection)items).AddRange((System.Windows.Forms.ToolStripItem[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuImage1()
        {
            return swtoolbar.Properties.Resources.xlbLE0UsmrG();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object item, object image)
        {
            ((System.Windows.Forms.ToolStripItem)item).Image = (System.Drawing.Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, Size value)
        {
            ((System.Windows.Forms.ToolStripItem)item).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((System.Windows.Forms.ToolStripItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (EventHandler)handler;
        }


        /// <summary>
        /// AutoScaleDimensions works together with AutoScaleMode to scale the form from its
        /// design-time size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// StartPosition takes effect only if it is set before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// performLayout true applies any pending layout immediately after resuming.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// The static constructor calls this once to run Startup5.StaticInitializer.Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticData()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
