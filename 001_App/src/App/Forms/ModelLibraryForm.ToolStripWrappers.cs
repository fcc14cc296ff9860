/*
 * Static helpers that each cast an untyped object argument to one Windows Forms type and then set
 * one property, subscribe one event handler, or return a collection, stock color, cursor or
 * resource. Form setup code can use them to build toolbars, tree views, grids, picture boxes and
 * panels one call at a time, passing controls around as plain objects. The helpers share no state,
 * and none is guarded against a wrong type. Some have to be chained in order: fetch a collection
 * and then add to it, read the row template and then set its height, or load an image stream and
 * then name its images.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.Zip;
namespace App.Forms
{
	partial class ModelLibraryForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Target must be a ToolStripItem or a subclass such as a button or menu item. Any other
		/// type throws InvalidCastException before the property is touched, and a null target
		/// passes the cast but throws NullReferenceException on the assignment. Every setter and
		/// event helper below follows this same cast rule for its own target type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemMargin(object target,System.Windows.Forms.Padding value)
		{
			
			((System.Windows.Forms.ToolStripItem)target).Margin = value;
		}
		
		/// <summary>
		/// Right packs the item toward the far end of its strip and Left toward the start, so a few
		/// Right items end up grouped at the opposite edge from the rest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemAlignment(object target,System.Windows.Forms.ToolStripItemAlignment value)
		{
			
			((System.Windows.Forms.ToolStripItem)target).Alignment = value;
		}
		
		/// <summary>
		/// Takes a ready Color, so it pairs with the stock color getters in this class, for example
		/// SetToolStripItemBackColor(item, GetWhiteColor()).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemBackColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.ToolStripItem)target).BackColor = value;
		}
		
		/// <summary>
		/// The value is cast to Font, so a non-Font object throws InvalidCastException, while null
		/// passes the cast and is assigned as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemFont(object target,object value)
		{
			
			((System.Windows.Forms.ToolStripItem)target).Font = (System.Drawing.Font)value;
		}
		
		/// <summary>
		/// Returns the stock Color.White for callers that pass colors into the Color-typed setters
		/// here; the other color getters work the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetWhiteColor()
		{
			
			return System.Drawing.Color.White;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemForeColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.ToolStripItem)target).ForeColor = value;
		}
		
		
		/// <summary>
		/// Returns whatever swtoolbar.Properties.Resources.SqJLERDLfVG returns, typed only as
		/// object, so the caller must cast it to the type its setter expects; nothing is checked
		/// here. The four getters that follow differ only in which resource member they call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetToolbarResource1()
		{
			
			return swtoolbar.Properties.Resources.SqJLERDLfVG();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetToolbarResource2()
		{
			
			return swtoolbar.Properties.Resources.PjSLE8G3u8Q();
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetToolbarResource3()
		{
			
			return swtoolbar.Properties.Resources.ppsLEjUCx5t();
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetToolbarResource4()
		{
			
			return swtoolbar.Properties.Resources.QDYLEiVB7Wq();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetToolbarResource5()
		{
			
			return swtoolbar.Properties.Resources.lKoLRzg8cOx();
		}
		
		/// <summary>
		/// The value is stored with no cast, so any object, including null, is accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemTag(object target,object value)
		{
			
			((System.Windows.Forms.ToolStripItem)target).Tag = value;
		}
		
		/// <summary>
		/// Same effect as SetControlDock, but the cast demands a SplitContainer, so passing any
		/// other control throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetSplitContainerDock(object target,System.Windows.Forms.DockStyle value)
		{
			
			((System.Windows.Forms.SplitContainer)target).Dock = value;
		}
		
		/// <summary>
		/// Returns the control's own child collection, not a copy, as object; pass it to
		/// AddControlToCollection to attach children.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetChildControls(object target)
		{
			
			return ((System.Windows.Forms.Control)target).Controls;
		}
		
		/// <summary>
		/// Target must be a Control.ControlCollection, such as the result of GetChildControls; a
		/// ToolStripItemCollection from GetDropDownItems fails the cast. Adding a control that
		/// already has a parent moves it to this one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddControlToCollection(object target,object value)
		{
			
			((System.Windows.Forms.Control.ControlCollection)target).Add((System.Windows.Forms.Control)value);
		}
		
		/// <summary>
		/// Windows Forms throws ArgumentException when Color.Transparent is set on a control that
		/// does not support a transparent back color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlBackColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.Control)target).BackColor = value;
		}
		
		/// <summary>
		/// The distance is in pixels from the left or top edge, depending on Orientation; with a
		/// vertical splitter, 200 gives Panel1 a width of 200. Values outside the range allowed by
		/// the panel minimum sizes and the container size throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetSplitterDistance(object target,int value)
		{
			
			((System.Windows.Forms.SplitContainer)target).SplitterDistance = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTreeViewBorderStyle(object target,System.Windows.Forms.BorderStyle value)
		{
			
			((System.Windows.Forms.TreeView)target).BorderStyle = value;
		}
		
		/// <summary>
		/// Null removes the right-click menu from the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlContextMenuStrip(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)value;
		}
		
		/// <summary>
		/// Works for any Control, including a SplitContainer; with Fill the control takes the
		/// client area left over after docked siblings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlDock(object target,System.Windows.Forms.DockStyle value)
		{
			
			((System.Windows.Forms.Control)target).Dock = value;
		}
		
		/// <summary>
		/// Default image index, into the list set by SetTreeViewImageList, for nodes that don't set
		/// their own; values below -1 throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTreeViewImageIndex(object target,int value)
		{
			
			((System.Windows.Forms.TreeView)target).ImageIndex = value;
		}
		
		/// <summary>
		/// Index setters resolve against this list, so with no list set, image indices show
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTreeViewImageList(object target,object value)
		{
			
			((System.Windows.Forms.TreeView)target).ImageList = (System.Windows.Forms.ImageList)value;
		}
		
		/// <summary>
		/// The height must be between 1 and short.MaxValue; other values throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTreeViewItemHeight(object target,int value)
		{
			
			((System.Windows.Forms.TreeView)target).ItemHeight = value;
		}
		
		/// <summary>
		/// Image for the selected node only: with ImageIndex 0 and SelectedImageIndex 1, a node
		/// shows image 0 until it is selected, then image 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTreeViewSelectedImageIndex(object target,int value)
		{
			
			((System.Windows.Forms.TreeView)target).SelectedImageIndex = value;
		}
		
		/// <summary>
		/// The value is cast to the event's delegate type, so a null value subscribes nothing. Each
		/// call adds one more subscription, and calling twice with the same handler makes it run
		/// twice per event; this holds for every Add…Handler helper here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddTreeViewAfterLabelEditHandler(object target,object value)
		{
			
			((System.Windows.Forms.TreeView)target).AfterLabelEdit += (System.Windows.Forms.NodeLabelEditEventHandler)value;
		}
		
		/// <summary>
		/// Raised once a node's children have been shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddTreeViewAfterExpandHandler(object target,object value)
		{
			
			((System.Windows.Forms.TreeView)target).AfterExpand += (System.Windows.Forms.TreeViewEventHandler)value;
		}
		
		/// <summary>
		/// Raised after the selected node changes, by mouse, keyboard or code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddTreeViewAfterSelectHandler(object target,object value)
		{
			
			((System.Windows.Forms.TreeView)target).AfterSelect += (System.Windows.Forms.TreeViewEventHandler)value;
		}
		
		/// <summary>
		/// Declared on Control, so any control can be the target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddControlMouseDownHandler(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).MouseDown += (System.Windows.Forms.MouseEventHandler)value;
		}
		
		
		/// <summary>
		/// Returns a ToolStripItemCollection, not a ControlCollection, so it cannot be passed to
		/// AddControlToCollection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetDropDownItems(object target)
		{
			
			return ((System.Windows.Forms.ToolStripDropDownItem)target).DropDownItems;
		}
		/// <summary>
		/// ResourceManager.GetObject returns null when the name is not found. A null name throws
		/// ArgumentNullException, and a non-string value fails the string cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetNamedResource(object target,object value)
		{
			
			return ((System.Resources.ResourceManager)target).GetObject((string)value);
		}
		/// <summary>
		/// Loads every image at once from a streamer, typically the object returned by
		/// GetNamedResource. Key names set afterwards apply by index, so this must run before
		/// SetImageCollectionKeyName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetImageListStream(object target,object value)
		{
			
			((System.Windows.Forms.ImageList)target).ImageStream = (System.Windows.Forms.ImageListStreamer)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetTransparentColor()
		{
			
			return System.Drawing.Color.Transparent;
		}
		
		/// <summary>
		/// Pixels matching this color are drawn as see-through when the list renders its images.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetImageListTransparentColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.ImageList)target).TransparentColor = value;
		}
		
		/// <summary>
		/// Returns the list's live image collection for SetImageCollectionKeyName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetImageListImages(object target)
		{
			
			return ((System.Windows.Forms.ImageList)target).Images;
		}
		
		/// <summary>
		/// The index must fall within the images already loaded, so the image stream has to be set
		/// first. The key is cast to string, so a non-string throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetImageCollectionKeyName(object target,int index,object key)
		{
			
			((System.Windows.Forms.ImageList.ImageCollection)target).SetKeyName(index, (string)key);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddControlDoubleClickHandler(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).DoubleClick += (System.EventHandler)value;
		}
		
		
		/// <summary>
		/// When true, the grid shows an extra blank row at the bottom for new entries; false
		/// removes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridAllowUserToAddRows(object target,bool value)
		{
			
			((System.Windows.Forms.DataGridView)target).AllowUserToAddRows = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridAllowUserToDeleteRows(object target,bool value)
		{
			
			((System.Windows.Forms.DataGridView)target).AllowUserToDeleteRows = value;
		}
		
		/// <summary>
		/// Lets users drag column headers to reorder columns on screen.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridAllowUserToOrderColumns(object target,bool value)
		{
			
			((System.Windows.Forms.DataGridView)target).AllowUserToOrderColumns = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridAllowUserToResizeRows(object target,bool value)
		{
			
			((System.Windows.Forms.DataGridView)target).AllowUserToResizeRows = value;
		}
		
		/// <summary>
		/// Target is a DataGridViewCellStyle, not the grid; the style takes effect once it is
		/// assigned through one of the grid's style setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStyleBackColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.DataGridViewCellStyle)target).BackColor = value;
		}
		
		
		/// <summary>
		/// Applies to odd-indexed rows: with an AliceBlue alternating style, rows 1 and 3 show it,
		/// while rows 0 and 2 keep the rows default style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridAlternatingRowsCellStyle(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).AlternatingRowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
		}
		
		/// <summary>
		/// Anchoring to opposite edges, such as Left and Right, stretches the control when its
		/// parent is resized.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlAnchor(object target,System.Windows.Forms.AnchorStyles value)
		{
			
			((System.Windows.Forms.Control)target).Anchor = value;
		}
		
		/// <summary>
		/// Fills the part of the grid not covered by cells or headers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridBackgroundColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.DataGridView)target).BackgroundColor = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridBorderStyle(object target,System.Windows.Forms.BorderStyle value)
		{
			
			((System.Windows.Forms.DataGridView)target).BorderStyle = value;
		}
		/// <summary>
		/// Places text within each cell, for example MiddleLeft.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStyleAlignment(object target,System.Windows.Forms.DataGridViewContentAlignment value)
		{
			
			((System.Windows.Forms.DataGridViewCellStyle)target).Alignment = value;
		}
		
		
		/// <summary>
		/// Reads the current system theme color when called, so the result follows the user's
		/// Windows settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetControlSystemColor()
		{
			
			return System.Drawing.SystemColors.Control;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStyleFont(object target,object value)
		{
			
			((System.Windows.Forms.DataGridViewCellStyle)target).Font = (System.Drawing.Font)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetWindowTextColor()
		{
			
			return System.Drawing.SystemColors.WindowText;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStyleForeColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.DataGridViewCellStyle)target).ForeColor = value;
		}
		
		/// <summary>
		/// Padding adds space between the cell border and its content.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStylePadding(object target,System.Windows.Forms.Padding value)
		{
			
			((System.Windows.Forms.DataGridViewCellStyle)target).Padding = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetHighlightColor()
		{
			
			return System.Drawing.SystemColors.Highlight;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStyleSelectionBackColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.DataGridViewCellStyle)target).SelectionBackColor = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetHighlightTextColor()
		{
			
			return System.Drawing.SystemColors.HighlightText;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStyleSelectionForeColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.DataGridViewCellStyle)target).SelectionForeColor = value;
		}
		
		/// <summary>
		/// NotSet lets the style inherit wrapping from a more general style; True wraps long text
		/// onto several lines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStyleWrapMode(object target,System.Windows.Forms.DataGridViewTriState value)
		{
			
			((System.Windows.Forms.DataGridViewCellStyle)target).WrapMode = value;
		}
		
		/// <summary>
		/// Style for header cells only; it is separate from the cell styles set by the other grid
		/// style setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridColumnHeadersCellStyle(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).ColumnHeadersDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
		}
		/// <summary>
		/// Values below 4 or above 32768 throw. With an AutoSize height mode the grid sizes the
		/// headers itself, so a fixed height applies under EnableResizing or DisableResizing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridColumnHeadersHeight(object target,int value)
		{
			
			((System.Windows.Forms.DataGridView)target).ColumnHeadersHeight = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridColumnHeadersHeightSizeMode(object target,System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value)
		{
			
			((System.Windows.Forms.DataGridView)target).ColumnHeadersHeightSizeMode = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetDefaultCursor()
		{
			
			return System.Windows.Forms.Cursors.Default;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlCursor(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).Cursor = (System.Windows.Forms.Cursor)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetWindowColor()
		{
			
			return System.Drawing.SystemColors.Window;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetControlTextColor()
		{
			
			return System.Drawing.SystemColors.ControlText;
		}
		
		/// <summary>
		/// Base style for cells; the rows and alternating-rows styles layer on top of it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridDefaultCellStyle(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
		}
		
		/// <summary>
		/// Chooses what starts cell editing, such as a keystroke, F2 or code only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridEditMode(object target,System.Windows.Forms.DataGridViewEditMode value)
		{
			
			((System.Windows.Forms.DataGridView)target).EditMode = value;
		}
		
		/// <summary>
		/// Builds an opaque color with alpha 255; each component must be 0 to 255 or Color.FromArgb
		/// throws ArgumentException. For example, (255, 0, 0) gives red with A = 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color CreateColorFromArgb(int red,int green,int blue)
		{
			
			return System.Drawing.Color.FromArgb(red, green, blue);
		}
		
		/// <summary>
		/// Color of the lines drawn between cells.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.DataGridView)target).GridColor = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlMargin(object target,System.Windows.Forms.Padding value)
		{
			
			((System.Windows.Forms.Control)target).Margin = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridMultiSelect(object target,bool value)
		{
			
			((System.Windows.Forms.DataGridView)target).MultiSelect = value;
		}
		
		/// <summary>
		/// When true, cells cannot be edited whatever EditMode says.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridReadOnly(object target,bool value)
		{
			
			((System.Windows.Forms.DataGridView)target).ReadOnly = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridRowHeadersBorderStyle(object target,System.Windows.Forms.DataGridViewHeaderBorderStyle value)
		{
			
			((System.Windows.Forms.DataGridView)target).RowHeadersBorderStyle = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridRowHeadersVisible(object target,bool value)
		{
			
			((System.Windows.Forms.DataGridView)target).RowHeadersVisible = value;
		}
		
		/// <summary>
		/// Values below 4 or above 32768 throw ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridRowHeadersWidth(object target,int value)
		{
			
			((System.Windows.Forms.DataGridView)target).RowHeadersWidth = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetAliceBlueColor()
		{
			
			return System.Drawing.Color.AliceBlue;
		}
		
		/// <summary>
		/// Applies to every row; the alternating-rows style overrides it on odd-indexed rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridRowsDefaultCellStyle(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).RowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
		}
		
		
		/// <summary>
		/// Returns the grid's row template; set its height with SetGridRowHeight so rows created
		/// from it later get that height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetGridRowTemplate(object target)
		{
			
			return ((System.Windows.Forms.DataGridView)target).RowTemplate;
		}
		
		/// <summary>
		/// Target is a DataGridViewRow, such as the row template; a height below the row's
		/// MinimumHeight throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridRowHeight(object target,int value)
		{
			
			((System.Windows.Forms.DataGridViewRow)target).Height = value;
		}
		
		/// <summary>
		/// Chooses which scroll bars the grid shows when its content overflows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetGridScrollBars(object target,System.Windows.Forms.ScrollBars value)
		{
			
			((System.Windows.Forms.DataGridView)target).ScrollBars = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddGridCellClickHandler(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).CellClick += (System.Windows.Forms.DataGridViewCellEventHandler)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddGridCellEnterHandler(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).CellEnter += (System.Windows.Forms.DataGridViewCellEventHandler)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddGridCellMouseEnterHandler(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).CellMouseEnter += (System.Windows.Forms.DataGridViewCellEventHandler)value;
		}
		
		/// <summary>
		/// Pairs with the mouse-enter helper, so a hover effect can be turned off when the pointer
		/// leaves a cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddGridCellMouseLeaveHandler(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).CellMouseLeave += (System.Windows.Forms.DataGridViewCellEventHandler)value;
		}
		
		/// <summary>
		/// Raised after a cell value is committed, both from user edits and from code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddGridCellValueChangedHandler(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).CellValueChanged += (System.Windows.Forms.DataGridViewCellEventHandler)value;
		}
		
		/// <summary>
		/// With no DataError handler the grid shows its own error dialog; a handler subscribed here
		/// takes over that reporting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddGridDataErrorHandler(object target,object value)
		{
			
			((System.Windows.Forms.DataGridView)target).DataError += (System.Windows.Forms.DataGridViewDataErrorEventHandler)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlAutoSize(object target,bool value)
		{
			
			((System.Windows.Forms.Control)target).AutoSize = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetBlueColor()
		{
			
			return System.Drawing.Color.Blue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlForeColor(object target,System.Drawing.Color value)
		{
			
			((System.Windows.Forms.Control)target).ForeColor = value;
		}
		
		/// <summary>
		/// Unlike DoubleClick, the handler gets MouseEventArgs with the button and position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddControlMouseDoubleClickHandler(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).MouseDoubleClick += (System.Windows.Forms.MouseEventHandler)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetHandCursor()
		{
			
			return System.Windows.Forms.Cursors.Hand;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetPictureBoxSizeMode(object target,System.Windows.Forms.PictureBoxSizeMode value)
		{
			
			((System.Windows.Forms.PictureBox)target).SizeMode = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetPictureBoxTabIndex(object target,int value)
		{
			
			((System.Windows.Forms.PictureBox)target).TabIndex = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetPictureBoxTabStop(object target,bool value)
		{
			
			((System.Windows.Forms.PictureBox)target).TabStop = value;
		}
		
		/// <summary>
		/// Raised only when an image is loaded asynchronously.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddPictureBoxLoadCompletedHandler(object target,object value)
		{
			
			((System.Windows.Forms.PictureBox)target).LoadCompleted += (System.ComponentModel.AsyncCompletedEventHandler)value;
		}
		
		/// <summary>
		/// Fires on any change to the outer size; the client-size helper below fires when the inner
		/// area changes, which also covers borders or scroll bars appearing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddControlSizeChangedHandler(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).SizeChanged += (System.EventHandler)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddControlClickHandler(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).Click += (System.EventHandler)value;
		}
		
		/// <summary>
		/// When true, the control shows scroll bars once its children extend past its visible area.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetScrollableAutoScroll(object target,bool value)
		{
			
			((System.Windows.Forms.ScrollableControl)target).AutoScroll = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetPanelBorderStyle(object target,System.Windows.Forms.BorderStyle value)
		{
			
			((System.Windows.Forms.Panel)target).BorderStyle = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddControlClientSizeChangedHandler(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).ClientSizeChanged += (System.EventHandler)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlFont(object target,object value)
		{
			
			((System.Windows.Forms.Control)target).Font = (System.Drawing.Font)value;
		}
		
		/// <summary>
		/// Must be true for the list's format settings to be applied to item text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetListControlFormattingEnabled(object target,bool value)
		{
			
			((System.Windows.Forms.ListControl)target).FormattingEnabled = value;
		}
		
		/// <summary>
		/// Values below 1 throw ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboBoxItemHeight(object target,int value)
		{
			
			((System.Windows.Forms.ComboBox)target).ItemHeight = value;
		}
		
		/// <summary>
		/// Hidden controls keep their place in the parent's child collection and can be shown again
		/// later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlVisible(object target,bool value)
		{
			
			((System.Windows.Forms.Control)target).Visible = value;
		}
	}
}
