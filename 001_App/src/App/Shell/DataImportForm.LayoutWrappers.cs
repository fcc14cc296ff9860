/*
 * Static helpers that each do one Windows Forms operation on a target passed as object: set a
 * property, subscribe a handler, read a collection, or run a dialog. Each casts its arguments to
 * the concrete type first, so passing the wrong type throws InvalidCastException, and a null
 * target passes the cast but fails on member access. Building the form means calling them in
 * sequence: set properties, attach handlers, add children to the collections they return, then
 * resume layout. Another group forwards to ArgumentFactory.PathProvider, DebugChecker.AppHolder,
 * HostStatus.CheckProvider and StringTable.ResourceStrings for path memory, comparison, settings
 * and flags; the helpers themselves hold no state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Shell
{
    internal partial class DataImportForm : Form
    {
        internal static void SetControlBackColor(object c, Color d) { ((Control)c).BackColor = d; }
        /// <summary>
        /// ButtonBase is the base of Button, CheckBox and RadioButton, so this one helper serves
        /// all three.
        /// </summary>
        internal static void SetButtonFlatStyle(object c, FlatStyle d) { ((ButtonBase)c).FlatStyle = d; }
        /// <summary>
        /// The lookup is by integer key, and the result comes back as object, so callers cast it
        /// before use, for example through SetControlText.
        /// </summary>
        internal static object GetLocalizedValue(int c) { return StringTable.ResourceStrings.GetValue(c); }
        internal static void SetControlFont(object c, object d) { ((Control)c).Font = (System.Drawing.Font)d; }
        internal static void SetButtonImageAlign(object c, ContentAlignment d) { ((ButtonBase)c).ImageAlign = d; }
        internal static void SetControlLocation(object c, Point d) { ((Control)c).Location = d; }
        internal static void SetControlName(object c, object d) { ((Control)c).Name = (string)d; }
        internal static void SetControlSize(object c, Size d) { ((Control)c).Size = d; }
        internal static void SetControlTabIndex(object c, int d) { ((Control)c).TabIndex = d; }
        internal static void SetControlText(object c, object d) { ((Control)c).Text = (string)d; }
        internal static void SetUseVisualStyleBackColor(object c, bool d) { ((ButtonBase)c).UseVisualStyleBackColor = d; }
        /// <summary>
        /// Subscription uses +=, so calling this twice with the same delegate makes one click run
        /// the handler twice.
        /// </summary>
        internal static void AddClickHandler(object c, object d) { ((Control)c).Click += (EventHandler)d; }
        internal static void SetAllowDrop(object c, bool d) { ((Control)c).AllowDrop = d; }
        /// <summary>
        /// ListControl covers both ListBox and ComboBox, whereas the next two helpers accept only a
        /// ListBox.
        /// </summary>
        internal static void SetFormattingEnabled(object c, bool d) { ((ListControl)c).FormattingEnabled = d; }
        internal static void SetListItemHeight(object c, int d) { ((ListBox)c).ItemHeight = d; }
        internal static void SetListSelectionMode(object c, SelectionMode d) { ((ListBox)c).SelectionMode = d; }
        /// <summary>
        /// DragDrop is raised only when AllowDrop is true and the DragEnter handler has set a
        /// non-None effect through SetDragEffect.
        /// </summary>
        internal static void AddDragDropHandler(object c, object d) { ((Control)c).DragDrop += (DragEventHandler)d; }
        internal static void AddDragEnterHandler(object c, object d) { ((Control)c).DragEnter += (DragEventHandler)d; }
        internal static void AddKeyDownHandler(object c, object d) { ((Control)c).KeyDown += (KeyEventHandler)d; }
        /// <summary>
        /// ProgressChanged is raised only when this flag is true, so it must be set before
        /// ReportProgress is used.
        /// </summary>
        internal static void SetWorkerReportsProgress(object c, bool d) { ((BackgroundWorker)c).WorkerReportsProgress = d; }
        /// <summary>
        /// CancelAsync in CancelWorker throws InvalidOperationException unless this has been set to
        /// true.
        /// </summary>
        internal static void SetWorkerSupportsCancellation(object c, bool d) { ((BackgroundWorker)c).WorkerSupportsCancellation = d; }
        internal static void AddDoWorkHandler(object c, object d) { ((BackgroundWorker)c).DoWork += (DoWorkEventHandler)d; }
        internal static void AddRunWorkerCompletedHandler(object c, object d) { ((BackgroundWorker)c).RunWorkerCompleted += (RunWorkerCompletedEventHandler)d; }
        internal static void AddProgressChangedHandler(object c, object d) { ((BackgroundWorker)c).ProgressChanged += (ProgressChangedEventHandler)d; }
        internal static void SetControlVisible(object c, bool d) { ((Control)c).Visible = d; }
        internal static void SetToolStripGripMargin(object c, Padding d) { ((ToolStrip)c).GripMargin = d; }
        /// <summary>
        /// Returns the ToolStripItemCollection boxed as object, ready to be passed as the first
        /// argument of AddToolStripItems.
        /// </summary>
        internal static object GetToolStripItems(object c) { return ((ToolStrip)c).Items; }
        /// <summary>
        /// The array must really be a ToolStripItem array; a plain object array holding items fails
        /// the cast.
        /// </summary>
        internal static void AddToolStripItems(object c, object d) { ((ToolStripItemCollection)c).AddRange((ToolStripItem[])d); }
        internal static void SetToolStripItemAutoToolTip(object c, bool d) { ((ToolStripItem)c).AutoToolTip = d; }
        internal static object GetDropDownItems(object c) { return ((ToolStripDropDownItem)c).DropDownItems; }
        /// <summary>
        /// This and the other numbered image getters each return one image from
        /// swtoolbar.Properties.Resources.
        /// </summary>
        internal static object GetPrimaryResource() { return swtoolbar.Properties.Resources.GetPrimaryImage(); }
        internal static void SetToolStripItemImage(object c, object d) { ((ToolStripItem)c).Image = (Image)d; }
        internal static void SetToolStripItemName(object c, object d) { ((ToolStripItem)c).Name = (string)d; }
        internal static void SetToolStripItemSize(object c, Size d) { ((ToolStripItem)c).Size = d; }
        internal static void SetToolStripItemText(object c, object d) { ((ToolStripItem)c).Text = (string)d; }
        internal static void SetToolStripItemToolTipText(object c, object d) { ((ToolStripItem)c).ToolTipText = (string)d; }
        internal static void AddToolStripItemClickHandler(object c, object d) { ((ToolStripItem)c).Click += (EventHandler)d; }
        internal static object GetSecondaryResource() { return swtoolbar.Properties.Resources.GetSecondaryImage(); }
        internal static object GetTertiaryResource() { return swtoolbar.Properties.Resources.GetTertiaryImage(); }
        internal static object GetQuaternaryResource() { return swtoolbar.Properties.Resources.GetQuaternaryImage(); }
        /// <summary>
        /// ResourceManager.GetObject returns null when the key is not found, so a misspelt name
        /// gives a null image instead of an error.
        /// </summary>
        internal static object GetResourceObject(object c, object d) { return ((System.Resources.ResourceManager)c).GetObject((string)d); }
        internal static object GetQuinaryResource() { return swtoolbar.Properties.Resources.GetQuinaryImage(); }
        internal static object GetSenaryResource() { return swtoolbar.Properties.Resources.GetSenaryImage(); }
        internal static object GetChildControls(object c) { return ((Control)c).Controls; }
        /// <summary>
        /// Adding a control sets its parent to the owner of the collection, and a control already
        /// held by another collection is moved here.
        /// </summary>
        internal static void AddChildControl(object c, object d) { ((Control.ControlCollection)c).Add((Control)d); }
        internal static void SetControlDock(object c, DockStyle d) { ((Control)c).Dock = d; }
        internal static void SetGroupBoxTabStop(object c, bool d) { ((GroupBox)c).TabStop = d; }
        internal static void SetControlAutoSize(object c, bool d) { ((Control)c).AutoSize = d; }
        internal static void AddRadioCheckedChangedHandler(object c, object d) { ((RadioButton)c).CheckedChanged += (EventHandler)d; }
        /// <summary>
        /// With AutoCheck on, checking one radio button unchecks its siblings in the same
        /// container, and each change raises the CheckedChanged handlers attached through
        /// AddRadioCheckedChangedHandler.
        /// </summary>
        internal static void SetRadioChecked(object c, bool d) { ((RadioButton)c).Checked = d; }
        internal static void SetRadioTabStop(object c, bool d) { ((RadioButton)c).TabStop = d; }
        internal static void SetCheckBoxChecked(object c, bool d) { ((CheckBox)c).Checked = d; }
        /// <summary>
        /// Checked reads true for both Checked and Indeterminate, so this sets a richer state than
        /// SetCheckBoxChecked.
        /// </summary>
        internal static void SetCheckBoxState(object c, CheckState d) { ((CheckBox)c).CheckState = d; }
        internal static object GetComboItems(object c) { return ((ComboBox)c).Items; }
        internal static void AddComboItems(object c, object d) { ((ComboBox.ObjectCollection)c).AddRange((object[])d); }
        internal static void SetControlForeColor(object c, Color d) { ((Control)c).ForeColor = d; }
        internal static Color GetBlueColor() { return Color.Blue; }
        internal static void SetAutoScaleDimensions(object c, SizeF d) { ((ContainerControl)c).AutoScaleDimensions = d; }
        internal static void SetAutoScaleMode(object c, AutoScaleMode d) { ((ContainerControl)c).AutoScaleMode = d; }
        internal static void SetFormClientSize(object c, Size d) { ((Form)c).ClientSize = d; }
        internal static object GetControlCollection(object c) { return ((Control)c).Controls; }
        /// <summary>
        /// With KeyPreview on, the form receives key events before the focused control does, so a
        /// KeyDown handler on the form sees every key.
        /// </summary>
        internal static void SetFormKeyPreview(object c, bool d) { ((Form)c).KeyPreview = d; }
        /// <summary>
        /// The value must be a MenuStrip; a plain ToolStrip fails the cast.
        /// </summary>
        internal static void SetFormMainMenuStrip(object c, object d) { ((Form)c).MainMenuStrip = (MenuStrip)d; }
        internal static void ApplyControlName(object c, object d) { ((Control)c).Name = (string)d; }
        internal static void SetFormShowIcon(object c, bool d) { ((Form)c).ShowIcon = d; }
        internal static void SetFormStartPosition(object c, FormStartPosition d) { ((Form)c).StartPosition = d; }
        internal static void SetControlTag(object c, object d) { ((Control)c).Tag = d; }
        internal static void AddFormLoadHandler(object c, object d) { ((Form)c).Load += (EventHandler)d; }
        internal static void AddFormClosingHandler(object c, object d) { ((Form)c).FormClosing += (FormClosingEventHandler)d; }
        /// <summary>
        /// ResumeLayout(true) runs any pending layout at once, while false defers it until
        /// PerformControlLayout or the next layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool d) { ((Control)c).ResumeLayout(d); }
        internal static void PerformControlLayout(object c) { ((Control)c).PerformLayout(); }
        internal static void ResumeControlLayoutWithPending(object c, bool d) { ((Control)c).ResumeLayout(d); }
        internal static void RefreshSharedState() { }
        /// <summary>
        /// Ordering and equality of items are both decided by ArgumentFactory.PathProvider, not by
        /// the controls.
        /// </summary>
        internal static int CompareItems(object c, object d) { return ArgumentFactory.PathProvider.Compare(c, d); }
        internal static object FindParentForm(object c) { return ((Control)c).FindForm(); }
        /// <summary>
        /// Enabling is routed through DebugChecker.AppHolder, which receives the target as object.
        /// </summary>
        internal static void SetControlEnabled2(object c, bool d) { DebugChecker.AppHolder.SetControlEnabled(c, d); }
        internal static bool AreEquivalentItems(object c, object d) { return ArgumentFactory.PathProvider.AreEquivalent(c, d); }
        internal static void HideDropDownItem(object c) { ((ToolStripDropDownItem)c).HideDropDown(); }
        internal static void SetDialogMultiselect(object c, bool d) { ((OpenFileDialog)c).Multiselect = d; }
        internal static void SetDialogTitle(object c, object d) { ((FileDialog)c).Title = (string)d; }
        internal static void SetDialogFilter(object c, object d) { ((FileDialog)c).Filter = (string)d; }
        internal static object GetLastSelectedPath() { return ArgumentFactory.PathProvider.KY_LastSelPath; }
        internal static void SetDialogInitialDirectory(object c, object d) { ((FileDialog)c).InitialDirectory = (string)d; }
        /// <summary>
        /// ShowDialog blocks until the dialog closes; callers read the file names only when the
        /// result is OK.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object c) { return ((CommonDialog)c).ShowDialog(); }
        /// <summary>
        /// Returns a string array as object; with Multiselect off it holds the single chosen file.
        /// </summary>
        internal static object GetSelectedFileNames(object c) { return ((FileDialog)c).FileNames; }
        internal static object GetSelectedFileName(object c) { return ((FileDialog)c).FileName; }
        /// <summary>
        /// Used with RemoveFromIndex to cut a path at its last separator: for "C:\data\a.csv" and
        /// '\' this returns 7, and Remove(7) gives "C:\data". A string without the character yields
        /// -1, and Remove(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int FindLastIndexOf(object c, char d) { return ((string)c).LastIndexOf(d); }
        internal static object RemoveFromIndex(object c, int d) { return ((string)c).Remove(d); }
        /// <summary>
        /// The remembered folder is kept as object on PathProvider and read back by
        /// GetLastSelectedPath to seed InitialDirectory.
        /// </summary>
        internal static void SetLastSelectedPath(object c) { ArgumentFactory.PathProvider.KY_LastSelPath = c; }
        internal static Keys GetKeyCode(object c) { return ((KeyEventArgs)c).KeyCode; }
        internal static object GetDragData(object c) { return ((DragEventArgs)c).Data; }
        /// <summary>
        /// The boolean asks whether data that can be converted to the format also counts as
        /// present.
        /// </summary>
        internal static bool HasDragData(object c, object d, bool e) { return ((IDataObject)c).GetDataPresent((string)d, e); }
        internal static void SetDragEffect(object c, DragDropEffects d) { ((DragEventArgs)c).Effect = d; }
        internal static object GetHandCursor() { return Cursors.Hand; }
        internal static void SetControlCursor(object c, object d) { ((Control)c).Cursor = (Cursor)d; }
        internal static object GetDefaultCursor() { return Cursors.Default; }
        /// <summary>
        /// GetData returns null when the format is absent; for the file-drop format the data is a
        /// string array of paths.
        /// </summary>
        internal static object GetDragDataByFormat(object c, object d) { return ((IDataObject)c).GetData((string)d); }
        internal static object LoadExternalSettings() { return DebugChecker.AppHolder.LoadSettings(); }
        internal static bool IsExternalFlagSet() { return HostStatus.CheckProvider.IsFlagSet(); }
        /// <summary>
        /// The flag is passed to DebugChecker.AppHolder and its result returned unchanged.
        /// </summary>
        internal static bool ConvertFlag(bool c) { return DebugChecker.AppHolder.ConvertFlag(c); }
        internal static object GetControlText(object c) { return ((Control)c).Text; }
        /// <summary>
        /// String == compares contents ordinally, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object c, object d) { return (string)c == (string)d; }
        internal static bool HasPendingChanges() { return ArgumentFactory.PathProvider.HasPendingChanges(); }
        /// <summary>
        /// CancelAsync only sets CancellationPending; the DoWork handler must check it and stop
        /// itself.
        /// </summary>
        internal static void CancelWorker(object c) { ((BackgroundWorker)c).CancelAsync(); }
        internal static void SendControlToBack(object c) { ((Control)c).SendToBack(); }
        /// <summary>
        /// Returns the ListBox item collection as object; callers cast it before adding or reading
        /// entries.
        /// </summary>
        internal static object GetListItems(object c) { return ((ListBox)c).Items; }
    }
}
