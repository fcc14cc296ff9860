namespace BatchDrawingTool {
	using System;
	using System.Windows.Forms;
	using global::System.Collections.Generic;
	internal partial class BatchDrawingForm : global::System.Windows.Forms.Form {
		private bool hasPendingChanges;
		private object pendingToken = StringTable.ResourceStrings.GetString(0xC9C0);
		private object searchText = "";
		private object outputFolder = "";
		private object lastSelection;
		private List<String> failedItems;
		private List<String> fileNames;
		private object subtitleText = "";
		private string secondTemplate = "";
		private string thirdTemplate = "";
		private string tableTemplate = "";
		private int annotationStep;
		internal static bool AbortRequested;
		internal static bool CancelPending;
		private bool CreateViews = true;
		private bool AddFlatPattern = true;
		private bool FlipFlatPattern = true;
		private bool AddModelView = true;
		private bool InsertTable = true;
		private bool IsFolderLocked;
		private bool IsFileMissing = true;
		private bool HasTemplate;
		private bool DeleteDuplicates;
		private List<String> excludedFiles;
		private bool IsPrintable = true;
		private bool HasUserCancelled;
		private int displayLevel = 8;
		private int tangentEdgeStage = 1;
		private bool IsBatchFinished;
		private static int instanceCount;
		private object defaultLayout;
		private object secondLayout;
		private object thirdLayout;
		private object errorContext = "";
		private DocumentUtilities.ConfigurationPathResolver activeDocument;
		private System.ComponentModel.IContainer components;
		private Button runButton;
		private ListBox fileListBox;
		private Button templateBrowseButton;
		private Button thirdTemplateBrowseButton;
		private Button secondTemplateBrowseButton;
		private System.ComponentModel.BackgroundWorker runWorker;
		private ProgressBar runProgressBar;
		private object checkSlotB;
		private object labelSlotA;
		private ToolStripMenuItem labelSlotB;
		internal Panel mainPanel;
		private TextBox templateBox;
		private TextBox thirdTemplateBox;
		private TextBox secondTemplateBox;
		private ContextMenuStrip fileListMenu;
		private ToolStripMenuItem togglePrefixMenuItem;
		private CheckBox duplicatesCheckBox;
		private TextBox tableTemplateBox;
		private Button tableTemplateBrowseButton;
		private CheckBox tableCheckBox;
		private CheckBox flatPatternCheckBox;
		private CheckBox modelViewCheckBox;
		private CheckBox pageSource;
		private ToolStripMenuItem progressBar;
		private ToolStripMenuItem displayMenu;
		private ToolStripMenuItem displayLevelItem2;
		private ToolStripMenuItem displayLevelItem3;
		private ToolStripMenuItem displayLevelItem4;
		private ToolStripMenuItem displayLevelItem5;
		private ToolStripMenuItem displayLevelItem6;
		private ToolStripMenuItem displayLevelItem1;
		private ToolStripMenuItem listMenu;
		private ToolStripMenuItem addButton;
		private ToolStripMenuItem editButton;
		private CheckBox viewsCheckBox;
		private Label nextButton;
		private Label copyButton;
		private Label pasteButton;
		private RadioButton cutButton;
		private RadioButton saveSource;
		private LinkLabel outputFolderLink;
		private ToolStripSeparator listMenuSeparator3;
		private ToolStripMenuItem optionsButton;
		private ToolStripMenuItem exportMenuItem;
		private ToolStripSeparator listMenuSeparator4;
		private ToolStripMenuItem printMenuItem;
		private ToolStripMenuItem flatPatternMenu;
		private CheckBox flipFlatPatternCheckBox;
		private ToolStripSeparator displayMenuSeparator1;
		private ToolStripMenuItem tangentEdgeStage1Item;
		private ToolStripMenuItem tangentEdgeStage2Item;
		private ToolStripMenuItem tangentEdgeStage3Item;
		private ToolStripSeparator displayMenuSeparator2;
		private Label statusLabel;
		private NumericUpDown bottomReserveBox;
		private NumericUpDown edgeMarginBox;
		private NumericUpDown leftMarginBox;
		private CheckBox commentBox;
		private ToolStripSeparator fileListMenuSeparator;
		private ToolStripMenuItem tooltipHost;
		private CheckBox sizeLabel;
		private object typeLabel;
		private ToolStripMenuItem reportMenuItem;
		private Panel annotationPanel;
		private RadioButton autoDimensionRadio;
		private RadioButton modelAnnotationsRadio;
		private RadioButton allModelAnnotationsRadio;
		private RadioButton noAnnotationsRadio;
		private Label tangentEdgeStageSetting;
		private Label displayLevelSetting = new Label();
		private Label limitBox;
		private ToolStripSeparator listMenuSeparator2;
		private ToolStripMenuItem rangeBox;
		private CheckBox finishSource;
		private ToolStripMenuItem iconPanel;
		private ToolStripMenuItem badgePanel;
		private ToolStripSeparator listMenuSeparator1;
		private ToolStripMenuItem hintLabel;
		private ToolStripSeparator flatPatternMenuSeparator;
		private ToolStripMenuItem bendTableMenuItem;
		private ToolStripMenuItem tableExportMenuItem;
		private ToolStripMenuItem progressLabel;
		private ToolTip toolTip;
		private ToolStripMenuItem countLabel;
		internal BatchDrawingForm() {
			activeDocument = new DocumentUtilities.ConfigurationPathResolver();
			InitializeComponent();
		}
		/// <summary>
		/// Fields are reset to the same values as their declarations, then the designer setup runs
		/// before the file list is added, because the list control exists only after that setup.
		/// </summary>
		internal BatchDrawingForm(List<String> fileList) {
			pendingToken = StringTable.ResourceStrings.GetString(0xC9C0);
			searchText = "";
			outputFolder = "";
			subtitleText = "";
			secondTemplate = "";
			thirdTemplate = "";
			tableTemplate = "";
			CreateViews = true;
			AddFlatPattern = true;
			FlipFlatPattern = true;
			AddModelView = true;
			InsertTable = true;
			IsFileMissing = true;
			IsPrintable = true;
			displayLevel = 8;
			tangentEdgeStage = 1;
			errorContext = "";
			activeDocument = new DocumentUtilities.ConfigurationPathResolver();
			InitializeComponent();
			fileListBox.Items.AddRange(fileList.ToArray());
		}
		internal void OnFormLoad(object sender, EventArgs e) {
			ToolStripMenuItem menuItem = null;
			if (!tSldKh3Wm7g0Up8YK3MB())
				SetItemVisible(tooltipHost, false);
			// This flag stays set from the restore until the menu items are ticked, and is cleared
			// only after that work finishes.
			hasPendingChanges = true;
			// Saved settings are restored into the controls before the level and page fields are
			// parsed below, so those fields hold the stored values rather than designer defaults.
			RestoreControlValues(CollectControls(), DecodeText(0xC9E2));
			try {
				// If either field fails to parse, the exception is reported and the remaining
				// steps still run, with the value that failed left as it was (8 and 1 from
				// construction, unless already changed).
				displayLevel = ParseNumber(ControlText(displayLevelSetting));
				tangentEdgeStage = ParseNumber(ControlText(tangentEdgeStageSetting));
				// Only stages 1, 2 and 3 tick a menu entry; any other parsed stage leaves all
				// three unticked.
				if (tangentEdgeStage == 1)
					SetMenuItemChecked(tangentEdgeStage1Item, true);
				else if (tangentEdgeStage == 2)
					SetMenuItemChecked(tangentEdgeStage2Item, true);
				else if (tangentEdgeStage == 3)
					SetMenuItemChecked(tangentEdgeStage3Item, true);
			} catch (Exception ex) {
				TraceObject(GetExceptionMessage(ex));
			}
			// Empty name fields are filled with a default built from the same base value plus a
			// fixed suffix, and secondTemplateBox and thirdTemplateBox receive the same suffix.
			if (!UseRecentPaths()) {
				if (LengthOf(ControlText(templateBox)) == 0)
					SetControlText(templateBox, AppendText(
						GetBaseFolder(), DecodeText(0xC9F4)));
				if (LengthOf(ControlText(secondTemplateBox)) == 0)
					SetControlText(secondTemplateBox, AppendText(
						GetBaseFolder(), DecodeText(0xCA32)));
				if (LengthOf(ControlText(thirdTemplateBox)) == 0)
					SetControlText(thirdTemplateBox, AppendText(
						GetBaseFolder(), DecodeText(0xCA32)));
			}
			foreach (ToolStripItem item in (global::System.Collections.IEnumerable)GetDropDownItems(displayMenu)) {
				// Items whose tag is null or empty are skipped, so separators and untagged entries
				// are never cast to ToolStripMenuItem. A tagged item that is not a
				// ToolStripMenuItem would make the cast below throw.
				if (ItemTag(item) == null
					|| LengthOf(ItemTag(item).ToString()) == 0)
					continue;
				menuItem = (ToolStripMenuItem) item;
				// Only the entry whose tag text equals the current level is ticked; every other
				// tagged entry is unticked, so at most one level shows as chosen unless tags
				// repeat.
				if (AreStringsEqual(ItemTag(menuItem).ToString(),
					displayLevel.ToString())) {
					SetItemForeColor(menuItem, GetErrorColor());
					SetMenuItemChecked(menuItem, true);
				} else
					SetMenuItemChecked(menuItem, false);
			}
			hasPendingChanges = false;
			// An empty file list gets a single placeholder entry, and that entry counts toward the
			// total checked below.
			if (CountItems(ListItems(fileListBox)) == 0)
				AddListItem(ListItems(fileListBox),
					DecodeText(0xCA6A));
			SetEnabled(AsControl(this), true);
			// Generation starts by itself only when more than three entries are listed, so four
			// files start it and three do not. It runs after the form is set visible or enabled
			// above.
			if (CountItems(ListItems(fileListBox)) > 3)
				GenerateDrawings(null, null);
		}
		private void HandleFormClosing(object sender, FormClosingEventArgs e) {
			// The current level and stage are written back into their fields before saving, so
			// values changed through the menus while the dialog was open are stored, even if the
			// fields were edited differently.
			SetControlText(displayLevelSetting, displayLevel.ToString());
			SetControlText(tangentEdgeStageSetting, tangentEdgeStage.ToString());
			SaveControlValues(CollectControls(), DecodeText(0xC9E2));
		}
	}
	internal partial class BatchDrawingForm : Form {
		private Control[] CollectControls() {
			// The same 25 controls, in the same order, are passed both when settings are restored
			// on opening and when they are saved on closing, so adding, removing or reordering an
			// entry changes which stored value lands in which control.
			var controls = new Control[25];
			controls[0] = saveSource;
			controls[1] = cutButton;
			controls[2] = viewsCheckBox;
			controls[3] = flatPatternCheckBox;
			controls[4] = flipFlatPatternCheckBox;
			controls[5] = modelViewCheckBox;
			controls[6] = tableCheckBox;
			controls[7] = pageSource;
			controls[8] = leftMarginBox;
			controls[9] = edgeMarginBox;
			controls[10] = bottomReserveBox;
			controls[11] = sizeLabel;
			controls[12] = commentBox;
			controls[13] = noAnnotationsRadio;
			controls[14] = autoDimensionRadio;
			controls[15] = modelAnnotationsRadio;
			controls[16] = allModelAnnotationsRadio;
			controls[17] = duplicatesCheckBox;
			controls[18] = displayLevelSetting;
			controls[19] = tangentEdgeStageSetting;
			controls[20] = templateBox;
			controls[21] = secondTemplateBox;
			controls[22] = thirdTemplateBox;
			controls[23] = tableTemplateBox;
			controls[24] = finishSource;
			return controls;
		}
	}
}
