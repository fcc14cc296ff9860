/*
 * Provides a form whose context menu acts on whichever DataGridView it was opened over. When the
 * menu opens, its source control is stored in sourceGrid, but only if that control's exact type is
 * DataGridView. The menu's click handlers then read that shared field to open a column-settings
 * form or a grid report form, list column names, turn first-row values into headers, or select a
 * whole column. The menu must therefore have opened over a grid before any item is clicked. Every
 * other member is a static one-line wrapper that casts object arguments to WinForms types, and the
 * static constructor runs a startup initializer before the class is first used.
 */
namespace DataGridTools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    internal partial class GridForm : Form
    {
        /// <summary>
        /// Grid the context menu was last opened over. It is set only by ContextMenu_Opened and
        /// read by every menu handler, and it stays null until a menu has opened over a
        /// DataGridView.
        /// </summary>
        private object sourceGrid;
        /// <summary>
        /// Field initializers like these run before the constructor body, so all the text values
        /// are fetched through GetResource before InitializeComponent runs. The static constructor
        /// has already completed by then.
        /// </summary>
        private object text1 = GetResource(329644);
        private object text2 = GetResource(329696);
        private object text3 = GetResource(329748);
        private object text4 = GetResource(329840);
        private object text5 = GetResource(11064);
        private object text6 = GetResource(329892);
        private object text7 = GetResource(329944);
        private object text8 = GetResource(329996);
        private object text9 = GetResource(330064);
        private object text10 = GetResource(330132);
        private object text11 = GetResource(330200);
        private object text12 = GetResource(52194);
        private object text13 = GetResource(52246);
        private object text14 = GetResource(330252);
        private object text15 = GetResource(330344);
        private object text16 = GetResource(330396);
        private object text17 = GetResource(51882);
        private object text18 = GetResource(330448);
        private object text19 = GetResource(330500);
        private object text20 = GetResource(52534);
        private object text21 = GetResource(52602);
        /// <summary>
        /// Container disposed by Dispose when it is non-null.
        /// </summary>
        private object components;
        private object control1;
        private object control2;
        private object control3;
        private object control4;
        private object control5;
        private object control6;
        private object control7;
        private object control8;
        private object control9;
        private object control10;
        /// <summary>
        /// Menu whose SourceControl is read when it opens, which ties a click back to the grid that
        /// was right-clicked.
        /// </summary>
        internal object contextMenuSource;
        private object control11;
        private object control12;
        private object control13;
        /// <summary>
        /// Item whose visibility the bool constructor sets.
        /// </summary>
        internal object visibleTarget;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        internal object Slot44;
        private object control23;
        private object control24;
        private object control25;

        /// <summary>
        /// Default constructor, which builds the controls and leaves visibleTarget with whatever
        /// visibility InitializeComponent gives it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GridForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls first, because visibleTarget must exist before SetItemVisible casts
        /// it to ToolStripItem and sets Visible to showItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GridForm(bool showItem)
        {
            InitializeComponent();
            SetItemVisible(this.visibleTarget, showItem);
        }

        /// <summary>
        /// Load handler with an empty body, so loading the form does nothing beyond the base
        /// behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the grid under the menu before any item can be clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ContextMenu_Opened(object sender, EventArgs e)
        {
            Control control = (Control)GetSourceControl(this.contextMenuSource);
            // Type equality is exact, so a control derived from DataGridView does not match.
            // sourceGrid then keeps its previous value, which is null if no grid has matched yet.
            if (TypesEqual(control.GetType(), typeof(DataGridView)))
            {
                this.sourceGrid = (DataGridView)control;
            }
        }

        /// <summary>
        /// Opens a column-settings form for the recorded grid, passing an empty string and false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowReportMenuItem_Click(object sender, EventArgs e)
        {
            App.ColumnSettings.ColumnSettingsForm reportForm = new App.ColumnSettings.ColumnSettingsForm(
                (DataGridView)sourceGrid, "", false);
            // Show is modeless, so the handler returns at once and the menu closes while the new
            // form stays open.
            GridForm.ShowControl(reportForm);
        }

        /// <summary>
        /// Opens a grid report form for the recorded grid, again shown modelessly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowGridReportMenuItem_Click(object sender, EventArgs e)
        {
            GridForms.GridReportForm gridReportForm = new GridForms.GridReportForm(
                (DataGridView)sourceGrid);
            GridForm.ShowControl(gridReportForm);
        }

        /// <summary>
        /// Builds one line per column Name in collection order and shows the result. For example,
        /// columns Id and Name give "Id\r\nName\r\n" on Windows, with a trailing newline because
        /// every name goes through AppendLine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowColumnNamesMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int index = 0; index < GetCount(GetColumns(this.sourceGrid)); index++)
            {
                GridForm.AppendLine5(stringBuilder,
                                     GetColumnName(
                                         GetColumnAt(
                                             GetColumns(this.sourceGrid),
                                             index)));
            }
            ShowMessage(stringBuilder.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UseFirstRowAsHeadersMenuItem_Click(object sender, EventArgs e)
        {
            // Reads row 0 only when the grid has at least one row, and returns without any change
            // otherwise.
            DataGridViewRow firstRow = GetRowCount(GetRows(this.sourceGrid)) > 0
                ? (DataGridViewRow)GetRowAt(GetRows(this.sourceGrid), 0)
                : null;
            if (firstRow == null)
            {
                return;
            }

            // Holds the headers assigned during this pass. It is compared case-sensitively by
            // List.Contains, and only against names set here, not against the grid's existing
            // column names.
            List<string> usedNames = new List<string>();
            // Walks the columns in collection order, so when first-row values repeat, the earliest
            // column wins.
            IEnumerator enumerator = (IEnumerator)GetEnumerator10(GetColumns(this.sourceGrid));
            try
            {
                while (GetCurrentAndMove(enumerator))
                {
                    DataGridViewColumn column = (DataGridViewColumn)GridForm.GetCurrent(enumerator);
                    // Takes the first-row cell in this column's position and converts its value to
                    // text through the grid helper.
                    string header = (string)ConvertToString(
                        GetCellAt(GetCells(firstRow), GetIndex(column)));
                    // Empty text leaves the column unchanged. For example, first-row values "Id",
                    // "Name", "Id" and "" rename columns 0 and 1 only, because column 2 repeats
                    // "Id" and column 3 is empty.
                    if (GetLength(header) <= 0)
                    {
                        continue;
                    }
                    if (usedNames.Contains(header))
                    {
                        continue;
                    }
                    // Sets both the visible header and the Name, so later lookups by name use the
                    // new text.
                    SetHeaderText(column, header);
                    SetColumnName(column, header);
                    usedNames.Add(header);
                }
            }
            finally
            {
                // Disposes the enumerator when it implements IDisposable, even if the loop throws.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    GridForm.DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Despite its name, this advances the enumerator through MoveNext9 and returns whether
        /// another item exists. It does not read Current.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GetCurrentAndMove(object enumerator)
        {
            return GridForm.MoveNext9(enumerator);
        }

        /// <summary>
        /// Selects every row's cell in one column, adding to the selection already present. The
        /// column is taken from the current cell or, failing that, the first selected cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectColumnMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // -1 means no column was found, and the selection step is then skipped.
                int columnIndex = -1;
                // The current cell takes priority. The selected-cells collection is consulted only
                // when there is no current cell.
                if (GetCurrentCell(sourceGrid) != null)
                {
                    columnIndex = GridForm.GetColumnIndex(
                        GetCurrentCell(sourceGrid));
                }
                else if (GridForm.GetCount(
                             GridForm.GetSelectedCells(sourceGrid)) > 0)
                {
                    columnIndex = GridForm.GetColumnIndex(
                        GridForm.GetSelectedCellAt(
                            GridForm.GetSelectedCells(sourceGrid), 0));
                }

                // Both lookups can leave -1: no current cell and an empty selection. In that case
                // nothing is selected.
                if (columnIndex >= 0)
                {
                    // Walks every row by index. The cell at columnIndex in each row is marked
                    // Selected, and existing selections are not cleared first.
                    for (int rowIndex = 0; rowIndex < GetRowCount(GridForm.GetRows(sourceGrid)); rowIndex++)
                    {
                        GridForm.SetCellSelected(
                            GridForm.GetCellAt(
                                GridForm.GetCells(
                                    GridForm.GetRowAt(
                                        GridForm.GetRows(sourceGrid), rowIndex)), columnIndex), true);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the components container only during explicit disposal (disposing true), then
        /// always lets the base Form release its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                GridForm.DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the first instance is created or any static member is used. That includes
        /// the GetResource calls made by the instance field initializers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridForm()
        {
            GridForm.InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResource(int id)
        {
            // Looks up a stored value by numeric id and returns it as object. Callers cast it to
            // what they need.
            return global::Resources.ResourceLookup.GetValue(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object item, bool visible)
        {
            ((ToolStripItem) item).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceControl(object menu)
        {
            return ((ContextMenuStrip) menu).SourceControl;
        }

        /// <summary>
        /// Reference comparison of Type objects, which is true only for the identical runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TypesEqual(Type first, Type second)
        {
            return (first == second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control) control).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemText(object item)
        {
            return ((ToolStripItem) item).Text;
        }

        /// <summary>
        /// Convert.ToInt16 on a string returns 0 for null, throws FormatException for non-numeric
        /// text, and throws OverflowException outside -32768 to 32767. For example, "123" gives
        /// 123, while "40000" throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToInt16(object value)
        {
            return Convert.ToInt16((string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object grid)
        {
            return ((DataGridView) grid).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)
                    columns)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn) column).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendLine5(object builder, object line)
        {
            return ((StringBuilder) builder).AppendLine((string) line);
        }

        /// <summary>
        /// Works for both the column collection and the selected-cell collection, because both
        /// derive from BaseCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object collection)
        {
            return ((BaseCollection) collection).Count;
        }

        /// <summary>
        /// Passes the text to the error logger's Show, which is how the column-name list reaches
        /// the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object message)
        {
            ErrorReporting.ErrorLogger.Show(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object grid)
        {
            return ((DataGridView) grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)
                    rows)[index];
        }

        /// <summary>
        /// Returns a non-generic enumerator, which is why the header loop casts each Current value
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator10(object collection)
        {
            return ((BaseCollection) collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator) enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCells(object row)
        {
            return ((DataGridViewRow) row).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIndex(object band)
        {
            return ((DataGridViewBand) band).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(
            object cells, int index)
        {
            return ((DataGridViewCellCollection)
                    cells)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToString(object value)
        {
            return App.GridHelpers.GridHelper.FormatCellValue(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string) text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object text)
        {
            ((DataGridViewColumn) column).HeaderText = (string) text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn) column).Name = (string) name;
        }

        /// <summary>
        /// Advances the enumerator and reports whether Current now holds an item, so it returns
        /// false once past the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext9(object enumerator)
        {
            return ((IEnumerator) enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable) disposable).Dispose();
        }

        /// <summary>
        /// Returns null when the grid has no current cell, which SelectColumnMenuItem_Click checks
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCell(object grid)
        {
            return ((DataGridView) grid).CurrentCell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object cell)
        {
            return ((DataGridViewCell) cell).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCells(object grid)
        {
            return ((DataGridView) grid).SelectedCells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCellAt(object cells, int index)
        {
            return ((DataGridViewSelectedCellCollection)
                    cells)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelected(object cell, bool selected)
        {
            ((DataGridViewCell) cell).Selected = selected;
        }

        /// <summary>
        /// Row count for the DataGridViewRowCollection, which is used as the loop bound when whole
        /// columns are selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)
                    rows).Count;
        }

        /// <summary>
        /// Same call as SuspendControlLayout, since both suspend layout on the control, and each
        /// should be paired with a later ResumeLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControl(object control)
        {
            ((Control) control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control) control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip) toolStrip).Items;
        }

        /// <summary>
        /// AddRange requires a ToolStripItem array, and the items are appended in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)
             items).AddRange((ToolStripItem[]) newItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control) control).Size = size;
        }

        /// <summary>
        /// Adds the handler without replacing earlier ones, so adding the same handler twice makes
        /// it run twice on each open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddOpenedHandler(object dropDown, object handler)
        {
            ((ToolStripDropDown) dropDown).Opened += (EventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResource()
        {
            return swtoolbar.Properties.Resources.IconResource();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object item, object image)
        {
            ((ToolStripItem) item).Image = (Image) image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((ToolStripItem) item).Name = (string) name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, Size size)
        {
            ((ToolStripItem) item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem) item).Text = (string) text;
        }

        /// <summary>
        /// Click subscription, which also adds rather than replaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object item, object handler)
        {
            ((ToolStripItem) item).Click += (EventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResourceA()
        {
            return swtoolbar.Properties.Resources.IconResourceA();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResourceB()
        {
            return swtoolbar.Properties.Resources.IconResourceB();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResourceC()
        {
            return swtoolbar.Properties.Resources.IconResourceC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item)
        {
            return ((ToolStripDropDownItem) item).DropDownItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResourceD()
        {
            return swtoolbar.Properties.Resources.IconResourceD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResourceE()
        {
            return swtoolbar.Properties.Resources.IconResourceE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ToolStripComboBox) comboBox).Items;
        }

        /// <summary>
        /// The items argument must be a ComboBox.ObjectCollection, such as the one returned by
        /// GetComboItems, and newItems must be an object array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object newItems)
        {
            ((
                     ComboBox.ObjectCollection) items).AddRange((object[]) newItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxDropDownItems(object comboBox, int count)
        {
            ((ToolStripComboBox) comboBox).MaxDropDownItems = count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object item, object text)
        {
            ((ToolStripItem) item).ToolTipText = (string) text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResourceF()
        {
            return swtoolbar.Properties.Resources.IconResourceF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResourceG()
        {
            return swtoolbar.Properties.Resources.IconResourceG();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconResourceH()
        {
            return swtoolbar.Properties.Resources.IconResourceH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(
            object control, SizeF dimensions)
        {
            ((ContainerControl) control).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)
             control).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form) form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form) form).Load += (EventHandler) handler;
        }

        /// <summary>
        /// Resumes layout after a matching suspend. Passing true also performs any pending layout
        /// immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControl(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called only from the static constructor, so it runs once per application domain before
        /// the class is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
