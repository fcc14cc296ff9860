/*
 * Most members are static, non-inlined methods that each perform one Windows Forms operation on a
 * target passed as object. Each casts the target to the concrete control, component, dialog or
 * event-args type, then sets a property, reads one, attaches a handler or calls a method. A target
 * of the wrong runtime type throws InvalidCastException at the cast, before anything changes. The
 * suspend/resume and begin/end pairs only have effect when callers run them in matching order
 * around the setters. A few members hand off to helpers outside Windows Forms: resource lookups, a
 * path store read and written through KY_LastSelPath, a path comparison and two flag calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace App.Windows
{
	internal partial class DrawingExportForm : Form
	{
		/// <summary>
		/// Returns the constant true. NoInlining keeps this as a real call at each call site, so
		/// the JIT cannot fold it into a literal there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		/// <summary>
		/// Counterpart of AlwaysTrue: a non-inlined call that always yields false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			// The token argument is not read. GetTypeHandle(5) and GetTypeHandle(0) both return
			// the handle of DrawingExportForm.
			return typeof(DrawingExportForm).TypeHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type ToType(RuntimeTypeHandle handle)
		{
			// Turns a handle back into its Type. Passed the result of GetTypeHandle, this yields
			// typeof(DrawingExportForm).
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Layout stays suspended until each suspend call has a matching ResumeLayout, here through
		/// ResumeLayoutWith or ResumeDeferredLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayout2(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// The cast needs the component to implement ISupportInitialize. Each call should be closed
		/// by EndInitialize after its properties are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		/// <summary>
		/// Same operation as SuspendLayout2, and it needs the same balancing resume call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutDeferred(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Drag events are only raised on a control whose AllowDrop is true. This must be set for
		/// handlers added through AddDragEnterHandler and AddDragDropHandler to fire.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		/// <summary>
		/// Casting to ListControl accepts both ListBox and ComboBox targets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object control, bool value)
		{
			((ListControl)control).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemHeight(object control, int value)
		{
			((ListBox)control).ItemHeight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, System.Drawing.Point value)
		{
			((Control)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BoxInt(int value)
		{
			// Passes the integer to ResourceLookup.GetString and returns the result as object.
			// SetName, SetText and the other string setters cast it back with (string), so it must
			// be a string or null when used there.
			return global::Resources.ResourceLookup.GetString(value);
		}

		/// <summary>
		/// A null value sets a null name. A non-string value throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionMode(object control, SelectionMode value)
		{
			((ListBox)control).SelectionMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize2(object control, System.Drawing.Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		/// <summary>
		/// The handler must already be a DragEventHandler. Because += subscribes again on every
		/// call, calling this twice makes the handler run twice per drop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragDropHandler(object control, object handler)
		{
			((Control)control).DragDrop += (DragEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragEnterHandler(object control, object handler)
		{
			((Control)control).DragEnter += (DragEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyDownHandler(object control, object handler)
		{
			((Control)control).KeyDown += (KeyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color MakeColor(int red, int green, int blue)
		{
			// Alpha is fixed at 255, so MakeColor(255, 0, 0) is opaque red. Any component outside
			// 0 to 255 makes FromArgb throw ArgumentException.
			return System.Drawing.Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, System.Drawing.Color value)
		{
			((Control)control).BackColor = value;
		}

		/// <summary>
		/// ButtonBase covers Button, CheckBox and RadioButton, so one wrapper serves all three.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object control, FlatStyle value)
		{
			((ButtonBase)control).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object control, System.Drawing.ContentAlignment value)
		{
			((ButtonBase)control).ImageAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object control, bool value)
		{
			((ButtonBase)control).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		/// <summary>
		/// Without this flag, BackgroundWorker.ReportProgress throws InvalidOperationException, and
		/// handlers added by AddProgressChangedHandler never run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerReportsProgress(object worker, bool value)
		{
			((System.ComponentModel.BackgroundWorker)worker).WorkerReportsProgress = value;
		}

		/// <summary>
		/// Without this flag, CancelAsync throws InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerSupportsCancellation(object worker, bool value)
		{
			((System.ComponentModel.BackgroundWorker)worker).WorkerSupportsCancellation = value;
		}

		/// <summary>
		/// DoWork runs on a thread-pool thread, so its handler must not touch controls directly.
		/// Completion and progress events are raised back on the thread that started the worker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDoWorkHandler(object worker, object handler)
		{
			((System.ComponentModel.BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRunWorkerCompletedHandler(object worker, object handler)
		{
			((System.ComponentModel.BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddProgressChangedHandler(object worker, object handler)
		{
			((System.ComponentModel.BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
		}

		/// <summary>
		/// TextBoxBase accepts TextBox and RichTextBox targets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object control, BorderStyle value)
		{
			((TextBoxBase)control).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object value)
		{
			((Control)control).Font = (System.Drawing.Font)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object control, bool value)
		{
			((TextBoxBase)control).Multiline = value;
		}

		/// <summary>
		/// Scroll bars on a TextBox only appear when Multiline is true, so SetMultiline should also
		/// be applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBars(object control, ScrollBars value)
		{
			((TextBox)control).ScrollBars = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGripMargin(object toolStrip, Padding value)
		{
			((ToolStrip)toolStrip).GripMargin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object toolStrip)
		{
			// Returned as object so it can be passed straight to AddToolStripItems.
			return ((ToolStrip)toolStrip).Items;
		}

		/// <summary>
		/// The range must be a ToolStripItem[]. An array of another element type fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object items, object range)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoToolTip(object item, bool value)
		{
			((ToolStripItem)item).AutoToolTip = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object resources, object name)
		{
			// ResourceManager.GetObject returns null for a name it does not find. SetImage and
			// SetIcon then assign null without failing the cast.
			return ((System.Resources.ResourceManager)resources).GetObject((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImage(object item, object value)
		{
			((ToolStripItem)item).Image = (System.Drawing.Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemName(object item, object value)
		{
			((ToolStripItem)item).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object item, System.Drawing.Size value)
		{
			((ToolStripItem)item).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemText(object item, object value)
		{
			((ToolStripItem)item).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipText(object item, object value)
		{
			((ToolStripItem)item).ToolTipText = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimaryResource()
		{
			// Returns whatever GetPrimaryImage yields. SetImage casts it to Image.
			return swtoolbar.Properties.Resources.GetPrimaryImage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondaryResource()
		{
			return swtoolbar.Properties.Resources.GetSecondaryImage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetBlueColor()
		{
			// Color.Blue is fully opaque, unlike nothing else here: it matches MakeColor(0, 0,
			// 255).
			return System.Drawing.Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, System.Drawing.Color value)
		{
			((Control)control).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			// Returned as object for AddChildControl. GetFormControls returns the same collection
			// for the same control.
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Adding a child that already has a parent moves it to this collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddChildControl(object controls, object child)
		{
			((Control.ControlCollection)controls).Add((Control)child);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemSize(object tabControl, System.Drawing.Size value)
		{
			((TabControl)tabControl).ItemSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabIndex(object tabControl, int value)
		{
			((TabControl)tabControl).SelectedIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object tabPage, System.Drawing.Point value)
		{
			((TabPage)tabPage).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object control, Padding value)
		{
			((Control)control).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageTabIndex(object tabPage, int value)
		{
			((TabPage)tabPage).TabIndex = value;
		}

		/// <summary>
		/// With AutoCheck on, checking one RadioButton unchecks its siblings in the same container,
		/// so the order of SetChecked calls decides which one stays checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		/// <summary>
		/// Value must stay between Minimum and Maximum, so set Maximum and Minimum before SetValue.
		/// With the default Maximum of 100, SetValue(250) throws ArgumentOutOfRangeException, but
		/// it succeeds after SetMaximum(500).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximum(object upDown, decimal value)
		{
			((NumericUpDown)upDown).Maximum = value;
		}

		/// <summary>
		/// If the new Minimum is above the current Maximum, NumericUpDown raises Maximum to match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimum(object upDown, decimal value)
		{
			((NumericUpDown)upDown).Minimum = value;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException for a value outside the current Minimum..Maximum
		/// range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetValue(object upDown, decimal value)
		{
			((NumericUpDown)upDown).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		/// <summary>
		/// The range must be an object[], which is appended after any existing items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object items, object range)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])range);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSizeMode(object pictureBox, PictureBoxSizeMode value)
		{
			((PictureBox)pictureBox).SizeMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureTabIndex(object pictureBox, int value)
		{
			((PictureBox)pictureBox).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureTabStop(object pictureBox, bool value)
		{
			((PictureBox)pictureBox).TabStop = value;
		}

		/// <summary>
		/// Auto-scaling compares these dimensions with the current ones, so set them together with
		/// SetAutoScaleMode before layout resumes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, System.Drawing.Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIcon(object form, object value)
		{
			((Form)form).Icon = (System.Drawing.Icon)value;
		}

		/// <summary>
		/// With KeyPreview true, the form receives key events before the focused control. A KeyDown
		/// handler on the form then sees keys typed into any child.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object form, bool value)
		{
			((Form)form).KeyPreview = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}

		/// <summary>
		/// Tag takes any object as is, so this is the only setter here with no cast on the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object control, object value)
		{
			((Control)control).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		/// <summary>
		/// Passing false, then calling PerformControlLayout, defers the layout pass until all
		/// children are resumed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutWith(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// Closes a BeginInitialize call on the same component.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		/// <summary>
		/// Same operation as ResumeLayoutWith, used to balance SuspendLayoutDeferred.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeDeferredLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ForceControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object control)
		{
			// FindForm returns null when the control is not placed on a form.
			return ((Control)control).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabledFlag(object target, bool value)
		{
			// Passes target and value to nbTNVEEGNCa unchanged.
			CoreUtilities.ControlEnabler.nbTNVEEGNCa(target, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetEnabledFlag()
		{
			// Returns HostStatus.CheckProvider.IsFlagSet() as is.
			return HostStatus.CheckProvider.IsFlagSet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemVisible(object item, bool value)
		{
			((ToolStripItem)item).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSamePath(object first, object second)
		{
			// Both arguments go to AreEquivalent untouched, with no cast here.
			return ArgumentFactory.PathProvider.AreEquivalent(first, second);
		}

		/// <summary>
		/// When true, GetSelectedFileNames returns every selection, while GetSelectedFileName
		/// returns only the first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiselect(object dialog, bool value)
		{
			((OpenFileDialog)dialog).Multiselect = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object dialog, object value)
		{
			((FileDialog)dialog).Title = (string)value;
		}

		/// <summary>
		/// The filter must be description|pattern pairs, such as "Text|*.txt". An odd number of
		/// parts makes the setter throw ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogFilter(object dialog, object value)
		{
			((FileDialog)dialog).Filter = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastSelectedPath()
		{
			// Read as object. SetInitialDirectory casts it to string, so it must hold a string or
			// null by then.
			return ArgumentFactory.PathProvider.KY_LastSelPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInitialDirectory(object dialog, object value)
		{
			((FileDialog)dialog).InitialDirectory = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogResult(object dialog)
		{
			// Blocks until the dialog closes. FileNames and FileName only hold the user's choice
			// when the result is DialogResult.OK.
			return ((CommonDialog)dialog).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileNames(object dialog)
		{
			return ((FileDialog)dialog).FileNames;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastIndexOf(object text, char value)
		{
			// Returns -1 when the character is absent. For "C:\a\b.txt" and '\\', it gives 4.
			return ((string)text).LastIndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFromIndex(object text, int startIndex)
		{
			// Keeps the characters before startIndex: RemoveFromIndex("C:\a\b.txt", 4) gives
			// "C:\a". A -1 from FindLastIndexOf makes Remove throw ArgumentOutOfRangeException.
			return ((string)text).Remove(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastSelectedPath(object path)
		{
			// Stores the path for later reads through GetLastSelectedPath.
			ArgumentFactory.PathProvider.KY_LastSelPath = path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object args)
		{
			// KeyCode omits modifier keys, so Ctrl+S still reports Keys.S.
			return ((KeyEventArgs)args).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDragData(object args)
		{
			return ((DragEventArgs)args).Data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDataPresent(object data, object format, bool autoConvert)
		{
			// With autoConvert true, data that can be converted to the requested format also
			// counts as present.
			return ((IDataObject)data).GetDataPresent((string)format, autoConvert);
		}

		/// <summary>
		/// Leaving Effect at None in a DragEnter handler refuses the drop, and DragDrop is then not
		/// raised.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDragEffect(object args, DragDropEffects value)
		{
			((DragEventArgs)args).Effect = value;
		}
	}
}
