/*
 * Adds grid commands to a form through a context menu that works on whichever DataGridView the
 * menu was opened over. ContextMenuOpened stores that grid in the shared grid field. The click and
 * key handlers then read or change it: column settings and report windows, a list of column names,
 * first-row headers, column selection, text search, word wrap and resize switches. Every handler
 * expects grid to be set already, so the menu must open over a DataGridView before any command
 * runs. Most calls go through small static helpers that cast an object argument to its WinForms
 * type and forward one property or method. The static constructor prepares embedded resources
 * before any instance is created.
 */
#pragma warning disable
namespace GridToolbarApp
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using swtoolbar.Properties;

    internal partial class GridToolbarForm : Form
    {
        /// <summary>
        /// The DataGridView that all commands act on. It is set only in ContextMenuOpened and is
        /// null until the menu first opens over a grid. Opening the menu over any other control
        /// keeps the grid stored from the previous opening.
        /// </summary>
        object grid;
        /// <summary>
        /// text1 to text26 each hold a string looked up in the string table by a fixed integer id
        /// in the constructor.
        /// </summary>
        object text1;
        object text2;
        object text3;
        object text4;
        object text5;
        object text6;
        object text7;
        object text8;
        object text9;
        object text10;
        object text11;
        object text12;
        object text13;
        object text14;
        object text15;
        object text16;
        object text17;
        object text18;
        object text19;
        object text20;
        object text21;
        object text22;
        object text23;
        object text24;
        object text25;
        object text26;
        /// <summary>
        /// Disposed in Dispose(bool) only when disposing is true and this field is non-null.
        /// </summary>
        object components;
        object element1;
        object element2;
        object element3;
        object element4;
        object selectColumnItem;
        object wrapColumnItem;
        object rowResizeItem;
        object columnResizeItem;
        object element9;
        object filterItem;
        internal ContextMenuStrip contextMenu;
        object openItem;
        object saveItem;
        object exportItem;
        internal ToolStripMenuItem hiddenItem;
        object refreshItem;
        object element15;
        object helpItem;
        object closeItem;
        object element18;
        object element19;
        object element20;
        object element21;
        object element22;
        internal ToolStripMenuItem tooltipProvider;
        object element23;
        object element24;
        object element25;
        object element26;
        object element27;
        object searchBox;
        object element28;
        object element29;
        object element30;
        object element31;

        /// <summary>
        /// The order of steps is fixed: the static loader call, then the 26 string-table lookups
        /// into the text fields, then InitializeComponent.
        /// </summary>
        internal GridToolbarForm()
        {
            InitializeComponents();
            text1 = GetResourceObject(388466);
            text2 = GetResourceObject(388534);
            text3 = GetResourceObject(388626);
            text4 = GetResourceObject(123128);
            text5 = GetResourceObject(388678);
            text6 = GetResourceObject(388730);
            text7 = GetResourceObject(388782);
            text8 = GetResourceObject(388850);
            text9 = GetResourceObject(388918);
            text10 = GetResourceObject(389010);
            text11 = GetResourceObject(389062);
            text12 = GetResourceObject(389114);
            text13 = GetResourceObject(389182);
            text14 = GetResourceObject(286560);
            text15 = GetResourceObject(286612);
            text16 = GetResourceObject(286664);
            text17 = GetResourceObject(389250);
            text18 = GetResourceObject(389342);
            text19 = GetResourceObject(389394);
            text20 = GetResourceObject(286300);
            text21 = GetResourceObject(389446);
            text22 = GetResourceObject(389498);
            text23 = GetResourceObject(389550);
            text24 = GetResourceObject(389602);
            text25 = GetResourceObject(286952);
            text26 = GetResourceObject(287020);
            InitializeComponent();
        }

        /// <summary>
        /// Calls the parameterless constructor first, so hiddenItem already exists when its
        /// visibility is set from showItem.
        /// </summary>
        internal GridToolbarForm(bool showItem)
            : this()
        {
            SetItemVisible(hiddenItem, showItem);
        }

        void EmptyHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the grid under the context menu so that later menu commands can use it.
        /// </summary>
        void ContextMenuOpened(object sender, EventArgs e)
        {
            Control source = (Control)GetSourceControl(contextMenu);

            // The runtime type must equal DataGridView exactly, because AreTypesEqual compares
            // Type objects with ==. A control that derives from DataGridView fails the test and
            // leaves grid unchanged.
            if (AreTypesEqual(source.GetType(), GetTypeFromHandle(GetTypeHandleFromToken(16777258))))
                grid = (DataGridView)source;
        }

        void ShowColumnSettings(object sender, EventArgs e)
        {
            // Opens the window without blocking, because ShowControl calls Show and not
            // ShowDialog.
            App.ColumnSettings.ColumnSettingsForm form = new App.ColumnSettings.ColumnSettingsForm((DataGridView)grid, "", false);

            ShowControl(form);
        }

        void ShowReport(object sender, EventArgs e)
        {
            GridReports2.ReportForm form = new GridReports2.ReportForm((DataGridView)grid);

            ShowControl(form);
        }

        /// <summary>
        /// Builds a text with one column Name per line, in collection order, and passes it to the
        /// diagnostic logger through ShowMessage.
        /// </summary>
        void ShowColumnNames(object sender, EventArgs e)
        {
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < GetCount(GetColumns(grid)); i++)
                AppendLine4(builder, GetColumnName(GetColumnAt(GetColumns(grid), i)));

            ShowMessage(builder.ToString());
        }

        /// <summary>
        /// Renames columns from the values in the first row. For each column it reads the cell at
        /// that column's Index and sets both HeaderText and Name to the cell's text. Empty texts
        /// are skipped. A text already used is also skipped, so the first column with that text
        /// keeps it. Example: first-row values "Id", "", "Id", "Name" rename columns 0 and 3 to Id
        /// and Name, and columns 1 and 2 stay unchanged.
        /// </summary>
        void UseFirstRowAsHeaders(object sender, EventArgs e)
        {
            DataGridViewRow firstRow = GetRowCount(GetRows(grid)) > 0
                ? (DataGridViewRow)GetRowAt(GetRows(grid), 0)
                : null;

            // A grid with no rows has no first row, so nothing changes.
            if (firstRow == null)
                return;

            List<string> usedNames = new List<string>();
            // Enumerates the columns by hand and disposes the enumerator in the finally block if
            // it implements IDisposable, the same cleanup a foreach loop performs.
            IEnumerator enumerator = (IEnumerator)GetEnumerator9(GetColumns(grid));

            try
            {
                while (MoveNext13(enumerator))
                {
                    DataGridViewColumn column = (DataGridViewColumn)GetCurrent(enumerator);
                    // The cell is taken by the column's Index, its position in the Columns
                    // collection, and DataGridHelper.GetCellValueText turns the cell into text.
                    string headerText = (string)ConvertValue(GetCellAt(GetCells(firstRow), GetBandIndex(column)));

                    if (GetLength(headerText) <= 0)
                        continue;

                    if (usedNames.Contains(headerText))
                        continue;

                    SetHeaderText(column, headerText);
                    SetColumnName(column, headerText);
                    usedNames.Add(headerText);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Selects every cell in one column. The column comes from CurrentCell when there is one,
        /// otherwise from the first entry in SelectedCells. With neither, columnIndex stays -1 and
        /// the method returns.
        /// </summary>
        void SelectCurrentColumn(object sender, EventArgs e)
        {
            try
            {
                int columnIndex = -1;

                if (GetCurrentCell(grid) != null)
                    columnIndex = GetCellColumnIndex(GetCurrentCell(grid));
                else if (GetCount(GetSelectedCells(grid)) > 0)
                    columnIndex = GetCellColumnIndex(GetSelectedCellAt(GetSelectedCells(grid), 0));

                if (columnIndex < 0)
                    return;

                // Rows.Count is read again on each pass. If an exception occurs, the empty catch
                // ends the loop quietly, and the rows already selected stay selected.
                for (int rowIndex = 0; rowIndex < GetRowCount(GetRows(grid)); rowIndex++)
                    SetCellSelected(GetCellAt(GetCells(GetRowAt(GetRows(grid), rowIndex)), columnIndex), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the Return key starts a search. Every other key is ignored here.
        /// </summary>
        void SearchBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (GetKeyCode(e) == Keys.Return)
            {
                // Searches the grid for the search-box text from start index 0, passing false as
                // matchCase. SearchClick makes the same call.
                FindInGrid(grid, 0, GetItemText(searchBox), false);
            }
        }

        void SearchClick(object sender, EventArgs e)
        {
            FindInGrid(grid, 0, GetItemText(searchBox), false);
        }

        /// <summary>
        /// Turns on word wrap for one column. The column name comes from
        /// DataGridHelper.GetFirstSelectedName, and an empty name ends the method without any
        /// change.
        /// </summary>
        void WrapSelectedColumn(object sender, EventArgs e)
        {
            string columnName = (string)GetBoundData(grid);

            if (GetLength(columnName) <= 0)
                return;

            DataGridViewCellStyle style = (DataGridViewCellStyle)GetDefaultCellStyle(GetColumnByName(GetColumns(grid), columnName));

            // When the column has no default cell style, a new one is created and attached first,
            // so the wrap setting below always has a style object to set.
            if (style == null)
            {
                style = new DataGridViewCellStyle();
                SetDefaultCellStyle(GetColumnByName(GetColumns(grid), columnName), style);
            }

            SetWrapMode(style, DataGridViewTriState.True);
        }

        /// <summary>
        /// Only ever sets AllowUserToResizeRows to true. Nothing in this form sets it back to
        /// false.
        /// </summary>
        void AllowRowResize(object sender, EventArgs e)
        {
            SetAllowRowResize(grid, true);
        }

        /// <summary>
        /// Flips AllowUserToResizeColumns, so each click reverses the previous one.
        /// </summary>
        void ToggleColumnResize(object sender, EventArgs e)
        {
            SetAllowColumnResize(grid, !GetAllowColumnResize(grid));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                DisposeObject(components);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, before the first instance or static member is used, so the embedded resources
        /// are ready before the constructor loads strings.
        /// </summary>
        static GridToolbarForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// The constructor calls this first, before any string-table lookup.
        /// </summary>
        internal static void InitializeComponents()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// Looks up a string by integer id in StringResources.StringTable and returns it as an
        /// object. The caller stores it in a text field.
        /// </summary>
        internal static object GetResourceObject(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        internal static bool IsLoaded()
        {
            return true;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        internal static bool IsDisabled()
        {
            return false;
        }

        internal static void SetItemVisible(object target, bool value)
        {
            ((ToolStripItem)target).Visible = value;
        }

        internal static object GetSourceControl(object target)
        {
            return ((ContextMenuStrip)target).SourceControl;
        }

        /// <summary>
        /// Ignores the token argument and always returns the type handle of DataGridView. As a
        /// result, the type test in ContextMenuOpened always compares against DataGridView,
        /// whatever token is passed.
        /// </summary>
        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return typeof(DataGridView).TypeHandle;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static bool AreTypesEqual(Type first, Type second)
        {
            return first == second;
        }

        internal static void ShowControl(object target)
        {
            ((Control)target).Show();
        }

        internal static object GetItemText(object target)
        {
            return ((ToolStripItem)target).Text;
        }

        /// <summary>
        /// Convert.ToInt16 on the string accepts only values from -32768 to 32767. For example,
        /// "40000" throws OverflowException and "abc" throws FormatException.
        /// </summary>
        internal static short ParseShort(object value)
        {
            return Convert.ToInt16((string)value);
        }

        internal static object GetColumns(object target)
        {
            return ((DataGridView)target).Columns;
        }

        internal static object GetColumnAt(object target, int index)
        {
            return ((DataGridViewColumnCollection)target)[index];
        }

        internal static object GetColumnName(object target)
        {
            return ((DataGridViewColumn)target).Name;
        }

        internal static object AppendLine4(object target, object value)
        {
            return ((StringBuilder)target).AppendLine((string)value);
        }

        /// <summary>
        /// The argument is cast to BaseCollection, which the DataGridView column and selected-cell
        /// collections passed in this form both derive from.
        /// </summary>
        internal static int GetCount(object target)
        {
            return ((BaseCollection)target).Count;
        }

        /// <summary>
        /// Sends the message to DiagnosticLogger.ReportNoStack. ShowColumnNames is the only caller
        /// in this form.
        /// </summary>
        internal static void ShowMessage(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(message);
        }

        internal static object GetRows(object target)
        {
            return ((DataGridView)target).Rows;
        }

        internal static object GetRowAt(object target, int index)
        {
            return ((DataGridViewRowCollection)target)[index];
        }

        /// <summary>
        /// Returns the non-generic enumerator that UseFirstRowAsHeaders advances with MoveNext13
        /// and reads with GetCurrent.
        /// </summary>
        internal static object GetEnumerator9(object target)
        {
            return ((BaseCollection)target).GetEnumerator();
        }

        internal static object GetCurrent(object target)
        {
            return ((IEnumerator)target).Current;
        }

        internal static object GetCells(object target)
        {
            return ((DataGridViewRow)target).Cells;
        }

        internal static int GetBandIndex(object target)
        {
            return ((DataGridViewBand)target).Index;
        }

        internal static object GetCellAt(object target, int index)
        {
            return ((DataGridViewCellCollection)target)[index];
        }

        /// <summary>
        /// Gets a cell's text through DataGridHelper.GetCellValueText. The caller casts the result
        /// to string.
        /// </summary>
        internal static object ConvertValue(object cell)
        {
            return DataGridTools.DataGridHelper.GetCellValueText(cell);
        }

        /// <summary>
        /// The argument is cast to string before Length is read.
        /// </summary>
        internal static int GetLength(object value)
        {
            return ((string)value).Length;
        }

        internal static void SetHeaderText(object target, object value)
        {
            ((DataGridViewColumn)target).HeaderText = (string)value;
        }

        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn)target).Name = (string)value;
        }

        internal static bool MoveNext13(object target)
        {
            return ((IEnumerator)target).MoveNext();
        }

        /// <summary>
        /// Used both for the column enumerator and for the components field in Dispose.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static object GetCurrentCell(object target)
        {
            return ((DataGridView)target).CurrentCell;
        }

        internal static int GetCellColumnIndex(object target)
        {
            return ((DataGridViewCell)target).ColumnIndex;
        }

        internal static object GetSelectedCells(object target)
        {
            return ((DataGridView)target).SelectedCells;
        }

        internal static object GetSelectedCellAt(object target, int index)
        {
            return ((DataGridViewSelectedCellCollection)target)[index];
        }

        internal static void SetCellSelected(object target, bool value)
        {
            ((DataGridViewCell)target).Selected = value;
        }

        internal static int GetRowCount(object target)
        {
            return ((DataGridViewRowCollection)target).Count;
        }

        internal static Keys GetKeyCode(object target)
        {
            return ((KeyEventArgs)target).KeyCode;
        }

        internal static void FindInGrid(object target, int startIndex, object text, bool matchCase)
        {
            DataGridTools.DataGridHelper.FindText(target, startIndex, text, matchCase);
        }

        /// <summary>
        /// Returns the name from DataGridHelper.GetFirstSelectedName. WrapSelectedColumn uses it as
        /// a column name.
        /// </summary>
        internal static object GetBoundData(object target)
        {
            return DataGridTools.DataGridHelper.GetFirstSelectedName(target);
        }

        /// <summary>
        /// Uses the string indexer of the column collection, so the lookup is by column Name and
        /// not by header text.
        /// </summary>
        internal static object GetColumnByName(object target, object name)
        {
            return ((DataGridViewColumnCollection)target)[(string)name];
        }

        internal static object GetDefaultCellStyle(object target)
        {
            return ((DataGridViewBand)target).DefaultCellStyle;
        }

        internal static void SetDefaultCellStyle(object target, object value)
        {
            ((DataGridViewBand)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetWrapMode(object target, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)target).WrapMode = value;
        }

        internal static void SetAllowRowResize(object target, bool value)
        {
            ((DataGridView)target).AllowUserToResizeRows = value;
        }

        internal static bool GetAllowColumnResize(object target)
        {
            return ((DataGridView)target).AllowUserToResizeColumns;
        }

        internal static void SetAllowColumnResize(object target, bool value)
        {
            ((DataGridView)target).AllowUserToResizeColumns = value;
        }

        /// <summary>
        /// Does the same as SuspendChildLayout. Both call SuspendLayout on a Control.
        /// </summary>
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        internal static void SuspendChildLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        internal static object GetItems(object target)
        {
            return ((ToolStrip)target).Items;
        }

        /// <summary>
        /// AddRange expects a ToolStripItem array, so the object passed in must really be one, or
        /// the cast throws InvalidCastException.
        /// </summary>
        internal static void AddToolStripItems(object target, object items)
        {
            ((ToolStripItemCollection)target).AddRange((ToolStripItem[])items);
        }

        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetControlSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        /// <summary>
        /// Attaches to the Opened event of a ToolStripDropDown. This is how a handler such as
        /// ContextMenuOpened can be hooked to the context menu.
        /// </summary>
        internal static void AddDropDownOpenedHandler(object target, object handler)
        {
            ((ToolStripDropDown)target).Opened += (EventHandler)handler;
        }

        /// <summary>
        /// Each icon getter below returns an image from the Resources class for use with
        /// SetItemImage.
        /// </summary>
        internal static object GetIconResource()
        {
            return Resources.IconImage();
        }

        internal static void SetItemImage(object target, object value)
        {
            ((ToolStripItem)target).Image = (Image)value;
        }

        internal static void SetItemName(object target, object value)
        {
            ((ToolStripItem)target).Name = (string)value;
        }

        internal static void SetItemSize(object target, Size value)
        {
            ((ToolStripItem)target).Size = value;
        }

        internal static void SetItemText(object target, object value)
        {
            ((ToolStripItem)target).Text = (string)value;
        }

        internal static void AddItemClickHandler(object target, object handler)
        {
            ((ToolStripItem)target).Click += (EventHandler)handler;
        }

        internal static object GetDropDownItems(object target)
        {
            return ((ToolStripDropDownItem)target).DropDownItems;
        }

        internal static object GetSaveIcon()
        {
            return Resources.SaveImage();
        }

        internal static object GetOpenIcon()
        {
            return Resources.OpenImage();
        }

        internal static object GetExportIcon()
        {
            return Resources.ExportImage();
        }

        internal static object GetRefreshIcon()
        {
            return Resources.RefreshImage();
        }

        internal static object GetFilterIcon()
        {
            return Resources.FilterImage();
        }

        internal static object GetComboItems(object target)
        {
            return ((ToolStripComboBox)target).Items;
        }

        /// <summary>
        /// The items must be an object array, which is added to the combo box list in order.
        /// </summary>
        internal static void AddComboItems(object target, object items)
        {
            ((ComboBox.ObjectCollection)target).AddRange((object[])items);
        }

        internal static void SetMaxDropDownItems(object target, int value)
        {
            ((ToolStripComboBox)target).MaxDropDownItems = value;
        }

        internal static void SetToolTipText(object target, object value)
        {
            ((ToolStripItem)target).ToolTipText = (string)value;
        }

        internal static void AddSelectionChangedHandler(object target, object handler)
        {
            ((ToolStripComboBox)target).SelectedIndexChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Hooks the KeyDown event of a hosted control, the way SearchBoxKeyDown can receive key
        /// presses from the search box.
        /// </summary>
        internal static void AddKeyDownHandler(object target, object handler)
        {
            ((ToolStripControlHost)target).KeyDown += (KeyEventHandler)handler;
        }

        internal static object GetSearchIcon()
        {
            return Resources.SearchImage();
        }

        internal static object GetHelpIcon()
        {
            return Resources.HelpImage();
        }

        internal static object GetCloseIcon()
        {
            return Resources.CloseImage();
        }

        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        /// <summary>
        /// Does the same as SetControlName. Both set Control.Name from a string.
        /// </summary>
        internal static void SetComponentName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        internal static void AddLoadHandler(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Does the same as ResumeChildLayout. performLayout decides whether pending layout runs at
        /// once.
        /// </summary>
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        internal static void ResumeChildLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called only from the static constructor, so the embedded-resource loader is initialised
        /// before the form class is first used.
        /// </summary>
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
