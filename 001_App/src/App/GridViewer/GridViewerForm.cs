/*
 * Lets the user open a workbook file, shows its first read table in dataGrid, and builds a mapping
 * grid that pairs each column of the caller's target grid (gridSource) with a column of the loaded
 * table. Each constructor stores the target grid first; the path constructor then loads at once,
 * and the Open button loads whatever file the dialog returns. Every load rebinds dataGrid and then
 * calls BuildColumns, which rebuilds the mapping grid's columns and its single row. Window bounds
 * are restored on Load and saved on FormClosing under settingsKey. The static helpers each cast an
 * object argument to one WinForms or library type and then set, read or forward a single member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataGridTools;
using DiagnosticsLogging;
using ExcelExport;
using FileTools;
using GridToolbarApp;
using SettingsPersistence;
using swtoolbar.Properties;
using TextParsing;

namespace App.GridViewer
{
  internal partial class GridViewerForm : Form
  {
    /// <summary>
    /// Resource strings are fetched from the shared string table once per form instance, when the
    /// field initializers run before any constructor body.
    /// </summary>
    private object text1 = StringResources.StringTable.GetString(437596);
    private object text2 = StringResources.StringTable.GetString(437648);
    private object text3 = StringResources.StringTable.GetString(437740);
    private object text4 = StringResources.StringTable.GetString(437832);
    private object text5 = StringResources.StringTable.GetString(437884);
    private object text6 = StringResources.StringTable.GetString(391080);
    private IContainer components;
    private DataGridView dataGrid;
    internal object sourceControl;
    private TabControl tabs;
    private TabPage dataPage;
    private TabPage mappingPage;
    private DataGridView mappingGrid;
    private Button openButton;
    private Button okButton;
    private object text7 = StringResources.StringTable.GetString(438000);
    private object text8 = StringResources.StringTable.GetString(438132);
    /// <summary>
    /// This is the target grid whose columns become the mapping grid's combo columns; while it is
    /// null, BuildColumns returns without touching the mapping grid.
    /// </summary>
    internal DataGridView gridSource;
    /// <summary>
    /// Both the Load and FormClosing handlers pass this same key, so the bounds saved on close are
    /// the ones restored on the next load.
    /// </summary>
    private object settingsKey = StringResources.StringTable.GetString(438224);

    protected override void Dispose(bool disposing)
    {
      // The components container exists only when the designer code creates one, so it is checked
      // for null before disposal.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Takes the target grid whose columns will be mapped.
    /// </summary>
    internal GridViewerForm(ref DataGridView grid)
    {
      // The ref parameter is only read: the form keeps the same grid reference and never reassigns
      // the caller's variable.
      InitializeComponent();
      gridSource = grid;
    }

    internal GridViewerForm(ref DataGridView grid, string path)
    {
      InitializeComponent();
      // gridSource has to be set before LoadFile runs, because BuildColumns returns early when
      // gridSource is null and would leave the mapping grid empty.
      gridSource = grid;
      LoadFile(path);
    }

    private void GridViewerForm_Load(object sender, EventArgs e)
    {
      SettingsManager.ApplyWindowBounds(FindForm(), settingsKey);
      GridToolbarForm toolbar = new GridToolbarForm();
      // The context menu is taken from a newly created toolbar form instance and attached to the
      // data grid only, not to the mapping grid.
      SetContextMenu(dataGrid, toolbar.GridContextMenu);
    }

    private void GridViewerForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      SettingsManager.BuildWindowStateString(FindForm(), settingsKey, false);
    }

    private void OpenButton_Click(object sender, EventArgs e)
    {
      string filter = TagListParser.BuildQueryString(StringResources.StringTable.GetString(391264), true, false, false);
      string path = FileHelper.ShowOpenFileDialogDefault("", "", filter);
      // If the dialog is cancelled and returns an empty path, File.Exists is false and the current
      // table stays loaded.
      if (File.Exists(path))
      {
        LoadFile(path);
      }
    }

    private void LoadFile(string path)
    {
      OfficeExporter exporter = new OfficeExporter();
      // The exporter reads the workbook at the given path into a DataTable, and any exception from
      // the read reaches the caller unhandled.
      DataTable table = exporter.ReadTableFromWorkbook(path);
      // Automatic sizing is off while the new source is bound; switching to AllCells afterwards
      // sizes each column to its loaded cells.
      dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
      dataGrid.DataSource = table;
      dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
      // BuildColumns reads dataGrid.Columns, so it has to run after the DataSource is assigned and
      // the columns for the new table exist.
      BuildColumns();
    }

    internal void BuildColumns()
    {
      if (gridSource == null)
      {
        return;
      }
      // Both collections are cleared so that repeated loads rebuild the mapping grid instead of
      // adding to it.
      mappingGrid.Rows.Clear();
      mappingGrid.Columns.Clear();
      List<string> columnNames = new List<string>();
      // The empty first entry gives each combo box a blank choice alongside the loaded table's
      // column names.
      columnNames.Add("");
      foreach (DataGridViewColumn column in dataGrid.Columns)
      {
        columnNames.Add(column.Name);
      }
      foreach (DataGridViewColumn column in gridSource.Columns)
      {
        DataGridViewComboBoxColumn comboColumn = new DataGridViewComboBoxColumn();
        comboColumn.Name = column.Name;
        comboColumn.HeaderText = column.HeaderText;
        // All combo columns share this one list instance as their DataSource, so each drop-down
        // offers the same choices in the same order.
        comboColumn.DataSource = columnNames;
        mappingGrid.Columns.Add(comboColumn);
      }
      mappingGrid.Rows.Add();
      DataGridViewRow row = mappingGrid.Rows[0];
      // Mapping column i first defaults to the data column at position i, and an exact name match
      // overrides that. For example, with target columns A, B, C and loaded columns X, B: column 0
      // gets X, column 1 gets B, and column 2 throws on dataGrid.Columns[2]; the empty catch skips
      // it, so that cell stays unset.
      for (int i = 0; i < mappingGrid.Columns.Count; i++)
      {
        try
        {
          string value = dataGrid.Columns[i].Name;
          if (dataGrid.Columns.Contains(mappingGrid.Columns[i].Name))
          {
            value = mappingGrid.Columns[i].Name;
          }
          DataGridHelper.SetCellValueSafe(row, i, value);
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Each static helper below casts its first argument to one concrete type before using it, so
    /// an argument of another type throws InvalidCastException at the cast.
    /// </summary>
    internal static void DisposeObject(object c)
    {
      ((IDisposable)c).Dispose();
    }

    internal static void BeginInitObject(object c)
    {
      ((ISupportInitialize)c).BeginInit();
    }

    internal static void SuspendControl(object c)
    {
      ((Control)c).SuspendLayout();
    }

    internal static void SuspendContainerLayout(object c)
    {
      ((Control)c).SuspendLayout();
    }

    internal static void SetAllowColumnReorder(object c, bool d)
    {
      ((DataGridView)c).AllowUserToOrderColumns = d;
    }

    internal static void SetAnchor(object c, AnchorStyles d)
    {
      ((Control)c).Anchor = d;
    }

    internal static Color MakeColor(int c, int d, int e)
    {
      // Alpha is fixed at 255, and each of the red, green and blue components must lie in 0 to 255
      // or FromArgb throws; MakeColor(255, 0, 0) gives opaque red.
      return Color.FromArgb(c, d, e);
    }

    internal static void SetBackgroundColor(object c, Color d)
    {
      ((DataGridView)c).BackgroundColor = d;
    }

    internal static void SetColumnHeaderHeight(object c, int d)
    {
      ((DataGridView)c).ColumnHeadersHeight = d;
    }

    internal static void SetColumnHeaderSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
    {
      ((DataGridView)c).ColumnHeadersHeightSizeMode = d;
    }

    internal static void SetEditMode(object c, DataGridViewEditMode d)
    {
      ((DataGridView)c).EditMode = d;
    }

    internal static void SetLocation(object c, Point d)
    {
      ((Control)c).Location = d;
    }

    internal static object GetResourceObject(int c)
    {
      return StringResources.StringTable.GetString(c);
    }

    internal static void SetControlName(object c, object d)
    {
      ((Control)c).Name = (string)d;
    }

    internal static void SetRowHeaderWidth(object c, int d)
    {
      ((DataGridView)c).RowHeadersWidth = d;
    }

    internal static object GetRowTemplate(object c)
    {
      // The returned template row is the one whose height SetRowHeight changes; rows added later
      // to the grid are based on it.
      return ((DataGridView)c).RowTemplate;
    }

    internal static void SetRowHeight(object c, int d)
    {
      ((DataGridViewRow)c).Height = d;
    }

    internal static void SetSize(object c, Size d)
    {
      ((Control)c).Size = d;
    }

    internal static void SetTabIndex(object c, int d)
    {
      ((Control)c).TabIndex = d;
    }

    internal static void SetBackColor(object c, Color d)
    {
      ((Control)c).BackColor = d;
    }

    internal static void SetBackgroundImageLayout(object c, ImageLayout d)
    {
      ((Control)c).BackgroundImageLayout = d;
    }

    internal static void SetFlatStyle(object c, FlatStyle d)
    {
      ((ButtonBase)c).FlatStyle = d;
    }


    internal static void SetImage(object c, object d)
    {
      ((ButtonBase)c).Image = (Image)d;
    }

    /// <summary>
    /// A null argument sets the text to null, while a non-string argument fails the string cast.
    /// </summary>
    internal static void SetText(object c, object d)
    {
      ((Control)c).Text = (string)d;
    }

    internal static void SetTextImageRelation(object c, TextImageRelation d)
    {
      ((ButtonBase)c).TextImageRelation = d;
    }

    internal static void SetUseVisualStyleBackColor(object c, bool d)
    {
      ((ButtonBase)c).UseVisualStyleBackColor = d;
    }

    /// <summary>
    /// The delegate is added, not replacing earlier ones, so adding the same handler twice makes it
    /// run twice per click.
    /// </summary>
    internal static void AddClickHandler(object c, object d)
    {
      ((Control)c).Click += (EventHandler)d;
    }

    internal static object GetControls(object c)
    {
      return ((Control)c).Controls;
    }

    internal static void AddControl(object c, object d)
    {
      ((Control.ControlCollection)c).Add((Control)d);
    }

    internal static void SetItemSize(object c, Size d)
    {
      ((TabControl)c).ItemSize = d;
    }

    internal static void SetMargin(object c, Padding d)
    {
      ((Control)c).Margin = d;
    }

    internal static void SetTabPadding(object c, Point d)
    {
      ((TabControl)c).Padding = d;
    }

    internal static void SetSelectedIndex(object c, int d)
    {
      ((TabControl)c).SelectedIndex = d;
    }

    internal static void SetTabPageLocation(object c, Point d)
    {
      ((TabPage)c).Location = d;
    }

    internal static void SetPadding(object c, Padding d)
    {
      ((Control)c).Padding = d;
    }

    internal static void SetTabPageIndex(object c, int d)
    {
      ((TabPage)c).TabIndex = d;
    }

    internal static void SetDialogResult(object c, DialogResult d)
    {
      ((Button)c).DialogResult = d;
    }


    internal static void SetAllowAddRows(object c, bool d)
    {
      ((DataGridView)c).AllowUserToAddRows = d;
    }

    internal static void SetCellAlignment(object c, DataGridViewContentAlignment d)
    {
      ((DataGridViewCellStyle)c).Alignment = d;
    }

    internal static Color GetControlColor()
    {
      return SystemColors.Control;
    }

    internal static void SetCellBackColor(object c, Color d)
    {
      ((DataGridViewCellStyle)c).BackColor = d;
    }

    internal static void SetCellFont(object c, object d)
    {
      ((DataGridViewCellStyle)c).Font = (Font)d;
    }

    internal static Color GetWindowTextColor()
    {
      return SystemColors.WindowText;
    }

    internal static void SetCellForeColor(object c, Color d)
    {
      ((DataGridViewCellStyle)c).ForeColor = d;
    }

    internal static void SetCellPadding(object c, Padding d)
    {
      ((DataGridViewCellStyle)c).Padding = d;
    }

    internal static Color GetHighlightColor()
    {
      return SystemColors.Highlight;
    }

    internal static void SetSelectionBackColor(object c, Color d)
    {
      ((DataGridViewCellStyle)c).SelectionBackColor = d;
    }

    internal static Color GetHighlightTextColor()
    {
      return SystemColors.HighlightText;
    }

    internal static void SetSelectionForeColor(object c, Color d)
    {
      ((DataGridViewCellStyle)c).SelectionForeColor = d;
    }

    internal static void SetWrapMode(object c, DataGridViewTriState d)
    {
      ((DataGridViewCellStyle)c).WrapMode = d;
    }

    internal static void SetColumnHeaderCellStyle(object c, object d)
    {
      ((DataGridView)c).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)d;
    }

    internal static void SetAutoSize(object c, bool d)
    {
      ((Control)c).AutoSize = d;
    }

    internal static void SetAutoScaleDimensions(object c, SizeF d)
    {
      ((ContainerControl)c).AutoScaleDimensions = d;
    }

    internal static void SetAutoScaleMode(object c, AutoScaleMode d)
    {
      ((ContainerControl)c).AutoScaleMode = d;
    }

    internal static void SetClientSize(object c, Size d)
    {
      ((Form)c).ClientSize = d;
    }

    internal static object GetChildControls(object c)
    {
      return ((Control)c).Controls;
    }

    internal static void SetDisplayName(object c, object d)
    {
      ((Control)c).Name = (string)d;
    }

    internal static void AddFormClosingHandler(object c, object d)
    {
      ((Form)c).FormClosing += (FormClosingEventHandler)d;
    }

    internal static void AddLoadHandler(object c, object d)
    {
      ((Form)c).Load += (EventHandler)d;
    }

    internal static void EndInitObject(object c)
    {
      ((ISupportInitialize)c).EndInit();
    }

    /// <summary>
    /// The flag is passed to ResumeLayout as its performLayout argument, which makes any pending
    /// layout run immediately.
    /// </summary>
    internal static void ResumeControlLayout(object c, bool d)
    {
      ((Control)c).ResumeLayout(d);
    }

    internal static void PerformControlLayout(object c)
    {
      ((Control)c).PerformLayout();
    }

    internal static void ResumeContainerLayout(object c, bool d)
    {
      ((Control)c).ResumeLayout(d);
    }

    internal static object FindParentForm(object c)
    {
      return ((Control)c).FindForm();
    }

    internal static void BindDataSource(object c, object d)
    {
      // The call restores the window bounds stored under the given key; it is the same call the
      // Load handler makes.
      SettingsManager.ApplyWindowBounds(c, d);
    }

    internal static void SetContextMenu(object c, object d)
    {
      ((Control)c).ContextMenuStrip = (ContextMenuStrip)d;
    }

    internal static void WriteToFile(object c, object d, bool e)
    {
      // The call forwards to the same window-state save that FormClosing performs, passing the
      // flag as its last argument.
      SettingsManager.BuildWindowStateString(c, d, e);
    }

    internal static object ReadFileContent(object c, bool d, bool e, bool o)
    {
      // All three flags are passed through unchanged; OpenButton_Click calls the same builder with
      // true, false, false to produce its dialog filter.
      return TagListParser.BuildQueryString(c, d, e, o);
    }

    internal static object FormatText(object c, object d, object e)
    {
      // The call opens the default file dialog with the three given arguments; OpenButton_Click
      // passes two empty strings and a filter.
      return FileHelper.ShowOpenFileDialogDefault(c, d, e);
    }

    internal static bool FileExists(object c)
    {
      return File.Exists((string)c);
    }

    internal static object GetTableByName(object c, object d)
    {
      // The call reads the workbook at the given path into a table, as LoadFile does with its own
      // exporter.
      return ((OfficeExporter)c).ReadTableFromWorkbook((string)d);
    }

    internal static void SetAutoSizeColumns(object c, DataGridViewAutoSizeColumnsMode d)
    {
      ((DataGridView)c).AutoSizeColumnsMode = d;
    }

    internal static void SetGridDataSource(object c, object d)
    {
      ((DataGridView)c).DataSource = d;
    }

    internal static object GetRows(object c)
    {
      return ((DataGridView)c).Rows;
    }

    internal static void ClearRows(object c)
    {
      ((DataGridViewRowCollection)c).Clear();
    }

    internal static object GetColumns(object c)
    {
      return ((DataGridView)c).Columns;
    }

    internal static void ClearColumns(object c)
    {
      ((DataGridViewColumnCollection)c).Clear();
    }

    internal static object GetEnumeratorOf(object c)
    {
      // The collection is cast to BaseCollection, which the grid's row and column collections
      // derive from, so both can be enumerated through this helper.
      return ((BaseCollection)c).GetEnumerator();
    }

    internal static object GetCurrentItem(object c)
    {
      return ((IEnumerator)c).Current;
    }

    internal static object GetColumnName(object c)
    {
      return ((DataGridViewColumn)c).Name;
    }

    internal static bool MoveNextItem(object c)
    {
      // The usual enumerator protocol applies: MoveNextItem must return true before GetCurrentItem
      // gives a valid element.
      return ((IEnumerator)c).MoveNext();
    }

    internal static void SetColumnName(object c, object d)
    {
      ((DataGridViewColumn)c).Name = (string)d;
    }

    internal static object GetHeaderText(object c)
    {
      return ((DataGridViewColumn)c).HeaderText;
    }

    internal static void SetHeaderText(object c, object d)
    {
      ((DataGridViewColumn)c).HeaderText = (string)d;
    }

    internal static void SetComboDataSource(object c, object d)
    {
      ((DataGridViewComboBoxColumn)c).DataSource = d;
    }

    internal static int AddColumn(object c, object d)
    {
      return ((DataGridViewColumnCollection)c).Add((DataGridViewColumn)d);
    }

    internal static int AddRow(object c)
    {
      return ((DataGridViewRowCollection)c).Add();
    }

    internal static object GetRowAt(object c, int d)
    {
      return ((DataGridViewRowCollection)c)[d];
    }

    internal static object GetColumnAt(object c, int d)
    {
      // The positional indexer throws ArgumentOutOfRangeException outside 0 to Count - 1, which is
      // the exception BuildColumns catches.
      return ((DataGridViewColumnCollection)c)[d];
    }

    internal static bool ContainsColumn(object c, object d)
    {
      return ((DataGridViewColumnCollection)c).Contains((string)d);
    }

    internal static void SetCellValue(object c, int d, object e)
    {
      // The call forwards to the same helper BuildColumns uses to write each mapping cell, passing
      // the row, column index and value unchanged.
      DataGridHelper.SetCellValueSafe(c, d, e);
    }

    internal static int GetCount(object c)
    {
      return ((BaseCollection)c).Count;
    }

    internal static void ReleaseResource(object c)
    {
      // The argument is handed to the diagnostics logger's report-without-stack call; nothing is
      // disposed here.
      DiagnosticLogger.ReportNoStack(c);
    }

    internal static object GetCells(object c)
    {
      return ((DataGridViewRow)c).Cells;
    }

    internal static int GetBandIndex(object c)
    {
      return ((DataGridViewBand)c).Index;
    }

    internal static object GetCellAt(object c, int d)
    {
      return ((DataGridViewCellCollection)c)[d];
    }

    internal static object GetDataValue(object c)
    {
      return DataGridHelper.GetCellValueText(c);
    }

    internal static int GetStringLength(object c)
    {
      // A null argument throws NullReferenceException rather than returning zero.
      return ((string)c).Length;
    }

    internal static object GetColumnByName(object c, object d)
    {
      return ((DataGridViewColumnCollection)c)[(string)d];
    }

    internal static int GetListCount(object c)
    {
      // This count works only on a List of int; the string list built in BuildColumns would fail
      // this cast.
      return ((List<int>)c).Count;
    }

    internal static object GetEnumeratorFrom(object c)
    {
      return ((IEnumerable)c).GetEnumerator();
    }

    internal static object ConvertValue(object c, bool d)
    {
      // The row and flag are passed through unchanged to the grid helper, which returns the row's
      // values.
      return DataGridHelper.GetRowValues(c, d);
    }

    internal static object GetCellValue(object c)
    {
      return ((DataGridViewCell)c).Value;
    }

  }
}
