/*
 * Static pass-through helpers that take loosely typed object arguments, cast each one to the type
 * it needs and make one .NET, Windows Forms or SolidWorks call with it. None of them keeps state,
 * so each call stands alone. A wrong argument type throws InvalidCastException at the cast, before
 * the wrapped member runs. Some helpers only make sense together: the collection from
 * GetToolStripItems is the first argument of AddToolStripItems, GetResourceObject yields objects
 * for the image setters, and SetControlAllowDrop and the BackgroundWorker flags decide whether the
 * matching handlers and worker calls can work.
 */
using DrawingDimensionTools;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using swtoolbar.Properties;
namespace ApiBridge
{
    internal partial class MainForm :Form
    {
        // Methods
        /// <summary>
        /// File.Delete does not throw when the file is already absent. A null path throws
        /// ArgumentNullException.
        /// </summary>
        internal static void DeleteFile(object c) { File.Delete((string)c); }
        /// <summary>
        /// Uses the File.Copy overload without an overwrite flag, so it throws IOException when the
        /// destination file already exists.
        /// </summary>
        internal static void CopyFile(object c, object d) { File.Copy((string)c, (string)d); }
        internal static object GetHashtableValues(object c) { return ((Hashtable)c).Values; }
        /// <summary>
        /// The returned enumerator starts before the first element, so MoveNext must return true
        /// before Current is read.
        /// </summary>
        internal static object CreateEnumerator(object c) { return ((IEnumerable)c).GetEnumerator(); }
        internal static object GetSheetName(object c) { return ((ISheet)c).GetName(); }
        /// <summary>
        /// Forwards all twelve arguments to SetupSheet5 in the order received, casting only the
        /// three string slots, so callers must pass them in SetupSheet5's own parameter order.
        /// </summary>
        internal static bool SetupDrawingSheet(object c, object d, int e, int o, double a, double b, bool cc, object f, double g, double h, object ii, bool j) { return ((IDrawingDoc)c).SetupSheet5((string)d, e, o, a, b, cc, (string)f, g, h, (string)ii, j); }
        internal static void SetSheetFormatVisible(object c, bool d) { ((ISheet)c).SheetFormatVisible = d; }
        internal static bool SetUserPreference(object c, int d, bool e) { return ((IModelDoc2)c).SetUserPreferenceToggle(d, e); }
        /// <summary>
        /// Directory.Delete without the recursive flag throws IOException if the directory still
        /// holds files or subdirectories.
        /// </summary>
        internal static void DeleteDirectory(object c) { Directory.Delete((string)c); }
        internal static void SetControlParent(object c, object d) { ((Control)c).Parent = ((Control)d); }
        /// <summary>
        /// Alpha is fixed at 255, and each component must be 0 to 255 or Color.FromArgb throws
        /// ArgumentException; for example (255, 0, 0) gives opaque red.
        /// </summary>
        internal static Color MakeColorFromRgb(int c, int d, int e) { return Color.FromArgb(c, d, e); }
        internal static void SetControlBackColor(object c, Color d) { ((Control)c).BackColor = d; }
        /// <summary>
        /// Blocks the caller until the dialog closes and returns whichever DialogResult closed it.
        /// </summary>
        internal static DialogResult ShowFormDialog(object c) { return ((Form)c).ShowDialog(); }
        /// <summary>
        /// Process.Start can return null when no new process is started, so the result must be
        /// checked before it is used as a Process.
        /// </summary>
        internal static object StartProcess(object c) { return Process.Start((string)c); }
        internal static object ReadOptionValue(object c) { return ((Options2.DrawingExporter)c).GetOptionValue(); }
        /// <summary>
        /// Can reach the protected Dispose(bool) because it is declared inside MainForm; passing
        /// true also releases managed resources such as child controls.
        /// </summary>
        internal static void DisposeForm(object c, bool d) { ((MainForm)c).Dispose(d); }
        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control.
        /// </summary>
        internal static void SuspendControlLayout(object c) { ((Control)c).SuspendLayout(); }
        /// <summary>
        /// Must be balanced by a matching EndInit on the same object, or the component stays in its
        /// initializing state.
        /// </summary>
        internal static void BeginInitialization(object c) { ((System.ComponentModel.ISupportInitialize)c).BeginInit(); }
        /// <summary>
        /// Same body as SuspendControlLayout and also needs a later ResumeLayout on the same
        /// control.
        /// </summary>
        internal static void SuspendPanelLayout(object c) { ((Control)c).SuspendLayout(); }
        internal static void SetControlAnchor(object c, AnchorStyles d) { ((Control)c).Anchor = d; }
        internal static void SetButtonFlatStyle(object c, FlatStyle d) { ((ButtonBase)c).FlatStyle = d; }
        internal static void SetControlFont(object c, object d) { ((Control)c).Font = ((System.Drawing.Font)d); }
        internal static void SetButtonImageAlign(object c, ContentAlignment d) { ((ButtonBase)c).ImageAlign = d; }
        internal static void SetControlLocation(object c, Point d) { ((Control)c).Location = d; }
        internal static void SetControlName(object c, object d) { ((Control)c).Name = (string)d; }
        internal static void SetControlSize(object c, Size d) { ((Control)c).Size = d; }
        internal static void SetControlTabIndex(object c, int d) { ((Control)c).TabIndex = d; }
        internal static void SetButtonVisualStyle(object c, bool d) { ((ButtonBase)c).UseVisualStyleBackColor = d; }
        /// <summary>
        /// Every event helper subscribes with +=, so calling one twice with the same delegate makes
        /// the handler run twice per event.
        /// </summary>
        internal static void AddControlClickHandler(object c, object d) { ((Control)c).Click += ((EventHandler)d); }
        internal static void SetControlAllowDrop(object c, bool d) { ((Control)c).AllowDrop = d; }
        internal static void SetListFormattingEnabled(object c, bool d) { ((ListControl)c).FormattingEnabled = d; }
        /// <summary>
        /// ListBox rejects a height below 1 or above 255 with ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetListBoxItemHeight(object c, int d) { ((ListBox)c).ItemHeight = d; }
        internal static void SetListBoxSelectionMode(object c, SelectionMode d) { ((ListBox)c).SelectionMode = d; }
        /// <summary>
        /// DragDrop and DragEnter are raised only after AllowDrop has been set to true through
        /// SetControlAllowDrop.
        /// </summary>
        internal static void AddControlDragDropHandler(object c, object d) { ((Control)c).DragDrop += ((DragEventHandler)d); }
        internal static void AddControlDragEnterHandler(object c, object d) { ((Control)c).DragEnter += ((DragEventHandler)d); }
        internal static void AddControlKeyDownHandler(object c, object d) { ((Control)c).KeyDown += ((KeyEventHandler)d); }
        internal static void AddControlMouseDoubleClickHandler(object c, object d) { ((Control)c).MouseDoubleClick += ((MouseEventHandler)d); }
        /// <summary>
        /// Must be true before the worker's ReportProgress is called, or that call throws
        /// InvalidOperationException.
        /// </summary>
        internal static void SetWorkerReportsProgress(object c, bool d) { ((System.ComponentModel.BackgroundWorker)c).WorkerReportsProgress = d; }
        /// <summary>
        /// Must be true before CancelAsync is called, or that call throws
        /// InvalidOperationException.
        /// </summary>
        internal static void SetWorkerSupportsCancellation(object c, bool d) { ((System.ComponentModel.BackgroundWorker)c).WorkerSupportsCancellation = d; }
        /// <summary>
        /// DoWork runs on a thread-pool thread, so its handler must not touch controls directly.
        /// </summary>
        internal static void AddWorkerDoWorkHandler(object c, object d) { ((System.ComponentModel.BackgroundWorker)c).DoWork += ((System.ComponentModel.DoWorkEventHandler)d); }
        /// <summary>
        /// ProgressChanged and RunWorkerCompleted are raised through the synchronization context
        /// captured when the worker starts, which is the UI thread when it is started from the
        /// form.
        /// </summary>
        internal static void AddWorkerProgressChangedHandler(object c, object d) { ((System.ComponentModel.BackgroundWorker)c).ProgressChanged += ((System.ComponentModel.ProgressChangedEventHandler)d); }
        internal static void AddWorkerCompletedHandler(object c, object d) { ((System.ComponentModel.BackgroundWorker)c).RunWorkerCompleted += ((System.ComponentModel.RunWorkerCompletedEventHandler)d); }
        internal static void SetToolStripBackColor(object c, Color d) { ((ToolStrip)c).BackColor = d; }
        internal static void SetToolStripGripMargin(object c, Padding d) { ((ToolStrip)c).GripMargin = d; }
        internal static object GetToolStripItems(object c) { return ((ToolStrip)c).Items; }
        /// <summary>
        /// The first argument must be the collection returned by GetToolStripItems, and items are
        /// appended in array order.
        /// </summary>
        internal static void AddToolStripItems(object c, object d) { ((ToolStripItemCollection)c).AddRange(((ToolStripItem[])d)); }
        internal static void SetControlMargin(object c, Padding d) { ((Control)c).Margin = d; }
        internal static void SetToolStripItemAutoToolTip(object c, bool d) { ((ToolStripItem)c).AutoToolTip = d; }
        internal static void SetToolStripItemImage(object c, object d) { ((ToolStripItem)c).Image = ((Image)d); }
        internal static void SetToolStripItemName(object c, object d) { ((ToolStripItem)c).Name = (string)d; }
        internal static void SetToolStripItemSize(object c, Size d) { ((ToolStripItem)c).Size = d; }
        internal static void SetToolStripItemText(object c, object d) { ((ToolStripItem)c).Text = (string)d; }
        internal static void SetToolStripItemToolTip(object c, object d) { ((ToolStripItem)c).ToolTipText = (string)d; }
        internal static void AddToolStripItemClickHandler(object c, object d) { ((ToolStripItem)c).Click += ((EventHandler)d); }
        internal static void AddToolStripItemMouseEnterHandler(object c, object d) { ((ToolStripItem)c).MouseEnter += ((EventHandler)d); }
        /// <summary>
        /// ResourceManager.GetObject returns null when the name is not found, and that null passes
        /// through the image setters unchanged.
        /// </summary>
        internal static object GetResourceObject(object c, object d) { return ((ResourceManager)c).GetObject((string)d); }
        internal static void SetToolStripItemTag(object c, object d) { ((ToolStripItem)c).Tag = d; }
        /// <summary>
        /// If a CheckedChanged handler is already attached, a CheckState change that flips Checked
        /// raises it, so the order of these two calls decides whether setup fires the handler.
        /// </summary>
        internal static void SetMenuItemCheckState(object c, CheckState d) { ((ToolStripMenuItem)c).CheckState = d; }
        internal static void AddMenuItemCheckedChangedHandler(object c, object d) { ((ToolStripMenuItem)c).CheckedChanged += ((EventHandler)d); }
        internal static void SetControlAutoSize(object c, bool d) { ((Control)c).AutoSize = d; }
        /// <summary>
        /// With AutoCheck on, checking one radio button clears the others in the same container.
        /// </summary>
        internal static void SetRadioButtonChecked(object c, bool d) { ((RadioButton)c).Checked = d; }
        internal static Color GetBlueColor() { return Color.Blue; }
        internal static void SetControlForeColor(object c, Color d) { ((Control)c).ForeColor = d; }
        internal static void SetRadioButtonTabStop(object c, bool d) { ((RadioButton)c).TabStop = d; }
        /// <summary>
        /// Adding a control makes the collection's owner its new parent and removes it from any
        /// earlier container, as SetControlParent does.
        /// </summary>
        internal static void AddControlToCollection(object c, object d) { ((Control.ControlCollection)c).Add(((Control)d)); }
        internal static void SetControlDock(object c, DockStyle d) { ((Control)c).Dock = d; }
        internal static void SetTabControlItemSize(object c, Size d) { ((TabControl)c).ItemSize = d; }
        /// <summary>
        /// TabControl.Padding is a Point that holds the horizontal and vertical space around each
        /// tab's text, not a Padding struct.
        /// </summary>
        internal static void SetTabControlPadding(object c, Point d) { ((TabControl)c).Padding = d; }
        /// <summary>
        /// Setting the index after AddTabControlSelectedIndexChangedHandler has subscribed raises
        /// that handler during setup.
        /// </summary>
        internal static void SetTabControlSelectedIndex(object c, int d) { ((TabControl)c).SelectedIndex = d; }
        internal static void AddTabControlSelectedIndexChangedHandler(object c, object d) { ((TabControl)c).SelectedIndexChanged += ((EventHandler)d); }
        internal static void SetTabPageLocation(object c, Point d) { ((TabPage)c).Location = d; }
        internal static void SetTabPageTabIndex(object c, int d) { ((TabPage)c).TabIndex = d; }
        internal static void SetTabPageVisualStyle(object c, bool d) { ((TabPage)c).UseVisualStyleBackColor = d; }
        internal static void SetGroupBoxTabStop(object c, bool d) { ((GroupBox)c).TabStop = d; }
        internal static void SetControlTag(object c, object d) { ((Control)c).Tag = d; }
        internal static void SetCheckBoxCheckState(object c, CheckState d) { ((CheckBox)c).CheckState = d; }
        internal static void SetLabelTabStop(object c, bool d) { ((Label)c).TabStop = d; }
        internal static void AddLinkLabelClickedHandler(object c, object d) { ((LinkLabel)c).LinkClicked += ((LinkLabelLinkClickedEventHandler)d); }
        internal static void SetButtonImage(object c, object d) { ((ButtonBase)c).Image = ((Image)d); }
        internal static void SetButtonTextImageRelation(object c, TextImageRelation d) { ((ButtonBase)c).TextImageRelation = d; }
        internal static Color GetWhiteColor() { return Color.White; }
        internal static void SetTextBoxBorderStyle(object c, BorderStyle d) { ((TextBoxBase)c).BorderStyle = d; }
        internal static Color GetGrayColor() { return Color.Gray; }
        internal static void SetTextBoxMultiline(object c, bool d) { ((TextBoxBase)c).Multiline = d; }
        internal static void SetTextBoxReadOnly(object c, bool d) { ((TextBoxBase)c).ReadOnly = d; }
        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException for a value below 0 or above 99.
        /// </summary>
        internal static void SetNumericUpDownDecimalPlaces(object c, int d) { ((NumericUpDown)c).DecimalPlaces = d; }
        /// <summary>
        /// A negative increment throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetNumericUpDownIncrement(object c, decimal d) { ((NumericUpDown)c).Increment = d; }
    }
}
