namespace BatchDrawingTool {
	using System;
	using System.Windows.Forms;
	using global::System.Collections.Generic;
	internal partial class BatchDrawingForm : global::System.Windows.Forms.Form {
		private bool hasPendingChanges;
		private object pendingToken = StringTable.ResourceStrings.gO8JqODX9Q7(0xC9C0);
		private object searchText = "";
		private object filterText = "";
		private object lastSelection;
		private List<String> failedItems;
		private List<String> fileNames;
		private object subtitleText = "";
		private string currentName = "";
		private string captionText = "";
		private string footerText = "";
		private int processStep;
		internal static bool AbortRequested;
		internal static bool CancelPending;
		private bool IsDrawingOpen = true;
		private bool IsViewReady = true;
		private bool IsSheetValid = true;
		private bool IsModelVisible = true;
		private bool IsExportEnabled = true;
		private bool IsFolderLocked;
		private bool IsFileMissing = true;
		private bool HasTemplate;
		private bool IsSaveConfirmed;
		private List<String> excludedFiles;
		private bool IsPrintable = true;
		private bool HasUserCancelled;
		private int currentLevel = 8;
		private int exportStage = 1;
		private bool IsBatchFinished;
		private static int instanceCount;
		private object parsedSource;
		private object resolvedPath;
		private object panelSlotA;
		private object errorContext = "";
		private DocumentUtilities.ConfigurationPathResolver activeDocument;
		private System.ComponentModel.IContainer components;
		private Button busyIndicator;
		private ListBox activeListControl;
		private Button dialogSlotA;
		private Button dialogSlotB;
		private Button buttonSlotA;
		private System.ComponentModel.BackgroundWorker busyIndicator2;
		private ProgressBar checkSlotA;
		private object checkSlotB;
		private object labelSlotA;
		private ToolStripMenuItem labelSlotB;
		internal Panel mainPanel;
		private TextBox drawingSource;
		private TextBox nameBox;
		private TextBox nameSource;
		private ContextMenuStrip tagBox;
		private ToolStripMenuItem noteBox;
		private CheckBox documentBox;
		private TextBox configPathBox;
		private Button sidePanel;
		private CheckBox exportTarget;
		private CheckBox leftToolbar;
		private CheckBox modelSource;
		private CheckBox pageSource;
		private ToolStripMenuItem progressBar;
		private ToolStripMenuItem itemSource;
		private ToolStripMenuItem sortButton;
		private ToolStripMenuItem filterButton;
		private ToolStripMenuItem refreshButton;
		private ToolStripMenuItem closeButton;
		private ToolStripMenuItem openButton;
		private ToolStripMenuItem saveButton;
		private ToolStripMenuItem deleteButton;
		private ToolStripMenuItem addButton;
		private ToolStripMenuItem editButton;
		private CheckBox backButton;
		private Label nextButton;
		private Label copyButton;
		private Label pasteButton;
		private RadioButton cutButton;
		private RadioButton saveSource;
		private LinkLabel folderPathBox;
		private ToolStripSeparator helpButton;
		private ToolStripMenuItem optionsButton;
		private ToolStripMenuItem exportMenuItem;
		private ToolStripSeparator importMenuItem;
		private ToolStripMenuItem printMenuItem;
		private ToolStripMenuItem previewMenuItem;
		private CheckBox fileMenu;
		private ToolStripSeparator editMenu;
		private ToolStripMenuItem firstMenuItem;
		private ToolStripMenuItem mirrorViewItem;
		private ToolStripMenuItem hideEdgesItem;
		private ToolStripSeparator recentMenu;
		private Label statusLabel;
		private NumericUpDown listPanel;
		private NumericUpDown detailPanel;
		private NumericUpDown errorSource;
		private CheckBox commentBox;
		private ToolStripSeparator dateLabel;
		private ToolStripMenuItem tooltipHost;
		private CheckBox sizeLabel;
		private object typeLabel;
		private ToolStripMenuItem versionLabel;
		private Panel authorLabel;
		private RadioButton categoryBox;
		private RadioButton nameBox2;
		private RadioButton pathBox;
		private RadioButton cancelSource;
		private Label pageBox;
		private Label levelBox = new Label();
		private Label limitBox;
		private ToolStripSeparator offsetBox;
		private ToolStripMenuItem rangeBox;
		private CheckBox finishSource;
		private ToolStripMenuItem iconPanel;
		private ToolStripMenuItem badgePanel;
		private ToolStripSeparator alertPanel;
		private ToolStripMenuItem hintLabel;
		private ToolStripSeparator errorLabel;
		private ToolStripMenuItem warningLabel;
		private ToolStripMenuItem infoLabel;
		private ToolStripMenuItem progressLabel;
		private ToolTip selectionLabel;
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
			pendingToken = StringTable.ResourceStrings.gO8JqODX9Q7(0xC9C0);
			searchText = "";
			filterText = "";
			subtitleText = "";
			currentName = "";
			captionText = "";
			footerText = "";
			IsDrawingOpen = true;
			IsViewReady = true;
			IsSheetValid = true;
			IsModelVisible = true;
			IsExportEnabled = true;
			IsFileMissing = true;
			IsPrintable = true;
			currentLevel = 8;
			exportStage = 1;
			errorContext = "";
			activeDocument = new DocumentUtilities.ConfigurationPathResolver();
			InitializeComponent();
			((ListBox)activeListControl).Items.AddRange((Object[])fileList.ToArray());
		}
		internal void OnMenuOpened(object sender, EventArgs e) {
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
				currentLevel = ParseNumber(ControlText(levelBox));
				exportStage = ParseNumber(ControlText(pageBox));
				// Only stages 1, 2 and 3 tick a menu entry; any other parsed stage leaves all
				// three unticked.
				if (exportStage == 1)
					SetMenuItemChecked(firstMenuItem, true);
				else if (exportStage == 2)
					SetMenuItemChecked(mirrorViewItem, true);
				else if (exportStage == 3)
					SetMenuItemChecked(hideEdgesItem, true);
			} catch (Exception ex) {
				TraceObject(GetExceptionMessage(ex));
			}
			// Empty name fields are filled with a default built from the same base value plus a
			// fixed suffix, and nameSource and nameBox receive the same suffix.
			if (!UseRecentPaths()) {
				if (LengthOf(ControlText(drawingSource)) == 0)
					SetControlText(drawingSource, AppendText(
						GetBaseFolder(), DecodeText(0xC9F4)));
				if (LengthOf(ControlText(nameSource)) == 0)
					SetControlText(nameSource, AppendText(
						GetBaseFolder(), DecodeText(0xCA32)));
				if (LengthOf(ControlText(nameBox)) == 0)
					SetControlText(nameBox, AppendText(
						GetBaseFolder(), DecodeText(0xCA32)));
			}
			foreach (ToolStripItem item in (global::System.Collections.IEnumerable)GetDropDownItems(itemSource)) {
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
					currentLevel.ToString())) {
					SetItemForeColor(menuItem, GetErrorColor());
					SetMenuItemChecked(menuItem, true);
				} else
					SetMenuItemChecked(menuItem, false);
			}
			hasPendingChanges = false;
			// An empty file list gets a single placeholder entry, and that entry counts toward the
			// total checked below.
			if (CountItems(ListItems(activeListControl)) == 0)
				AddListItem(ListItems(activeListControl),
					DecodeText(0xCA6A));
			SetEnabled(AsControl(this), true);
			// Generation starts by itself only when more than three entries are listed, so four
			// files start it and three do not. It runs after the form is set visible or enabled
			// above.
			if (CountItems(ListItems(activeListControl)) > 3)
				GenerateDrawings(null, null);
		}
		private void HandleFormClosing(object sender, FormClosingEventArgs e) {
			// The current level and stage are written back into their fields before saving, so
			// values changed through the menus while the dialog was open are stored, even if the
			// fields were edited differently.
			SetControlText(levelBox, currentLevel.ToString());
			SetControlText(pageBox, exportStage.ToString());
			SaveControlValues(CollectControls(), DecodeText(0xC9E2));
		}
	}
	internal partial class BatchDrawingForm : Form {
		private Control[] CollectControls() {
			// The same 25 controls, in the same order, are passed both when settings are restored
			// on opening and when they are saved on closing, so adding, removing or reordering an
			// entry changes which stored value lands in which control.
			var controls = new Control[25];
			controls[0] = (Control) saveSource;
			controls[1] = (Control) cutButton;
			controls[2] = (Control) backButton;
			controls[3] = (Control) leftToolbar;
			controls[4] = (Control) fileMenu;
			controls[5] = (Control) modelSource;
			controls[6] = (Control) exportTarget;
			controls[7] = (Control) pageSource;
			controls[8] = (Control) errorSource;
			controls[9] = (Control) detailPanel;
			controls[10] = (Control) listPanel;
			controls[11] = (Control) sizeLabel;
			controls[12] = (Control) commentBox;
			controls[13] = (Control) cancelSource;
			controls[14] = (Control) categoryBox;
			controls[15] = (Control) nameBox2;
			controls[16] = (Control) pathBox;
			controls[17] = (Control) documentBox;
			controls[18] = (Control) levelBox;
			controls[19] = (Control) pageBox;
			controls[20] = (Control) drawingSource;
			controls[21] = (Control) nameSource;
			controls[22] = (Control) nameBox;
			controls[23] = (Control) configPathBox;
			controls[24] = (Control) finishSource;
			return controls;
		}
	}
}
