/*
 * Collects options for automated drawing creation in a Windows Forms window and builds
 * flat-pattern drawings of sheet-metal models through the SolidWorks API. The constructor fills
 * display strings from a string table and option snapshots from the user data store, then creates
 * the annotation settings, the shared ViewNoteExporter and a sheet-metal helper. On Load and again
 * on FormClosing, the same ordered control list and key go to the settings manager, and Load also
 * docks a toolbar form into toolbarPanel. Link and checkbox handlers open dialogs whose results
 * land in text boxes, in textSegments or in the exporter's buffer. CreateFlatPatternDrawing later
 * reads that buffer as its template and textSegments for annotations, calls CreateFlatPatternViews
 * to lay out optional unfolded views, then saves and closes the drawing. Most remaining members
 * are static one-call helpers that cast object arguments to the real type and forward to a
 * framework, SolidWorks or library member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using swtoolbar.Properties;
using AnnotationItems;
using App.DrawingViews;
using ControlTextExport;
using DrawingAnnotations;
using DrawingAutomation2;
using DrawingDocs;
using ViewAnalysis;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingAutomation
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Display strings filled by the constructor; each holds whatever ResolveResource returns
		/// for its numeric id, typed as object.
		/// </summary>
		private object text1;

		private object text2;

		private object text3;

		private object text4;

		private object text5;

		private object text6;

		private object text7;

		private object text8;

		private object text9;

		private object text10;

		private object text11;

		private object text12;

		private object text13;

		private object text14;

		private object text15;

		private object text16;

		private object text17;

		private object text18;

		private object text19;

		private object text20;

		/// <summary>
		/// True only while OnLoadDrawing runs; ReportCheckBox_CheckedChanged tests it so that a
		/// reportCheckBox change raised during that span shows no message.
		/// </summary>
		private bool isLoading;

		/// <summary>
		/// String-table entry that OnLoadDrawing and MainForm_FormClosing both hand to the settings
		/// manager together with the GetSettingControls list, so both calls work under the same
		/// key.
		/// </summary>
		private object settingsKey;

		/// <summary>
		/// Set to 1 by the constructor; only its decimal text, "1", reaches the ToolbarForm
		/// constructor in OnLoadDrawing.
		/// </summary>
		private int formId;

		/// <summary>
		/// Created in OnLoadDrawing, not in the constructor, so it stays null until the Load event
		/// has fired.
		/// </summary>
		private object toolbarForm;

		/// <summary>
		/// Built from a FontColorForm in the constructor and cast to AnnotationBuilder in
		/// CreateFlatPatternDrawing; that cast throws InvalidCastException if BuildSettings
		/// returned any other type.
		/// </summary>
		private object annotationBuilder;

		/// <summary>
		/// Sheet-metal helper created once per form and passed as the first argument to
		/// GetCachedPathResult, FindLastFeatureNamed and GetSheetMetalThickness.
		/// </summary>
		private object sheetMetalHelper;

		private object value1;

		/// <summary>
		/// Eight strings looked up one per id in the constructor and kept for the life of the form.
		/// </summary>
		private object name1;

		private object name2;

		private object name3;

		private object name4;

		private object name5;

		private object name6;

		private object name7;

		private object name8;

		/// <summary>
		/// Text snapshots of user-store values, taken once in the constructor with ToString; later
		/// changes in the store do not update them.
		/// </summary>
		private object flag4Text;

		private object flag5Text;

		private object afterUpdateText;

		/// <summary>
		/// Object returned by the store's ResolveSecret, read once at construction and kept as it
		/// came back.
		/// </summary>
		private object secretValue;

		private object boolValueText;

		private object autoAddAuthorName;

		private object autoAddAuthorValue;

		private object flag0Text;

		private object flag1Text;

		private object strictModeText;

		private object previewText;

		/// <summary>
		/// The same store getters as the text snapshots, called a second time and kept as bool;
		/// each is a separate read of the store.
		/// </summary>
		private bool flag4;

		private bool flag5;

		private bool afterUpdate;

		private bool flag2;

		private bool boolValue;

		private bool flag8;

		private bool flag3;

		private bool flag0;

		private bool flag1;

		private bool strictMode;

		private bool previewEnabled;

		/// <summary>
		/// Values copied from ToolbarForm statics when this form is constructed; ScaleFactor is
		/// kept only as its ToString text.
		/// </summary>
		private object resourceLabel;

		private object emptyValue;

		private object scaleFactorText;

		private object startupValueText;

		/// <summary>
		/// Constant after construction; number2 and number6 both hold 20.
		/// </summary>
		private int number1;

		private int number2;

		private int number3;

		private int number4;

		private int number5;

		private int number6;

		private int number7;

		private int number8;

		private int number9;

		private int number10;

		private int number11;

		/// <summary>
		/// Exporter shared across handlers: OpenFolderLink_LinkClicked stores the picked path in
		/// its buffer, and CreateFlatPatternDrawing uses that buffer as the new drawing's template
		/// and reads its option fields to choose which steps run.
		/// </summary>
		private object viewNoteExporter;

		/// <summary>
		/// Last sender of ToolButton_Click or MenuButton_Click; the as-cast leaves it null when the
		/// sender is not a Button.
		/// </summary>
		private object clickedButton;

		private object value2;

		private List<string> stringList1;

		private List<string> stringList2;

		/// <summary>
		/// Replaced with a fresh OptionsForm each time the options dialog closes with OK; null
		/// before the first such close.
		/// </summary>
		private object optionsForm;

		/// <summary>
		/// Null until the report dialog in ReportLink_LinkClicked returns OK; afterwards holds that
		/// form's entries, which CreateFlatPatternDrawing passes to AnnotateViewEntries.
		/// </summary>
		private List<TextSegment> textSegments;

		/// <summary>
		/// Thirty-four strings resolved by the constructor, one id each.
		/// </summary>
		private object label1;

		private object label2;

		private object label3;

		private object label4;

		private object label5;

		private object label6;

		private object label7;

		private object label8;

		private object label9;

		private object label10;

		private object label11;

		private object label12;

		private object label13;

		private object label14;

		private object label15;

		private object label16;

		private object label17;

		private object label18;

		private object label19;

		private object label20;

		private object label21;

		private object label22;

		private object label23;

		private object label24;

		private object label25;

		private object label26;

		private object label27;

		private object label28;

		private object label29;

		private object label30;

		private object label31;

		private object label32;

		private object label33;

		private object label34;

		/// <summary>
		/// Disposed by Dispose(true) only when it is not null.
		/// </summary>
		private object components;

		/// <summary>
		/// Controls kept as object and cast to Control at each use; a field holding something that
		/// is not a Control makes that cast throw.
		/// </summary>
		private object control1;

		private object control2;

		private object control3;

		internal object control4;

		/// <summary>
		/// Enabled only while optionRadioButton is checked, and written into the settings text only
		/// in that case.
		/// </summary>
		private object optionControl;

		private object control5;

		private object control6;

		private object control7;

		private object control8;

		private object control9;

		/// <summary>
		/// A mouse click that leaves it checked opens the dimension dialog; its checked state also
		/// decides whether dimensionsTextBox enters the settings text.
		/// </summary>
		private CheckBox dimensionsCheckBox;

		private TextBox dimensionsTextBox;

		private object control10;

		private object control11;

		private object control12;

		private object control13;

		private object control14;

		private TextBox optionsTextBox;

		private object control15;

		private object control16;

		/// <summary>
		/// Visible only while reportCheckBox is checked; its text is the report dialog's joined
		/// rows.
		/// </summary>
		private TextBox reportTextBox;

		private object control17;

		private CheckBox reportCheckBox;

		private object control18;

		private object control19;

		private object control20;

		private object control21;

		private object control22;

		private object control23;

		/// <summary>
		/// Receives the toolbar form's PresentationHost as a child in OnLoadDrawing.
		/// </summary>
		private Panel toolbarPanel;

		private object control24;

		/// <summary>
		/// positionControl2 and positionControl1 are enabled only while optionRadioButton is
		/// unchecked, the opposite of optionControl.
		/// </summary>
		private object positionControl2;

		private object positionControl1;

		private object control25;

		private object control26;

		/// <summary>
		/// Chooses between optionControl and the two position controls, both for enabling in the UI
		/// and for what GetSettingsText writes.
		/// </summary>
		private RadioButton optionRadioButton;

		private object control27;

		private object control28;

		private object control29;

		private object control30;

		private object control31;

		private object control32;

		private object control33;

		/// <summary>
		/// Resolves every string and store value before InitializeComponent, then builds the
		/// annotation settings and the exporter last, so all fields except toolbarForm,
		/// optionsForm, textSegments and clickedButton are set when the constructor returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm()
		{
			// One table lookup per field; the ids are passed as they stand.
			text1 = ResolveResource(216342);
			text2 = ResolveResource(297132);
			text3 = ResolveResource(68654);
			text4 = ResolveResource(216434);
			text5 = ResolveResource(90794);
			text6 = ResolveResource(216818);
			text7 = ResolveResource(297224);
			text8 = ResolveResource(297276);
			text9 = ResolveResource(65718);
			text10 = ResolveResource(216766);
			text11 = ResolveResource(297344);
			text12 = ResolveResource(297396);
			text13 = ResolveResource(217474);
			text14 = ResolveResource(217606);
			text15 = ResolveResource(218106);
			text16 = ResolveResource(185078);
			text17 = ResolveResource(218454);
			text18 = ResolveResource(297464);
			text19 = ResolveResource(117542);
			text20 = ResolveResource(297748);
			settingsKey = ResolveResource(298008);
			formId = 1;
			sheetMetalHelper = new SheetMetalTools.SheetMetalHelper();
			name1 = ResolveResource(23522);
			name2 = ResolveResource(23536);
			name3 = ResolveResource(23550);
			name4 = ResolveResource(23564);
			name5 = ResolveResource(23578);
			name6 = ResolveResource(23592);
			name7 = ResolveResource(23606);
			name8 = ResolveResource(23620);
			// Each getter used for a text snapshot is called again a few lines below for its bool
			// field, so the store is read twice per value.
			flag4Text = GetFlag4().ToString();
			flag5Text = GetFlag5().ToString();
			afterUpdateText = GetAfterUpdate().ToString();
			secretValue = ResolveSecret();
			boolValueText = ReadBoolValue().ToString();
			autoAddAuthorName = GetAutoAddAuthorName();
			autoAddAuthorValue = GetAutoAddAuthorValue();
			flag0Text = GetFlag0().ToString();
			flag1Text = GetFlag1().ToString();
			strictModeText = IsStrictModeEnabled().ToString();
			previewText = IsPreviewEnabled().ToString();
			flag4 = GetFlag4();
			flag5 = GetFlag5();
			afterUpdate = GetAfterUpdate();
			flag2 = GetFlag2();
			boolValue = ReadBoolValue();
			flag8 = GetFlag8();
			flag3 = GetFlag3();
			flag0 = GetFlag0();
			flag1 = GetFlag1();
			strictMode = IsStrictModeEnabled();
			previewEnabled = IsPreviewEnabled();
			resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
			emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
			scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
			startupValueText = GetStartupValue().ToString();
			number1 = 10;
			number2 = 20;
			number3 = 11;
			number4 = 12;
			number5 = 13;
			number6 = 20;
			number7 = 30;
			number8 = 31;
			number9 = 50;
			number10 = 60;
			number11 = 70;
			label1 = ResolveResource(298030);
			label2 = ResolveResource(298146);
			label3 = ResolveResource(298214);
			label4 = ResolveResource(256306);
			label5 = ResolveResource(214590);
			label6 = ResolveResource(298282);
			label7 = ResolveResource(298334);
			label8 = ResolveResource(298386);
			label9 = ResolveResource(298438);
			label10 = ResolveResource(120422);
			label11 = ResolveResource(298490);
			label12 = ResolveResource(298542);
			label13 = ResolveResource(214054);
			label14 = ResolveResource(214106);
			label15 = ResolveResource(214198);
			label16 = ResolveResource(256466);
			label17 = ResolveResource(298594);
			label18 = ResolveResource(22416);
			label19 = ResolveResource(22312);
			label20 = ResolveResource(22364);
			label21 = ResolveResource(22468);
			label22 = ResolveResource(298646);
			label23 = ResolveResource(298698);
			label24 = ResolveResource(298766);
			label25 = ResolveResource(13686);
			label26 = ResolveResource(298858);
			label27 = ResolveResource(298950);
			label28 = ResolveResource(213790);
			label29 = ResolveResource(213842);
			label30 = ResolveResource(213934);
			label31 = ResolveResource(213450);
			label32 = ResolveResource(215902);
			label33 = ResolveResource(214290);
			label34 = ResolveResource(103302);
			// ApplyFormDefaults receives this form before InitializeComponent runs.
			ApplyFormDefaults(this);
			InitializeComponent();
			// The FontColorForm is constructed with 0 only to call BuildSettings; it is not shown
			// or stored, only its result is.
			FontColorPicker.FontColorForm fontColorForm = new FontColorPicker.FontColorForm(0);
			annotationBuilder = BuildSettings(fontColorForm);
			// The exporter exists from construction with isExporting set to true, so its buffer
			// and option fields are there for every handler before Load.
			viewNoteExporter = new ViewNoteExporter();
			((ViewNoteExporter)viewNoteExporter).isExporting = true;
		}

		/// <summary>
		/// Load handler: clears feature caches, gives the option controls and key to the settings
		/// manager, then builds the toolbar form and moves its host into toolbarPanel, all
		/// bracketed by isLoading.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnLoadDrawing(object sender, EventArgs e)
		{
			isLoading = true;
			// Feature-tree caches are cleared before any settings or toolbar work.
			ResetFeatureCaches();
			// The returned index is discarded; only the call's effect matters here.
			IndexOfKey(GetSettingControls(), settingsKey);
			// FindForm on a Form returns the form itself, so the toolbar form receives this
			// MainForm as its parent form.
			toolbarForm = new SwToolbarForms.ToolbarForm(formId.ToString(), (Form)GetParentForm(this));
			// Setting Parent removes the host from any previous parent and adds it to
			// toolbarPanel's Controls collection.
			SetParentControl(((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost, toolbarPanel);
			isLoading = false;
		}

		/// <summary>
		/// On close, the same control list and key go back to the settings manager; the bool result
		/// is ignored and e.Cancel is left alone, so closing is never stopped here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			MatchesControlText(GetSettingControls(), settingsKey);
		}

		/// <summary>
		/// Builds a new array on every call in a fixed order; because Load and FormClosing both use
		/// it, adding, removing or reordering an entry changes what both calls see.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] GetSettingControls()
		{
			// Typed fields go in directly and object fields are cast to Control; a null field
			// becomes a null entry in the array.
			return new Control[]
			{
				(Control)control13,
				(Control)control12,
				(Control)control11,
				(Control)control10,
				dimensionsCheckBox,
				(Control)control25,
				optionRadioButton,
				(Control)control26,
				(Control)optionControl,
				(Control)positionControl2,
				(Control)control2,
				(Control)control3,
				reportCheckBox,
				(Control)control29,
				(Control)control28,
				(Control)control27,
				(Control)control30,
				(Control)control19,
				optionsTextBox,
				reportTextBox,
				dimensionsTextBox,
				(Control)control33
			};
		}

		/// <summary>
		/// Produces a text description of the current options with ControlTextBuilder, including
		/// dependent controls only when their switch is on. Example: with reportCheckBox unchecked
		/// and optionRadioButton unchecked, reportTextBox is skipped and positionControl1 with
		/// positionControl2 are written instead of optionControl.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSettingsText()
		{
			ControlTextBuilder builder = new ControlTextBuilder();
			// The append order here is the order of entries in the returned text.
			AppendControl(builder, control7);
			// Three-control overload with indent 2; the two-control and single-control overloads
			// below use the same indent.
			ArrangeControls(builder, control23, control3, control2, 2);
			AppendControl(builder, reportCheckBox);
			// reportTextBox is written only when reportCheckBox is checked.
			if (IsChecked(reportCheckBox))
			{
				AppendControl(builder, reportTextBox);
			}
			AddControlAt(builder, control29, 2);
			AddControlAt(builder, control28, 2);
			AddControlAt(builder, control27, 2);
			AddControlAt(builder, control30, 2);
			AppendControl(builder, control19);
			AddControlAt(builder, control31, 2);
			PlaceControls(builder, control15, optionsTextBox, 2);
			PlaceControls(builder, control5, control16, 2);
			AppendControl(builder, control24);
			// Same pattern for the dimensions pair: the text box follows its checkbox only when
			// checked.
			AppendControl(builder, dimensionsCheckBox);
			if (IsChecked(dimensionsCheckBox))
			{
				AppendControl(builder, dimensionsTextBox);
			}
			ArrangeControls(builder, control25, control26, optionRadioButton, 2);
			// Exactly one branch runs, matching the enabling done in
			// OptionRadioButton_CheckedChanged.
			if (IsRadioChecked(optionRadioButton))
			{
				AddControlAt(builder, optionControl, 2);
			}
			else
			{
				PlaceControls(builder, positionControl1, positionControl2, 2);
			}
			return (string)BuildText(builder);
		}

		/// <summary>
		/// Records the sender before calling HandleButtonClick, so the button is available there
		/// through clickedButton.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolButton_Click(object sender, EventArgs e)
		{
			clickedButton = (sender as Button);
			HandleButtonClick();
		}

		/// <summary>
		/// Identical to ToolButton_Click: menu and tool buttons share one path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MenuButton_Click(object sender, EventArgs e)
		{
			clickedButton = (sender as Button);
			HandleButtonClick();
		}

		/// <summary>
		/// Creates one drawing for model, places a flat-pattern view at the sheet centre, adds
		/// unfolded views, notes, dimensions and annotations as the exporter's flags ask, saves to
		/// path and closes the drawing. Exceptions from any SolidWorks call propagate to the
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CreateFlatPatternDrawing(ModelDoc2 model, string path)
		{
			ViewNoteExporter exporter = (ViewNoteExporter)viewNoteExporter;
			// The template is the exporter's buffer, i.e. the path last picked in
			// OpenFolderLink_LinkClicked; the paper size is user-defined with width and height
			// arguments of 12.
			ModelDoc2 drawingModel = ((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).INewDocument2((string)exporter.buffer, (int)swDwgPaperSizes_e.swDwgPapersUserDefined, 12d, 12d);
			DrawingDoc drawing = (DrawingDoc)drawingModel;
			Sheet sheet = (Sheet)drawing.GetCurrentSheet();
			// Elements 5 and 6 of the sheet properties are the sheet width and height, so halving
			// them gives the centre. Example: a 0.42 by 0.297 sheet puts the view at (0.21,
			// 0.1485).
			double[] sheetProperties = (double[])sheet.GetProperties();
			// Empty configuration name; the sixth argument, which the API uses to hide bend lines,
			// is the negation of ShouldKeepNotes.
			View flatView = drawing.CreateFlatPatternViewFromModelView3(model.GetPathName(), "", sheetProperties[5] / 2d, sheetProperties[6] / 2d, 0d, !ShouldKeepNotes(viewNoteExporter), false);
			// Adds the optional unfolded views; the size array it returns is not used here.
			CreateFlatPatternViews(model, drawingModel, drawing, flatView);
			ExportViewNotes(viewNoteExporter, drawingModel, drawing, flatView);
			// The dimension form is only created when at least one flag is set; keepSelection adds
			// preparation and view dimensions, forceRefresh adds annotations, and with both set
			// they run in that order.
			if (exporter.keepSelection || exporter.forceRefresh)
			{
				DrawingDimensionForm dimensionForm = new DrawingDimensionForm(1);
				if (exporter.keepSelection)
				{
					PrepareDrawing(dimensionForm, drawingModel, drawing);
					CreateViewDimensions(dimensionForm, drawingModel, drawing, flatView);
				}
				if (exporter.forceRefresh)
				{
					FinishDrawing(dimensionForm, drawingModel, drawing, flatView);
				}
			}
			// Selections made while building views are cleared and the drawing is rebuilt before
			// view settings and annotations are applied.
			drawingModel.ClearSelection2(true);
			EditRebuild2(drawingModel);
			ApplyViewSettings(viewNoteExporter, drawingModel, flatView);
			// textSegments is passed as it stands, which is null if the report dialog never
			// returned OK.
			if (exporter.useSheetScale)
			{
				((AnnotationBuilder)annotationBuilder).AnnotateViewEntries(drawingModel, null, flatView, textSegments);
			}
			if (exporter.includeSubfolders)
			{
				// Keeps everything before the last '.' and appends a string-table suffix. Example:
				// "D:\out\part.SLDDRW" becomes "D:\out\part" plus that suffix. A path with no '.'
				// makes LastIndexOfChar return -1 and Remove throw ArgumentOutOfRangeException.
				string extraPath = (string)ConcatStrings(RemoveFrom(path, LastIndexOfChar(path, '.')), ResolveResource(23720));
				drawingModel.SaveAs(extraPath);
			}
			// The main save comes after the optional extra save, so both files are written from
			// the same finished document.
			drawingModel.SaveAs(path);
			((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).CloseDoc(drawingModel.GetTitle());
			// Returns true whenever this line is reached; failures surface as exceptions, not as
			// false.
			return true;
		}

		/// <summary>
		/// Adds up to two unfolded views of the flat-pattern view, one above and one to the right,
		/// switches the flat view to a matching configuration when one exists, and returns the
		/// extra width and height those views take.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double[] CreateFlatPatternViews(ModelDoc2 model, ModelDoc2 drawingModel, DrawingDoc drawing, View view)
		{
			ViewNoteExporter exporter = (ViewNoteExporter)viewNoteExporter;
			double[] size = new double[2];
			// First outline measured from the view as created; replaced if the configuration is
			// switched below.
			OutlineAnalyzer outline = new OutlineAnalyzer(view);
			string modelPath = view.ReferencedDocument.GetPathName();
			string configuration = view.ReferencedConfiguration;
			// A name already ending in the suffix is stripped so the unfolded views get the base
			// name; Replace removes every occurrence of the suffix, not only the trailing one.
			if (EndsWithText(configuration, ResolveResource(103880)))
			{
				configuration = (string)ReplaceText(configuration, ResolveResource(103880), "");
			}
			else
			{
				// Otherwise look for a configuration named base name plus suffix; on a match the
				// flat view is switched to it and rebuilt, while configuration keeps the base name
				// for the unfolded views.
				string[] configurationNames = (string[])model.GetConfigurationNames();
				string flatConfiguration = (string)ConcatStrings(configuration, ResolveResource(103880));
				foreach (string configurationName in configurationNames)
				{
					if (TextEquals(configurationName, flatConfiguration))
					{
						// The view is activated and selected by name, with a select type from the
						// string table, before its referenced configuration is changed.
						drawing.ActivateView(view.Name);
						drawingModel.Extension.SelectByID2(view.Name, (string)ResolveResource(103976), 0d, 0d, 0d, false, 0, null, 0);
						drawing.ChangeRefConfigurationOfFlatPatternView(modelPath, configurationName);
						view.ReferencedConfiguration = configurationName;
						RebuildDrawing(drawing);
						// Re-measured so later placement uses the view as it is after the switch.
						outline = new OutlineAnalyzer(view);
					}
				}
			}
			// displayMode is fixed at 1, so edges and facetted below are always false.
			int displayMode = 1;
			bool edges = displayMode == 7;
			bool facetted = displayMode == 6 || displayMode == 5 || displayMode == 4;
			view.SetDisplayMode3(false, displayMode, facetted, edges);
			// Each stays null when its option is off; the null checks further down rely on that.
			View topView = null;
			View sideView = null;
			OutlineAnalyzer topOutline = null;
			OutlineAnalyzer sideOutline = null;
			// Top view: created above the flat view while hideDimensions is set.
			if (exporter.hideDimensions)
			{
				drawingModel.ClearSelection2(true);
				drawingModel.Extension.SelectByID2(view.Name, (string)ResolveResource(103976), 0d, 0d, 0d, false, 0, null, 0);
				// Initial spot directly above: x is the flat centre, y is centre plus half height
				// plus tolerance. Example: centre y 0.15, half height 0.05, tolerance 0.01 gives
				// 0.21.
				topView = drawing.CreateUnfoldedViewAt3(outline.CenterX, outline.CenterY + GetHalfHeight(outline) + exporter.tolerance, 0d, false);
				drawingModel.ClearSelection2(true);
				drawing.ActivateView(topView.Name);
				drawingModel.Extension.SelectByID2(topView.Name, (string)ResolveResource(103976), 0d, 0d, 0d, false, 0, null, 0);
				// The new view is pointed at the base configuration and set to follow its parent's
				// scale.
				drawing.ChangeRefConfigurationOfFlatPatternView(modelPath, configuration);
				topView.ReferencedConfiguration = configuration;
				topView.UseParentScale = true;
				topView.UseSheetScale = 1;
				// Measured after the configuration change, then used to reposition the view.
				topOutline = new OutlineAnalyzer(topView);
				topView.SetDisplayMode3(false, displayMode, facetted, edges);
			}
			// Side view: same steps as the top view but offset to the right, while useDefaultFont
			// is set.
			if (exporter.useDefaultFont)
			{
				drawingModel.ClearSelection2(true);
				drawingModel.Extension.SelectByID2(view.Name, (string)ResolveResource(103976), 0d, 0d, 0d, false, 0, null, 0);
				// Example: centre x 0.2, half width 0.1, tolerance 0.01 gives an initial x of
				// 0.31.
				sideView = drawing.CreateUnfoldedViewAt3(outline.CenterX + GetHalfWidth(outline) + exporter.tolerance, outline.CenterY, 0d, false);
				drawing.ActivateView(sideView.Name);
				drawingModel.Extension.SelectByID2(sideView.Name, (string)ResolveResource(103976), 0d, 0d, 0d, false, 0, null, 0);
				drawing.ChangeRefConfigurationOfFlatPatternView(modelPath, configuration);
				sideView.ReferencedConfiguration = configuration;
				sideView.UseParentScale = true;
				sideView.UseSheetScale = 1;
				sideOutline = new OutlineAnalyzer(sideView);
				sideView.SetDisplayMode3(false, displayMode, facetted, edges);
			}
			// Moves the top view's centre out by its own half height so its lower edge sits one
			// tolerance above the flat view. Continuing the example with a top half height of
			// 0.03: y becomes 0.24, lower edge 0.21, flat top 0.20.
			if (topOutline != null)
			{
				double x = outline.CenterX;
				double y = outline.CenterY + GetHalfHeight(outline) + exporter.tolerance + GetHalfHeight(topOutline);
				topView.Position = new double[] { x, y };
			}
			if (sideOutline != null)
			{
				// Same for the side view: with a side half width of 0.05, x becomes 0.2 + 0.1 +
				// 0.01 + 0.05 = 0.36.
				double x = outline.CenterX + GetHalfWidth(outline) + exporter.tolerance + GetHalfWidth(sideOutline);
				double y = outline.CenterY;
				sideView.Position = new double[] { x, y };
			}
			RedrawGraphics(drawingModel);
			// Each dimension is two tolerances plus the extent of the view on that side. Example:
			// tolerance 0.01 and side width 0.1 give size[0] 0.12. With neither view built both
			// entries stay 0 from the array's default.
			if (topOutline != null && sideOutline != null)
			{
				size[0] = exporter.tolerance * 2d + sideOutline.Width;
				size[1] = exporter.tolerance * 2d + topOutline.Height;
			}
			else if (topOutline != null)
			{
				size[0] = 0d;
				size[1] = exporter.tolerance * 2d + topOutline.Height;
			}
			else if (sideOutline != null)
			{
				size[0] = exporter.tolerance * 2d + sideOutline.Width;
				size[1] = 0d;
			}
			return size;
		}

		/// <summary>
		/// Keeps enabling in step with the radio button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OptionRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			object obj = positionControl2;
			bool flag;
			// flag is assigned inline: the position controls get the negation and optionControl
			// the checked state, so only one side is enabled at a time.
			SetEnabled(positionControl1, flag = !IsRadioChecked(optionRadioButton));
			SetEnabled(obj, flag);
			SetEnabled(optionControl, IsRadioChecked(optionRadioButton));
		}

		/// <summary>
		/// The about dialog is modal; the handler returns after it closes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AboutLink_Click(object sender, EventArgs e)
		{
			ToolbarDialogs.AboutForm aboutForm = new ToolbarDialogs.AboutForm();
			ShowFormDialog(aboutForm);
		}

		/// <summary>
		/// The export form is shown modeless; Show returns at once and the form stays open on its
		/// own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportLink_Click(object sender, EventArgs e)
		{
			DrawingExport2.DrawingExportForm exportForm = new DrawingExport2.DrawingExportForm();
			ShowForm(exportForm);
		}

		/// <summary>
		/// MouseClick is raised only for mouse clicks, so toggling the checkbox from the keyboard
		/// does not open the dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DimensionsCheckBox_MouseClick(object sender, MouseEventArgs e)
		{
			// A click that unchecks the box does nothing; dimensionsTextBox keeps its earlier
			// text.
			if (!IsChecked(dimensionsCheckBox))
			{
				return;
			}
			DrawingDimensionForm dimensionForm = new DrawingDimensionForm(1);
			if (ShowFormDialog(dimensionForm) == DialogResult.OK)
			{
				// A string-table token in the dialog's note text is replaced by
				// Environment.NewLine so each part shows on its own line in the text box.
				SetControlText(dimensionsTextBox, ReplaceText(GetResultText(dimensionForm), ResolveResource(104042), GetNewLine()));
			}
		}

		/// <summary>
		/// The buffer is overwritten on every click, with "" when the picker is cancelled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenFolderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FileLocationBrowser.FileLocationBrowserForm pathPicker = new FileLocationBrowser.FileLocationBrowserForm();
			((ViewNoteExporter)viewNoteExporter).buffer = GetSelectedPath(pathPicker);
			// On cancel the handler returns with the buffer left empty, and that empty string is
			// what CreateFlatPatternDrawing would then use as its template.
			if (GetTextLength(((ViewNoteExporter)viewNoteExporter).buffer) == 0)
			{
				return;
			}
			// Only when no document is returned for the path is its containing folder opened;
			// otherwise nothing more happens here.
			ModelDoc2 document = (ModelDoc2)GetDocument(((ViewNoteExporter)viewNoteExporter).buffer);
			if (document == null)
			{
				string folder = (string)GetDirectory(((ViewNoteExporter)viewNoteExporter).buffer);
				OpenFolder(folder);
			}
		}

		/// <summary>
		/// Options dialog; only an OK result changes anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OptionsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OptionsApp.OptionsForm dialog = new OptionsApp.OptionsForm(1);
			if (ShowFormDialog(dialog) == DialogResult.OK)
			{
				// The text box shows the dialog's result string.
				SetControlText(optionsTextBox, GetOptionsResult(dialog));
				// The stored form is a fresh instance, not the dialog just shown.
				optionsForm = new OptionsApp.OptionsForm(1);
			}
		}

		/// <summary>
		/// Visibility follows the checkbox in every case; the message is shown only for a check
		/// made outside OnLoadDrawing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReportCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			SetControlVisible(reportTextBox, IsChecked(reportCheckBox));
			if (!isLoading && IsChecked(reportCheckBox))
			{
				WriteMessage(ResolveResource(271420));
			}
		}

		/// <summary>
		/// Report dialog; on OK the entries and joined row text both come from the same form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ReportViewer.MainForm reportForm = new ReportViewer.MainForm(0);
			// The form's SharedState control is hidden before the dialog opens.
			SetControlVisible(reportForm.SharedState, false);
			if (ShowFormDialog(reportForm) == DialogResult.OK)
			{
				// Replaces any earlier entries; a cancelled dialog keeps the previous
				// textSegments.
				textSegments = reportForm.BuildEntries();
				SetControlText(reportTextBox, JoinRowText(reportForm));
			}
		}

		/// <summary>
		/// Disposes components only on an explicit dispose, then lets the base Form release its own
		/// resources.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeComponent(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// One string-table lookup per call; nothing is cached here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveResource(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// Reads the store directly on every call; no value is cached in this form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetFlag4()
		{
			return AppStorage.UserDataStore.GetFlag4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetFlag5()
		{
			return AppStorage.UserDataStore.GetFlag5();
		}

		/// <summary>
		/// Reads a store field rather than calling a store method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetAfterUpdate()
		{
			return AppStorage.UserDataStore.bAfterUpdate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveSecret()
		{
			return AppStorage.UserDataStore.ResolveSecret();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadBoolValue()
		{
			return AppStorage.UserDataStore.ReadBoolValue();
		}

		/// <summary>
		/// Returns the store field typed as object; the caller decides how to use it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorName()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAutoAddAuthorValue()
		{
			return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetFlag0()
		{
			return AppStorage.UserDataStore.GetFlag0();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetFlag1()
		{
			return AppStorage.UserDataStore.GetFlag1();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsStrictModeEnabled()
		{
			return AppStorage.UserDataStore.IsStrictModeEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPreviewEnabled()
		{
			return AppStorage.UserDataStore.IsPreviewEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetFlag2()
		{
			return AppStorage.UserDataStore.GetFlag2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetFlag8()
		{
			return AppStorage.UserDataStore.GetFlag8();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetFlag3()
		{
			return AppStorage.UserDataStore.GetFlag3();
		}

		/// <summary>
		/// Forwards to a ToolbarForm static; the constructor keeps only its ToString text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStartupValue()
		{
			return SwToolbarApp.ToolbarForm.GetStartupValue();
		}

		/// <summary>
		/// Throws InvalidCastException if form is not a FontColorForm.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildSettings(object form)
		{
			return ((FontColorPicker.FontColorForm)form).BuildSettings();
		}

		/// <summary>
		/// Clears the feature-tree reader's caches; OnLoadDrawing calls it first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetFeatureCaches()
		{
			FeatureTreeScanner.FeatureTreeReader.ResetCaches();
		}

		/// <summary>
		/// Returns the settings manager's index; OnLoadDrawing discards it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfKey(object controls, object key)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
		}

		/// <summary>
		/// FindForm walks up the parent chain to the nearest Form, returning the control itself
		/// when it is a Form and null when there is none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		/// <summary>
		/// Assigning Parent detaches the control from its old parent and adds it to the new one's
		/// Controls collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParentControl(object control, object parent)
		{
			((Control)control).Parent = (Control)parent;
		}

		/// <summary>
		/// Returns the settings manager's result; MainForm_FormClosing ignores it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MatchesControlText(object controls, object key)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
		}

		/// <summary>
		/// Single-control append with the builder's default layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendControl(object builder, object control)
		{
			((ControlTextBuilder)builder).AppendControl((Control)control);
		}

		/// <summary>
		/// Three controls appended as one entry with the given indent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ArrangeControls(object builder, object first, object second, object third, int indent)
		{
			((ControlTextBuilder)builder).AppendControl((Control)first, (Control)second, (Control)third, indent);
		}

		/// <summary>
		/// Throws InvalidCastException for a non-CheckBox and NullReferenceException for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		/// <summary>
		/// Single control appended with an explicit indent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlAt(object builder, object control, int indent)
		{
			((ControlTextBuilder)builder).AppendControl((Control)control, indent);
		}

		/// <summary>
		/// Two controls appended as one entry with the given indent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PlaceControls(object builder, object first, object second, int indent)
		{
			((ControlTextBuilder)builder).AppendControl((Control)first, (Control)second, indent);
		}

		/// <summary>
		/// Same cast rules as IsChecked, for a RadioButton.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		/// <summary>
		/// Returns the builder's accumulated text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildText(object builder)
		{
			return ((ControlTextBuilder)builder).GetText();
		}

		/// <summary>
		/// Clears the window automator's registered entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetWindowEntries()
		{
			ProcessAutomation.WindowAutomator.ResetEntries();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// Hands the message to the diagnostic logger.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportDiagnostic(object message)
		{
			DiagnosticsLogging.DiagnosticLogger.Report(message);
		}

		/// <summary>
		/// String.IndexOf(string) compares with the current culture; it returns 0 for an empty
		/// value and -1 when not found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		/// <summary>
		/// Shows the picker modally and returns "" for any result other than OK, so callers can
		/// test for cancel with a length of 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedPath(object picker)
		{
			FileLocationBrowser.FileLocationBrowserForm browser = (FileLocationBrowser.FileLocationBrowserForm)picker;
			return browser.ShowDialog() == DialogResult.OK ? browser.SelectedPath : "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericValue(object numericUpDown)
		{
			return ((NumericUpDown)numericUpDown).Value;
		}

		/// <summary>
		/// Converts decimal to the nearest double; digits beyond double precision are rounded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDoubleValue(decimal value)
		{
			return System.Convert.ToDouble(value);
		}

		/// <summary>
		/// Returns the launcher's active document typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetActiveDocument();
		}

		/// <summary>
		/// Throws InvalidCastException unless list is a List of TextSegment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object list)
		{
			return ((List<TextSegment>)list).Count;
		}

		/// <summary>
		/// Throws NullReferenceException for null text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearList(object list)
		{
			((List<TextSegment>)list).Clear();
		}

		/// <summary>
		/// String concatenation treats null as empty, so ConcatStrings(null, "a") gives "a".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return (string)first + (string)second;
		}

		/// <summary>
		/// Forwards both inputs to the dialog helper's check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ValidateInputPair(object first, object second)
		{
			return StartupDialogs.DialogHelper.ValidateInputPair(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearDiagnosticReport(object message)
		{
			DiagnosticsLogging.DiagnosticLogger.ClearReport(message);
		}

		/// <summary>
		/// Casts all four arguments to their ToolbarForm and exporter types before configuring the
		/// button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ConfigureToolbarButton(object form, object exporter, object button, object predicate, object handler)
		{
			((SwToolbarForms.ToolbarForm)form).ConfigureButton((SlideExporter)exporter, (Button)button, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppendSlideRow(object exporter, object text)
		{
			((SlideExporter)exporter).AppendRow((string)text);
		}

		/// <summary>
		/// Forwards the model to the sheet-metal helper's cached lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCachedPathResult(object helper, object model)
		{
			return ((SheetMetalTools.SheetMetalHelper)helper).GetCachedPathResult((ModelDoc2)model);
		}

		/// <summary>
		/// The exporter builds the path from folder and name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildExportPath(object exporter, object folder, object name)
		{
			return ((ViewNoteExporter)exporter).BuildExportPath((string)folder, (string)name);
		}

		/// <summary>
		/// String.EndsWith(string) is culture-sensitive and returns true for an empty suffix.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object suffix)
		{
			return ((string)text).EndsWith((string)suffix);
		}

		/// <summary>
		/// String.Replace is ordinal and replaces every occurrence; an empty oldValue throws
		/// ArgumentException and a null newValue removes the matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		/// <summary>
		/// Removes leading and trailing white space.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteNotesLine(object exporter, object text)
		{
			((SlideExporter)exporter).WriteNotesLine((string)text);
		}

		/// <summary>
		/// Returns the rebuild result; CreateFlatPatternDrawing ignores it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EditRebuild2(object model)
		{
			return ((IModelDoc2)model).EditRebuild3();
		}

		/// <summary>
		/// Saves the document in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveDocument(object model)
		{
			((IModelDoc2)model).Save();
		}

		/// <summary>
		/// Null parts count as empty, as in ConcatStrings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		/// <summary>
		/// Runs the scanner's select-and-rebuild step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectFeaturesAndRebuild(object scanner)
		{
			((FeatureSuppression.FeatureScanner)scanner).SelectFeaturesAndRebuild();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFeatureCount(object list)
		{
			return ((List<Feature>)list).Count;
		}

		/// <summary>
		/// exactMatch is passed through unchanged to the helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindLastFeatureNamed(object helper, object model, object name, bool exactMatch)
		{
			return ((SheetMetalTools.SheetMetalHelper)helper).FindLastFeatureNamed((ModelDoc2)model, (string)name, exactMatch);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringCount(object list)
		{
			return ((List<string>)list).Count;
		}

		/// <summary>
		/// Reports whether the feature is currently suppressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFeatureSuppressed(object feature)
		{
			return ((IFeature)feature).IsSuppressed();
		}

		/// <summary>
		/// Suppresses whatever is selected in the model and returns the API's result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EditSuppress(object model)
		{
			return ((IModelDoc2)model).EditSuppress2();
		}

		/// <summary>
		/// option and index go to the helper unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSheetMetalThickness(object helper, object feature, object model, short option, int index)
		{
			return ((SheetMetalTools.SheetMetalHelper)helper).GetSheetMetalThickness((Feature)feature, (ModelDoc2)model, option, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ParseDirectorySpec(object spec)
		{
			return FileTools.FileHelper.ParseDirectorySpec(spec);
		}

		/// <summary>
		/// Null parts count as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return (string)first + (string)second + (string)third + (string)fourth;
		}

		/// <summary>
		/// Path.GetDirectoryName returns null for a root path and "" for a bare file name;
		/// OpenFolderLink_LinkClicked passes that result straight to OpenFolder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectory(object path)
		{
			return Path.GetDirectoryName((string)path);
		}

		/// <summary>
		/// Returns false rather than throwing for null, malformed or inaccessible paths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		/// <summary>
		/// Creates every missing parent directory and does not fail when the directory already
		/// exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectory(object path)
		{
			return Directory.CreateDirectory((string)path);
		}

		/// <summary>
		/// Returns false for directories, null and malformed paths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatTimestampRecord(object value)
		{
			return FileTools.FileHelper.FormatTimestampRecord(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteRowEntry(object exporter, object text)
		{
			((SlideExporter)exporter).WriteRowEntry((string)text);
		}

		/// <summary>
		/// Forwards the path to the document helper; a null result makes OpenFolderLink_LinkClicked
		/// open the folder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocument(object path)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path);
		}

		/// <summary>
		/// Returns the update scheduler's decision on whether to keep polling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShouldContinuePolling()
		{
			return Automation.UpdateScheduler.ShouldContinuePolling();
		}

		/// <summary>
		/// Unsuppresses whatever is selected and returns the API's result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EditUnsuppress(object model)
		{
			return ((IModelDoc2)model).EditUnsuppress2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterWindow(object window)
		{
			ProcessAutomation.WindowAutomator.Register(window);
		}

		/// <summary>
		/// Its result is negated for the bend-line argument in CreateFlatPatternDrawing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShouldKeepNotes(object exporter)
		{
			return ((ViewNoteExporter)exporter).ShouldKeepNotes();
		}

		/// <summary>
		/// Exporter writes notes for the given view of the drawing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExportViewNotes(object exporter, object model, object drawing, object view)
		{
			((ViewNoteExporter)exporter).ExportViewNotes((ModelDoc2)model, (DrawingDoc)drawing, (View)view);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrepareDrawing(object form, object model, object drawing)
		{
			((DrawingDimensionForm)form).PrepareDrawing((ModelDoc2)model, (DrawingDoc)drawing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CreateViewDimensions(object form, object model, object drawing, object view)
		{
			((DrawingDimensionForm)form).CreateViewDimensions((ModelDoc2)model, (DrawingDoc)drawing, (View)view);
		}

		/// <summary>
		/// Calls AddViewAnnotations on the dimension form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FinishDrawing(object form, object model, object drawing, object view)
		{
			((DrawingDimensionForm)form).AddViewAnnotations((ModelDoc2)model, (DrawingDoc)drawing, (View)view);
		}

		/// <summary>
		/// Applies the exporter's view settings to the flat view after the rebuild.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyViewSettings(object exporter, object model, object view)
		{
			((ViewNoteExporter)exporter).ApplyViewSettings((ModelDoc2)model, (View)view);
		}

		/// <summary>
		/// Returns -1 when the character does not occur.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		/// <summary>
		/// Keeps the characters before startIndex, e.g. "a.b" with 1 gives "a"; a negative or too
		/// large index throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFrom(object text, int startIndex)
		{
			return ((string)text).Remove(startIndex);
		}

		/// <summary>
		/// Ordinal, case-sensitive comparison; two nulls compare equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextEquals(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// Rebuilds the drawing; CreateFlatPatternViews calls it after changing a view's
		/// configuration.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RebuildDrawing(object drawing)
		{
			((IDrawingDoc)drawing).EditRebuild();
		}

		/// <summary>
		/// Half of the outline's height, used for vertical spacing of the top view.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHalfHeight(object outline)
		{
			return ((OutlineAnalyzer)outline).HalfHeight();
		}

		/// <summary>
		/// Half of the outline's width, used for horizontal spacing of the side view.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHalfWidth(object outline)
		{
			return ((OutlineAnalyzer)outline).HalfWidth();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RedrawGraphics(object model)
		{
			((IModelDoc2)model).GraphicsRedraw2();
		}

		/// <summary>
		/// Blocks the calling thread; called on the UI thread it freezes the window for that time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SleepFor(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}

		/// <summary>
		/// Returns NaN when either argument is NaN.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double MaxOf(double first, double second)
		{
			return Math.Max(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomToFit(object model)
		{
			((IModelDoc2)model).ViewZoomtofit2();
		}

		/// <summary>
		/// Null elements count as empty; a null array throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatArray(object parts)
		{
			return string.Concat((string[])parts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RemoveFolderContents(object folder, object pattern, bool recursive, bool removeFolder, object filter)
		{
			return FileTools.FileHelper.RemoveFolderContents(folder, pattern, recursive, removeFolder, filter);
		}

		/// <summary>
		/// Values is a live view of the table; changing the table while enumerating it throws
		/// InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHashtableValues(object table)
		{
			return ((Hashtable)table).Values;
		}

		/// <summary>
		/// With GetCurrentItem and MoveNextItem this forms an enumeration: call MoveNextItem before
		/// the first GetCurrentItem, and stop when it returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorOf(object collection)
		{
			return ((IEnumerable)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteNotesEntry(object exporter, object text)
		{
			((SlideExporter)exporter).WriteNotesEntry((string)text);
		}

		/// <summary>
		/// File.Delete does not throw when the file is missing, but does when its directory is
		/// missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			File.Delete((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeComponent(object component)
		{
			((IDisposable)component).Dispose();
		}

		/// <summary>
		/// Directory.Delete with one argument removes only an empty directory and throws
		/// IOException otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteDirectory(object path)
		{
			Directory.Delete((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		/// <summary>
		/// Blocks until the dialog closes and returns how it was closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowForm(object control)
		{
			((Control)control).Show();
		}

		/// <summary>
		/// Calls GetNoteText on the dimension form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResultText(object form)
		{
			return ((DrawingDimensionForm)form).GetNoteText();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		/// <summary>
		/// A null text sets an empty string on the control; a non-string object throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void OpenFolder(object path)
		{
			Authoring.ShellHelper.OpenFolder(path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOptionsResult(object form)
		{
			return ((OptionsApp.OptionsForm)form).GetResult();
		}

		/// <summary>
		/// Hidden controls keep their value and still exist in the Controls collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteMessage(object message)
		{
			Authoring.ShellHelper.WriteMessage(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinRowText(object form)
		{
			return ((ReportViewer.MainForm)form).JoinRowText();
		}

		/// <summary>
		/// Each SuspendLayout needs a matching ResumeLayout; nested calls are counted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// BeginInit must be paired with EndInit on the same component.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginComponentInit(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// With this false, ReportProgress on the worker throws InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReportsProgress(object worker, bool value)
		{
			((BackgroundWorker)worker).WorkerReportsProgress = value;
		}

		/// <summary>
		/// With this false, CancelAsync on the worker throws InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSupportsCancellation(object worker, bool value)
		{
			((BackgroundWorker)worker).WorkerSupportsCancellation = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		/// <summary>
		/// Setting true on an auto-check radio button clears the others in the same container.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Adding a control that already has a parent moves it out of that parent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToControls(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object control, DockStyle value)
		{
			((Control)control).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object tabControl, Size value)
		{
			((TabControl)tabControl).ItemSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object control, Padding value)
		{
			((Control)control).Margin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPadding(object tabControl, Point value)
		{
			((TabControl)tabControl).Padding = value;
		}

		/// <summary>
		/// A value below -1 or past the last tab throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedIndex(object tabControl, int value)
		{
			((TabControl)tabControl).SelectedIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object tabPage, Point value)
		{
			((TabPage)tabPage).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageIndex(object tabPage, int value)
		{
			((TabPage)tabPage).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageVisualStyle(object tabPage, bool value)
		{
			((TabPage)tabPage).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		/// <summary>
		/// Indeterminate also makes Checked read as true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object checkBox, CheckState value)
		{
			((CheckBox)checkBox).CheckState = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkTabStop(object linkLabel, bool value)
		{
			((LinkLabel)linkLabel).TabStop = value;
		}

		/// <summary>
		/// The handler is added, not replaced; registering it twice runs it twice per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClicked(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object textBox, BorderStyle value)
		{
			((TextBoxBase)textBox).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReadOnly(object textBox, bool value)
		{
			((TextBoxBase)textBox).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageAlign(object button, ContentAlignment value)
		{
			((ButtonBase)button).ImageAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextAlign(object button, ContentAlignment value)
		{
			((ButtonBase)button).TextAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextImageRelation(object button, TextImageRelation value)
		{
			((ButtonBase)button).TextImageRelation = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChanged(object checkBox, object handler)
		{
			((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClick(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object control, Padding value)
		{
			((Control)control).Padding = value;
		}

		/// <summary>
		/// Values outside 0 to 99 throw ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDecimalPlaces(object numericUpDown, int value)
		{
			((NumericUpDown)numericUpDown).DecimalPlaces = value;
		}

		/// <summary>
		/// A negative increment throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIncrement(object numericUpDown, decimal value)
		{
			((NumericUpDown)numericUpDown).Increment = value;
		}

		/// <summary>
		/// A maximum below the current minimum lowers the minimum to match, and the value is moved
		/// into range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximum(object numericUpDown, decimal value)
		{
			((NumericUpDown)numericUpDown).Maximum = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimum(object numericUpDown, decimal value)
		{
			((NumericUpDown)numericUpDown).Minimum = value;
		}

		/// <summary>
		/// A value outside Minimum to Maximum throws ArgumentOutOfRangeException, so set the limits
		/// first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object numericUpDown, decimal value)
		{
			((NumericUpDown)numericUpDown).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRadioCheckedChanged(object radioButton, object handler)
		{
			((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupTabStop(object groupBox, bool value)
		{
			((GroupBox)groupBox).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseClick(object control, object handler)
		{
			((Control)control).MouseClick += (MouseEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		/// <summary>
		/// Together with SetAutoScaleMode this sets the base the form scales from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		/// <summary>
		/// Client size excludes borders and the title bar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// With true, the form gets key events before the focused control does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyPreview(object form, bool value)
		{
			((Form)form).KeyPreview = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		/// <summary>
		/// Only takes effect when set before the form is first shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosing(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoad(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// With false, layout is deferred until PerformControlLayout or a later layout pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// Closes the BeginComponentInit call made on the same component.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndComponentInit(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
	}
}
