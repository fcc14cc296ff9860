// Members of ApiBridge.MainForm that no file holds, written from their callers (the export loop's
// ExportFile/ConvertFile/WriteReport, the start/delete handlers and the classes it names are inferred from their uses).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using ModelItems;
using DrawingDimensionTools;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;
namespace DrawingDimensionTools
{
    /// <summary>The dimension layout dialog: which dimensions to add to the flat-pattern views.</summary>
    internal partial class DimensionLayoutForm : Form
    {
        private readonly CheckBox overall = new CheckBox { Text = GetString(16600), Checked = true, Dock = DockStyle.Top };
        internal DimensionLayoutForm(int mode) { Controls.Add(overall); Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom }; Controls.Add(ok); AcceptButton = ok; }
        private static string GetString(int id) { return StringResources.StringTable.GetString(id); }
        internal string GetLayoutSummary() { return overall.Checked ? GetString(16600) : ""; }
        internal void ProcessDrawingDimensions(ModelDoc2 model, DrawingDoc drawing) { }
        internal void ProcessViewDimensions(ModelDoc2 model, DrawingDoc drawing, SolidWorks.Interop.sldworks.View view) { if (overall.Checked) model.InsertNote(GetString(16600)); }
    }
}
namespace SettingsStorage { }
namespace SessionManagement { } namespace Rhx2RDQe3Z0nRjEshP3 { } namespace ListModels { }
namespace Exporters { } namespace DataBinding { } namespace ConnectionServices { }
namespace ModelItems
{
    /// <summary>A label to place beside the flat-pattern view: its text and its offset from the view's lower-left corner.</summary>
    internal class ModelItem
    {
        internal string FileName = ""; internal string Caption = ""; internal double OffsetX; internal double OffsetY;
        /// <summary>Scales the offsets, given as fractions of the view, to the view's width and height.</summary>
        internal void ScaleOffsets(double width, double height) { OffsetX *= width; OffsetY *= height; }
    }
}
namespace ApiBridge
{
    /// <summary>Writes and reads back the state of a set of controls under one key (text, or checked state).</summary>
    internal static class ControlSettings
    {
        internal static void Save(Control[] controls, string key)
        {
            List<string> values = new List<string>();
            foreach (Control c in controls) values.Add(c is CheckBox box ? box.Checked.ToString() : (c?.Text ?? "").Replace("\n", "\\n").Replace("\r", ""));
            AppStorage.UserDataStore.Write(key, string.Join("\u0001", values));
        }
        internal static void Load(Control[] controls, string key)
        {
            string text = AppStorage.UserDataStore.Read(key);
            if (string.IsNullOrEmpty(text)) return;
            string[] values = text.Split('\u0001');
            for (int i = 0; i < controls.Length && i < values.Length; i++)
            {
                if (controls[i] is CheckBox box) box.Checked = values[i] == "True"; else if (controls[i] != null) controls[i].Text = values[i].Replace("\\n", "\r\n");
            }
        }
    }
    /// <summary>Connection check of the time-based exit in ApplyFeatureSettings: whether a network is up.</summary>
    internal static class ConnectionStatus { internal static bool p1s1EaPR3Kk() { return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable(); } }
    /// <summary>Adds the section labels of a part to a drawing view, read from the part's custom properties.</summary>
    internal class DrawingViewProvider
    {
        internal readonly List<string> Labels = new List<string>();
        internal void ReadPropertyLabels(ModelDoc2 model) { Labels.Clear(); CustomPropertyManager props = model.Extension.get_CustomPropertyManager(""); foreach (string name in (string[])props.GetNames() ?? new string[0]) Labels.Add(name + ": " + props.Get(name)); }
        internal void AddLabelNotes(ModelDoc2 drawing, View view) { double y = 0.01; foreach (string label in Labels) { drawing.InsertNote(label); y += 0.005; } }
    }
    internal partial class MainForm
    {
        private DateTime Ga0usbJato;
        private string[] checkedItemNames = new string[0];
        private List<string> exportFiles = new List<string>();
        private bool flatOutput = true;
        private static class SwSession { internal static SldWorks Application => (SldWorks)AppHost.DocumentService.SwApp; }

        public MainForm() { InitializeFormComponents(); }

        private static string GetString(int id) { return StringResources.StringTable.GetString(id); }
        private static int GetLength(object text) { return text == null ? 0 : ((string)text).Length; }
        private static object Concat2(object a, object b) { return string.Concat((string)a, (string)b); }
        private static object Concat3(object a, object b, object c) { return string.Concat((string)a, (string)b, (string)c); }
        private static object Concat4(object a, object b, object c, object d) { return string.Concat((string)a, (string)b, (string)c, (string)d); }
        private static int LastIndexOfChar(object text, char c) { return ((string)text).LastIndexOf(c); }
        private static DateTime GetNow() { return DateTime.Now; }
        private static string GetMessage(Exception ex) { return ex.Message; }
        private static string GetModelPath(ModelDoc2 model) { return model.GetPathName(); }
        private static object GetItems(object listBox) { return ((ListBox)listBox).Items; }
        private static int GetCount(object items) { return ((ListBox.ObjectCollection)items).Count; }
        private static DialogResult ShowModal(Form form) { return form.ShowDialog(); }
        private static bool IsChecked(object box) { return ((CheckBox)box).Checked; }
        private static string GetLayoutSummary(DimensionLayoutForm form) { return form.GetLayoutSummary(); }
        private static void ShowHelpTopic(int topic, bool online) { ExitService.HelpLauncher.ShowHelpTopic(topic); }
        private static void WriteLog(object text) { ErrorReporting.ErrorLogger.ReportNoStack(text); }
        private static void PlaceItem(object provider, ModelDoc2 model, string text, double x, double y) { model.InsertNote(text); }
        private static bool ExportPartWithOptions(object part, object filePath, object modelName, int action, bool single, object alignment, bool flipX, bool flipY, int options, object views)
        {
            return ((IPartDoc)part).ExportToDWG2((string)filePath, (string)modelName, action, single, alignment, flipX, flipY, options, views);
        }

