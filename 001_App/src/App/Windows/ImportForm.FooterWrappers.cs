/*
 * Static helpers on the import form that each take their target as object, cast it to one concrete
 * Windows Forms, component-model, drawing or SolidWorks interop type, and then set one property,
 * read one value, add to a collection or subscribe one event handler. Because targets and most
 * values arrive as object, type checking happens only at the cast inside each helper, so a
 * mismatched argument fails there with InvalidCastException rather than at compile time. No helper
 * keeps state of its own. Some return an object meant to feed another: GetComboItems returns the
 * collection that ClearComboItems, AddComboItem and AddComboItemsRange cast back, and
 * GetToolStripItems or GetDropDownItems return what AddToolStripItems expects. Every helper is
 * marked NoInlining, so each keeps its own stack frame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using System.Management;
using System.Security;

using Microsoft.Office.Interop.Excel;
using Path = System.IO.Path;

using Excel = Microsoft.Office.Interop.Excel;

using System.Management.Instrumentation;

namespace App.Windows
{
    internal partial class ImportForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Casts c to the SolidWorks page-setup interface and stores d as the left footer text; a
		/// null d passes through the string cast as null, while a non-string d throws
		/// InvalidCastException before the interop call is made.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLeftFooter(object c, object d)
		{
			((SolidWorks.Interop.sldworks.IPageSetup)c).LeftFooter = (string)d;
		}
		/// <summary>
		/// Same pattern as the left-footer helper, for the right footer section; d must be a string
		/// or null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRightFooter(object c, object d)
		{
			((SolidWorks.Interop.sldworks.IPageSetup)c).RightFooter = (string)d;
		}
		/// <summary>
		/// Same pattern again, for the centre footer section.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCenterFooter(object c, object d)
		{
			((SolidWorks.Interop.sldworks.IPageSetup)c).CenterFooter = (string)d;
		}
		/// <summary>
		/// Returns the footer text format as a plain object, so a caller must cast it back to the
		/// type the interop property exposes before using it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFooterTextFormat(object c)
		{
			return ((SolidWorks.Interop.sldworks.IPageSetup)c).FooterTextFormat;
		}
		/// <summary>
		/// Returns the font held by a FontDialog as object, so it can go straight into GetFontSize
		/// or SetCellStyleFont, which both cast it back to Font.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDialogFont(object c)
		{
			return ((System.Windows.Forms.FontDialog)c).Font;
		}
		/// <summary>
		/// Font.Size is measured in the font's own Unit, so a font built in pixels reports pixels
		/// here, not points.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float GetFontSize(object c)
		{
			return ((System.Drawing.Font)c).Size;
		}
		/// <summary>
		/// string.Concat on objects turns null into an empty string and calls ToString on the rest,
		/// so ("Page ", 2, null) yields "Page 2"; the string comes back typed as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThreeValues(object c, object d, object e)
		{
			return string.Concat(c, d, e);
		}
		/// <summary>
		/// Sets the folder the browser dialog starts on; d must be a string or null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectedFolderPath(object c, object d)
		{
			((System.Windows.Forms.FolderBrowserDialog)c).SelectedPath = (string)d;
		}
		/// <summary>
		/// Sets the text the folder dialog shows above its tree; d must be a string or null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFolderDialogDescription(object c, object d)
		{
			((System.Windows.Forms.FolderBrowserDialog)c).Description = (string)d;
		}
		/// <summary>
		/// Returns SelectedPath as object, so callers cast it back to string; it holds whatever
		/// SetSelectedFolderPath stored until the dialog changes it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedFolderPath(object c)
		{
			return ((System.Windows.Forms.FolderBrowserDialog)c).SelectedPath;
		}
		/// <summary>
		/// Returns the combo box's ObjectCollection; that is the exact type the clear and add
		/// helpers below cast their first argument to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object c)
		{
			return ((System.Windows.Forms.ComboBox)c).Items;
		}
		/// <summary>
		/// Takes the collection, not the combo box, so it must be given the result of
		/// GetComboItems.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearComboItems(object c)
		{
			((System.Windows.Forms.ComboBox.ObjectCollection)c).Clear();
		}
		/// <summary>
		/// Add returns the index the item ends up at; on a sorted combo box that is its sorted
		/// position rather than the previous count, and a null item throws ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddComboItem(object c, object d)
		{
			return ((System.Windows.Forms.ComboBox.ObjectCollection)c).Add(d);
		}
		/// <summary>
		/// Calls the protected Dispose(bool) overload, reachable only because this helper sits
		/// inside ImportForm; passing true also releases managed components, passing false releases
		/// only unmanaged resources.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReleaseForm(object c, bool d)
		{
			((ImportForm)c).Dispose(d);
		}
		/// <summary>
		/// SuspendLayout nests: each call raises a counter that ResumeLayout lowers, and layout
		/// runs again only once that counter returns to zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object c)
		{
			((System.Windows.Forms.Control)c).SuspendLayout();
		}
		/// <summary>
		/// BeginInit puts the component into initialization mode until its matching EndInit; a
		/// target that does not implement ISupportInitialize fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object c)
		{
			((System.ComponentModel.ISupportInitialize)c).BeginInit();
		}
		/// <summary>
		/// Performs the same SuspendLayout call as SuspendControlLayout, so using both on one
		/// control needs two ResumeLayout calls before layout resumes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PauseLayoutUpdates(object c)
		{
			((System.Windows.Forms.Control)c).SuspendLayout();
		}
		/// <summary>
		/// AllowDrop must be true on the control for the DragEnter and DragDrop handlers attached
		/// below to be raised at all.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object c, bool d)
		{
			((System.Windows.Forms.Control)c).AllowDrop = d;
		}
		/// <summary>
		/// Anchor flags combine; for example Top | Left | Right keeps both side distances fixed, so
		/// the control widens when its parent does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAnchorStyle(object c, System.Windows.Forms.AnchorStyles d)
		{
			((System.Windows.Forms.Control)c).Anchor = d;
		}
		/// <summary>
		/// Casts to ListControl, so both list boxes and combo boxes are accepted here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object c, bool d)
		{
			((System.Windows.Forms.ListControl)c).FormattingEnabled = d;
		}
		/// <summary>
		/// ListBox rejects item heights above 255 with ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetListItemHeight(object c, int d)
		{
			((System.Windows.Forms.ListBox)c).ItemHeight = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object c, System.Drawing.Point d)
		{
			((System.Windows.Forms.Control)c).Location = d;
		}
		/// <summary>
		/// d becomes the control's Name, the key under which a Controls collection can find it; it
		/// must be a string or null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((System.Windows.Forms.Control)c).Name = (string)d;
		}
		/// <summary>
		/// MultiExtended allows Shift and Ctrl range selection, One allows a single item, and None
		/// disables selection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetListSelectionMode(object c, System.Windows.Forms.SelectionMode d)
		{
			((System.Windows.Forms.ListBox)c).SelectionMode = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object c, System.Drawing.Size d)
		{
			((System.Windows.Forms.Control)c).Size = d;
		}
		/// <summary>
		/// Lower TabIndex values receive keyboard focus first among controls that share the same
		/// parent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object c, int d)
		{
			((System.Windows.Forms.Control)c).TabIndex = d;
		}
		/// <summary>
		/// += appends the delegate, so attaching the same handler twice makes it run twice for each
		/// drop.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachDragDropHandler(object c, object d)
		{
			((System.Windows.Forms.Control)c).DragDrop += (System.Windows.Forms.DragEventHandler)d;
		}
		/// <summary>
		/// DragEnter is raised only when AllowDrop is true on the target control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachDragEnterHandler(object c, object d)
		{
			((System.Windows.Forms.Control)c).DragEnter += (System.Windows.Forms.DragEventHandler)d;
		}
		/// <summary>
		/// Each call adds one more KeyDown subscription; repeated calls stack up in the same way as
		/// the drag handlers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachKeyDownHandler(object c, object d)
		{
			((System.Windows.Forms.Control)c).KeyDown += (System.Windows.Forms.KeyEventHandler)d;
		}
		/// <summary>
		/// The three-argument FromArgb builds an opaque colour with alpha 255; each component must
		/// lie in 0 to 255, so (240, 240, 240) gives a light grey while 256 throws
		/// ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color CreateColorFromRgb(int c, int d, int e)
		{
			return System.Drawing.Color.FromArgb(c, d, e);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.Control)c).BackColor = d;
		}
		/// <summary>
		/// Casts to ButtonBase, so buttons, check boxes and radio buttons all pass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonFlatStyle(object c, System.Windows.Forms.FlatStyle d)
		{
			((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
		}
		/// <summary>
		/// Positions the button's Image within its bounds, independently of the text alignment.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonImageAlign(object c, System.Drawing.ContentAlignment d)
		{
			((System.Windows.Forms.ButtonBase)c).ImageAlign = d;
		}
		/// <summary>
		/// When true, the visual style paints the background, so a colour set through
		/// SetControlBackColor may not show.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonVisualStyleBackColor(object c, bool d)
		{
			((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachClickHandler(object c, object d)
		{
			((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
		}
		/// <summary>
		/// BackgroundWorker.ReportProgress throws InvalidOperationException unless this flag is
		/// true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWorkerReportsProgress(object c, bool d)
		{
			((System.ComponentModel.BackgroundWorker)c).WorkerReportsProgress = d;
		}
		/// <summary>
		/// CancelAsync throws InvalidOperationException unless cancellation support is switched on
		/// here first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWorkerSupportsCancellation(object c, bool d)
		{
			((System.ComponentModel.BackgroundWorker)c).WorkerSupportsCancellation = d;
		}
		/// <summary>
		/// DoWork runs on a thread-pool thread, so the attached handler must not touch form
		/// controls directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachWorkerDoWorkHandler(object c, object d)
		{
			((System.ComponentModel.BackgroundWorker)c).DoWork += (System.ComponentModel.DoWorkEventHandler)d;
		}
		/// <summary>
		/// RunWorkerCompleted is raised through the synchronization context captured by
		/// RunWorkerAsync, which is the UI thread when the worker is started from the form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachWorkerCompletedHandler(object c, object d)
		{
			((System.ComponentModel.BackgroundWorker)c).RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)d;
		}
		/// <summary>
		/// ProgressChanged is marshalled the same way as completion, so its handler may update
		/// controls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachWorkerProgressHandler(object c, object d)
		{
			((System.ComponentModel.BackgroundWorker)c).ProgressChanged += (System.ComponentModel.ProgressChangedEventHandler)d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripGripMargin(object c, System.Windows.Forms.Padding d)
		{
			((System.Windows.Forms.ToolStrip)c).GripMargin = d;
		}
		/// <summary>
		/// Returns the strip's ToolStripItemCollection, the type AddToolStripItems casts its first
		/// argument to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object c)
		{
			return ((System.Windows.Forms.ToolStrip)c).Items;
		}
		/// <summary>
		/// AddRange appends the items in array order; d must be a ToolStripItem array, or the cast
		/// throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object c, object d)
		{
			((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])d);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemAutoToolTip(object c, bool d)
		{
			((System.Windows.Forms.ToolStripItem)c).AutoToolTip = d;
		}
		/// <summary>
		/// A drop-down's items form a ToolStripItemCollection as well, so AddToolStripItems fills
		/// menus the same way it fills the top-level strip.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object c)
		{
			return ((System.Windows.Forms.ToolStripDropDownItem)c).DropDownItems;
		}
		/// <summary>
		/// Returns one member of the swtoolbar resources class unchanged; SetToolStripItemImage and
		/// SetButtonImage cast such values to Image, so the member has to hold an image when passed
		/// there.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceOne()
		{
			return swtoolbar.Properties.Resources.YEGJ1d8cd7y();
		}
		/// <summary>
		/// Assigning null clears the item's image; any other non-Image value throws at the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImage(object c, object d)
		{
			((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemName(object c, object d)
		{
			((System.Windows.Forms.ToolStripItem)c).Name = (string)d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemSize(object c, System.Drawing.Size d)
		{
			((System.Windows.Forms.ToolStripItem)c).Size = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object c, object d)
		{
			((System.Windows.Forms.ToolStripItem)c).Text = (string)d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemToolTipText(object c, object d)
		{
			((System.Windows.Forms.ToolStripItem)c).ToolTipText = (string)d;
		}
		/// <summary>
		/// MouseEnter subscriptions stack like the other event helpers, one per call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachToolStripMouseEnterHandler(object c, object d)
		{
			((System.Windows.Forms.ToolStripItem)c).MouseEnter += (System.EventHandler)d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachToolStripClickHandler(object c, object d)
		{
			((System.Windows.Forms.ToolStripItem)c).Click += (System.EventHandler)d;
		}
		/// <summary>
		/// Reads a different member of the same resources class and returns it as object, exactly
		/// like the other numbered getters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceTwo()
		{
			return swtoolbar.Properties.Resources.mcRJkv26JZB();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceThree()
		{
			return swtoolbar.Properties.Resources.aI1J1n4UK8L();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceFour()
		{
			return swtoolbar.Properties.Resources.y2fJ1ZZCFFk();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceFive()
		{
			return swtoolbar.Properties.Resources.bI4J1Lto3VY();
		}
		/// <summary>
		/// ResourceManager.GetObject returns null when no resource with key d exists for the
		/// current UI culture or its fallbacks, so a wrong key surfaces later as a missing value
		/// rather than an exception here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceManagerObject(object c, object d)
		{
			return ((System.Resources.ResourceManager)c).GetObject((string)d);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceSix()
		{
			return swtoolbar.Properties.Resources.HLPJ1tlPpQt();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceSeven()
		{
			return swtoolbar.Properties.Resources.GbJJ1xSQf2Q();
		}
		/// <summary>
		/// With AutoSize on, the control sizes itself to its content, so a Size set through
		/// SetControlSize may be replaced.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object c, bool d)
		{
			((System.Windows.Forms.Control)c).AutoSize = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetBlueColor()
		{
			return System.Drawing.Color.Blue;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlForeColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.Control)c).ForeColor = d;
		}
		/// <summary>
		/// SelectedIndexChanged is raised when code changes the selection too, not only when the
		/// user picks an item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachComboSelectedIndexChangedHandler(object c, object d)
		{
			((System.Windows.Forms.ComboBox)c).SelectedIndexChanged += (System.EventHandler)d;
		}
		/// <summary>
		/// Setting Minimum above the current Maximum also raises Maximum to the same value, so the
		/// order of this call and SetNumericMaximum matters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNumericMinimum(object c, decimal d)
		{
			((System.Windows.Forms.NumericUpDown)c).Minimum = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object c)
		{
			return ((System.Windows.Forms.Control)c).Controls;
		}
		/// <summary>
		/// Adding d makes it a child of the collection's owner; a control that already has a parent
		/// is moved, not copied.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object c, object d)
		{
			((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabItemSize(object c, System.Drawing.Size d)
		{
			((System.Windows.Forms.TabControl)c).ItemSize = d;
		}
		/// <summary>
		/// TabControl.Padding is a Point giving the horizontal and vertical space around each tab's
		/// header text, unlike the Padding struct used by SetControlPadding.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabControlPadding(object c, System.Drawing.Point d)
		{
			((System.Windows.Forms.TabControl)c).Padding = d;
		}
		/// <summary>
		/// Chooses the visible page; the index must be -1 or lower than the number of pages.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabSelectedIndex(object c, int d)
		{
			((System.Windows.Forms.TabControl)c).SelectedIndex = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object c, System.Drawing.Point d)
		{
			((System.Windows.Forms.TabPage)c).Location = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object c, System.Windows.Forms.Padding d)
		{
			((System.Windows.Forms.Control)c).Padding = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabPageTabIndex(object c, int d)
		{
			((System.Windows.Forms.TabPage)c).TabIndex = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabPageVisualStyleBackColor(object c, bool d)
		{
			((System.Windows.Forms.TabPage)c).UseVisualStyleBackColor = d;
		}
		/// <summary>
		/// CheckedChanged also fires when code sets Checked, so a later SetCheckBoxChecked call
		/// runs the attached handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachCheckBoxCheckedChangedHandler(object c, object d)
		{
			((System.Windows.Forms.CheckBox)c).CheckedChanged += (System.EventHandler)d;
		}
		/// <summary>
		/// Setting Maximum below the current Minimum lowers Minimum to match, the mirror case of
		/// SetNumericMinimum.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNumericMaximum(object c, decimal d)
		{
			((System.Windows.Forms.NumericUpDown)c).Maximum = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelTabStop(object c, bool d)
		{
			((System.Windows.Forms.Label)c).TabStop = d;
		}
		/// <summary>
		/// With AutoCheck on, checking one radio button clears the others that share its container.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRadioButtonChecked(object c, bool d)
		{
			((System.Windows.Forms.RadioButton)c).Checked = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRadioButtonTabStop(object c, bool d)
		{
			((System.Windows.Forms.RadioButton)c).TabStop = d;
		}
		/// <summary>
		/// Checked and CheckState stay linked: Checked true maps to CheckState.Checked, and an
		/// Indeterminate state still reads back as Checked true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object c, bool d)
		{
			((System.Windows.Forms.CheckBox)c).Checked = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxCheckState(object c, System.Windows.Forms.CheckState d)
		{
			((System.Windows.Forms.CheckBox)c).CheckState = d;
		}
		/// <summary>
		/// d must be an object array; AddRange appends its elements in order, and a null element
		/// throws ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddComboItemsRange(object c, object d)
		{
			((System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange((object[])d);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AttachRadioButtonCheckedChangedHandler(object c, object d)
		{
			((System.Windows.Forms.RadioButton)c).CheckedChanged += (System.EventHandler)d;
		}
		/// <summary>
		/// Associates text e with control d on tooltip c; passing null or an empty string removes
		/// that control's tooltip.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlToolTipText(object c, object d, object e)
		{
			((System.Windows.Forms.ToolTip)c).SetToolTip((System.Windows.Forms.Control)d, (string)e);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolbarResourceEight()
		{
			return swtoolbar.Properties.Resources.YCBJkhrKQMr();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object c, object d)
		{
			((System.Windows.Forms.ButtonBase)c).Image = (System.Drawing.Image)d;
		}
		/// <summary>
		/// Sets how a button's image and text are placed against each other, for example the image
		/// before the text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonTextImageRelation(object c, System.Windows.Forms.TextImageRelation d)
		{
			((System.Windows.Forms.ButtonBase)c).TextImageRelation = d;
		}
		/// <summary>
		/// Turning this off removes the blank new-row line at the bottom, so Rows.Count then equals
		/// the number of data rows.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridAllowUserToAddRows(object c, bool d)
		{
			((System.Windows.Forms.DataGridView)c).AllowUserToAddRows = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridAllowUserToResizeRows(object c, bool d)
		{
			((System.Windows.Forms.DataGridView)c).AllowUserToResizeRows = d;
		}
		/// <summary>
		/// BackgroundColor fills only the grid area not covered by cells.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridBackgroundColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.DataGridView)c).BackgroundColor = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridBorderStyle(object c, System.Windows.Forms.BorderStyle d)
		{
			((System.Windows.Forms.DataGridView)c).BorderStyle = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridColumnHeadersHeightSizeMode(object c, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode d)
		{
			((System.Windows.Forms.DataGridView)c).ColumnHeadersHeightSizeMode = d;
		}
		/// <summary>
		/// Columns are added in array order; a column already owned by another grid throws
		/// InvalidOperationException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddGridColumnsRange(object c, object d)
		{
			((System.Windows.Forms.DataGridViewColumnCollection)c).AddRange((System.Windows.Forms.DataGridViewColumn[])d);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleAlignment(object c, System.Windows.Forms.DataGridViewContentAlignment d)
		{
			((System.Windows.Forms.DataGridViewCellStyle)c).Alignment = d;
		}
		/// <summary>
		/// SystemColors values follow the current system colour scheme, read at the moment of the
		/// call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetWindowSystemColor()
		{
			return System.Drawing.SystemColors.Window;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleBackColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.DataGridViewCellStyle)c).BackColor = d;
		}
		/// <summary>
		/// A null Font on a cell style means the font is inherited from the enclosing style.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleFont(object c, object d)
		{
			((System.Windows.Forms.DataGridViewCellStyle)c).Font = (System.Drawing.Font)d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetControlTextSystemColor()
		{
			return System.Drawing.SystemColors.ControlText;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleForeColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.DataGridViewCellStyle)c).ForeColor = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStylePadding(object c, System.Windows.Forms.Padding d)
		{
			((System.Windows.Forms.DataGridViewCellStyle)c).Padding = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetHighlightSystemColor()
		{
			return System.Drawing.SystemColors.Highlight;
		}
		/// <summary>
		/// Selection colours apply only while a cell is selected; the ordinary back and fore
		/// colours cover every other state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleSelectionBackColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.DataGridViewCellStyle)c).SelectionBackColor = d;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetHighlightTextSystemColor()
		{
			return System.Drawing.SystemColors.HighlightText;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleSelectionForeColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.DataGridViewCellStyle)c).SelectionForeColor = d;
		}
    }
}
