/*
 * Shows a DataTable in a grid window, paints listed cells with an error style, sizes the window to
 * the grid's content and keeps a few values between openings. The constructor only stores the
 * table and a flat list of error-cell coordinates. The Load handler binds the table, styles the
 * cells, sizes the form, passes the persisted controls and the form to SettingsManager under
 * settingsKey, applies the remembered filter and may start an auto-close countdown. FormClosing
 * stops that countdown and hands the same controls and key back to SettingsManager. Most static
 * wrappers below cast their object arguments to one Windows Forms or library type and do a single
 * set, call or event hookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataGridTools;
using ExcelExport;
using EmbeddedResources;
using GridExport;
using GridStyling;
using GridToolbarApp;
using Microsoft.VisualBasic.CompilerServices;
using ProcessAutomation;
using ProcessMonitor.Utilities;
using SettingsPersistence;

namespace GridReporting
{
	internal partial class ResultsForm : Form
	{
		/// <summary>
		/// Bound to the grid on Load; the office export receives this table rather than the grid.
		/// </summary>
		private DataTable sourceTable;
		/// <summary>
		/// Flat list of row, column pairs: entries 0 and 1 name the first cell, 2 and 3 the next.
		/// When it is null or empty, no cell is styled.
		/// </summary>
		private List<int> errorCells;
		private GridCellStyles cellStyles = new GridCellStyles();
		/// <summary>
		/// Written to the grid's Tag on Load only when that Tag is null or an empty string, so it
		/// must be set before the form loads.
		/// </summary>
		internal string DefaultTag = "";
		/// <summary>
		/// Read once from the string table and passed to every SettingsManager call on Load and
		/// FormClosing, so values are saved and read back under the same key.
		/// </summary>
		private string settingsKey;
		/// <summary>
		/// While true, the checkbox handler skips starting or stopping the timer, so designer setup
		/// and restored settings cannot start the countdown on their own.
		/// </summary>
		private bool isLoading;
		/// <summary>
		/// Tracks whether countdownTimer was started, so Start and Stop are each called only when
		/// the state actually changes.
		/// </summary>
		private bool timerRunning;
		/// <summary>
		/// Drops by one on each tick. It is never reset, so unchecking and rechecking the box
		/// resumes from the remaining count.
		/// </summary>
		private int secondsLeft = 5;
		private string text1;
		private string text2;
		private string text3;
		private string text4;
		private string text5;
		private string text6;
		private string text7;
		private IContainer components;
		private string text8;
		private string text9;
		private string text10;
		private CheckBox autoCloseCheckBox;
		internal ToolStrip ToolbarPanel;
		internal ContextMenuStrip GridContextMenu;
		private Timer countdownTimer;
		private TextBox countdownText;
		private Button actionButton;
		private ToolStripComboBox filterComboBox;
		private ToolStripTextBox searchTextBox;
		/// <summary>
		/// Holds the last search text. Because it is a persisted control, a filter typed in one
		/// session is reapplied on the next Load.
		/// </summary>
		private TextBox lastFilterBox;
		internal DataGridView dataGrid;

		/// <summary>
		/// The string-table reads run before InitializeComponent. isLoading stays true across that
		/// call, so a CheckedChanged raised while the checkbox is set up returns before touching
		/// the timer.
		/// </summary>
		internal ResultsForm(DataTable table, List<int> cells)
		{
			settingsKey = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(304740));
			text1 = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(304754));
			text2 = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(304782));
			text3 = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(304834));
			text4 = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(24918));
			text5 = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(289544));
			text6 = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(288204));
			text7 = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(233196));
			isLoading = true;
			InitializeComponent();
			// The table and cell list are only stored here; binding and styling wait for the Load
			// handler.
			errorCells = cells;
			sourceTable = table;
			isLoading = false;
		}

		/// <summary>
		/// Creates a GridToolbarForm only to take its context menu for the grid; that form is not
		/// shown here.
		/// </summary>
		internal void AttachContextMenu()
		{
			GridToolbarForm toolbarForm = new GridToolbarForm();
			this.dataGrid.ContextMenuStrip = toolbarForm.GridContextMenu;
		}

		/// <summary>
		/// Load and FormClosing both build the array here, so SettingsManager always receives the
		/// checkbox first and the filter box second.
		/// </summary>
		private Control[] GetPersistedControls()
		{
			Control[] controls = new Control[2];
			controls[0] = this.autoCloseCheckBox;
			controls[1] = this.lastFilterBox;
			return controls;
		}

		private void ResultsForm_Load(object sender, EventArgs e)
		{
			// Set again because the constructor cleared it, and the settings call below may change
			// the checkbox. The timer is then started explicitly further down, not by the handler.
			isLoading = true;
			// Column autosizing is off while the table is bound and is switched to AllCells only
			// afterwards, so sizing runs over the bound rows.
			SetAutoSizeColumns(dataGrid, DataGridViewAutoSizeColumnsMode.None);
			SetDataSource(dataGrid, sourceTable);
			SetAutoSizeColumns(dataGrid, DataGridViewAutoSizeColumnsMode.AllCells);
			// The || short-circuits, so ToString is never called on a null Tag.
			if (GetTag(dataGrid) == null || GetTextLength(GetTag(dataGrid).ToString()) == 0)
			{
				SetTag(dataGrid, DefaultTag);
			}

			if (errorCells != null && GetCount(errorCells) > 0)
			{
				// Steps through the list two entries at a time. For [3, 1, 7, 0] it styles row 3
				// column 1, then row 7 column 0. An odd count makes the read at i + 1 go past the
				// end, and every index must exist in the grid.
				for (int i = 0; i < GetCount(errorCells); i += 2)
				{
					int row = errorCells[i];
					int column = errorCells[i + 1];
					SetCellStyle(GetCell(GetCells(GetRow(GetRows(dataGrid), row)), column), cellStyles.ErrorStyle);
				}
			}

			GridDataExporter exporter = new GridDataExporter();
			// The form is the measured size plus a margin: 600 and 200 (then 500 and 200) go in as
			// the maximum and minimum arguments. A measured 600 by 500 gives a 640 by 580 form.
			SetWidth(this, ComputeCellWidth(exporter, dataGrid, 600, 200) + 40);
			SetHeight(this, ComputeCellHeight(exporter, dataGrid, 500, 200) + 80);
			// Forwards the checkbox, the filter box and settingsKey to SettingsManager.IndexOfKey
			// and discards the returned int.
			CompareItems(GetPersistedControls(), settingsKey);
			// The filter restored into lastFilterBox on the line above is applied here.
			LoadRows(dataGrid, 0, GetText(lastFilterBox), false);
			// FindForm on a Form returns that form, so both calls act on this window: first
			// SettingsManager.RestoreWindowPosition, then AppMonitor.SetTopMost with true.
			BindValue(GetParentForm(this), settingsKey);
			SetReadOnly(GetParentForm(this), true);
			// Started here because the checkbox handler returned early while isLoading was true.
			if (IsChecked(autoCloseCheckBox))
			{
				StartTimer(countdownTimer);
				timerRunning = true;
			}

			isLoading = false;
		}

		private void ResultsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops the countdown so no further Tick arrives while the form closes.
			if (timerRunning)
			{
				StopTimer(countdownTimer);
				timerRunning = false;
			}

			// Sends the same controls and key as Load to SettingsManager.MatchesControlText and
			// ignores its bool result. Then SettingsManager.SaveFormLocation receives the form and
			// key with false.
			HasPendingChanges(GetPersistedControls(), settingsKey);
			ApplyLayout(GetParentForm(this), settingsKey, false);
		}

		private void countdownTimer_Tick(object sender, EventArgs e)
		{
			// Decrements before displaying: starting from 5, the box shows 4, 3, 2, 1, 0, and
			// Close is called on the fifth tick. Refresh repaints the box at once.
			secondsLeft--;
			SetText(countdownText, JoinText(secondsLeft.ToString(), GetResourceString(304902)));
			RefreshControl(countdownText);
			if (secondsLeft <= 0)
			{
				CloseForm(this);
			}
		}

		private void autoCloseCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Visibility follows the checkbox even during loading; only the timer start and stop
			// are skipped then.
			SetVisible(countdownText, IsChecked(autoCloseCheckBox));
			if (isLoading)
			{
				return;
			}

			// The timerRunning checks keep Start away from a running timer and Stop away from a
			// stopped one.
			if (IsChecked(autoCloseCheckBox))
			{
				if (!timerRunning)
				{
					StartTimer(countdownTimer);
					timerRunning = true;
				}
			}
			else if (timerRunning)
			{
				StopTimer(countdownTimer);
				timerRunning = false;
			}
		}

		private void ExportToOffice_Click(object sender, EventArgs e)
		{
			OfficeExporter exporter = new OfficeExporter();
			// Exports the bound table together with the row, column pair list.
			exporter.WriteTableWithHighlights(sourceTable, errorCells);
		}

		private void SendToWindow_Click(object sender, EventArgs e)
		{
			GridDataExporter exporter = new GridDataExporter();
			// BuildCsvText reads the grid itself. The text then goes to
			// WindowAutomator.SendTextToWindow through the ShowMessage wrapper.
			string text = (string)GetRowValue(exporter, dataGrid);
			ShowMessage(text);
		}

		private void Search_Click(object sender, EventArgs e)
		{
			// Applies the search text as the filter from start 0, then copies it into
			// lastFilterBox so FormClosing persists it for the next Load.
			LoadRows(dataGrid, 0, GetItemText(searchTextBox), false);
			SetText(lastFilterBox, GetItemText(searchTextBox));
		}

		private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter runs the same filter-and-remember steps as the search button; other keys
			// do nothing here.
			if (GetKeyCode(e) == Keys.Return)
			{
				LoadRows(dataGrid, 0, GetItemText(searchTextBox), false);
				SetText(lastFilterBox, GetItemText(searchTextBox));
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call, not when disposing is
			// false.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs before the first instance is built, so EmbeddedResourceLoader.EnsureInitialized is
		/// called ahead of the constructor's first StringResources read.
		/// </summary>
		static ResultsForm()
		{
			InitializeLibraries();
		}

		internal static void SetContextMenu(object control, object menu)
		{
			((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
		}

		internal static void SetAutoSizeColumns(object grid, DataGridViewAutoSizeColumnsMode mode)
		{
			((DataGridView)grid).AutoSizeColumnsMode = mode;
		}

		internal static void SetDataSource(object grid, object source)
		{
			((DataGridView)grid).DataSource = source;
		}

		internal static object GetTag(object control)
		{
			return ((Control)control).Tag;
		}

		/// <summary>
		/// Casts to string: a non-string argument throws InvalidCastException and a null one throws
		/// NullReferenceException on Length.
		/// </summary>
		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// SetControlTag below has the same body.
		/// </summary>
		internal static void SetTag(object control, object tag)
		{
			((Control)control).Tag = tag;
		}

		/// <summary>
		/// Expects a List&lt;int&gt;; any other type throws on the cast.
		/// </summary>
		internal static int GetCount(object list)
		{
			return ((List<int>)list).Count;
		}

		internal static object GetRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		/// <summary>
		/// Indexes the row collection directly; an index outside 0 to Count - 1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static object GetRow(object rows, int index)
		{
			return ((DataGridViewRowCollection)rows)[index];
		}

		internal static object GetCells(object row)
		{
			return ((DataGridViewRow)row).Cells;
		}

		internal static object GetCell(object cells, int index)
		{
			return ((DataGridViewCellCollection)cells)[index];
		}

		internal static void SetCellStyle(object cell, object style)
		{
			((DataGridViewCell)cell).Style = (DataGridViewCellStyle)style;
		}

		internal static int ComputeCellWidth(object exporter, object grid, int maximum, int minimum)
		{
			return ((GridDataExporter)exporter).MeasureColumnsWidth((DataGridView)grid, maximum, minimum);
		}

		internal static void SetWidth(object control, int width)
		{
			((Control)control).Width = width;
		}

		internal static int ComputeCellHeight(object exporter, object grid, int maximum, int minimum)
		{
			return ((GridDataExporter)exporter).MeasureRowsHeight((DataGridView)grid, maximum, minimum);
		}

		internal static void SetHeight(object control, int height)
		{
			((Control)control).Height = height;
		}

		internal static object GetText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// Forwards all four arguments unchanged to DataGridHelper.Dl9YpOdO6YK. Every caller in
		/// this form passes 0 and false.
		/// </summary>
		internal static void LoadRows(object grid, int start, object filter, bool option)
		{
			DataGridHelper.Dl9YpOdO6YK(grid, start, filter, option);
		}

		internal static int CompareItems(object controls, object key)
		{
			return SettingsManager.IndexOfKey(controls, key);
		}

		internal static object GetParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		/// <summary>
		/// Passes the form and key straight to SettingsManager.RestoreWindowPosition.
		/// </summary>
		internal static void BindValue(object form, object key)
		{
			SettingsManager.RestoreWindowPosition(form, key);
		}

		/// <summary>
		/// Passes the form and flag straight to AppMonitor.SetTopMost; Load passes true.
		/// </summary>
		internal static void SetReadOnly(object form, bool value)
		{
			AppMonitor.SetTopMost(form, value);
		}

		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		internal static void StartTimer(object timer)
		{
			((Timer)timer).Start();
		}

		internal static void StopTimer(object timer)
		{
			((Timer)timer).Stop();
		}

		internal static bool HasPendingChanges(object controls, object key)
		{
			return SettingsManager.MatchesControlText(controls, key);
		}

		/// <summary>
		/// Forwards to SettingsManager.SaveFormLocation; FormClosing passes false.
		/// </summary>
		internal static void ApplyLayout(object form, object key, bool value)
		{
			SettingsManager.SaveFormLocation(form, key, value);
		}

		/// <summary>
		/// Performs the same string-table lookup and Visual Basic conversion the constructor uses
		/// for its texts.
		/// </summary>
		internal static object GetResourceString(int id)
		{
			return global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(StringResources.StringTable.GetString(id));
		}

		/// <summary>
		/// Plain concatenation. C# treats a null operand as empty, so a null resource string leaves
		/// only the number.
		/// </summary>
		internal static object JoinText(object first, object second)
		{
			return (string)first + (string)second;
		}

		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static void RefreshControl(object control)
		{
			((Control)control).Refresh();
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		internal static void SetVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		internal static object GetRowValue(object exporter, object grid)
		{
			return ((GridDataExporter)exporter).BuildCsvText((DataGridView)grid);
		}

		/// <summary>
		/// Forwards to WindowAutomator.SendTextToWindow; no message box is shown here.
		/// </summary>
		internal static void ShowMessage(object text)
		{
			WindowAutomator.SendTextToWindow(text);
		}

		internal static object GetItemText(object item)
		{
			return ((ToolStripItem)item).Text;
		}

		internal static Keys GetKeyCode(object args)
		{
			return ((KeyEventArgs)args).KeyCode;
		}

		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		internal static void BeginInitialize(object target)
		{
			((ISupportInitialize)target).BeginInit();
		}

		/// <summary>
		/// SuspendParentLayout below has the same body.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SuspendParentLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		internal static void SetColumnHeadersHeightMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
		{
			((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
		}

		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		/// <summary>
		/// SetControlName below has the same body.
		/// </summary>
		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static object GetRowTemplate(object grid)
		{
			return ((DataGridView)grid).RowTemplate;
		}

		internal static void SetRowHeight(object row, int height)
		{
			((DataGridViewRow)row).Height = height;
		}

		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static void AddToolStripItems(object items, object newItems)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
		}

		internal static void SetItemName(object item, object name)
		{
			((ToolStripItem)item).Name = (string)name;
		}

		internal static void SetItemSize(object item, Size size)
		{
			((ToolStripItem)item).Size = size;
		}

		internal static void SetItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		internal static void AddItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		internal static object GetDropDownItems(object item)
		{
			return ((ToolStripDropDownItem)item).DropDownItems;
		}

		internal static object GetComboItems(object comboBox)
		{
			return ((ToolStripComboBox)comboBox).Items;
		}

		internal static void AddComboItems(object items, object newItems)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])newItems);
		}

		internal static void AddSelectionChangedHandler(object comboBox, object handler)
		{
			((ToolStripComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
		}

		internal static void AddKeyDownHandler(object host, object handler)
		{
			((ToolStripControlHost)host).KeyDown += (KeyEventHandler)handler;
		}

		internal static void SetAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}

		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		internal static void SetForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddCheckedChangedHandler(object checkBox, object handler)
		{
			((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		}

		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
		{
			((Control)control).BackgroundImageLayout = layout;
		}

		internal static void SetFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}


		internal static void SetImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}

		internal static void SetTextImageRelation(object button, TextImageRelation relation)
		{
			((ButtonBase)button).TextImageRelation = relation;
		}

		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static object GetImageResource()
		{
			return swtoolbar.Properties.Resources.tfGbq6jqXw2();
		}

		/// <summary>
		/// The interval is in milliseconds, as for any Windows Forms timer.
		/// </summary>
		internal static void SetInterval(object timer, int interval)
		{
			((Timer)timer).Interval = interval;
		}

		internal static void AddTickHandler(object timer, object handler)
		{
			((Timer)timer).Tick += (EventHandler)handler;
		}

		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetShowIcon(object form, bool showIcon)
		{
			((Form)form).ShowIcon = showIcon;
		}

		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		internal static void SetControlTag(object control, object tag)
		{
			((Control)control).Tag = tag;
		}

		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// Pairs with BeginInitialize; each BeginInit must be matched by an EndInit on the same
		/// object.
		/// </summary>
		internal static void EndInitialize(object target)
		{
			((ISupportInitialize)target).EndInit();
		}

		/// <summary>
		/// Passing true lays out any pending layout requests immediately.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void ResumeParentLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// The static constructor calls this once per application domain.
		/// </summary>
		internal static void InitializeLibraries()
		{
			EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
