/*
 * Runs a Windows Forms print-setup dialog that links printer choice, a settings grid and header
 * and footer text to SolidWorks page setup. The constructor loads display strings by numeric id,
 * snapshots flags from Factories.SettingsStore2, builds the controls, then fills the printer list
 * with installed printers or, if there are none, with print queues. Handlers pick a printer or a
 * font through common dialogs, mark grid edits in the grid's Tag, and reload or apply settings,
 * while isLoading silences the grid and font handlers. ReadGridValues turns rows into three
 * Hashtables keyed by the first column, and ApplyHeaderFooter writes non-empty header and footer
 * parts to a PageSetup.
 */
namespace PrintSetup
{
    internal partial class PrintSetupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each textNN field holds the object LookupString returned for one numeric id, read once
        /// in the constructor. The fields are typed object, so code that needs the text must cast
        /// it to string.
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
        /// <summary>
        /// While true, OnGridCellValueChanged and OnFontLinkClicked return at once. Value changes
        /// made while the controls are being filled therefore do not count as user edits and do not
        /// open the font dialog.
        /// </summary>
        private bool isLoading;
        private object text27;
        private int defaultLimit;
        private object state1;
        private object state2;
        private object state3;
        private object text28;
        private object text29;
        private object text30;
        private object text31;
        private object text32;
        private object text33;
        private object text34;
        private object text35;
        /// <summary>
        /// Text copies of settings-store flags, made with bool.ToString and so holding "True" or
        /// "False". activeDocument, autoAddAuthorName and autoAddAuthorValue are the exception:
        /// they keep whatever object the store returns, unconverted.
        /// </summary>
        private object printToFileText;
        private object autoAddAuthorText;
        private object afterUpdateText;
        private object activeDocument;
        private object rebuildNeededText;
        private object autoAddAuthorName;
        private object autoAddAuthorValue;
        private object sheetSettingText;
        private object previewText;
        private object draftModeText;
        private object singleSheetText;
        /// <summary>
        /// Bool snapshots of the same store flags, plus landscape, colorPrint and fitToPage, which
        /// have no text copy. Being value copies, they keep the state from construction time and do
        /// not follow later changes in the store.
        /// </summary>
        private bool printToFile;
        private bool autoAddAuthor;
        private bool afterUpdate;
        private bool landscape;
        private bool rebuildNeeded;
        private bool colorPrint;
        private bool fitToPage;
        private bool sheetSetting;
        private bool preview;
        private bool draftMode;
        private bool singleSheet;
        /// <summary>
        /// Read from AppContextLib.AppContext in the constructor. The version code and the value
        /// from GetSettingCount are kept as strings, so they keep the values seen at construction.
        /// </summary>
        private object primarySetting;
        private object secondarySetting;
        private object settingVersionText;
        private object settingCountText;
        /// <summary>
        /// Fixed integers set in the constructor. presetValue2 and presetValue6 receive the same
        /// value.
        /// </summary>
        private int presetValue1;
        private int presetValue2;
        private int presetValue3;
        private int presetValue4;
        private int presetValue5;
        private int presetValue6;
        private int presetValue7;
        private int presetValue8;
        private int presetValue9;
        private int presetValue10;
        private int presetValue11;
        /// <summary>
        /// A DrawingSheetReader created with each form. It is the type that the GetPaperSizeName
        /// helper casts its reader argument to.
        /// </summary>
        private object sheetReader;
        private object emptyText1;
        private object emptyText2;
        private bool flag1;
        private System.Collections.Generic.List<string> itemList;
        private bool defaultFlag1;
        private int index1;
        private int index2;
        private bool flag2;
        private bool flag3;
        /// <summary>
        /// Filled by ReadGridValues, each keyed by a row's first-column text. columnOneValues takes
        /// the second grid column, columnTwoValues the third and columnThreeValues the fourth. They
        /// are typed object, so readers go through helpers such as GetTableValue, which cast them
        /// back to Hashtable.
        /// </summary>
        private object columnTwoValues;
        private object columnOneValues;
        private object columnThreeValues;
        /// <summary>
        /// When false, ApplyHeaderFooter returns before touching the page setup.
        /// </summary>
        private bool useHeaderFooter;
        /// <summary>
        /// Font for header and footer text. ApplyHeaderFooter reads its name and point size
        /// whenever any header or footer part is non-empty, so it must be non-null then.
        /// OnFontLinkClicked sets it to null when the font dialog is cancelled.
        /// </summary>
        private object headerFooterFont;
        /// <summary>
        /// The six header and footer texts start as empty strings. ApplyHeaderFooter treats an
        /// empty part as leaving that slot alone. A null part would throw, because GetStringLength
        /// casts the value and reads its Length.
        /// </summary>
        private object leftHeader;
        private object centerHeader;
        private object rightHeader;
        private object leftFooter;
        private object centerFooter;
        private object rightFooter;
        /// <summary>
        /// Construction defaults: one copy, and defaultFlag1 and defaultFlag2 both start true.
        /// </summary>
        private int defaultCopies;
        private bool defaultFlag2;
        private object text36;
        private object text37;
        private bool flag4;
        private object emptyText3;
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
        /// <summary>
        /// Container for designer-created components. Dispose releases it together with the form
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tooltip provider. SetToolTip attaches text to individual controls through it.
        /// </summary>
        private System.Windows.Forms.ToolTip component1;
        private object component2;
        /// <summary>
        /// The constructor appends enumerated printer names here. OnSelectPrinterClick overwrites
        /// its Text with the printer the user confirms in the print dialog.
        /// </summary>
        private System.Windows.Forms.ComboBox comboPrinter;
        /// <summary>
        /// OnSelectPrinterClick reads this button's Tag as a toggle. Null means the next dialog
        /// uses the extended style; non-null means it uses the default style.
        /// </summary>
        private System.Windows.Forms.Button buttonSelectPrinter;
        private System.Windows.Forms.TabControl control01;
        private System.Windows.Forms.CheckBox option14;
        private System.Windows.Forms.TabPage control02;
        private System.Windows.Forms.TabPage control03;
        private System.Windows.Forms.TabPage control04;
        private System.Windows.Forms.Button control05;
        private System.Windows.Forms.CheckBox option11;
        /// <summary>
        /// Its Tag becomes the boxed integer 1 after a user cell edit outside loading, which marks
        /// the grid as edited. ReadGridValues walks its rows and counts its columns.
        /// </summary>
        private System.Windows.Forms.DataGridView gridSettings;
        private System.Windows.Forms.Button control06;
        private System.Windows.Forms.Button control07;
        private System.Windows.Forms.MenuStrip control08;
        private System.Windows.Forms.ToolStripMenuItem control09;
        private object control10;
        private object control11;
        private System.Windows.Forms.CheckBox option23;
        private System.Windows.Forms.CheckBox option25;
        private System.Windows.Forms.CheckBox option24;
        private object control12;
        private System.Windows.Forms.ComboBox option22;
        private System.Windows.Forms.ComboBox option21;
        private System.Windows.Forms.TextBox option06;
        private System.Windows.Forms.TextBox option01;
        private System.Windows.Forms.TextBox option02;
        private System.Windows.Forms.TextBox option03;
        private System.Windows.Forms.TextBox option04;
        private System.Windows.Forms.TextBox option05;
        private object control13;
        private System.Windows.Forms.CheckBox option16;
        private System.Windows.Forms.TextBox option15;
        private System.Windows.Forms.RadioButton option09;
        private System.Windows.Forms.CheckBox option10;
        private System.Windows.Forms.RadioButton option08;
        private object control14;
        private System.Windows.Forms.NumericUpDown option12;
        private object control15;
        private object control16;
        private System.Windows.Forms.CheckBox option18;
        private object control17;
        /// <summary>
        /// Shows the chosen header and footer font as its own Font and as a caption of name and
        /// size. Clicking it opens the font dialog.
        /// </summary>
        private System.Windows.Forms.LinkLabel labelFont;
        private System.Windows.Forms.CheckBox option19;
        private object control18;
        private object control19;
        private System.Windows.Forms.NumericUpDown option13;
        private System.Windows.Forms.CheckBox option07;
        private System.Windows.Forms.CheckBox option17;
        private System.Windows.Forms.CheckBox option27;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private System.Windows.Forms.RadioButton option29;
        private System.Windows.Forms.RadioButton option28;
        private object control26;
        private object control27;
        private object control28;
        private object control29;

