/*
 * Builds a form that shows one clickable thumbnail panel for each file found in an application
 * folder and a per-user folder, and writes row data into Excel worksheets. The constructor loads
 * its strings, then passes the three folder check boxes with one resource key to the host's
 * RestoreControlStates; the closing handler passes the same three controls with the same key to
 * SaveControlStates. LoadThumbnails stores each file's path in its panel's Tag, and
 * OnThumbnailClick reads that path back to choose between two handlers. ExportPagedSheets spreads
 * rows over copies of the first worksheet, while ExportBlockSheet lays each row out as a vertical
 * block of cells in one sheet. Most other members are one-line static wrappers that cast an object
 * argument and call one framework, Excel or host member.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

#endregion

#region SheetExporter namespace
namespace SheetExporter
{
    internal partial class ExportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// text01 to text76 each receive one string from the resource table, fetched by number in
        /// the constructor, and keep it from then on.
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
        /// <summary>
        /// components is disposed by Dispose only when it is non-null. It must implement
        /// IDisposable, because DisposeObject casts to that interface before calling Dispose.
        /// </summary>
        private object components;
        private object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        /// <summary>
        /// thumbnailPanel is the container that LoadThumbnails empties and refills. Each child
        /// panel holds its file's full path in Tag.
        /// </summary>
        private object thumbnailPanel;
        private object control06;
        private object control07;
        /// <summary>
        /// thumbnailMenu is one context menu that LoadThumbnails attaches to every thumbnail panel
        /// it creates.
        /// </summary>
        private object thumbnailMenu;
        private object control08;
        private object control09;
        /// <summary>
        /// These three check boxes decide which of the three file passes in LoadThumbnails run.
        /// GetOptionControls hands them to the host in user, base, pattern order. Restore and save
        /// both go through that method, so the order is the same at both points.
        /// </summary>
        private object patternFilesCheckBox;
        private object userFolderCheckBox;
        private object baseFolderCheckBox;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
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
        /// DataGridHost is cast to DataGridView only when a thumbnail click takes the suffix
        /// branch. At that point it must hold a DataGridView or null, because any other type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        internal object DataGridHost;
        internal object ExcelApplication;
        /// <summary>
        /// settings gets a fresh ExportSettings instance here. The UgtEVgJ6ZCN and aleEn16prjk
        /// members that ExportBlockSheet reads are static, so they belong to the type and not to
        /// this instance.
        /// </summary>
        private object settings;
        /// <summary>
        /// selectedPanel is set when the mouse enters a panel and is left alone when it leaves. It
        /// therefore keeps the last panel the pointer entered.
        /// </summary>
        private object selectedPanel;
        internal object WorkbookHolder;
        private object pendingText;
        /// <summary>
        /// columnMap starts as an empty Hashtable in the constructor. GetHashValue returns null for
        /// a key the table lacks. AddHashEntry throws on a key already present, while SetHashValue
        /// overwrites it.
        /// </summary>
        private object columnMap;

        /// <summary>
        /// Disposes components only when disposing is true, then always calls the base Form's
        /// Dispose. On the finalizer path, disposing is false and managed members are not touched,
        /// as the Dispose pattern requires.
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
        /// Loads seventy-six display strings and runs two setup calls on this form. It then creates
        /// the settings object and the column map, and finally hands the check boxes to the host.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ExportForm()
        {
            // Each string is looked up by number in ResourceProvider.StringTable. The numbers are
            // table keys, so changing one changes which text the field receives.
            text01 = GetResourceString(150372);
            text02 = GetResourceString(150440);
            text03 = GetResourceString(150508);
            text04 = GetResourceString(150576);
            text05 = GetResourceString(150628);
            text06 = GetResourceString(150696);
            text07 = GetResourceString(150764);
            text08 = GetResourceString(150920);
            text09 = GetResourceString(150972);
            text10 = GetResourceString(151024);
            text11 = GetResourceString(151076);
            text12 = GetResourceString(151168);
            text13 = GetResourceString(151260);
            text14 = GetResourceString(151328);
            text15 = GetResourceString(151396);
            text16 = GetResourceString(151912);
            text17 = GetResourceString(151940);
            text18 = GetResourceString(151968);
            text19 = GetResourceString(151996);
            text20 = GetResourceString(152064);
            text21 = GetResourceString(152116);
            text22 = GetResourceString(152168);
            text23 = GetResourceString(152220);
            text24 = GetResourceString(24502);
            text25 = GetResourceString(142962);
            text26 = GetResourceString(152272);
            text27 = GetResourceString(5924);
            text28 = GetResourceString(12980);
            text29 = GetResourceString(152300);
            text30 = GetResourceString(143014);
            text31 = GetResourceString(23532);
            text32 = GetResourceString(23116);
            text33 = GetResourceString(23168);
            text34 = GetResourceString(23196);
            text35 = GetResourceString(152544);
            text36 = GetResourceString(22792);
            text37 = GetResourceString(22820);
            text38 = GetResourceString(22848);
            text39 = GetResourceString(152596);
            text40 = GetResourceString(152840);
            text41 = GetResourceString(152892);
            text42 = GetResourceString(152920);
            text43 = GetResourceString(153100);
            text44 = GetResourceString(153192);
            text45 = GetResourceString(119558);
            text46 = GetResourceString(153412);
            text47 = GetResourceString(119934);
            text48 = GetResourceString(153672);
            text49 = GetResourceString(153892);
            text50 = GetResourceString(153984);
            text51 = GetResourceString(154012);
            text52 = GetResourceString(154040);
            text53 = GetResourceString(154068);
            text54 = GetResourceString(154096);
            text55 = GetResourceString(154292);
            text56 = GetResourceString(154360);
            text57 = GetResourceString(67936);
            text58 = GetResourceString(154452);
            text59 = GetResourceString(154864);
            text60 = GetResourceString(154892);
            text61 = GetResourceString(154960);
            text62 = GetResourceString(155012);
            text63 = GetResourceString(155040);
            text64 = GetResourceString(155068);
            text65 = GetResourceString(155096);
            text66 = GetResourceString(155124);
            text67 = GetResourceString(155368);
            text68 = GetResourceString(155564);
            text69 = GetResourceString(155616);
            text70 = GetResourceString(14692);
            text71 = GetResourceString(155732);
            text72 = GetResourceString(155848);
            text73 = GetResourceString(155900);
            text74 = GetResourceString(156096);
            text75 = GetResourceString(156148);
            text76 = GetResourceString(156200);
            pendingText = "";
            Q8wp10WL06gsyYKSusgf(this);
            soQEM8BBToo();
            settings = new ExportConfig.ExportSettings();
            columnMap = new System.Collections.Hashtable();
            // GetOptionControls reads the check box fields at this moment, so any call that
            // assigns them has to run before this line. The key is the string for 156252, which
            // ExportForm_FormClosing also uses when it calls SaveControlStates, so the two calls
            // address the same key. The int that RestoreControlStates returns is discarded.
            FindIndexOf(GetOptionControls(), GetResourceString(156252));
        }

        /// <summary>
        /// On load, passes the parent form and the string for 156268 to the host's I5rmUYBm4ms,
        /// fills the thumbnail panel, then calls the host's SetTopMost with true. The closing
        /// handler uses the same 156268 key, with false, so load and close act as a matched pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnFormLoad(object sender, System.EventArgs e)
        {
            // FindForm starts its search at the control it is called on, so for this form
            // GetParentForm returns the form itself.
            ShowFormMessage(GetParentForm(this), GetResourceString(156268));
            LoadThumbnails();
            SetFormEnabled(GetParentForm(this), true);
        }

        /// <summary>
        /// Builds a new three-element array on every call, in fixed order: user folder, base
        /// folder, pattern files. A field that still holds null leaves a null slot, because casting
        /// null to Control succeeds. A field holding a non-Control object makes the cast throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        private System.Windows.Forms.Control[] GetOptionControls()
        {
            System.Windows.Forms.Control[] controlArray = new System.Windows.Forms.Control[3];
            controlArray[0] = (System.Windows.Forms.Control)userFolderCheckBox;
            controlArray[1] = (System.Windows.Forms.Control)baseFolderCheckBox;
            controlArray[2] = (System.Windows.Forms.Control)patternFilesCheckBox;
            return controlArray;
        }

        /// <summary>
        /// The handler ignores e, so it never cancels the close. It hands the check boxes to
        /// SaveControlStates under key 156252, then passes the parent form, the 156268 key and
        /// false to the host's rc6mUaAMSfD.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ContainsControl(GetOptionControls(), GetResourceString(156252));
            ShowMessageBox(GetParentForm(this), GetResourceString(156268), false);
        }

        /// <summary>
        /// Rebuilds every thumbnail from disk. Check box changes and added or removed files show up
        /// when this runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRefreshMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            LoadThumbnails();
        }

        /// <summary>
        /// Clears the container, gathers file paths in three passes, then creates one 160 by 200
        /// panel per path, in list order. Each file is read into an array of lines. Entry 0
        /// together with entry 1, the title, names the panel's image file, and the title also
        /// becomes the caption. A file matched by more than one pass appears once per match and
        /// gets a panel each time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadThumbnails()
        {
            // Emptying the container first makes each new panel's list position equal its child
            // index. Without it, the old panels would stay beside the new ones.
            ClearControls(GetControlsCollection(thumbnailPanel));
            // basePath is the executable folder joined with the text for 156290, with no separator
            // added. OnOpenFolderLinkClicked builds the same path, so the two must change
            // together.
            string basePath = (string)ConcatStrings(GetBasePath(), GetResourceString(156290));
            // userPath is the path from the host's WbgmUTWOyvF joined directly with the text for
            // 156320.
            string userPath = (string)ConcatStrings(GetDefaultPath(), GetResourceString(156320));
            // The user folder is created on demand. Any failure, such as missing rights, is
            // swallowed. The Exists check on userDirectory then skips the user pass instead of
            // throwing.
            if (!DirectoryExists(userPath))
            {
                try
                {
                    CreateDirectory(userPath);
                }
                catch
                {
                }
            }
            // defaultImagePath is the fallback picture for a panel whose own image file is absent.
            // If the fallback is absent too, the panel shows only its back colour.
            string defaultImagePath = (string)ConcatStrings(basePath, GetResourceString(126190));
            List<string> files = new List<string>();
            // Both DirectoryInfo objects are created after the create attempt, so their Exists
            // values reflect it. Exists is read from disk on first use and then cached.
            System.IO.DirectoryInfo baseDirectory = new System.IO.DirectoryInfo(basePath);
            System.IO.DirectoryInfo userDirectory = new System.IO.DirectoryInfo(userPath);

            // First pass: every file directly in the base folder whose lowercased extension equals
            // the text for 9980 or for 9992. IsSameText compares with ==, which is ordinal and
            // case-sensitive, so the extension is lowercased first.
            if (IsChecked(baseFolderCheckBox) && IsExisting(baseDirectory))
            {
                foreach (System.IO.FileInfo file in (System.IO.FileInfo[])GetFiles3(baseDirectory))
                {
                    string extension = (string)ToLowerText(GetExtension(file));
                    if (IsSameText(extension, GetResourceString(9980)) || IsSameText(extension, GetResourceString(9992)))
                    {
                        files.Add((string)GetFullName(file));
                    }
                }
            }

            // Second pass: the same extension filter applied to the user folder. A user file with
            // the same name as a base file still gives its own entry, because the full paths
            // differ.
            if (IsChecked(userFolderCheckBox) && IsExisting(userDirectory))
            {
                foreach (System.IO.FileInfo file in (System.IO.FileInfo[])GetFiles3(userDirectory))
                {
                    string extension = (string)ToLowerText(GetExtension(file));
                    if (IsSameText(extension, GetResourceString(9980)) || IsSameText(extension, GetResourceString(9992)))
                    {
                        files.Add((string)GetFullName(file));
                    }
                }
            }

            // Third pass: files in the base folder that match the search pattern from 156350, with
            // no extension check. A file already taken in the first pass is added again if it also
            // matches the pattern.
            if (IsChecked(patternFilesCheckBox) && IsExisting(baseDirectory))
            {
                foreach (System.IO.FileInfo file in (System.IO.FileInfo[])GetFilesMatching(baseDirectory, GetResourceString(156350)))
                {
                    files.Add((string)GetFullName(file));
                }
            }

            // files does not change inside the loop, so the count stays fixed. index also becomes
            // the panel's child index.
            for (int index = 0; index < GetListCount(files); index++)
            {
                // ReadLines passes the path to Formatting2.NumberFormatter.SplitPath. The result
                // must be a string[] with at least two entries, because entries 0 and 1 are read
                // directly. A shorter array throws IndexOutOfRangeException, which ends the loop
                // and leaves the panels built so far.
                string[] lines = (string[])ReadLines(files[index]);
                string title = lines[1];
                // The four parts are joined as they stand, with no separator handling. If the
                // title holds characters that are invalid in a path, File.Exists returns false
                // rather than throwing, and the default image is used.
                string imagePath = (string)BuildPath(lines[0], GetResourceString(7498), title, GetResourceString(156366));

                System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
                // The full path goes into Tag. OnThumbnailClick reads it back to decide which
                // handler opens the file, so anything stored here must suit that handler.
                SetTag(panel, files[index]);
                // Every panel gets the same size, border, margin and location. Only the child
                // index set at the end of the loop differs from one panel to the next.
                SetSize(panel, new System.Drawing.Size(160, 200));
                SetBorderStyle(panel, System.Windows.Forms.BorderStyle.FixedSingle);
                SetMargin(panel, new System.Windows.Forms.Padding(2));
                SetLocation(panel, new System.Drawing.Point(2, 2));
                // The pale back colour (249, 255, 240) shows wherever no image was loaded.
                SetBackColor(panel, MakeColor(249, 255, 240));
                // The image lookup falls back in order: the file's own image, then the shared
                // default, then none. Image.FromFile keeps the file locked for as long as the
                // returned image lives.
                if (FileExists(imagePath))
                {
                    SetBackgroundImage(panel, LoadImageFile(imagePath));
                }
                else if (FileExists(defaultImagePath))
                {
                    SetBackgroundImage(panel, LoadImageFile(defaultImagePath));
                }
                // Stretch scales whichever image was chosen to fill the whole 160 by 200 area. An
                // image with a different aspect ratio is distorted.
                SetBackgroundImageLayout(panel, System.Windows.Forms.ImageLayout.Stretch);
                SetContextMenu(panel, thumbnailMenu);
                // The handlers are attached only to the panel. A click that lands on the caption
                // label goes to the label and does not run OnThumbnailClick.
                AddMouseEnter(panel, new System.EventHandler(OnThumbnailMouseEnter));
                AddMouseLeave(panel, new System.EventHandler(OnThumbnailMouseLeave));
                AddClick(panel, new System.EventHandler(OnThumbnailClick));

                System.Windows.Forms.Label caption = new System.Windows.Forms.Label();
                // AutoSize is turned off first so that the fixed 160 by 26 size holds, instead of
                // the label resizing itself to its text.
                SetAutoSize(caption, false);
                AddControlTo(GetControlsCollection(panel), caption);
                SetSize(caption, new System.Drawing.Size(160, 26));
                SetBackColor(caption, MakeColor(255, 255, 255));
                SetForeColor(caption, GetBlueColor());
                SetLabelBorderStyle(caption, System.Windows.Forms.BorderStyle.None);
                // The caption sits at y 172 and is 26 pixels tall, so it ends at 198, inside the
                // panel's 200-pixel height. Its x of -1 shifts it one pixel left.
                SetLocation(caption, new System.Drawing.Point(-1, 172));
                SetMargin(caption, new System.Windows.Forms.Padding(0));
                // Padding of 3 above and below leaves 20 of the label's 26 pixels for text, which
                // MiddleCenter centres.
                SetPadding(caption, new System.Windows.Forms.Padding(1, 3, 1, 3));
                SetText(caption, title);
                SetLabelTextAlign(caption, System.Drawing.ContentAlignment.MiddleCenter);

                // Add appends the panel at the end of the collection, and SetChildIndex then moves
                // it to index. The collection was cleared first and panels arrive in index order,
                // so each panel keeps its list position. For example, the third file's panel ends
                // at child index 2.
                AddControlTo(GetControlsCollection(thumbnailPanel), panel);
                SetChildIndex2(GetControlsCollection(thumbnailPanel), panel, index);
            }
        }

        /// <summary>
        /// Only panels built by LoadThumbnails subscribe to this handler. Switching to Fixed3D
        /// marks the hovered panel, and the panel is recorded in selectedPanel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThumbnailMouseEnter(object sender, System.EventArgs e)
        {
            SetBorderStyle(sender as System.Windows.Forms.Panel, System.Windows.Forms.BorderStyle.Fixed3D);
            selectedPanel = (System.Windows.Forms.Panel)sender;
        }

        /// <summary>
        /// Restores the FixedSingle border the panel was given at creation. selectedPanel is not
        /// cleared here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThumbnailMouseLeave(object sender, System.EventArgs e)
        {
            SetBorderStyle(sender as System.Windows.Forms.Panel, System.Windows.Forms.BorderStyle.FixedSingle);
        }

        /// <summary>
        /// Dispatches on the stored path. A lowercased path ending in the text for 119024 goes to
        /// WdPEB39oBue, together with the grid, an empty string and true. Any other path goes to
        /// UVwEBoeMhNe. Only the path is lowercased, so the suffix text must be lowercase to match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThumbnailClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)sender;
            // LoadThumbnails sets Tag to a path on every panel it builds, so ToString does not
            // meet a null for those panels.
            string path = GetTag(panel).ToString();
            if (EndsWithText(ToLowerText(path), GetResourceString(119024)))
            {
                WdPEB39oBue(path, (System.Windows.Forms.DataGridView)DataGridHost, "", true);
            }
            else
            {
                UVwEBoeMhNe(path);
            }
        }

        /// <summary>
        /// Opens the same folder that LoadThumbnails scans in its base pass. Process.Start throws
        /// Win32Exception when the target does not exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOpenFolderLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            OpenTarget(ConcatStrings(GetBasePath(), GetResourceString(156290)));
        }

        /// <summary>
        /// Splits the rows that LmSEBUw4x0H returns into pages of rowsPerSheet rows, one page per
        /// worksheet. Sheet 1 is the template. All copies are made first, from the template as it
        /// stands before any data is written. Each page then goes into the same cell rectangle,
        /// gets its page-number cells, and runs the two per-sheet steps. For example, 45 rows at 20
        /// per page give 3 sheets holding 20, 20 and 5 data rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportPagedSheets(Workbook workbook, ckLvFCuNxwvNOSts8c8.RowExporter rowSource, int rowsPerSheet)
        {
            object[,] data = LmSEBUw4x0H(rowSource);
            int rowCount = GetLength2(data, 0);
            // The first entry of columns is the first sheet column, and the last entry is used as
            // the column count. For example, a first entry of 2 and a last entry of 5 cover sheet
            // columns 2 to 6 and make a buffer 5 columns wide.
            int[] columns = (int[])rowSource.z5SmrJ2jjXx;
            int lastColumn = columns[columns.Length - 1];
            // The ceiling counts a partial last page as a full sheet: 45 / 20 = 2.25 becomes 3.
            // Zero rows give 0 sheets, so nothing is copied or written. A rowsPerSheet of 0 makes
            // the quotient infinite or NaN, and Convert.ToInt32 then throws OverflowException.
            int sheetCount = RoundToInt(Math.Ceiling((double)rowCount / rowsPerSheet));

            // Excel numbers sheets from 1. Sheet 1 is both the template and page 1, and it keeps
            // its own name.
            Worksheet template = (Worksheet)GetSheetItem(GetWorksheets(workbook), (object)1);
            for (int sheetIndex = 2; sheetIndex <= sheetCount; sheetIndex++)
            {
                // Passing Missing for "before" and the previous page's sheet for "after" places
                // each copy at its page's index. The copy is then looked up again by index to
                // rename it.
                CopySheet(template, System.Reflection.Missing.Value, GetSheetItem(GetWorksheets(workbook), (object)(sheetIndex - 1)));
                // Each copy is named with the text for 156560 followed by its page number. Excel
                // rejects a sheet name already used in the workbook, so this step fails if such a
                // name is already present.
                Worksheet copy = (Worksheet)GetSheetItem(GetWorksheets(workbook), (object)sheetIndex);
                SetSheetName(copy, ConcatStrings(GetResourceString(156560), sheetIndex.ToString()));
            }

            // One exporter serves two purposes: it turns column numbers into address text, and it
            // runs the per-page RmBRrfd2hEy step.
            TMmjBY363dW2ZICwwtN.RowExporter exporter = new TMmjBY363dW2ZICwwtN.RowExporter();
            // startCell joins the text that uSiRrSQsjAe returns for the first column number with
            // the start row BTimrHVUm6L.
            string startCell = (string)ConcatStrings(GetWorkbookItem(exporter, columns[0]), rowSource.BTimrHVUm6L.ToString());
            // endRow is start + rowsPerSheet - 1. For example, start row 5 with 20 rows per page
            // ends at row 24. Both corners are computed once, so every page fills the same
            // rectangle.
            int endRow = rowSource.BTimrHVUm6L + rowsPerSheet - 1;
            // The end column is columns[0] + lastColumn - 1, which makes the rectangle exactly
            // lastColumn wide and matches the buffer's second dimension. A Value2 array larger or
            // smaller than its range does not map one to one onto the cells.
            string endCell = (string)ConcatStrings(GetWorkbookItem(exporter, columns[0] + lastColumn - 1), endRow.ToString());

            for (int page = 1; page <= sheetCount; page++)
            {
                // offset is the first data row on this page. Page 3 at 20 rows per page starts at
                // data row 40.
                int offset = (page - 1) * rowsPerSheet;
                // A fresh buffer is made for each page, always rowsPerSheet by lastColumn, so the
                // last page has the same shape as the others.
                object[,] buffer = new object[rowsPerSheet, lastColumn];
                for (int row = 0; row < rowsPerSheet; row++)
                {
                    for (int column = 0; column < lastColumn; column++)
                    {
                        // Rows past the end of the data are written as null, which clears those
                        // cells on the sheet. With 45 rows at 20 per page, page 3 puts data rows
                        // 40 to 44 into buffer rows 0 to 4 and nulls buffer rows 5 to 19.
                        if (row + offset >= rowCount)
                        {
                            rhiKsvWtxo0oFsGuBsai(buffer, row, column, null);
                        }
                        else
                        {
                            rhiKsvWtxo0oFsGuBsai(buffer, row, column, NhvB3HWtexeMEnOEOGRk(data, row + offset, column));
                        }
                    }
                }

                Worksheet sheet = (Worksheet)GetSheetItem(GetWorksheets(workbook), (object)page);
                // Each page's sheet is activated in turn, so the last page is the active sheet
                // when the method returns.
                ActivateSheet(sheet);
                Range target = (Range)GetRange(sheet, startCell, endCell);
                // A single Value2 assignment writes the whole page, rather than making one COM
                // call per cell.
                SetCellValue(target, buffer);
                // Page texts are written only when the address in cMYmr5L8ZIZ is non-empty. A null
                // value there throws NullReferenceException, because GetStringLength reads Length.
                if (GetStringLength(rowSource.cMYmr5L8ZIZ) > 0)
                {
                    Range pageCell = (Range)GetRange(sheet, rowSource.cMYmr5L8ZIZ, Type.Missing);
                    // Both writes replace every occurrence of the text for 107214. C9ImrfRAR2c
                    // gets the page number and cRdmrZB3DYk gets the sheet total. On page 2 of 3,
                    // the first cell's text therefore shows 2 and the second shows 3.
                    SetCellValue(pageCell, ReplaceText(rowSource.C9ImrfRAR2c, GetResourceString(107214), page.ToString()));
                    Range totalCell = (Range)GetRange(sheet, rowSource.vuImrynXHGT, Type.Missing);
                    SetCellValue(totalCell, ReplaceText(rowSource.cRdmrZB3DYk, GetResourceString(107214), sheetCount.ToString()));
                }
                // For each page, the row source's Qy1mrjKahBi runs before the exporter's
                // RmBRrfd2hEy, which is called with true. RmBRrfd2hEy therefore sees the sheet
                // after Qy1mrjKahBi has run.
                ProcessSheetRows(rowSource, sheet);
                ExportWorksheet(exporter, sheet, true);
            }
        }

        /// <summary>
        /// Writes each data row as a vertical block of cells in one column of sheet 1. Each row
        /// moves one column right, and after AHnmrP1mxPC columns the next row wraps back down by
        /// one block height. Example: start column 2, AHnmrP1mxPC 3, block height 4 and start row
        /// 10 put rows 0, 1 and 2 in columns 2, 3 and 4 at rows 10 to 13, and row 3 in column 2 at
        /// rows 14 to 17. Afterwards it may delete the unused rows and run the exporter's sheet
        /// step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportBlockSheet(Workbook workbook, ckLvFCuNxwvNOSts8c8.RowExporter rowSource)
        {
            object[,] data = LmSEBUw4x0H(rowSource);
            TMmjBY363dW2ZICwwtN.RowExporter exporter = new TMmjBY363dW2ZICwwtN.RowExporter();
            Worksheet sheet = (Worksheet)GetSheetItem(GetWorksheets(workbook), (object)1);
            int rowCount = GetLength2(data, 0);
            // The block height is the length of the nKemrldaTUs array, whatever its element type.
            // Every block is that many cells tall.
            int blockSize = ((System.Array)rowSource.nKemrldaTUs).Length;
            // prefixes stays null until the first block is read and is never read again. Every
            // later block therefore takes the first block's contents as its prefixes.
            string[] prefixes = null;
            // nextRow holds the row just below the last block written. It starts at the start row,
            // so with no data rows the deletion range below begins at the start row.
            int nextRow = rowSource.BTimrHVUm6L;
            int blockRow = rowSource.BTimrHVUm6L;
            int column = rowSource.nbamrQsI8fJ;

            for (int index = 0; index < rowCount; index++)
            {
                // The block address is rebuilt for each row from the current column and block row.
                // For example, column 3 at block row 14 with height 4 spans rows 14 to 17 of that
                // column.
                string columnName = (string)GetWorkbookItem(exporter, column);
                string firstCell = (string)ConcatStrings(columnName, blockRow.ToString());
                int lastRow = blockRow + blockSize - 1;
                string lastCell = (string)ConcatStrings(columnName, lastRow.ToString());
                Range block = (Range)GetRange(sheet, firstCell, lastCell);

                // When j5cmrum6Bw1 is set, the first block's existing cells are read once, before
                // anything is written over them, and kept as per-position prefixes.
                if (rowSource.j5cmrum6Bw1 && prefixes == null)
                {
                    prefixes = new string[blockSize];
                    // Value2 of a multi-cell range is an object[,] with 1-based indexes. That is
                    // why the reads below use i + 1 and column 1, while prefixes is indexed from
                    // 0.
                    object[,] existing = (object[,])GetCellValues(block);
                    int existingCount = GetLength2(existing, 0);
                    for (int i = 0; i < existingCount; i++)
                    {
                        object value = NhvB3HWtexeMEnOEOGRk(existing, i + 1, 1);
                        // An empty cell comes back as null or an empty string and is stored as the
                        // empty string, so it adds nothing when joined with the data later.
                        if (value == null || GetStringLength(value.ToString()) <= 0)
                        {
                            prefixes[i] = "";
                        }
                        else
                        {
                            prefixes[i] = value.ToString();
                        }
                    }
                }

                // A new blockSize by 1 buffer is made for each row. Slots not named in positions
                // stay null, and writing the block clears their cells.
                object[,] values = new object[blockSize, 1];
                // positions from z5SmrJ2jjXx are 1-based: position p fills block row p - 1 from
                // data column p - 1. For example, positions {1, 3} in a 4-cell block fill the
                // first and third cells and clear the second and fourth.
                int[] positions = (int[])rowSource.z5SmrJ2jjXx;
                if (rowSource.j5cmrum6Bw1 && prefixes != null)
                {
                    foreach (int position in positions)
                    {
                        // string.Concat over objects treats null as empty. A prefix of A and a
                        // value of 12 give A12, so the cell receives text, not a number.
                        rhiKsvWtxo0oFsGuBsai(values, position - 1, 0, ConcatObjects(prefixes[position - 1], NhvB3HWtexeMEnOEOGRk(data, index, position - 1)));
                    }
                }
                else
                {
                    foreach (int position in positions)
                    {
                        rhiKsvWtxo0oFsGuBsai(values, position - 1, 0, NhvB3HWtexeMEnOEOGRk(data, index, position - 1));
                    }
                }
                SetCellValue(block, values);

                // nextRow is set before the wrap check, so it points just below the block written
                // in this pass. A block in rows 14 to 17 gives 18.
                nextRow = blockRow + blockSize;
                column++;
                // Wrap rule: once column reaches the start column + AHnmrP1mxPC, the next block
                // starts back at the start column, blockSize rows lower.
                if (column >= rowSource.nbamrQsI8fJ + rowSource.AHnmrP1mxPC)
                {
                    blockRow += blockSize;
                    column = rowSource.nbamrQsI8fJ;
                }
            }

            // The row source's Qy1mrjKahBi runs once, after every block is written and before the
            // trailing rows are deleted, so it still sees those rows in place.
            ProcessSheetRows(rowSource, sheet);
            // Deletion needs both JgLmrIg2ZL3 and an end row w41mrqUoyBb beyond nextRow. The
            // address joins nextRow, the text for 40728 and the end row, for example 18 and 40.
            // Cells below the deleted rows shift up into the gap.
            if (rowSource.JgLmrIg2ZL3 && rowSource.w41mrqUoyBb > nextRow)
            {
                Range unusedRows = (Range)GetRange(sheet, ConcatPath(nextRow.ToString(), GetResourceString(40728), rowSource.w41mrqUoyBb.ToString()), Type.Missing);
                DeleteRange(unusedRows, XlDeleteShiftDirection.xlShiftUp);
            }
            // The exporter's sheet step runs, with false, only when the static UgtEVgJ6ZCN is true
            // or the static aleEn16prjk has entries. GetListCount casts aleEn16prjk to
            // List<string>, so it must be one.
            if (ExportConfig.ExportSettings.UgtEVgJ6ZCN || GetListCount(ExportConfig.ExportSettings.aleEn16prjk) > 0)
            {
                ExportWorksheet(exporter, sheet, false);
            }
        }

        /// <summary>
        /// Returns 1 or 0 from a chain of checks taken in order; the first match decides. Level -1
        /// gives 0. An itemKey equal to the text for 7740 gives 0, and a parentKey equal to it
        /// gives 1. An empty parentKey or itemKey gives 0, and acceptAll then gives 1. Equal
        /// lengths give 0, an itemKey starting with parentKey gives 0, a shorter itemKey gives 1,
        /// and anything else gives 0. Past the 7740 checks both keys must be non-null, because
        /// their lengths are read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int CompareLevel(int level, string parentKey, string itemKey, bool acceptAll)
        {
            if (level == -1)
            {
                return 0;
            }
            if (IsSameText(itemKey, GetResourceString(7740)))
            {
                return 0;
            }
            if (IsSameText(parentKey, GetResourceString(7740)))
            {
                return 1;
            }
            if (GetStringLength(parentKey) == 0)
            {
                return 0;
            }
            if (GetStringLength(itemKey) == 0)
            {
                return 0;
            }
            if (acceptAll)
            {
                return 1;
            }
            // With parentKey ABC: XYZ gives 0 because the lengths are equal. ABCD gives 0 because
            // it starts with ABC. AB gives 1 because it is shorter. WXYZ gives 0 because it is
            // longer and lacks the prefix. Level is compared only against -1, so any other value
            // leads to the same checks.
            if (GetStringLength(itemKey) == GetStringLength(parentKey))
            {
                return 0;
            }
            if (StartsWithText(itemKey, parentKey))
            {
                return 0;
            }
            if (GetStringLength(itemKey) < GetStringLength(parentKey))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Passes the clicked link label, not the form, to the host's LJ1g6IhgO5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCloseLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            CloseDocument(sender);
        }

        /// <summary>
        /// Casts to IDisposable, so a target that does not implement it throws
        /// InvalidCastException, and a null target throws NullReferenceException. Dispose calls
        /// this only after its own null check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        /// <summary>
        /// BeginControlUpdate and SuspendControlLayout both call SuspendLayout. WinForms counts
        /// nested suspends and lays out again only when a matching number of ResumeLayout calls
        /// brings the count back to zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginControlUpdate(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the live Controls collection. Changes made through it change the control's
        /// children at once. GetControls does the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlsCollection(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it out of that parent's collection into
        /// this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlTo(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, System.Windows.Forms.DockStyle dock)
        {
            ((System.Windows.Forms.Control)control).Dock = dock;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        /// <summary>
        /// Every text in the form comes through here. The result is returned as object, so callers
        /// either cast it or pass it on untyped to the other wrappers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return ResourceProvider.StringTable.GetString(id);
        }

        /// <summary>
        /// SetControlName and SetWindowName set the same Name property. The name argument must be a
        /// string or null, otherwise the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index)
        {
            ((System.Windows.Forms.Control)control).TabIndex = index;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
        {
            ((System.Windows.Forms.Control)control).Anchor = anchor;
        }

        /// <summary>
        /// A Label with AutoSize true resizes itself to its text, which is why LoadThumbnails turns
        /// it off before setting a fixed size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((System.Windows.Forms.Control)control).AutoSize = autoSize;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object label, bool tabStop)
        {
            ((System.Windows.Forms.Label)label).TabStop = tabStop;
        }

        /// <summary>
        /// Tag accepts any object. LoadThumbnails stores a path string here, and GetTag returns it
        /// to OnThumbnailClick. SetFormTag sets the same property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTag(object control, object tag)
        {
            ((System.Windows.Forms.Control)control).Tag = tag;
        }

        /// <summary>
        /// text must be a string or null. Any other object makes the cast throw before Text is
        /// touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        /// <summary>
        /// The handler must be a LinkLabelLinkClickedEventHandler. += adds it to the event, so
        /// subscribing twice runs it twice per click, and the same holds for the other Add
        /// wrappers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((System.Windows.Forms.LinkLabel)linkLabel).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChecked(object checkBox, bool isChecked)
        {
            ((System.Windows.Forms.CheckBox)checkBox).Checked = isChecked;
        }

        /// <summary>
        /// CheckState can also hold Indeterminate, which Checked alone cannot set. For that state,
        /// Checked reads as true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object checkBox, System.Windows.Forms.CheckState state)
        {
            ((System.Windows.Forms.CheckBox)checkBox).CheckState = state;
        }

        /// <summary>
        /// LoadThumbnails uses this as the caption text colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).ForeColor = color;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// MouseClick passes MouseEventArgs, which matches OnRefreshMouseClick's signature. Click
        /// passes plain EventArgs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseClick(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseClick += (System.Windows.Forms.MouseEventHandler)handler;
        }

        /// <summary>
        /// Casts to ScrollableControl, so the target must derive from it, as Panel and Form do.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object control, bool autoScroll)
        {
            ((System.Windows.Forms.ScrollableControl)control).AutoScroll = autoScroll;
        }

        /// <summary>
        /// Casts to Panel, so it serves panels only; labels go through SetLabelBorderStyle. A null
        /// argument casts without error and then throws NullReferenceException on the property set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object panel, System.Windows.Forms.BorderStyle borderStyle)
        {
            ((System.Windows.Forms.Panel)panel).BorderStyle = borderStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, System.Windows.Forms.Padding margin)
        {
            ((System.Windows.Forms.Control)control).Margin = margin;
        }

        /// <summary>
        /// FromArgb with three values gives a fully opaque colour. Each component must be between 0
        /// and 255, or FromArgb throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, System.Windows.Forms.ImageLayout layout)
        {
            ((System.Windows.Forms.Control)control).BackgroundImageLayout = layout;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, System.Windows.Forms.FlatStyle flatStyle)
        {
            ((System.Windows.Forms.ButtonBase)button).FlatStyle = flatStyle;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImage(object button, object image)
        {
            ((System.Windows.Forms.ButtonBase)button).Image = (System.Drawing.Image)image;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object button, System.Drawing.ContentAlignment alignment)
        {
            ((System.Windows.Forms.ButtonBase)button).ImageAlign = alignment;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, System.Windows.Forms.Padding padding)
        {
            ((System.Windows.Forms.Control)control).Padding = padding;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonTextAlign(object button, System.Drawing.ContentAlignment alignment)
        {
            ((System.Windows.Forms.ButtonBase)button).TextAlign = alignment;
        }

        /// <summary>
        /// Click fires for clicks on this control only, not on its child controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClick(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object label, System.Drawing.ContentAlignment alignment)
        {
            ((System.Windows.Forms.Label)label).TextAlign = alignment;
        }

        /// <summary>
        /// Returns the live Items collection of the tool strip. AddToolStripItems appends to it in
        /// array order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((System.Windows.Forms.ToolStrip)toolStrip).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object collection, object items)
        {
            ((System.Windows.Forms.ToolStripItemCollection)collection).AddRange((System.Windows.Forms.ToolStripItem[])items);
        }

        /// <summary>
        /// Returns the result of swtoolbar.Properties.Resources.MyhE3FX7P7d as object. SetItemImage
        /// and SetImage accept it only if it is an Image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon()
        {
            return swtoolbar.Properties.Resources.MyhE3FX7P7d();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object item, object image)
        {
            ((System.Windows.Forms.ToolStripItem)item).Image = (System.Drawing.Image)image;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, System.Drawing.Size size)
        {
            ((System.Windows.Forms.ToolStripItem)item).Size = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((System.Windows.Forms.ToolStripItem)item).Text = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClick(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }

        /// <summary>
        /// Returns the result of swtoolbar.Properties.Resources.B72EFJOXxYs as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppIcon()
        {
            return swtoolbar.Properties.Resources.B72EFJOXxYs();
        }

        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode together decide how the form rescales under other
        /// DPI or font settings. Both wrappers cast to ContainerControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes the window border and title bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWindowName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        /// <summary>
        /// StartPosition takes effect only when set before the form is first shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition position)
        {
            ((System.Windows.Forms.Form)form).StartPosition = position;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormTag(object control, object tag)
        {
            ((System.Windows.Forms.Control)control).Tag = tag;
        }

        /// <summary>
        /// ExportForm_FormClosing has this event's signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler;
        }

        /// <summary>
        /// OnFormLoad has this event's signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoad(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// ResumeControlLayout and ResumeLayoutDeferred both call ResumeLayout. With false, the
        /// pending layout is not run, and PerformControlLayout can force it later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutDeferred(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forwards the control array and key to AddInHost.AppInstance.RestoreControlStates and
        /// returns its int unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindIndexOf(object controls, object key)
        {
            return AddInHost.AppInstance.RestoreControlStates(controls, key);
        }

        /// <summary>
        /// FindForm walks up the parent chain starting at the control itself. A form therefore gets
        /// itself back, and a control not yet placed on a form gets null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            return ((System.Windows.Forms.Control)control).FindForm();
        }

        /// <summary>
        /// Forwards the form and key to AddInHost.AppInstance.I5rmUYBm4ms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowFormMessage(object form, object key)
        {
            AddInHost.AppInstance.I5rmUYBm4ms(form, key);
        }

        /// <summary>
        /// Forwards the form and flag to ApplicationLocator.AppHost.SetTopMost.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormEnabled(object form, bool enabled)
        {
            ApplicationLocator.AppHost.SetTopMost(form, enabled);
        }

        /// <summary>
        /// Forwards the control array and key to AddInHost.AppInstance.SaveControlStates and
        /// returns its bool. The closing handler discards that bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsControl(object controls, object key)
        {
            return AddInHost.AppInstance.SaveControlStates(controls, key);
        }

        /// <summary>
        /// Forwards the form, key and flag to AddInHost.AppInstance.rc6mUaAMSfD.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowMessageBox(object form, object key, bool flag)
        {
            AddInHost.AppInstance.rc6mUaAMSfD(form, key, flag);
        }

        /// <summary>
        /// Clear detaches every child from the collection. It does not dispose them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearControls(object collection)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Clear();
        }

        /// <summary>
        /// Returns what AddInHost.AppInstance.GetExecutableFolder gives. Callers join this directly
        /// with further text, so any path separator has to come from one of the joined parts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBasePath()
        {
            return AddInHost.AppInstance.GetExecutableFolder();
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so a null argument yields just the other
        /// part. An argument that is not a string makes the cast throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Returns what AddInHost.AppInstance.WbgmUTWOyvF gives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultPath()
        {
            return AddInHost.AppInstance.WbgmUTWOyvF();
        }

        /// <summary>
        /// Directory.Exists returns false, rather than throwing, for null, empty, invalid or
        /// inaccessible paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        /// <summary>
        /// CreateDirectory creates every missing level and succeeds when the directory already
        /// exists. It throws for invalid paths or missing rights.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkBox)
        {
            return ((System.Windows.Forms.CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Exists reports false, not an exception, for a missing or inaccessible entry. Its value
        /// is cached after the first read until Refresh is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsExisting(object info)
        {
            return ((System.IO.FileSystemInfo)info).Exists;
        }

        /// <summary>
        /// GetFiles lists only the files directly in the directory, not those in subfolders, and
        /// its order is not guaranteed. Panel order follows whatever order it returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFiles3(object directory)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles();
        }

        /// <summary>
        /// Extension includes the leading dot and keeps the original case. A file named Plan.TXT
        /// gives .TXT, which LoadThumbnails lowercases before comparing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExtension(object info)
        {
            return ((System.IO.FileSystemInfo)info).Extension;
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// == on strings is ordinal and case-sensitive. Two nulls are equal, and null never equals
        /// a non-null string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSameText(object first, object second)
        {
            return (string)first == (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFullName(object info)
        {
            return ((System.IO.FileSystemInfo)info).FullName;
        }

        /// <summary>
        /// The pattern allows * and ? wildcards and searches only the top directory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFilesMatching(object directory, object pattern)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles((string)pattern);
        }

        /// <summary>
        /// Passes the path to Formatting2.NumberFormatter.SplitPath and returns the result untyped.
        /// LoadThumbnails casts it to string[].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadLines(object path)
        {
            return Formatting2.NumberFormatter.SplitPath(path);
        }

        /// <summary>
        /// Joins four strings as they stand, adding no separators. Null parts count as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BuildPath(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// File.Exists returns false, not an exception, for null, invalid or inaccessible paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// Image.FromFile keeps the file locked until the image is disposed. It throws
        /// OutOfMemoryException for a file that is not in a recognised image format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadImageFile(object path)
        {
            return System.Drawing.Image.FromFile((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((System.Windows.Forms.Control)control).BackgroundImage = (System.Drawing.Image)image;
        }

        /// <summary>
        /// Casts to ContextMenuStrip. One strip can be attached to many controls, as LoadThumbnails
        /// does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object control, object menu)
        {
            ((System.Windows.Forms.Control)control).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)menu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseEnter(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseEnter += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseLeave(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseLeave += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderStyle(object label, System.Windows.Forms.BorderStyle borderStyle)
        {
            ((System.Windows.Forms.Label)label).BorderStyle = borderStyle;
        }

        /// <summary>
        /// SetChildIndex moves the control to index within the collection and shifts the other
        /// children to make room.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChildIndex2(object collection, object control, int index)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).SetChildIndex((System.Windows.Forms.Control)control, index);
        }

        /// <summary>
        /// Casts to List&lt;string&gt;. It counts the thumbnail file list and
        /// ExportSettings.aleEn16prjk.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTag(object control)
        {
            return ((System.Windows.Forms.Control)control).Tag;
        }

        /// <summary>
        /// EndsWith(string) compares using the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        /// <summary>
        /// The first argument is the program or document to start, and the second is its
        /// command-line text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcessWithArgs(object fileName, object arguments)
        {
            return System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }

        /// <summary>
        /// Starts the target named by a single string and returns the Process, or null when no new
        /// process is started.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenTarget(object fileName)
        {
            return System.Diagnostics.Process.Start((string)fileName);
        }

        /// <summary>
        /// Joins three strings with no separator. ExportBlockSheet uses it to build the address of
        /// the row span to delete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatPath(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Forwards the target to ComReleaseHelper.ComCleanup.CopyToClipboard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object target)
        {
            ComReleaseHelper.ComCleanup.CopyToClipboard(target);
        }

        /// <summary>
        /// Returns -1 when the character is absent. Passing that result to RemoveFrom throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Keeps only the characters before startIndex. startIndex must lie between 0 and the
        /// length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        /// <summary>
        /// Forwards the path to the tracker's GMQE16TQ2OF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RegisterFolder(object tracker, object path)
        {
            ((VTDbjedTOxOrNY3ptDx.FolderTracker)tracker).GMQE16TQ2OF((string)path);
        }

        /// <summary>
        /// Forwards the grid and flag to the exporter's BUcRrpdnoCf.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteGridToSheet(object exporter, object grid, bool flag)
        {
            ((TMmjBY363dW2ZICwwtN.RowExporter)exporter).BUcRrpdnoCf((System.Windows.Forms.DataGridView)grid, flag);
        }

        /// <summary>
        /// Forwards both strings to the exporter's wX9RrUn7oN6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteNamedPair(object exporter, object name, object value)
        {
            ((TMmjBY363dW2ZICwwtN.RowExporter)exporter).wX9RrUn7oN6((string)name, (string)value);
        }

        /// <summary>
        /// Forwards the grid and count to the exporter's QfhRrIV3sOh.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteGridRows(object exporter, object grid, int count)
        {
            ((TMmjBY363dW2ZICwwtN.RowExporter)exporter).QfhRrIV3sOh((System.Windows.Forms.DataGridView)grid, count);
        }

        /// <summary>
        /// Shows a modal box that blocks until it is closed. With the default button it returns
        /// DialogResult.OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowInfoMessage(object text, object caption)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }

        /// <summary>
        /// When the grid lets users add rows, Count includes the placeholder row for new entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when startIndex is past the end of the string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// With AddExtension true, the dialog appends DefaultExt to a typed file name that has no
        /// extension.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAddExtension(object dialog, bool value)
        {
            ((System.Windows.Forms.FileDialog)dialog).AddExtension = value;
        }

        /// <summary>
        /// With CheckFileExists true, the dialog accepts only a file that already exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckFileExists(object dialog, bool value)
        {
            ((System.Windows.Forms.FileDialog)dialog).CheckFileExists = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckPathExists(object dialog, bool value)
        {
            ((System.Windows.Forms.FileDialog)dialog).CheckPathExists = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultExt(object dialog, object extension)
        {
            ((System.Windows.Forms.FileDialog)dialog).DefaultExt = (string)extension;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object dialog, object title)
        {
            ((System.Windows.Forms.FileDialog)dialog).Title = (string)title;
        }

        /// <summary>
        /// Joins every element in order; null elements count as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// The filter must alternate description and pattern, separated by |, or setting it throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFilter(object dialog, object filter)
        {
            ((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// Shows the dialog modally. FileName holds the chosen path only when the result is OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFileDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }

        /// <summary>
        /// File.Delete does not throw when the file is absent. It does throw when the file is in
        /// use or read-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        /// <summary>
        /// With overwrite false, an existing destination raises IOException. CopyFileNoOverwrite
        /// always behaves that way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination, bool overwrite)
        {
            System.IO.File.Copy((string)source, (string)destination, overwrite);
        }

        /// <summary>
        /// Forwards the path and flag to the exporter's xrTRrOg3get and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadSheetData(object exporter, object path, bool flag)
        {
            return ((TMmjBY363dW2ZICwwtN.RowExporter)exporter).xrTRrOg3get((string)path, flag);
        }

        /// <summary>
        /// Worksheets holds worksheets only, not chart sheets, and is indexed from 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheets(object workbook)
        {
            return ((Microsoft.Office.Interop.Excel._Workbook)workbook).Worksheets;
        }

        /// <summary>
        /// index may be a 1-based position or a sheet name. An index that matches no sheet raises a
        /// COM exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetItem(object sheets, object index)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetName(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSheetCount(object sheets)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets).Count;
        }

        /// <summary>
        /// Calls ComReleaseHelper.ComCleanup.StartReport with no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void QuitExcel()
        {
            ComReleaseHelper.ComCleanup.StartReport();
        }

        /// <summary>
        /// IndexOf(string) compares using the current culture and returns 0 for an empty value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// UsedRange spans every cell Excel counts as used, which can include formatted but empty
        /// cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUsedRange(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).UsedRange;
        }

        /// <summary>
        /// Value2 returns a 1-based object[,] for a multi-cell range and leaves dates and currency
        /// as plain numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValues(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Value2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApplication(object workbook)
        {
            return ((Microsoft.Office.Interop.Excel._Workbook)workbook).Application;
        }

        /// <summary>
        /// With DisplayAlerts false, Excel takes the default answer to its prompts without asking,
        /// for example when a sheet is deleted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetDisplayAlerts(object application)
        {
            return ((Microsoft.Office.Interop.Excel._Application)application).DisplayAlerts;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisplayAlerts(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel._Application)application).DisplayAlerts = value;
        }

        /// <summary>
        /// Unless DisplayAlerts is off, Excel asks for confirmation before deleting the sheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteSheet(object sheet)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Delete();
        }

        /// <summary>
        /// Forwards the target and flag to ComReleaseHelper.ComCleanup.EndReport.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetExcelFlag(object target, bool value)
        {
            ComReleaseHelper.ComCleanup.EndReport(target, value);
        }

        /// <summary>
        /// Dimension 0 counts rows and dimension 1 counts columns. GetLength counts elements
        /// whatever the lower bound, so Excel's 1-based arrays report their true size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength2(object array, int dimension)
        {
            return ((System.Array)array).GetLength(dimension);
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer, with ties going to even. It throws
        /// OverflowException for NaN, infinity or values outside the int range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int RoundToInt(double value)
        {
            return System.Convert.ToInt32(value);
        }

        /// <summary>
        /// Excel expects one of before and after to be a sheet and the other Missing. The copy is
        /// placed next to that sheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopySheet(object sheet, object before, object after)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Copy(before, after);
        }

        /// <summary>
        /// Excel limits sheet names to 31 characters and rejects duplicates and certain characters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSheetName(object sheet, object name)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Name = (string)name;
        }

        /// <summary>
        /// Forwards the column number to the exporter's uSiRrSQsjAe. Both export methods join the
        /// result with a row number to form a cell address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorkbookItem(object exporter, int index)
        {
            return ((TMmjBY363dW2ZICwwtN.RowExporter)exporter).uSiRrSQsjAe(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ActivateSheet(object sheet)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();
        }

        /// <summary>
        /// get_Range takes either one address with Type.Missing as the second argument, or two
        /// corner cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRange(object sheet, object first, object second)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).get_Range(first, second);
        }

        /// <summary>
        /// A two-dimensional array fills the range cell by cell in matching shape, and a single
        /// value is written to every cell. Where the array is smaller than the range, the extra
        /// cells show #N/A.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object range, object value)
        {
            ((Microsoft.Office.Interop.Excel.Range)range).Value2 = value;
        }

        /// <summary>
        /// Throws NullReferenceException for null, and the cast throws for a non-string argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Replaces every occurrence, comparing ordinally. An empty oldValue throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Forwards the sheet to the row source's Qy1mrjKahBi.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessSheetRows(object rowSource, object sheet)
        {
            ((ckLvFCuNxwvNOSts8c8.RowExporter)rowSource).Qy1mrjKahBi((Microsoft.Office.Interop.Excel.Worksheet)sheet);
        }

        /// <summary>
        /// Forwards the sheet and flag to the exporter's RmBRrfd2hEy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExportWorksheet(object exporter, object sheet, bool flag)
        {
            ((TMmjBY363dW2ZICwwtN.RowExporter)exporter).RmBRrfd2hEy((Microsoft.Office.Interop.Excel._Worksheet)sheet, flag);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object list)
        {
            return ((System.Collections.Generic.List<int>)list).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Rows;
        }

        /// <summary>
        /// Count on a range gives its number of cells. On the result of GetRows, it gives the
        /// number of rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRangeCount(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MaxInt(int first, int second)
        {
            return System.Math.Max(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetRows(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Rows;
        }

        /// <summary>
        /// Row and column are 1-based and relative to the range's top-left cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeCells(object range, object row, object column)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range)[row, column];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntireRow(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).EntireRow;
        }

        /// <summary>
        /// Passing a destination copies straight there without going through the clipboard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CopyRange(object range, object destination)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Copy(destination);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertRange(object range, object shift, object copyOrigin)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Insert(shift, copyOrigin);
        }

        /// <summary>
        /// xlShiftUp moves the cells below the deleted range up to close the gap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DeleteRange(object range, object shift)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Delete(shift);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).GetEnumerator();
        }

        /// <summary>
        /// Current is valid only after MoveNext3 has returned true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHeaderText(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).HeaderText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).Name;
        }

        /// <summary>
        /// Add throws ArgumentException for a key already present, while SetHashValue overwrites
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHashEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext3(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumerable(object enumerable)
        {
            return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsVisible(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowListCount(object list)
        {
            return ((System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow>)list).Count;
        }

        /// <summary>
        /// Fills the array from the static data behind the field handle. The array's length and
        /// element type must match that data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object array, System.RuntimeFieldHandle field)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, field);
        }

        /// <summary>
        /// Consecutive separators give empty entries in the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Matches the column's Name, not its header text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsColumn(object columns, object name)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns).Contains((string)name);
        }

        /// <summary>
        /// Looks the column up by Name and returns null when none matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns)[(string)name];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Index;
        }

        /// <summary>
        /// The indexer returns null for a missing key, so a missing key and a stored null look the
        /// same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashValue(object table, object key)
        {
            return ((System.Collections.Hashtable)table)[key];
        }

        /// <summary>
        /// Forwards the key to the settings instance's rlxEi31m1ZJ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsKeyText(object exportSettings, object key)
        {
            return ((ExportConfig.ExportSettings)exportSettings).rlxEi31m1ZJ((string)key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Value is the raw stored value and may be null. ReadCellText instead hands the cell to
        /// GridFormatting.CellReader.yiyE9gur8W3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadCellText(object cell)
        {
            return GridFormatting.CellReader.yiyE9gur8W3(cell);
        }

        /// <summary>
        /// Forwards the target to ComReleaseHelper.ComCleanup.AddReportLine, as DisposeComObject
        /// also does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object target)
        {
            ComReleaseHelper.ComCleanup.AddReportLine(target);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHashValue(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table)[key] = value;
        }

        /// <summary>
        /// Throws ArgumentException when no column has that name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object name)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[(string)name];
        }

        /// <summary>
        /// Forwards the drawing and name to the reader's X3imLO0y9Gg.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDrawingNote(object reader, object drawing, object name)
        {
            return ((SZUHSQQP96ZgpTlbypV.DrawingReader)reader).X3imLO0y9Gg((SolidWorks.Interop.sldworks.DrawingDoc)drawing, (string)name);
        }

        /// <summary>
        /// Forwards the table to the calculator's ktUmDGXvoak.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertTable(object calculator, object table)
        {
            return ((TableTools.TableCalculator)calculator).ktUmDGXvoak((System.Data.DataTable)table);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDataCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        /// <summary>
        /// Add(string) creates a string-typed column. A name already in use throws
        /// DuplicateNameException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object columns, object name)
        {
            return ((System.Data.DataColumnCollection)columns).Add((string)name);
        }

        /// <summary>
        /// The values fill the columns in order. Passing more values than there are columns throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddDataRow(object rows, object values)
        {
            return ((System.Data.DataRowCollection)rows).Add((object[])values);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataEnumerator(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnLabel(object column)
        {
            return ((System.Data.DataColumn)column).ColumnName;
        }

        /// <summary>
        /// ContainsValue checks the stored values one by one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsValue2(object table, object value)
        {
            return ((System.Collections.Hashtable)table).ContainsValue(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComObject(object target)
        {
            ComReleaseHelper.ComCleanup.AddReportLine(target);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index)
        {
            return ((System.Data.DataColumnCollection)columns)[index];
        }

        /// <summary>
        /// Hashtable key order is unspecified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashKeys(object table)
        {
            return ((System.Collections.Hashtable)table).Keys;
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null, parses strings, and rounds doubles with ties going
        /// to even.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
        {
            return System.Convert.ToInt32(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MinInt(int first, int second)
        {
            return System.Math.Min(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsColumnName(object columns, object name)
        {
            return ((System.Data.DataColumnCollection)columns).Contains((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        /// <summary>
        /// Throws ArgumentException for an unknown column name. An empty field returns DBNull
        /// rather than null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName)
        {
            return ((System.Data.DataRow)row)[(string)columnName];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetCells(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Cells;
        }

        /// <summary>
        /// Select works only on a range of the active sheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectRange(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Select();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBorders(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Borders;
        }

        /// <summary>
        /// The line style, weight and colour index setters each take Excel constants or numbers,
        /// passed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLineStyle(object borders, object lineStyle)
        {
            ((Microsoft.Office.Interop.Excel.Borders)borders).LineStyle = lineStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderWeight(object borders, object weight)
        {
            ((Microsoft.Office.Interop.Excel.Borders)borders).Weight = weight;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderColorIndex(object borders, object colorIndex)
        {
            ((Microsoft.Office.Interop.Excel.Borders)borders).ColorIndex = colorIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInterior(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Interior;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInteriorColorIndex(object interior, object colorIndex)
        {
            ((Microsoft.Office.Interop.Excel.Interior)interior).ColorIndex = colorIndex;
        }

        /// <summary>
        /// Calls ToString on each non-null argument and treats null as empty. ExportBlockSheet uses
        /// it to put the stored prefix in front of the data value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Returns null for a root path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDirectoryName(object path)
        {
            return System.IO.Path.GetDirectoryName((string)path);
        }

        /// <summary>
        /// Forwards the key to the formatter's VgERG3CmIvZ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceValue(object formatter, object key)
        {
            return ((Formatting2.NumberFormatter)formatter).VgERG3CmIvZ((string)key);
        }

        /// <summary>
        /// Forwards the grid row to the row source's o5Ymrm8yftg.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridRow(object rowSource, object row)
        {
            ((ckLvFCuNxwvNOSts8c8.RowExporter)rowSource).o5Ymrm8yftg((System.Windows.Forms.DataGridViewRow)row);
        }

        /// <summary>
        /// Forwards the key to the row source's crGmreOa36B.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPageValue(object rowSource, object key)
        {
            return ((ckLvFCuNxwvNOSts8c8.RowExporter)rowSource).crGmreOa36B((string)key);
        }

        /// <summary>
        /// DateTime.Now is local time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringRange(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Appends the text followed by Environment.NewLine and returns the same builder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendLine2(object builder, object text)
        {
            return ((System.Text.StringBuilder)builder).AppendLine((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumnAt(object columns, int index)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBaseCount(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolTipText(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).ToolTipText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFileNoOverwrite(object source, object destination)
        {
            System.IO.File.Copy((string)source, (string)destination);
        }

        /// <summary>
        /// StartsWith(string) compares using the current culture. CompareLevel relies on it for its
        /// prefix check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenFile(object path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share)
        {
            return System.IO.File.Open((string)path, mode, access, share);
        }

        /// <summary>
        /// A StreamWriter using Encoding.UTF8 writes a byte order mark at the start of a new file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteText(object writer, object text)
        {
            ((System.IO.TextWriter)writer).Write((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLine3(object writer, object text)
        {
            ((System.IO.TextWriter)writer).WriteLine((string)text);
        }

        /// <summary>
        /// On a TextWriter, Close calls Dispose, so DisposeWriter after CloseWriter has no further
        /// effect. The stream pair behaves the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((System.IO.TextWriter)writer).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object writer)
        {
            ((System.IO.TextWriter)writer).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((System.IO.Stream)stream).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((System.IO.Stream)stream).Dispose();
        }

        /// <summary>
        /// Row is the 1-based row number of the range's first cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowNumber(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Row;
        }

        /// <summary>
        /// Passing a destination moves the cells there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CutRange(object range, object destination)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Cut(destination);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjectArray(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// Forwards the target to ComReleaseHelper.ComCleanup.Report.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FreeComObject(object target)
        {
            ComReleaseHelper.ComCleanup.Report(target);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHashCount(object table)
        {
            return ((System.Collections.Hashtable)table).Count;
        }

        /// <summary>
        /// Throws OverflowException for values outside -32768 to 32767.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToInt16(object value)
        {
            return System.Convert.ToInt16(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Parses with the current culture's number format. Null gives 0, and text that is not a
        /// number throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ParseSingle(object text)
        {
            return System.Convert.ToSingle((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ToSingle(object value)
        {
            return System.Convert.ToSingle(value);
        }

        /// <summary>
        /// Passes the source to Formatting2.NumberFormatter.StripTrailingMarks and returns its
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadPageData(object source)
        {
            return Formatting2.NumberFormatter.StripTrailingMarks(source);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellContent(object cell, object value)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// Returns what ApplicationLocator.AppHost.GetActiveDocument gives, untyped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument()
        {
            return ApplicationLocator.AppHost.GetActiveDocument();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModelPathName(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetPathName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHyperlinks(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Hyperlinks;
        }

        /// <summary>
        /// The arguments are the anchor range or shape, the target address, a place within that
        /// target, the screen tip and the display text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddHyperlink(object hyperlinks, object anchor, object address, object subAddress, object screenTip, object textToDisplay)
        {
            return ((Microsoft.Office.Interop.Excel.Hyperlinks)hyperlinks).Add(anchor, (string)address, subAddress, screenTip, textToDisplay);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageWithButtons(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Forwards the item to SolidWorksAutomation2.DrawingFeatureHelper.OpenModelDoc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveItem(object item)
        {
            return SolidWorksAutomation2.DrawingFeatureHelper.OpenModelDoc(item);
        }

        /// <summary>
        /// Forwards all four arguments to CallDispatcher.CustomPropertyHelper.SetComponentProperty
        /// and returns its bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TryCompareFiles(object first, object second, object third, object fourth)
        {
            return CallDispatcher.CustomPropertyHelper.SetComponentProperty(first, second, third, fourth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveModel(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFont(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Font;
        }

        /// <summary>
        /// Underline and ColorIndex take Excel constants or numbers, passed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUnderline(object font, object underline)
        {
            ((Microsoft.Office.Interop.Excel.Font)font).Underline = underline;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFontColorIndex(object font, object colorIndex)
        {
            ((Microsoft.Office.Interop.Excel.Font)font).ColorIndex = colorIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(object value)
        {
            return System.Convert.ToDouble(value);
        }

        /// <summary>
        /// Forwards the sender to ApplicationLocator.AppHost.LJ1g6IhgO5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseDocument(object sender)
        {
            ApplicationLocator.AppHost.LJ1g6IhgO5(sender);
        }
    }
}

#endregion
