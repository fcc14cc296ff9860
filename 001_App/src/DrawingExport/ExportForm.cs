/*
 * Hosts an export dialog inside a SolidWorks session: when the form is created it reads localized
 * strings and settings flags into fields, and it hands three groups of page controls to
 * SettingsManager when an export session starts and again when the form closes. Option clicks open
 * child dialogs whose results, such as layout metrics, dimension text and weldment text, feed
 * later export steps. The isLoading flag is shared by the change handlers, so events raised while
 * RunExport works open no dialogs and write no log entries. RunExport must run before the info
 * link is used, because it creates the progress dialog that link reads. CreateFlatPatternDrawing
 * builds, annotates, saves and closes a flat-pattern drawing using the helpers made in the
 * constructor, and ExportActivePartToDwg writes the active part to DWG in two passes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnnotationTools;
using App.Layout;
using AppHelpers;
using AuthorPanelTools;
using BinderServices;
using DimensionTool;
using DrawingNotes;
using Factories;
using FileUtilities;
using InfoDialogs;
using PptExport;
using ReportGridApp;
using Resources;
using SettingsDialogs;
using SettingsStore;
using SetupDialogs;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksFeatureTree;
using Toolkit.Reporting;
using WeldmentTools;
using View = SolidWorks.Interop.sldworks.View;

#endregion

namespace DrawingExport
{
    internal partial class ExportForm : Form
    {
        /// <summary>
        /// Each text field holds a string fetched by numeric id through LookupResource when the
        /// instance is created; field initializers run before the constructor body, so all of these
        /// lookups finish before InitializeComponent.
        /// </summary>
        private object text183020 = LookupResource(183020);
        private object text29202 = LookupResource(29202);
        private object text183136 = LookupResource(183136);
        private object text183188 = LookupResource(183188);
        private object text183240 = LookupResource(183240);
        private object text31294 = LookupResource(31294);
        private object text31322 = LookupResource(31322);
        private object text29998 = LookupResource(29998);
        private object text67082 = LookupResource(67082);
        private object text67110 = LookupResource(67110);
        private object text67242 = LookupResource(67242);
        private object text183292 = LookupResource(183292);
        private object text39976 = LookupResource(39976);
        private object text183424 = LookupResource(183424);
        private object text171108 = LookupResource(171108);
        private object text18638 = LookupResource(18638);
        private object text67506 = LookupResource(67506);
        private object text67294 = LookupResource(67294);
        private object text183492 = LookupResource(183492);
        private object text183560 = LookupResource(183560);
        private object text183612 = LookupResource(183612);
        private object text183664 = LookupResource(183664);
        private object text183716 = LookupResource(183716);
        private object text183768 = LookupResource(183768);
        private object text183820 = LookupResource(183820);
        private object text183912 = LookupResource(183912);
        private object text74502 = LookupResource(74502);
        private object text67678 = LookupResource(67678);
        private object text67810 = LookupResource(67810);
        private object text68310 = LookupResource(68310);
        private object text8160 = LookupResource(8160);
        private object text31442 = LookupResource(31442);
        private object text184004 = LookupResource(184004);
        private object text184288 = LookupResource(184288);
        private object text68942 = LookupResource(68942);
        private object text184532 = LookupResource(184532);
        private object text184776 = LookupResource(184776);
        private object text141816 = LookupResource(141816);
        private object text184828 = LookupResource(184828);
        /// <summary>
        /// True only while RunExport is working; the layout, notice and dimension handlers return
        /// early while it is set, so events raised during that setup open no dialogs and log
        /// nothing.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Passed as text to the ProgressDialog constructor in RunExport; the value 1 becomes the
        /// string "1".
        /// </summary>
        private int progressMode = 1;
        /// <summary>
        /// Created by RunExport; OnInfoLinkClicked casts it to ProgressDialog, so that link depends
        /// on RunExport having run first.
        /// </summary>
        private object progressDialog;
        /// <summary>
        /// Cast to SlideExporter in CreateFlatPatternDrawing when the visible-override branch saves
        /// a drawing to a composed path.
        /// </summary>
        private object slideExporter;
        private object solidWorksHelpers = new SheetMetalTools.SheetMetalHelper();
        /// <summary>
        /// Set in the constructor from SettingsForm.BuildSettingsRecord and cast to
        /// DrawingNoteWriter when labels are placed on a flat-pattern view.
        /// </summary>
        private object noteWriter;
        /// <summary>
        /// A NoteBendHelper created in the constructor; its DisplayMode, LastSelection and option
        /// flags steer CollectSelectedFeatures and CreateFlatPatternDrawing.
        /// </summary>
        private object noteBendHelper;
        private object text31776 = LookupResource(31776);
        private object text31790 = LookupResource(31790);
        private object text31804 = LookupResource(31804);
        private object text31818 = LookupResource(31818);
        private object text31832 = LookupResource(31832);
        private object text31846 = LookupResource(31846);
        private object text31860 = LookupResource(31860);
        private object text31874 = LookupResource(31874);
        /// <summary>
        /// These text fields hold bool.ToString results, "True" or "False", of the same settings
        /// reads that the bool fields below repeat, so each such setting is read twice per form
        /// instance.
        /// </summary>
        private object partOptionText = IsPartOptionEnabled().ToString();
        private object sheetOptionText = IsSheetOptionEnabled().ToString();
        private object afterUpdateText = IsAfterUpdate().ToString();
        private object settingValue = GetSettingValue();
        private object autoRefreshText = IsAutoRefreshEnabled().ToString();
        private object autoAddAuthorName = GetAutoAddAuthorName();
        private object autoAddAuthorValue = GetAutoAddAuthorValue();
        private object autoAddAuthorText = IsAutoAddAuthor().ToString();
        private object countValueText = GetCountValue().ToString();
        private object titleOptionText = IsTitleOptionEnabled().ToString();
        private object inDocumentText = IsInDocumentEnabled().ToString();
        private bool partOption = IsPartOptionEnabled();
        private bool sheetOption = IsSheetOptionEnabled();
        private bool afterUpdate = IsAfterUpdate();
        private bool updateEnabled = IsUpdateEnabled();
        private bool autoRefresh = IsAutoRefreshEnabled();
        private bool previewEnabled = IsPreviewEnabled();
        private bool flatPatternEnabled = IsFlatPatternEnabled();
        private bool autoAddAuthor = IsAutoAddAuthor();
        private bool countValue = GetCountValue();
        private bool titleOption = IsTitleOptionEnabled();
        private bool inDocument = IsInDocumentEnabled();
        /// <summary>
        /// Product name, code and version are read once when the form is built; the version is kept
        /// only in its string form.
        /// </summary>
        private object appContextData = AppContextLib.AppContext.ProductName;
        private object appContextInfo = AppContextLib.AppContext.ProductCode;
        private object appContextText = AppContextLib.AppContext.ProductVersion.ToString();
        private object pageCountText = GetPageCount().ToString();
        /// <summary>
        /// Plain integer codes kept as fields; code20 and code20Alt both hold 20.
        /// </summary>
        private int code10 = 10;
        private int code20 = 20;
        private int code11 = 11;
        private int code12 = 12;
        private int code13 = 13;
        private int code20Alt = 20;
        private int code30 = 30;
        private int code31 = 31;
        private int code50 = 50;
        private int code60 = 60;
        private int code70 = 70;
        private object stateObject;
        private List<string> nameList;
        private List<string> pathList;
        /// <summary>
        /// Filled only when the grid dialog in OnLayoutOptionChanged returns OK; until then it
        /// stays null, and CreateFlatPatternDrawing passes that null on to the note writer.
        /// </summary>
        private List<LayoutMetrics> layoutMetrics;
        /// <summary>
        /// Replaced with a new WeldmentForm(1) in RunExport and after each accepted weldment
        /// dialog.
        /// </summary>
        private object weldmentForm;
        private object text184880 = LookupResource(184880);
        private object text184972 = LookupResource(184972);
        private object text185088 = LookupResource(185088);
        private object text185220 = LookupResource(185220);
        private object text185336 = LookupResource(185336);
        private object text185388 = LookupResource(185388);
        private object text185544 = LookupResource(185544);
        private object text185700 = LookupResource(185700);
        private object text185856 = LookupResource(185856);
        private object text26826 = LookupResource(26826);
        private object text185972 = LookupResource(185972);
        private object text186024 = LookupResource(186024);
        private object text186076 = LookupResource(186076);
        private object text186144 = LookupResource(186144);
        private object text66614 = LookupResource(66614);
        private object text186260 = LookupResource(186260);
        private object text186392 = LookupResource(186392);
        private object text66418 = LookupResource(66418);
        private object text66470 = LookupResource(66470);
        private object text66562 = LookupResource(66562);
        private object text186484 = LookupResource(186484);
        private object text65670 = LookupResource(65670);
        private object text65722 = LookupResource(65722);
        private object text65814 = LookupResource(65814);
        private object text66846 = LookupResource(66846);
        private object text186552 = LookupResource(186552);
        private object text186604 = LookupResource(186604);
        private object text25618 = LookupResource(25618);
        private object text65190 = LookupResource(65190);
        private object text25670 = LookupResource(25670);
        private object text186760 = LookupResource(186760);
        private object text65958 = LookupResource(65958);
        private object text66010 = LookupResource(66010);
        private object text76322 = LookupResource(76322);
        private object text76374 = LookupResource(76374);
        private object text76426 = LookupResource(76426);
        private object text76478 = LookupResource(76478);
        private object text76506 = LookupResource(76506);
        private object text76558 = LookupResource(76558);
        private object text76610 = LookupResource(76610);
        private object text76678 = LookupResource(76678);
        private object text76730 = LookupResource(76730);
        private object text26182 = LookupResource(26182);
        private object text186828 = LookupResource(186828);
        private object text186880 = LookupResource(186880);
        private object text186932 = LookupResource(186932);
        private object text186960 = LookupResource(186960);
        private object text187028 = LookupResource(187028);
        private object text187096 = LookupResource(187096);
        private object text187148 = LookupResource(187148);
        private object text187200 = LookupResource(187200);
        private object text187268 = LookupResource(187268);
        private object text187336 = LookupResource(187336);
        private object text66730 = LookupResource(66730);
        private object text170764 = LookupResource(170764);
        private object text187428 = LookupResource(187428);
        private object text97032 = LookupResource(97032);
        /// <summary>
        /// Container released in Dispose when disposing is true.
        /// </summary>
        private object components;
        /// <summary>
        /// Designer controls are stored as object and cast to Control, CheckBox or RadioButton at
        /// each use; the page properties below gather some of them into fixed arrays.
        /// </summary>
        private object formControl01;
        private object firstPageControl01;
        private object firstPageControl02;
        private object firstPageControl04;
        private object firstPageControl03;
        private object firstPageControl13;
        private object formControl02;
        private object layoutCheckBox;
        private object formControl03;
        private object thirdPageControl1;
        private object formControl04;
        private object formControl05;
        private object formControl06;
        private object formControl07;
        private object customOptionControl1;
        private object formControl08;
        private object thirdPageControl2;
        private object thirdPageControl3;
        private object thirdPageControl4;
        private object formControl09;
        private object customOptionControl2;
        private object customOptionControl3;
        private object formControl10;
        private object secondPageControl14;
        private object dimensionTextBox;
        private object formControl11;
        private object weldmentTextBox;
        private object formControl12;
        private object layoutTextBox;
        private object secondPageControl11;
        private object firstModePanel;
        private object firstPageControl12;
        private object firstPageControl11;
        private object firstPageControl10;
        private object firstPageControl08;
        private object firstPageControl07;
        private object firstPageControl06;
        private object firstPageControl05;
        private object firstPageControl09;
        private object formControl13;
        private object formControl14;
        private object formControl15;
        private object formControl16;
        private object formControl17;
        private object featureCheckBoxPanel;
        private object formControl18;
        private object formControl19;
        private object formControl20;
        private object formControl21;
        private object formControl22;
        private object formControl23;
        private object formControl24;
        private object formControl25;
        private object formControl26;
        private object formControl27;
        private object formControl28;
        private object formControl29;
        private object featureSelectionRadioButton;
        private object formControl30;
        private object firstModeRadioButton;
        private object formControl31;
        private object progressHost;
        private object secondPageControl10;
        private object secondPageControl09;
        private object secondPageControl08;
        private object secondPageControl07;
        private object secondPageControl01;
        private object secondPageControl03;
        private object defaultModeRadioButton;
        private object firstPageControl14;
        private object secondPageControl06;
        private object formControl32;
        private object secondPageControl16;
        private object formControl33;
        private object thirdPageControl5;

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist; then a SettingsForm built
        /// with 0 supplies the settings record kept as noteWriter, and a fresh NoteBendHelper is
        /// created.
        /// </summary>
        internal ExportForm()
        {
            InitializeComponent();
            SettingsForm settingsForm = new SettingsForm(0);
            noteWriter = settingsForm.BuildSettingsRecord();
            noteBendHelper = new NoteBendHelper();
        }

        /// <summary>
        /// Prepares the form for an export session. isLoading brackets the whole body so handlers
        /// reacting to control changes stay quiet, and it is cleared only after
        /// OnDefaultModeChanged has synced the custom option controls; an exception in any step
        /// leaves it true.
        /// </summary>
        internal void RunExport(object sender, EventArgs e)
        {
            isLoading = true;
            // Clears the feature-tree scanner cache before the control groups are handed to
            // SettingsManager.
            ReleaseDocuments();
            // Each page's control array is paired with its own resource key; OnFormClosing uses
            // the same three pairs, so arrays and keys must stay matched between the two places.
            SettingsManager.CountMatchingItems(FirstPageControls, LookupResource(187480));
            SettingsManager.CountMatchingItems(SecondPageControls, LookupResource(187500));
            SettingsManager.CountMatchingItems(ThirdPageControls, LookupResource(187520));
            // A fresh WeldmentForm for this session, replacing any instance kept from a previous
            // run.
            weldmentForm = new WeldmentForm(1);
            // The dialog gets progressMode as text and this form's containing form as owner; the
            // next line moves one of its child controls into progressHost so it shows inside this
            // form.
            progressDialog = new ProgressDialog(progressMode.ToString(), FindForm());
            ((ProgressDialog)progressDialog).xHZQTHtkcua.Parent = (Control)progressHost;
            // Called with null arguments, which the handler never reads, to set the enabled state
            // of the three custom option controls from the default-mode radio button before any
            // user input.
            OnDefaultModeChanged(null, null);
            isLoading = false;
        }

        /// <summary>
        /// Hands the same three control arrays and keys to SettingsManager.MatchesControlValue as
        /// the form closes; the close is not cancelled here.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsManager.MatchesControlValue(FirstPageControls, LookupResource(187480));
            SettingsManager.MatchesControlValue(SecondPageControls, LookupResource(187500));
            SettingsManager.MatchesControlValue(ThirdPageControls, LookupResource(187520));
        }

        /// <summary>
        /// Builds a new 15-element array on every read. Slot order follows the numbered fields
        /// except that slots 2 and 3 take controls 03 and 04, and the last slot holds
        /// weldmentTextBox, so the weldment result text travels with the first page.
        /// </summary>
        private Control[] FirstPageControls
        {
            get
            {
                Control[] controls = new Control[15];
                controls[0] = (Control)firstPageControl01;
                controls[1] = (Control)firstPageControl02;
                controls[2] = (Control)firstPageControl03;
                controls[3] = (Control)firstPageControl04;
                controls[4] = (Control)firstPageControl05;
                controls[5] = (Control)firstPageControl06;
                controls[6] = (Control)firstPageControl07;
                controls[7] = (Control)firstPageControl08;
                controls[8] = (Control)firstPageControl09;
                controls[9] = (Control)firstPageControl10;
                controls[10] = (Control)firstPageControl11;
                controls[11] = (Control)firstPageControl12;
                controls[12] = (Control)firstPageControl13;
                controls[13] = (Control)firstPageControl14;
                controls[14] = (Control)weldmentTextBox;
                return controls;
            }
        }

        /// <summary>
        /// Builds a new 16-element array on each read; besides the numbered controls it holds
        /// defaultModeRadioButton at slot 1, the first two custom option controls at slots 3 and 4,
        /// the layout check box and text box at 11 and 12, and dimensionTextBox at 14.
        /// customOptionControl3 is not in it.
        /// </summary>
        private Control[] SecondPageControls
        {
            get
            {
                Control[] controls = new Control[16];
                controls[0] = (Control)secondPageControl01;
                controls[1] = (Control)defaultModeRadioButton;
                controls[2] = (Control)secondPageControl03;
                controls[3] = (Control)customOptionControl1;
                controls[4] = (Control)customOptionControl2;
                controls[5] = (Control)secondPageControl06;
                controls[6] = (Control)secondPageControl07;
                controls[7] = (Control)secondPageControl08;
                controls[8] = (Control)secondPageControl09;
                controls[9] = (Control)secondPageControl10;
                controls[10] = (Control)secondPageControl11;
                controls[11] = (Control)layoutCheckBox;
                controls[12] = (Control)layoutTextBox;
                controls[13] = (Control)secondPageControl14;
                controls[14] = (Control)dimensionTextBox;
                controls[15] = (Control)secondPageControl16;
                return controls;
            }
        }

        /// <summary>
        /// Five third-page controls, rebuilt as a new array on each read.
        /// </summary>
        private Control[] ThirdPageControls
        {
            get
            {
                Control[] controls = new Control[5];
                controls[0] = (Control)thirdPageControl1;
                controls[1] = (Control)thirdPageControl2;
                controls[2] = (Control)thirdPageControl3;
                controls[3] = (Control)thirdPageControl4;
                controls[4] = (Control)thirdPageControl5;
                return controls;
            }
        }

        /// <summary>
        /// Both panels are re-evaluated on every change, so firstModePanel is enabled only while
        /// firstModeRadioButton is checked and featureCheckBoxPanel only while
        /// featureSelectionRadioButton is checked.
        /// </summary>
        private void OnModeOptionChanged(object sender, EventArgs e)
        {
            ((Control)firstModePanel).Enabled = ((RadioButton)firstModeRadioButton).Checked;
            ((Control)featureCheckBoxPanel).Enabled = ((RadioButton)featureSelectionRadioButton).Checked;
        }

        /// <summary>
        /// Stores the ticked feature names on the helper. Names are gathered only when DisplayMode
        /// is 3; any other mode sets LastSelection to null, so a null value means no selection mode
        /// while an empty array means nothing was ticked.
        /// </summary>
        private void CollectSelectedFeatures()
        {
            NoteBendHelper helper = (NoteBendHelper)noteBendHelper;
            if (helper.DisplayMode != 3)
            {
                helper.LastSelection = null;
                return;
            }
            List<string> names = new List<string>();
            foreach (Control control in ((Control)featureCheckBoxPanel).Controls)
            {
                // Exact type comparison: only children whose runtime type is CheckBox count, so
                // subclasses of CheckBox and all other child controls are skipped.
                if (control.GetType() != typeof(CheckBox))
                    continue;
                CheckBox checkBox = (CheckBox)control;
                if (checkBox.Checked)
                    names.Add(checkBox.Text);
            }
            // Names keep the panel's child order; with boxes A, B and C and A and C ticked the
            // result is {"A","C"}, and with none ticked it is an empty array.
            helper.LastSelection = names.ToArray();
        }

        /// <summary>
        /// Exports the active document as a part to DWG twice with the same target path: first the
        /// annotation views named by two resources, then the sheet-metal output with option value
        /// 13. The cast to PartDoc throws InvalidCastException when the active document is not a
        /// part.
        /// </summary>
        private void ExportActivePartToDwg()
        {
            double[] alignment = new double[12];
            string[] viewNames = new string[2];
            ModelDoc2 model = (ModelDoc2)((ISldWorks)GetSolidWorksApp()).ActiveDoc;
            string modelPath = model.GetPathName();
            string outputPath = model.GetPathName();
            // Drops the last six characters of the model path before the suffix resource is
            // appended; for "C:\w\a.SLDPRT" that leaves "C:\w\a.". A path shorter than six
            // characters makes Substring throw.
            outputPath = outputPath.Substring(0, outputPath.Length - 6);
            outputPath = outputPath + (string)LookupResource(187540);
            PartDoc part = (PartDoc)model;
            // Entries 0 to 2 are zero and entries 3 to 5, 6 to 8 and 9 to 11 are the unit X, Y and
            // Z vectors, an identity alignment shared by both exports.
            alignment[0] = 0.0;
            alignment[1] = 0.0;
            alignment[2] = 0.0;
            alignment[3] = 1.0;
            alignment[4] = 0.0;
            alignment[5] = 0.0;
            alignment[6] = 0.0;
            alignment[7] = 1.0;
            alignment[8] = 0.0;
            alignment[9] = 0.0;
            alignment[10] = 0.0;
            alignment[11] = 1.0;
            object alignmentData = alignment;
            viewNames[0] = (string)LookupResource(88752);
            viewNames[1] = (string)LookupResource(88722);
            object views = viewNames;
            // Annotation-view pass: the views array is passed with a sheet-metal option value of
            // 0.
            part.ExportToDWG2(outputPath, modelPath, (int)swExportToDWG_e.swExportToDWG_ExportAnnotationViews, false, alignmentData, false, false, 0, views);
            int sheetMetalOptions = 13;
            // Sheet-metal pass writes to the same outputPath, with no view list.
            part.ExportToDWG2(outputPath, modelPath, (int)swExportToDWG_e.swExportToDWG_ExportSheetMetal, true, alignmentData, false, false, sheetMetalOptions, null);
        }

        /// <summary>
        /// Creates a drawing from the helper's Label template on a user-defined 12 by 12 sheet,
        /// places a flat-pattern view of model at the sheet centre, adds optional dimensions, bend
        /// notes and labels, then saves and closes it. It returns true whenever it reaches the end.
        /// </summary>
        private bool CreateFlatPatternDrawing(ModelDoc2 model, string fileName)
        {
            NoteBendHelper helper = (NoteBendHelper)noteBendHelper;
            ISldWorks solidWorks = (ISldWorks)SolidWorksSessionManager.SolidWorksApp;
            ModelDoc2 drawingModel = null;
            drawingModel = solidWorks.INewDocument2((string)helper.Label, (int)swDwgPaperSizes_e.swDwgPapersUserDefined, 12.0, 12.0);
            DrawingDoc drawing = (DrawingDoc)drawingModel;
            Sheet sheet = (Sheet)drawing.GetCurrentSheet();
            // Entries 5 and 6 of the sheet properties are the sheet width and height; halving them
            // centres the view, so a 0.4 by 0.3 sheet puts it at (0.2, 0.15).
            double[] sheetProperties = (double[])sheet.GetProperties();
            // The flag after the position is the negation of IsAnyOptionEnabled, so it is true
            // only when the helper reports no option enabled.
            View view = drawing.CreateFlatPatternViewFromModelView3(model.GetPathName(), "", sheetProperties[5] / 2.0, sheetProperties[6] / 2.0, 0.0, !helper.IsAnyOptionEnabled(), false);
            helper.HideViewNotes(drawingModel, drawing, view);
            // One DimensionForm serves both steps: PrepareDrawing and CreateDimensions run only
            // for IsAutoFlip, view annotations only for IsAlternateEnabled, and with both set the
            // dimensions come first.
            if (helper.IsAutoFlip || helper.IsAlternateEnabled)
            {
                DimensionForm dimensionForm = new DimensionForm(1);
                if (helper.IsAutoFlip)
                {
                    dimensionForm.PrepareDrawing(drawingModel, drawing);
                    dimensionForm.CreateDimensions(drawingModel, drawing, view);
                }
                if (helper.IsAlternateEnabled)
                    dimensionForm.AddViewAnnotations(drawingModel, drawing, view);
            }
            drawingModel.ClearSelection2(true);
            drawingModel.EditRebuild3();
            helper.ApplyBendNotePreferences(drawingModel, view);
            ((DrawingNoteWriter)noteWriter).PlaceLabelsOnView(drawingModel, null, view, layoutMetrics);
            // With IsVisibleOverride the drawing is saved under a path composed from fileName and
            // a resource, and that path is appended to the slide exporter; otherwise it is saved
            // to fileName as given.
            if (helper.IsVisibleOverride)
            {
                string extraPath = FileUtilities.FileTools.ComposeFilePath(fileName, LookupResource(4136));
                drawingModel.SaveAs(extraPath);
                ((SlideExporter)slideExporter).AppendSixthColumn(extraPath);
            }
            else
            {
                drawingModel.SaveAs(fileName);
            }
            // The drawing is closed by its title, so no new document stays open after this method.
            solidWorks.CloseDoc(drawingModel.GetTitle());
            return true;
        }

        /// <summary>
        /// layoutTextBox visibility follows the check box on every change, including during
        /// loading; the grid dialog opens only for a user check outside RunExport. Cancelling keeps
        /// the previous layoutMetrics and text, and unchecking only hides the text box.
        /// </summary>
        private void OnLayoutOptionChanged(object sender, EventArgs e)
        {
            ((Control)layoutTextBox).Visible = ((CheckBox)layoutCheckBox).Checked;
            if (isLoading)
                return;
            if (!((CheckBox)layoutCheckBox).Checked)
                return;
            ReportGridForm gridForm = new ReportGridForm(0);
            ((Control)gridForm.sharedControl).Visible = false;
            if (gridForm.ShowDialog() != DialogResult.OK)
                return;
            layoutMetrics = gridForm.CollectLayouts();
            ((Control)layoutTextBox).Text = gridForm.GetGridText();
        }

        /// <summary>
        /// The three custom option controls are enabled only while the default-mode radio button is
        /// unchecked.
        /// </summary>
        private void OnDefaultModeChanged(object sender, EventArgs e)
        {
            bool enabled = !((RadioButton)defaultModeRadioButton).Checked;
            ((Control)customOptionControl3).Enabled = enabled;
            ((Control)customOptionControl2).Enabled = enabled;
            ((Control)customOptionControl1).Enabled = enabled;
        }

        /// <summary>
        /// Writes a log entry only when the user checks the box outside RunExport; unchecking logs
        /// nothing.
        /// </summary>
        private void OnNoticeOptionChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if ((sender as CheckBox).Checked)
                Workspace2.LogEntry(LookupResource(187586));
        }

        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShellHelper.GetFormByIndex(51);
        }

        /// <summary>
        /// Shows SetupForm modally and blocks until it closes.
        /// </summary>
        private void OnSetupLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetupForm setupForm = new SetupForm();
            setupForm.ShowDialog();
        }

        /// <summary>
        /// Runs on a mouse click and opens the dimension dialog only when that click leaves the box
        /// checked and RunExport is not working; cancelling keeps the previous dimensionTextBox
        /// text.
        /// </summary>
        private void OnDimensionOptionClick(object sender, MouseEventArgs e)
        {
            if (isLoading)
                return;
            if (!(sender as CheckBox).Checked)
                return;
            DimensionForm dimensionForm = new DimensionForm(1);
            if (dimensionForm.ShowDialog() != DialogResult.OK)
                return;
            ((Control)dimensionTextBox).Text = ((string)dimensionForm.GetNoteText()).Replace((string)LookupResource(32070), Environment.NewLine);
        }

        /// <summary>
        /// After an accepted weldment dialog the result text goes to weldmentTextBox and
        /// weldmentForm becomes a new instance; cancelling changes neither.
        /// </summary>
        private void OnWeldmentLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WeldmentForm form = new WeldmentForm(1);
            if (form.ShowDialog() != DialogResult.OK)
                return;
            ((Control)weldmentTextBox).Text = form.GetResultText();
            weldmentForm = new WeldmentForm(1);
        }

        /// <summary>
        /// Passes the progress dialog's items, read with false, to GridContext before opening
        /// InfoForm modelessly; if RunExport never ran, progressDialog is null and the GetItems
        /// call throws.
        /// </summary>
        private void OnInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GridContext.SetFiles(false, ((ProgressDialog)progressDialog).GetItems(false));
            InfoForm infoForm = new InfoForm();
            infoForm.Show();
        }

        private void OnPanelClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Standard Form disposal: the components container is released only when disposing is
        /// true, then the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                ((IDisposable)components).Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every localized string in this form goes through this lookup by numeric id.
        /// </summary>
        internal static object LookupResource(int id)
        {
            return ResourceLookup.GetString(id);
        }

        /// <summary>
        /// Each static settings reader returns one value from SettingsStore2 and is called by field
        /// initializers at construction, so the form reflects settings as they stood when it was
        /// created.
        /// </summary>
        internal static bool IsPartOptionEnabled()
        {
            return SettingsStore2.ayLLDJbngqf();
        }

        internal static bool IsSheetOptionEnabled()
        {
            return SettingsStore2.qyoLDTrW0q7();
        }

        internal static bool IsAfterUpdate()
        {
            return SettingsStore2.bAfterUpdate;
        }

        internal static object GetSettingValue()
        {
            return SettingsStore2.s9CLcSu6FNW();
        }

        internal static bool IsAutoRefreshEnabled()
        {
            return SettingsStore2.i1mLcPDrGH0();
        }

        internal static object GetAutoAddAuthorName()
        {
            return SettingsStore2.bAutoAddAuthorPPTName;
        }

        internal static object GetAutoAddAuthorValue()
        {
            return SettingsStore2.bAutoAddAuthorPPTValue;
        }

        internal static bool IsAutoAddAuthor()
        {
            return SettingsStore2.MPkLcXdO3pn();
        }

        internal static bool GetCountValue()
        {
            return SettingsStore2.h0eLcxJpru2();
        }

        internal static bool IsTitleOptionEnabled()
        {
            return SettingsStore2.KgkLDM1kh90();
        }

        internal static bool IsInDocumentEnabled()
        {
            return SettingsStore2.RMbLDVtBaFc();
        }

        internal static bool IsUpdateEnabled()
        {
            return SettingsStore2.ULtLczG0qHw();
        }

        internal static bool IsPreviewEnabled()
        {
            return SettingsStore2.uXJLDOn0FUW();
        }

        internal static bool IsFlatPatternEnabled()
        {
            return SettingsStore2.FHVLDksm9gx();
        }

        /// <summary>
        /// Reads a page count from the application context; its string form is kept in
        /// pageCountText.
        /// </summary>
        internal static int GetPageCount()
        {
            return AppContextLib.AppContext.Wjb9by36Vcl();
        }

        /// <summary>
        /// Resets the FeatureTreeScanner cache; RunExport calls this first.
        /// </summary>
        internal static void ReleaseDocuments()
        {
            SolidWorksFeatureTree.FeatureTreeScanner.ResetCache();
        }

        /// <summary>
        /// Returns the session's application object; ExportActivePartToDwg casts it to ISldWorks to
        /// reach the active document.
        /// </summary>
        internal static object GetSolidWorksApp()
        {
            return SolidWorksSessionManager.s5ck040Qxm2();
        }
    }
}