        /// <summary>
        /// Builds the form in a fixed order. Strings and setting snapshots come first, then form
        /// defaults and the designer controls, and only then the printer list, because comboPrinter
        /// exists only after InitializeComponent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal PrintSetupForm()
        {
            // LaunchHelp forwards to Bootstrap4.EntryStub.DoNothing. It is the first step, before
            // any field is assigned.
            LaunchHelp();
            // Each text field takes the object LookupString returns for its id, in assignment
            // order. A wrong id would show the wrong text wherever that field is used later.
            text01 = LookupString(369416);
            text02 = LookupString(369508);
            text03 = LookupString(369728);
            text04 = LookupString(369948);
            text05 = LookupString(370232);
            text06 = LookupString(370476);
            text07 = LookupString(370528);
            text08 = LookupString(370580);
            text09 = LookupString(370632);
            text10 = LookupString(370684);
            text11 = LookupString(370736);
            text12 = LookupString(370788);
            text13 = LookupString(258900);
            text14 = LookupString(67082);
            text15 = LookupString(370880);
            text16 = LookupString(370932);
            text17 = LookupString(370984);
            text18 = LookupString(371052);
            text19 = LookupString(143302);
            text20 = LookupString(371168);
            text21 = LookupString(371236);
            text22 = LookupString(371288);
            text23 = LookupString(371340);
            text24 = LookupString(371520);
            text25 = LookupString(371612);
            text26 = LookupString(152068);
            text27 = LookupString(372064);
            defaultLimit = 3;
            text28 = LookupString(31776);
            text29 = LookupString(31790);
            text30 = LookupString(31804);
            text31 = LookupString(31818);
            text32 = LookupString(31832);
            text33 = LookupString(31846);
            text34 = LookupString(31860);
            text35 = LookupString(31874);
            // Each of these flags is read from the store twice: once here as text and once below
            // as a bool. The two reads happen at different moments, so a store value that changes
            // between them would leave the text and the bool disagreeing.
            printToFileText = IsPrintToFileEnabled().ToString();
            autoAddAuthorText = IsAutoAddAuthor().ToString();
            afterUpdateText = IsAfterUpdateEnabled().ToString();
            // activeDocument keeps the store's object exactly as returned, with no conversion or
            // null check.
            activeDocument = GetActiveDocument();
            rebuildNeededText = IsRebuildNeeded().ToString();
            autoAddAuthorName = GetAutoAddAuthorName();
            autoAddAuthorValue = GetAutoAddAuthorValue();
            sheetSettingText = IsSheetSettingEnabled().ToString();
            previewText = IsPreviewEnabled().ToString();
            draftModeText = IsDraftMode().ToString();
            singleSheetText = IsSingleSheet().ToString();
            // Bool reads of the same store members. Landscape, colorPrint and fitToPage are read
            // only here, as bools.
            printToFile = IsPrintToFileEnabled();
            autoAddAuthor = IsAutoAddAuthor();
            afterUpdate = IsAfterUpdateEnabled();
            landscape = IsLandscape();
            rebuildNeeded = IsRebuildNeeded();
            colorPrint = IsColorPrint();
            fitToPage = IsFitToPage();
            sheetSetting = IsSheetSettingEnabled();
            preview = IsPreviewEnabled();
            draftMode = IsDraftMode();
            singleSheet = IsSingleSheet();
            // The version code and the GetSettingCount result become strings immediately, so these
            // fields do not change if AppContext changes later.
            primarySetting = AppContextLib.AppContext.PrimarySetting;
            secondarySetting = AppContextLib.AppContext.SecondarySetting;
            settingVersionText = AppContextLib.AppContext.VersionCode.ToString();
            // GetSettingCount returns AppContext.GetDisplayMode(), so settingCountText holds that
            // mode value as text.
            settingCountText = GetSettingCount().ToString();
            presetValue1 = 10;
            presetValue2 = 20;
            presetValue3 = 11;
            presetValue4 = 12;
            presetValue5 = 13;
            presetValue6 = 20;
            presetValue7 = 30;
            presetValue8 = 31;
            presetValue9 = 50;
            presetValue10 = 60;
            presetValue11 = 70;
            // One reader is created per form instance and is never shared between forms.
            sheetReader = new DrawingExport2.DrawingSheetReader();
            // These fields start as empty strings rather than null. String helpers that cast and
            // read Length, or call instance methods, can then run on them without a null check.
            emptyText1 = "";
            emptyText2 = "";
            defaultFlag1 = true;
            leftHeader = "";
            centerHeader = "";
            rightHeader = "";
            leftFooter = "";
            centerFooter = "";
            rightFooter = "";
            defaultCopies = 1;
            defaultFlag2 = true;
            // A second block of looked-up strings. It also loads before ApplyFormDefaults and
            // InitializeComponent, so handlers wired during control creation can already see these
            // texts.
            text36 = LookupString(372092);
            text37 = LookupString(372100);
            emptyText3 = "";
            text38 = LookupString(372112);
            text39 = LookupString(286174);
            text40 = LookupString(372180);
            text41 = LookupString(372272);
            text42 = LookupString(372324);
            text43 = LookupString(372376);
            text44 = LookupString(372428);
            text45 = LookupString(372480);
            text46 = LookupString(372532);
            text47 = LookupString(372584);
            text48 = LookupString(372652);
            text49 = LookupString(372744);
            text50 = LookupString(372812);
            text51 = LookupString(372864);
            text52 = LookupString(372932);
            text53 = LookupString(372984);
            text54 = LookupString(220186);
            text55 = LookupString(373164);
            text56 = LookupString(373296);
            text57 = LookupString(373412);
            text58 = LookupString(373464);
            text59 = LookupString(220066);
            text60 = LookupString(373516);
            text61 = LookupString(373608);
            text62 = LookupString(373660);
            text63 = LookupString(373712);
            text64 = LookupString(373804);
            text65 = LookupString(373896);
            text66 = LookupString(373964);
            text67 = LookupString(374032);
            text68 = LookupString(374100);
            text69 = LookupString(374192);
            text70 = LookupString(189080);
            text71 = LookupString(374244);
            text72 = LookupString(374272);
            text73 = LookupString(374324);
            text74 = LookupString(374376);
            text75 = LookupString(374444);
            text76 = LookupString(374512);
            text77 = LookupString(374604);
            text78 = LookupString(374672);
            text79 = LookupString(374724);
            text80 = LookupString(374776);
            text81 = LookupString(374828);
            // ApplyFormDefaults receives the form before InitializeComponent runs. The designer
            // code that follows can therefore override anything it sets on the form itself.
            ApplyFormDefaults(this);
            // Creates the controls. Every control field, comboPrinter included, is null until this
            // call returns.
            InitializeComponent();

            // Printers are appended after InitializeComponent, so they follow any items the
            // designer code already placed in the combo box.
            PrinterEnumeration.PrinterCatalog printerHelper = new PrinterEnumeration.PrinterCatalog();
            System.Collections.Generic.List<string> printerNames = printerHelper.GetInstalledPrinters();
            // Only when GetInstalledPrinters yields zero names is the list replaced by
            // GetPrintQueues. If both are empty, nothing is added. GetListCount casts to
            // List<string>, so a null result would throw NullReferenceException here.
            if (GetListCount(printerNames) == 0)
                printerNames = printerHelper.GetPrintQueues();
            // Names are added in list order. A name that appears twice becomes two items, because
            // ComboBox accepts duplicates.
            foreach (string printerName in printerNames)
                AddComboItem(GetComboItems(comboPrinter), printerName);
        }

