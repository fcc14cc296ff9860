/*
 * Gives MainForm a flat set of static one-step wrappers. Each takes its target as object, casts it
 * to the concrete Windows Forms, COM or resource type, and then does one of four things: writes a
 * property, subscribes an event, returns a value, or forwards a call. Callers can therefore keep
 * controls and documents typed as object and pass them straight in. No wrapper stores anything, so
 * the members share no state and can run in any order, except where the framework itself pairs
 * calls. A wrong runtime type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException on member access.
 */
using System;
using System.Windows.Forms;

namespace App.Forms2 {
    internal partial class MainForm : Form {
        /// <summary>
        /// Every wrapper carries NoInlining, so the JIT keeps each one as its own call and it
        /// appears as a separate frame in stack traces. A cell style is a reference type, so
        /// setting Alignment changes the instance the caller holds, such as a grid's
        /// DefaultCellStyle, and every cell that inherits from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object style, System.Windows.Forms.DataGridViewContentAlignment alignment) {
            (((DataGridViewCellStyle)(style))).Alignment = alignment;
        }

        /// <summary>
        /// Forwards to ActiveDocHost.SolidWorksDocumentHelper.GetOrCacheActiveDocument and hands
        /// the result back as object. Callers must cast it to the document interface they need, as
        /// SaveDocument does for its own argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHelperInstance() {
            return ActiveDocHost.SolidWorksDocumentHelper.GetOrCacheActiveDocument();
        }

        /// <summary>
        /// Works on any DataGridViewRow, including the one GetGridRowTemplate returns. For example,
        /// SetRowHeight(GetGridRowTemplate(grid), 30) makes rows added afterwards 30 pixels tall
        /// but leaves existing rows unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int height) {
            (((DataGridViewRow)(row))).Height = height;
        }

        /// <summary>
        /// Forwards to ActivateActiveDocument on the same helper class GetHelperInstance uses, and
        /// returns its result unchanged as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSecondaryHelper() {
            return ActiveDocHost.SolidWorksDocumentHelper.ActivateActiveDocument();
        }

        /// <summary>
        /// Passes the document straight to
        /// ActiveDocumentAccess.SolidWorksDocumentHelper.TrackOpenDocument. That is a different
        /// helper class from the one GetHelperInstance and GetSecondaryHelper call, and nothing
        /// here ties the two together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseHelper(object document) {
            ActiveDocumentAccess.SolidWorksDocumentHelper.TrackOpenDocument(document);
        }

        /// <summary>
        /// EditMode decides how a cell starts editing. EditOnEnter starts as soon as a cell gets
        /// focus, while EditProgrammatically leaves it to code calling BeginEdit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridEditMode(object grid, System.Windows.Forms.DataGridViewEditMode mode) {
            (((DataGridView)(grid))).EditMode = mode;
        }

        /// <summary>
        /// Modifiers holds only the modifier flags. For Ctrl+Shift+S it is Keys.Control |
        /// Keys.Shift with the S key code stripped out, so compare it only against modifier values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyModifiers(object args) {
            return (((KeyEventArgs)(args))).Modifiers;
        }

        /// <summary>
        /// KeyData combines the key code and the modifiers. For Ctrl+S it equals Keys.S |
        /// Keys.Control, so a plain comparison with Keys.S fails; use GetKeyModifiers when only the
        /// modifiers matter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyData(object args) {
            return (((KeyEventArgs)(args))).KeyData;
        }



        /// <summary>
        /// The argument must be a ToolStripDropDown or a subclass such as ContextMenuStrip. A
        /// ToolStripDropDownItem such as a menu item fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDropDownVisible(object dropDown, System.Boolean visible) {
            (((ToolStripDropDown)(dropDown))).Visible = visible;
        }

        /// <summary>
        /// Convert.ToInt32 maps null to 0 and rounds fractional values to the nearest even integer:
        /// 2.5 gives 2 and 3.5 gives 4. It parses numeric strings such as "12" and throws
        /// FormatException for non-numeric text or OverflowException beyond the Int32 range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 ToInt(object value) {
            return System.Convert.ToInt32(value);
        }


        /// <summary>
        /// Passes option through unchanged to
        /// SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentPath and returns whatever it
        /// yields as object. The meaning of the flag is decided there, not here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveWithOption(object document, System.Boolean option) {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentPath(document, option);
        }

        /// <summary>
        /// Hands lines straight to ShellHelpers.ProcessLauncher.JoinLines and discards any result.
        /// The object is neither inspected nor cast here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FinalizeSession(object lines) {
            ShellHelpers.ProcessLauncher.JoinLines(lines);
        }

        /// <summary>
        /// Does not check index itself, so out-of-range values behave however GetFormByIndex
        /// handles them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetByIndex(System.Int32 index) {
            return AppHelpers.ShellHelper.GetFormByIndex(index);
        }

        /// <summary>
        /// The cast to the SolidWorks IModelDoc2 interface is a COM interface query. An object that
        /// does not implement it throws InvalidCastException before Save is reached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveDocument(object document) {
            (((SolidWorks.Interop.sldworks.IModelDoc2)(document))).Save();
        }

        /// <summary>
        /// Form.Dispose(bool) is protected, and this wrapper can reach it only because it is a
        /// member of MainForm. The cast also limits it to MainForm instances. By the dispose
        /// convention, true also releases managed resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormDisposing(object form, System.Boolean disposing) {
            (((MainForm)(form))).Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout only defers layout and nests by count. Each call must be matched by a
        /// ResumeLayout on the same control before the pending layout runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PauseLayout(object control) {
            (((Control)(control))).SuspendLayout();
        }

        /// <summary>
        /// Returns the left SplitterPanel, or the top one when the container is split horizontally.
        /// Controls go into the panel's own collection through GetControlCollection and
        /// AddControlToCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstPanel(object splitContainer) {
            return (((SplitContainer)(splitContainer))).Panel1;
        }

        /// <summary>
        /// Returns the right or bottom counterpart of GetFirstPanel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSecondPanel(object splitContainer) {
            return (((SplitContainer)(splitContainer))).Panel2;
        }

        /// <summary>
        /// BeginInit holds back initialization on a component such as a DataGridView until a
        /// matching EndInit. Property writes made in between can then be applied together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object component) {
            ((System.ComponentModel.ISupportInitialize)(component)).BeginInit();
        }

        /// <summary>
        /// Makes the same call as PauseLayout and uses the same suspension count. A control
        /// suspended through either wrapper needs one ResumeLayout per call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control) {
            (((Control)(control))).SuspendLayout();
        }

        /// <summary>
        /// A null Font makes the control fall back to its parent's font. Children that never set
        /// their own Font pick up the new value too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font) {
            (((Control)(control))).Font = ((System.Drawing.Font)(font));
        }

        /// <summary>
        /// The returned collection is live, so items added through AddToolStripItems appear on the
        /// strip at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip) {
            return (((ToolStrip)(toolStrip))).Items;
        }

        /// <summary>
        /// Array covariance lets a ToolStripMenuItem[] or another derived-item array pass the
        /// ToolStripItem[] cast. Items are appended in array order after any existing ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object newItems) {
            (((ToolStripItemCollection)(items))).AddRange(((ToolStripItem[])(newItems)));
        }

        /// <summary>
        /// Location is relative to the parent's client area. Layout overrides it while the control
        /// is docked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, System.Drawing.Point location) {
            (((Control)(control))).Location = location;
        }

        /// <summary>
        /// The name must already be a string: an integer 5 throws InvalidCastException rather than
        /// becoming "5". Lookups by key in a ControlCollection search this Name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name) {
            (((Control)(control))).Name = ((System.String)(name));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, System.Windows.Forms.Padding padding) {
            (((Control)(control))).Padding = padding;
        }

        /// <summary>
        /// With AutoSize on (see SetControlAutoSize) the preferred size wins over this value, and a
        /// docked control loses the docked dimension to its parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, System.Drawing.Size size) {
            (((Control)(control))).Size = size;
        }

        /// <summary>
        /// TabIndex must be zero or greater, and a negative value throws
        /// ArgumentOutOfRangeException. Tab order runs among siblings in ascending value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, System.Int32 tabIndex) {
            (((Control)(control))).TabIndex = tabIndex;
        }


        /// <summary>
        /// The resource getters here return object so their results can be passed in, where they
        /// are cast to Image. A resource that is not an image fails that cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object item, object image) {
            (((ToolStripItem)(item))).Image = ((System.Drawing.Image)(image));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object name) {
            (((ToolStripItem)(item))).Name = ((System.String)(name));
        }

        /// <summary>
        /// The size only sticks while the item's AutoSize is false. With AutoSize true the strip
        /// recomputes it from the text and image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, System.Drawing.Size size) {
            (((ToolStripItem)(item))).Size = size;
        }

        /// <summary>
        /// Calls a method on swtoolbar.Properties.Resources and returns the value untyped, ready
        /// for SetToolStripItemImage. GetToolbarIcon03, 06, 12 and 19 follow the same pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon02() {
            return swtoolbar.Properties.Resources.QDYLEiVB7Wq();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon03() {
            return swtoolbar.Properties.Resources.mPLLEKQHM39();
        }

        /// <summary>
        /// Unlike the neighbouring getters, this one reads slddrw as a property instead of calling
        /// a method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon04() {
            return swtoolbar.Properties.Resources.slddrw;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon06() {
            return swtoolbar.Properties.Resources.eGbLESkKxCx();
        }



        /// <summary>
        /// Returns the named colour unchanged, for passing to colour setters such as
        /// SetControlBackColor. GetRedColor does the same for red.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor() {
            return System.Drawing.Color.Blue;
        }


        /// <summary>
        /// The tip appears only when the owning ToolStrip has ShowItemToolTips enabled. As with the
        /// name setters, the text must already be a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTooltip(object item, object toolTipText) {
            (((ToolStripItem)(item))).ToolTipText = ((System.String)(toolTipText));
        }

        /// <summary>
        /// Each call adds one more subscription, so passing the same handler twice makes it run
        /// twice per selection change. The handler must be an EventHandler instance; a delegate of
        /// another type with the same signature fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboSelectionHandler(object comboBox, object handler) {
            (((ToolStripComboBox)(comboBox))).SelectedIndexChanged += ((System.EventHandler)(handler));
        }

        /// <summary>
        /// Items set to Right are laid out from the far end of a horizontal strip instead of after
        /// the left-aligned items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAlignment(object item, System.Windows.Forms.ToolStripItemAlignment alignment) {
            (((ToolStripItem)(item))).Alignment = alignment;
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon12() {
            return swtoolbar.Properties.Resources.zGbLcCT3KHB();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetRedColor() {
            return System.Drawing.Color.Red;
        }



        /// <summary>
        /// FlatStyle changes only how the combo box is drawn; items and selection are untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboFlatStyle(object comboBox, System.Windows.Forms.FlatStyle flatStyle) {
            (((ToolStripComboBox)(comboBox))).FlatStyle = flatStyle;
        }




        /// <summary>
        /// KeyDown on the host item reports keys pressed in the hosted control. Like the other Add
        /// wrappers, repeated calls stack subscriptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHostKeyDownHandler(object host, object handler) {
            (((ToolStripControlHost)(host))).KeyDown += ((System.Windows.Forms.KeyEventHandler)(handler));
        }


        /// <summary>
        /// Fill makes the container take all the space its edge-docked siblings leave. Docking is
        /// laid out from the last control in the parent's collection to the first, so a Fill
        /// control should sit at index 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerDock(object splitContainer, System.Windows.Forms.DockStyle dock) {
            (((SplitContainer)(splitContainer))).Dock = dock;
        }

        /// <summary>
        /// Returns the live child collection for AddControlToCollection. GetFormControls returns
        /// the same thing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control) {
            return (((Control)(control))).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it here and removes it from the old
        /// collection. It is appended last, which affects docking order as noted at
        /// SetSplitContainerDock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object controls, object control) {
            (((System.Windows.Forms.Control.ControlCollection)(controls))).Add(((Control)(control)));
        }

        /// <summary>
        /// The distance is in pixels from the left edge, or from the top for a horizontal split. It
        /// must leave room for both panels' minimum sizes or the setter rejects it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object splitContainer, System.Int32 distance) {
            (((SplitContainer)(splitContainer))).SplitterDistance = distance;
        }

        /// <summary>
        /// Children that do not set their own BackColor show this colour as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, System.Drawing.Color color) {
            (((Control)(control))).BackColor = color;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeViewBorderStyle(object treeView, BorderStyle borderStyle) {
            (((TreeView)(treeView))).BorderStyle = borderStyle;
        }

        /// <summary>
        /// Passing null detaches the current menu. The same ContextMenuStrip can be assigned to
        /// several controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlContextMenu(object control, object menu) {
            (((Control)(control))).ContextMenuStrip = ((ContextMenuStrip)(menu));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, System.Windows.Forms.DockStyle dock) {
            (((Control)(control))).Dock = dock;
        }

        /// <summary>
        /// ItemHeight must be at least 1 and below Int16.MaxValue, or the setter throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeItemHeight(object treeView, System.Int32 itemHeight) {
            (((TreeView)(treeView))).ItemHeight = itemHeight;
        }

        /// <summary>
        /// AfterCheck fires after a node's Checked state changes. A handler that sets Checked on
        /// other nodes raises AfterCheck again for each of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTreeAfterCheckHandler(object treeView, object handler) {
            (((TreeView)(treeView))).AfterCheck += ((System.Windows.Forms.TreeViewEventHandler)(handler));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlSizeChangedHandler(object control, object handler) {
            (((Control)(control))).SizeChanged += ((System.EventHandler)(handler));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlDoubleClickHandler(object control, object handler) {
            (((Control)(control))).MouseDoubleClick += ((System.Windows.Forms.MouseEventHandler)(handler));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlMouseDownHandler(object control, object handler) {
            (((Control)(control))).MouseDown += ((System.Windows.Forms.MouseEventHandler)(handler));
        }

        /// <summary>
        /// DropDownOpening is raised before the drop-down shows, so a handler can still change its
        /// items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDropDownOpeningHandler(object item, object handler) {
            (((ToolStripDropDownItem)(item))).DropDownOpening += ((System.EventHandler)(handler));
        }

        /// <summary>
        /// The cast fits both ComboBox.Items and ToolStripComboBox.Items. Array covariance lets a
        /// string[] through, but an int[] fails the object[] cast because value-type arrays are not
        /// covariant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object newItems) {
            (((ComboBox.ObjectCollection)(items))).AddRange(((object[])(newItems)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object panel, System.Windows.Forms.BorderStyle borderStyle) {
            (((Panel)(panel))).BorderStyle = borderStyle;
        }

        /// <summary>
        /// While this is true the grid shows a blank new row at the bottom, and that row counts in
        /// Rows.Count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowAddRows(object grid, System.Boolean allow) {
            (((DataGridView)(grid))).AllowUserToAddRows = allow;
        }

        /// <summary>
        /// Dragging a column changes its DisplayIndex, not its Index, so code that addresses
        /// columns by Index keeps working.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowColumnReorder(object grid, System.Boolean allow) {
            (((DataGridView)(grid))).AllowUserToOrderColumns = allow;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object grid, System.Drawing.Color color) {
            (((DataGridView)(grid))).BackgroundColor = color;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object grid, System.Windows.Forms.BorderStyle borderStyle) {
            (((DataGridView)(grid))).BorderStyle = borderStyle;
        }

        /// <summary>
        /// This height holds only while the mode set through SetGridColumnHeadersHeightSizeMode is
        /// not AutoSize. Under AutoSize the grid computes the height itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeaderHeight(object grid, System.Int32 height) {
            (((DataGridView)(grid))).ColumnHeadersHeight = height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeightSizeMode(object grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode mode) {
            (((DataGridView)(grid))).ColumnHeadersHeightSizeMode = mode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeaderWidth(object grid, System.Int32 width) {
            (((DataGridView)(grid))).RowHeadersWidth = width;
        }

        /// <summary>
        /// The template is the grid's own object, not a copy. Changes made to it, for example
        /// through SetRowHeight, apply to rows added afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowTemplate(object grid) {
            return (((DataGridView)(grid))).RowTemplate;
        }

        /// <summary>
        /// The event is also raised for header cells, with RowIndex or ColumnIndex set to -1, so
        /// handlers must check the indexes before reading Rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridCellMouseClickHandler(object grid, object handler) {
            (((DataGridView)(grid))).CellMouseClick += ((System.Windows.Forms.DataGridViewCellMouseEventHandler)(handler));
        }

        /// <summary>
        /// For check box cells this fires only once the edit is committed, usually when the cell is
        /// left, not on the click itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridCellValueChangedHandler(object grid, object handler) {
            (((DataGridView)(grid))).CellValueChanged += ((System.Windows.Forms.DataGridViewCellEventHandler)(handler));
        }

        /// <summary>
        /// Once any DataError handler is attached, the grid stops showing its default error dialog
        /// for formatting and parsing failures.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridDataErrorHandler(object grid, object handler) {
            (((DataGridView)(grid))).DataError += ((System.Windows.Forms.DataGridViewDataErrorEventHandler)(handler));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlKeyUpHandler(object control, object handler) {
            (((Control)(control))).KeyUp += ((System.Windows.Forms.KeyEventHandler)(handler));
        }

        /// <summary>
        /// Checked reads true for both CheckState.Checked and CheckState.Indeterminate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMenuItemCheckState(object menuItem, System.Windows.Forms.CheckState checkState) {
            (((ToolStripMenuItem)(menuItem))).CheckState = checkState;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon19() {
            return swtoolbar.Properties.Resources.TXLLRXdCRdE();
        }


        /// <summary>
        /// When true, the control sizes itself to its content, and values set through
        /// SetControlSize may be overridden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, System.Boolean autoSize) {
            (((Control)(control))).AutoSize = autoSize;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, System.Boolean visible) {
            (((Control)(control))).Visible = visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListColorDepth(object imageList, System.Windows.Forms.ColorDepth colorDepth) {
            (((ImageList)(imageList))).ColorDepth = colorDepth;
        }

        /// <summary>
        /// Each side must be between 1 and 256 pixels, or ImageList throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListSize(object imageList, System.Drawing.Size size) {
            (((ImageList)(imageList))).ImageSize = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor() {
            return System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Pixels matching this colour are drawn transparent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListTransparentColor(object imageList, System.Drawing.Color color) {
            (((ImageList)(imageList))).TransparentColor = color;
        }




        /// <summary>
        /// AutoScaleDimensions records the dimensions the layout was designed at. With
        /// AutoScaleMode.Font, a design value of 6 by 13 against a runtime font measuring 7 by 15
        /// scales widths by 7/6 and heights by 15/13.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScaleDimensions(object container, System.Drawing.SizeF dimensions) {
            (((ContainerControl)(container))).AutoScaleDimensions = dimensions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScaleMode(object container, System.Windows.Forms.AutoScaleMode mode) {
            (((ContainerControl)(container))).AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the outer form ends up larger than the
        /// size given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, System.Drawing.Size size) {
            (((Form)(form))).ClientSize = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control) {
            return (((Control)(control))).Controls;
        }

        /// <summary>
        /// Makes the same assignment as SetControlName and accepts any control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name) {
            (((Control)(control))).Name = ((System.String)(name));
        }

        /// <summary>
        /// A handler can set Cancel on the FormClosingEventArgs to keep the form open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler) {
            (((Form)(form))).FormClosing += ((System.Windows.Forms.FormClosingEventHandler)(handler));
        }
    }
}
