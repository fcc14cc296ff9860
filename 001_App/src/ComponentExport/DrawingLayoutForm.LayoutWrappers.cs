/*
 * Holds static one-line helpers for this form's partial class. Each takes a Windows Forms control,
 * component or collection typed as object, casts it to the concrete type, and then sets one
 * property, subscribes one handler, adds items, or returns a collection or an embedded resource.
 * The target always comes first and the value second, so layout code can build the form through
 * plain static calls without typed locals. Every helper is marked NoInlining, so the JIT keeps it
 * as a separate call instead of folding it into the caller. A mismatched argument throws
 * InvalidCastException at the cast, and a null target throws NullReferenceException when its
 * member is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ComponentExport
{
	internal partial class DrawingLayoutForm : Form
	{
		/// <summary>
		/// A null d survives the reference cast and clears the menu, but any non-null object that
		/// is not a ContextMenuStrip throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContextMenuStrip(object c, object d) { ((Control)c).ContextMenuStrip = (ContextMenuStrip)d; }
		/// <summary>
		/// Casting to the ListControl base lets one helper serve both ListBox and ComboBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object c, bool d) { ((ListControl)c).FormattingEnabled = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemHeight(object c, int d) { ((ListBox)c).ItemHeight = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionMode(object c, SelectionMode d) { ((ListBox)c).SelectionMode = d; }
		/// <summary>
		/// Uses += rather than assignment, so calling this twice with the same delegate makes the
		/// handler run twice per event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachDragDrop(object c, object d) { ((Control)c).DragDrop += (DragEventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachDragEnter(object c, object d) { ((Control)c).DragEnter += (DragEventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachKeyDown(object c, object d) { ((Control)c).KeyDown += (KeyEventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachMouseDoubleClick(object c, object d) { ((Control)c).MouseDoubleClick += (MouseEventHandler)d; }
		/// <summary>
		/// Returns the strip's live item collection, not a copy, which is the form
		/// AddToolStripItems expects as its first argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object c) { return ((ToolStrip)c).Items; }
		/// <summary>
		/// d must be a ToolStripItem[] at runtime, because array casts check the actual element
		/// type. An object[] holding tool strip items still throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object c, object d) { ((ToolStripItemCollection)c).AddRange((ToolStripItem[])d); }
		/// <summary>
		/// Returns the resource untyped. The caller passes it to SetItemImage or SetButtonImage,
		/// where the cast to Image happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon1() { return global::swtoolbar.Properties.Resources.I7DbW2mFm3Y(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemImage(object c, object d) { ((ToolStripItem)c).Image = (Image)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemName(object c, object d) { ((ToolStripItem)c).Name = (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object c, Size d) { ((ToolStripItem)c).Size = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemText(object c, object d) { ((ToolStripItem)c).Text = (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachItemClick(object c, object d) { ((ToolStripItem)c).Click += (EventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon2() { return global::swtoolbar.Properties.Resources.o53bW6PnlBv(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon3() { return global::swtoolbar.Properties.Resources.zGobWBJbqBX(); }
		/// <summary>
		/// ReportProgress on the worker throws InvalidOperationException unless this is true before
		/// it is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerReportsProgress(object c, bool d) { ((BackgroundWorker)c).WorkerReportsProgress = d; }
		/// <summary>
		/// CancelAsync likewise throws unless cancellation support is switched on first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerSupportsCancellation(object c, bool d) { ((BackgroundWorker)c).WorkerSupportsCancellation = d; }
		/// <summary>
		/// DoWork runs on a thread-pool thread, so its handler must not touch controls directly.
		/// ProgressChanged and RunWorkerCompleted are raised through the synchronization context
		/// captured by RunWorkerAsync, which means the UI thread when the worker is started from
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachWorkerDoWork(object c, object d) { ((BackgroundWorker)c).DoWork += (DoWorkEventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachWorkerProgressChanged(object c, object d) { ((BackgroundWorker)c).ProgressChanged += (ProgressChangedEventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachWorkerRunWorkerCompleted(object c, object d) { ((BackgroundWorker)c).RunWorkerCompleted += (RunWorkerCompletedEventHandler)d; }
		/// <summary>
		/// Pairs with AddControl, which expects the collection returned here rather than the parent
		/// control itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c) { return ((Control)c).Controls; }
		/// <summary>
		/// Adding makes the collection's owner the control's Parent, and a control already inside
		/// another collection is moved out of it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object d) { ((Control.ControlCollection)c).Add((Control)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object c, DockStyle d) { ((Control)c).Dock = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemSize(object c, Size d) { ((TabControl)c).ItemSize = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object c, Padding d) { ((Control)c).Margin = d; }
		/// <summary>
		/// TabControl.Padding is a Point, not a Padding. X is the horizontal space and Y the
		/// vertical space around each tab's text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPadding(object c, Point d) { ((TabControl)c).Padding = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabIndex(object c, int d) { ((TabControl)c).SelectedIndex = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object c, Point d) { ((TabPage)c).Location = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageIndex(object c, int d) { ((TabPage)c).TabIndex = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object c, bool d) { ((TabPage)c).UseVisualStyleBackColor = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d) { ((Control)c).AutoSize = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon4() { return global::swtoolbar.Properties.Resources.DVrbfb30ccp(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object c, object d) { ((ButtonBase)c).Image = (Image)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextImageRelation(object c, TextImageRelation d) { ((ButtonBase)c).TextImageRelation = d; }
		/// <summary>
		/// Takes the ComboBox.ObjectCollection (the Items property), not the ComboBox. As with
		/// AddToolStripItems, d must be an actual object[].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboBoxItems(object c, object d) { ((ComboBox.ObjectCollection)c).AddRange((object[])d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor() { return Color.Blue; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object c, Color d) { ((Control)c).ForeColor = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachCheckedChanged(object c, object d) { ((CheckBox)c).CheckedChanged += (EventHandler)d; }
		/// <summary>
		/// With AutoCheck on, checking a radio button unchecks the other radio buttons in the same
		/// container, so the last one set to true wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object c, bool d) { ((RadioButton)c).Checked = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object c, bool d) { ((RadioButton)c).TabStop = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextAlign(object c, ContentAlignment d) { ((ButtonBase)c).TextAlign = d; }
		/// <summary>
		/// Setting CheckState also updates Checked. Both Checked and Indeterminate read as Checked
		/// == true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object c, CheckState d) { ((CheckBox)c).CheckState = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachMouseClick(object c, object d) { ((Control)c).MouseClick += (MouseEventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object c, object d) { ((Control)c).Font = (Font)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTabStop(object c, bool d) { ((Label)c).TabStop = d; }
		/// <summary>
		/// Does the same thing as SetControlTag; both store d unchanged in the control's Tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object c, object d) { ((Control)c).Tag = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachLinkClicked(object c, object d) { ((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)d; }
		/// <summary>
		/// Builds an opaque color, with alpha fixed at 255, from red, green and blue in that order.
		/// For example, (255, 255, 255) gives white by value. Any component outside 0 to 255 throws
		/// ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetColorFromArgb(int c, int d, int e) { return Color.FromArgb(c, d, e); }
		/// <summary>
		/// TextBoxBase and Panel each declare their own BorderStyle property with no shared base
		/// member, so SetPanelBorderStyle exists separately for panels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object c, BorderStyle d) { ((TextBoxBase)c).BorderStyle = d; }
		/// <summary>
		/// The argument order is tool tip component, then the control to attach to, then the text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTip2(object c, object d, object e) { ((ToolTip)c).SetToolTip((Control)d, (string)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelBorderStyle(object c, BorderStyle d) { ((Panel)c).BorderStyle = d; }
		/// <summary>
		/// NumericUpDown rounds the displayed value to this many places; it does not change the
		/// stored Value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDecimalPlaces(object c, int d) { ((NumericUpDown)c).DecimalPlaces = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIncrement(object c, decimal d) { ((NumericUpDown)c).Increment = d; }
		/// <summary>
		/// Setting Maximum below Minimum moves Minimum down to match, and a current Value above the
		/// new Maximum is clamped. Set Maximum before Value to avoid losing a larger value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximum(object c, decimal d) { ((NumericUpDown)c).Maximum = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachValueChanged(object c, object d) { ((NumericUpDown)c).ValueChanged += (EventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object c, Padding d) { ((Control)c).Padding = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor() { return Color.White; }
		/// <summary>
		/// A button with a result other than None closes a modally shown form and returns that
		/// result from ShowDialog when clicked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object c, DialogResult d) { ((Button)c).DialogResult = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGrayColor() { return Color.Gray; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object c, bool d) { ((TextBoxBase)c).Multiline = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachRadioCheckedChanged(object c, object d) { ((RadioButton)c).CheckedChanged += (EventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBackColor(object c, Color d) { ((ToolStrip)c).BackColor = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGripMargin(object c, Padding d) { ((ToolStrip)c).GripMargin = d; }
		/// <summary>
		/// Attaches to the item's MouseEnter, not a control's, since ToolStripItem is not a
		/// Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachMouseEnter(object c, object d) { ((ToolStripItem)c).MouseEnter += (EventHandler)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon5() { return global::swtoolbar.Properties.Resources.Xj2bUBtdECE(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon6() { return global::swtoolbar.Properties.Resources.mpJbUzHcHCx(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon7() { return global::swtoolbar.Properties.Resources.cihbUc9SlmD(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon8() { return global::swtoolbar.Properties.Resources.iUybUy6lUie(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon9() { return global::swtoolbar.Properties.Resources.CQ9bUDOPVLm(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoToolTip(object c, bool d) { ((ToolStripItem)c).AutoToolTip = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon10() { return global::swtoolbar.Properties.Resources.oFMbUlT3iAg(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemPadding(object c, Padding d) { ((ToolStripItem)c).Padding = d; }
		/// <summary>
		/// The shown tip depends on AutoToolTip as set through SetAutoToolTip, so the order of the
		/// two calls matters only for what the item displays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipText(object c, object d) { ((ToolStripItem)c).ToolTipText = (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon11() { return global::swtoolbar.Properties.Resources.vx5bUK0m7kJ(); }
		/// <summary>
		/// Reads a Resources property directly, unlike most icon helpers, which call a Resources
		/// method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon12() { return global::swtoolbar.Properties.Resources.slddrw; }
		/// <summary>
		/// Targets ToolStripMenuItem, which has its own CheckState separate from
		/// CheckBox.CheckState.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMenuCheckState(object c, CheckState d) { ((ToolStripMenuItem)c).CheckState = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon13() { return global::swtoolbar.Properties.Resources.TGJbWclG8dE(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemTag(object c, object d) { ((ToolStripItem)c).Tag = d; }
		/// <summary>
		/// GetObject returns null when no resource has the given name, so callers that cast the
		/// result to Image get null rather than an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue(object c, object d) { return ((System.Resources.ResourceManager)c).GetObject((string)d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQRCodeImage() { return global::swtoolbar.Properties.Resources.QRCode; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarIcon14() { return global::swtoolbar.Properties.Resources.mPIbWN6k6eR(); }
		/// <summary>
		/// With AutoScaleMode.Font, these design-time dimensions are compared with the current
		/// font's size. Designed at 6x13 and run where the font measures 8x16, child widths scale
		/// by 8/6 (about 1.33) and heights by 16/13 (about 1.23) when layout resumes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF d) { ((ContainerControl)c).AutoScaleDimensions = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode d) { ((ContainerControl)c).AutoScaleMode = d; }
		/// <summary>
		/// ClientSize excludes the title bar and borders, so the outer window ends up larger than
		/// d.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, Size d) { ((Form)c).ClientSize = d; }
		/// <summary>
		/// Identical to GetControls. Both return the live Controls collection of any Control,
		/// including the form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object c) { return ((Control)c).Controls; }
		/// <summary>
		/// With KeyPreview on, the form sees key events before the focused control, so a form-level
		/// KeyDown handler fires even when a child has focus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object c, bool d) { ((Form)c).KeyPreview = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName2(object c, object d) { ((Control)c).Name = (string)d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object c, bool d) { ((Form)c).ShowIcon = d; }
		/// <summary>
		/// StartPosition is read only when the form is first shown, so it must be set before Show
		/// or ShowDialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, FormStartPosition d) { ((Form)c).StartPosition = d; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTag(object c, object d) { ((Control)c).Tag = d; }
		/// <summary>
		/// A FormClosing handler can set e.Cancel to keep the form open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachFormClosing(object c, object d) { ((Form)c).FormClosing += (FormClosingEventHandler)d; }
		/// <summary>
		/// Load is raised once, before the form is first displayed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachLoad(object c, object d) { ((Form)c).Load += (EventHandler)d; }
		/// <summary>
		/// Each ResumeLayout balances one SuspendLayout on the same control, and layout stays
		/// deferred until the count returns to zero. With false, no pending layout runs, so a later
		/// PerformControlLayout call is needed to apply it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d) { ((Control)c).ResumeLayout(d); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c) { ((Control)c).PerformLayout(); }
		/// <summary>
		/// Only components implementing ISupportInitialize pass the cast. Property values set since
		/// BeginInit are applied and validated together here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndComponentInit(object c) { ((System.ComponentModel.ISupportInitialize)c).EndInit(); }
		/// <summary>
		/// Same operation as ResumeControlLayout, usually called last on the form itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeAllLayout(object c, bool d) { ((Control)c).ResumeLayout(d); }
		/// <summary>
		/// Calls the static initializer of another class. It takes no arguments and returns
		/// nothing, so any effect happens inside Initialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunBootstrap() {
			global::Bootstrap2.StaticInitializer.Initialize();
		}
	}
}
