/*
 * Runs a print-setup dialog. At construction it caches localized strings and stored user flags,
 * then fills a printer combo box from installed printers or, when that list is empty, from print
 * queues. Handlers pick a printer through a PrintDialog and a header/footer font through a
 * FontDialog, and mark the settings grid as edited. CollectGridValues reads that grid into three
 * name-keyed hashtables, and ApplyHeaderFooter writes the stored header and footer text and font
 * onto a PageSetup. Control fields are typed object, so all access goes through the static
 * one-line adapters, which cast to concrete types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PrinterEnumeration;

namespace PrintSetupTools
{
	internal partial class PrintSetupForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// text01 to text81 each hold one entry fetched once from StringTable by a numeric id in
		/// the constructor. The ids are opaque keys, so a field's meaning comes only from where it
		/// is read.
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
		/// While true, SettingsGrid_CellValueChanged leaves the grid unmarked and
		/// FontLink_LinkClicked returns at once, so changes made while the form loads are not taken
		/// as user edits.
		/// </summary>
		private bool isLoading;
		private object text27;
		private int intSetting01;
		private object stateValue1;
		private object stateValue2;
		private object stateValue3;
		private object text28;
		private object text29;
		private object text30;
		private object text31;
		private object text32;
		private object text33;
		private object text34;
		private object text35;
		/// <summary>
		/// String forms of the stored flags, produced with bool.ToString, so each holds "True" or
		/// "False". The matching bool fields below come from a separate read of the same store, so
		/// each pair reflects two reads.
		/// </summary>
		private object optionOneText;
		private object optionTwoText;
		private object afterUpdateText;
		private object activeUserName;
		private object autoAddAuthorText;
		private object autoAddAuthorName;
		private object autoAddAuthorValue;
		private object printToFileText;
		private object compactModeText;
		private object showNetworkText;
		private object allowSelectionText;
		/// <summary>
		/// Boolean snapshots of the stored options, taken when the form is constructed. Later
		/// changes in AppStorage.UserDataStore do not reach an existing form.
		/// </summary>
		private bool optionOne;
		private bool optionTwo;
		private bool afterUpdate;
		private bool allowCurrentPage;
		private bool autoAddAuthor;
		private bool sheetNumber;
		private bool dualPage;
		private bool printToFile;
		private bool compactMode;
		private bool showNetwork;
		private bool allowSelection;
		private object resourceLabel;
		private object emptyValue;
		private object scaleFactorText;
		private object pageCountText;
		private int intSetting02;
		private int intSetting03;
		private int intSetting04;
		private int intSetting05;
		private int intSetting06;
		private int intSetting07;
		private int intSetting08;
		private int intSetting09;
		private int intSetting10;
		private int intSetting11;
		private int intSetting12;
		/// <summary>
		/// InvokeMethod expects an instance of this helper type as its first argument.
		/// </summary>
		private object drawingViewHelper;
		private object extraText1;
		private object extraText2;
		private bool stateFlag1;
		private System.Collections.Generic.List<string> itemList;
		private bool stateFlag2;
		private int intSetting13;
		private int intSetting14;
		private bool stateFlag3;
		private bool stateFlag4;
		/// <summary>
		/// Name-keyed tables that CollectGridValues rebuilds from the settings grid. Each call
		/// replaces all three with new Hashtables, so entries from an earlier call never remain.
		/// thirdColumnValues only gets names whose fourth cell is non-empty.
		/// </summary>
		private object secondColumnValues;
		private object firstColumnValues;
		private object thirdColumnValues;
		/// <summary>
		/// Master switch for ApplyHeaderFooter: while false, no header, footer or font is written
		/// to the page setup.
		/// </summary>
		private bool applyHeaderFooter;
		/// <summary>
		/// Font shared between FontLink_LinkClicked and ApplyHeaderFooter. Null means no typeface
		/// or size is pushed to the page setup.
		/// </summary>
		private object headerFooterFont;
		/// <summary>
		/// ApplyHeaderFooter treats an empty slot as "leave unchanged". GetStringLength casts these
		/// values to string, so each slot must hold a string: null throws NullReferenceException
		/// and any other type throws InvalidCastException.
		/// </summary>
		private object leftHeaderText;
		private object centerHeaderText;
		private object rightHeaderText;
		private object leftFooterText;
		private object centerFooterText;
		private object rightFooterText;
		private int intSetting15;
		private bool stateFlag5;
		private object text36;
		private object text37;
		private bool stateFlag6;
		private object extraText3;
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
		/// Disposed in Dispose when disposing is true and the field is not null.
		/// </summary>
		private object components;
		/// <summary>
		/// Control fields are typed object. Every property set or event hookup casts them through
		/// the static adapters, so a control of the wrong type only shows up as an
		/// InvalidCastException at run time.
		/// </summary>
		private object control01;
		private object control02;
		private object printerComboBox;
		private object printerButton;
		private object control03;
		private object control04;
		private object control05;
		private object control06;
		private object control07;
		private object control08;
		private object control09;
		private object settingsGrid;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		private object control15;
		private object control16;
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
		private object fontLabel;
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
		private object control52;
		private object control53;
		private object control54;
		private object control55;
		private object control56;
		private object control57;
		private object control58;

		/// <summary>
		/// Reads every localized string and stored option, then calls PrepareForm and
		/// InitializeComponent in that order, and only after both fills the printer list.
		/// </summary>
		internal PrintSetupForm()
		{
			this.text01 = GetResourceString(149146);
			this.text02 = GetResourceString(149238);
			this.text03 = GetResourceString(149458);
			this.text04 = GetResourceString(149678);
			this.text05 = GetResourceString(149962);
			this.text06 = GetResourceString(150206);
			this.text07 = GetResourceString(150258);
			this.text08 = GetResourceString(150310);
			this.text09 = GetResourceString(150362);
			this.text10 = GetResourceString(150414);
			this.text11 = GetResourceString(150466);
			this.text12 = GetResourceString(150518);
			this.text13 = GetResourceString(150610);
			this.text14 = GetResourceString(68654);
			this.text15 = GetResourceString(150678);
			this.text16 = GetResourceString(150730);
			this.text17 = GetResourceString(150782);
			this.text18 = GetResourceString(150850);
			this.text19 = GetResourceString(37532);
			this.text20 = GetResourceString(150966);
			this.text21 = GetResourceString(151034);
			this.text22 = GetResourceString(151086);
			this.text23 = GetResourceString(151138);
			this.text24 = GetResourceString(151318);
			this.text25 = GetResourceString(151410);
			this.text26 = GetResourceString(98566);
			this.text27 = GetResourceString(151862);
			this.intSetting01 = 3;
			this.text28 = GetResourceString(23522);
			this.text29 = GetResourceString(23536);
			this.text30 = GetResourceString(23550);
			this.text31 = GetResourceString(23564);
			this.text32 = GetResourceString(23578);
			this.text33 = GetResourceString(23592);
			this.text34 = GetResourceString(23606);
			this.text35 = GetResourceString(23620);
			// Each flag reader is called twice, once for its text field here and once for its bool
			// field below, so a store change between the two reads could make a pair disagree.
			this.optionOneText = IsOptionOne().ToString();
			this.optionTwoText = IsOptionTwo().ToString();
			this.afterUpdateText = IsAfterUpdateEnabled().ToString();
			this.activeUserName = GetActiveUserName();
			this.autoAddAuthorText = IsAutoAddAuthorEnabled().ToString();
			this.autoAddAuthorName = GetAutoAddAuthorName();
			this.autoAddAuthorValue = GetAutoAddAuthorValue();
			this.printToFileText = IsPrintToFileEnabled().ToString();
			this.compactModeText = IsCompactModeEnabled().ToString();
			this.showNetworkText = IsShowNetworkEnabled().ToString();
			this.allowSelectionText = IsAllowSelectionEnabled().ToString();
			this.optionOne = IsOptionOne();
			this.optionTwo = IsOptionTwo();
			this.afterUpdate = IsAfterUpdateEnabled();
			this.allowCurrentPage = IsAllowCurrentPageEnabled();
			this.autoAddAuthor = IsAutoAddAuthorEnabled();
			this.sheetNumber = IsSheetNumberEnabled();
			this.dualPage = IsDualPageEnabled();
			this.printToFile = IsPrintToFileEnabled();
			this.compactMode = IsCompactModeEnabled();
			this.showNetwork = IsShowNetworkEnabled();
			this.allowSelection = IsAllowSelectionEnabled();
			this.resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
			this.emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
			this.scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
			// The decimal text of GetPageCount; for example, 3 becomes "3".
			this.pageCountText = GetPageCount().ToString();
			this.intSetting02 = 10;
			this.intSetting03 = 20;
			this.intSetting04 = 11;
			this.intSetting05 = 12;
			this.intSetting06 = 13;
			this.intSetting07 = 20;
			this.intSetting08 = 30;
			this.intSetting09 = 31;
			this.intSetting10 = 50;
			this.intSetting11 = 60;
			this.intSetting12 = 70;
			this.drawingViewHelper = new SolidWorksDrawingTools2.DrawingViewHelper();
			this.extraText1 = "";
			this.extraText2 = "";
			this.stateFlag2 = true;
			// All six header and footer slots start empty, so ApplyHeaderFooter writes nothing
			// until text is assigned.
			this.leftHeaderText = "";
			this.centerHeaderText = "";
			this.rightHeaderText = "";
			this.leftFooterText = "";
			this.centerFooterText = "";
			this.rightFooterText = "";
			this.intSetting15 = 1;
			this.stateFlag5 = true;
			this.text36 = GetResourceString(151890);
			this.text37 = GetResourceString(151898);
			this.extraText3 = "";
			this.text38 = GetResourceString(151910);
			this.text39 = GetResourceString(78618);
			this.text40 = GetResourceString(151978);
			this.text41 = GetResourceString(152070);
			this.text42 = GetResourceString(152122);
			this.text43 = GetResourceString(152174);
			this.text44 = GetResourceString(152226);
			this.text45 = GetResourceString(152278);
			this.text46 = GetResourceString(152330);
			this.text47 = GetResourceString(152382);
			this.text48 = GetResourceString(152450);
			this.text49 = GetResourceString(152542);
			this.text50 = GetResourceString(152610);
			this.text51 = GetResourceString(152662);
			this.text52 = GetResourceString(152730);
			this.text53 = GetResourceString(152782);
			this.text54 = GetResourceString(13334);
			this.text55 = GetResourceString(152962);
			this.text56 = GetResourceString(153094);
			this.text57 = GetResourceString(153210);
			this.text58 = GetResourceString(153262);
			this.text59 = GetResourceString(13214);
			this.text60 = GetResourceString(153314);
			this.text61 = GetResourceString(153406);
			this.text62 = GetResourceString(153458);
			this.text63 = GetResourceString(153510);
			this.text64 = GetResourceString(153602);
			this.text65 = GetResourceString(153694);
			this.text66 = GetResourceString(153762);
			this.text67 = GetResourceString(153830);
			this.text68 = GetResourceString(153898);
			this.text69 = GetResourceString(153990);
			this.text70 = GetResourceString(26078);
			this.text71 = GetResourceString(154042);
			this.text72 = GetResourceString(154070);
			this.text73 = GetResourceString(154122);
			this.text74 = GetResourceString(154174);
			this.text75 = GetResourceString(154242);
			this.text76 = GetResourceString(154310);
			this.text77 = GetResourceString(154402);
			this.text78 = GetResourceString(154470);
			this.text79 = GetResourceString(154522);
			this.text80 = GetResourceString(154574);
			this.text81 = GetResourceString(154626);
			PrepareForm(this);
			InitializeComponent();
			PrinterCatalog catalog = new PrinterCatalog();
			// Installed printers are preferred. Only when that list has zero entries does the
			// catalog supply print queues instead. Example: with 0 installed printers and 2
			// queues, the combo box ends up holding the 2 queue names.
			List<string> printers = catalog.GetInstalledPrinters();
			// GetListCount hard-casts to List<string>, so the catalog must return exactly that
			// type here.
			if (GetListCount(printers) == 0)
			{
				printers = catalog.GetPrintQueues();
			}
			// Names are appended in the order the catalog returns them, duplicates included. No
			// item is selected here.
			foreach (string printer in printers)
			{
				AddComboItem(GetComboItems(printerComboBox), printer);
			}
		}

		/// <summary>
		/// Clears the stored settings, then runs the Load handler directly with a null sender and
		/// null EventArgs to refill the controls, so that handler is reached with both arguments
		/// null.
		/// </summary>
		private void ResetButton_Click(object sender, System.EventArgs e)
		{
			ClearSettings();
			this.PrintSetupForm_Load((object)null, (System.EventArgs)null);
		}

		/// <summary>
		/// Returns the input controls as a 30-slot array in a fixed order. Callers see only
		/// positions, so inserting or reordering an entry shifts the meaning of every later index.
		/// Slot 0 is the printer combo box and slot 20 the font label.
		/// </summary>
		private object[] GetInputFields()
		{
			object[] fields = new object[30];
			fields[0] = this.printerComboBox;
			fields[1] = this.control23;
			fields[2] = this.control24;
			fields[3] = this.control25;
			fields[4] = this.control26;
			fields[5] = this.control27;
			fields[6] = this.control22;
			fields[7] = this.control44;
			fields[8] = this.control33;
			fields[9] = this.control31;
			fields[10] = this.control32;
			fields[11] = this.control09;
			fields[12] = this.control35;
			fields[13] = this.control43;
			fields[14] = this.control04;
			fields[15] = this.control30;
			fields[16] = this.control29;
			fields[17] = this.control45;
			fields[18] = this.control38;
			fields[19] = this.control40;
			fields[20] = this.fontLabel;
			fields[21] = this.control21;
			fields[22] = this.control20;
			fields[23] = this.control16;
			fields[24] = this.control18;
			fields[25] = this.control17;
			fields[26] = this.control16;
			fields[27] = this.control46;
			fields[28] = this.control54;
			fields[29] = this.control53;
			return fields;
		}

		/// <summary>
		/// Appends a resource-defined suffix to the path from UserDataStore.GetDataFilePath. No
		/// separator is inserted, so any separator must already end the data path or begin the
		/// suffix.
		/// </summary>
		private string GetSettingsFilePath()
		{
			return (string)ConcatStrings(GetActiveSettings(), GetResourceString(154748));
		}

		/// <summary>
		/// Shows a PrintDialog bound to PrinterCatalog.defaultDocument, with current page, print to
		/// file, selection, page ranges and network all enabled. On OK the chosen printer's name
		/// goes into the combo box text. On any other result the combo box is left as it was.
		/// </summary>
		private void PrinterButton_Click(object sender, System.EventArgs e)
		{
			new PrinterCatalog();
			System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog();
			SetPrintDocument(dialog, PrinterCatalog.defaultDocument);
			SetAllowCurrentPage(dialog, true);
			SetAllowPrintToFile(dialog, true);
			SetAllowSelection(dialog, true);
			SetAllowSomePages(dialog, true);
			SetShowNetwork(dialog, true);
			// The button's Tag switches the dialog style on each click. With Tag null, the
			// extended dialog is used and Tag is set to a resource string. With Tag set, Tag is
			// cleared and UseEXDialog keeps its default of false. So the first click shows the
			// extended dialog, the second the classic one, the third the extended one again.
			if (GetControlTag(printerButton) != null)
			{
				SetControlTag(printerButton, null);
			}
			else
			{
				SetUseExDialog(dialog, true);
				SetControlTag(printerButton, GetResourceString(488));
			}
			if (ShowDialogResult(dialog) != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			// The name is read from the dialog's PrinterSettings, which hold the printer selected
			// when the user pressed OK.
			SetControlText(printerComboBox, GetPrinterName(GetPrinterSettings(dialog)));
		}

		/// <summary>
		/// Marks the grid as edited by storing a boxed int 1 in its Tag. This handler never clears
		/// the mark, and edits made while isLoading is true leave it untouched.
		/// </summary>
		private void SettingsGrid_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (!isLoading)
				SetControlTag(settingsGrid, (object)1);
		}

		/// <summary>
		/// Opens the clicked item's drop-down, so a plain click on the menu item shows its
		/// sub-items.
		/// </summary>
		private void ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowDropDown2(sender as System.Windows.Forms.ToolStripMenuItem);
		}

		/// <summary>
		/// Reads each grid row into the three hashtables. Column 0 gives the name, column 1 the
		/// first value (an empty one becomes a resource-defined default), column 2 the second
		/// value, and column 3 an optional third value when the grid has more than three columns.
		/// Rows that are null, have a null name cell or have a zero-length name are skipped.
		/// Example: row "A", "", "x" in a three-column grid gives firstColumnValues["A"] = the
		/// default and secondColumnValues["A"] = "x", with no third entry.
		/// </summary>
		private void CollectGridValues()
		{
			string name;
			string firstValue;
			string secondValue;
			string thirdValue;
			System.Collections.IEnumerator rows;
			this.firstColumnValues = new System.Collections.Hashtable();
			this.secondColumnValues = new System.Collections.Hashtable();
			this.thirdColumnValues = new System.Collections.Hashtable();
			// The enumerator is taken explicitly, so the finally block can dispose it when it
			// implements IDisposable, as foreach would.
			rows = (System.Collections.IEnumerator)GetEnumerator15(GetGridRows(settingsGrid));
			try
			{
				while (MoveNext19(rows))
				{
					System.Windows.Forms.DataGridViewRow row = (System.Windows.Forms.DataGridViewRow)GetCurrent(rows);
					if (row == null)
						continue;
					if (GetCellValue(GetCellAt(GetCells(row), 0)) == null)
						continue;
					name = GetCellValue(GetCellAt(GetCells(row), 0)).ToString();
					if (GetStringLength(name) == 0)
						continue;
					// One resource-defined name is stored under a different resource-defined key.
					if (StringEquals(name, GetResourceString(154790)))
						name = (string)GetResourceString(32748);
					// A duplicate name is checked after the substitution above; only the first row
					// with a given name is kept, because Hashtable.Add would throw on a repeated key.
					if (ContainsKey4(firstColumnValues, name))
						continue;
					// UnwrapValue passes the cell to DataGridHelper.GetCellValueText and the
					// result is cast to string, so that helper must return a string or null.
					firstValue = (string)UnwrapValue(GetCellAt(GetCells(row), 1));
					// Only the empty string is replaced. Under string ==, null does not equal "",
					// so a null value is stored as null.
					if (StringEquals(firstValue, ""))
						firstValue = (string)GetResourceString(154708);
					AddHashEntry(firstColumnValues, name, firstValue);
					// The second value is stored exactly as returned, including null or empty
					// text; Hashtable accepts null values.
					secondValue = (string)UnwrapValue(GetCellAt(GetCells(row), 2));
					AddHashEntry(secondColumnValues, name, secondValue);
					// Grids with three or fewer columns stop after the second value. Grids with
					// four or more also read cell 3.
					if (GetBaseCount(GetColumns(settingsGrid)) <= 3)
						continue;
					thirdValue = (string)UnwrapValue(GetCellAt(GetCells(row), 3));
					// A zero-length third value is not stored, so looking up that name in
					// thirdColumnValues returns null.
					if (GetStringLength(thirdValue) <= 0)
						continue;
					AddHashEntry(thirdColumnValues, name, thirdValue);
				}
			}
			finally
			{
				// Disposing in finally releases the enumerator even when a cast or AddHashEntry
				// throws partway. The tables then hold only the rows read before the failure.
				System.IDisposable disposable = rows as System.IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}

		/// <summary>
		/// Delegates the whole preview to UpdatePreview.
		/// </summary>
		private void PreviewButton_Click(object sender, System.EventArgs e)
		{
			UpdatePreview();
		}

		/// <summary>
		/// Copies the stored header and footer texts onto the given PageSetup, passing each
		/// non-empty one through ExpandPlaceholders with the model. Empty slots keep whatever the
		/// page setup already holds. The font's point size goes through Convert.ToInt16, which
		/// rounds to the nearest whole number and, on a tie, to the even one: 10.5 pt becomes 10
		/// and 11.5 pt becomes 12.
		/// </summary>
		private void ApplyHeaderFooter(SolidWorks.Interop.sldworks.PageSetup pageSetup, SolidWorks.Interop.sldworks.ModelDoc2 model)
		{
			if (!applyHeaderFooter)
				return;
			if (GetStringLength(leftHeaderText) > 0)
				pageSetup.LeftHeader = ExpandPlaceholders((string)leftHeaderText, model);
			if (GetStringLength(rightHeaderText) > 0)
				pageSetup.RightHeader = ExpandPlaceholders((string)rightHeaderText, model);
			if (GetStringLength(centerHeaderText) > 0)
				pageSetup.CenterHeader = ExpandPlaceholders((string)centerHeaderText, model);
			// The font is applied to headers only when at least one header text is non-empty. It
			// is skipped when headerFooterFont is null, which a cancelled font dialog sets.
			if (headerFooterFont != null && (GetStringLength(leftHeaderText) > 0 || GetStringLength(rightHeaderText) > 0 || GetStringLength(centerHeaderText) > 0))
			{
				pageSetup.HeaderTextFormat.TypeFaceName = (string)GetFontName(headerFooterFont);
				pageSetup.HeaderTextFormat.CharHeightInPts = ToInt16Size(GetFontSize(headerFooterFont));
			}
			if (GetStringLength(leftFooterText) > 0)
				pageSetup.LeftFooter = ExpandPlaceholders((string)leftFooterText, model);
			if (GetStringLength(rightFooterText) > 0)
				pageSetup.RightFooter = ExpandPlaceholders((string)rightFooterText, model);
			if (GetStringLength(centerFooterText) > 0)
				pageSetup.CenterFooter = ExpandPlaceholders((string)centerFooterText, model);
			GetCurrentModel();
			// The footer font is guarded the same way as the header font and likewise skipped
			// when headerFooterFont is null.
			if (headerFooterFont != null && (GetStringLength(leftFooterText) > 0 || GetStringLength(rightFooterText) > 0 || GetStringLength(centerFooterText) > 0))
			{
				pageSetup.FooterTextFormat.TypeFaceName = (string)GetFontName(headerFooterFont);
				pageSetup.FooterTextFormat.CharHeightInPts = ToInt16Size(GetFontSize(headerFooterFont));
			}
		}

		/// <summary>
		/// Opens a FontDialog and shows the chosen font on fontLabel, both as the label's own Font
		/// and as text made of the font name, a resource separator and the size. The label shows
		/// Font.Size, while ApplyHeaderFooter uses SizeInPoints; the two agree when the font's unit
		/// is points.
		/// </summary>
		private void FontLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (isLoading)
				return;
			System.Windows.Forms.FontDialog dialog = new System.Windows.Forms.FontDialog();
			// Cancelling the font dialog clears the chosen font and the label rather than keeping
			// the previous choice; header or footer text set afterwards keeps the drawing's own
			// font.
			if (ShowDialogResult(dialog) != System.Windows.Forms.DialogResult.OK)
			{
				headerFooterFont = null;
				SetControlText(fontLabel, "");
				return;
			}
			SetControlFont(fontLabel, GetDialogFont(dialog));
			// ConcatThreeObjects boxes the float size and formats it with the current culture, so
			// a 9.75 size may read "9.75" or "9,75" depending on locale.
			SetControlText(fontLabel, ConcatThreeObjects(GetFontName(GetDialogFont(dialog)), GetResourceString(154814), (object)GetFontSizeValue(GetDialogFont(dialog))));
		}

		/// <summary>
		/// Passes the fixed id 64 to AppMonitor.GetFormById through GetIndexedString.
		/// </summary>
		private void ShowFormButton_Click(object sender, System.EventArgs e)
		{
			GetIndexedString(64);
		}

		/// <summary>
		/// Standard dispose pattern: the components container is disposed only on an explicit
		/// Dispose (disposing true), not during finalization, and the base Form cleanup always runs
		/// afterwards.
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
		/// Runs once, before the first instance is built or any static member is used, so
		/// EmbeddedResourceLoader.EnsureInitialized has completed before the constructor's first
		/// GetResourceString call.
		/// </summary>
		static PrintSetupForm()
		{
			InitializeStatics();
		}

		/// <summary>
		/// Returns the table entry for an opaque numeric id as object; callers cast it to string
		/// where they need text.
		/// </summary>
		internal static object GetResourceString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// Each flag reader forwards one read of AppStorage.UserDataStore, and the store member it
		/// reads is fixed only in its body. For example, IsShowNetworkEnabled reads
		/// IsStrictModeEnabled and IsAllowSelectionEnabled reads IsPreviewEnabled.
		/// </summary>
		internal static bool IsOptionOne()
		{
			return AppStorage.UserDataStore.GetFlag4();
		}

		internal static bool IsOptionTwo()
		{
			return AppStorage.UserDataStore.GetFlag5();
		}

		internal static bool IsAfterUpdateEnabled()
		{
			// Reads a field, not a method, so the value is whatever bAfterUpdate holds at the
			// moment of the call.
			return AppStorage.UserDataStore.bAfterUpdate;
		}

		internal static object GetActiveUserName()
		{
			return AppStorage.UserDataStore.ResolveSecret();
		}

		internal static bool IsAutoAddAuthorEnabled()
		{
			return AppStorage.UserDataStore.ReadBoolValue();
		}

		internal static object GetAutoAddAuthorName()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
		}

		internal static object GetAutoAddAuthorValue()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
		}

		internal static bool IsPrintToFileEnabled()
		{
			return AppStorage.UserDataStore.GetFlag0();
		}

		internal static bool IsCompactModeEnabled()
		{
			return AppStorage.UserDataStore.GetFlag1();
		}

		internal static bool IsShowNetworkEnabled()
		{
			return AppStorage.UserDataStore.IsStrictModeEnabled();
		}

		internal static bool IsAllowSelectionEnabled()
		{
			return AppStorage.UserDataStore.IsPreviewEnabled();
		}

		internal static bool IsAllowCurrentPageEnabled()
		{
			return AppStorage.UserDataStore.GetFlag2();
		}

		internal static bool IsSheetNumberEnabled()
		{
			return AppStorage.UserDataStore.GetFlag8();
		}

		internal static bool IsDualPageEnabled()
		{
			return AppStorage.UserDataStore.GetFlag3();
		}

		internal static int GetPageCount()
		{
			// Returns ToolbarForm.GetStartupValue(); the constructor turns it into pageCountText.
			return SwToolbarApp.ToolbarForm.GetStartupValue();
		}

		internal static int GetListCount(object list)
		{
			// Hard cast: any argument other than a List<string> throws InvalidCastException, and
			// null throws NullReferenceException at Count.
			return ((System.Collections.Generic.List<string>)list).Count;
		}

		internal static object GetComboItems(object comboBox)
		{
			return ((System.Windows.Forms.ComboBox)comboBox).Items;
		}

		internal static int AddComboItem(object items, object item)
		{
			// Returns the zero-based index the item received. For an unsorted combo box this
			// equals the count before the call.
			return ((System.Windows.Forms.ComboBox.ObjectCollection)items).Add(item);
		}

		internal static int CompareObjects(object first, object second)
		{
			// Forwards to SettingsManager.IndexOfKey, passing first and second in that order, and
			// returns its int result.
			return SettingsPersistence.SettingsManager.IndexOfKey(first, second);
		}

		internal static object GetControlText(object control)
		{
			return ((System.Windows.Forms.Control)control).Text;
		}

		internal static int GetStringLength(object text)
		{
			// Casts to string: null throws NullReferenceException, a non-string throws
			// InvalidCastException, and the empty string gives 0.
			return ((string)text).Length;
		}

		internal static object SplitString(object text, object separators)
		{
			// string.Split with a char array. A null or empty array splits on whitespace, and
			// empty entries between adjacent separators are kept: "a,,b" split on ',' gives "a",
			// "", "b".
			return ((string)text).Split((char[])separators);
		}

		internal static float ParseSingle(object text)
		{
			// Convert.ToSingle parses with the current culture, so "1,5" is 1.5 under a
			// comma-decimal culture. Null yields 0, and non-numeric text throws FormatException.
			return System.Convert.ToSingle((string)text);
		}

		internal static void SetControlFont(object control, object font)
		{
			((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
		}

		internal static object GetSettings()
		{
			// Returns the shared application Settings.Default instance. SetBorderSize writes into
			// this same object, and the change persists only if the settings are saved.
			return swtoolbar.Properties.Settings.Default;
		}

		internal static int GetBorderSize(object settings)
		{
			return ((swtoolbar.Properties.Settings)settings).pBorder_Size2;
		}

		internal static decimal GetNumericValue(object numeric)
		{
			return ((System.Windows.Forms.NumericUpDown)numeric).Value;
		}

		internal static decimal ToDecimal(int value)
		{
			return (decimal)value;
		}

		internal static decimal MaxDecimal(decimal first, decimal second)
		{
			// Returns the larger value; for example, MaxDecimal(ToDecimal(3), 5m) is 5.
			return System.Math.Max(first, second);
		}

		internal static void SetNumericValue(object numeric, decimal value)
		{
			((System.Windows.Forms.NumericUpDown)numeric).Value = value;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((System.Exception)exception).Message;
		}

		internal static object ConcatStrings(object first, object second)
		{
			// string.Concat treats null as empty, so a null argument does not throw, but a
			// non-string argument throws InvalidCastException at the cast.
			return string.Concat((string)first, (string)second);
		}

		internal static void ReleaseComObject(object value)
		{
			// Passes the value to DiagnosticLogger.ReportSilently and does nothing else.
			DiagnosticsLogging.DiagnosticLogger.ReportSilently(value);
		}

		internal static object GetGridRows(object grid)
		{
			return ((System.Windows.Forms.DataGridView)grid).Rows;
		}

		internal static int GetRowCount(object rows)
		{
			return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
		}

		internal static int AddGridRow(object rows, object values)
		{
			// Adds one row built from the object array and returns the new row's index.
			return ((System.Windows.Forms.DataGridViewRowCollection)rows).Add((object[])values);
		}

		internal static object GetParentForm(object control)
		{
			// FindForm returns null when the control is not placed on a form.
			return ((System.Windows.Forms.Control)control).FindForm();
		}

		internal static void SetParentControl(object control, object parent)
		{
			((System.Windows.Forms.Control)control).Parent = (System.Windows.Forms.Control)parent;
		}

		internal static void SetVisible(object control, bool visible)
		{
			((System.Windows.Forms.Control)control).Visible = visible;
		}

		internal static decimal IncrementDecimal(decimal value)
		{
			return value + 1;
		}

		internal static short ToInt16(decimal value)
		{
			// Convert.ToInt16 rounds ties to even and throws OverflowException outside
			// -32768..32767; for example, 2.5m gives 2 and 3.5m gives 4.
			return System.Convert.ToInt16(value);
		}

		internal static void SetBorderSize(object settings, int value)
		{
			((swtoolbar.Properties.Settings)settings).pBorder_Size2 = value;
		}

		internal static bool AreEqual(object first, object second)
		{
			// Forwards to SettingsManager.MatchesControlText with the arguments in the order
			// given.
			return SettingsPersistence.SettingsManager.MatchesControlText(first, second);
		}

		internal static object GetControlTag(object control)
		{
			return ((System.Windows.Forms.Control)control).Tag;
		}

		internal static bool StringEquals(object first, object second)
		{
			// C# string equality: ordinal and case-sensitive, with two nulls counted as equal, so
			// "A" and "a" differ.
			return (string)first == (string)second;
		}

		internal static object GetActiveSettings()
		{
			// The base path that GetSettingsFilePath extends.
			return AppStorage.UserDataStore.GetDataFilePath();
		}

		internal static void SetPrintDocument(object dialog, object document)
		{
			((System.Windows.Forms.PrintDialog)dialog).Document = (System.Drawing.Printing.PrintDocument)document;
		}

		internal static void SetAllowCurrentPage(object dialog, bool value)
		{
			((System.Windows.Forms.PrintDialog)dialog).AllowCurrentPage = value;
		}

		internal static void SetAllowPrintToFile(object dialog, bool value)
		{
			((System.Windows.Forms.PrintDialog)dialog).AllowPrintToFile = value;
		}

		internal static void SetAllowSelection(object dialog, bool value)
		{
			((System.Windows.Forms.PrintDialog)dialog).AllowSelection = value;
		}

		internal static void SetAllowSomePages(object dialog, bool value)
		{
			((System.Windows.Forms.PrintDialog)dialog).AllowSomePages = value;
		}

		internal static void SetShowNetwork(object dialog, bool value)
		{
			((System.Windows.Forms.PrintDialog)dialog).ShowNetwork = value;
		}

		internal static void SetUseExDialog(object dialog, bool value)
		{
			((System.Windows.Forms.PrintDialog)dialog).UseEXDialog = value;
		}

		internal static void SetControlTag(object control, object tag)
		{
			((System.Windows.Forms.Control)control).Tag = tag;
		}

		internal static System.Windows.Forms.DialogResult ShowDialogResult(object dialog)
		{
			// Shows the dialog modally and blocks until it closes. It serves both PrintDialog and
			// FontDialog because both derive from CommonDialog.
			return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
		}

		internal static object GetPrinterSettings(object dialog)
		{
			return ((System.Windows.Forms.PrintDialog)dialog).PrinterSettings;
		}

		internal static object GetPrinterName(object settings)
		{
			return ((System.Drawing.Printing.PrinterSettings)settings).PrinterName;
		}

		internal static void SetControlText(object control, object text)
		{
			((System.Windows.Forms.Control)control).Text = (string)text;
		}

		internal static void ShowDropDown2(object item)
		{
			((System.Windows.Forms.ToolStripDropDownItem)item).ShowDropDown();
		}

		internal static object GetEnumerator15(object collection)
		{
			// Uses the non-generic IEnumerable so any collection fits; the caller owns the
			// returned enumerator and disposes it.
			return ((System.Collections.IEnumerable)collection).GetEnumerator();
		}

		internal static object GetCurrent(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).Current;
		}

		internal static object GetCells(object row)
		{
			return ((System.Windows.Forms.DataGridViewRow)row).Cells;
		}

		internal static object GetCellAt(object cells, int index)
		{
			return ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
		}

		internal static object GetCellValue(object cell)
		{
			return ((System.Windows.Forms.DataGridViewCell)cell).Value;
		}

		internal static bool ContainsKey4(object table, object key)
		{
			// Hashtable keys compare with string Equals, so names are case-sensitive: "A" and "a"
			// are separate keys.
			return ((System.Collections.Hashtable)table).ContainsKey(key);
		}

		internal static object UnwrapValue(object cell)
		{
			// Returns whatever DataGridHelper.GetCellValueText yields for the cell;
			// CollectGridValues stores that result.
			return DataGridTools.DataGridHelper.GetCellValueText(cell);
		}

		internal static void AddHashEntry(object table, object key, object value)
		{
			((System.Collections.Hashtable)table).Add(key, value);
		}

		internal static object GetColumns(object grid)
		{
			return ((System.Windows.Forms.DataGridView)grid).Columns;
		}

		internal static int GetBaseCount(object collection)
		{
			// DataGridViewColumnCollection derives from BaseCollection, so this cast succeeds for
			// a grid's Columns.
			return ((System.Windows.Forms.BaseCollection)collection).Count;
		}

		internal static bool MoveNext19(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		internal static void DisposeObject(object value)
		{
			((System.IDisposable)value).Dispose();
		}

		internal static object ToLowerText(object text)
		{
			// ToLower uses the current culture, so results can differ by locale, for example for
			// the letter i.
			return ((string)text).ToLower();
		}

		internal static int IndexOfText(object text, object value)
		{
			// Culture-sensitive IndexOf: returns -1 when absent and 0 for an empty value; a null
			// value throws ArgumentNullException.
			return ((string)text).IndexOf((string)value);
		}

		internal static bool IsChecked(object checkBox)
		{
			return ((System.Windows.Forms.CheckBox)checkBox).Checked;
		}

		internal static bool AreObjectsEqual(object first, object second)
		{
			// Forwards both arguments to DialogHelper.ValidateInputPair and returns its result
			// unchanged.
			return StartupDialogs.DialogHelper.ValidateInputPair(first, second);
		}

		internal static void SetChecked(object checkBox, bool value)
		{
			((System.Windows.Forms.CheckBox)checkBox).Checked = value;
		}

		internal static bool CheckFlag()
		{
			// Returns the result of the launcher's EnsureAppConnected.
			return SolidWorksAutomation2.SolidWorksLauncher.EnsureAppConnected();
		}

		internal static void DisposeCom(object value)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
		}

		internal static bool FocusControl(object control)
		{
			return ((System.Windows.Forms.Control)control).Focus();
		}

		internal static bool IsRadioChecked(object radioButton)
		{
			return ((System.Windows.Forms.RadioButton)radioButton).Checked;
		}

		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		internal static bool EndsWithText(object text, object value)
		{
			// EndsWith(string) is culture-sensitive, and an empty value always matches.
			return ((string)text).EndsWith((string)value);
		}

		internal static bool IsBlank(object text)
		{
			// Returns TextHelpers2.ContainsLetter for the text, so true means that helper found a
			// letter.
			return TextFileTools.TextHelpers2.ContainsLetter(text);
		}

		internal static object ConvertText(object text)
		{
			return TextFileTools.TextHelpers2.StripTrailingMarks(text);
		}

		internal static int ParseInt(object text)
		{
			// Convert.ToInt32 on text: null gives 0, "12" gives 12, "1.5" throws FormatException,
			// and values beyond Int32 throw OverflowException.
			return System.Convert.ToInt32((string)text);
		}

		internal static int DecimalToInt(decimal value)
		{
			// Rounds ties to even: 2.5m becomes 2 and 3.5m becomes 4.
			return System.Convert.ToInt32(value);
		}

		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static bool CheckCondition(object value)
		{
			return StartupDialogs.DialogHelper.ValidateInput(value);
		}

		internal static object GetControlFont(object control)
		{
			return ((System.Windows.Forms.Control)control).Font;
		}

		internal static void ApplyPrintOption(object form, object exporter, object button, object predicate, object handler)
		{
			((SwToolbarForms.ToolbarForm)form).ConfigureButton((DrawingDocs.SlideExporter)exporter, (System.Windows.Forms.Button)button, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
		}

		internal static void AppendHeaderLine(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).AppendRow((string)text);
		}

		internal static int GetCount(object document)
		{
			// Returns the int that TryClassifyDocument produces for the document.
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.TryClassifyDocument(document);
		}

		internal static void AppendFooterLine(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).WriteNotesEntry((string)text);
		}

		internal static object InvokeMember(object application, object path)
		{
			// Looks up an open document by path through GetDocumentByPath, using the given
			// application object.
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(application, path);
		}

		internal static bool EditRebuild(object model)
		{
			// EditRebuild3 rebuilds the model and returns its bool result, while RedrawGraphics
			// below only repaints the view.
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
		}

		internal static void RedrawGraphics(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)model).GraphicsRedraw2();
		}

		internal static void ResetState()
		{
			SessionCleanup.SolidWorksSession.RunCleanup();
		}

		internal static object InvokeMethod(object helper, int paperSize, double width, double height)
		{
			// Calls FormatPaperName on a DrawingViewHelper with a paper-size code, a width and a
			// height, and returns its result unchanged.
			return ((SolidWorksDrawingTools2.DrawingViewHelper)helper).FormatPaperName(paperSize, width, height);
		}

		internal static void SetTitleText(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).WriteNotesLine((string)text);
		}

		internal static void SetSubtitleText(object exporter, object text)
		{
			((DrawingDocs.SlideExporter)exporter).WriteColumnEntry((string)text);
		}

		internal static object JoinStrings(object parts)
		{
			// Joins the array with no separator; null elements count as empty.
			return string.Concat((string[])parts);
		}

		internal static void SetPageFormat(object exporter, object first, object second, bool flag)
		{
			((DrawingDocs.SlideExporter)exporter).WriteRecord((string)first, (string)second, flag);
		}

		internal static object GetHashValue(object table, object key)
		{
			// The Hashtable indexer returns null for a missing key rather than throwing, so null
			// here can mean either an absent name or a stored null.
			return ((System.Collections.Hashtable)table)[key];
		}

		internal static object GetPrinterSettingsOf(object document)
		{
			return ((System.Drawing.Printing.PrintDocument)document).PrinterSettings;
		}

		internal static void SetPrinterName(object settings, object name)
		{
			((System.Drawing.Printing.PrinterSettings)settings).PrinterName = (string)name;
		}

		internal static object GetPaperSizes(object settings)
		{
			return ((System.Drawing.Printing.PrinterSettings)settings).PaperSizes;
		}

		internal static object GetPaperSizeEnumerator(object paperSizes)
		{
			return ((System.Drawing.Printing.PrinterSettings.PaperSizeCollection)paperSizes).GetEnumerator();
		}

		internal static object GetPaperName(object paperSize)
		{
			return ((System.Drawing.Printing.PaperSize)paperSize).PaperName;
		}

		internal static bool EqualsText(object text, object value)
		{
			// Ordinal, case-sensitive Equals; text must not be null.
			return ((string)text).Equals((string)value);
		}

		internal static object GetDefaultPageSettings(object document)
		{
			return ((System.Drawing.Printing.PrintDocument)document).DefaultPageSettings;
		}

		internal static void SetPaperSize(object pageSettings, object paperSize)
		{
			((System.Drawing.Printing.PageSettings)pageSettings).PaperSize = (System.Drawing.Printing.PaperSize)paperSize;
		}

		internal static int GetPaperRawKind(object paperSize)
		{
			// RawKind is the driver's numeric paper code, which also covers custom sizes that
			// PaperKind does not name.
			return ((System.Drawing.Printing.PaperSize)paperSize).RawKind;
		}

		internal static bool StringNotEquals(object first, object second)
		{
			return (string)first != (string)second;
		}

		internal static object GetPaperSources(object settings)
		{
			return ((System.Drawing.Printing.PrinterSettings)settings).PaperSources;
		}

		internal static object GetPaperSourceEnumerator(object paperSources)
		{
			return ((System.Drawing.Printing.PrinterSettings.PaperSourceCollection)paperSources).GetEnumerator();
		}

		internal static object GetSourceName(object paperSource)
		{
			return ((System.Drawing.Printing.PaperSource)paperSource).SourceName;
		}

		internal static int GetSourceRawKind(object paperSource)
		{
			return ((System.Drawing.Printing.PaperSource)paperSource).RawKind;
		}

		internal static object GetSharedValue(object spec)
		{
			return FileTools.FileHelper.ParseDirectorySpec(spec);
		}

		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static bool FileExists(object path)
		{
			// File.Exists returns false instead of throwing for null, empty or inaccessible paths,
			// and false for directories.
			return System.IO.File.Exists((string)path);
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			// string.Replace throws ArgumentException for an empty oldValue and
			// ArgumentNullException for a null one; a null newValue removes the matches.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static void ShowPrintPreview(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)model).PrintPreview();
		}

		internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
		{
			return ((System.Windows.Forms.Form)form).ShowDialog();
		}

		internal static void ClosePreview(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)model).ClosePrintPreview();
		}

		internal static void ClearHeaders(object exporter)
		{
			((DrawingDocs.SlideExporter)exporter).FawgjLrqJs3();
		}

		internal static int GetPrintCount()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
		}

		internal static void RestorePrintDefaults(object specification)
		{
			((SolidWorks.Interop.sldworks.IPrintSpecification)specification).RestoreDefaults();
		}

		internal static void ResetPrintRange3(object specification)
		{
			((SolidWorks.Interop.sldworks.IPrintSpecification)specification).ResetPrintRange();
		}

		internal static void SleepThread(int milliseconds)
		{
			// Blocks the calling thread. On the UI thread, the form stops responding for the whole
			// interval.
			System.Threading.Thread.Sleep(milliseconds);
		}

		internal static bool IsReady()
		{
			// Returns UpdateScheduler.ShouldContinuePolling().
			return Automation.UpdateScheduler.ShouldContinuePolling();
		}

		internal static void SetHeaderValue(object application, object documents)
		{
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(application, documents);
		}

		internal static object GetFontName(object font)
		{
			return ((System.Drawing.Font)font).Name;
		}

		internal static float GetFontSize(object font)
		{
			// SizeInPoints converts from the font's own unit, so ApplyHeaderFooter receives points
			// even for fonts measured in pixels.
			return ((System.Drawing.Font)font).SizeInPoints;
		}

		internal static short ToInt16Size(float value)
		{
			// Convert.ToInt16(float) rounds ties to even and throws OverflowException outside the
			// Int16 range.
			return System.Convert.ToInt16(value);
		}

		internal static object GetCurrentModel()
		{
			return VersionUpdate.UpdateWorker.CheckForUpdate();
		}

		internal static System.DateTime GetNow()
		{
			// Local time, so it shifts with time-zone and clock changes.
			return System.DateTime.Now;
		}

		internal static object GetDialogFont(object dialog)
		{
			return ((System.Windows.Forms.FontDialog)dialog).Font;
		}

		internal static float GetFontSizeValue(object font)
		{
			return ((System.Drawing.Font)font).Size;
		}

		internal static object ConcatThreeObjects(object first, object second, object third)
		{
			// Object overload of string.Concat: each argument is turned into text with ToString,
			// and null becomes empty.
			return string.Concat(first, second, third);
		}

		internal static void ClearItems(object items)
		{
			((System.Windows.Forms.ComboBox.ObjectCollection)items).Clear();
		}

		internal static object GetIndexedString(int id)
		{
			return ProcessMonitor.Utilities.AppMonitor.GetFormById(id);
		}

		internal static void BeginInitialize(object component)
		{
			((System.ComponentModel.ISupportInitialize)component).BeginInit();
		}

		internal static void SuspendControlLayout(object control)
		{
			((System.Windows.Forms.Control)control).SuspendLayout();
		}

		internal static void SuspendFormLayout(object control)
		{
			((System.Windows.Forms.Control)control).SuspendLayout();
		}

		internal static void SetAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
		{
			((System.Windows.Forms.Control)control).Anchor = anchor;
		}

		internal static void SetBackColor(object control, System.Drawing.Color color)
		{
			((System.Windows.Forms.Control)control).BackColor = color;
		}

		internal static void SetFlatStyle(object button, System.Windows.Forms.FlatStyle style)
		{
			((System.Windows.Forms.ButtonBase)button).FlatStyle = style;
		}

		internal static void SetImageAlign(object button, System.Drawing.ContentAlignment alignment)
		{
			((System.Windows.Forms.ButtonBase)button).ImageAlign = alignment;
		}

		internal static void SetLocation(object control, System.Drawing.Point location)
		{
			((System.Windows.Forms.Control)control).Location = location;
		}

		internal static void SetControlName(object control, object name)
		{
			((System.Windows.Forms.Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, System.Drawing.Size size)
		{
			((System.Windows.Forms.Control)control).Size = size;
		}

		internal static void SetTabIndex(object control, int index)
		{
			((System.Windows.Forms.Control)control).TabIndex = index;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((System.Windows.Forms.Control)control).AutoSize = value;
		}

		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((System.Windows.Forms.ListControl)listControl).FormattingEnabled = value;
		}

		internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
		{
			((System.Windows.Forms.ComboBox)comboBox).SelectedIndexChanged += (System.EventHandler)handler;
		}

		internal static void SetMinimum(object numeric, decimal value)
		{
			((System.Windows.Forms.NumericUpDown)numeric).Minimum = value;
		}

		internal static object GetControls(object control)
		{
			return ((System.Windows.Forms.Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
		}

		internal static void SetItemSize(object tabControl, System.Drawing.Size size)
		{
			((System.Windows.Forms.TabControl)tabControl).ItemSize = size;
		}

		internal static void SetTabPadding(object tabControl, System.Drawing.Point padding)
		{
			((System.Windows.Forms.TabControl)tabControl).Padding = padding;
		}

		internal static void SetSelectedTabIndex(object tabControl, int index)
		{
			((System.Windows.Forms.TabControl)tabControl).SelectedIndex = index;
		}

		internal static void SetTabPageLocation(object tabPage, System.Drawing.Point location)
		{
			((System.Windows.Forms.TabPage)tabPage).Location = location;
		}

		internal static void SetPadding(object control, System.Windows.Forms.Padding padding)
		{
			((System.Windows.Forms.Control)control).Padding = padding;
		}

		internal static void SetTabPageIndex(object tabPage, int index)
		{
			((System.Windows.Forms.TabPage)tabPage).TabIndex = index;
		}

		internal static void SetTabPageVisualStyle(object tabPage, bool value)
		{
			((System.Windows.Forms.TabPage)tabPage).UseVisualStyleBackColor = value;
		}

		internal static void SetRadioChecked(object radioButton, bool value)
		{
			((System.Windows.Forms.RadioButton)radioButton).Checked = value;
		}

		internal static void SetRadioTabStop(object radioButton, bool value)
		{
			((System.Windows.Forms.RadioButton)radioButton).TabStop = value;
		}

		internal static System.Drawing.Color GetBlueColor()
		{
			return System.Drawing.Color.Blue;
		}

		internal static void SetForeColor(object control, System.Drawing.Color color)
		{
			((System.Windows.Forms.Control)control).ForeColor = color;
		}

		internal static void AddCheckedChangedHandler(object checkBox, object handler)
		{
			((System.Windows.Forms.CheckBox)checkBox).CheckedChanged += (System.EventHandler)handler;
		}

		internal static void SetMaximum(object numeric, decimal value)
		{
			((System.Windows.Forms.NumericUpDown)numeric).Maximum = value;
		}

		internal static void SetLinkTabStop(object linkLabel, bool value)
		{
			((System.Windows.Forms.LinkLabel)linkLabel).TabStop = value;
		}

		internal static void SetCheckState(object checkBox, System.Windows.Forms.CheckState state)
		{
			((System.Windows.Forms.CheckBox)checkBox).CheckState = state;
		}

		internal static void AddComboItems(object items, object values)
		{
			((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		internal static void AddRadioCheckedChangedHandler(object radioButton, object handler)
		{
			((System.Windows.Forms.RadioButton)radioButton).CheckedChanged += (System.EventHandler)handler;
		}

		internal static void SetToolTip(object toolTip, object control, object text)
		{
			((System.Windows.Forms.ToolTip)toolTip).SetToolTip((System.Windows.Forms.Control)control, (string)text);
		}

		internal static object GetButtonImage()
		{
			return swtoolbar.Properties.Resources.w4lbqk89xSb();
		}

		internal static void SetButtonImage(object button, object image)
		{
			((System.Windows.Forms.ButtonBase)button).Image = (System.Drawing.Image)image;
		}

		internal static void SetTextImageRelation(object button, System.Windows.Forms.TextImageRelation relation)
		{
			((System.Windows.Forms.ButtonBase)button).TextImageRelation = relation;
		}

		internal static void SetAllowUserToAddRows(object grid, bool value)
		{
			((System.Windows.Forms.DataGridView)grid).AllowUserToAddRows = value;
		}

		internal static void SetAllowUserToResizeRows(object grid, bool value)
		{
			((System.Windows.Forms.DataGridView)grid).AllowUserToResizeRows = value;
		}

		internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
		{
			// Gives an opaque color; each component must be in 0..255 or ArgumentException is
			// thrown.
			return System.Drawing.Color.FromArgb(red, green, blue);
		}

		internal static void SetGridBackgroundColor(object grid, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridView)grid).BackgroundColor = color;
		}

		internal static void SetGridBorderStyle(object grid, System.Windows.Forms.BorderStyle style)
		{
			((System.Windows.Forms.DataGridView)grid).BorderStyle = style;
		}

		internal static void SetColumnHeadersHeightSizeMode(object grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode mode)
		{
			((System.Windows.Forms.DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
		}

		internal static void AddGridColumns(object columns, object values)
		{
			((System.Windows.Forms.DataGridViewColumnCollection)columns).AddRange((System.Windows.Forms.DataGridViewColumn[])values);
		}

		internal static void SetCellAlignment(object style, System.Windows.Forms.DataGridViewContentAlignment alignment)
		{
			((System.Windows.Forms.DataGridViewCellStyle)style).Alignment = alignment;
		}

		internal static System.Drawing.Color GetWindowColor()
		{
			return System.Drawing.SystemColors.Window;
		}

		internal static void SetCellBackColor(object style, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridViewCellStyle)style).BackColor = color;
		}

		internal static void SetCellFont(object style, object font)
		{
			((System.Windows.Forms.DataGridViewCellStyle)style).Font = (System.Drawing.Font)font;
		}

		internal static System.Drawing.Color GetControlTextColor()
		{
			return System.Drawing.SystemColors.ControlText;
		}

		internal static void SetCellForeColor(object style, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridViewCellStyle)style).ForeColor = color;
		}

		internal static void SetCellPadding(object style, System.Windows.Forms.Padding padding)
		{
			((System.Windows.Forms.DataGridViewCellStyle)style).Padding = padding;
		}

		internal static System.Drawing.Color GetHighlightColor()
		{
			return System.Drawing.SystemColors.Highlight;
		}

		internal static void SetSelectionBackColor(object style, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridViewCellStyle)style).SelectionBackColor = color;
		}

		internal static System.Drawing.Color GetHighlightTextColor()
		{
			return System.Drawing.SystemColors.HighlightText;
		}

		internal static void SetSelectionForeColor(object style, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridViewCellStyle)style).SelectionForeColor = color;
		}

		internal static void SetCellWrapMode(object style, System.Windows.Forms.DataGridViewTriState mode)
		{
			((System.Windows.Forms.DataGridViewCellStyle)style).WrapMode = mode;
		}

		internal static void SetDefaultCellStyle(object grid, object style)
		{
			((System.Windows.Forms.DataGridView)grid).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
		}

		internal static void SetRowHeadersVisible(object grid, bool value)
		{
			((System.Windows.Forms.DataGridView)grid).RowHeadersVisible = value;
		}

		internal static object GetRowTemplate(object grid)
		{
			return ((System.Windows.Forms.DataGridView)grid).RowTemplate;
		}

		internal static void SetRowHeight(object row, int height)
		{
			((System.Windows.Forms.DataGridViewRow)row).Height = height;
		}

		internal static void SetScrollBars(object grid, System.Windows.Forms.ScrollBars scrollBars)
		{
			((System.Windows.Forms.DataGridView)grid).ScrollBars = scrollBars;
		}

		internal static void AddCellValueChangedHandler(object grid, object handler)
		{
			((System.Windows.Forms.DataGridView)grid).CellValueChanged += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
		}

		internal static void SetColumnHeaderText(object column, object text)
		{
			((System.Windows.Forms.DataGridViewColumn)column).HeaderText = (string)text;
		}

		internal static void SetColumnName(object column, object name)
		{
			((System.Windows.Forms.DataGridViewColumn)column).Name = (string)name;
		}

		internal static void SetColumnWidth(object column, int width)
		{
			((System.Windows.Forms.DataGridViewColumn)column).Width = width;
		}

		internal static void SetComboColumnFlatStyle(object column, System.Windows.Forms.FlatStyle style)
		{
			((System.Windows.Forms.DataGridViewComboBoxColumn)column).FlatStyle = style;
		}

		internal static object GetComboColumnItems(object column)
		{
			return ((System.Windows.Forms.DataGridViewComboBoxColumn)column).Items;
		}

		internal static void AddComboColumnItems(object items, object values)
		{
			((System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection)items).AddRange((object[])values);
		}

		internal static void SetBandResizable(object band, System.Windows.Forms.DataGridViewTriState value)
		{
			((System.Windows.Forms.DataGridViewBand)band).Resizable = value;
		}

		internal static void SetColumnSortMode(object column, System.Windows.Forms.DataGridViewColumnSortMode mode)
		{
			((System.Windows.Forms.DataGridViewColumn)column).SortMode = mode;
		}

		internal static void SetColumnAutoSizeMode(object column, System.Windows.Forms.DataGridViewAutoSizeColumnMode mode)
		{
			((System.Windows.Forms.DataGridViewColumn)column).AutoSizeMode = mode;
		}

		internal static void SetTextColumnSortMode(object column, System.Windows.Forms.DataGridViewColumnSortMode mode)
		{
			((System.Windows.Forms.DataGridViewTextBoxColumn)column).SortMode = mode;
		}

		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((System.Windows.Forms.LinkLabel)linkLabel).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler;
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((System.Windows.Forms.ToolStrip)toolStrip).Items;
		}

		internal static void AddToolStripItems(object items, object values)
		{
			((System.Windows.Forms.ToolStripItemCollection)items).AddRange((System.Windows.Forms.ToolStripItem[])values);
		}

		internal static void SetToolStripItemName(object item, object name)
		{
			((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
		}

		internal static void SetToolStripItemSize(object item, System.Drawing.Size size)
		{
			((System.Windows.Forms.ToolStripItem)item).Size = size;
		}

		internal static void SetToolStripItemText(object item, object text)
		{
			((System.Windows.Forms.ToolStripItem)item).Text = (string)text;
		}

		internal static void AddToolStripItemClickHandler(object item, object handler)
		{
			((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
		}

		internal static void SetAllowDrop(object control, bool value)
		{
			((System.Windows.Forms.Control)control).AllowDrop = value;
		}

		internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions)
		{
			((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
		{
			((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode;
		}

		internal static void SetClientSize(object form, System.Drawing.Size size)
		{
			((System.Windows.Forms.Form)form).ClientSize = size;
		}

		internal static object GetFormControls(object control)
		{
			return ((System.Windows.Forms.Control)control).Controls;
		}

		internal static void SetKeyPreview(object form, bool value)
		{
			((System.Windows.Forms.Form)form).KeyPreview = value;
		}

		internal static void SetFormName(object control, object name)
		{
			((System.Windows.Forms.Control)control).Name = (string)name;
		}

		internal static void SetShowIcon(object form, bool value)
		{
			((System.Windows.Forms.Form)form).ShowIcon = value;
		}

		internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition position)
		{
			((System.Windows.Forms.Form)form).StartPosition = position;
		}

		internal static void AddFormClosingHandler(object form, object handler)
		{
			((System.Windows.Forms.Form)form).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
		}

		internal static void EndInitialize(object component)
		{
			((System.ComponentModel.ISupportInitialize)component).EndInit();
		}

		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformLayout8(object control)
		{
			((System.Windows.Forms.Control)control).PerformLayout();
		}

		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
		}

		internal static void InitializeStatics()
		{
			// Called from the static constructor, so resources are ready before any instance
			// exists.
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
