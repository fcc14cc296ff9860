/*
 * Windows Forms dialog that gathers flat-pattern export settings and builds SolidWorks drawings of
 * sheet-metal parts. On load it restores its setting controls from a named settings section and
 * hosts a progress control, and on closing it hands the same controls and section back to the
 * settings manager. Link and checkbox handlers open helper dialogs whose results land in text
 * boxes, in bendHelper.Label (the drawing template path) or in layoutMetrics.
 * CreateFlatPatternDrawing makes a drawing from that template, centres a flat-pattern view, calls
 * LayOutViews to add and place optional unfolded views, then adds dimensions and notes according
 * to bendHelper flags before saving and closing the drawing.
 */
namespace FlatPatternExport
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using AnnotationTools;
    using App.Layout;
    using AuthorPanelTools;
    using BinderServices;
    using BoundsModel;
    using DimensionTool;
    using DrawingExport;
    using DrawingNotes;
    using Factories;
    using ReportGridApp;
    using Resources;
    using SettingsDialogs;
    using SettingsStore;
    using SetupDialogs;
    using SolidWorks.Interop.sldworks;
    using SolidWorksDocumentTools;
    using SolidWorksFeatureTree;
    using SolidWorksFileBrowser;
    using Toolkit.Reporting;
    using WeldmentTools;
    using ControlTextExport;
    using SwView = SolidWorks.Interop.sldworks.View;

    internal partial class FlatPatternExportForm : Form
    {
        /// <summary>
        /// Display strings are resolved through LookupText once, when the form instance is created;
        /// the numeric arguments are resource keys and are kept as they are.
        /// </summary>
        private string caption01 = LookupText(64938);
        private string caption02 = LookupText(65054);
        private string caption03 = LookupText(65122);
        private string caption04 = LookupText(25722);
        private string caption05 = LookupText(65190);
        private string caption06 = LookupText(65306);
        private string caption07 = LookupText(65358);
        private string caption08 = LookupText(65410);
        private string caption09 = LookupText(65462);
        private string caption10 = LookupText(65514);
        private string caption11 = LookupText(65566);
        private string caption12 = LookupText(65618);
        private string caption13 = LookupText(65670);
        private string caption14 = LookupText(65722);
        private string caption15 = LookupText(65814);
        private string caption16 = LookupText(25998);
        private string caption17 = LookupText(65906);
        private string caption18 = LookupText(25618);
        private string caption19 = LookupText(65958);
        private string caption20 = LookupText(66010);
        private string caption21 = LookupText(26182);
        private string caption22 = LookupText(66062);
        private string caption23 = LookupText(66114);
        private string caption24 = LookupText(66182);
        private string caption25 = LookupText(26826);
        private string caption26 = LookupText(66274);
        private string caption27 = LookupText(66366);
        private string caption28 = LookupText(66418);
        private string caption29 = LookupText(66470);
        private string caption30 = LookupText(66562);
        private string caption31 = LookupText(66614);
        private string caption32 = LookupText(66730);
        private string caption33 = LookupText(66846);
        private string caption34 = LookupText(66938);
        private IContainer components;
        private Control layoutControl01;
        private Control settingControl10;
        private Control settingControl11;
        internal Control layoutControl02;
        private Control modeControl;
        private Control groupLabel01;
        private Control layoutControl03;
        private Control groupLabel02;
        private Control layoutControl04;
        private Control layoutControl05;
        private CheckBox dimensionsCheckBox;
        private Control dimensionsTextBox;
        private Control settingControl03;
        private Control settingControl02;
        private Control settingControl01;
        private Control settingControl00;
        private Control layoutControl06;
        private Control weldmentTextBox;
        private Control weldmentLabel;
        private Control groupValue01;
        private Control reportTextBox;
        private Control layoutControl07;
        private CheckBox reportCheckBox;
        private Control layoutControl08;
        private Control settingControl17;
        private Control layoutControl09;
        private Control layoutControl10;
        private Control layoutControl11;
        private Control groupLabel03;
        private Control progressHost;
        private Control groupLabel04;
        private Control alternateControl;
        private Control alternateLabel;
        private Control settingControl05;
        private Control settingControl07;
        private RadioButton modeRadioButton;
        private Control settingControl15;
        private Control settingControl14;
        private Control settingControl13;
        private Control settingControl16;
        private Control groupValue02;
        private Control layoutControl12;
        private Control settingControl21;
        private string message01 = LookupText(29998);
        private string message02 = LookupText(66990);
        private string message03 = LookupText(67082);
        private string message04 = LookupText(67110);
        private string message05 = LookupText(67242);
        private string message06 = LookupText(67294);
        private string message07 = LookupText(67386);
        private string message08 = LookupText(67438);
        private string message09 = LookupText(18638);
        private string message10 = LookupText(67506);
        private string message11 = LookupText(67558);
        private string message12 = LookupText(67610);
        private string message13 = LookupText(67678);
        private string message14 = LookupText(67810);
        private string message15 = LookupText(68310);
        private string message16 = LookupText(8160);
        private string message17 = LookupText(31442);
        private string message18 = LookupText(68658);
        private string message19 = LookupText(68942);
        private string message20 = LookupText(68970);
        /// <summary>
        /// True only while OnFormLoad restores settings, so a CheckedChanged raised by that restore
        /// does not write the report log entry.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Section name used both when settings are restored in OnFormLoad and when they are handed
        /// back in HandleFormClosing, so both calls address the same stored section.
        /// </summary>
        private string settingsSection = LookupText(69230);
        /// <summary>
        /// Passed to the ProgressDialog constructor as its string form, "1".
        /// </summary>
        private int progressKind = 1;
        private ProgressDialog progressDialog;
        private DrawingNoteWriter noteWriter;
        private SheetMetalTools.SheetMetalHelper sheetMetalHelpers = new SheetMetalTools.SheetMetalHelper();
        private object extraData;
        private string heading01 = LookupText(31776);
        private string heading02 = LookupText(31790);
        private string heading03 = LookupText(31804);
        private string heading04 = LookupText(31818);
        private string heading05 = LookupText(31832);
        private string heading06 = LookupText(31846);
        private string heading07 = LookupText(31860);
        private string heading08 = LookupText(31874);
        /// <summary>
        /// These fields snapshot SettingsStore2 values when the form is constructed; the Text
        /// fields hold bool.ToString() results ("True" or "False") and do not follow later changes
        /// to the store.
        /// </summary>
        private string optionAText = SettingsStore2.ayLLDJbngqf().ToString();
        private string optionBText = SettingsStore2.qyoLDTrW0q7().ToString();
        private string afterUpdateText = SettingsStore2.bAfterUpdate.ToString();
        private object optionCValue = SettingsStore2.s9CLcSu6FNW();
        private string optionDText = SettingsStore2.i1mLcPDrGH0().ToString();
        private object autoAddAuthorPptName = SettingsStore2.bAutoAddAuthorPPTName;
        private object autoAddAuthorPptValue = SettingsStore2.bAutoAddAuthorPPTValue;
        private string optionEText = SettingsStore2.MPkLcXdO3pn().ToString();
        private string optionFText = SettingsStore2.h0eLcxJpru2().ToString();
        private string optionGText = SettingsStore2.KgkLDM1kh90().ToString();
        private string optionHText = SettingsStore2.RMbLDVtBaFc().ToString();
        private bool optionA = SettingsStore2.ayLLDJbngqf();
        private bool optionB = SettingsStore2.qyoLDTrW0q7();
        private bool afterUpdate = SettingsStore2.bAfterUpdate;
        private bool optionI = SettingsStore2.ULtLczG0qHw();
        private bool optionD = SettingsStore2.i1mLcPDrGH0();
        private bool optionJ = SettingsStore2.uXJLDOn0FUW();
        private bool optionK = SettingsStore2.FHVLDksm9gx();
        private bool optionE = SettingsStore2.MPkLcXdO3pn();
        private bool optionF = SettingsStore2.h0eLcxJpru2();
        private bool optionG = SettingsStore2.KgkLDM1kh90();
        private bool optionH = SettingsStore2.RMbLDVtBaFc();
        /// <summary>
        /// Product name, code and version are read from the application context once, at
        /// construction.
        /// </summary>
        private object contextValueA = AppContextLib.AppContext.ProductName;
        private object contextValueB = AppContextLib.AppContext.ProductCode;
        private string contextValueCText = AppContextLib.AppContext.ProductVersion.ToString();
        private string contextValueDText = AppContextLib.AppContext.Wjb9by36Vcl().ToString();
        private int columnA = 10;
        private int columnB = 20;
        private int columnC = 11;
        private int columnD = 12;
        private int columnE = 13;
        private int columnF = 20;
        private int columnG = 30;
        private int columnH = 31;
        private int columnI = 50;
        private int columnJ = 60;
        private int columnK = 70;
        /// <summary>
        /// Carries the template path in Label and the flags that CreateFlatPatternDrawing and
        /// LayOutViews test; TemplateLink_LinkClicked overwrites Label.
        /// </summary>
        private NoteBendHelper bendHelper;
        private Button clickedButton;
        private object activeItem;
        private List<string> nameListA;
        private List<string> nameListB;
        private WeldmentForm weldmentForm;
        /// <summary>
        /// Stays null until the report grid dialog returns OK; CreateFlatPatternDrawing hands it,
        /// null or not, to PlaceLabelsOnView.
        /// </summary>
        private List<LayoutMetrics> layoutMetrics;

        internal FlatPatternExportForm()
        {
            // The designer controls must exist before anything else runs, because SettingControls
            // and the handlers read them.
            InitializeComponent();
            SettingsForm settingsForm = new SettingsForm(0);
            // The note writer is built from a settings form created with argument 0, so it
            // reflects the settings stored at the moment this form is constructed.
            noteWriter = (DrawingNoteWriter)settingsForm.BuildSettingsRecord();
            bendHelper = new NoteBendHelper();
            // AllowRetry is switched on for every instance of this form.
            bendHelper.AllowRetry = true;
        }

        /// <summary>
        /// A new array is built on each read, in a fixed order that mixes designer controls with
        /// the named check box, radio button and text boxes; the same list goes to the restore call
        /// in OnFormLoad and the save call in HandleFormClosing, so an entry added here is handled
        /// by both.
        /// </summary>
        private Control[] SettingControls
        {
            get
            {
                return new Control[]
                {
                    settingControl00,
                    settingControl01,
                    settingControl02,
                    settingControl03,
                    dimensionsCheckBox,
                    settingControl05,
                    modeRadioButton,
                    settingControl07,
                    modeControl,
                    alternateControl,
                    settingControl10,
                    settingControl11,
                    reportCheckBox,
                    settingControl13,
                    settingControl14,
                    settingControl15,
                    settingControl16,
                    settingControl17,
                    weldmentTextBox,
                    reportTextBox,
                    dimensionsTextBox,
                    settingControl21
                };
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is only disposed
            // when present and when called from Dispose rather than a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static string LookupText(int id)
        {
            // Every caption, message and suffix string in this form goes through this single
            // lookup.
            return ResourceLookup.GetString(id);
        }

        internal void OnFormLoad(object sender, EventArgs e)
        {
            isLoading = true;
            // The feature tree cache is reset before any settings are restored, so each load
            // starts without cached scan results.
            SolidWorksFeatureTree.FeatureTreeScanner.ResetCache();
            SettingsManager.CountMatchingItems(SettingControls, settingsSection);
            progressDialog = new ProgressDialog(progressKind.ToString(), FindForm());
            // The progress dialog is not shown as a window; its inner control is reparented into
            // progressHost so progress appears inside this form.
            progressDialog.xHZQTHtkcua.Parent = progressHost;
            isLoading = false;
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whatever the close reason, passing the controls in the same
            // order used when they were restored.
            SettingsManager.MatchesControlValue(SettingControls, settingsSection);
        }

        /// <summary>
        /// Builds a text description of the current choices by feeding controls to a collector in a
        /// fixed order, so the order of calls here sets the order of the resulting text.
        /// </summary>
        private string BuildSummaryText()
        {
            ControlTextCollector collector = new ControlTextCollector();
            collector.CollectControl(groupLabel02);
            collector.CollectControlTriple(groupLabel03, settingControl11, settingControl10, 2);
            collector.CollectControl(reportCheckBox);
            // The report text box is only included when its check box is ticked, matching its
            // visibility set in ReportCheckBox_CheckedChanged.
            if (reportCheckBox.Checked)
            {
                collector.CollectControl(reportTextBox);
            }
            collector.CollectControl(settingControl13, 2);
            collector.CollectControl(settingControl14, 2);
            collector.CollectControl(settingControl15, 2);
            collector.CollectControl(settingControl16, 2);
            collector.CollectControl(settingControl17);
            collector.CollectControl(groupValue02, 2);
            collector.CollectControlPair(weldmentLabel, weldmentTextBox, 2);
            collector.CollectControlPair(groupLabel01, groupValue01, 2);
            collector.CollectControl(groupLabel04);
            collector.CollectControl(dimensionsCheckBox);
            // As with the report section, the dimension note text only appears when its check box
            // is ticked.
            if (dimensionsCheckBox.Checked)
            {
                collector.CollectControl(dimensionsTextBox);
            }
            collector.CollectControlTriple(settingControl05, settingControl07, modeRadioButton, 2);
            // Exactly one branch is collected: the mode control when the radio button is checked,
            // otherwise the alternate label and control, mirroring the enabling done in
            // ModeRadioButton_CheckedChanged.
            if (modeRadioButton.Checked)
            {
                collector.CollectControl(modeControl, 2);
            }
            else
            {
                collector.CollectControlPair(alternateLabel, alternateControl, 2);
            }
            return collector.GetCollectedText();
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            // Both start handlers record the pressed button in clickedButton before RunExport, so
            // the export can tell which button started it; sender is not a Button gives null.
            clickedButton = sender as Button;
            RunExport();
        }

        private void StartOtherButton_Click(object sender, EventArgs e)
        {
            clickedButton = sender as Button;
            RunExport();
        }

        /// <summary>
        /// Creates a drawing from the template path in bendHelper.Label, adds a flat-pattern view
        /// of part, and saves it to outputPath, optionally also to a second path. The method
        /// returns true whenever it completes; failures surface only as exceptions from the
        /// SolidWorks calls.
        /// </summary>
        private bool CreateFlatPatternDrawing(ModelDoc2 part, string outputPath)
        {
            ISldWorks swApp = (ISldWorks)SolidWorksSessionManager.SolidWorksApp;
            ModelDoc2 drawingModel = swApp.INewDocument2((string)bendHelper.Label, 12, 12d, 12d);
            DrawingDoc drawing = (DrawingDoc)drawingModel;
            Sheet sheet = (Sheet)drawing.GetCurrentSheet();
            double[] sheetProperties = (double[])sheet.GetProperties();
            // Elements 5 and 6 of the sheet properties array are the sheet width and height in the
            // SolidWorks API, so halving them places the view at the sheet centre; the sixth
            // argument is the negation of IsAnyOptionEnabled.
            SwView flatView = drawing.CreateFlatPatternViewFromModelView3(part.GetPathName(), "", sheetProperties[5] / 2d, sheetProperties[6] / 2d, 0d, !bendHelper.IsAnyOptionEnabled(), false);
            // LayOutViews may switch the flat view to a flat configuration and add unfolded views,
            // so it must run before notes are hidden or dimensions are added.
            LayOutViews(part, drawingModel, drawing, flatView);
            bendHelper.HideViewNotes(drawingModel, drawing, flatView);
            // One DimensionForm serves both steps; PrepareDrawing always runs before
            // CreateDimensions when auto flip is on, and annotations are added afterwards when the
            // alternate option is on.
            if (bendHelper.IsAutoFlip || bendHelper.IsAlternateEnabled)
            {
                DimensionForm dimensionForm = new DimensionForm(1);
                if (bendHelper.IsAutoFlip)
                {
                    dimensionForm.PrepareDrawing(drawingModel, drawing);
                    dimensionForm.CreateDimensions(drawingModel, drawing, flatView);
                }
                if (bendHelper.IsAlternateEnabled)
                {
                    dimensionForm.AddViewAnnotations(drawingModel, drawing, flatView);
                }
            }
            // The selection is cleared and the drawing rebuilt before bend note preferences are
            // applied, so the preferences act on a rebuilt view with nothing selected.
            drawingModel.ClearSelection2(true);
            drawingModel.EditRebuild3();
            bendHelper.ApplyBendNotePreferences(drawingModel, flatView);
            if (bendHelper.SkipValidation)
            {
                // layoutMetrics comes from the report grid dialog and may still be null if that
                // dialog was never confirmed.
                noteWriter.PlaceLabelsOnView(drawingModel, null, flatView, layoutMetrics);
            }
            if (bendHelper.IsInitialized)
            {
                // The second path replaces everything from the last dot of outputPath with a
                // looked-up suffix; for "a.b.c" it keeps "a.b" and appends the suffix. An
                // outputPath without any dot gives LastIndexOf -1 and Remove throws
                // ArgumentOutOfRangeException.
                string secondPath = outputPath.Remove(outputPath.LastIndexOf('.')) + LookupText(4136);
                drawingModel.SaveAs(secondPath);
            }
            drawingModel.SaveAs(outputPath);
            // The drawing is closed by its title right after the final save, so it is not left
            // open in the session.
            swApp.CloseDoc(drawingModel.GetTitle());
            return true;
        }

        /// <summary>
        /// Makes sure the flat view shows the flat configuration, then optionally adds an unfolded
        /// view above it and one to its right, each separated by bendHelper.Tolerance, and returns
        /// the extra width and height those views take up.
        /// </summary>
        private double[] LayOutViews(ModelDoc2 part, ModelDoc2 drawingModel, DrawingDoc drawing, SwView flatView)
        {
            double[] size = new double[2];
            ViewLayoutMeasurer flatBounds = new ViewLayoutMeasurer(flatView);
            string modelPath = flatView.ReferencedDocument.GetPathName();
            string configuration = flatView.ReferencedConfiguration;
            string flatSuffix = LookupText(69252);
            string viewType = LookupText(69320);
            // If the flat view already references a configuration ending in the flat suffix, the
            // suffix is stripped so configuration holds the base name used for the unfolded views.
            if (configuration.EndsWith(flatSuffix))
            {
                configuration = configuration.Replace(flatSuffix, "");
            }
            else
            {
                // Otherwise the part is searched for a configuration named base plus suffix; on a
                // match the flat view is switched to it, rebuilt and measured again, while
                // configuration keeps the base name.
                string[] configurationNames = (string[])part.GetConfigurationNames();
                string flatConfiguration = configuration + flatSuffix;
                foreach (string name in configurationNames)
                {
                    if (name == flatConfiguration)
                    {
                        drawing.ActivateView(flatView.Name);
                        drawingModel.Extension.SelectByID2(flatView.Name, viewType, 0d, 0d, 0d, false, 0, null, 0);
                        drawing.ChangeRefConfigurationOfFlatPatternView(modelPath, name);
                        flatView.ReferencedConfiguration = name;
                        drawing.EditRebuild();
                        flatBounds = new ViewLayoutMeasurer(flatView);
                    }
                }
            }

            // With displayMode fixed at 1, showEdges (mode 7) and facetted (modes 4 to 6) both
            // come out false, and the same values are applied to every view this method touches.
            int displayMode = 1;
            bool showEdges = displayMode == 7;
            bool facetted = displayMode == 6 || displayMode == 5 || displayMode == 4;
            flatView.SetDisplayMode3(false, displayMode, facetted, showEdges);

            SwView topView = null;
            SwView sideView = null;
            ViewLayoutMeasurer topBounds = null;
            ViewLayoutMeasurer sideBounds = null;
            if (bendHelper.IsReady)
            {
                // Clearing the selection and selecting the flat view by name makes it the only
                // selection when CreateUnfoldedViewAt3 runs.
                drawingModel.ClearSelection2(true);
                drawingModel.Extension.SelectByID2(flatView.Name, viewType, 0d, 0d, 0d, false, 0, null, 0);
                // The top view is first created one half height plus Tolerance above the flat
                // view's centre; its real size is only known after creation, so it is moved later.
                topView = drawing.CreateUnfoldedViewAt3(flatBounds.CenterX, flatBounds.CenterY + flatBounds.HalfHeight() + bendHelper.Tolerance, 0d, false);
                drawingModel.ClearSelection2(true);
                drawing.ActivateView(topView.Name);
                drawingModel.Extension.SelectByID2(topView.Name, viewType, 0d, 0d, 0d, false, 0, null, 0);
                // The unfolded view is pointed at the base configuration, and it uses the parent
                // scale so its size matches the flat view.
                drawing.ChangeRefConfigurationOfFlatPatternView(modelPath, configuration);
                topView.ReferencedConfiguration = configuration;
                topView.UseParentScale = true;
                topView.UseSheetScale = 1;
                topBounds = new ViewLayoutMeasurer(topView);
                topView.SetDisplayMode3(false, displayMode, facetted, showEdges);
            }
            if (bendHelper.IsLoaded)
            {
                drawingModel.ClearSelection2(true);
                drawingModel.Extension.SelectByID2(flatView.Name, viewType, 0d, 0d, 0d, false, 0, null, 0);
                // The side view is created to the right of the flat view in the same way, offset
                // by half its width plus Tolerance.
                sideView = drawing.CreateUnfoldedViewAt3(flatBounds.CenterX + flatBounds.HalfWidth() + bendHelper.Tolerance, flatBounds.CenterY, 0d, false);
                drawing.ActivateView(sideView.Name);
                drawingModel.Extension.SelectByID2(sideView.Name, viewType, 0d, 0d, 0d, false, 0, null, 0);
                drawing.ChangeRefConfigurationOfFlatPatternView(modelPath, configuration);
                sideView.ReferencedConfiguration = configuration;
                sideView.UseParentScale = true;
                sideView.UseSheetScale = 1;
                sideBounds = new ViewLayoutMeasurer(sideView);
                sideView.SetDisplayMode3(false, displayMode, facetted, showEdges);
            }

            // Now that the new view is measured, it is moved so its edge sits Tolerance from the
            // flat view; for centre y 0.15, half height 0.05, Tolerance 0.01 and top half height
            // 0.02 the new centre y is 0.23.
            if (topBounds != null)
            {
                double x = flatBounds.CenterX;
                double y = flatBounds.CenterY + flatBounds.HalfHeight() + bendHelper.Tolerance + topBounds.HalfHeight();
                topView.Position = new double[] { x, y };
            }
            if (sideBounds != null)
            {
                double x = flatBounds.CenterX + flatBounds.HalfWidth() + bendHelper.Tolerance + sideBounds.HalfWidth();
                double y = flatBounds.CenterY;
                sideView.Position = new double[] { x, y };
            }
            drawingModel.GraphicsRedraw2();

            // Each dimension is twice Tolerance plus the added view's size, and 0 on an axis with
            // no added view; with Tolerance 0.01 and a side view 0.1 wide the width is 0.12. When
            // neither view is added both entries stay 0.
            if (topBounds != null && sideBounds != null)
            {
                size[0] = bendHelper.Tolerance * 2d + sideBounds.Width;
                size[1] = bendHelper.Tolerance * 2d + topBounds.Height;
            }
            else if (topBounds != null)
            {
                size[0] = 0d;
                size[1] = bendHelper.Tolerance * 2d + topBounds.Height;
            }
            else if (sideBounds != null)
            {
                size[0] = bendHelper.Tolerance * 2d + sideBounds.Width;
                size[1] = 0d;
            }
            return size;
        }

        private void ModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The mode control and the alternate label and control are enabled in opposite states,
            // so only one set can be edited at a time.
            bool useAlternate = !modeRadioButton.Checked;
            alternateLabel.Enabled = useAlternate;
            alternateControl.Enabled = useAlternate;
            modeControl.Enabled = modeRadioButton.Checked;
        }

        private void SetupLink_Click(object sender, EventArgs e)
        {
            SetupForm setupForm = new SetupForm();
            setupForm.ShowDialog();
        }

        private void ExportLink_Click(object sender, EventArgs e)
        {
            ExportForm exportForm = new ExportForm();
            exportForm.Show();
        }

        private void DimensionsCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            // The click handler runs after the check state has changed, so the dialog opens only
            // when the click leaves the box ticked; unticking does nothing.
            if (!dimensionsCheckBox.Checked)
            {
                return;
            }
            DimensionForm dimensionForm = new DimensionForm(1);
            if (dimensionForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The dialog's note text has a looked-up token replaced by line breaks before it is
            // shown in the text box.
            dimensionsTextBox.Text = ((string)dimensionForm.GetNoteText()).Replace(LookupText(32070), Environment.NewLine);
        }

        private void TemplateLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileBrowserForm browser = new FileBrowserForm();
            // The picked path is stored in bendHelper.Label even when it is empty, so an empty
            // pick clears the template that CreateFlatPatternDrawing would use.
            bendHelper.Label = (string)browser.PickPath();
            if (((string)bendHelper.Label).Length == 0)
            {
                return;
            }
            ModelDoc2 template = (ModelDoc2)SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(bendHelper.Label);
            // If GetDocument returns a document for the path, the handler stops here; only when it
            // returns null is the containing folder opened.
            if (template != null)
            {
                return;
            }
            string folder = Path.GetDirectoryName((string)bendHelper.Label);
            Workspace2.Open(folder);
        }

        private void WeldmentLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WeldmentForm dialog = new WeldmentForm(1);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The text box is only updated when the weldment dialog returns OK.
            weldmentTextBox.Text = dialog.GetResultText();
            weldmentForm = new WeldmentForm(1);
        }

        private void ReportCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            reportTextBox.Visible = reportCheckBox.Checked;
            // The log entry is written only for a user-made tick, not while OnFormLoad is
            // restoring the check state.
            if (!isLoading && reportCheckBox.Checked)
            {
                Workspace2.LogEntry(LookupText(69430));
            }
        }

        private void ReportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The grid dialog's shared control is hidden before it is shown, and on OK both the
            // layout list and the grid text are taken from it; a cancel leaves the earlier values
            // unchanged.
            ReportGridForm reportForm = new ReportGridForm(0);
            ((Control)reportForm.sharedControl).Visible = false;
            if (reportForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            layoutMetrics = reportForm.CollectLayouts();
            reportTextBox.Text = reportForm.GetGridText();
        }
    }
}
