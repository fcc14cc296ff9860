/*
 * A WinForms form that collects export options, restores and saves them in three groups of
 * controls, and builds flat-pattern drawings of sheet-metal models through the SolidWorks API.
 * RunExportSequence must run before the form is used: it restores the saved control values under
 * the isLoading guard, creates the options and toolbar forms, and applies the initial enable
 * state. FormClosing writes the same three groups back under the same keys.
 * CreateFlatPatternDrawing uses the shared viewNoteExporter flags, the annotationBuilder made in
 * the constructor and the textSegments picked in the report dialog to decide which notes,
 * dimensions and annotations go on the new drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using AnnotationItems;
using AppStorage;
using App.DrawingViews;
using App.ReferenceUi;
using Authoring;
using DrawingAnnotations;
using DrawingAutomation2;
using DrawingDocs;
using FeatureTreeScanner;
using FileTools;
using FontColorPicker;
using OptionsApp;
using ProcessMonitor.Utilities;
using SettingsPersistence;
using SheetMetalTools;
using SolidWorksAutomation2;
using StringResources;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingExport2
{
	using StringTable = StringResources.StringTable;
	internal partial class DrawingExportForm : Form
	{
		/// <summary>
		/// Each textN field is resolved from StringTable once, when a form instance is constructed,
		/// and keeps that string for the life of the instance.
		/// </summary>
		private string text1 = StringTable.GetString(211978);

		private string text2 = StringTable.GetString(212070);

		private string text3 = StringTable.GetString(212122);

		private string text4 = StringTable.GetString(212238);

		private string text5 = StringTable.GetString(212370);

		private string text6 = StringTable.GetString(212486);

		private string text7 = StringTable.GetString(212578);

		private string text8 = StringTable.GetString(212630);

		private string text9 = StringTable.GetString(212786);

		private string text10 = StringTable.GetString(212942);

		private string text11 = StringTable.GetString(213098);

		private string text12 = StringTable.GetString(13686);

		private string text13 = StringTable.GetString(213214);

		private string text14 = StringTable.GetString(178186);

		private string text15 = StringTable.GetString(213266);

		private string text16 = StringTable.GetString(213334);

		private string text17 = StringTable.GetString(213450);

		private string text18 = StringTable.GetString(213566);

		private string text19 = StringTable.GetString(213698);

		private string text20 = StringTable.GetString(213790);

		private string text21 = StringTable.GetString(213842);

		private string text22 = StringTable.GetString(213934);

		private string text23 = StringTable.GetString(213986);

		private string text24 = StringTable.GetString(214054);

		private string text25 = StringTable.GetString(214106);

		private string text26 = StringTable.GetString(214198);

		private string text27 = StringTable.GetString(214290);

		private string text28 = StringTable.GetString(214382);

		private string text29 = StringTable.GetString(214434);

		private string text30 = StringTable.GetString(22416);

		private string text31 = StringTable.GetString(214590);

		private string text32 = StringTable.GetString(214706);

		private string text33 = StringTable.GetString(214758);

		private string text34 = StringTable.GetString(22312);

		private string text35 = StringTable.GetString(22364);

		private string text36 = StringTable.GetString(214826);

		private string text37 = StringTable.GetString(214878);

		private string text38 = StringTable.GetString(214930);

		private string text39 = StringTable.GetString(214982);

		private string text40 = StringTable.GetString(215010);

		private string text41 = StringTable.GetString(215062);

		private string text42 = StringTable.GetString(215114);

		private string text43 = StringTable.GetString(215182);

		private string text44 = StringTable.GetString(215234);

		private string text45 = StringTable.GetString(22468);

		private string text46 = StringTable.GetString(215302);

		private string text47 = StringTable.GetString(215354);

		private string text48 = StringTable.GetString(215406);

		private string text49 = StringTable.GetString(215434);

		private string text50 = StringTable.GetString(215502);

		private string text51 = StringTable.GetString(215570);

		private string text52 = StringTable.GetString(215622);

		private string text53 = StringTable.GetString(215674);

		private string text54 = StringTable.GetString(215742);

		private string text55 = StringTable.GetString(215810);

		private string text56 = StringTable.GetString(215902);

		private string text57 = StringTable.GetString(44934);

		private string text58 = StringTable.GetString(216018);

		private string text59 = StringTable.GetString(22032);

		/// <summary>
		/// Holds designer-created components; it is disposed in Dispose only when it is non-null.
		/// </summary>
		private IContainer components = null;

		private object control01;

		private Control control02;

		private Control control03;

		private Control control04;

		private Control control05;

		private Control control06;

		private object control07;

		private CheckBox reportCheckBox;

		private object control08;

		private Control control09;

		private object control10;

		private object control11;

		private object control12;

		private object control13;

		private Control control14;

		private object control15;

		private Control control16;

		private Control control17;

		private Control control18;

		private object control19;

		private Control control20;

		private Control control21;

		private object control22;

		private Control control23;

		private Control noteTextBox;

		private object control24;

		private Control outputPathTextBox;

		private object control25;

		private Control reportTextBox;

		private Control control26;

		private Control control27;

		private Control control28;

		private Control control29;

		private Control control30;

		private Control control31;

		private Control control32;

		private Control control33;

		private Control control34;

		private Control control35;

		private object control36;

		private object control37;

		private object control38;

		private object control39;

		private object control40;

		private Control fileTypePanel;

		private object control41;

		private object control42;

		private object control43;

		private object control44;

		private object control45;

		private object control46;

		private object control47;

		private object control48;

		private object control49;

		private object control50;

		private object control51;

		private object control52;

		private RadioButton fileTypeRadioButton;

		private object control53;

		private RadioButton option1RadioButton;

		private object control55;

		private Control toolbarHost;

		private Control control56;

		private Control control57;

		private Control control58;

		private Control control59;

		private Control control60;

		private Control control61;

		private RadioButton defaultModeRadioButton;

		private Control control62;

		private Control control63;

		private object control64;

		private Control control65;

		private object control66;

		private Control control67;

		private Control control68;

		private object control69;

		private string text60 = StringTable.GetString(216070);

		private string text61 = StringTable.GetString(25312);

		private string text62 = StringTable.GetString(216186);

		private string text63 = StringTable.GetString(216238);

		private string text64 = StringTable.GetString(216290);

		private string text65 = StringTable.GetString(89698);

		private string text66 = StringTable.GetString(164958);

		private string text67 = StringTable.GetString(216342);

		private string text68 = StringTable.GetString(68654);

		private string text69 = StringTable.GetString(216434);

		private string text70 = StringTable.GetString(90794);

		private string text71 = StringTable.GetString(216566);

		private string text72 = StringTable.GetString(164986);

		private string text73 = StringTable.GetString(216698);

		private string text74 = StringTable.GetString(43560);

		private string text75 = StringTable.GetString(65718);

		private string text76 = StringTable.GetString(216766);

		private string text77 = StringTable.GetString(216818);

		private string text78 = StringTable.GetString(216910);

		private string text79 = StringTable.GetString(216978);

		private string text80 = StringTable.GetString(217030);

		private string text81 = StringTable.GetString(217082);

		private string text82 = StringTable.GetString(217134);

		private string text83 = StringTable.GetString(217186);

		private string text84 = StringTable.GetString(217238);

		private string text85 = StringTable.GetString(217330);

		private string text86 = StringTable.GetString(217422);

		private string text87 = StringTable.GetString(217474);

		private string text88 = StringTable.GetString(217606);

		private string text89 = StringTable.GetString(218106);

		private string text90 = StringTable.GetString(185078);

		private string text91 = StringTable.GetString(218454);

		private string text92 = StringTable.GetString(218586);

		private string text93 = StringTable.GetString(218870);

		private string text94 = StringTable.GetString(117542);

		private string text95 = StringTable.GetString(219114);

		private string text96 = StringTable.GetString(219358);

		private string text97 = StringTable.GetString(118106);

		private string text98 = StringTable.GetString(219410);

		/// <summary>
		/// Set while RunExportSequence restores saved values, so the CheckedChanged and click
		/// handlers that open dialogs or write messages return early instead of reacting to
		/// programmatic changes.
		/// </summary>
		private bool isLoading;

		/// <summary>
		/// Passed to the ToolbarForm constructor as its string form, so the value 1 arrives as "1".
		/// </summary>
		private int toolbarMode = 1;

		private SwToolbarForms.ToolbarForm toolbarForm;

		/// <summary>
		/// Written to only when a locked export saves a copy in CreateFlatPatternDrawing, so it
		/// must be non-null before such an export runs.
		/// </summary>
		private SlideExporter drawingLog;

		private SheetMetalHelper sheetMetalHelper = new SheetMetalHelper();

		private AnnotationBuilder annotationBuilder;

		private ViewNoteExporter viewNoteExporter;

		private string text99 = StringTable.GetString(23522);

		private string text100 = StringTable.GetString(23536);

		private string text101 = StringTable.GetString(23550);

		private string text102 = StringTable.GetString(23564);

		private string text103 = StringTable.GetString(23578);

		private string text104 = StringTable.GetString(23592);

		private string text105 = StringTable.GetString(23606);

		private string text106 = StringTable.GetString(23620);

		/// <summary>
		/// These option values are read from UserDataStore once per form instance, both as text and
		/// as bool, so changes to the store after construction are not reflected in these fields.
		/// </summary>
		private string drawingFlagText = UserDataStore.GetFlag4().ToString();

		private string printFlagText = UserDataStore.GetFlag5().ToString();

		private string afterUpdateText = UserDataStore.bAfterUpdate.ToString();

		private object authorName = UserDataStore.ResolveSecret();

		private string pageNumberText = UserDataStore.ReadBoolValue().ToString();

		private object autoAddAuthorName = UserDataStore.bAutoAddAuthorPPTName;

		private object autoAddAuthorValue = UserDataStore.bAutoAddAuthorPPTValue;

		private string loggingText = UserDataStore.GetFlag0().ToString();

		private string flag1Text = UserDataStore.GetFlag1().ToString();

		private string strictModeText = UserDataStore.IsStrictModeEnabled().ToString();

		private string previewText = UserDataStore.IsPreviewEnabled().ToString();

		private bool drawingFlag = UserDataStore.GetFlag4();

		private bool printFlag = UserDataStore.GetFlag5();

		private bool afterUpdate = UserDataStore.bAfterUpdate;

		private bool flag2 = UserDataStore.GetFlag2();

		private bool pageNumber = UserDataStore.ReadBoolValue();

		private bool flag8 = UserDataStore.GetFlag8();

		private bool flag3 = UserDataStore.GetFlag3();

		private bool logging = UserDataStore.GetFlag0();

		private bool flag1 = UserDataStore.GetFlag1();

		private bool strictMode = UserDataStore.IsStrictModeEnabled();

		private bool preview = UserDataStore.IsPreviewEnabled();

		private object resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;

		private object emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;

		private string scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();

		private string startupValueText = SwToolbarApp.ToolbarForm.GetStartupValue().ToString();

		private int value1 = 10;

		private int value2 = 20;

		private int value3 = 11;

		private int value4 = 12;

		private int value5 = 13;

		private int value6 = 20;

		private int value7 = 30;

		private int value8 = 31;

		private int value9 = 50;

		private int value10 = 60;

		private int value11 = 70;

		private object dataObject;

		private List<string> stringList1;

		private List<string> stringList2;

		/// <summary>
		/// Starts as null and is set only when the report dialog closes with OK;
		/// CreateFlatPatternDrawing passes it as is to AnnotateViewEntries.
		/// </summary>
		private List<TextSegment> textSegments;

		/// <summary>
		/// Created in RunExportSequence and created again after a successful output-path selection.
		/// </summary>
		private OptionsForm optionsForm;

		/// <summary>
		/// Disposes the designer container first when disposing is true, then lets the base Form
		/// release its own handles; on the finalizer path (disposing false) only the base runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// InitializeComponent must run first so the control fields exist; the FontColorForm is
		/// created only to get annotationBuilder from BuildSettings, and a new ViewNoteExporter
		/// starts with its own default flags.
		/// </summary>
		internal DrawingExportForm()
		{
			InitializeComponent();
			FontColorForm fontColorForm = new FontColorForm(0);
			annotationBuilder = fontColorForm.BuildSettings();
			viewNoteExporter = new ViewNoteExporter();
		}

		/// <summary>
		/// Used as a load-style event handler, the steps run in order: clear the feature tree
		/// caches, restore each settings group, create the option and toolbar forms, then apply the
		/// radio-driven enable state. isLoading brackets all of it so restored checkbox states
		/// don't open dialogs.
		/// </summary>
		internal void RunExportSequence(object sender, EventArgs e)
		{
			isLoading = true;
			FeatureTreeReader.ResetCaches();
			// Each group is restored under its own string-table key; FormClosing saves under the
			// same three keys, so a key changed in one place must also change in the other.
			SettingsManager.IndexOfKey(SettingControlsGroup1, StringTable.GetString(219462));
			SettingsManager.IndexOfKey(SettingControlsGroup2, StringTable.GetString(219482));
			SettingsManager.IndexOfKey(SettingControlsGroup3, StringTable.GetString(219502));
			optionsForm = new OptionsForm(1);
			toolbarForm = new SwToolbarForms.ToolbarForm(toolbarMode.ToString(), FindForm());
			// Moves the toolbar's presentation control into toolbarHost so it is shown inside this
			// form rather than in its own window.
			toolbarForm.PresentationHost.Parent = toolbarHost;
			// Called directly with null arguments because the restore above may have set the radio
			// button while its state was being loaded; this makes the three dependent controls
			// match it.
			DefaultModeRadioButton_CheckedChanged(null, null);
			isLoading = false;
		}

		/// <summary>
		/// Saves the current values of all three groups on every close, whatever the close reason,
		/// including a cancel.
		/// </summary>
		private void DrawingExportForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SettingsManager.MatchesControlText(SettingControlsGroup1, StringTable.GetString(219462));
			SettingsManager.MatchesControlText(SettingControlsGroup2, StringTable.GetString(219482));
			SettingsManager.MatchesControlText(SettingControlsGroup3, StringTable.GetString(219502));
		}

		/// <summary>
		/// A new array is built on every read, and the same getter feeds both restore and save, so
		/// each control keeps the same position both times.
		/// </summary>
		private Control[] SettingControlsGroup1
		{
			get
			{
				Control[] controls = new Control[15];
				controls[0] = control02;
				controls[1] = control03;
				controls[2] = control05;
				controls[3] = control04;
				controls[4] = control34;
				controls[5] = control33;
				controls[6] = control32;
				controls[7] = control31;
				controls[8] = control35;
				controls[9] = control30;
				controls[10] = control29;
				controls[11] = control28;
				controls[12] = control06;
				controls[13] = control62;
				controls[14] = outputPathTextBox;
				return controls;
			}
		}

		private Control[] SettingControlsGroup2
		{
			get
			{
				Control[] controls = new Control[16];
				controls[0] = control60;
				controls[1] = defaultModeRadioButton;
				controls[2] = control61;
				controls[3] = control14;
				controls[4] = control20;
				controls[5] = control63;
				controls[6] = control59;
				controls[7] = control58;
				controls[8] = control57;
				controls[9] = control56;
				controls[10] = control26;
				controls[11] = reportCheckBox;
				controls[12] = reportTextBox;
				controls[13] = control23;
				controls[14] = noteTextBox;
				controls[15] = control65;
				return controls;
			}
		}

		private Control[] SettingControlsGroup3
		{
			get
			{
				Control[] controls = new Control[6];
				controls[0] = control09;
				controls[1] = control16;
				controls[2] = control17;
				controls[3] = control18;
				controls[4] = control67;
				controls[5] = control68;
				return controls;
			}
		}

		/// <summary>
		/// Shared handler for the option radio buttons: control27 is usable only while option1 is
		/// checked, and the file-type panel only while its own radio is checked.
		/// </summary>
		private void OptionRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			control27.Enabled = option1RadioButton.Checked;
			fileTypePanel.Enabled = fileTypeRadioButton.Checked;
		}

		/// <summary>
		/// Builds viewNoteExporter.fileFilter from the checked boxes in fileTypePanel, only when
		/// depth is 3; any other depth clears the filter to null. Example: with boxes "A", "B" and
		/// "C" where A and C are checked, the filter becomes ["A", "C"]; with none checked it
		/// becomes an empty array, not null.
		/// </summary>
		private void UpdateFileFilter()
		{
			if (viewNoteExporter.depth != 3)
			{
				viewNoteExporter.fileFilter = null;
				return;
			}
			List<string> fileTypes = new List<string>();
			foreach (Control control in fileTypePanel.Controls)
			{
				// An exact type comparison, so controls that derive from CheckBox are skipped
				// along with labels and other controls.
				if (control.GetType() != typeof(CheckBox))
				{
					continue;
				}
				CheckBox checkBox = (CheckBox)control;
				if (checkBox.Checked)
				{
					fileTypes.Add(checkBox.Text);
				}
			}
			viewNoteExporter.fileFilter = fileTypes.ToArray();
		}

		private void UpdateControls()
		{
		}

		/// <summary>
		/// Creates a new drawing from the template in viewNoteExporter.buffer, places a
		/// flat-pattern view of model on it, adds notes, dimensions and annotations as the exporter
		/// flags say, saves it and closes it. It returns true whenever it completes; an exception
		/// from any API call propagates to the caller.
		/// </summary>
		private bool CreateFlatPatternDrawing(ModelDoc2 model, string drawingPath)
		{
			ModelDoc2 drawingModel = null;
			// The model passed in must be saved with a path, because its path name, not the open
			// document, is what the view is built from below.
			drawingModel = ((ISldWorks)SolidWorksLauncher.SolidWorksApp).INewDocument2((string)viewNoteExporter.buffer, 12, 12d, 12d);
			DrawingDoc drawing = (DrawingDoc)drawingModel;
			Sheet sheet = (Sheet)drawing.GetCurrentSheet();
			// GetProperties returns the sheet's properties as doubles; entries 5 and 6 are the
			// sheet width and height, so halving them centres the view. For a 0.42 by 0.297 sheet
			// the view goes at (0.21, 0.1485).
			double[] sheetProperties = (double[])sheet.GetProperties();
			// The sixth argument is the inverse of ShouldKeepNotes, so when notes are to be kept
			// this argument is false.
			View flatView = drawing.CreateFlatPatternViewFromModelView3(model.GetPathName(), "", sheetProperties[5] / 2d, sheetProperties[6] / 2d, 0d, !viewNoteExporter.ShouldKeepNotes(), false);
			viewNoteExporter.ExportViewNotes(drawingModel, drawing, flatView);
			// One DrawingDimensionForm serves both steps; keepSelection adds the prepared view
			// dimensions, forceRefresh adds the view annotations, and with both set the dimensions
			// come first.
			if (viewNoteExporter.keepSelection || viewNoteExporter.forceRefresh)
			{
				DrawingDimensionForm dimensionForm = new DrawingDimensionForm(1);
				if (viewNoteExporter.keepSelection)
				{
					dimensionForm.PrepareDrawing(drawingModel, drawing);
					dimensionForm.CreateViewDimensions(drawingModel, drawing, flatView);
				}
				if (viewNoteExporter.forceRefresh)
				{
					dimensionForm.AddViewAnnotations(drawingModel, drawing, flatView);
				}
			}
			// Selection is cleared and the drawing rebuilt before the view settings and text
			// annotations are applied, so those last steps work on the updated view.
			drawingModel.ClearSelection2(true);
			drawingModel.EditRebuild3();
			viewNoteExporter.ApplyViewSettings(drawingModel, flatView);
			annotationBuilder.AnnotateViewEntries(drawingModel, null, flatView, textSegments);
			if (viewNoteExporter.isLocked)
			{
				// When locked, the file is saved to a path built from drawingPath plus a
				// string-table part, and that path is logged; drawingPath itself isn't written in
				// this case.
				string copyPath = FileHelper.BuildPathFromParts(drawingPath, StringTable.GetString(23720));
				drawingModel.SaveAs(copyPath);
				drawingLog.WriteRowEntry(copyPath);
			}
			else
			{
				drawingModel.SaveAs(drawingPath);
			}
			((ISldWorks)SolidWorksLauncher.SolidWorksApp).CloseDoc(drawingModel.GetTitle());
			return true;
		}

		/// <summary>
		/// Visibility follows the checkbox even during loading, so a restored state still shows or
		/// hides the text box; the dialog opens only on a user check, never on an uncheck.
		/// </summary>
		private void ReportCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			reportTextBox.Visible = reportCheckBox.Checked;
			if (isLoading)
			{
				return;
			}
			if (!reportCheckBox.Checked)
			{
				return;
			}
			ReportViewer.MainForm reportForm = new ReportViewer.MainForm(0);
			((Control)reportForm.SharedState).Visible = false;
			if (reportForm.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// On any result other than OK, the previous textSegments and text box content stay
			// unchanged.
			textSegments = reportForm.BuildEntries();
			reportTextBox.Text = reportForm.JoinRowText();
		}

		/// <summary>
		/// When the default-mode radio is checked, control21, control20 and control14 are disabled;
		/// when it is unchecked they are enabled again.
		/// </summary>
		private void DefaultModeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = !defaultModeRadioButton.Checked;
			control21.Enabled = enabled;
			control20.Enabled = enabled;
			control14.Enabled = enabled;
		}

		/// <summary>
		/// Writes the message only when the box becomes checked by the user; unchecking, or a
		/// change during loading, writes nothing.
		/// </summary>
		private void MessageCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
				return;
			}
			if ((sender as CheckBox).Checked)
			{
				ShellHelper.WriteMessage(StringTable.GetString(219624));
			}
		}

		private void MonitorLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AppMonitor.GetFormById(51);
		}

		private void AboutLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ToolbarDialogs.AboutForm aboutForm = new ToolbarDialogs.AboutForm();
			aboutForm.ShowDialog();
		}

		/// <summary>
		/// Handles MouseClick rather than CheckedChanged, so keyboard toggles and programmatic
		/// changes don't open the dialog; the isLoading check also guards against clicks during
		/// restore.
		/// </summary>
		private void NoteCheckBox_MouseClick(object sender, MouseEventArgs e)
		{
			if (isLoading)
			{
				return;
			}
			if (!(sender as CheckBox).Checked)
			{
				return;
			}
			DrawingDimensionForm dimensionForm = new DrawingDimensionForm(1);
			if (dimensionForm.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Replaces each occurrence of a string-table separator in the returned note text with
			// Environment.NewLine, so a multi-part note shows on separate lines in the text box.
			noteTextBox.Text = ((string)dimensionForm.GetNoteText()).Replace(StringTable.GetString(104042), Environment.NewLine);
		}

		/// <summary>
		/// Only an OK result updates the path; after it, optionsForm is replaced by a fresh
		/// OptionsForm so later reads don't use the instance made before the path changed.
		/// </summary>
		private void OutputPathLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OptionsForm pathForm = new OptionsForm(1);
			if (pathForm.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			outputPathTextBox.Text = (string)pathForm.GetResult();
			optionsForm = new OptionsForm(1);
		}

		/// <summary>
		/// The reference table is filled from the toolbar's items before the grid form is shown, so
		/// toolbarForm must already exist from RunExportSequence. The grid form is modeless, and
		/// each click opens another one.
		/// </summary>
		private void ReferenceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ReferenceHelper.FillReferenceTable(false, toolbarForm.GetItems(false));
			DataGridApp.ReferenceForm gridForm = new DataGridApp.ReferenceForm();
			gridForm.Show();
		}

		private void AboutPageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenAboutPage();
		}

		private void OnControlClick(object sender, EventArgs e)
		{
		}
	}
}
