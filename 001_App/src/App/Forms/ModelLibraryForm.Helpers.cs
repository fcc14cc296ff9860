/*
 * Static pass-through helpers on the model library form that each do a single WinForms, ADO.NET,
 * file or message-box operation. Most of them take their arguments as object and cast them to the
 * real type inside the body, so a wrong argument type surfaces as an InvalidCastException in the
 * helper rather than at the call site. The helpers keep no state. Some are meant to be chained: a
 * grid's rows, then a row, then its cells, then a cell; or a drawing surface, then an outline,
 * then a release. All of them carry NoInlining, so the JIT keeps each one as its own call frame
 * and it appears in stack traces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App.Forms
{
    internal partial class ModelLibraryForm : Form
    {
        /// <summary>
        /// Renames or relocates a file, including across volumes. It throws FileNotFoundException
        /// when the source is missing and IOException when the destination already exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object destination)
        {
            // A null path in either argument survives the cast and makes File.Move throw
            // ArgumentNullException.
            File.Move((string)source, (string)destination);
        }

        /// <summary>
        /// Shows a modal box with only an OK button and blocks until it is closed, so the result is
        /// normally DialogResult.OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        /// <summary>
        /// Convert.ToInt32 on a double rounds to the nearest integer and sends ties to the even
        /// neighbour. For example, 2.5 gives 2, 3.5 gives 4 and 2.6 gives 3. Values outside the int
        /// range throw OverflowException instead of wrapping.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int RoundToInt(double value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// The argument must be a List&lt;PictureBox&gt;. Any other list type, including
        /// List&lt;Control&gt;, fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPictureBoxCount(object list)
        {
            return ((List<PictureBox>)list).Count;
        }

        /// <summary>
        /// Returns the vertical scroll settings as object. The result is meant to be passed to
        /// GetScrollValue, which casts it back to ScrollProperties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVerticalScroll(object control)
        {
            return ((System.Windows.Forms.ScrollableControl)control).VerticalScroll;
        }

        /// <summary>
        /// The value lies between the scroll bar's Minimum and Maximum and gives the current scroll
        /// offset of the content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetScrollValue(object scroll)
        {
            return ((System.Windows.Forms.ScrollProperties)scroll).Value;
        }

        /// <summary>
        /// Returns an untyped IEnumerator over the node collection, as object. The caller has to
        /// cast it and call MoveNext before reading Current.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeEnumerator(object nodes)
        {
            return ((System.Windows.Forms.TreeNodeCollection)nodes).GetEnumerator();
        }

        /// <summary>
        /// Assigning the same style again has no visible effect, so this can be called on every
        /// hover change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxBorder(object pictureBox, BorderStyle
                        style)
        {
            ((System.Windows.Forms.PictureBox)pictureBox).BorderStyle = style;
        }

        /// <summary>
        /// Each call adds the handler once more. Registering the same delegate twice makes it run
        /// twice per event, so callers must not repeat the registration for a control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseEnterHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseEnter += (EventHandler)handler;
        }

        /// <summary>
        /// Adds the leave handler in the same way as AddMouseEnterHandler, and repeated calls stack
        /// handlers in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseLeave += (EventHandler)handler;
        }

        /// <summary>
        /// The index is the node's position among its siblings, counted from zero, and not its
        /// position in the whole tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeIndex(object node)
        {
            return ((TreeNode)node).Index;
        }

        /// <summary>
        /// Left is measured in pixels from the left edge of the parent's client area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLeft(object control, int left)
        {
            ((System.Windows.Forms.Control)control).Left = left;
        }

        /// <summary>
        /// The location is relative to the parent control's client area, not to the screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object control)
        {
            return ((System.Windows.Forms.Control)control).Location;
        }

        /// <summary>
        /// Returns the control's Text string boxed as object; callers cast it back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// Substring throws ArgumentOutOfRangeException when startIndex plus length passes the end.
        /// For example, "Model.obj" with (0, 5) gives "Model", but with (6, 5) it throws, because
        /// only 3 characters follow index 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExtractSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Returns null for a top-level node, so code that walks upward through parents stops when
        /// this gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object node)
        {
            return ((TreeNode)node).Parent;
        }

        /// <summary>
        /// A client rectangle always starts at (0, 0) and covers only the inside of the control,
        /// without borders or scroll bars.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Rectangle GetClientRectangle(object control)
        {
            return ((Control)control).ClientRectangle;
        }

        /// <summary>
        /// Returns whichever argument is larger, for example 3 for (3, -1); equal inputs return
        /// that value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLarger(int first, int second)
        {
            return Math.Max(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetToolStripItemHeight(object item)
        {
            return ((ToolStripItem)item).Height;
        }

        /// <summary>
        /// Refresh invalidates the control and its children and repaints them at once, before the
        /// call returns, instead of waiting for the message loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RedrawControl(object control)
        {
            ((Control)control).Refresh();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Passes the integer code and the value, unchanged, to
        /// ErrorReporting.ErrorLogger.wmy9fsCDoOZ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DispatchValue(int code, object value)
        {
            ErrorReporting.ErrorLogger.wmy9fsCDoOZ(code, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static PictureBoxSizeMode GetPictureSizeMode(object pictureBox)
        {
            return ((System.Windows.Forms.PictureBox)pictureBox).SizeMode;
        }

        /// <summary>
        /// Returns null when the picture box has no image, and passing that null on to
        /// GetImageWidth or GetImageHeight throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPictureImage(object pictureBox)
        {
            return ((PictureBox)pictureBox).Image;
        }

        /// <summary>
        /// Returns the width of the image itself in pixels, which can differ from the picture box
        /// width depending on the size mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object image)
        {
            return ((Image)image).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object image)
        {
            return ((Image)image).Height;
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((System.Windows.Forms.Control)control).Focus();
        }

        /// <summary>
        /// Works on any IConvertible value: the string "12" gives 12 and a null reference gives 0.
        /// Text that is not a number throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ConvertToInt(object value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Returns the path or URL the picture box loads its image from. It is null when the image
        /// was assigned directly rather than loaded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageLocation(object pictureBox)
        {
            return ((System.Windows.Forms.PictureBox)pictureBox).ImageLocation;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// The Graphics returned here must go to ReleaseGraphics once drawing is finished. Anything
        /// drawn on it is not kept and disappears at the control's next repaint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDrawingSurface(object control)
        {
            return ((Control)control).CreateGraphics();
        }

        /// <summary>
        /// DrawRectangle covers columns x through x+width. With a full client width of 100, the
        /// right edge lands on column 100, one pixel outside the visible range 0 to 99.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawOutline(object graphics, object pen, int x, int y, int width, int height)
        {
            ((System.Drawing.Graphics)graphics).DrawRectangle((System.Drawing.Pen)pen, x, y, width, height);
        }

        /// <summary>
        /// Disposes the Graphics from CreateDrawingSurface. The object cannot be used after this
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseGraphics(object graphics)
        {
            ((System.Drawing.Graphics)graphics).Dispose();
        }

        /// <summary>
        /// RowIndex is -1 when the event came from the column header row, so it must be checked
        /// before it is used as an index into GetGridRows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for a negative index or one at or past
        /// the row count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// Works on both rows and columns because both derive from DataGridViewBand. Changes made
        /// to the returned style apply to every cell in that band that has no style of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandCellStyle(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Selecting a column throws InvalidOperationException unless the grid's SelectionMode
        /// allows column selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandSelected(object band, bool selected)
        {
            ((System.Windows.Forms.DataGridViewBand)band).Selected = selected;
        }

        /// <summary>
        /// The selected-rows collection derives from BaseCollection, so it can be passed to
        /// GetCollectionEnumerator and GetCollectionCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        /// <summary>
        /// The enumerator comes back as object and must be cast to IEnumerator. The grid should not
        /// be changed while it is being enumerated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Index;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// ColumnIndex is -1 when the event came from the row header column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object args)
        {
            return ((System.Windows.Forms.DataGridViewCellEventArgs)args).ColumnIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAt2(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        /// <summary>
        /// SendWait sends to the active window and waits until the keys are processed. The
        /// characters + ^ % ~ ( ) { } have special meanings, so a literal plus sign has to be sent
        /// as "{+}" and the Enter key as "{ENTER}".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendKeystrokes(object keys)
        {
            SendKeys.SendWait((string)keys);
        }

        /// <summary>
        /// Returns Rectangle.Empty when the cell is not currently displayed. When cutOverflow is
        /// true, a cell that is only partly visible is clipped to its visible part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Rectangle GetCellBounds(object grid, int columnIndex, int rowIndex, bool cutOverflow)
        {
            return ((System.Windows.Forms.DataGridView)grid).GetCellDisplayRectangle(columnIndex, rowIndex, cutOverflow);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object control, int width)
        {
            ((System.Windows.Forms.Control)control).Width = width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlLeft(object control)
        {
            return ((Control)control).Left;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Setting a new parent removes the control from its previous parent's Controls collection
        /// and adds it to the new one's. A null parent detaches the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlParent(object control, object parent)
        {
            ((Control)control).Parent = (System.Windows.Forms.Control)parent;
        }

        /// <summary>
        /// Compares the two Type objects for inequality. typeof(int) and typeof(int?) count as
        /// different, so nullable columns do not match their underlying type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool NotEqualTypes(Type first, Type second)
        {
            return first != second;
        }

        /// <summary>
        /// Returns null for an empty cell, or DBNull.Value for a bound cell whose source field is
        /// empty, so callers must handle both before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Items is the cell's own list; GetComboItemAt and GetComboItemCount then read it by
        /// position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboCellItems(object cell)
        {
            return ((DataGridViewComboBoxCell)cell).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItemAt(object items, int index)
        {
            return ((DataGridViewComboBoxCell.ObjectCollection)items)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetComboItemCount(object items)
        {
            return ((DataGridViewComboBoxCell.ObjectCollection)items).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// Returns the number of items in any BaseCollection, such as the selected rows from
        /// GetSelectedRows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).Count;
        }

        /// <summary>
        /// KeyChar is only available from KeyPress events and holds the character typed, with Shift
        /// already applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetPressedKeyChar(object args)
        {
            return ((KeyPressEventArgs)args).KeyChar;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboDataSource(object cell)
        {
            return ((DataGridViewComboBoxCell)cell).DataSource;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboDataSource(object cell, object dataSource)
        {
            ((DataGridViewComboBoxCell)cell).DataSource = dataSource;
        }

        /// <summary>
        /// Returns true when a table with this name exists in the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasTable(object tables, object name)
        {
            return ((DataTableCollection)tables).Contains((string)name);
        }

        /// <summary>
        /// Returns the result of JlJQJZpqTm9 on the given IRowFilterState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasPendingChanges(object state)
        {
            return ((hwnVxFamNx2RvByOLxp.IRowFilterState)state).JlJQJZpqTm9();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// Add returns the index of the new item. When the combo box is sorted, that is its sorted
        /// position and not the end of the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        /// <summary>
        /// Returns the result of Tu5QJzEM49q on the given IRowFilterState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSelectionActive(object state)
        {
            return ((hwnVxFamNx2RvByOLxp.IRowFilterState)state).Tu5QJzEM49q();
        }

        /// <summary>
        /// When the grid's AutoGenerateColumns is on, assigning a source rebuilds the grid columns
        /// from it. Columns changed earlier may then be replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        /// <summary>
        /// Removes every column from the grid, including any that were generated from the data
        /// source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridColumns(object columns)
        {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).Clear();
        }

        /// <summary>
        /// In Fill mode, columns share the grid width, and each column's MinimumWidth sets how
        /// narrow it can be squeezed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeColumnsMode(object grid, System.Windows.Forms.DataGridViewAutoSizeColumnsMode
                        mode)
        {
            ((System.Windows.Forms.DataGridView)grid).AutoSizeColumnsMode = mode;
        }

        /// <summary>
        /// Name is the key that HasGridColumn, GetGridColumnByName and GetCellByName match against.
        /// It is separate from HeaderText, the caption shown in the header.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object band, bool visible)
        {
            ((DataGridViewBand)band).Visible = visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Checks the table's data columns (ColumnName), not the grid columns checked by
        /// HasGridColumn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasColumnName(object columns, object name)
        {
            return ((DataColumnCollection)columns).Contains((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasGridColumn(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns).Contains((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumnByName(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// Returns the result of ValueComparison.TextFileHelper.MatchesPattern for the value and
        /// flag, unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyFlag(object value, bool flag)
        {
            return ValueComparison.TextFileHelper.MatchesPattern(value, flag);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        /// <summary>
        /// Split keeps empty entries: "a,,b" split on ',' gives "a", "" and "b". The resulting
        /// string[] can go straight into AddComboItems because of array covariance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// The cast to object[] also accepts a string[], since string arrays convert to object
        /// arrays by covariance. A null array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// Returns the result of Y6rQJNSZV5K on the given IRowFilterState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSomethingReady(object state)
        {
            return ((hwnVxFamNx2RvByOLxp.IRowFilterState)state).Y6rQJNSZV5K();
        }

        /// <summary>
        /// Returns the result of US4Qj9LdwoY on the given IRowFilterState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSomethingEnabled(object state)
        {
            return ((hwnVxFamNx2RvByOLxp.IRowFilterState)state).US4Qj9LdwoY();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumnName(object column)
        {
            return ((DataColumn)column).ColumnName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object column)
        {
            return ((DataGridViewColumn)column).HeaderText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        /// <summary>
        /// Only works on combo box columns; passing any other DataGridViewColumn type fails the
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboFlatStyle(object column, System.Windows.Forms.FlatStyle
                        style)
        {
            ((System.Windows.Forms.DataGridViewComboBoxColumn)column).FlatStyle = style;
        }

        /// <summary>
        /// Columns after the insert index shift one place to the right. A column that already
        /// belongs to a grid cannot be inserted again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertGridColumn(object columns, int index, object column)
        {
            ((DataGridViewColumnCollection)columns).Insert(index, (System.Windows.Forms.DataGridViewColumn)column);
        }

        /// <summary>
        /// Looks the cell up by column Name, the same key SetColumnName assigns, not by the header
        /// caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object name)
        {
            return ((DataGridViewCellCollection)cells)[(string)name];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// TrimEnd with an empty array removes trailing white space. With '0' as the only trim
        /// character, "1.500" becomes "1.5".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object trimChars)
        {
            return ((string)text).TrimEnd((char[])trimChars);
        }

        /// <summary>
        /// Removes leading and trailing white space only, so "  a b " becomes "a b".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveGridColumn(object columns, object column)
        {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).Remove((System.Windows.Forms.DataGridViewColumn)column);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object band, bool readOnly)
        {
            ((DataGridViewBand)band).ReadOnly = readOnly;
        }

        /// <summary>
        /// MinimumWidth rejects values below 2 with ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnMinimumWidth(object column, int width)
        {
            ((DataGridViewColumn)column).MinimumWidth = width;
        }

        /// <summary>
        /// Returns whatever UpdateCheck.UpdateChecker.CheckForUpdate returns, boxed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadDefaultValue()
        {
            return UpdateCheck.UpdateChecker.CheckForUpdate();
        }

        /// <summary>
        /// Throws DuplicateNameException when a column with this name already exists, so
        /// HasColumnName can be checked first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object columns, object name, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)name, type);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumnByName(object columns, object name)
        {
            return ((DataColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// Moves the column to the given position and shifts the others. For example, with columns
        /// A, B, C, giving C ordinal 0 results in C, A, B.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnOrdinal(object column, int ordinal)
        {
            ((DataColumn)column).SetOrdinal(ordinal);
        }

        /// <summary>
        /// The column is found by name, and the value must be convertible to that column's DataType
        /// or the assignment throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowField(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        /// <summary>
        /// Moves focus to the control hosted inside the tool strip item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FocusHostControl(object host)
        {
            ((ToolStripControlHost)host).Focus();
        }

        /// <summary>
        /// Expands the node and all of its descendants, not just one level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes(object node)
        {
            ((TreeNode)node).ExpandAll();
        }

        /// <summary>
        /// When ignoreChildren is true, the child nodes keep their current expanded state. When it
        /// is false, they are collapsed as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CollapseNode(object node, bool ignoreChildren)
        {
            ((TreeNode)node).Collapse(ignoreChildren);
        }

        /// <summary>
        /// KeyCode leaves out the modifier keys, so Ctrl+F and F both report Keys.F.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Keys GetPressedKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        /// <summary>
        /// Tag holds whatever object was attached to the item, and it is null when nothing was set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemTag(object item)
        {
            return ((ToolStripItem)item).Tag;
        }
    }
}
