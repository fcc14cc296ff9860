/*
 * A Windows Forms window that gathers its display strings and user settings up front, then hosts a
 * toolbar form's presentation area inside its own panel. The constructor reads strings from
 * StringTable by numeric id and snapshots UserDataStore settings, both as bools and as their text
 * forms. It then builds the controls and hands five option controls to SettingsManager.IndexOfKey
 * along with settingsKey. On load it creates a ToolbarForm and moves its PresentationHost into
 * hostPanel. On closing it passes the same five controls and key to
 * SettingsManager.MatchesControlText. Most remaining members are static one-line adapters that
 * cast object arguments to WinForms, iTextSharp or helper types and forward a single property or
 * call.
 */
namespace PptPdfTools
{
   internal partial class MainForm : System.Windows.Forms.Form
   {
		/// <summary>
		/// Strings filled in the constructor from LookupResource, held as object; resourceText9 to
		/// resourceText22 follow the same pattern.
		/// </summary>
		private object resourceText1;
		private object resourceText2;
		private object resourceText3;
		private object resourceText4;
		private object resourceText5;
		private object resourceText6;
		private object resourceText7;
		private object resourceText8;
		/// <summary>
		/// Disposed in Dispose only when a managed dispose is requested and the field is non-null.
		/// </summary>
		private object components;
		private object control1;
		private object hostPanel;
		private object optionControl1;
		private object control2;
		private object control3;
		private object optionControl3;
		private object optionControl2;
		private object optionControl4;
		private object control4;
		private object optionControl5;
		private object resourceText9;
		private object resourceText10;
		private object resourceText11;
		private object resourceText12;
		private object resourceText13;
		private object resourceText14;
		/// <summary>
		/// Resource string passed as the key both when restoring the option controls in the
		/// constructor and when handing them over on closing.
		/// </summary>
		private object settingsKey;
		private object toolbarTitle;
		private object toolbarForm;
		private object control5;
		private object resourceText15;
		private object resourceText16;
		private object resourceText17;
		private object resourceText18;
		private object resourceText19;
		private object resourceText20;
		private object resourceText21;
		private object resourceText22;
		/// <summary>
		/// Text forms of the settings flags, produced by bool.ToString, so each holds "True" or
		/// "False".
		/// </summary>
		private object flagAText;
		private object flagBText;
		private object afterUpdateText;
		private object serviceObject;
		private object flagCText;
		private object autoAddAuthorName;
		private object autoAddAuthorValue;
		private object flagDText;
		private object flagEText;
		private object flagFText;
		private object flagGText;
		/// <summary>
		/// Bool snapshots of the same UserDataStore settings, taken once in the constructor and not
		/// re-read afterwards.
		/// </summary>
		private bool flagA;
		private bool flagB;
		private bool afterUpdate;
		private bool flagH;
		private bool flagC;
		private bool flagI;
		private bool flagJ;
		private bool flagD;
		private bool flagE;
		private bool flagF;
		private bool flagG;
		private object resourceLabel;
		private object emptyValue;
		private object scaleFactorText;
		private object slideCountText;
		/// <summary>
		/// Constants assigned in the constructor; layoutValue2 and layoutValue6 both get 20.
		/// </summary>
		private int layoutValue1;
		private int layoutValue2;
		private int layoutValue3;
		private int layoutValue4;
		private int layoutValue5;
		private int layoutValue6;
		private int layoutValue7;
		private int layoutValue8;
		private int layoutValue9;
		private int layoutValue10;
		private int layoutValue11;
		/// <summary>
		/// True only while the constructor applies saved values to the option controls, and false
		/// at all other times.
		/// </summary>
		private bool isInitializing;
		private object drawingViewHelper;
		private object extraData;

	  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	  protected override void Dispose(bool disposing)
	  {
			// When called from a finalizer (disposing false), only the base class cleanup runs, so
			// no managed object is touched.
			if (disposing && components != null)
			{
				// DisposeObject casts to IDisposable, so a component that does not implement it
				// would throw InvalidCastException here.
				DisposeObject(components);
			}
			base.Dispose(disposing);
	  }

