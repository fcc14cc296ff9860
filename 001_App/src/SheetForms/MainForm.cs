/*
 * Builds a form that loads text from a numeric string table and flag values from
 * AppStorage.UserDataStore, then hosts a ToolbarForm's presentation control inside its own panel.
 * The static constructor prepares embedded resources before any instance exists; the instance
 * constructor calls RunStartupTask, reads its values, and only then calls InitializeComponent.
 * Load hands the five setting controls and settingsKey to SettingsManager before the toolbar is
 * built, and FormClosing hands the same pair back. The remaining static members take object
 * arguments and cast them to WinForms, SolidWorks interop or application types, so an argument of
 * the wrong type throws InvalidCastException.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace SheetForms
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Filled from GetResourceObject in the constructor; each holds the string that the string
		/// table returns for one numeric id.
		/// </summary>
		private object resourceText1;
		private object resourceText2;
		private object resourceText3;
		private object resourceText4;
		private object resourceText5;
		private object resourceText6;
		private object resourceText7;
		private object resourceText8;
		private object components;
		private object settingControl1;
		private object settingControl2;
		private object reservedField1;
		private object reservedField2;
		private object reservedField3;
		private object settingControl3;
		private object settingControl4;
		private object reservedField4;
		private object settingControl5;
		internal object exportTarget;
		private object hostPanel;
		private object reservedField5;
		private object resourceText9;
		private object resourceText10;
		private object resourceText11;
		/// <summary>
		/// Set to 3 in the constructor and passed to the ToolbarForm constructor as text, so the
		/// toolbar receives "3".
		/// </summary>
		private int toolbarMode;
		/// <summary>
		/// Paired with the five setting controls whenever SettingsManager is called, both on load
		/// and on closing.
		/// </summary>
		private object settingsKey;
		private object toolbarForm;
		private object reservedField6;
		private object resourceText12;
		private object resourceText13;
		private object resourceText14;
		private object resourceText15;
		private object resourceText16;
		private object resourceText17;
		private object resourceText18;
		private object resourceText19;
		private object flagOneText;
		private object flagTwoText;
		private object afterUpdateText;
		private object session;
		private object flagThreeText;
		private object autoAuthorName;
		private object autoAuthorValue;
		private object flagFourText;
		private object flagFiveText;
		private object flagSixText;
		private object flagSevenText;
		/// <summary>
		/// These bools come from the same store readers as the matching *Text fields, but through
		/// separate calls, so each text copy and its bool copy are two distinct reads.
		/// </summary>
		private bool flagOne;
		private bool flagTwo;
		private bool afterUpdate;
		private bool flagEight;
		private bool flagThree;
		private bool flagNine;
		private bool flagTen;
		private bool flagFour;
		private bool flagFive;
		private bool flagSix;
		private bool flagSeven;
		private object resourceLabel;
		private object emptyValue;
		private object scaleFactorText;
		private object sheetCountText;
		private int layoutStep1;
		private int layoutStep2;
		private int layoutStep3;
		private int layoutStep4;
		private int layoutStep5;
		private int layoutStep6;
		private int layoutStep7;
		private int layoutStep8;
		private int layoutStep9;
		private int layoutStep10;
		private int layoutStep11;
		private bool optionOne;
		private bool optionTwo;
		private object pendingText;
		private object drawingViewHelper;

		/// <summary>
		/// Disposes the components container only on the managed path (disposing true);
		/// base.Dispose always runs, so the form's own handle is released either way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Order matters: RunStartupTask runs first, every value is read next, and
		/// InitializeComponent runs last, so those values are already set when the controls are
		/// built.
		/// </summary>
		internal MainForm()
		{
			RunStartupTask();
			resourceText1 = GetResourceObject(261996);
			resourceText2 = GetResourceObject(262152);
			resourceText3 = GetResourceObject(209190);
			resourceText4 = GetResourceObject(262204);
			resourceText5 = GetResourceObject(262296);
			resourceText6 = GetResourceObject(84424);
			resourceText7 = GetResourceObject(262412);
			resourceText8 = GetResourceObject(262504);
			resourceText9 = GetResourceObject(262596);
			resourceText10 = GetResourceObject(262664);
			resourceText11 = GetResourceObject(262780);
			toolbarMode = 3;
			settingsKey = GetResourceObject(262832);
			resourceText12 = GetResourceObject(23522);
			resourceText13 = GetResourceObject(23536);
			resourceText14 = GetResourceObject(23550);
			resourceText15 = GetResourceObject(23564);
			resourceText16 = GetResourceObject(23578);
			resourceText17 = GetResourceObject(23592);
			resourceText18 = GetResourceObject(23606);
			resourceText19 = GetResourceObject(23620);
			// bool.ToString yields "True" or "False", so a stored true flag gives flagOneText =
			// "True".
			flagOneText = ReadFlagOne().ToString();
			flagTwoText = ReadFlagTwo().ToString();
			afterUpdateText = ReadAfterUpdateFlag().ToString();
			session = GetSessionObject();
			flagThreeText = ReadFlagThree().ToString();
			autoAuthorName = GetAutoAuthorName();
			autoAuthorValue = GetAutoAuthorValue();
			flagFourText = ReadFlagFour().ToString();
			flagFiveText = ReadFlagFive().ToString();
			flagSixText = ReadFlagSix().ToString();
			flagSevenText = ReadFlagSeven().ToString();
			flagOne = ReadFlagOne();
			flagTwo = ReadFlagTwo();
			afterUpdate = ReadAfterUpdateFlag();
			flagEight = ReadFlagEight();
			flagThree = ReadFlagThree();
			flagNine = ReadFlagNine();
			flagTen = ReadFlagTen();
			flagFour = ReadFlagFour();
			flagFive = ReadFlagFive();
			flagSix = ReadFlagSix();
			flagSeven = ReadFlagSeven();
			// These read static members of ToolbarForm, so they reflect whatever that type holds
			// at the moment this form is constructed.
			resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
			emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
			scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
			// GetStartupValue returns an int; a value of 4 gives sheetCountText = "4".
			sheetCountText = GetSheetCount().ToString();
			// Fixed integers assigned once here; the constructor never derives them from any
			// input.
			layoutStep1 = 10;
			layoutStep2 = 20;
			layoutStep3 = 11;
			layoutStep4 = 12;
			layoutStep5 = 13;
			layoutStep6 = 20;
			layoutStep7 = 30;
			layoutStep8 = 31;
			layoutStep9 = 50;
			layoutStep10 = 60;
			layoutStep11 = 70;
			optionOne = true;
			optionTwo = true;
			pendingText = "";
			// One helper instance per form, the kind GetSheetInfo expects as its first argument.
			drawingViewHelper = new SolidWorksDrawingTools2.DrawingViewHelper();
			InitializeComponent();
		}

		/// <summary>
		/// The settings call runs before the toolbar is created, and its int result is ignored.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			CompareObjects(GetSettingControls(), settingsKey);
			// toolbarMode goes in as its decimal text, and the owner passed in is the form that
			// FindForm reports for this control.
			toolbarForm = new SwToolbarForms.ToolbarForm(toolbarMode.ToString(), (Form)GetFormOfControl(this));
			// Setting Parent moves PresentationHost into hostPanel's Controls collection, so the
			// toolbar's UI shows inside this form rather than in its own window.
			SetParentControl(((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost, hostPanel);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The bool from SettingsManager is not examined, and e.Cancel is never set, so closing
			// always proceeds.
			ShouldCloseForm(GetSettingControls(), settingsKey);
		}

		/// <summary>
		/// Builds a fresh five-element array on each call in a fixed order, settingControl1 through
		/// settingControl5; SettingsManager receives the same order on load and on close. A null
		/// field stays null in its slot, because casting null to Control succeeds.
		/// </summary>
		private Control[] GetSettingControls()
		{
			Control[] controls = new Control[5];
			controls[0] = (Control)settingControl1;
			controls[1] = (Control)settingControl2;
			controls[2] = (Control)settingControl3;
			controls[3] = (Control)settingControl4;
			controls[4] = (Control)settingControl5;
			return controls;
		}

		/// <summary>
		/// Runs once per AppDomain before the first instance or static member access, so embedded
		/// resources are ready before the constructor reads any strings.
		/// </summary>
		static MainForm()
		{
			InitializeStatic();
		}

		/// <summary>
		/// Throws InvalidCastException if c does not implement IDisposable.
		/// </summary>
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		/// <summary>
		/// Pauses layout on c exactly as SuspendControlLayout does; each call needs a matching
		/// ResumeLayout before layout logic runs again.
		/// </summary>
		internal static void BeginControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		internal static void SetAutoSize(object c, bool d)
		{
			((Control)c).AutoSize = d;
		}

		/// <summary>
		/// Checking a RadioButton that has AutoCheck on clears the other radio buttons in the same
		/// container.
		/// </summary>
		internal static void SetRadioChecked(object c, bool d)
		{
			((RadioButton)c).Checked = d;
		}

		internal static void SetLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		/// <summary>
		/// Returns the table's string boxed as object; SetText and SetControlName cast it back to
		/// string.
		/// </summary>
		internal static object GetResourceObject(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		internal static void SetSize(object c, Size d)
		{
			((Control)c).Size = d;
		}

		internal static void SetTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}

		internal static void SetRadioTabStop(object c, bool d)
		{
			((RadioButton)c).TabStop = d;
		}

		/// <summary>
		/// A null d clears the text; a non-string value throws InvalidCastException.
		/// </summary>
		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		internal static void SetUseVisualStyleBackColor(object c, bool d)
		{
			((ButtonBase)c).UseVisualStyleBackColor = d;
		}

		internal static void SetAnchor(object c, AnchorStyles d)
		{
			((Control)c).Anchor = d;
		}

		internal static object GetControlsOf(object c)
		{
			return ((Control)c).Controls;
		}

		/// <summary>
		/// c must be a ControlCollection, such as the result of GetControlsOf, and d must be a
		/// Control.
		/// </summary>
		internal static void AddControl(object c, object d)
		{
			((Control.ControlCollection)c).Add((Control)d);
		}

		internal static void SetBackColor(object c, Color d)
		{
			((Control)c).BackColor = d;
		}

		internal static void SetFlatStyle(object c, FlatStyle d)
		{
			((ButtonBase)c).FlatStyle = d;
		}

		internal static void SetFont(object c, object d)
		{
			((Control)c).Font = (Font)d;
		}

		internal static void SetImageAlign(object c, ContentAlignment d)
		{
			((ButtonBase)c).ImageAlign = d;
		}

		/// <summary>
		/// d must be an EventHandler delegate; a FormClosingEventHandler, for example, fails the
		/// cast.
		/// </summary>
		internal static void AddClickHandler(object c, object d)
		{
			((Control)c).Click += (EventHandler)d;
		}

		internal static void SetDock(object c, DockStyle d)
		{
			((Control)c).Dock = d;
		}

		internal static void SetVisible(object c, bool d)
		{
			((Control)c).Visible = d;
		}

		internal static void SetAllowDrop(object c, bool d)
		{
			((Control)c).AllowDrop = d;
		}

		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		internal static void SetClientSize(object c, Size d)
		{
			((Form)c).ClientSize = d;
		}

		internal static object GetChildControls(object c)
		{
			return ((Control)c).Controls;
		}

		internal static void SetFormName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		internal static void SetStartPosition(object c, FormStartPosition d)
		{
			((Form)c).StartPosition = d;
		}

		internal static void AddFormClosingHandler(object c, object d)
		{
			((Form)c).FormClosing += (FormClosingEventHandler)d;
		}

		internal static void AddLoadHandler(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}

		/// <summary>
		/// Passing true lets any layout that was held back while suspended run immediately; false
		/// only lifts the suspension.
		/// </summary>
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		internal static void ResumeLayoutDeferred(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		/// <summary>
		/// Each NoInlining wrapper stays a separate call that the JIT will not fold into its
		/// caller; this one forwards to Loader2.DoNothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupTask()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagOne()
		{
			return AppStorage.UserDataStore.GetFlag4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagTwo()
		{
			return AppStorage.UserDataStore.GetFlag5();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadAfterUpdateFlag()
		{
			return AppStorage.UserDataStore.bAfterUpdate;
		}

		/// <summary>
		/// Returns whatever ResolveSecret yields, stored in the session field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSessionObject()
		{
			return AppStorage.UserDataStore.ResolveSecret();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagThree()
		{
			return AppStorage.UserDataStore.ReadBoolValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAuthorName()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAuthorValue()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagFour()
		{
			return AppStorage.UserDataStore.GetFlag0();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagFive()
		{
			return AppStorage.UserDataStore.GetFlag1();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagSix()
		{
			return AppStorage.UserDataStore.IsStrictModeEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagSeven()
		{
			return AppStorage.UserDataStore.IsPreviewEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagEight()
		{
			return AppStorage.UserDataStore.GetFlag2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagNine()
		{
			return AppStorage.UserDataStore.GetFlag8();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagTen()
		{
			return AppStorage.UserDataStore.GetFlag3();
		}

		/// <summary>
		/// The int from GetStartupValue is what becomes sheetCountText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSheetCount()
		{
			return SwToolbarApp.ToolbarForm.GetStartupValue();
		}

		/// <summary>
		/// Returns the int from SettingsManager.IndexOfKey for the control array and key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareObjects(object c, object d)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(c, d);
		}

		/// <summary>
		/// Returns null when c is not placed on any form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormOfControl(object c)
		{
			return ((Control)c).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParentControl(object c, object d)
		{
			((Control)c).Parent = (Control)d;
		}

		/// <summary>
		/// Forwards to SettingsManager.MatchesControlText and passes its bool through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShouldCloseForm(object c, object d)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetRadioChecked(object c)
		{
			return ((RadioButton)c).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object c)
		{
			return ((Control)c).Text;
		}

		/// <summary>
		/// Casting to string makes == compare by value: two nulls are equal, null against "a" is
		/// not, and a non-string argument throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object c, object d)
		{
			return (string)c == (string)d;
		}

		/// <summary>
		/// Casts each argument to its expected type and calls ConfigureButton on the toolbar, with
		/// the exporter, button, predicate and handler in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunSheetAction(object c, object d, object e, object o, object handler)
		{
			((SwToolbarForms.ToolbarForm)c).ConfigureButton((DrawingDocs.SlideExporter)d, (Button)e, (SwToolbarForms.ToolbarForm.MenuItemPredicate)o, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSheetTitle(object c, object d)
		{
			((DrawingDocs.SlideExporter)c).AppendRow((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeOfHandle(RuntimeTypeHandle c)
		{
			return Type.GetTypeFromHandle(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetRuntimeHandle(int token)
		{
			return typeof(MainForm).TypeHandle;
		}

		/// <summary>
		/// Builds a dynamic conversion binder that converts to type d, with e as the calling
		/// context.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(CSharpBinderFlags c, Type d, Type e)
		{
			return Binder.Convert(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDocumentName(object c, object d)
		{
			((DrawingDocs.SlideExporter)c).WriteColumnEntry((string)d);
		}

		/// <summary>
		/// Asks the drawing helper for the paper size name of the given SolidWorks sheet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSheetInfo(object c, object d)
		{
			return ((SolidWorksDrawingTools2.DrawingViewHelper)c).GetPaperSizeName((SolidWorks.Interop.sldworks.Sheet)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadFlagEleven()
		{
			return Automation.UpdateScheduler.ShouldContinuePolling();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDocumentPath(object c, object d)
		{
			((DrawingDocs.SlideExporter)c).WriteNotesEntry((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MatchFields(object c, object d, object e, object o)
		{
			return App.CustomProperties.CustomPropertyReader.UpdateCustomProperty(c, d, e, o);
		}

		/// <summary>
		/// Calls Save on the document through the IModelDoc2 interop interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveModelDoc(object c)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).Save();
		}

		/// <summary>
		/// Passes both arguments unchanged to SolidWorksDocumentHelper.CloseUnlistedDocument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyPropertyValue(object c, object d)
		{
			SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(c, d);
		}

		/// <summary>
		/// Returns the result of MessageTemplates.FormatPairFlagged for the pair c, d and the flag
		/// e.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadFieldValue(object c, object d, bool e)
		{
			return TextFormatting.MessageTemplates.FormatPairFlagged(c, d, e);
		}

		/// <summary>
		/// Called only from the static constructor, so EnsureInitialized runs before any other
		/// member of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatic()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
