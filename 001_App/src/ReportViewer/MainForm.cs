/*
 * Drives a Windows Forms editor whose grid holds one row per text entry, and turns those rows into
 * positioned preview labels. BuildEntries reads each row into a TextSegment: text from column 0,
 * an extra value from column 1, and two numbers from columns 2 and 3 scaled by 0.001.
 * RefreshPreviewLink_LinkClicked rescales those numbers, lets each segment compute its layout
 * against the template box, and places one pooled Label per segment. Label alignment comes from
 * annotationSettings, which is rebuilt from a FontColorForm created with fontColorMode, either
 * shown modally or built unseen on each refresh. Other handlers merge all rows into the first,
 * join row text, and report the selected option, and most control access goes through small static
 * wrappers that cast an object field to its concrete type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AnnotationItems;
using DrawingAnnotations;
using FontColorPicker;

namespace ReportViewer
{
	internal partial class MainForm : Form
	{
		private object btnAdd;

		private object btnReset;

		private object btnCheck;

		private object btnDel;

		private object btnGenQRCode;

		/// <summary>
		/// Passed to every FontColorForm this class creates, both the dialog opened from the link
		/// and the unseen one built on each preview refresh, so both read the same mode.
		/// </summary>
		private int fontColorMode;

		private object lklPrint;

		/// <summary>
		/// Holds whatever FontColorForm.BuildSettings returned; the preview refresh casts it to
		/// AnnotationBuilder and reads Justification, so the value here must be of that type when a
		/// refresh reads it, and each refresh replaces it.
		/// </summary>
		private object annotationSettings;

		/// <summary>
		/// Pool of preview labels that only grows: the refresh adds labels until the pool matches
		/// the entry count and hides surplus ones instead of removing them, so label i always shows
		/// entry i.
		/// </summary>
		private List<Label> previewLabels;

		private object lklDisplaySchema;

		private object bgPreview;

		private object btnCleanList;

		private object tsmDataGridViewClear;

		private object tsmDataGridViewSave;

		private object tsmDataGridViewDel;

		private object tsmDataGridViewReset;

		private object cmsDataGridView;

		private object tblBarcode;

		private object coBarcode;

		private object bBarcode;

		private object dataGridView;

		private object EstateName;

		private object Amount;

		private object iMetWetg;

		private object Id;

		private object co2CardSN;

		private object co1System;

		private object mtxtInputId;

		private object txtEstateId;

		private object txtSystem;

		private object txtSchedule;

		private object txtWhmItemCode;

		private object txtWhm2InputId;

		private object txtWhmInputItemVol;

		private object txtWsId;

		private object txtWsMarketId;

		private object txtWsItemCode;

		private object txtWhmInputId;

		private object label23;

		/// <summary>
		/// Disposed along with the form in Dispose when it is not null.
		/// </summary>
		private object components;

		/// <summary>
		/// The grid every row-reading method walks; column 0 holds the entry text, column 1 an
		/// extra value, and columns 2 and 3 two numbers read as doubles.
		/// </summary>
		private object labelGrid;

		private object label13;

		private object label11;

		private object x11;

		private object label5;

		private object chkTitle;

		private object chkCopiesTitle;

		private object rbCopies5;

		private object rbCopies2;

		private object rbCopies1;

		private object chkWhm2;

		private object chkWm;

		private object chkWs;

		private object PLevel;

		private object groupBox1;

		private object panel1;

		private object label1;

		private object option3Radio;

		private object option2Radio;

		private object option1Radio;

		private object panel2;

		private object pnTyReportPath;

		private object txtFree1;

		internal object SharedState;

		private object Free1;

		private object PcmBarcode;

		/// <summary>
		/// Container for the preview labels; shown, sized and placed by the preview link and hidden
		/// by the close link.
		/// </summary>
		private object previewPanel;

		/// <summary>
		/// Reference area for the preview: its size goes into each segment's layout and its left
		/// and top edges offset every label.
		/// </summary>
		private object templateBox;

		private object ID;

		private object Free2;

		private object EstId;

		private object Release;

		private object SystemColumn;

		/// <summary>
		/// Its Checked state is copied into IsCentered on each segment BuildEntries creates.
		/// </summary>
		private object centerCheck;

		/// <summary>
		/// Returns the three option radio buttons followed by the centering check box, in that
		/// fixed order, so callers can index them; each field is cast to Control and an
		/// InvalidCastException results if one holds anything else.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] GetOptionControls()
		{
			Control[] controls = new Control[4];
			controls[0] = (Control)option1Radio;
			controls[1] = (Control)option2Radio;
			controls[2] = (Control)option3Radio;
			controls[3] = (Control)centerCheck;
			return controls;
		}

		/// <summary>
		/// Shows the font and color dialog modally, then rebuilds annotationSettings from that
		/// form; the dialog result is not checked, so the settings are rebuilt however the dialog
		/// was closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FontColorLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FontColorForm fontColorForm = new FontColorForm(this.fontColorMode);
			ShowDialogForm(fontColorForm);
			this.annotationSettings = GetEntryValue(fontColorForm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseButton_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}

		/// <summary>
		/// On load, hands the form returned by FindForm to AppMonitor.SetTopMost with true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainForm_Load(object sender, EventArgs e)
		{
			SetEnabledState(FindParentForm(this), true);
		}

		/// <summary>
		/// Writes the clicked menu item's text into one named column of each row that has a
		/// selected cell, with the column name taken from the string table. Several selected cells
		/// in one row write the same value to that row again, and an empty selection does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PositionMenuItem_Click(object sender, EventArgs e)
		{
			// The sender must be a ToolStripMenuItem; the cast throws for any other sender.
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			int rowIndex = 0;
			foreach (DataGridViewCell dataGridViewCell in (DataGridViewSelectedCellCollection)GetSelectedCells(this.labelGrid))
			{
				rowIndex = GetRowIndex(dataGridViewCell);
				// Walks from the grid to the row at the cell's index and then to the cell named by
				// the resource string; an unknown column name makes the indexer throw, and nothing
				// here catches it.
				SetCellValue(GetCellByName(GetCells(GetRowAt(GetGridRows(this.labelGrid), rowIndex)), GetResourceString(271396)), GetItemText(toolStripMenuItem));
			}
		}

		/// <summary>
		/// Builds one TextSegment per grid row whose column 0 text is not blank, in row order.
		/// Failures are absorbed at two levels: a bad number in column 2 or 3 becomes 0, and a
		/// failing column 1 value leaves the segment without it. Any other failure in a row, such
		/// as a null column 0 value, drops that row and moves on, and an empty grid gives an empty
		/// list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<TextSegment> BuildEntries()
		{
			List<TextSegment> list = new List<TextSegment>();
			// Counts rows that reach the end of the loop body: blank rows skip it through
			// continue, but rows that threw still advance it. Only a segment built while it is 0
			// is marked wrapped.
			int num = 0;
			// Reset before any segment is built, so each build starts from the same value of this
			// static, which all TextSegment instances share.
			TextSegment.SentinelWidth = -1.0;
			foreach (object obj in ((DataGridView)this.labelGrid).Rows)
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
				try
				{
					// A null Value throws here and the outer catch drops the row; the text is
					// trimmed, so a row of spaces counts as blank.
					string text = dataGridViewRow.Cells[0].Value.ToString().Trim();
					if (text.Length == 0)
					{
						continue;
					}
					double num2 = 0.0;
					try
					{
						num2 = Convert.ToDouble(dataGridViewRow.Cells[2].Value);
					}
					catch (Exception)
					{
					}
					double num3 = 0.0;
					try
					{
						num3 = Convert.ToDouble(dataGridViewRow.Cells[3].Value);
					}
					catch (Exception)
					{
					}
					// Both numbers are scaled by 0.001, so a cell value of 1500 becomes 1.5; the
					// preview refresh later multiplies by 3000, giving 4500.
					TextSegment textSegment = new TextSegment(text, num2 * 0.001, num3 * 0.001, 6);
					try
					{
						string text2 = dataGridViewRow.Cells[1].Value.ToString();
						// Column 1 text goes to ePqbuHSyWoQ; a null cell or a throw from that call
						// is ignored and the segment is still added.
						textSegment.ePqbuHSyWoQ(text2);
					}
					catch (Exception)
					{
					}
					list.Add(textSegment);
					// Example: rows "", "A", "B" leave num at 0 for "A" because the blank row did
					// not advance it, so only "A" is wrapped.
					textSegment.IsWrapped = (num == 0);
					// Set after the segment is already in the list, so a throw from this cast
					// leaves the segment in the list without IsCentered set.
					textSegment.IsCentered = ((CheckBox)this.centerCheck).Checked;
				}
				catch (Exception)
				{
				}
				num++;
			}
			return list;
		}

		/// <summary>
		/// Joins the trimmed, non-blank column 0 texts of all rows, with two Environment.NewLine
		/// sequences between neighbours and none at either end; rows whose value is null or throws
		/// are skipped. Example: "A", "", " B " gives "A" + NewLine + NewLine + "B". No rows, or
		/// only blank ones, give an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string JoinRowText()
		{
			string text = "";
			foreach (DataGridViewRow dataGridViewRow in (DataGridViewRowCollection)GetGridRows(this.labelGrid))
			{
				try
				{
					string text2 = (string)TrimString(GetCellValue(GetCellAt(GetCells(dataGridViewRow), 0)).ToString());
					if (GetStringLength(text2) != 0)
					{
						// Adds the separator only once something has been written, so the result
						// never starts with blank lines.
						if (GetStringLength(text) > 0)
						{
							text = (string)ConcatThreeStrings(text, GetNewLine(), GetNewLine());
						}
						text = (string)ConcatStrings(text, text2);
					}
				}
				catch (Exception)
				{
				}
			}
			return text;
		}

		/// <summary>
		/// Returns 1 or 2 for the first two radio buttons and 3 otherwise, so 3 is also the result
		/// when none is checked; option3Radio itself is never read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int SelectedOption()
		{
			if (IsChecked(this.option1Radio))
			{
				return 1;
			}
			if (IsChecked(this.option2Radio))
			{
				return 2;
			}
			return 3;
		}

		/// <summary>
		/// Builds a path by plain concatenation of the executable folder and a string-table entry,
		/// so that entry must supply any separator. It then opens FormsUi.MainForm with that path,
		/// non-modally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ManualLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string link = (string)ConcatStrings(GetDefaultKey(), GetResourceString(131664));
			FormsUi.MainForm manualForm = new FormsUi.MainForm(link);
			ShowControl(manualForm);
		}

		/// <summary>
		/// Passes a string-table entry to ShellHelper.WriteMessage through the OpenLink wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void VideoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenLink(GetResourceString(271420));
		}

		/// <summary>
		/// Shows the preview panel at 500 by 400 and places it 2 pixels from the bottom-right
		/// corner of the client area. It then enlarges the form to at least 900 by 600 without ever
		/// shrinking it, and refreshes the preview.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PreviewLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetVisible(this.previewPanel, true);
			SetWidth(this.previewPanel, 500);
			SetHeight(this.previewPanel, 400);
			BringToFront2(this.previewPanel);
			// Example: a client area of 800 by 500 gives Top 500 - 400 - 2 = 98 and Left 800 - 500
			// - 2 = 298; a client area smaller than the panel gives negative values.
			SetTopPosition(this.previewPanel, GetClientRectangle(this).Height - GetHeight(this.previewPanel) - 2);
			SetLeftPosition(this.previewPanel, GetClientRectangle(this).Width - GetWidth(this.previewPanel) - 2);
			// MaxValue keeps the larger size, so a form already 1000 wide stays 1000.
			SetFormWidth(this, MaxValue(GetFormWidth(this), 900));
			SetHeightValue(this, MaxValue(GetHeightValue(this), 600));
			// Called with a null sender and null arguments; the refresh reads neither.
			this.RefreshPreviewLink_LinkClicked(null, null);
		}

		/// <summary>
		/// Only hides the panel; its labels and the pool stay, ready for the next refresh.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClosePreviewLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetVisible(this.previewPanel, false);
		}

		/// <summary>
		/// Rebuilds the preview from the grid. It gets fresh segments, makes sure the label pool is
		/// big enough, and rebuilds annotationSettings. It then lays out and places one label per
		/// segment relative to the template box, and finally sends the template box to the back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshPreviewLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			List<TextSegment> list = this.BuildEntries();
			// Grows the pool to at least the entry count; new labels are auto-sized and added to
			// the preview panel so they are drawn inside it.
			while (GetLabelCount(this.previewLabels) < GetEntryCount(list))
			{
				Label label = new Label();
				SetAutoSize(label, true);
				this.previewLabels.Add(label);
				AddControl(GetControls(this.previewPanel), label);
			}
			// Labels beyond the current entry count are hidden, not removed: for example, 5 pooled
			// labels and 3 entries leave labels 3 and 4 hidden.
			for (int i = 0; i < GetLabelCount(this.previewLabels); i++)
			{
				SetVisible(this.previewLabels[i], i < GetEntryCount(list));
			}
			// Template width and height go into every segment's layout; its left and top are added
			// afterwards to place labels relative to the template box.
			double width = GetWidth(this.templateBox);
			double height = GetHeight(this.templateBox);
			int left = GetLeftValue(this.templateBox);
			int top = GetTopValue(this.templateBox);
			// A new, unshown FontColorForm is built just to read settings, so annotationSettings
			// is replaced on every refresh by what a form built from fontColorMode returns.
			FontColorForm fontColorForm = new FontColorForm(this.fontColorMode);
			this.annotationSettings = GetEntryValue(fontColorForm);
			for (int index = 0; index < GetEntryCount(list); index++)
			{
				TextSegment textSegment = list[index];
				// Multiplies the 0.001-scaled values by 3000: a cell value of 250 arrives as 0.25
				// and leaves as 750. The segments come fresh from BuildEntries, so this does not
				// compound across refreshes.
				textSegment.StartPosition = textSegment.StartPosition * 3000.0;
				textSegment.EndPosition = textSegment.EndPosition * 3000.0;
				// Called before LeftOffset and Extent are read below, with the template's current
				// size.
				SetEntryValues(textSegment, width, height);
				Label label = this.previewLabels[index];
				SetText(label, textSegment.SourceText);
				// LeftOffset is rounded to a short and shifted by the template's left edge.
				SetLeftPosition(label, ToShort(textSegment.LeftOffset) + left);
				// Top = template top + template height - Extent - index, so each later label sits
				// one more pixel higher. Example: top 10, height 200, Extent 50, index 2 gives 10
				// + 150 - 2 = 158.
				SetTopPosition(label, top + (GetHeight(this.templateBox) - ToShort(textSegment.Extent)) - index);
				BringToFront2(label);
				// The label is auto-sized, so this width follows the text just set and drives the
				// alignment shift below.
				int labelWidth = GetClientBounds(label).Width;
				// Justification 2 shifts the label left by half its width and 3 by its full width,
				// making the computed left its center or right edge; any other value keeps it as
				// the left edge. Example: left 300 and width 80 give 260 for 2 and 220 for 3.
				if (((AnnotationBuilder)this.annotationSettings).Justification == 2)
				{
					SetLeftPosition(label, GetLeftValue(label) - ToShort(labelWidth * 0.5));
				}
				else if (((AnnotationBuilder)this.annotationSettings).Justification == 3)
				{
					SetLeftPosition(label, GetLeftValue(label) - labelWidth);
				}
			}
			// Moves the template box to the back of its parent's z-order so it does not cover
			// controls that overlap it.
			SendToBack2(this.templateBox);
		}

		/// <summary>
		/// Collapses the grid into its first row. The trimmed, non-blank column 0 texts of all
		/// rows, each followed by one Environment.NewLine, go into row 0's column 0, and the other
		/// rows are removed. A grid with zero or one row is left untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MergeRowsButton_Click(object sender, EventArgs e)
		{
			string text = "";
			if (GetRowCount(GetGridRows(this.labelGrid)) <= 1)
			{
				return;
			}
			foreach (DataGridViewRow dataGridViewRow in (DataGridViewRowCollection)GetGridRows(this.labelGrid))
			{
				string text2 = "";
				try
				{
					text2 = (string)TrimString(GetCellValue(GetCellAt(GetCells(dataGridViewRow), 0)).ToString());
				}
				catch (Exception)
				{
				}
				if (GetStringLength(text2) > 0)
				{
					// Unlike JoinRowText this uses a single newline and keeps a trailing one, so
					// "A", "", "B" becomes "A" + NewLine + "B" + NewLine.
					text = (string)ConcatStrings(text, text2);
					text = (string)ConcatStrings(text, GetNewLine());
				}
			}
			// Row 0 is overwritten even if its own text was blank, since any text it had is
			// already in the merged string.
			SetCellValue(GetCellAt(GetCells(GetRowAt(GetGridRows(this.labelGrid), 0)), 0), text);
			// Removes from the last index down to 1 so lower indices stay valid while rows
			// disappear; a row whose RemoveAt throws is left in place and the loop continues.
			for (int num = GetRowCount(GetGridRows(this.labelGrid)) - 1; num >= 1; num--)
			{
				try
				{
					RemoveRowAt(GetGridRows(this.labelGrid), num);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Disposes the component container only when disposing is true, then lets Form release its
		/// own resources.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs once before the first use of MainForm, so EmbeddedResourceLoader.EnsureInitialized
		/// has completed before any string-table lookup made through this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InitializeStaticData();
		}

		/// <summary>
		/// Looks up a string by number in StringResources.StringTable; the handlers here fetch a
		/// column name, a path part and link text through it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// Casts to FontColorForm and returns BuildSettings, the value stored in
		/// annotationSettings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryValue(object form)
		{
			return ((FontColorForm)form).BuildSettings();
		}

		/// <summary>
		/// Returns UserDataStore.GetDataFilePath() as an object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadDefaultSettings()
		{
			return AppStorage.UserDataStore.GetDataFilePath();
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, so a null on either side does not throw;
		/// the casts throw only if an argument is not a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearRows(object rows)
		{
			((DataGridViewRowCollection)rows).Clear();
		}

		/// <summary>
		/// Forwards both arguments to TreeExportHelper.LoadTable and returns its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFlaggedValue(object value, bool flag)
		{
			return TreeXmlExport.TreeExportHelper.LoadTable(value, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeRowsMode(object grid, DataGridViewAutoSizeRowsMode value)
		{
			((DataGridView)grid).AutoSizeRowsMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AutoResizeGridColumns(object grid)
		{
			((DataGridView)grid).AutoResizeColumns();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		/// <summary>
		/// Hands the exception to DiagnosticLogger.ReportSilently.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportException(object exception)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportSilently(exception);
		}

		/// <summary>
		/// Returns SettingsManager.IndexOfKey for the two arguments rather than comparing them
		/// itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareValues(object first, object second)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(first, second);
		}

		/// <summary>
		/// Blocks until the form closes and returns its DialogResult.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogForm(object form)
		{
			return ((Form)form).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		/// <summary>
		/// Forwards to AppMonitor.SetTopMost with the same flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabledState(object form, bool value)
		{
			ProcessMonitor.Utilities.AppMonitor.SetTopMost(form, value);
		}

		/// <summary>
		/// Together with GetCurrent and MoveNext6 this lets callers walk any IEnumerable held as
		/// object; MoveNext6 must return true before GetCurrent is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumerator4(object collection)
		{
			return ((IEnumerable)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCells(object row)
		{
			return ((DataGridViewRow)row).Cells;
		}

		/// <summary>
		/// Indexes by position; an index outside the row's cells throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellAt(object cells, int index)
		{
			return ((DataGridViewCellCollection)cells)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object cell)
		{
			return ((DataGridViewCell)cell).Value;
		}

		/// <summary>
		/// Returns -1 when the character does not occur.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object text, char value)
		{
			return ((string)text).IndexOf(value);
		}

		/// <summary>
		/// Returns a new string; the input is unchanged because strings are immutable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceChars(object text, char oldChar, char newChar)
		{
			return ((string)text).Replace(oldChar, newChar);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellValue(object cell, object value)
		{
			((DataGridViewCell)cell).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext6(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		/// <summary>
		/// Forwards the value to DiagnosticLogger.ReportNoStack; nothing is released or disposed
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseObject(object value)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
		}

		/// <summary>
		/// The result comes from SettingsManager.MatchesControlText, not from Equals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ObjectsEqual(object first, object second)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(first, second);
		}

		/// <summary>
		/// Casts utilities to TableUtilities and table to DataTable and returns what
		/// RemoveEmptyRows returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FillTable(object utilities, object table)
		{
			return ((DataTableTools.TableUtilities)utilities).RemoveEmptyRows((DataTable)table);
		}

		/// <summary>
		/// Forwards to TreeExportHelper.SaveTable and returns its bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryParseValue(object first, object second, bool flag)
		{
			return TreeXmlExport.TreeExportHelper.SaveTable(first, second, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLeft(object control)
		{
			return ((Control)control).Left;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLeft(object control, int value)
		{
			((Control)control).Left = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTop(object control)
		{
			return ((Control)control).Top;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTop(object control, int value)
		{
			((Control)control).Top = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedCells(object grid)
		{
			return ((DataGridView)grid).SelectedCells;
		}

		/// <summary>
		/// The argument must derive from BaseCollection or the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator(object collection)
		{
			return ((BaseCollection)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowIndex(object cell)
		{
			return ((DataGridViewCell)cell).RowIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index)
		{
			return ((DataGridViewRowCollection)rows)[index];
		}

		/// <summary>
		/// Looks a cell up by column name; a name no column has makes the indexer throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellByName(object cells, object name)
		{
			return ((DataGridViewCellCollection)cells)[(string)name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemText(object item)
		{
			return ((ToolStripItem)item).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Environment.NewLine is "\r\n" on Windows; the join and merge methods use it as their
		/// separator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		/// <summary>
		/// Returns the executable folder from UserDataStore; ManualLink_LinkClicked puts it in
		/// front of a string-table entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultKey()
		{
			return AppStorage.UserDataStore.GetExecutableFolder();
		}

		/// <summary>
		/// Forwards the value to ShellHelper.WriteMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void OpenLink(object link)
		{
			Authoring.ShellHelper.WriteMessage(link);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWidth(object control, int value)
		{
			((Control)control).Width = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeight(object control, int value)
		{
			((Control)control).Height = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BringToFront2(object control)
		{
			((Control)control).BringToFront();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetClientRectangle(object control)
		{
			return ((Control)control).ClientRectangle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHeight(object control)
		{
			return ((Control)control).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTopPosition(object control, int value)
		{
			((Control)control).Top = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWidth(object control)
		{
			return ((Control)control).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLeftPosition(object control, int value)
		{
			((Control)control).Left = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFormWidth(object control)
		{
			return ((Control)control).Width;
		}

		/// <summary>
		/// Math.Max of the two; used to keep the form at least 900 by 600 when the preview opens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxValue(int first, int second)
		{
			return Math.Max(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormWidth(object control, int value)
		{
			((Control)control).Width = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHeightValue(object control)
		{
			return ((Control)control).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeightValue(object control, int value)
		{
			((Control)control).Height = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		/// <summary>
		/// Expects the List&lt;Label&gt; pool; any other type fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLabelCount(object labels)
		{
			return ((List<Label>)labels).Count;
		}

		/// <summary>
		/// Expects the List&lt;TextSegment&gt; that BuildEntries returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEntryCount(object entries)
		{
			return ((List<TextSegment>)entries).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLeftValue(object control)
		{
			return ((Control)control).Left;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTopValue(object control)
		{
			return ((Control)control).Top;
		}

		/// <summary>
		/// Forwards the template size to ComputeSegmentLayout, which works on the segment itself;
		/// nothing is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryValues(object segment, double width, double height)
		{
			((TextSegment)segment).ComputeSegmentLayout(width, height);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		/// <summary>
		/// Convert.ToInt16 rounds to the nearest integer, with halves going to the even neighbour,
		/// and throws OverflowException outside -32768 to 32767. Example: 12.5 gives 12, 13.5 gives
		/// 14, and 40000 throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ToShort(double value)
		{
			return Convert.ToInt16(value);
		}

		/// <summary>
		/// Returns the same rectangle as GetClientRectangle; the preview reads its width for the
		/// alignment shift.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetClientBounds(object control)
		{
			return ((Control)control).ClientRectangle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendToBack2(object control)
		{
			((Control)control).SendToBack();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowCount(object rows)
		{
			return ((DataGridViewRowCollection)rows).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveRowAt(object rows, int index)
		{
			((DataGridViewRowCollection)rows).RemoveAt(index);
		}

		/// <summary>
		/// Must be matched by EndInit3 on the same component, as designer setup does around a batch
		/// of property changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInit3(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		/// <summary>
		/// Pair with ResumeControlLayout; layout logic stays suspended until then.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Pair with ResumeFormLayout on the same control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendFormLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowRowResize(object grid, bool value)
		{
			((DataGridView)grid).AllowUserToResizeRows = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleBackColor(object style, Color value)
		{
			((DataGridViewCellStyle)style).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlternatingRowStyle(object grid, object style)
		{
			((DataGridView)grid).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridBackground(object grid, Color value)
		{
			((DataGridView)grid).BackgroundColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderBorder(object grid, DataGridViewHeaderBorderStyle value)
		{
			((DataGridView)grid).ColumnHeadersBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellAlignment(object style, DataGridViewContentAlignment value)
		{
			((DataGridViewCellStyle)style).Alignment = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlColor()
		{
			return SystemColors.Control;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellFont(object style, object font)
		{
			((DataGridViewCellStyle)style).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWindowTextColor()
		{
			return SystemColors.WindowText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellForeColor(object style, Color value)
		{
			((DataGridViewCellStyle)style).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellPadding(object style, Padding value)
		{
			((DataGridViewCellStyle)style).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightColor()
		{
			return SystemColors.Highlight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionBackColor(object style, Color value)
		{
			((DataGridViewCellStyle)style).SelectionBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightTextColor()
		{
			return SystemColors.HighlightText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionForeColor(object style, Color value)
		{
			((DataGridViewCellStyle)style).SelectionForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWrapMode(object style, DataGridViewTriState value)
		{
			((DataGridViewCellStyle)style).WrapMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderDefaultStyle(object grid, object style)
		{
			((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderHeight(object grid, int value)
		{
			((DataGridView)grid).ColumnHeadersHeight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderHeightMode(object grid, DataGridViewColumnHeadersHeightSizeMode value)
		{
			((DataGridView)grid).ColumnHeadersHeightSizeMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}

		/// <summary>
		/// The range must be a DataGridViewColumn[]; the columns are appended in array order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumns(object columns, object range)
		{
			((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContextMenu(object control, object menu)
		{
			((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCursor(object control, object cursor)
		{
			((Control)control).Cursor = (Cursor)cursor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWindowColor()
		{
			return SystemColors.Window;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlTextColor()
		{
			return SystemColors.ControlText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDefaultCellStyle(object grid, object style)
		{
			((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
		}

		/// <summary>
		/// Builds an opaque color; each component must be 0 to 255 or Color.FromArgb throws
		/// ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridColor(object grid, Color value)
		{
			((DataGridView)grid).GridColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object control, Padding value)
		{
			((Control)control).Margin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeaderBorder(object grid, DataGridViewHeaderBorderStyle value)
		{
			((DataGridView)grid).RowHeadersBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersVisible(object grid, bool value)
		{
			((DataGridView)grid).RowHeadersVisible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersWidth(object grid, int value)
		{
			((DataGridView)grid).RowHeadersWidth = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetAliceBlue()
		{
			return Color.AliceBlue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowsDefaultStyle(object grid, object style)
		{
			((DataGridView)grid).RowsDefaultCellStyle = (DataGridViewCellStyle)style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object grid)
		{
			return ((DataGridView)grid).RowTemplate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object row, int value)
		{
			((DataGridViewRow)row).Height = value;
		}

		/// <summary>
		/// Accepts any DataGridViewBand, so a row or a column can be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandResizable(object band, DataGridViewTriState value)
		{
			((DataGridViewBand)band).Resizable = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBars(object grid, ScrollBars value)
		{
			((DataGridView)grid).ScrollBars = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnAutoSizeMode(object column, DataGridViewAutoSizeColumnMode value)
		{
			((DataGridViewColumn)column).AutoSizeMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFillWeight(object column, float value)
		{
			((DataGridViewColumn)column).FillWeight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderText(object column, object text)
		{
			((DataGridViewColumn)column).HeaderText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object column, object name)
		{
			((DataGridViewColumn)column).Name = (string)name;
		}

		/// <summary>
		/// Only a DataGridViewTextBoxColumn passes the cast; other column types throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode value)
		{
			((DataGridViewTextBoxColumn)column).SortMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object items, object range)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object item)
		{
			return ((ToolStripDropDownItem)item).DropDownItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemName(object item, object name)
		{
			((ToolStripItem)item).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object item, Size value)
		{
			((ToolStripItem)item).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		/// <summary>
		/// Adds the handler with +=, so adding it twice makes it run twice per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemClick(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkTabStop(object linkLabel, bool value)
		{
			((LinkLabel)linkLabel).TabStop = value;
		}

		/// <summary>
		/// Adds the handler with +=; each call adds one more invocation per link click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClicked(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object button, DialogResult value)
		{
			((Button)button).DialogResult = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyle(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Adds the handler with +=; repeated calls stack handlers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClick(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupTabStop(object groupBox, bool value)
		{
			((GroupBox)groupBox).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object panel, BorderStyle value)
		{
			((Panel)panel).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		/// <summary>
		/// Sets the size of the client area, which excludes borders and the title bar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlId(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		/// <summary>
		/// Adds a Load handler; MainForm_Load has the matching signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoad(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInit3(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		/// <summary>
		/// With performLayout true a pending layout runs at once; with false it waits for
		/// PerformControlLayout or the next layout request.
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
		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformFormLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// Called only from the static constructor, so the embedded resources are ready before any
		/// string-table lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticData()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
