/*
 * Static helpers that each do one Windows Forms operation on targets passed as object: add a child
 * control, set a property, read a property or shared value, or attach an event handler. Each
 * helper casts its arguments to the concrete control, cell style or collection type and then does
 * a single assignment, call or return, so the cast is the only check. A wrong type throws
 * InvalidCastException and a null target throws NullReferenceException. Getters such as
 * GetControls, GetImages, GetDropDownItems and GetRowTemplate return live objects; other helpers
 * cast these back and change them, and the changes reach the owning control. The layout helpers at
 * the end resume and then run layout.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace App.ConfigEditor
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding any of these helpers into its caller, so each one
        /// stays its own frame in stack traces. AddChildControl expects a
        /// Control.ControlCollection, typically the value from GetControls. If the control already
        /// has a parent, adding it here moves it to the new parent's collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }
        /// <summary>
        /// Sets Control.BackColor. Passing a SystemColors value such as the one from
        /// GetControlColor keeps the color tied to the current system theme, not fixed to the RGB
        /// in use at the time of the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).BackColor = value;
        }
        /// <summary>
        /// SplitterDistance is measured in pixels from the left or top edge, depending on the
        /// container's orientation. The setter rejects values that leave either panel below its
        /// minimum size, so it should run after the container has its final size and orientation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object target, int value)
        {
            ((System.Windows.Forms.SplitContainer)target).SplitterDistance = value;
        }
        /// <summary>
        /// Sets the border style of a TreeView, which needs the cast to TreeView.
        /// SetGridBorderStyle, SetPanelBorderStyle and SetTextBoxBorderStyle2 do the same for their
        /// own types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeViewBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.TreeView)target).BorderStyle = value;
        }
        /// <summary>
        /// Attaches a ContextMenuStrip so that a right-click on the target opens it. A null value
        /// casts to null and clears any menu already attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object target, object value)
        {
            ((System.Windows.Forms.Control)target).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)value;
        }
        /// <summary>
        /// Dock and Anchor cancel each other: setting Dock to anything but None replaces the
        /// anchor, and setting Anchor puts Dock back to None. Whichever of SetDock and SetAnchor
        /// runs last wins.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object target, System.Windows.Forms.DockStyle value)
        {
            ((System.Windows.Forms.Control)target).Dock = value;
        }
        /// <summary>
        /// ImageIndex picks the default node image from the TreeView's ImageList. It needs an
        /// ImageList, set through SetTreeImageList, to show anything, and values below -1 are
        /// rejected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeImageIndex(object target, int value)
        {
            ((System.Windows.Forms.TreeView)target).ImageIndex = value;
        }
        /// <summary>
        /// Assigns the ImageList whose images ImageIndex and SelectedImageIndex point into. A null
        /// value casts to null and removes the node images.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeImageList(object target, object value)
        {
            ((System.Windows.Forms.TreeView)target).ImageList = (System.Windows.Forms.ImageList)value;
        }
        /// <summary>
        /// ItemHeight is the row height in pixels for every tree node. The setter rejects values
        /// below 1, so callers need a positive height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeItemHeight(object target, int value)
        {
            ((System.Windows.Forms.TreeView)target).ItemHeight = value;
        }
        /// <summary>
        /// SelectedImageIndex is the image shown for the selected node. Like ImageIndex, it indexes
        /// into the tree's ImageList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeSelectedImageIndex(object target, int value)
        {
            ((System.Windows.Forms.TreeView)target).SelectedImageIndex = value;
        }
        /// <summary>
        /// The delegate must really be a NodeLabelEditEventHandler, because one delegate type does
        /// not cast to another even when their signatures match. A null handler casts to null, and
        /// adding null to an event changes nothing. AfterLabelEdit fires only if label editing is
        /// on for the tree. The same cast rules hold for every Bind helper below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindTreeAfterLabelEdit(object target, object handler)
        {
            ((System.Windows.Forms.TreeView)target).AfterLabelEdit += (System.Windows.Forms.NodeLabelEditEventHandler)handler;
        }
        /// <summary>
        /// AfterExpand fires once a node has expanded, which is the point at which its child nodes
        /// can be filled in or refreshed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindTreeAfterExpand(object target, object handler)
        {
            ((System.Windows.Forms.TreeView)target).AfterExpand += (System.Windows.Forms.TreeViewEventHandler)handler;
        }
        /// <summary>
        /// AfterSelect fires after the selected node changes, whether by mouse, keyboard or code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindTreeAfterSelect(object target, object handler)
        {
            ((System.Windows.Forms.TreeView)target).AfterSelect += (System.Windows.Forms.TreeViewEventHandler)handler;
        }
        /// <summary>
        /// MouseDown is on Control, so any control can be the target. The handler's MouseEventArgs
        /// gives the button and location, for example to tell right-clicks apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindMouseDown(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).MouseDown += (System.Windows.Forms.MouseEventHandler)handler;
        }
        /// <summary>
        /// Returns the live DropDownItems collection of a menu or drop-down item. Items added to
        /// the returned object appear under that item, and AddChildControl does not accept this
        /// collection because it is not a ControlCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object target)
        {
            return ((System.Windows.Forms.ToolStripDropDownItem)target).DropDownItems;
        }
        /// <summary>
        /// Looks a named resource up through a ResourceManager. A missing name returns null, and
        /// the caller must cast the result to the expected type, such as ImageListStreamer for
        /// SetImageStream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }
        /// <summary>
        /// Setting ImageStream loads every image the streamer holds into the list at once. Because
        /// of this it must run before SetImageKeyName, which can only name indices that already
        /// exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageStream(object target, object value)
        {
            ((System.Windows.Forms.ImageList)target).ImageStream = (System.Windows.Forms.ImageListStreamer)value;
        }
        /// <summary>
        /// Returns Color.Transparent, which has alpha 0. Passed to SetTransparentColor, it means no
        /// RGB color is keyed out as transparent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }
        /// <summary>
        /// TransparentColor is the color that ImageList treats as transparent when it draws its
        /// images.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTransparentColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.ImageList)target).TransparentColor = value;
        }
        /// <summary>
        /// Returns the ImageList's live ImageCollection, which is the object SetImageKeyName
        /// expects as its first argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImages(object target)
        {
            return ((System.Windows.Forms.ImageList)target).Images;
        }
        /// <summary>
        /// Gives the image at the index a string key so that it can be looked up by key. The index
        /// must be below the collection's Count, which only holds once SetImageStream has loaded
        /// the images. For example, a stream holding 3 images accepts indices 0 to 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object images, int index, object key)
        {
            ((System.Windows.Forms.ImageList.ImageCollection)images).SetKeyName(index, (string)key);
        }
        /// <summary>
        /// DoubleClick carries only EventArgs. BindMouseDoubleClick gives button and position data
        /// for the same gesture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindDoubleClick(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).DoubleClick += (System.EventHandler)handler;
        }
        /// <summary>
        /// When AllowUserToAddRows is true, the DataGridView shows an extra blank new-row line at
        /// the bottom, and that line is counted in Rows.Count. Turning it off removes the line and
        /// the extra count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object target, bool value)
        {
            ((System.Windows.Forms.DataGridView)target).AllowUserToAddRows = value;
        }
        /// <summary>
        /// AllowUserToDeleteRows controls whether the Delete key removes the selected rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object target, bool value)
        {
            ((System.Windows.Forms.DataGridView)target).AllowUserToDeleteRows = value;
        }
        /// <summary>
        /// AllowUserToOrderColumns lets columns be dragged to a new display position. Only
        /// DisplayIndex changes, and the column's Index stays the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToOrderColumns(object target, bool value)
        {
            ((System.Windows.Forms.DataGridView)target).AllowUserToOrderColumns = value;
        }
        /// <summary>
        /// AllowUserToResizeRows controls dragging of row borders. Row heights can still be set
        /// from code, for example through the row template.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object target, bool value)
        {
            ((System.Windows.Forms.DataGridView)target).AllowUserToResizeRows = value;
        }
        /// <summary>
        /// Sets the background color on a DataGridViewCellStyle object. The style affects the grid
        /// only after one of the grid style setters below assigns it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleBackColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)target).BackColor = value;
        }
        /// <summary>
        /// The alternating style applies to odd-indexed rows, that is rows 1, 3, 5 and so on. It
        /// overrides RowsDefaultCellStyle for those rows, so rows 0 and 2 keep the base style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAlternatingRowsDefaultCellStyle(object target, object value)
        {
            ((System.Windows.Forms.DataGridView)target).AlternatingRowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
        }
        /// <summary>
        /// Anchor keeps the chosen edges at a fixed distance from the parent's edges as the parent
        /// resizes. As noted for SetDock, it resets Dock to None.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object target, System.Windows.Forms.AnchorStyles value)
        {
            ((System.Windows.Forms.Control)target).Anchor = value;
        }
        /// <summary>
        /// BackgroundColor fills the part of the grid not covered by cells, such as the area below
        /// the last row. It is separate from the cells' own BackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridView)target).BackgroundColor = value;
        }
        /// <summary>
        /// Sets the border style around the whole DataGridView. It does not change the lines
        /// between cells, which GridColor colors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.DataGridView)target).BorderStyle = value;
        }
        /// <summary>
        /// Alignment positions cell content within the cell, for example MiddleLeft for text-heavy
        /// columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object target, System.Windows.Forms.DataGridViewContentAlignment value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)target).Alignment = value;
        }
        /// <summary>
        /// Returns SystemColors.Control, the theme's face color for controls. The value follows the
        /// system setting rather than a fixed RGB.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlColor()
        {
            return System.Drawing.SystemColors.Control;
        }
        /// <summary>
        /// Assigns a Font to a cell style. A null font casts to null, and the style then takes its
        /// font from the grid's inherited style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFont(object target, object value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)target).Font = (System.Drawing.Font)value;
        }
        /// <summary>
        /// Returns SystemColors.WindowText, the theme's color for text on a window background. It
        /// pairs with GetWindowColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWindowTextColor()
        {
            return System.Drawing.SystemColors.WindowText;
        }
        /// <summary>
        /// Sets the text color on a cell style. When the style is assigned to the grid, the color
        /// applies to cells that are not selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleForeColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)target).ForeColor = value;
        }
        /// <summary>
        /// Padding adds space between the cell border and its content, in pixels per side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStylePadding(object target, System.Windows.Forms.Padding value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)target).Padding = value;
        }
        /// <summary>
        /// Returns SystemColors.Highlight, the theme's background color for selected items. Used
        /// with SetCellStyleSelectionBackColor, it makes grid selection match the rest of the
        /// system.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightColor()
        {
            return System.Drawing.SystemColors.Highlight;
        }
        /// <summary>
        /// SelectionBackColor replaces BackColor while a cell is selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionBackColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)target).SelectionBackColor = value;
        }
        /// <summary>
        /// Returns SystemColors.HighlightText, the text color meant to be read on the Highlight
        /// background.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightTextColor()
        {
            return System.Drawing.SystemColors.HighlightText;
        }
        /// <summary>
        /// SelectionForeColor replaces ForeColor while a cell is selected. It should contrast with
        /// SelectionBackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionForeColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)target).SelectionForeColor = value;
        }
        /// <summary>
        /// WrapMode True wraps text onto several lines. Rows grow to show it only if the row height
        /// can change, so with a fixed height the wrapped text is cut off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object target, System.Windows.Forms.DataGridViewTriState value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)target).WrapMode = value;
        }
        /// <summary>
        /// Column headers use this style only while the grid's visual styles for headers are off.
        /// Otherwise the system theme draws the headers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersDefaultCellStyle(object target, object value)
        {
            ((System.Windows.Forms.DataGridView)target).ColumnHeadersDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
        }
        /// <summary>
        /// ColumnHeadersHeight is a pixel height. It is overridden when ColumnHeadersHeightSizeMode
        /// is AutoSize, so the height set here only lasts in the other size modes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeight(object target, int value)
        {
            ((System.Windows.Forms.DataGridView)target).ColumnHeadersHeight = value;
        }
        /// <summary>
        /// DisableResizing fixes the header height at ColumnHeadersHeight. AutoSize recomputes it
        /// from the header content and ignores the value set through SetColumnHeadersHeight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object target, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((System.Windows.Forms.DataGridView)target).ColumnHeadersHeightSizeMode = value;
        }
        /// <summary>
        /// Returns Cursors.Default, the normal arrow. It is a shared library instance, not a new
        /// cursor per call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Sets the cursor shown while the pointer is over the control. A null value casts to null
        /// and falls back to the parent's cursor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCursor(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Cursor = (System.Windows.Forms.Cursor)value;
        }
        /// <summary>
        /// Returns SystemColors.Window, the theme's background for content areas such as cells and
        /// text boxes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWindowColor()
        {
            return System.Drawing.SystemColors.Window;
        }
        /// <summary>
        /// Returns SystemColors.ControlText, the theme's text color on Control-colored surfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlTextColor()
        {
            return System.Drawing.SystemColors.ControlText;
        }
        /// <summary>
        /// DefaultCellStyle is the base of the grid's style inheritance. Column, row,
        /// RowsDefaultCellStyle and alternating styles override only the properties they set
        /// themselves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultCellStyle(object target, object value)
        {
            ((System.Windows.Forms.DataGridView)target).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
        }
        /// <summary>
        /// EditMode decides how a cell starts editing, for example on a keystroke, on F2 or only
        /// when code starts it. While ReadOnly is true no edit starts in any mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditMode(object target, System.Windows.Forms.DataGridViewEditMode value)
        {
            ((System.Windows.Forms.DataGridView)target).EditMode = value;
        }
        /// <summary>
        /// Calls the three-argument Color.FromArgb, which fixes alpha at 255, so the color is
        /// always opaque. For example (240, 248, 255) gives opaque RGB 240,248,255. Any component
        /// outside 0 to 255 throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color CreateColorFromArgb(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }
        /// <summary>
        /// GridColor colors the lines between cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridView)target).GridColor = value;
        }
        /// <summary>
        /// Margin is the outer spacing that layout containers such as flow and table panels
        /// respect. Absolute positioning ignores it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object target, System.Windows.Forms.Padding value)
        {
            ((System.Windows.Forms.Control)target).Margin = value;
        }
        /// <summary>
        /// With MultiSelect false, selecting a cell or row clears the earlier selection, so at most
        /// one is selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object target, bool value)
        {
            ((System.Windows.Forms.DataGridView)target).MultiSelect = value;
        }
        /// <summary>
        /// ReadOnly on the grid blocks editing in every cell, whatever the column or cell ReadOnly
        /// flags say. CellValueChanged still fires for values changed from code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object target, bool value)
        {
            ((System.Windows.Forms.DataGridView)target).ReadOnly = value;
        }
        /// <summary>
        /// Sets the border drawn around row header cells. It matters only when row headers are
        /// visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersBorderStyle(object target, System.Windows.Forms.DataGridViewHeaderBorderStyle value)
        {
            ((System.Windows.Forms.DataGridView)target).RowHeadersBorderStyle = value;
        }
        /// <summary>
        /// Hiding row headers removes the left selector column. Whole-row selection then needs a
        /// click in the cells or a row-wide selection mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersVisible(object target, bool value)
        {
            ((System.Windows.Forms.DataGridView)target).RowHeadersVisible = value;
        }
        /// <summary>
        /// RowHeadersWidth is in pixels, and the setter rejects values below its minimum width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersWidth(object target, int value)
        {
            ((System.Windows.Forms.DataGridView)target).RowHeadersWidth = value;
        }
        /// <summary>
        /// Returns the named color AliceBlue, a fixed RGB value that does not follow the system
        /// theme, unlike the SystemColors getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetAliceBlueColor()
        {
            return System.Drawing.Color.AliceBlue;
        }
        /// <summary>
        /// RowsDefaultCellStyle sits above DefaultCellStyle for data rows and below
        /// AlternatingRowsDefaultCellStyle for odd rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowsDefaultCellStyle(object target, object value)
        {
            ((System.Windows.Forms.DataGridView)target).RowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
        }
        /// <summary>
        /// Returns the grid's live RowTemplate. Changing it, as SetRowHeight does, affects only
        /// rows created afterwards, so rows that already exist keep their old height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object target)
        {
            return ((System.Windows.Forms.DataGridView)target).RowTemplate;
        }
        /// <summary>
        /// Sets a row's height in pixels. The value can't go below the row's MinimumHeight. Applied
        /// to the template from GetRowTemplate, it becomes the height of new rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object target, int value)
        {
            ((System.Windows.Forms.DataGridViewRow)target).Height = value;
        }
        /// <summary>
        /// Chooses which scroll bars the grid may show. They still appear only when the content
        /// overflows the visible area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object target, System.Windows.Forms.ScrollBars value)
        {
            ((System.Windows.Forms.DataGridView)target).ScrollBars = value;
        }
        /// <summary>
        /// CellClick fires for clicks anywhere in a cell. The event args give RowIndex and
        /// ColumnIndex, and RowIndex is -1 for a column header click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindCellClick(object target, object handler)
        {
            ((System.Windows.Forms.DataGridView)target).CellClick += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
        }
        /// <summary>
        /// CellEnter fires when the current cell changes or the grid gains focus, so it also fires
        /// for keyboard navigation, not only clicks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindCellEnter(object target, object handler)
        {
            ((System.Windows.Forms.DataGridView)target).CellEnter += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
        }
        /// <summary>
        /// CellMouseEnter and CellMouseLeave fire in pairs as the pointer moves across cells, which
        /// lets a handler change cursor or styling for the cell under the pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindCellMouseEnter(object target, object handler)
        {
            ((System.Windows.Forms.DataGridView)target).CellMouseEnter += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
        }
        /// <summary>
        /// CellMouseLeave is the counterpart of CellMouseEnter, and it is where changes made on
        /// enter are undone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindCellMouseLeave(object target, object handler)
        {
            ((System.Windows.Forms.DataGridView)target).CellMouseLeave += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
        }
        /// <summary>
        /// CellValueChanged fires once a new value is committed to the cell, not on each keystroke
        /// while the edit is still open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindCellValueChanged(object target, object handler)
        {
            ((System.Windows.Forms.DataGridView)target).CellValueChanged += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
        }
        /// <summary>
        /// Without a DataError handler the grid shows its own error dialog when a value fails to
        /// parse, format or commit. Attaching one replaces that dialog with the handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindDataError(object target, object handler)
        {
            ((System.Windows.Forms.DataGridView)target).DataError += (System.Windows.Forms.DataGridViewDataErrorEventHandler)handler;
        }
        /// <summary>
        /// With AutoSize true, a control such as a Label sizes itself to its content. A size set
        /// explicitly is then overridden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).AutoSize = value;
        }
        /// <summary>
        /// Returns the named color Blue, a fixed RGB value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }
        /// <summary>
        /// ForeColor is the text color. Children whose own ForeColor is not set inherit it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).ForeColor = value;
        }
        /// <summary>
        /// MouseDoubleClick carries MouseEventArgs with the button and location, which DoubleClick
        /// does not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindMouseDoubleClick(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).MouseDoubleClick += (System.Windows.Forms.MouseEventHandler)handler;
        }
        /// <summary>
        /// Returns Cursors.Hand, the pointing-hand cursor, usually given to clickable elements
        /// through SetCursor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        /// SizeMode decides how a PictureBox fits its image: stretch, zoom keeping the aspect
        /// ratio, center, or size the box to the image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object target, System.Windows.Forms.PictureBoxSizeMode value)
        {
            ((System.Windows.Forms.PictureBox)target).SizeMode = value;
        }
        /// <summary>
        /// Sets TabIndex through the PictureBox cast. PictureBox is not normally a tab stop, so the
        /// value matters only if TabStop is also turned on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object target, int value)
        {
            ((System.Windows.Forms.PictureBox)target).TabIndex = value;
        }
        /// <summary>
        /// TabStop decides whether Tab key navigation stops on the PictureBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object target, bool value)
        {
            ((System.Windows.Forms.PictureBox)target).TabStop = value;
        }
        /// <summary>
        /// LoadCompleted fires when an asynchronous image load started by the PictureBox finishes.
        /// The AsyncCompletedEventArgs show cancellation or an error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindLoadCompleted(object target, object handler)
        {
            ((System.Windows.Forms.PictureBox)target).LoadCompleted += (System.ComponentModel.AsyncCompletedEventHandler)handler;
        }
        /// <summary>
        /// SizeChanged fires after any change to the control's Size, including resizing by docking
        /// or anchoring.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindSizeChanged(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).SizeChanged += (System.EventHandler)handler;
        }
        /// <summary>
        /// Click fires for mouse clicks and for some keyboard activations, such as Enter or Space
        /// on a button. It is not limited to the mouse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindClick(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)handler;
        }
        /// <summary>
        /// AutoScroll on a ScrollableControl shows scroll bars once child controls extend past its
        /// client area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object target, bool value)
        {
            ((System.Windows.Forms.ScrollableControl)target).AutoScroll = value;
        }
        /// <summary>
        /// Sets the border drawn around a Panel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.Panel)target).BorderStyle = value;
        }
        /// <summary>
        /// ClientSizeChanged reacts to changes in the inner area. The inner area can change without
        /// the outer Size changing, for example when borders or scroll bars appear.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindClientSizeChanged(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).ClientSizeChanged += (System.EventHandler)handler;
        }
        /// <summary>
        /// Child controls whose own Font is not set inherit this font.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Font = (System.Drawing.Font)value;
        }
        /// <summary>
        /// FormattingEnabled lets a list or combo box format the text of its items before showing
        /// them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((System.Windows.Forms.ListControl)target).FormattingEnabled = value;
        }
        /// <summary>
        /// ComboBox ItemHeight is the pixel height of the items in the drop-down list. The setter
        /// rejects values below 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxItemHeight(object target, int value)
        {
            ((System.Windows.Forms.ComboBox)target).ItemHeight = value;
        }
        /// <summary>
        /// A control hidden this way keeps its place in the parent's Controls collection. Hidden
        /// docked controls take no space in layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).Visible = value;
        }
        /// <summary>
        /// Sets the border style through TextBoxBase, so any text box type can be the target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderStyle2(object target, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.TextBoxBase)target).BorderStyle = value;
        }
        /// <summary>
        /// Enter fires when the control or one of its children gains focus. It fires before
        /// GotFocus, and also for focus changes from the keyboard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindEnter(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Enter += (System.EventHandler)handler;
        }
        /// <summary>
        /// KeyPress gives the typed character. A handler that sets Handled to true stops the
        /// character from reaching the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindKeyPress(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).KeyPress += (System.Windows.Forms.KeyPressEventHandler)handler;
        }
        /// <summary>
        /// AutoScaleDimensions records the font or DPI size the layout was built for. When the form
        /// loads, controls are scaled by the ratio of the current size to this value. For example,
        /// built at 96 DPI and shown at 144 DPI, sizes are scaled by 1.5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
        }
        /// <summary>
        /// AutoScaleMode chooses the base for that scaling: font, DPI, parent, or none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
        }
        /// <summary>
        /// ClientSize sets the inner area of the form, excluding the title bar and borders. The
        /// form's outer Size is computed from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)target).ClientSize = value;
        }
        /// <summary>
        /// Returns the live ControlCollection of the target. It is the value AddChildControl
        /// expects as its first argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }
        /// <summary>
        /// Name identifies the control in its parent's collection, for example for
        /// ControlCollection.Find and key lookup. It is not shown to the user.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }
        /// <summary>
        /// Form.Load fires once, before the form is first shown. Handlers attached after that point
        /// never run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindLoad(object target, object handler)
        {
            ((System.Windows.Forms.Form)target).Load += (System.EventHandler)handler;
        }
        /// <summary>
        /// Resumes layout logic that was suspended earlier. Passing false resumes it without
        /// running the layout that is still pending.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
        }
        /// <summary>
        /// Runs the layout pass at once. After ResumeControlLayout with false, this is the step
        /// that positions docked and anchored children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
        }
    }
}