		internal MainForm()
		{
			// Runs before any resource lookup or settings read in this constructor.
			InitializeAppServices();
			resourceText1 = LookupResource(78618);
			resourceText2 = LookupResource(78670);
			resourceText3 = LookupResource(78722);
			resourceText4 = LookupResource(78814);
			resourceText5 = LookupResource(22416);
			resourceText6 = LookupResource(22468);
			resourceText7 = LookupResource(78906);
			resourceText8 = LookupResource(78958);
			resourceText9 = LookupResource(79010);
			resourceText10 = LookupResource(79062);
			resourceText11 = LookupResource(79130);
			resourceText12 = LookupResource(79198);
			resourceText13 = LookupResource(79330);
			resourceText14 = LookupResource(79382);
			settingsKey = LookupResource(79434);
			toolbarTitle = LookupResource(23634);
			resourceText15 = LookupResource(23522);
			resourceText16 = LookupResource(23536);
			resourceText17 = LookupResource(23550);
			resourceText18 = LookupResource(23564);
			resourceText19 = LookupResource(23578);
			resourceText20 = LookupResource(23592);
			resourceText21 = LookupResource(23606);
			resourceText22 = LookupResource(23620);
			// Each getter is called once here for the text form and again below for the bool form,
			// so each pair comes from two separate reads.
			flagAText = IsServiceFlagA().ToString();
			flagBText = IsServiceFlagB().ToString();
			afterUpdateText = IsAfterUpdate().ToString();
			serviceObject = GetServiceObject();
			flagCText = IsServiceFlagC().ToString();
			autoAddAuthorName = GetAutoAddAuthorName();
			autoAddAuthorValue = GetAutoAddAuthorValue();
			flagDText = IsServiceFlagD().ToString();
			flagEText = IsServiceFlagE().ToString();
			flagFText = IsServiceFlagF().ToString();
			flagGText = IsServiceFlagG().ToString();
			flagA = IsServiceFlagA();
			flagB = IsServiceFlagB();
			afterUpdate = IsAfterUpdate();
			flagH = IsServiceFlagH();
			flagC = IsServiceFlagC();
			flagI = IsServiceFlagI();
			flagJ = IsServiceFlagJ();
			flagD = IsServiceFlagD();
			flagE = IsServiceFlagE();
			flagF = IsServiceFlagF();
			flagG = IsServiceFlagG();
			resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
			emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
			// ScaleFactor and the startup value from GetPptSlideCount are stored as text, not as
			// numbers.
			scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
			slideCountText = GetPptSlideCount().ToString();
			layoutValue1 = 10;
			layoutValue2 = 20;
			layoutValue3 = 11;
			layoutValue4 = 12;
			layoutValue5 = 13;
			layoutValue6 = 20;
			layoutValue7 = 30;
			layoutValue8 = 31;
			layoutValue9 = 50;
			layoutValue10 = 60;
			layoutValue11 = 70;
			// Created before InitializeComponent, so it exists before any control is built.
			drawingViewHelper = new SolidWorksDrawingTools2.DrawingViewHelper();
			// GetSettingsControls reads the option control fields, so the restore below has to
			// come after InitializeComponent.
			InitializeComponent();
			// The flag brackets the restore call, so it is raised only while the saved settings
			// are being applied to the controls.
			isInitializing = true;
			// The int returned by IndexOfKey is discarded.
			RunServiceCommand(GetSettingsControls(), settingsKey);
			isInitializing = false;
		}

