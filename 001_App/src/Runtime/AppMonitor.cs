// The window host: holds the id -> form table that the launcher's buttons and the tools open.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        internal static bool IsDebugMode;
        internal static int RetryCount;

        /// <summary>Form id -> how to create that form.</summary>
        internal static readonly Dictionary<int, Func<Form>> Forms = new Dictionary<int, Func<Form>>
        {
            { 9, () => new BomExporter.BomExportForm() },
            { 32, () => new swtoolbar.hole1() },
            { 41, () => new PartRenamer.PartRenameForm() },
            { 42, () => new SolidWorksToolbar.MainForm() },
            { 101, () => new ToolbarSetup2.ToolbarSetupForm() },
            { 120, () => new AboutDialogApp.AboutForm("") },
            { 121, () => new App.Grid.DataGridForm() },
            { 140, () => new ConfigEditor.MainForm() },
            { 141, () => new ConfigBrowser.MainForm() },
            { 142, () => new DataEntryApp.MainForm() },
            { 143, () => new DataLookupApp.MainForm() },
            { 144, () => new DimensionEditor2.DimensionEditorForm() },
            { 145, () => new App.Dimensions.DimensionMainForm() },
            { 146, () => new CoilDesigner.MainForm() },
            { 160, () => new GaugeToolbar.GaugeForm() },
            { 161, () => new App.Forms2.MainForm() },
            { 180, () => new BrowserTabs.MainForm() },
            { 181, () => new ButtonLayoutDemo.ButtonLayoutForm() },
            { 182, () => new DirectoryBrowser.BrowserForm() },
            { 183, () => new DocumentTools.MainForm() },
            { 184, () => new ColorGridApp.MainForm(2) },
            { 230, () => new LinkLauncher.MainForm() },
            { 231, () => new LoginForms.MainForm() },
            { 232, () => new FormsApp.MainForm() },
            { 233, () => new FormsApp2.MainForm() },
            { 250, () => new GridDataForms.GridForm() },
            { 271, () => new SwToolbarOptions.ToolbarOptionsForm() },
            { 280, () => new FileBrowser.DirectoryBrowserForm() },
            { 281, () => new FileExport.ExportForm() },
            { 16, () => new FileListing.MainForm() },
            { 283, () => new FileOrganizer.MainForm("") },
            { 284, () => new FileSync.FolderSyncForm("") },
            { 286, () => new FileExplorer.MainForm() },
            { 287, () => new FileDropTool.MainForm() },
            { 288, () => new FolderSorter.FolderSorterForm("") },
            { 300, () => new ImageBatchResizer.MainForm() },
            { 301, () => new ImageBatchTool.ImageConverterForm() },
            { 303, () => new ImageViewer.AboutForm() },
            { 320, () => new DrawingSheetForms.DrawingSheetForm() },
            { 321, () => new DrawingStandards.DraftingStandardForm() },
            { 323, () => new DrawingSheetTools.MainForm() },
            { 324, () => new DrawingLayerExport.LayerExportForm() },
            { 47, () => new DrawingNoteExport.NoteExportForm(SwToolbarApp.ToolbarForm.ItemNames) },
            { 322, () => new DrawingSheetTool.SheetSetupForm(StringResources.StringTable.GetString(33108), StringResources.StringTable.GetString(33130), "", true) },
            { 326, () => new DrawingSetupTool.DrawingSetupForm(true) },
            { 327, () => new DrawingLayers.LayerSettingsForm() },
            { 340, () => new OptionsApp.SelectionForm() },
            { 341, () => new SetupDialogs.SetupForm() },
            { 342, () => new Shell.Forms.MainForm() },
            { 343, () => new ReadSizeSettings.ReadSizeForm(new List<string>()) },
            { 344, () => new PptNameSelector.NameSelectionForm() },
            { 346, () => new SettingsApp.MainForm() },
            { 347, () => new SheetEditor.SheetEditorForm("", false, true, false, false) },
            { 348, () => new PptToolbarConfig.ToolbarConfigForm("") },
            { 383, () => new SwToolbar2.MainForm() },
            { 384, () => new ToolbarDialogs.AboutForm() },
            { 385, () => new ToolbarApp2.MainForm() },
            { 386, () => new ToolbarHost.MainForm() },
            { 387, () => new ToolbarReports.MainForm() },
            { 388, () => new TextFormApp.MainForm() },
            { 389, () => new SolidWorksPreferenceTool.PreferenceForm() },
            { 390, () => new ToolbarSetup.MainForm() },
            { 392, () => new SolidWorksReport.MainForm() },
            { 10, () => new ToolbarApp.MainForm() },
            { 395, () => new ToolbarApp.FileCopyForm() },
            { 396, () => new SolidWorksToolbar2.AddinOptionsForm() },
            { 397, () => new DocumentNavigator.ToolbarForm() },
            { 398, () => new ProgramOptions.OptionsForm() },
            { 400, () => new Toolbar.MainForm() },
            { 401, () => new SwToolbar.DocumentCloseForm() },
            { 402, () => new swtoolbar.HoleCheck() },
            { 403, () => new swtoolbar.ToolbarSettingsForm() },
            { 404, () => new swtoolbar.SettingsForm() },
            { 406, () => new SwToolbarUi.MainForm() },
            { 460, () => new App.Forms.MainForm() },
            { 500, () => new TreeEditor.MainForm(false) },
            { 501, () => new FolderCleanup.MainForm("") },
            { 502, () => new TableEditor.TableEditorForm("", false, true, false, false) },
            { 520, () => new App.Shell.DataImportForm() },
            { 521, () => new App.Windows.DrawingExportForm(null) },
            { 522, () => new App.Windows.ImportForm(null) },
            { 542, () => new CustomPropertyEditor.PropertyEditorForm() },
            { 543, () => new AuthorPptAddin.AuthorPptForm() },
            { 560, () => new DraftingStandard.DraftingStandardForm() },
            { 561, () => new DrawingAutomation2.DrawingDimensionForm(1) },
            { 562, () => new DrawingAutomation.MainForm() },
            { 563, () => new DrawingExport.DrawingExportForm("") },
            { 580, () => new SolidWorksDrawingAutomation.DrawingViewForm() },
            { 581, () => new DrawingOptionsTool.DrawingOptionsForm("") },
            { 582, () => new BatchDrawingTool.BatchDrawingForm() },
            { 600, () => new FeatureCleanup.MainForm() },
            { 601, () => new ModelDocToolbar.ToolbarForm(null) },
            { 603, () => new ModelExportApp.ModelExportForm() },
            { 604, () => new FeatureSuppression2.MainForm() },
            { 640, () => new FaceAreaTool.FaceAreaForm() },
            { 641, () => new PartsManagement.PartsForm() },
            { 642, () => new OptionsDialog.MainForm() },
            { 643, () => new ModelWizard.MainForm() },
            { 644, () => new SketchAutomation.MainForm() },
            { 680, () => new FileLocationBrowser.FileLocationBrowserForm() },
            { 681, () => new SolidWorksDocumentTools.MainForm() },
            { 682, () => new SolidWorksAssemblyTools.ComponentSelectionForm() },
            { 683, () => new SolidWorksFaceReport.MainForm() },
            { 684, () => new SolidWorksFormTools.SolidWorksMainForm() },
            { 685, () => new FileFilterOptions.OptionsForm("") },
            { 686, () => new SolidWorksFormTools.MainForm() },
            { 687, () => new WeldmentTools.WeldmentForm(1) },
            { 700, () => new App.Options.OptionsForm() },
            { 701, () => new App.Dialogs2.MainForm() },
            { 702, () => new App.Export.ExportForm() },
            { 703, () => new App.FolderGrid.MainForm() },
            { 740, () => new PptPdfTools.MainForm() },
            { 741, () => new SheetConfigTools.SheetConfigForm() },
            { 742, () => new PresentationAuthorTools.MainForm() },
            { 743, () => new SheetExport2.ExportForm() },
            { 744, () => new ReportGridApp.ReportGridForm(0) },
            { 745, () => new PrintSetup.PrintSetupForm() },
            { 746, () => new PptAuthorAddin.PptAuthorForm("", 0) },
            { 747, () => new SheetSetup.SheetSetupForm() },
            { 748, () => new PptAuthorToolbar.MainForm() },
            { 760, () => new App.Automation.ConfigurationForm(0) },
            { 780, () => new DrawingLayout.DrawingLayoutForm() },
            { 840, () => new BomExport.BomExportForm() },
            { 880, () => new DesignerLayout.MainForm() },
            { 881, () => new ValueSelection.ValueSelectionForm() },
            { 900, () => new App.Forms.BeltDriveForm() },
            { 905, () => new App.Forms.BendModelForm() },
            { 910, () => new App.ConfigEditor.MainForm() },
            { 915, () => new DataImport.ExportForm() },
            { 916, () => new DataExportTool.MainForm() },
            { 921, () => new ExcelReportTool.ReportMainForm() },
            { 922, () => new DocumentAuthorTools.AuthorPropertiesForm() },
            { 925, () => new ClientUi.MainForm() },
            { 926, () => new DrawingBatchTool.MainForm() },
            { 927, () => new DrawingExport.ExportForm() },
            { 928, () => new FlatPatternExport.FlatPatternExportForm() },
            { 930, () => new ApiBridge.MainForm() },
            { 935, () => new PptSolidWorksAddIn.AuthorForm() },
            { 936, () => new SolidWorksAutomation.MainForm() },
            { 938, () => new SheetFoil.SheetFoilAdder_all_files() },
            { 939, () => new SolidWorksAddIn.MainForm() },
            { 940, () => new PropertySync.PropertySyncForm() },
            { 941, () => new SettingsDialogs.MainForm() },
            { 945, () => new GridEditor.GridEditorForm("", false, true, false, true) },
            { 946, () => new MaterialPropertyTool.MaterialForm() },
            { 960, () => new SolidWorksToolbar.ProfileCutForm() },
            { 962, () => new ToolbarApp2.ToolbarForm() },
            { 963, () => new SolidWorksToolbar3.ToolbarForm(ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument(false)) },
            { 964, () => new SolidWorksToolbar2.DrawingConversionForm() },
            { 970, () => new SheetRenaming.PanelLayoutForm(null) },
            { 971, () => new App.Forms3.SettingsForm() },
            { 973, () => new SheetForms.MainForm() },
            { 975, () => new App.Resources.CanvasForm() },
            { 976, () => new App.QrCode.QrCodeForm() },
        };

        /// <summary>Forms opened through the table and not yet closed.</summary>
        private static readonly Dictionary<int, Form> openForms = new Dictionary<int, Form>();

        /// <summary>
        /// Shows the form of the id, or brings it forward when it is already open. An unknown id
        /// opens nothing and returns null.
        /// </summary>
        internal static object FindOrCreateForm(int id, bool fromMenu)
        {
            if (openForms.TryGetValue(id, out Form form) && !form.IsDisposed)
            {
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.Show();
                form.BringToFront();
                form.Activate();
                return form;
            }
            if (!Forms.TryGetValue(id, out Func<Form> create))
            {
                return null;
            }
            form = create();
            form.Tag = id;
            openForms[id] = form;
            form.FormClosed += (sender, e) => openForms.Remove(id);
            form.Show();
            return form;
        }

        internal static object GetFormById(int id)
        {
            return FindOrCreateForm(id, false);
        }

        /// <summary>The form's Tag as a number, or the default when it is not one.</summary>
        internal static int ParseTagOrDefault(Form form, int defaultValue)
        {
            return form.Tag != null && int.TryParse(form.Tag.ToString(), out int value) ? value : defaultValue;
        }

        internal static bool ProcessExists(string name)
        {
            return Process.GetProcessesByName(name).Length > 0;
        }
    }
}

namespace AppHelpers
{
    /// <summary>The same window host as ProcessMonitor.Utilities.AppMonitor, under its callers' names.</summary>
    internal static partial class ShellHelper
    {
        internal static bool IsTraceEnabled => ProcessMonitor.Utilities.AppMonitor.IsDebugMode;
        internal static bool IsProcessRunning(string name) { return ProcessMonitor.Utilities.AppMonitor.ProcessExists(name); }
        internal static object GetFormByIndex(int id) { return ProcessMonitor.Utilities.AppMonitor.GetFormById(id); }
        internal static int ParseTagOrDefault(Form form, int defaultValue) { return ProcessMonitor.Utilities.AppMonitor.ParseTagOrDefault(form, defaultValue); }
    }
}