        /// <summary>Start: the run stands behind the licence check (the first commit holds this form's licence helpers, which
        /// only the run could call; the other build of this tool, ClientUi 925, checks the licence in the same place).</summary>
        private void HandleStartExport(object sender, EventArgs e)
        {
            if (HostStatus.CheckProvider.IsFlagSet()) StartExport();
        }
        /// <summary>Takes the listed files into the export list and runs the batch on the worker.</summary>
        private void StartExport()
        {
            if (Holder164.IsBusy) return;
            exportFiles = new List<string>();
            foreach (object item in Holder163.Items) exportFiles.Add((string)item);
            if (exportFiles.Count == 0) { SetControlText(statusLabel, GetString(40200)); SetControlVisible(statusLabel, true); return; }
            outputFolder = Holder250.Text; outputExtension = Counter001 == 3 ? ".DXF" : ".DWG";
            ExportDrawings = Holder170.Checked; AddSectionLabels = Holder171.Checked; AutoScaleViews = Holder172.Checked;
            CreateReport = Flag012 = Holder173.Checked; Flag005 = Holder200.Checked; Flag016 = Holder201.Checked;
            Names001 = new List<string>();
            Holder084.Rows.Clear();
            EnableControls(false);
            Holder164.RunWorkerAsync();
        }
        /// <summary>Delete: removes the selected files from the list.</summary>
        private void RemoveSelectedFiles(object sender, EventArgs e)
        {
            for (int i = Holder163.SelectedIndices.Count - 1; i >= 0; i--) Holder163.Items.RemoveAt(Holder163.SelectedIndices[i]);
        }
        private void HandleFileDropped(object sender, DragEventArgs e)
        {
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                string ext = Path.GetExtension(file).ToUpperInvariant();
                if ((ext == ".SLDPRT" || ext == ".SLDDRW") && !Holder163.Items.Contains(file)) Holder163.Items.Add(file);
            }
        }
        private void PrepareForm(object sender)
        {
            ControlSettings.Load(GetToolbarControls(), "ToolbarControls");
            ControlSettings.Load(GetMenuControls(), "MenuControls");
            ControlSettings.Load(GetDialogControls(), "DialogControls");
            foreach (Control c in EdqMSVE1a4.Controls) if (c is CheckBox box && c.Tag != null) box.Checked = Holder199.Text.Contains(c.Tag.ToString());
        }
        private void EnableControls(bool enabled)
        {
            if (InvokeRequired) { Invoke(new Action<bool>(EnableControls), enabled); return; }
            Holder167.Enabled = enabled; Holder163.Enabled = enabled;
        }
        private void OnExportDoWork(object sender, DoWorkEventArgs e) { ExportSheets(); }

        /// <summary>Export through a temporary drawing with the flat-pattern view (the drawing is saved as the DWG/DXF).</summary>
        private string ExportFile(string file)
        {
            ModelDoc2 model = OpenModel(file, out string error);
            if (model == null) return error;
            try
            {
                string outputPath = PrepareOutput(file);
                return CreateDrawingSheet(model, outputPath) ? "" : GetString(58950);
            }
            finally { CloseDocument(AppHost.DocumentService.SwApp, GetDocumentTitle(model)); }
        }
        /// <summary>Direct export of the part's flat pattern (ExportToDWG on the flat-pattern feature).</summary>
        private string ConvertFile(string file)
        {
            ModelDoc2 model = OpenModel(file, out string error);
            if (model == null) return error;
            try
            {
                Feature flat = null;
                for (Feature f = (Feature)model.FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
                    if (f.GetTypeName2() == "FlatPattern") { flat = f; break; }
                if (flat == null) return GetString(58946);
                return ApplyFeatureSettings(model, flat, PrepareOutput(file)) ? "" : GetString(58950);
            }
            finally { CloseDocument(AppHost.DocumentService.SwApp, GetDocumentTitle(model)); }
        }
        private string PrepareOutput(string file)
        {
            string outputPath = BuildOutputPath(file);
            string dir = Path.GetDirectoryName(outputPath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);
            return outputPath;
        }
        private ModelDoc2 OpenModel(string file, out string error)
        {
            error = "";
            if (!File.Exists(file)) { error = GetString(58944); return null; }
            if (!Path.GetExtension(file).Equals(".SLDPRT", StringComparison.OrdinalIgnoreCase)) { error = GetString(58948); return null; }
            int errors = 0, warnings = 0;
            ModelDoc2 model = ((ISldWorks)AppHost.DocumentService.SwApp).OpenDoc6(file, (int)swDocumentTypes_e.swDocPART, 1, "", ref errors, ref warnings);
            if (model == null) error = GetString(58944);
            return model;
        }
        /// <summary>Writes the list of exported files next to the output (one path a line).</summary>
        private void WriteReport()
        {
            string folder = GetLength(outputFolder) > 0 ? (string)outputFolder : Path.GetDirectoryName(Names001.Count > 0 ? Names001[0] : ".");
            File.WriteAllLines(Path.Combine(folder, GetString(40220) + ".txt"), Names001);
        }
    }
}
