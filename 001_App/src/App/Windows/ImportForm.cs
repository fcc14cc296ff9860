/*
 * Collects files for import into the Queue list box and picks a printer in the SourceQueue combo
 * box. Files arrive from the constructor's list, from the browse button and by removal with the
 * Delete key. A file is kept only when its lowercased path ends with resource string 16724.
 * Printer names come from a PrinterCatalog lookup at construction, and can be replaced by the
 * print dialog's choice. LoadGridRows turns the rows of dataGridSource into three hashtables that
 * share one key. The exit handler then starts ImportFiles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using ThoughtWorks.QRCode.Codec;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using ICSharpCode.SharpZipLib.Zip;
using StringTable;

namespace App.Windows
{
	internal partial class ImportForm : System.Windows.Forms.Form
	{

		#region Internal Data

		/// <summary>
		/// When true, OnCellContentClick returns before it sets the grid's tag.
		/// </summary>
		private bool isFontDialogShown;
		
		private bool IsReady = true;

		/// <summary>
		/// Holds resource string 16724, the same suffix the constructor and OnBrowseClicked use to
		/// filter files, though both read the resource directly.
		/// </summary>
		private object fileExtension;
		private object RowLimit = "";
		private object LastRecord = "";
		private object PreviousValue = "";
		private object CurrentItem = "";
		private object DefaultValue = "";
		private object SourceValue = "";
		private object TargetValue = "";
		private object ExtraValue = "";
		private object customPrefix = "";

		// ResultTable and pendingFiles are declared typed in ImportForm.Import.cs.
		private List<string> SelectedItems;
		private List<string> Messages;

		private bool IsAutoRun = false;

		private int Stage;
		private int RetryCount;

		private bool IsEnabled;

		private bool IsVisible;

		private object rowLookup;
		private object errorLookup;
		private object duplicateLookup;

		private bool IsLocked;
		private object NextValue;

		private Button StatusLabel;
		private object MessageSink;
		private System.ComponentModel.BackgroundWorker ErrorSink;
		private object deleteButton;
		private object closeButton;
		private object browseButton;
		private object exportMenuItem;
		private object importMenuItem;
		private Label fileNameBox;
		private object folderBox;
		private object sortComboBox;
		private ComboBox SourceQueue;
		private Button printerNameText;
		private object headerCache;
		private NumericUpDown RawRows;
		private object marginValue;
		private object orientationValue;
		private object copiesValue;
		private object paperSizeValue;
		private CheckBox SkipFlag;
		private DataGridView dataGridSource;
		private object rowHeightValue;
		private object zoomValue;
		private object previewFlag;
		private object statusLabel;
		private object progressBar;
		private object timerValue;
		private TextBox ItemSource;
		private TextBox RowSource;
		private TextBox ColumnSource;
		private TextBox FileSource;
		private TextBox PathSource;
		private TextBox TitleSource;
		private CheckBox ReadyFlag;
		private CheckBox RetryFlag;
		private CheckBox DoneFlag;
		private CheckBox ValidFlag;
		private CheckBox SaveFlag;
		private CheckBox ResetFlag;
		private object websiteUrl;
		private CheckBox lastMessage;
		private CheckBox CancelFlag;
		private object backupPath;
		private object restorePath;
		private object logPath;
		private object tempPath;
		private object archivePath;
		private RadioButton PauseFlag;
		private RadioButton LoadFlag;
		private RadioButton ExitFlag;
		private object templateName;
		private TextBox NameSource;
		private object reportFooter;
		private object reportDate;
		private CheckBox EnabledFlag;
		private object reportNotes;
		private TextBox ValueSource;
		private CheckBox ModeFlag;
		private object reportFilter;
		private Label folderPathBox;
		private CheckBox StartFlag;
		private NumericUpDown ElapsedSource;
		private CheckBox SizeSource;
		private object reportPages;
		private object reportMargins;
		private CheckBox reportHeader;
		private object reportBody;
		private object reportWatermark;
		private object reportLogo;
		private object reportSignature;
		private object reportVersion;
		private object reportOwner;
		private object reportSource;

		private int FailureCount;

		private bool IsCancelled;

		private int ProcessedCount;
		private int TotalCount;
		private System.ComponentModel.IContainer components;
		private ListBox Queue;

		#endregion
	
		/// <summary>
		/// The list may be null, in which case Queue starts empty. Entries are suffix-filtered but
		/// not checked for duplicates here, unlike OnBrowseClicked.
		/// </summary>
		internal ImportForm(List<string> c)
		{
			fileExtension = ResourceStrings.GetString(16724);
			RowLimit = "";
			LastRecord = "";
			IsReady = true;
			PreviousValue = "";
			CurrentItem = "";
			DefaultValue = "";
			SourceValue = "";
			TargetValue = "";
			ExtraValue = "";
			FailureCount = 1;
			customPrefix = "";
			
			// Queue and SourceQueue are used only after this call, so it must stay ahead of the
			// loops below.
			DNKXETsix9();

			if (c != null)
			{
				foreach (string choice in c)
				{
					// Only the path is lowercased, so a match also requires the resource suffix
					// itself to be lowercase.
					if (choice.ToLower().EndsWith(ResourceStrings.GetString(16724)))
					{
						Queue.Items.Add(choice);
					}
				}
			}

			PrinterEnumeration.PrinterCatalog helper =
				new PrinterEnumeration.PrinterCatalog();

			System.Collections.Generic.List<string> names = helper.GetInstalledPrinters();

			// Print queues are a fallback used only when no installed printers are reported; if
			// both lists are empty, SourceQueue gets no items.
			if (names.Count == 0)
			{
				names = helper.GetPrintQueues();
			}

			foreach (string name in names)
			{
				SourceQueue.Items.Add(name);
			}
		}

		/// <summary>
		/// Option states are restored first, and the printer list is then reloaded with null sender
		/// and arguments.
		/// </summary>
		private void OnLoadClicked(object sender, System.EventArgs e)
		{
			RestoreOptionStates();
			LoadPrinterList(null, null);
		}

		/// <summary>
		/// Returns 28 control references at fixed indices, so inserting or reordering an entry
		/// shifts the index of every later control.
		/// </summary>
		private object[] BuildValueArray()
		{
			object[] o = new object[28];
			o[0] = SourceQueue;
			o[1] = RetryFlag;
			o[2] = DoneFlag;
			o[3] = ValidFlag;
			o[4] = SaveFlag;
			o[5] = ResetFlag;
			o[6] = ReadyFlag;
			o[7] = ElapsedSource;
			o[8] = ExitFlag;
			o[9] = PauseFlag;
			o[10] = LoadFlag;
			o[11] = SkipFlag;
			o[12] = NameSource;
			o[13] = StartFlag;
			o[14] = RawRows;
			o[15] = CancelFlag;
			o[16] = lastMessage;
			o[17] = SizeSource;
			o[18] = EnabledFlag;
			o[19] = ModeFlag;
			o[20] = ValueSource;
			o[21] = TitleSource;
			o[22] = PathSource;
			o[23] = ItemSource;
			o[24] = ColumnSource;
			o[25] = RowSource;
			o[26] = ItemSource;
			o[27] = reportHeader;
			return o;
		}

		private void OnCloseClicked(object sender, System.EventArgs e)
		{
			ShowHelpTopic(49);
		}
		
        /// <summary>
        /// A new dialog is built on each click and bound to the catalog's shared Document, with
        /// page, file, selection and network options all enabled.
        /// </summary>
        private void OnPrintClicked(object sender, System.EventArgs e)
        {
            new PrinterEnumeration.PrinterCatalog();

            System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();

            SetPrintDocument(printDialog, PrinterEnumeration.PrinterCatalog.Document);
            SetAllowCurrentPage(printDialog, true);
            SetAllowPrintToFile(printDialog, true);
            SetAllowSelection(printDialog, true);
            SetAllowSomePages(printDialog, true);
            SetShowNetwork(printDialog, true);

            // The tag on printerNameText toggles the dialog style. On a first click the tag is
            // null, so the extended dialog is used and the tag gets resource 1120. On the next
            // click the tag is cleared and the plain dialog shows.
            if (GetControlTag(printerNameText) != null)
            {
                SetControlTag2(printerNameText, null);
            }
            else
            {
                SetUseExDialog(printDialog, true);
                SetControlTag2(printerNameText, GetResourceString(1120));
            }

            // Only an OK result copies the chosen printer name into SourceQueue; cancelling leaves
            // the previous text.
            if (ShowCommonDialog(printDialog) == System.Windows.Forms.DialogResult.OK)
            {
                SetControlText(SourceQueue, GetPrinterName(GetPrinterSettings(printDialog)));
            }
        }

		private void OnCellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			// Sets the grid's tag to 1 on any content click while the font-dialog flag is false.
			SetControlTag2(dataGridSource, 1);
		}

		private void OnMenuItemClicked(object sender, System.EventArgs e) { ShowDropDownItem(sender as System.Windows.Forms.ToolStripMenuItem); }

		private void OnBrowseClicked(object sender, System.EventArgs e)
		{
			string choice = string.Empty;
			choice = (string)BrowseForDrawings();

			// An empty browse result is ignored. A path is added only if the file exists, its
			// lowercased form ends with the suffix, and Queue does not already hold that exact
			// string.
			if (GetStringLength(choice) > 0)
			{
				if (
					FileExists(choice) &&
					EndsWithText(ToLowerCase(choice), GetResourceString(16724)) &&
					!ListContainsItem(GetListItems(Queue), choice)
				)
				{
					AddListItem(GetListItems(Queue), choice);
				}
			}
		}
		
		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (GetKeyCode(e) == System.Windows.Forms.Keys.Delete)
			{
				// Delete removes the selected files through the same handler, called with null
				// sender and arguments.
				RemoveSelectedFiles(null, null);
			}
		}

		/// <summary>
		/// Only sets the drop effect and hand cursor when file-drop data is present; no file is
		/// added to Queue here.
		/// </summary>
		private void OnFileDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (HasDataPresent(GetDragData(e), System.Windows.Forms.DataFormats.FileDrop, false))
			{
				SetDragEffect(e, System.Windows.Forms.DragDropEffects.All);
				SetControlCursor(this, GetHandCursor());
			}
		}

		private void LoadGridRows()
		{
			// All three tables are rebuilt on every call, so entries from rows since deleted from
			// the grid do not survive.
			errorLookup = new System.Collections.Hashtable();
			rowLookup = new System.Collections.Hashtable();
			duplicateLookup = new System.Collections.Hashtable();

			foreach (System.Windows.Forms.DataGridViewRow row in dataGridSource.Rows)
			{
				// Rows with a null first cell are skipped, which includes an empty new-row
				// placeholder.
				if (row == null || row.Cells[0].Value == null)
				{
					continue;
				}

				string @as = row.Cells[0].Value.ToString();

				// A matching key is replaced by another resource string before storage. The
				// duplicate check below runs on the replaced key, so of two rows that both map to
				// it the earlier one is kept.
				if (StringsEqual(@as, GetResourceString(71138)))
				{
					@as = (string)GetResourceString(60546);
				}

				// Every accepted key is written to errorLookup first, so this check acts as the
				// seen-set for all three tables. With rows ("A", "", "x") and ("A", "y", "z"), A
				// maps to resource 71098 and to "x", and the second row is dropped.
				if
				(
					@as.Length == 0 ||
					((System.Collections.Hashtable)errorLookup).ContainsKey(@as)
				)
				{
					continue;
				}

				// The second column falls back to resource 71098 when it is null or empty.
				string choice = (string)GetResourceString(71098);

				if
				(
					row.Cells[1].Value != null &&
					row.Cells[1].Value.ToString().Length > 0
				)
				{
					choice = row.Cells[1].Value.ToString();
				}

				((System.Collections.Hashtable)errorLookup)[@as] = choice;

				// The third column falls back to an empty string, so rowLookup holds every
				// accepted key.
				string o = "";

				if
				(
					row.Cells[2].Value != null &&
					row.Cells[2].Value.ToString().Length > 0
				)
				{
					o = row.Cells[2].Value.ToString();
				}

				((System.Collections.Hashtable)rowLookup)[@as] = o;

				// The column-count test guards Cells[3]. duplicateLookup gets a key only when a
				// fourth column exists and its cell is non-empty, so lookups there must allow for
				// missing keys.
				if
				(
					dataGridSource.Columns.Count > 3 &&
					row.Cells[3].Value != null &&
					row.Cells[3].Value.ToString().Length > 0
				)
				{
					string d = row.Cells[3].Value.ToString();
					((System.Collections.Hashtable)duplicateLookup)[@as] = d;
				}
			}
		}

		/// <summary>
		/// The exit handler runs ImportFiles directly, and this file does not close the form.
		/// </summary>
		private void OnExitClicked(object sender, System.EventArgs e)
		{
			ImportFiles();
		}
	}
}