        /// <summary>
        /// Reloads settings first, then runs OnSettingChanged with a null sender and null event
        /// args, so that handler must not depend on either. The reload must finish first so the
        /// change handler sees the reloaded values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReloadClick(object sender, System.EventArgs e)
        {
            ReloadSettings();
            OnSettingChanged(null, null);
        }

        /// <summary>
        /// Returns a new 30-element array on every get, so callers may keep or modify it without
        /// affecting later reads. Index 0 is the printer combo box, indexes 1 to 19 are option01 to
        /// option19 in order, index 20 is the font link label, and 21 to 29 are further options.
        /// The elements are of different control types, so a consumer must test each element's type
        /// before casting it.
        /// </summary>
        private object[] SettingControls
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                object[] controls = new object[30];
                controls[0] = comboPrinter;
                controls[1] = option01;
                controls[2] = option02;
                controls[3] = option03;
                controls[4] = option04;
                controls[5] = option05;
                controls[6] = option06;
                controls[7] = option07;
                controls[8] = option08;
                controls[9] = option09;
                controls[10] = option10;
                controls[11] = option11;
                controls[12] = option12;
                controls[13] = option13;
                controls[14] = option14;
                controls[15] = option15;
                controls[16] = option16;
                controls[17] = option17;
                controls[18] = option18;
                controls[19] = option19;
                controls[20] = labelFont;
                controls[21] = option21;
                controls[22] = option22;
                controls[23] = option23;
                controls[24] = option24;
                controls[25] = option25;
                controls[26] = option23;
                controls[27] = option27;
                controls[28] = option28;
                controls[29] = option29;
                return controls;
            }
        }

        /// <summary>
        /// Appends a looked-up suffix to the value of
        /// Factories.SettingsStore2.GetDefaultSettings(). ConcatStrings casts both to string, and
        /// string.Concat treats null as empty, so a null base yields only the suffix. A base that
        /// is not a string throws InvalidCastException. No separator is inserted between the two
        /// parts.
        /// </summary>
        private string SettingsFilePath
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (string)ConcatStrings(GetDefaultSettings(), LookupString(374950));
            }
        }

        /// <summary>
        /// Opens a PrintDialog bound to PrinterCatalog.defaultDocument, with current page, print to
        /// file, selection, page ranges and network enabled. The chosen printer name is copied into
        /// comboPrinter only when the user confirms.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSelectPrinterClick(object sender, System.EventArgs e)
        {
            new PrinterEnumeration.PrinterCatalog();
            System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
            SetPrintDocument(printDialog, PrinterEnumeration.PrinterCatalog.defaultDocument);
            SetAllowCurrentPage(printDialog, true);
            SetAllowPrintToFile(printDialog, true);
            SetAllowSelection(printDialog, true);
            SetAllowSomePages(printDialog, true);
            SetShowNetwork(printDialog, true);
            // The button's Tag alternates the dialog style between clicks. On the first click Tag
            // is null, so UseEXDialog becomes true and Tag receives a looked-up string. On the
            // second click Tag is non-null, so Tag is cleared and UseEXDialog keeps its default of
            // false. A third click behaves like the first.
            if (GetControlTag(buttonSelectPrinter) != null)
            {
                SetControlTag(buttonSelectPrinter, null);
            }
            else
            {
                SetUseExDialog(printDialog, true);
                SetControlTag(buttonSelectPrinter, LookupString(2684));
            }
            // Cancel leaves comboPrinter unchanged. On OK the name comes from the dialog's
            // PrinterSettings. Because a document is bound, that is the document's own
            // PrinterSettings object, so the choice is also written into defaultDocument.
            if (ShowCommonDialog(printDialog) == System.Windows.Forms.DialogResult.OK)
                SetControlText(comboPrinter, GetPrinterName(GetPrinterSettings(printDialog)));
        }

        /// <summary>
        /// Marks the grid as edited by storing the boxed integer 1 in its Tag. CellValueChanged
        /// also fires for values set from code, so the isLoading check stops rows filled during
        /// loading from setting the mark. The mark is not cleared here; it stays until other code
        /// changes Tag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGridCellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (isLoading)
                return;
            SetControlTag(gridSettings, 1);
        }

        /// <summary>
        /// Opens the clicked menu item's drop-down on a plain click. The sender is cast with as, so
        /// a sender that is not a ToolStripMenuItem becomes null, and ShowMenuDropDown then throws
        /// NullReferenceException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMenuButtonClick(object sender, System.EventArgs e)
        {
            ShowMenuDropDown(sender as System.Windows.Forms.ToolStripMenuItem);
        }

        /// <summary>
        /// Rebuilds all three tables from new Hashtables on every call, so values from rows deleted
        /// since the last call do not linger. Rows are read in grid order, and a row counts only if
        /// its first cell has non-empty text. Example with three columns: rows (K1, empty, b), (K1,
        /// c, d) and (K2, e, empty) give columnOneValues K1 = default text and K2 = e,
        /// columnTwoValues K1 = b and K2 = empty string, and an empty columnThreeValues.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadGridValues()
        {
            string key, firstValue, secondValue, thirdValue;
            columnOneValues = new System.Collections.Hashtable();
            columnTwoValues = new System.Collections.Hashtable();
            columnThreeValues = new System.Collections.Hashtable();
            // The enumerator is driven by hand. The finally block below disposes it the way
            // foreach would, and only if it implements IDisposable, even when a cast or a table
            // Add throws partway through.
            System.Collections.IEnumerator rows = (System.Collections.IEnumerator)GetRowEnumerator(GetGridRows(gridSettings));
            try
            {
                while (MoveNext(rows))
                {
                    System.Windows.Forms.DataGridViewRow row = (System.Windows.Forms.DataGridViewRow)GetCurrent(rows);
                    // Null rows are skipped. So are rows whose first cell has no value, such as an
                    // untouched new-row placeholder at the end of the grid.
                    if (row == null)
                        continue;
                    object cells = GetRowCells(row);
                    if (GetCellValue(GetCell(cells, 0)) == null)
                        continue;
                    // The key is the cell value's ToString(), so a number in the first column is
                    // keyed by its text form. A value whose text is empty is dropped on the next
                    // check.
                    key = GetCellValue(GetCell(cells, 0)).ToString();
                    if (GetStringLength(key) == 0)
                        continue;
                    // One looked-up name is replaced by another looked-up name before the
                    // duplicate check, so a row using either name maps to the same key.
                    if (IsSameString(key, LookupString(374992)))
                        key = (string)LookupString(71174);
                    // For a repeated key the first row wins. Later rows with the same key, after
                    // the substitution above, are skipped whole, because Hashtable.Add would throw
                    // on a duplicate. Keys are case-sensitive, so "A" and "a" are kept apart.
                    if (HasTableKey(columnOneValues, key))
                        continue;

                    // The second grid column falls back to a looked-up default text when its cell
                    // is null or empty, so columnOneValues gets an entry for every stored key.
                    firstValue = (string)LookupString(374910);
                    if (GetCellValue(GetCell(cells, 1)) != null && GetStringLength(GetCellValue(GetCell(cells, 1)).ToString()) > 0)
                        firstValue = GetCellValue(GetCell(cells, 1)).ToString();
                    AddTableEntry(columnOneValues, key, firstValue);

                    // The third grid column falls back to an empty string under the same
                    // condition, so columnTwoValues also gets an entry for every stored key.
                    secondValue = "";
                    if (GetCellValue(GetCell(cells, 2)) != null && GetStringLength(GetCellValue(GetCell(cells, 2)).ToString()) > 0)
                        secondValue = GetCellValue(GetCell(cells, 2)).ToString();
                    AddTableEntry(columnTwoValues, key, secondValue);

                    // Indexes 1 and 2 above are read without a column check, so the grid needs at
                    // least three columns. Index 3 is read only when there are more than three;
                    // otherwise GetCell would throw ArgumentOutOfRangeException. columnThreeValues
                    // gets an entry only for non-empty fourth cells, so looking up a key there can
                    // return null even when the other tables hold it.
                    if (GetCollectionCount(GetGridColumns(gridSettings)) <= 3)
                        continue;
                    if (GetCellValue(GetCell(cells, 3)) == null)
                        continue;
                    if (GetStringLength(GetCellValue(GetCell(cells, 3)).ToString()) <= 0)
                        continue;
                    thirdValue = GetCellValue(GetCell(cells, 3)).ToString();
                    AddTableEntry(columnThreeValues, key, thirdValue);
                }
            }
            finally
            {
                System.IDisposable disposable = (object)rows as System.IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        /// <summary>
        /// Forwards to ApplySettings without checking isLoading or the grid's edit mark in Tag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnApplyClick(object sender, System.EventArgs e)
        {
            ApplySettings();
        }

        /// <summary>
        /// Copies the six header and footer fields onto a SolidWorks PageSetup, passing each
        /// through ResolveFieldText with the given document first. An empty part is not written, so
        /// the page setup keeps its existing value in that slot; an empty field cannot clear a
        /// header. Example: leftHeader "A" with the other five parts empty sets only LeftHeader and
        /// the header font, and leaves the footers and footer font unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyHeaderFooter(SolidWorks.Interop.sldworks.PageSetup pageSetup, SolidWorks.Interop.sldworks.ModelDoc2 document)
        {
            if (!useHeaderFooter)
                return;
            // Header parts are written left, right, then center. Each field is cast to string and
            // measured, so a null field would throw before anything is written.
            if (GetStringLength(leftHeader) > 0)
                pageSetup.LeftHeader = ResolveFieldText((string)leftHeader, document);
            if (GetStringLength(rightHeader) > 0)
                pageSetup.RightHeader = ResolveFieldText((string)rightHeader, document);
            if (GetStringLength(centerHeader) > 0)
                pageSetup.CenterHeader = ResolveFieldText((string)centerHeader, document);
            // The header font is applied only if at least one header part is non-empty, so with
            // all three empty, headerFooterFont is not read and may be null. Its point size goes
            // through Convert.ToInt16, which rounds half to even: 10.5 pt becomes 10 and 11.5 pt
            // becomes 12. Sizes above 32767 throw OverflowException.
            if (GetStringLength(leftHeader) > 0 || GetStringLength(rightHeader) > 0 || GetStringLength(centerHeader) > 0)
            {
                ((SolidWorks.Interop.sldworks.ITextFormat)pageSetup.HeaderTextFormat).TypeFaceName = (string)GetFontName(headerFooterFont);
                ((SolidWorks.Interop.sldworks.ITextFormat)pageSetup.HeaderTextFormat).CharHeightInPts = ToInt16(GetFontSizeInPoints(headerFooterFont));
            }
            if (GetStringLength(leftFooter) > 0)
                pageSetup.LeftFooter = ResolveFieldText((string)leftFooter, document);
            if (GetStringLength(rightFooter) > 0)
                pageSetup.RightFooter = ResolveFieldText((string)rightFooter, document);
            if (GetStringLength(centerFooter) > 0)
                pageSetup.CenterFooter = ResolveFieldText((string)centerFooter, document);
            // The result of this call is discarded. It returns
            // UpdateCheck.UpdateChecker.CheckForUpdate() and runs whenever useHeaderFooter is
            // true, whichever parts are set.
            GetPageSetupHandle();
            // The footer font follows the same rule as the header font. It is set only if a footer
            // part is non-empty, and it uses the same font and the same rounding of the point
            // size.
            if (GetStringLength(leftFooter) > 0 || GetStringLength(rightFooter) > 0 || GetStringLength(centerFooter) > 0)
            {
                ((SolidWorks.Interop.sldworks.ITextFormat)pageSetup.FooterTextFormat).TypeFaceName = (string)GetFontName(headerFooterFont);
                ((SolidWorks.Interop.sldworks.ITextFormat)pageSetup.FooterTextFormat).CharHeightInPts = ToInt16(GetFontSizeInPoints(headerFooterFont));
            }
        }

        /// <summary>
        /// Opens a FontDialog for the header and footer font. A click while isLoading is set is
        /// ignored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFontLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (isLoading)
                return;
            System.Windows.Forms.FontDialog fontDialog = new System.Windows.Forms.FontDialog();
            // On OK the link label takes the dialog's font and a caption made of the font name, a
            // looked-up string and Font.Size. string.Concat formats the float in the current
            // culture, so a size of 9.75 appears as 9,75 where the decimal separator is a comma.
            // The caption uses Size, in the font's own unit, while ApplyHeaderFooter uses
            // SizeInPoints; the two agree only for point-based fonts.
            if (ShowCommonDialog(fontDialog) == System.Windows.Forms.DialogResult.OK)
            {
                SetControlFont(labelFont, GetDialogFont(fontDialog));
                SetControlText(labelFont, ConcatThree(GetFontName(GetDialogFont(fontDialog)), LookupString(8978), GetFontSize(GetDialogFont(fontDialog))));
            }
            else
            {
                // Cancelling clears both headerFooterFont and the caption, so the previous choice
                // is dropped rather than kept. After that, ApplyHeaderFooter must not run with
                // non-empty header or footer text until a font is set again.
                headerFooterFont = null;
                SetControlText(labelFont, "");
            }
        }

        /// <summary>
        /// The object that GetFormByIndex returns through ShowHelpTopic is ignored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnHelpClick(object sender, System.EventArgs e)
        {
            ShowHelpTopic(64);
        }

        /// <summary>
        /// Standard dispose pattern. The components container is disposed only on an explicit
        /// Dispose, where disposing is true, and base.Dispose runs in every case so the form
        /// releases its own resources after its components.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                DisposeObject(components);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// Startup5.StaticInitializer.Initialize therefore runs before the constructor and before
        /// any helper below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PrintSetupForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// From here on, each static helper wraps a single call. Most take object parameters and
        /// cast them, so an argument of the wrong type fails with InvalidCastException at run time,
        /// not at compile time. LaunchHelp forwards to Bootstrap4.EntryStub.DoNothing and is the
        /// constructor's first call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LaunchHelp()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        /// <summary>
        /// Returns the resource lookup result as object. Callers that need text cast it to string;
        /// that cast throws InvalidCastException for a non-string result and lets null through.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// This helper and the ones after it up to IsFitToPage read Factories.SettingsStore2 on
        /// every call, with no caching. The constructor calls several of them twice, once for a
        /// text copy and once for a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPrintToFileEnabled()
        {
            return Factories.SettingsStore2.IsPrintToFileEnabled();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAutoAddAuthor()
        {
            return Factories.SettingsStore2.IsAutoAddAuthor();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAfterUpdateEnabled()
        {
            // Reads the store's bAfterUpdate member directly instead of calling a method.
            return Factories.SettingsStore2.bAfterUpdate;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument()
        {
            return Factories.SettingsStore2.GetActiveDocument();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRebuildNeeded()
        {
            return Factories.SettingsStore2.IsRebuildNeeded();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorName()
        {
            // Returns the store's bAutoAddAuthorPPTName member unconverted, as object. The next
            // helper does the same for bAutoAddAuthorPPTValue.
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorValue()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetSettingEnabled()
        {
            return Factories.SettingsStore2.IsSheetSettingEnabled();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPreviewEnabled()
        {
            return Factories.SettingsStore2.IsPreviewEnabled();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDraftMode()
        {
            return Factories.SettingsStore2.IsDraftMode();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSingleSheet()
        {
            return Factories.SettingsStore2.IsSingleSheet();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLandscape()
        {
            return Factories.SettingsStore2.IsLandscape();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsColorPrint()
        {
            return Factories.SettingsStore2.IsColorPrint();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFitToPage()
        {
            return Factories.SettingsStore2.IsFitToPage();
        }

        /// <summary>
        /// Returns AppContext.GetDisplayMode(). The constructor stores this result as text in
        /// settingCountText.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSettingCount()
        {
            return AppContextLib.AppContext.GetDisplayMode();
        }

        /// <summary>
        /// Casts the argument to List&lt;string&gt;. A null argument throws NullReferenceException
        /// on Count, and a list of another element type throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object target)
        {
            return ((System.Windows.Forms.ComboBox)target).Items;
        }

        /// <summary>
        /// Returns the new item's index. ComboBox.ObjectCollection.Add throws ArgumentNullException
        /// for a null item, so a null printer name would stop the constructor's fill loop.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item)
        {
            return ((System.Windows.Forms.ComboBox.ObjectCollection)items).Add(item);
        }

        /// <summary>
        /// Constant results returned through a method call: true here and false in AlwaysFalse.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Forwards to SettingsStore.SettingsManager.CountMatchingItems with both arguments
        /// unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountMatchingItems(object target, object value)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(target, value);
        }

        /// <summary>
        /// Reads Control.Text, which gives an empty string rather than null for a control with no
        /// text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object target)
        {
            return ((System.Windows.Forms.Control)target).Text;
        }

        /// <summary>
        /// Casts to string before reading Length. It throws NullReferenceException on null and
        /// InvalidCastException on a non-string, so ApplyHeaderFooter and ReadGridValues depend on
        /// their fields and ToString() results being non-null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Splits on any of the given characters. Adjacent separators yield empty entries, so
        /// "a,,b" split on ',' gives "a", "" and "b". A null or empty separator array splits on
        /// white space.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Convert.ToSingle parses in the current culture, returns 0 for null, and throws
        /// FormatException for text that is not a number. "1,5" reads as 1.5 where comma is the
        /// decimal separator, but as 15 where comma is a thousands separator.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ToSingle(object text)
        {
            return System.Convert.ToSingle((string)text);
        }

        /// <summary>
        /// Giving a control a Font also changes the font of child controls that have not set their
        /// own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object target, object font)
        {
            ((System.Windows.Forms.Control)target).Font = (System.Drawing.Font)font;
        }

        /// <summary>
        /// Returns the application settings singleton swtoolbar.Properties.Settings.Default as
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }


        /// <summary>
        /// Returns NumericUpDown.Value, which always lies between the control's Minimum and
        /// Maximum.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object target)
        {
            return ((System.Windows.Forms.NumericUpDown)target).Value;
        }

        /// <summary>
        /// Implicit int-to-decimal conversion, exact for every int value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(int value)
        {
            return value;
        }

        /// <summary>
        /// Math.Max on decimals. It can raise a value to a lower bound before SetNumericValue,
        /// whose setter rejects out-of-range values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal MaxDecimal(decimal first, decimal second)
        {
            return System.Math.Max(first, second);
        }

        /// <summary>
        /// The Value setter throws ArgumentOutOfRangeException for a value outside Minimum to
        /// Maximum, so the range must be set before the value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object target, decimal value)
        {
            ((System.Windows.Forms.NumericUpDown)target).Value = value;
        }

        /// <summary>
        /// Reads Exception.Message. The argument must be an Exception, or the cast throws.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        /// <summary>
        /// Both parts are cast to string, and string.Concat treats null as empty, so
        /// ConcatStrings(null, "x") returns "x".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Forwards to ErrorReporting.ErrorLogger.LogError. ReportError further down calls
        /// ErrorLogger.ShowError instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogError(object error)
        {
            ErrorReporting.ErrorLogger.LogError(error);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Add(object[]) creates one row from the values in column order and returns the new row's
        /// index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddGridRow(object rows, object values)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Add((object[])values);
        }

        /// <summary>
        /// FindForm returns null when the control is not placed on a form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object target)
        {
            return ((System.Windows.Forms.Control)target).FindForm();
        }

        /// <summary>
        /// Setting Parent moves the control into the parent's Controls collection, and null
        /// detaches it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetParent(object target, object parent)
        {
            ((System.Windows.Forms.Control)target).Parent = (System.Windows.Forms.Control)parent;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).Visible = value;
        }

        /// <summary>
        /// Increments a copy and returns it, so the caller's variable stays the same unless the
        /// result is assigned back. decimal.MaxValue overflows with OverflowException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal IncrementDecimal(decimal value)
        {
            return ++value;
        }

        /// <summary>
        /// Convert.ToInt16(decimal) rounds half to even, so 2.5 gives 2 and 3.5 gives 4. It throws
        /// OverflowException outside -32768 to 32767.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short DecimalToInt16(decimal value)
        {
            return System.Convert.ToInt16(value);
        }


        /// <summary>
        /// Forwards to SettingsStore.SettingsManager.MatchesControlValue and returns its bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MatchesControlValue(object target, object value)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(target, value);
        }

        /// <summary>
        /// Tag is an untyped slot. This form uses it on buttonSelectPrinter as the dialog-style
        /// toggle and on gridSettings as the edit mark.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object target)
        {
            return ((System.Windows.Forms.Control)target).Tag;
        }

        /// <summary>
        /// The == operator compares ordinally and case-sensitively and accepts nulls. Two nulls are
        /// equal, and null differs from the empty string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSameString(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Returns Factories.SettingsStore2.GetDefaultSettings() as object. SettingsFilePath casts
        /// it to string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultSettings()
        {
            return Factories.SettingsStore2.GetDefaultSettings();
        }

        /// <summary>
        /// A null document makes the dialog fall back to new PrinterSettings. A non-null document
        /// shares its own PrinterSettings object with the dialog.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPrintDocument(object dialog, object document)
        {
            ((System.Windows.Forms.PrintDialog)dialog).Document = (System.Drawing.Printing.PrintDocument)document;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowCurrentPage(object dialog, bool value)
        {
            ((System.Windows.Forms.PrintDialog)dialog).AllowCurrentPage = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowPrintToFile(object dialog, bool value)
        {
            ((System.Windows.Forms.PrintDialog)dialog).AllowPrintToFile = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowSelection(object dialog, bool value)
        {
            ((System.Windows.Forms.PrintDialog)dialog).AllowSelection = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowSomePages(object dialog, bool value)
        {
            ((System.Windows.Forms.PrintDialog)dialog).AllowSomePages = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowNetwork(object dialog, bool value)
        {
            ((System.Windows.Forms.PrintDialog)dialog).ShowNetwork = value;
        }

        /// <summary>
        /// UseEXDialog true shows the newer style of the Windows print dialog. OnSelectPrinterClick
        /// sets it only on every other click.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseExDialog(object dialog, bool value)
        {
            ((System.Windows.Forms.PrintDialog)dialog).UseEXDialog = value;
        }

        /// <summary>
        /// Assigning Tag replaces whatever value was there; OnSelectPrinterClick and
        /// OnGridCellValueChanged rely on this to toggle and mark.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Tag = value;
        }

        /// <summary>
        /// Shows the dialog modally on the calling thread and returns OK only when the user
        /// confirms.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowCommonDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        /// <summary>
        /// Returns the dialog's PrinterSettings, which is the bound document's object when a
        /// document is set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPrinterSettings(object dialog)
        {
            return ((System.Windows.Forms.PrintDialog)dialog).PrinterSettings;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPrinterName(object settings)
        {
            return ((System.Drawing.Printing.PrinterSettings)settings).PrinterName;
        }

        /// <summary>
        /// The text is cast to string. Values built by ConcatThree are strings, so they pass the
        /// cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object text)
        {
            ((System.Windows.Forms.Control)target).Text = (string)text;
        }

        /// <summary>
        /// ShowDropDown opens the item's drop-down without a click on the item. The argument must
        /// be a ToolStripDropDownItem.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowMenuDropDown(object item)
        {
            ((System.Windows.Forms.ToolStripDropDownItem)item).ShowDropDown();
        }

        /// <summary>
        /// Returns a non-generic enumerator. ReadGridValues calls MoveNext and reads Current
        /// through the helpers below, and MoveNext must return true before Current is read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowEnumerator(object collection)
        {
            return ((System.Collections.IEnumerable)collection).GetEnumerator();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Indexes cells by column position. An index at or beyond the column count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCell(object cells, int index)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Value is null for a cell that has never been given one, which is how ReadGridValues
        /// detects empty cells.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// ContainsKey compares keys with Equals, which for strings is ordinal and case-sensitive.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasTableKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException if the key is already present and
        /// ArgumentNullException if it is null. ReadGridValues therefore checks HasTableKey before
        /// adding.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Columns;
        }

        /// <summary>
        /// Casts to BaseCollection, which DataGridViewColumnCollection derives from. A collection
        /// with another base type fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).Count;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// IndexOf(string) is culture-sensitive. It returns -1 when the value is absent, 0 for an
        /// empty search string, and throws if either argument is null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// Checked is true for both the Checked and Indeterminate states, so an indeterminate box
        /// reads as checked here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object target)
        {
            return ((System.Windows.Forms.CheckBox)target).Checked;
        }


        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, so handlers run for changes
        /// made from code as well as by the user.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object target, bool value)
        {
            ((System.Windows.Forms.CheckBox)target).Checked = value;
        }

        /// <summary>
        /// Forwards to BinderServices.SolidWorksSessionManager.IsSolidWorksAvailable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSolidWorksAvailable()
        {
            return BinderServices.SolidWorksSessionManager.IsSolidWorksAvailable();
        }

        /// <summary>
        /// Forwards to ErrorReporting.ErrorLogger.ShowError, unlike LogError above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportError(object error)
        {
            ErrorReporting.ErrorLogger.ShowError(error);
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden
        /// or disabled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object target)
        {
            return ((System.Windows.Forms.Control)target).Focus();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object target)
        {
            return ((System.Windows.Forms.RadioButton)target).Checked;
        }

        /// <summary>
        /// Trim removes white space at both ends only; spaces inside the text remain.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// EndsWith(string) uses the current culture, and an empty value always matches.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        /// <summary>
        /// Forwards to ValueComparison.TextFileHelper.IsNumericText. StripTrailingMarks below
        /// forwards to the same helper class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNumericText(object text)
        {
            return ValueComparison.TextFileHelper.IsNumericText(text);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StripTrailingMarks(object text)
        {
            return ValueComparison.TextFileHelper.StripTrailingMarks(text);
        }

        /// <summary>
        /// Convert.ToInt32(string) returns 0 for null, accepts surrounding white space so " 42 "
        /// gives 42, throws FormatException for non-numeric text, and throws OverflowException
        /// beyond the int range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt32(object text)
        {
            return System.Convert.ToInt32((string)text);
        }

        /// <summary>
        /// Convert.ToInt32(decimal) rounds half to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DecimalToInt32(decimal value)
        {
            return System.Convert.ToInt32(value);
        }

        /// <summary>
        /// All three parts are cast to string first, and null parts count as empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }


        /// <summary>
        /// Font is an ambient property, so a control without its own font reports its parent's
        /// font.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object target)
        {
            return ((System.Windows.Forms.Control)target).Font;
        }

        /// <summary>
        /// Casts the kind and callback to ProgressDialog's nested ActionKind and ActionCallback
        /// types and starts the dialog with the exporter and button.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartProgress(object dialog, object exporter, object button, object kind, object callback)
        {
            ((AuthorPanelTools.ProgressDialog)dialog).Start((PptExport.SlideExporter)exporter, (System.Windows.Forms.Button)button, (AuthorPanelTools.ProgressDialog.ActionKind)kind, (AuthorPanelTools.ProgressDialog.ActionCallback)callback);
        }

        /// <summary>
        /// This helper and AppendToBody, AppendFifthColumn and WriteCellText forward text to
        /// PptExport.SlideExporter methods. A non-string text argument throws at the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AppendNewRow(object exporter, object text)
        {
            ((PptExport.SlideExporter)exporter).AppendNewRow((string)text);
        }

        /// <summary>
        /// Forwards to SolidWorksDocumentHelper.TryClassifyDocument and returns its int unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ClassifyDocumentResult(object document)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.TryClassifyDocument(document);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AppendToBody(object exporter, object text)
        {
            ((PptExport.SlideExporter)exporter).AppendToBody((string)text);
        }

        /// <summary>
        /// Forwards the application and path to SolidWorksDocumentHelper.GetDocumentByPath and
        /// returns its result as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindDocumentByPath(object application, object path)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(application, path);
        }

        /// <summary>
        /// EditRebuild3 rebuilds the model and returns its success flag. RedrawDocument below only
        /// repaints the graphics, without a rebuild.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RebuildDocument(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).EditRebuild3();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RedrawDocument(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).GraphicsRedraw2();
        }


        /// <summary>
        /// Used together with CreateConvertBinder for dynamic conversion: this turns a type token
        /// into a Type object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }


        /// <summary>
        /// Binder.Convert builds the call-site binder that converts a dynamic value to the given
        /// type, resolved as if from the given context type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type type, System.Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        /// <summary>
        /// Passes the paper-size code and the sheet width and height to the reader's
        /// GetPaperSizeName. The reader must be a DrawingSheetReader such as sheetReader.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPaperSizeName(object reader, int paperSize, double width, double height)
        {
            return ((DrawingExport2.DrawingSheetReader)reader).GetPaperSizeName(paperSize, width, height);
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AppendFifthColumn(object exporter, object text)
        {
            ((PptExport.SlideExporter)exporter).AppendFifthColumn((string)text);
        }

        /// <summary>
        /// string.Concat(string[]) treats null elements as empty and throws ArgumentNullException
        /// for a null array.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteCellText(object exporter, object first, object second, bool flag)
        {
            ((PptExport.SlideExporter)exporter).WriteCellText((string)first, (string)second, flag);
        }

        /// <summary>
        /// The Hashtable indexer returns null for a missing key instead of throwing. This matters
        /// for columnThreeValues, which can lack keys that columnOneValues holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableValue(object table, object key)
        {
            return ((System.Collections.Hashtable)table)[key];
        }

        /// <summary>
        /// Returns the PrintDocument's PrinterSettings, the same object a PrintDialog bound to that
        /// document edits.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentPrinterSettings(object document)
        {
            return ((System.Drawing.Printing.PrintDocument)document).PrinterSettings;
        }

        /// <summary>
        /// PaperSizes and PaperSources are queried from the printer named here at the moment they
        /// are read, so the name must be set before either list is enumerated.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPrinterName(object settings, object name)
        {
            ((System.Drawing.Printing.PrinterSettings)settings).PrinterName = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPaperSizes(object settings)
        {
            return ((System.Drawing.Printing.PrinterSettings)settings).PaperSizes;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPaperSizeEnumerator(object sizes)
        {
            return ((System.Drawing.Printing.PrinterSettings.PaperSizeCollection)sizes).GetEnumerator();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPaperName(object size)
        {
            return ((System.Drawing.Printing.PaperSize)size).PaperName;
        }

        /// <summary>
        /// Instance Equals throws NullReferenceException if first is null and returns false if only
        /// second is null. IsSameString, by contrast, accepts null on either side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return ((string)first).Equals((string)second);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultPageSettings(object document)
        {
            return ((System.Drawing.Printing.PrintDocument)document).DefaultPageSettings;
        }

        /// <summary>
        /// Sets the paper size on this PageSettings object only; other page settings objects keep
        /// their own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPaperSize(object pageSettings, object size)
        {
            ((System.Drawing.Printing.PageSettings)pageSettings).PaperSize = (System.Drawing.Printing.PaperSize)size;
        }

        /// <summary>
        /// RawKind is the driver's numeric identifier for the size. It still tells apart entries
        /// whose Kind is Custom. GetPaperSourceRawKind below does the same for paper sources.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPaperSizeRawKind(object size)
        {
            return ((System.Drawing.Printing.PaperSize)size).RawKind;
        }

        /// <summary>
        /// The != operator is ordinal, case-sensitive and null-safe.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDifferentString(object first, object second)
        {
            return (string)first != (string)second;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPaperSources(object settings)
        {
            return ((System.Drawing.Printing.PrinterSettings)settings).PaperSources;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPaperSourceEnumerator(object sources)
        {
            return ((System.Drawing.Printing.PrinterSettings.PaperSourceCollection)sources).GetEnumerator();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSourceName(object source)
        {
            return ((System.Drawing.Printing.PaperSource)source).SourceName;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPaperSourceRawKind(object source)
        {
            return ((System.Drawing.Printing.PaperSource)source).RawKind;
        }

        /// <summary>
        /// Forwards to FileUtilities.FileTools.ParseSearchPattern and returns its result as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ParseSearchPattern(object pattern)
        {
            return FileUtilities.FileTools.ParseSearchPattern(pattern);
        }

        /// <summary>
        /// All four parts are cast to string, and null parts count as empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for null, empty or malformed paths, for a
        /// directory, and when the caller lacks permission.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// Replace throws ArgumentException for an empty oldValue and ArgumentNullException for a
        /// null one. A null newValue removes each match.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }


        /// <summary>
        /// Shows the form modally and returns its DialogResult once it closes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }



        /// <summary>
        /// Forwards to BinderServices.SolidWorksSessionManager.GetMajorVersion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMajorVersion()
        {
            return BinderServices.SolidWorksSessionManager.GetMajorVersion();
        }

        /// <summary>
        /// Calls RestoreDefaults on the print specification. ResetPrintRange below calls
        /// ResetPrintRange on the same kind of object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RestoreDefaults(object specification)
        {
            ((SolidWorks.Interop.sldworks.IPrintSpecification)specification).RestoreDefaults();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetPrintRange(object specification)
        {
            ((SolidWorks.Interop.sldworks.IPrintSpecification)specification).ResetPrintRange();
        }

        /// <summary>
        /// Blocks the calling thread. Called on the UI thread, the form stops repainting and
        /// responding for the whole delay.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Sleep(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Forwards to Flags.SessionCloser.CanCloseSession and returns its bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CanCloseSession()
        {
            return Flags.SessionCloser.CanCloseSession();
        }

        /// <summary>
        /// Forwards the application and path to SolidWorksDocumentHelper.CloseUnlistedDocument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddListItem(object application, object path)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(application, path);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFontName(object font)
        {
            return ((System.Drawing.Font)font).Name;
        }

        /// <summary>
        /// SizeInPoints converts the font's size to points whatever unit the font uses.
        /// GetFontSize, by contrast, returns Size in the font's own unit.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetFontSizeInPoints(object font)
        {
            return ((System.Drawing.Font)font).SizeInPoints;
        }

        /// <summary>
        /// Convert.ToInt16(float) rounds half to even and throws OverflowException outside the
        /// short range or for NaN.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToInt16(float value)
        {
            return System.Convert.ToInt16(value);
        }

        /// <summary>
        /// Returns the result of UpdateCheck.UpdateChecker.CheckForUpdate(). ApplyHeaderFooter
        /// discards that result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPageSetupHandle()
        {
            return UpdateCheck.UpdateChecker.CheckForUpdate();
        }

        /// <summary>
        /// Local wall-clock time, at the resolution of the system clock.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        /// <summary>
        /// After the dialog returns OK, Font holds the user's choice.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDialogFont(object dialog)
        {
            return ((System.Windows.Forms.FontDialog)dialog).Font;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetFontSize(object font)
        {
            return ((System.Drawing.Font)font).Size;
        }

        /// <summary>
        /// Uses Concat(object, object, object), so a float argument is formatted with ToString in
        /// the current culture and null parts count as empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// Returns AppHelpers.ShellHelper.GetFormByIndex(index). OnHelpClick discards it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ShowHelpTopic(int index)
        {
            return AppHelpers.ShellHelper.GetFormByIndex(index);
        }

        /// <summary>
        /// BeginInit and EndInit must come in pairs around property setup on ISupportInitialize
        /// controls, such as DataGridView and NumericUpDown, which defer some processing until
        /// EndInit.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// SuspendLayout calls nest, and each must be matched by a ResumeLayout. The two suspend
        /// helpers have identical bodies, as do the two resume helpers further down.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
        }

        /// <summary>
        /// An anchored edge keeps its distance to the matching parent edge when the parent is
        /// resized.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object target, System.Windows.Forms.AnchorStyles value)
        {
            ((System.Windows.Forms.Control)target).Anchor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).BackColor = value;
        }

        /// <summary>
        /// FlatStyle and ImageAlign change only how a button or check box is drawn, not its
        /// behaviour.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object target, System.Windows.Forms.FlatStyle value)
        {
            ((System.Windows.Forms.ButtonBase)target).FlatStyle = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object target, System.Drawing.ContentAlignment value)
        {
            ((System.Windows.Forms.ButtonBase)target).ImageAlign = value;
        }

        /// <summary>
        /// Location is relative to the parent's client area.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)target).Location = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object name)
        {
            ((System.Windows.Forms.Control)target).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)target).Size = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object target, int value)
        {
            ((System.Windows.Forms.Control)target).TabIndex = value;
        }

        /// <summary>
        /// UseVisualStyleBackColor draws the visual-style background instead of BackColor when
        /// visual styles are active.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// This helper and the other event helpers subscribe with += and never unsubscribe. Calling
        /// one twice attaches the handler twice, so it then runs twice per event.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).AutoSize = value;
        }

        /// <summary>
        /// FormattingEnabled lets the list control apply format settings to item display text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((System.Windows.Forms.ListControl)target).FormattingEnabled = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object target, object handler)
        {
            ((System.Windows.Forms.ComboBox)target).SelectedIndexChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// Setting Minimum above Maximum raises Maximum to match, and the current Value is moved
        /// into the new range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimum(object target, decimal value)
        {
            ((System.Windows.Forms.NumericUpDown)target).Minimum = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it into this collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.TabControl)target).ItemSize = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPadding(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.TabControl)target).Padding = value;
        }

        /// <summary>
        /// Selects a tab by position; the first page is index 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object target, int value)
        {
            ((System.Windows.Forms.TabControl)target).SelectedIndex = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.TabPage)target).Location = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object target, System.Windows.Forms.Padding value)
        {
            ((System.Windows.Forms.Control)target).Padding = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object target, int value)
        {
            ((System.Windows.Forms.TabPage)target).TabIndex = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyle(object target, bool value)
        {
            ((System.Windows.Forms.TabPage)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Checking a RadioButton with AutoCheck on unchecks the others in the same container and
        /// raises CheckedChanged on each of them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object target, bool value)
        {
            ((System.Windows.Forms.RadioButton)target).Checked = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object target, bool value)
        {
            ((System.Windows.Forms.RadioButton)target).TabStop = value;
        }

        /// <summary>
        /// Color.Blue is fixed, while the SystemColors helpers below follow the user's current
        /// theme and are read on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlue()
        {
            return System.Drawing.Color.Blue;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).ForeColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object target, object handler)
        {
            ((System.Windows.Forms.CheckBox)target).CheckedChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// Setting Maximum below Minimum lowers Minimum to match, and the current Value is moved
        /// into the new range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximum(object target, decimal value)
        {
            ((System.Windows.Forms.NumericUpDown)target).Maximum = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object target, bool value)
        {
            ((System.Windows.Forms.LinkLabel)target).TabStop = value;
        }

        /// <summary>
        /// CheckState.Indeterminate also makes Checked report true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object target, System.Windows.Forms.CheckState value)
        {
            ((System.Windows.Forms.CheckBox)target).CheckState = value;
        }

        /// <summary>
        /// AddRange appends the values in array order after any existing items.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRadioCheckedChangedHandler(object target, object handler)
        {
            ((System.Windows.Forms.RadioButton)target).CheckedChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// Attaches the tooltip text to the control, replacing any earlier text for that control.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTip(object toolTip, object control, object text)
        {
            ((System.Windows.Forms.ToolTip)toolTip).SetToolTip((System.Windows.Forms.Control)control, (string)text);
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImage(object target, object image)
        {
            ((System.Windows.Forms.ButtonBase)target).Image = (System.Drawing.Image)image;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object target, System.Windows.Forms.TextImageRelation value)
        {
            ((System.Windows.Forms.ButtonBase)target).TextImageRelation = value;
        }

        /// <summary>
        /// With AllowUserToAddRows false, the grid shows no trailing new-row placeholder for the
        /// user to type into.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AllowUserToAddRows = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AllowUserToResizeRows = value;
        }

        /// <summary>
        /// FromArgb(r, g, b) sets alpha to 255 and throws ArgumentException for any component
        /// outside 0 to 255.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object grid, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridView)grid).BackgroundColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object grid, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.DataGridView)grid).BorderStyle = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((System.Windows.Forms.DataGridView)grid).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// Adds the columns in array order. Cell indexes in ReadGridValues follow this column
        /// order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddColumns(object columns, object values)
        {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).AddRange((System.Windows.Forms.DataGridViewColumn[])values);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellAlignment(object style, System.Windows.Forms.DataGridViewContentAlignment value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Alignment = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWindowColor()
        {
            return System.Drawing.SystemColors.Window;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellBackColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).BackColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellFont(object style, object font)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Font = (System.Drawing.Font)font;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlTextColor()
        {
            return System.Drawing.SystemColors.ControlText;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellForeColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).ForeColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellPadding(object style, System.Windows.Forms.Padding value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Padding = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightColor()
        {
            return System.Drawing.SystemColors.Highlight;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectionBackColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).SelectionBackColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightTextColor()
        {
            return System.Drawing.SystemColors.HighlightText;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectionForeColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).SelectionForeColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWrapMode(object style, System.Windows.Forms.DataGridViewTriState value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).WrapMode = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultCellStyle(object grid, object style)
        {
            ((System.Windows.Forms.DataGridView)grid).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersVisible(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).RowHeadersVisible = value;
        }

        /// <summary>
        /// Returns the row template. Changing its height affects only rows created afterwards, not
        /// rows already in the grid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).RowTemplate;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int value)
        {
            ((System.Windows.Forms.DataGridViewRow)row).Height = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object grid, System.Windows.Forms.ScrollBars value)
        {
            ((System.Windows.Forms.DataGridView)grid).ScrollBars = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellValueChangedHandler(object grid, object handler)
        {
            ((System.Windows.Forms.DataGridView)grid).CellValueChanged += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object text)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).HeaderText = (string)text;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int value)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Width = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboColumnFlatStyle(object column, System.Windows.Forms.FlatStyle value)
        {
            ((System.Windows.Forms.DataGridViewComboBoxColumn)column).FlatStyle = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboColumnItems(object column)
        {
            return ((System.Windows.Forms.DataGridViewComboBoxColumn)column).Items;
        }

        /// <summary>
        /// Adds the choices offered by every cell in that combo-box column.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboColumnItems(object items, object values)
        {
            ((System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// Resizable applies to a band, meaning a row or a column; NotSet lets it inherit from the
        /// grid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResizable(object band, System.Windows.Forms.DataGridViewTriState value)
        {
            ((System.Windows.Forms.DataGridViewBand)band).Resizable = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSortMode(object column, System.Windows.Forms.DataGridViewColumnSortMode value)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).SortMode = value;
        }

        /// <summary>
        /// Fill makes the column share the grid's leftover width with other Fill columns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeMode(object column, System.Windows.Forms.DataGridViewAutoSizeColumnMode value)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).AutoSizeMode = value;
        }

        /// <summary>
        /// Sets the same SortMode as SetSortMode, but through the text-box column type, so the
        /// column must be a DataGridViewTextBoxColumn.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextColumnSortMode(object column, System.Windows.Forms.DataGridViewColumnSortMode value)
        {
            ((System.Windows.Forms.DataGridViewTextBoxColumn)column).SortMode = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object target, object handler)
        {
            ((System.Windows.Forms.LinkLabel)target).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object strip)
        {
            return ((System.Windows.Forms.ToolStrip)strip).Items;
        }

        /// <summary>
        /// Appends the items in array order to the strip's collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object values)
        {
            ((System.Windows.Forms.ToolStripItemCollection)items).AddRange((System.Windows.Forms.ToolStripItem[])values);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object name)
        {
            ((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, System.Drawing.Size value)
        {
            ((System.Windows.Forms.ToolStripItem)item).Size = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object item, object text)
        {
            ((System.Windows.Forms.ToolStripItem)item).Text = (string)text;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripClickHandler(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).AllowDrop = value;
        }

        /// <summary>
        /// AutoScaleDimensions records the design-time font or DPI size, and AutoScaleMode chooses
        /// which of the two the form scales against.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)form).ClientSize = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        /// <summary>
        /// With KeyPreview true, the form receives key events before the focused control.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).KeyPreview = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object target, object name)
        {
            ((System.Windows.Forms.Control)target).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ShowIcon = value;
        }

        /// <summary>
        /// StartPosition takes effect only if set before the form is first shown.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)form).StartPosition = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// Ends the initialization started by BeginInit, letting the control apply the values it
        /// deferred.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// ResumeLayout(true) lays the control out immediately once the suspend count returns to
        /// zero. With false, layout waits for PerformLayout or the next layout event.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(performLayout);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object target, bool performLayout)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forwards to Startup5.StaticInitializer.Initialize. The static constructor calls it once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