		static MainForm()
		{
			InitializeServiceLayer();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// For a Form, FindForm returns the form itself, so this window becomes the owner
			// argument of the new ToolbarForm.
			toolbarForm = new SwToolbarForms.ToolbarForm(toolbarTitle.ToString(), (System.Windows.Forms.Form)FindParentForm(this));
			// Setting Parent moves the toolbar form's presentation host into hostPanel's child
			// controls.
			SetControlParent(((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost, hostPanel);
			SetControlVisible(((SwToolbarForms.ToolbarForm)toolbarForm).SplitterPanel, false);
		}
		

		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            // Hands over the same five controls and key used at construction; the bool result is
            // ignored and closing is not cancelled here.
            ConfirmServiceClose(GetSettingsControls(), settingsKey);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private System.Windows.Forms.Control[] GetSettingsControls()
		{
			// Slots are filled out of order, but the finished array is always optionControl1 to
			// optionControl5 at indexes 0 to 4. For example, x[3] is optionControl4. Restore and
			// closing therefore see the controls in the same order.
			System.Windows.Forms.Control[] x = new System.Windows.Forms.Control[5];
            
			x[2] = (System.Windows.Forms.Control)optionControl3;
			x[1] = (System.Windows.Forms.Control)optionControl2;
			x[0] = (System.Windows.Forms.Control)optionControl1;
			
			x[4] = (System.Windows.Forms.Control)optionControl5;
			
			x[3] = (System.Windows.Forms.Control)optionControl4;
			
			return x;
		}

		/// <summary>
		/// The cast throws InvalidCastException for a non-disposable object and
		/// NullReferenceException for null.
		/// </summary>
		internal static void DisposeObject(object c)
		{
			((System.IDisposable)c).Dispose();
			
		}

		/// <summary>
		/// Forwards to the instance Dispose above with the given disposing flag.
		/// </summary>
		internal static void DisposeForm(object c, bool d)
		{
			((MainForm)c).Dispose(d);
			
		}

		/// <summary>
		/// Returns the constant true; AlwaysFalse below returns the constant false.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			
			return true;
		}

		internal static bool AlwaysFalse()
		{
			
			return false;
		}

		/// <summary>
		/// SuspendControlLayout and SuspendChildLayout have identical bodies. Each suspend must be
		/// balanced by a ResumeLayout call, or layout stays deferred.
		/// </summary>
		internal static void SuspendControlLayout(object c)
		{
			((System.Windows.Forms.Control)c).SuspendLayout();
		}

		internal static void SuspendChildLayout(object c)
		{
			((System.Windows.Forms.Control)c).SuspendLayout();
		}
	    
        /// <summary>
        /// Each setter from here on casts its first argument to the type it names and assigns the
        /// second. A wrong type throws InvalidCastException, and a null target throws
        /// NullReferenceException.
        /// </summary>
        internal static void SetControlAnchor(object c, System.Windows.Forms.AnchorStyles d)
		{
			((System.Windows.Forms.Control)c).Anchor = d;
			
		}

		internal static void SetControlBackColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.Control)c).BackColor = d;
		}
	    
        internal static void SetButtonFlatStyle(object c, System.Windows.Forms.FlatStyle d)
		{
			((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
			
		}

		internal static void SetButtonImageAlign(object c, System.Drawing.ContentAlignment d)
		{
			((System.Windows.Forms.ButtonBase)c).ImageAlign = d;
			
		}

		internal static void SetControlLocation(object c, System.Drawing.Point d)
		{
			((System.Windows.Forms.Control)c).Location = d;
			
		}

		/// <summary>
		/// Returns the StringTable entry for the numeric id, typed as object; callers convert it
		/// with ToString or a string cast.
		/// </summary>
		internal static object LookupResource(int c)
		{
			return StringResources.StringTable.GetString(c);
		}
	    
        /// <summary>
        /// The string cast lets a null name through as null, while a non-string object throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetControlName(object c, object d)
		{
			((System.Windows.Forms.Control)c).Name = (string)d;
		}

		internal static void SetControlSize(object c, System.Drawing.Size d)
		{
			((System.Windows.Forms.Control)c).Size = d;
			
		}

		internal static void SetControlTabIndex(object c, int d)
		{
			((System.Windows.Forms.Control)c).TabIndex = d;
			
		}

		internal static void SetControlText(object c, object d)
		{
			((System.Windows.Forms.Control)c).Text = (string)d;
			
		}

		internal static void SetButtonTextImageRelation(object c, System.Windows.Forms.TextImageRelation d)
		{
			((System.Windows.Forms.ButtonBase)c).TextImageRelation = d;
			
		}

		internal static void SetButtonUseVisualStyleBackColor(object c, bool d)
		{
			((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
			
		}

		/// <summary>
		/// Delegate combination adds one more subscription on each call, so registering the same
		/// handler twice makes it run twice per click.
		/// </summary>
		internal static void AddControlClick(object c, object d)
		{
			((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
		}
	    
        /// <summary>
        /// Same body as GetControlsOf; the returned collection is what AddControlToCollection
        /// expects as its first argument.
        /// </summary>
        internal static object GetControlControls(object c)
		{
			return ((System.Windows.Forms.Control)c).Controls;
		}
	    
        internal static void AddControlToCollection(object c, object d)
		{
			((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
		}

		internal static void SetTabControlItemSize(object c, System.Drawing.Size d)
		{
			((System.Windows.Forms.TabControl)c).ItemSize = d;
			
		}

		internal static void SetControlMargin(object c, System.Windows.Forms.Padding d)
		{
			((System.Windows.Forms.Control)c).Margin = d;
			
		}

		internal static void SetTabControlPadding(object c, System.Drawing.Point d)
		{
			((System.Windows.Forms.TabControl)c).Padding = d;
			
		}

		/// <summary>
		/// Selects a tab by its zero-based index.
		/// </summary>
		internal static void SetTabControlSelectedIndex(object c, int d)
		{
			((System.Windows.Forms.TabControl)c).SelectedIndex = d;
			
		}

		internal static void SetTabPageLocation(object c, System.Drawing.Point d)
		{
			((System.Windows.Forms.TabPage)c).Location = d;
			
		}

		internal static void SetControlPadding(object c, System.Windows.Forms.Padding d)
		{
			((System.Windows.Forms.Control)c).Padding = d;
			
		}

		internal static void SetTabPageTabIndex(object c, int d)
		{
			((System.Windows.Forms.TabPage)c).TabIndex = d;
			
		}

		internal static void SetTabPageUseVisualStyleBackColor(object c, bool d)
		{
			((System.Windows.Forms.TabPage)c).UseVisualStyleBackColor = d;
			
		}

		internal static void SetControlAutoSize(object c, bool d)
		{
			((System.Windows.Forms.Control)c).AutoSize = d;
			
		}

		internal static void SetControlFont(object c, object d)
		{
			((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;
			
		}
	    
        internal static void SetLinkLabelTabStop(object c, bool d)
		{
			((System.Windows.Forms.LinkLabel)c).TabStop = d;
			
		}

		/// <summary>
		/// Like AddControlClick, each call adds one more subscription to LinkClicked.
		/// </summary>
		internal static void AddLinkLabelClicked(object c, object d)
		{
			((System.Windows.Forms.LinkLabel)c).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)d;
		}

		internal static void SetRadioChecked(object c, bool d)
		{
			((System.Windows.Forms.RadioButton)c).Checked = d;
			
		}

		/// <summary>
		/// Returns the constant Color.Blue for callers that pass it to SetControlForeColor.
		/// </summary>
		internal static System.Drawing.Color GetBlueColor()
		{
			return System.Drawing.Color.Blue;
		}

		internal static void SetControlForeColor(object c, System.Drawing.Color d)
		{
			((System.Windows.Forms.Control)c).ForeColor = d;
			
		}

		internal static void SetRadioTabStop(object c, bool d)
		{
			((System.Windows.Forms.RadioButton)c).TabStop = d;
			
		}

		internal static void SetControlVisible(object c, bool d)
		{
			((System.Windows.Forms.Control)c).Visible = d;
			
		}

		internal static void SetContainerAutoScaleDimensions(object c, System.Drawing.SizeF d)
		{
			((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
			
		}

		internal static void SetContainerAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
		{
			((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
			
		}

		internal static void SetFormClientSize(object c, System.Drawing.Size d)
		{
			((System.Windows.Forms.Form)c).ClientSize = d;
			
		}

		internal static object GetControlsOf(object c)
		{
            return ((System.Windows.Forms.Control)c).Controls;
		}
	    
        internal static void SetNamedControlName(object c, object d)
		{
			((System.Windows.Forms.Control)c).Name = (string)d;
			
		}

		internal static void SetFormStartPosition(object c, System.Windows.Forms.FormStartPosition d)
		{
			((System.Windows.Forms.Form)c).StartPosition = d;
			
		}

		internal static void AddFormClosing(object c, object d)
		{
			((System.Windows.Forms.Form)c).FormClosing += (System.Windows.Forms.FormClosingEventHandler)d;
			
		}

		internal static void AddFormLoad(object c, object d)
		{
			((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
			
		}
	    
        /// <summary>
        /// Passing true also runs any layout requests that were queued while layout was suspended.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool d)
		{
			((System.Windows.Forms.Control)c).ResumeLayout(d);
		}

		internal static void PerformControlLayout(object c)
		{
			((System.Windows.Forms.Control)c).PerformLayout();
			
		}

		internal static void ResumeChildLayout(object c, bool d)
		{
			((System.Windows.Forms.Control)c).ResumeLayout(d);
		}

	    /// <summary>
	    /// Called first in the instance constructor; its only step is Loader2.DoNothing.
	    /// </summary>
	    internal static void InitializeAppServices()
		{
			Bootstrap2.Loader2.DoNothing();
		}

        internal static bool IsServiceFlagA()
		{
			return AppStorage.UserDataStore.GetFlag4();
		}

        internal static bool IsServiceFlagB()
		{
			return AppStorage.UserDataStore.GetFlag5();
		}

		/// <summary>
		/// Reads the bAfterUpdate field directly, not a method.
		/// </summary>
		internal static bool IsAfterUpdate()
		{
			return AppStorage.UserDataStore.bAfterUpdate;
		}

        /// <summary>
        /// The ResolveSecret result is stored in serviceObject by the constructor.
        /// </summary>
        internal static object GetServiceObject()
		{
			return AppStorage.UserDataStore.ResolveSecret();
		}

		internal static bool IsServiceFlagC()
		{
			return AppStorage.UserDataStore.ReadBoolValue();
		}

        /// <summary>
        /// GetAutoAddAuthorName and GetAutoAddAuthorValue read fields, not methods, and return them
        /// as object.
        /// </summary>
        internal static object GetAutoAddAuthorName()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
		}

        internal static object GetAutoAddAuthorValue()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
		}

		internal static bool IsServiceFlagD()
		{
			return AppStorage.UserDataStore.GetFlag0();
		}

		internal static bool IsServiceFlagE()
		{
			return AppStorage.UserDataStore.GetFlag1();
		}

		internal static bool IsServiceFlagF()
		{
			return AppStorage.UserDataStore.IsStrictModeEnabled();
		}

		internal static bool IsServiceFlagG()
		{
			return AppStorage.UserDataStore.IsPreviewEnabled();
		}

		internal static bool IsServiceFlagH()
		{
			return AppStorage.UserDataStore.GetFlag2();
		}

		internal static bool IsServiceFlagI()
		{
			return AppStorage.UserDataStore.GetFlag8();
		}

		internal static bool IsServiceFlagJ()
		{
			return AppStorage.UserDataStore.GetFlag3();
		}

		/// <summary>
		/// The value comes from ToolbarForm.GetStartupValue; the constructor stores it only as text
		/// in slideCountText.
		/// </summary>
		internal static int GetPptSlideCount()
		{
			return SwToolbarApp.ToolbarForm.GetStartupValue();
		}

		/// <summary>
		/// Forwards the control array and key to SettingsManager.IndexOfKey and returns its int.
		/// </summary>
		internal static int RunServiceCommand(object c, object d)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(c, d);
		}

		internal static object FindParentForm(object c)
		{
			return ((System.Windows.Forms.Control)c).FindForm();
		}

		internal static void SetControlParent(object c, object d)
		{
			((System.Windows.Forms.Control)c).Parent = (System.Windows.Forms.Control)d;
		}

		/// <summary>
		/// Forwards to SettingsManager.MatchesControlText and returns its bool.
		/// </summary>
		internal static bool ConfirmServiceClose(object c, object d)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(c, d);
		}

		/// <summary>
		/// In iTextSharp, Width is right minus left and Height is top minus bottom, both in points.
		/// </summary>
		internal static float GetRectangleWidth(object c)
		{
			return ((iTextSharp.text.Rectangle)c).Width;
		}

		internal static float GetRectangleHeight(object c)
		{
			return ((iTextSharp.text.Rectangle)c).Height;
		}

		internal static bool GetRadioChecked(object c)
		{
			return ((System.Windows.Forms.RadioButton)c).Checked;
		}

		/// <summary>
		/// Passes the two doubles to GetPaperNameFromSize on a DrawingViewHelper, such as
		/// drawingViewHelper, and returns that result.
		/// </summary>
		internal static object ComputePoint(object c, double d, double e)
		{
			return ((SolidWorksDrawingTools2.DrawingViewHelper)c).GetPaperNameFromSize(d, e);
		}

		/// <summary>
		/// EndsWith(string) compares using the current culture.
		/// </summary>
		internal static bool EndsWithText(object c, object d)
		{
			return ((string)c).EndsWith((string)d);
		}

		/// <summary>
		/// Replaces every occurrence; for example, "deck.pptx" with ".pptx" replaced by ".pdf"
		/// gives "deck.pdf". A null or empty search string throws.
		/// </summary>
		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}

		internal static int GetListCount(object c)
		{
			return ((System.Collections.Generic.List<string>)c).Count;
		}

		internal static object GetControlText(object c)
		{
			return ((System.Windows.Forms.Control)c).Text;
		}

		/// <summary>
		/// The check is FileHelper.IsLongerThanTwoChars applied to the argument.
		/// </summary>
		internal static bool IsPathValid(object c)
		{
			return FileTools.FileHelper.IsLongerThanTwoChars(c);
		}

        /// <summary>
        /// For "C:\a\b.pdf" this returns "C:\a"; for a root path it returns null.
        /// </summary>
        internal static object GetDirectoryPath(object c)
		{
			return System.IO.Path.GetDirectoryName((string)c);
		}

		internal static bool GetCheckBoxChecked(object c)
		{
            return ((System.Windows.Forms.CheckBox)c).Checked;
		}

		/// <summary>
		/// Opens a PdfReader through PdfMerger.OpenReader on the given path.
		/// </summary>
		internal static object GetSlideProperty(object c, object d)
		{
			return ((PdfMerging.PdfMerger)c).OpenReader((string)d);
		}

		/// <summary>
		/// iTextSharp pages are numbered from 1, so valid arguments to GetPdfPageSize run from 1 to
		/// this count.
		/// </summary>
		internal static int GetPdfPageCount(object c)
		{
			return ((iTextSharp.text.pdf.PdfReader)c).NumberOfPages;
		}

		/// <summary>
		/// string.Concat treats null arguments as empty strings, as does ConcatThreeText.
		/// </summary>
		internal static object ConcatText(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		internal static object GetPdfPageSize(object c, int d)
		{
			return ((iTextSharp.text.pdf.PdfReader)c).GetPageSize(d);
		}

        /// <summary>
        /// Creates the merger's output document from a page rectangle and a string argument.
        /// </summary>
        internal static object ProcessPdfPage(object c, object d, object e)
		{
			return ((PdfMerging.PdfMerger)c).CreateOutputDocument((iTextSharp.text.Rectangle)d, (string)e);
		}

		/// <summary>
		/// Copies page e of reader d into the merger output, passing along the PageImportItem o.
		/// </summary>
		internal static void MergePdfPage(object c, object d, int e, object o)
		{
			((PdfMerging.PdfMerger)c).ImportPage((iTextSharp.text.pdf.PdfReader)d, e, (PageImport.PageImportItem)o);
		}

		internal static object GetExceptionMessage(object c)
		{
			return ((System.Exception)c).Message;
		}

		internal static object ConcatThreeText(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		/// <summary>
		/// Refresh invalidates the control and repaints it at once, not on the next message loop
		/// pass.
		/// </summary>
		internal static void RefreshControl(object c)
		{
			((System.Windows.Forms.Control)c).Refresh();
		}

		/// <summary>
		/// The only step is PdfMerger.LogStartedAt on the given merger.
		/// </summary>
		internal static void CloseDocument(object c)
		{
			((PdfMerging.PdfMerger)c).LogStartedAt();
			
		}

		/// <summary>
		/// Closes the iTextSharp document passed in.
		/// </summary>
		internal static void CloseiTextDocument(object c)
		{
			((iTextSharp.text.Document)c).Close();
			
		}

		/// <summary>
		/// Process.Start may return null when no new process is started for the given string.
		/// </summary>
		internal static object StartProcess(object c)
		{
			return System.Diagnostics.Process.Start((string)c);
		}
	    
        /// <summary>
        /// Hands the object to DiagnosticLogger.ReportNoStack.
        /// </summary>
        internal static void ReleaseComObject(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
		}

		/// <summary>
		/// Called from the static constructor, so it runs before the first MainForm is constructed.
		/// </summary>
		internal static void InitializeServiceLayer()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
