/*
 * Collects a list of drawing files and a set of print options in a Windows Forms window, and
 * writes header and footer settings into SolidWorks page setups. The constructor loads every
 * display string from StringTable, builds the controls, keeps only incoming paths that end in the
 * required suffix and fills the printer box. Files arrive through the constructor, the add button
 * and drag and drop, and leave through the Delete key; the printer comes from the combo box or the
 * print dialog. ReadTables turns the grid into three hashtables keyed by its first column, the
 * start button hands control to StartPrintJob, and progress reports reach the progress bar through
 * BackgroundWorker_ProgressChanged. The suppressEvents flag and the Tag values on the grid and on
 * the printer button are markers that several handlers share.
 */
namespace SwToolbarApp
{
    using PrinterEnumeration;
    using ResourceProvider;
    using ApplicationLocator;

    using SolidWorks.Interop.sldworks;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class MainForm : Form
    {
        #region variables
        /// <summary>
        /// Display strings fetched from StringTable in the constructor, each stored as object; all
        /// of them are loaded before InitializeComponent runs.
        /// </summary>
        private object uiText01;
        private object uiText02;
        private object uiText03;
        private object uiText04;
        private object uiText05;
        private object uiText06;
        private object uiText07;
        private object uiText08;
        private object uiText09;
        private object uiText10;
        private object uiText11;
        private object uiText12;
        private object uiText13;
        private object uiText14;
        private object uiText15;
        private object uiText16;
        private object uiText17;
        private object uiText18;
        private object uiText19;
        private object uiText20;
        private object uiText21;
        private object uiText22;
        private object uiText23;
        private object uiText24;
        private object uiText25;
        private object uiText26;
        private object uiText27;
        private object uiText28;
        private object uiText29;
        private object uiText30;
        private object uiText31;
        private object uiText32;
        private object uiText33;
        private object uiText34;
        private object uiText35;
        private object uiText36;
        private object uiText37;
        private object uiText38;
        private object uiText39;
        private object uiText40;
        private object uiText41;
        private object uiText42;
        private object uiText43;
        private object uiText44;
        private object uiText45;
        private object uiText46;
        private object uiText47;
        private object uiText48;
        private object uiText49;
        private object uiText50;
        private object uiText51;
        private object uiText52;
        /// <summary>
        /// While true, TablesGrid_CellValueChanged leaves the grid's change marker alone and
        /// FontLinkLabel_LinkClicked does nothing, so writes made while it is raised do not count
        /// as user edits.
        /// </summary>
        private bool suppressEvents;
        private object drawingExtension;
        private object extraValue;
        private List<string> list1;
        private List<string> list2;
        private object stringValue1;
        private object stringValue2;
        private bool flag1;
        private List<string> list3;
        private bool flag2;
        private int intValue1;
        private int intValue2;
        private bool flag3;
        private bool flag4;
        /// <summary>
        /// Filled by ReadTables from the grid, keyed by the first-column text after remapping;
        /// after ReadTables, columnOneTable and columnTwoTable hold the same keys, while
        /// columnThreeTable holds only rows with a non-empty fourth cell.
        /// </summary>
        private Hashtable columnTwoTable;
        private Hashtable columnOneTable;
        private Hashtable columnThreeTable;
        /// <summary>
        /// Gates ApplyHeaderFooter: when false, no header text, footer text or font is written to
        /// the page setup.
        /// </summary>
        private bool useHeaderFooter;
        private System.Drawing.Font headerFooterFont;
        /// <summary>
        /// Each header and footer text starts as an empty string from the constructor;
        /// ApplyHeaderFooter writes a slot only when its text is non-empty, so an empty text leaves
        /// that slot of the page setup as it was.
        /// </summary>
        private string leftHeaderText;
        private string centerHeaderText;
        private string rightHeaderText;
        private string leftFooterText;
        private string centerFooterText;
        private string rightFooterText;
        private int intValue3;
        private bool flag5;
        private bool flag6;
        private int intValue4;
        private int intValue5;
        private object stringValue3;
        private object uiText53;
        private object uiText54;
        private object uiText55;
        private object uiText56;
        private object uiText57;
        private object uiText58;
        private object uiText59;
        private object uiText60;
        private object uiText61;
        private object uiText62;
        private object uiText63;
        private object uiText64;
        private object uiText65;
        private object uiText66;
        private object uiText67;
        private object uiText68;
        private object uiText69;
        private object uiText70;
        private object uiText71;
        private object uiText72;
        private object uiText73;
        private object uiText74;
        private object uiText75;
        private object uiText76;
        private object uiText77;
        private object uiText78;
        private object uiText79;
        private object uiText80;
        private object uiText81;
        private object uiText82;
        private object uiText83;
        private object uiText84;
        private object uiText85;
        private object uiText86;
        private object uiText87;
        private object uiText88;
        private object uiText89;
        private object uiText90;
        private object uiText91;
        private object uiText92;
        private object uiText93;
        private object uiText94;
        private object uiText95;
        private object uiText96;
        private object uiText97;
        private object uiText98;
        private object uiText99;
        private object uiText100;
        private object uiText101;
        private object uiText102;
        private object uiText103;
        private object uiText104;
        private object uiText105;
        private object uiText106;
        private object uiText107;
        private object uiText108;
        private object uiText109;
        private object uiText110;
        private object uiText111;
        /// <summary>
        /// Container released by Dispose when it is called with disposing true.
        /// </summary>
        private IContainer components;
        private ListBox filesListBox;
        private object control01;
        private ProgressBar progressBar;
        private BackgroundWorker backgroundWorker;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private object control09;
        private ComboBox printerComboBox;
        /// <summary>
        /// Its Tag doubles as a toggle for SelectPrinter_Click: null means the next dialog opens in
        /// the extended style.
        /// </summary>
        private Control selectPrinterButton;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        /// <summary>
        /// Its Tag is set to 1 by TablesGrid_CellValueChanged to mark that a cell changed.
        /// </summary>
        private DataGridView tablesGrid;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object control27;
        private object control28;
        private object control29;
        private object control30;
        private object control31;
        private object control32;
        private object control33;
        private object control34;
        private object control35;
        private object control36;
        private object control37;
        private object control38;
        private object control39;
        private object control40;
        private object control41;
        private object control42;
        private object control43;
        private object control44;
        private object control45;
        private object control46;
        private object control47;
        private object control48;
        private object control49;
        private object control50;
        private object control51;
        private Control fontLinkLabel;
        private object control52;
        private object control53;
        private object control54;
        private object control55;
        private object control56;
        private object control57;
        private object control58;
        private object control59;
        private object control60;
        private object control61;
        private object control62;
        private object control63;
        private object control64;
        private object control65;
        private object control66;
        private object control67;
        private object control68;
        private object control69;
        private object control70;
        #endregion

        #region constructor
        /// <summary>
        /// Builds the form from an optional list of paths: bootstrap call, string lookups,
        /// InitializeComponent, then the file list and the printer list. A null list is allowed and
        /// leaves the file list empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm(List<string> c)
        {
            StartupHost.Bootstrapper.Initialize();
            this.uiText01 = StringTable.GetString(38210);
            this.uiText02 = StringTable.GetString(379238);
            this.uiText03 = StringTable.GetString(379330);
            this.uiText04 = StringTable.GetString(147634);
            this.uiText05 = StringTable.GetString(379526);
            this.uiText06 = StringTable.GetString(379746);
            this.uiText07 = StringTable.GetString(380006);
            this.uiText08 = StringTable.GetString(380226);
            this.uiText09 = StringTable.GetString(380278);
            this.uiText10 = StringTable.GetString(380330);
            this.uiText11 = StringTable.GetString(380382);
            this.uiText12 = StringTable.GetString(380434);
            this.uiText13 = StringTable.GetString(380486);
            this.uiText14 = StringTable.GetString(380538);
            this.uiText15 = StringTable.GetString(380606);
            this.uiText16 = StringTable.GetString(297476);
            this.uiText17 = StringTable.GetString(57924);
            this.uiText18 = StringTable.GetString(380698);
            this.uiText19 = StringTable.GetString(380750);
            this.uiText20 = StringTable.GetString(380802);
            this.uiText21 = StringTable.GetString(380854);
            this.uiText22 = StringTable.GetString(38870);
            this.uiText23 = StringTable.GetString(380970);
            this.uiText24 = StringTable.GetString(381038);
            this.uiText25 = StringTable.GetString(381154);
            this.uiText26 = StringTable.GetString(39078);
            this.uiText27 = StringTable.GetString(39234);
            this.uiText28 = StringTable.GetString(39326);
            this.uiText29 = StringTable.GetString(39378);
            this.uiText30 = StringTable.GetString(342960);
            this.uiText31 = StringTable.GetString(381270);
            this.uiText32 = StringTable.GetString(381322);
            this.uiText33 = StringTable.GetString(381374);
            this.uiText34 = StringTable.GetString(381490);
            this.uiText35 = StringTable.GetString(189506);
            this.uiText36 = StringTable.GetString(39726);
            this.uiText37 = StringTable.GetString(39778);
            this.uiText38 = StringTable.GetString(131996);
            this.uiText39 = StringTable.GetString(14692);
            this.uiText40 = StringTable.GetString(93734);
            this.uiText41 = StringTable.GetString(12980);
            this.uiText42 = StringTable.GetString(39830);
            this.uiText43 = StringTable.GetString(381542);
            this.uiText44 = StringTable.GetString(39974);
            this.uiText45 = StringTable.GetString(61672);
            this.uiText46 = StringTable.GetString(155848);
            this.uiText47 = StringTable.GetString(343660);
            this.uiText48 = StringTable.GetString(96938);
            this.uiText49 = StringTable.GetString(336484);
            this.uiText50 = StringTable.GetString(97054);
            this.uiText51 = StringTable.GetString(97210);
            this.uiText52 = StringTable.GetString(61420);
            // Uses the same StringTable entry that the constructor and AddFile_Click compare file
            // names against as the required suffix.
            this.drawingExtension = StringTable.GetString(7180);
            this.stringValue1 = "";
            this.stringValue2 = "";
            this.flag2 = true;
            this.leftHeaderText = "";
            this.centerHeaderText = "";
            this.rightHeaderText = "";
            this.leftFooterText = "";
            this.centerFooterText = "";
            this.rightFooterText = "";
            this.intValue3 = 1;
            this.flag5 = true;
            this.stringValue3 = "";
            this.uiText53 = StringTable.GetString(381594);
            this.uiText54 = StringTable.GetString(381686);
            this.uiText55 = StringTable.GetString(381778);
            this.uiText56 = StringTable.GetString(381830);
            this.uiText57 = StringTable.GetString(381882);
            this.uiText58 = StringTable.GetString(381934);
            this.uiText59 = StringTable.GetString(381986);
            this.uiText60 = StringTable.GetString(382038);
            this.uiText61 = StringTable.GetString(382090);
            this.uiText62 = StringTable.GetString(382158);
            this.uiText63 = StringTable.GetString(382250);
            this.uiText64 = StringTable.GetString(382318);
            this.uiText65 = StringTable.GetString(382370);
            this.uiText66 = StringTable.GetString(382438);
            this.uiText67 = StringTable.GetString(17192);
            this.uiText68 = StringTable.GetString(382490);
            this.uiText69 = StringTable.GetString(82060);
            this.uiText70 = StringTable.GetString(382670);
            this.uiText71 = StringTable.GetString(382802);
            this.uiText72 = StringTable.GetString(382918);
            this.uiText73 = StringTable.GetString(382970);
            this.uiText74 = StringTable.GetString(81940);
            this.uiText75 = StringTable.GetString(383022);
            this.uiText76 = StringTable.GetString(383114);
            this.uiText77 = StringTable.GetString(383166);
            this.uiText78 = StringTable.GetString(383218);
            this.uiText79 = StringTable.GetString(383310);
            this.uiText80 = StringTable.GetString(383402);
            this.uiText81 = StringTable.GetString(383470);
            this.uiText82 = StringTable.GetString(383538);
            this.uiText83 = StringTable.GetString(383606);
            this.uiText84 = StringTable.GetString(383698);
            this.uiText85 = StringTable.GetString(309622);
            this.uiText86 = StringTable.GetString(383750);
            this.uiText87 = StringTable.GetString(383778);
            this.uiText88 = StringTable.GetString(383830);
            this.uiText89 = StringTable.GetString(383882);
            this.uiText90 = StringTable.GetString(383950);
            this.uiText91 = StringTable.GetString(384018);
            this.uiText92 = StringTable.GetString(384110);
            this.uiText93 = StringTable.GetString(384178);
            this.uiText94 = StringTable.GetString(384230);
            this.uiText95 = StringTable.GetString(384282);
            this.uiText96 = StringTable.GetString(37202);
            this.uiText97 = StringTable.GetString(37254);
            this.uiText98 = StringTable.GetString(37306);
            this.uiText99 = StringTable.GetString(37358);
            this.uiText100 = StringTable.GetString(37410);
            this.uiText101 = StringTable.GetString(37462);
            this.uiText102 = StringTable.GetString(37578);
            this.uiText103 = StringTable.GetString(227698);
            this.uiText104 = StringTable.GetString(227750);
            this.uiText105 = StringTable.GetString(37630);
            this.uiText106 = StringTable.GetString(37698);
            this.uiText107 = StringTable.GetString(37814);
            this.uiText108 = StringTable.GetString(37882);
            this.uiText109 = StringTable.GetString(38042);
            this.uiText110 = StringTable.GetString(38158);
            this.uiText111 = StringTable.GetString(1670);
            // The file list box and the printer combo box are filled only after
            // InitializeComponent has run.
            this.InitializeComponent();
            // Incoming paths are filtered only by suffix, tested after lowercasing the path, so a
            // path in upper case still matches; unlike AddFile_Click there is no existence or
            // duplicate check, so a path passed twice appears twice.
            if(c != null) {
                foreach(string i in c) {
                    if(i.ToLower().EndsWith(StringTable.GetString(7180))) {
                        this.filesListBox.Items.Add((object)i);
                    }
                }
            }
            {
                // Installed printers are tried first, and only when that list is empty are the
                // print queues used, so the combo box gets one of the two lists, never both.
                // Example: a machine with no installed printers and two queues shows the two queue
                // names.
                PrinterCatalog e = new PrinterCatalog();
                {
                    List<string> m = e.GetInstalledPrinters();
                    if(m.Count == 0) { m = e.GetPrintQueues(); }
                    foreach(string i in m) {
                        this.printerComboBox.Items.Add((object)i);
                    }
                }
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, and only
        /// calls StaticInitializer.Bootstrapper.Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            StaticInitializer.Bootstrapper.Initialize();
        }
        #endregion

        #region events
        /// <summary>
        /// Calls OnViewTablesChanged first, then re-runs the common-tables selection handler with
        /// null sender and args, so that handler must not read either argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshTables_Click(object c, EventArgs d)
        {
            this.OnViewTablesChanged();
            this.CommonTables_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Returns the option controls in a fixed 30-slot array whose meaning comes from position:
        /// index 0 is the printer combo box and index 20 the font link label. Adding or removing an
        /// entry shifts every later index and needs the array size changed too, so code that reads
        /// slots by number must change with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object[] GetOptionControls()
        {
            object[] array = new object[30];
            array[0] = this.printerComboBox;
            array[1] = this.control30;
            array[2] = this.control31;
            array[3] = this.control32;
            array[4] = this.control33;
            array[5] = this.control34;
            array[6] = this.control29;
            array[7] = this.control56;
            array[8] = this.control45;
            array[9] = this.control43;
            array[10] = this.control44;
            array[11] = this.control16;
            array[12] = this.control47;
            array[13] = this.control55;
            array[14] = this.control11;
            array[15] = this.control37;
            array[16] = this.control36;
            array[17] = this.control57;
            array[18] = this.control50;
            array[19] = this.control52;
            array[20] = this.fontLinkLabel;
            array[21] = this.control28;
            array[22] = this.control27;
            array[23] = this.control23;
            array[24] = this.control25;
            array[25] = this.control24;
            array[26] = this.control23;
            array[27] = this.control60;
            array[28] = this.control70;
            array[29] = this.control69;
            return array;
        }

        /// <summary>
        /// Ignores its arguments and asks AppHost to show help topic 49.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PagePreview_Click(object c, EventArgs d)
        {
            AppHost.ShowHelpTopic(49);
        }

        /// <summary>
        /// Opens a print dialog on PrinterCatalog.Document with current page, print to file,
        /// selection, page ranges and network printers enabled, and copies the chosen printer name
        /// into the combo box only when the user confirms with OK; cancel leaves the combo box
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectPrinter_Click(object c, EventArgs d)
        {
            new PrinterCatalog();
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = PrinterCatalog.Document;
            printDialog.AllowCurrentPage = true;
            printDialog.AllowPrintToFile = true;
            printDialog.AllowSelection = true;
            printDialog.AllowSomePages = true;
            printDialog.ShowNetwork = true;
            // The button's Tag alternates between clicks: with Tag null the extended dialog style
            // is used and Tag is set; with Tag set it is cleared and UseEXDialog keeps its default
            // of false. Example: first click extended, second click classic, third click extended
            // again.
            if(this.selectPrinterButton.Tag != null) {
                this.selectPrinterButton.Tag = null;
            } else {
                printDialog.UseEXDialog = true;
                this.selectPrinterButton.Tag = StringTable.GetString(7746);
            }
            if(printDialog.ShowDialog() == DialogResult.OK) {
                this.printerComboBox.Text = printDialog.PrinterSettings.PrinterName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TablesGrid_CellValueChanged(object c, DataGridViewCellEventArgs d)
        {
            // Grid edits made while suppressEvents is true do not mark the grid as changed.
            if(this.suppressEvents) { return; }
            // This handler only sets the marker and never resets it, so once set it stays 1
            // through later edits.
            this.tablesGrid.Tag = 1;
        }

        /// <summary>
        /// Opens the item's submenu as soon as the pointer enters it, without a click; the sender
        /// must be a ToolStripMenuItem or the cast throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItem_MouseEnter(object c, EventArgs d)
        {
            ((ToolStripMenuItem)c).ShowDropDown();
        }

        /// <summary>
        /// Adds one path to the file list when it is non-empty, exists on disk, ends in the
        /// required suffix after lowercasing and is not already listed; any failed check returns
        /// silently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFile_Click(object c, EventArgs d)
        {
            // The result is cast to string, so a result of another type throws
            // InvalidCastException.
            string file = (string)dIq5ZBhulHOykRjpyRa.HxUuSPhQ3Zxe4eVP8fd.QelmdY6T9fR();
            // The length check comes before File.Exists, so an empty result never reaches the file
            // system; File.Exists also returns false for a directory.
            if(file.Length > 0 && File.Exists(file)) {
                if(!file.ToLower().EndsWith(StringTable.GetString(7180))) {
                    return;
                }
                // Contains compares strings exactly, so two spellings of one path that differ only
                // in case are both kept.
                if(this.filesListBox.Items.Contains(file)) {
                    return;
                }
                this.filesListBox.Items.Add(file);
            }
        }

        /// <summary>
        /// Only the Delete key does anything; it reuses the remove handler with null sender and
        /// args, so that handler must work without them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilesListBox_KeyDown(object c, KeyEventArgs d)
        {
            if(d.KeyCode == Keys.Delete) {
                this.RemoveSelectedFile_Click(null, null);
            }
        }

        /// <summary>
        /// Accepts only file drops, offering every drop effect and switching the form's cursor to a
        /// hand; for any other data neither the effect nor the cursor is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilesListBox_DragEnter(object c, DragEventArgs d)
        {
            // Passing false for autoConvert means only data already in the file-drop format
            // counts, not data that could be converted to it.
            if(d.Data.GetDataPresent(DataFormats.FileDrop, false)) {
                d.Effect = DragDropEffects.All;
                this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Rebuilds the three tables from the grid on every call, dropping whatever they held
        /// before; rows whose first cell is null or empty are skipped. Example: rows ("A", "", "x")
        /// and ("A", "5", "y") give columnOneTable {A: default text} and columnTwoTable {A: "x"},
        /// and the second A row is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadTables()
        {
            // New instances replace the old ones, so any reference taken to the previous tables
            // keeps the stale contents.
            this.columnOneTable = new Hashtable();
            this.columnTwoTable = new Hashtable();
            this.columnThreeTable = new Hashtable();
            foreach(DataGridViewRow row in this.tablesGrid.Rows) {
                // Hashtable keys here are plain strings compared case-sensitively, so "Part" and
                // "part" become separate entries.
                if(row == null) { continue; }
                if(row.Cells[0].Value == null) { continue; }
                string key = row.Cells[0].Value.ToString();
                if(key.Length == 0) { continue; }
                // The first row with a given key wins, and later duplicate rows are skipped
                // entirely. The check runs after the key is remapped, so a row with the remapped
                // name and a row that maps onto it count as duplicates.
                if(key == StringTable.GetString(384434)) {
                    key = StringTable.GetString(7438);
                }
                // This check is what keeps the Add calls below from throwing ArgumentException on
                // a duplicate key; all three tables rely on it.
                if(this.columnOneTable.ContainsKey(key)) { continue; }
                // An empty or null second cell falls back to a default text from StringTable
                // rather than an empty string.
                string value = StringTable.GetString(7388);
                if(row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0) {
                    value = row.Cells[1].Value.ToString();
                }
                this.columnOneTable.Add(key, value);
                // The third column defaults to an empty string, so columnTwoTable gets an entry
                // for every accepted row.
                string value2 = "";
                if(row.Cells[2].Value != null && row.Cells[2].Value.ToString().Length > 0) {
                    value2 = row.Cells[2].Value.ToString();
                }
                this.columnTwoTable.Add(key, value2);
                // The fourth column is read only when the grid has more than three columns; an
                // empty or null fourth cell just leaves the key out of columnThreeTable.
                if(this.tablesGrid.Columns.Count > 3) {
                    if(row.Cells[3].Value == null) { continue; }
                    if(row.Cells[3].Value.ToString().Length <= 0) { continue; }
                    string value3 = row.Cells[3].Value.ToString();
                    this.columnThreeTable.Add(key, value3);
                }
            }
        }

        /// <summary>
        /// Hands off to StartPrintJob and does nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartButton_Click(object c, EventArgs d)
        {
            this.StartPrintJob();
        }

        /// <summary>
        /// With no UserState only Value moves; with a UserState it is converted to an integer and
        /// becomes the new Maximum before Value is set. Example: ReportProgress(3, 10) gives a bar
        /// from 0 to 10 at 3, and a later ReportProgress(4) moves it to 4. A Value outside
        /// Minimum..Maximum makes ProgressBar throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BackgroundWorker_ProgressChanged(object c, ProgressChangedEventArgs d)
        {
            if(d.UserState == null) {
                this.progressBar.Value = d.ProgressPercentage;
                return;
            }
            // Maximum is set before Value so the new range is in place when the value is written;
            // Convert.ToInt32 throws FormatException for a string that is not a number.
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = Convert.ToInt32(d.UserState);
            this.progressBar.Value = d.ProgressPercentage;
        }

        /// <summary>
        /// Passes each of the six header and footer texts through ResolveHeaderText with the
        /// document and writes the result into the page setup, then sets typeface and point size on
        /// the header and footer text formats. Nothing happens when useHeaderFooter is false, and a
        /// slot with empty text is never written, so it keeps its earlier value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyHeaderFooter(PageSetup c, ModelDoc2 d)
        {
            if(!this.useHeaderFooter) { return; }
            if(this.leftHeaderText.Length > 0) {
                c.LeftHeader = this.ResolveHeaderText(this.leftHeaderText, d);
            }
            if(this.rightHeaderText.Length > 0) {
                c.RightHeader = this.ResolveHeaderText(this.rightHeaderText, d);
            }
            if(this.centerHeaderText.Length > 0) {
                c.CenterHeader = this.ResolveHeaderText(this.centerHeaderText, d);
            }
            // The font is applied only when at least one header slot is set. It is skipped when
            // headerFooterFont is null, which the font handler sets on a cancelled dialog.
            if(this.headerFooterFont != null && (this.leftHeaderText.Length > 0 || this.rightHeaderText.Length > 0 || this.centerHeaderText.Length > 0)) {
                ((TextFormat)c.HeaderTextFormat).TypeFaceName = this.headerFooterFont.Name;
                ((TextFormat)c.HeaderTextFormat).CharHeightInPts = Convert.ToInt16(this.headerFooterFont.SizeInPoints);
            }
            // Footer slots follow the same rule as the header slots: only non-empty texts are
            // resolved and written.
            if(this.leftFooterText.Length > 0) {
                c.LeftFooter = this.ResolveHeaderText(this.leftFooterText, d);
            }
            if(this.rightFooterText.Length > 0) {
                c.RightFooter = this.ResolveHeaderText(this.rightFooterText, d);
            }
            if(this.centerFooterText.Length > 0) {
                c.CenterFooter = this.ResolveHeaderText(this.centerFooterText, d);
            }
            Factories.ObjectFactory.Y2H9wqJkYt();
            // The footer font is written only when a font is set and at least one footer slot has
            // text. Convert.ToInt16 rounds the point size to the nearest whole number with halves
            // going to the even neighbour, so 10.5 becomes 10 and 11.5 becomes 12.
            if(this.headerFooterFont != null && (this.leftFooterText.Length > 0 || this.rightFooterText.Length > 0 || this.centerFooterText.Length > 0)) {
                ((TextFormat)c.FooterTextFormat).TypeFaceName = this.headerFooterFont.Name;
                ((TextFormat)c.FooterTextFormat).CharHeightInPts = Convert.ToInt16(this.headerFooterFont.SizeInPoints);
            }
        }

        /// <summary>
        /// Does nothing while suppressEvents is true; otherwise shows a FontDialog and, on OK,
        /// gives the link label the chosen font and a caption made of the font name, a separator
        /// from StringTable and the size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FontLinkLabel_LinkClicked(object c, LinkLabelLinkClickedEventArgs d)
        {
            if(this.suppressEvents) {
                return;
            }
            FontDialog fontDialog = new FontDialog();
            if(fontDialog.ShowDialog() == DialogResult.OK) {
                this.fontLinkLabel.Font = fontDialog.Font;
                // Size.ToString uses the current culture, so a size of 10.5 shows as 10,5 under a
                // culture that writes decimals with a comma.
                this.fontLinkLabel.Text = fontDialog.Font.Name + StringTable.GetString(116362) + fontDialog.Font.Size.ToString();
                return;
            }
            // Cancelling the dialog clears both the stored font and the label text. The header and
            // footer code skips the font when headerFooterFont is null, so a cancel followed by
            // a print with header or footer text keeps the document's own font.
            this.headerFooterFont = null;
            this.fontLinkLabel.Text = "";
        }
        #endregion

        #region dispose
        /// <summary>
        /// Releases the components container only when called with disposing true, then lets the
        /// base Form dispose itself; a call with false runs only the base part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            if(c) {
                if(this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(c);
        }
        #endregion
    }
}
