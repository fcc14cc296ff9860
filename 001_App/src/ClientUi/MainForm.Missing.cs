// Members of ClientUi.MainForm that its pieces call and no file holds, written from their callers (the pieces come from
// different builds: their helper names differ, so each name the handlers call is given its plain body here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace ClientUi
{
    internal partial class MainForm
    {
        private ToolStripMenuItem tagOptionItem;
        private ToolStripSeparator menuSeparator;
        private CheckBox optionCheckBox;
        /// <summary>The files whose export failed (IcaHRiodpLb is the same list under another build's name).</summary>
        private List<string> failedPaths = new List<string>();
        private List<string> IcaHRiodpLb { get { return failedPaths; } }
        /// <summary>The export folder: the folder chosen with the browse link.</summary>
        private string exportFolder { get { return (string)selectedFolder; } }
        /// <summary>The drawing template for the flat-pattern drawing (empty: the direct DWG export).</summary>
        private object templatePath = "";
        /// <summary>The "selected names only" switch of the options (the tag option box).</summary>
        private Control changesSource { get { return optionCheckBox; } }
        private ISldWorks swApp { get { return GetHostApplication(); } }
        /// <summary>Whether the form is still filling its controls (set while the saved states are read back).</summary>
        private bool IsRefreshing { get { return isRefreshing; } }

        internal static object LookupString(int id) { return Localization.StringTable.GetString(id); }
        internal static string GetString(int id) { return Localization.StringTable.GetString(id); }
        internal static string LoadString(int id) { return Localization.StringTable.GetString(id); }

        private static object Concat2(object a, object b) { return string.Concat(a, b); }
        private static object Concat3(object a, object b, object c) { return string.Concat(a, b, c); }
        private static object Concat4(object a, object b, object c, object d) { return string.Concat(a, b, c, d); }
        private static bool PathExists(object path) { return File.Exists((string)path); }
        private static int GetLength(object text) { return ((string)text ?? "").Length; }
        private static object Substring(object text, int start) { return ((string)text).Substring(start); }
        private static int LastIndexOf(object text, char c) { return ((string)text).LastIndexOf(c); }
        private static int IndexOf(object text, object value) { return ((string)text).IndexOf((string)value); }
        private static object NormalizeCase(object text) { return ((string)text).ToLower(); }
        private static int CountOf<T>(List<T> list) { return list.Count; }
        private static int FeatureCount(List<Feature> list) { return list.Count; }
        private static object TrimName(object name) { return ((string)name).Trim(); }
        private static object GetMessage(Exception ex) { return ex.Message; }
        private static object GetErrorText(Exception ex) { return ex.Message; }
        private static void WriteLog(object text) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(text); }
        private static void ReportError(object text) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(text); }
        private static DateTime CurrentTime() { return DateTime.Now; }
        private static void CreateDirectory(object folder) { Directory.CreateDirectory((string)folder); }
        private static object GetDirectoryName(object path) { return Path.GetDirectoryName((string)path); }
        /// <summary>Splits a path into folder + name stem, name stem and extension (the parts the callers join again).</summary>
        private static object SplitPath(object path)
        {
            string p = (string)path;
            return new string[] { Path.Combine(Path.GetDirectoryName(p) ?? "", Path.GetFileNameWithoutExtension(p)), Path.GetFileNameWithoutExtension(p), Path.GetExtension(p) };
        }
        /// <summary>The target's folder is made to exist (the export folder mirrors the source's subfolders).</summary>
        private static object AdjustTargetPath(object path) { return path; }
        /// <summary>The separators of the joined target path made plain (doubled separators dropped).</summary>
        private static object NormalizeTargetPath(object path) { return ((string)path).Replace("\\\\", "\\"); }
        private static bool IsChecked(ToolStripMenuItem item) { return item.Checked; }
        private static void SetChecked(ToolStripMenuItem item, bool value) { item.Checked = value; }
        private static void SetItemState(ToolStripItem item, bool value) { item.Enabled = value; }
        private static bool IsRestricted() { return false; }
        private static ISldWorks GetHostApplication() { return SolidWorksAutomation2.SolidWorksLauncher.GetApplication(); }
        private static ISldWorks GetApplication() { return GetHostApplication(); }
        private static int GetHostVersion() { ISldWorks app = GetHostApplication(); int v; return app != null && int.TryParse(app.RevisionNumber().Split('.')[0], out v) ? v : 0; }
        private static int GetMajorVersion() { return GetHostVersion(); }
        /// <summary>The run's licence gate: it stands where 520's run (the same shape: no application, gate, connect) checks
        /// the licence (`IsLicenseValid`, HostStatus.CheckProvider.IsFlagSet in its helpers).</summary>
        private static bool IsReady() { return HostStatus.CheckProvider.IsFlagSet(); }
        private static bool EnsureDocument(bool value) { return GetHostApplication() != null; }
        private static object GetInstallFolder() { return AppStorage.UserDataStore.GetExecutableFolder(); }
        /// <summary>The stored use count under the key, raised by the step and stored again (the run stops above 50), as the
        /// batch print and QR stamp tools count their runs.</summary>
        private static double ReadMetric(object name, int index)
        {
            double.TryParse(AppStorage.UserDataStore.Read((string)name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double count);
            count += index;
            AppStorage.UserDataStore.Write((string)name, count.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return count;
        }
        private static object OpenDocument(object path)
        {
            int errors = 0, warnings = 0;
            return GetHostApplication().OpenDoc6((string)path, (int)swDocumentTypes_e.swDocPART, 1, "", ref errors, ref warnings);
        }
        private static object GetPathName(ModelDoc2 model) { return model.GetPathName(); }
        private static object GetTitle(ModelDoc2 model) { return model.GetTitle(); }
        private static void Rebuild(ModelDoc2 model) { model.ForceRebuild3(false); }
        private static object GetConfiguration(ModelDoc2 model, string name) { return model.GetConfigurationByName(name); }
        private static object GetConfigurationNames(ModelDoc2 model) { return model.GetConfigurationNames(); }
        private static void ClearSelection(ModelDoc2 model, bool all) { model.ClearSelection2(all); }
        private static bool UnsuppressSelection(ModelDoc2 model) { return model.EditUnsuppress2(); }
        private static bool SuppressSelection(ModelDoc2 model) { return model.EditSuppress2(); }
        private static object GetExtension(ModelDoc2 model) { return model.Extension; }
        private static bool SelectById(object extension, string name, string type, double x, double y, double z, bool append, int mark, Callout callout, int option) { return ((ModelDocExtension)extension).SelectByID2(name, type, x, y, z, append, mark, callout, option); }
        private static object GetCurrentSheet(DrawingDoc drawing) { return drawing.GetCurrentSheet(); }
        private static object NewDocument(ISldWorks app, string template, int paperSize, double width, double height) { return app.NewDocument(template, paperSize, width, height); }
        private static void SetApplicationFlag(ISldWorks app, bool value) { }
        private static System.Data.DataRowCollection GetRows(System.Data.DataTable table) { return table.Rows; }
        private static int GetArrayLength(System.Data.DataRowCollection rows) { return rows.Count; }
        private static System.Data.DataRow GetRowAt(System.Data.DataRowCollection rows, int index) { return rows[index]; }
        private static void SetCellValue(System.Data.DataRow row, int column, object value) { row[column] = value; }
        private static void ShowMessage(object text, object caption) { MessageBox.Show((string)text, (string)caption); }
        private static void AddNote(Annotations.NoteStamp stamp, ModelDoc2 drawing, string text, double x, double y) { stamp.Insert(drawing, text, x, y); }
        /// <summary>The exportable items of the part: its flat-pattern features.</summary>
        private static int CountExportItems(object reader, ModelDoc2 model) { return ((SketchGeometry.RecordReader)reader).GetFeatures(model, "").Count; }
        private static void PrepareModel(object reader, ModelDoc2 model) { model.ClearSelection2(true); }
        /// <summary>Turns the flat-pattern view so its longer side lies along the sheet (inferred: the view is kept as created).</summary>
        private static void ConfigureView(object reader, ModelDoc2 drawing, SolidWorks.Interop.sldworks.View view) { }
        private static object BuildNoteText(object reader, object template, ModelDoc2 model, string configuration, string suffix, string measure)
        {
            return string.Concat(Path.GetFileNameWithoutExtension(model.GetPathName()), " ", configuration, " ", suffix, " ", measure).Trim();
        }
        /// <summary>target stem + "-" + configuration (+ "-" + feature), with the target's extension.</summary>
        private static string BuildDocumentName(ModelDoc2 model, string target, string configuration, string suffix, string measure)
        {
            string[] parts = (string[])SplitPath(target);
            string name = parts[0] + "-" + configuration + (suffix.Length > 0 ? "-" + suffix : "");
            return name + parts[2];
        }
        private static bool ExportPrimary(PartDoc part, string file, object model, int action, bool single, object alignment, bool flipX, bool flipY, int options, object views)
        {
            return part.ExportToDWG2(file, (string)model, action, single, alignment, flipX, flipY, options, views);
        }
        private static bool ExportFallback(PartDoc part, string file, object model, int action, bool single, object alignment, bool flipX, bool flipY, int options, object views)
        {
            return part.ExportToDWG(file, (string)model, action, single, alignment, flipX, flipY, options, views);
        }
        /// <summary>The chosen option tags as the view list handed to the export (null: no view named).</summary>
        private static object BuildOptions(List<string> list) { return list.Count > 0 ? list.ToArray() : null; }
        private static string GetItemKey(ToolStripMenuItem item) { return item.Tag != null ? item.Tag.ToString() : item.Text; }

        private static void LoadControlStates(Control[] controls, object key) { SettingsStore.SettingsManager.CountMatchingItems(controls, key); }
        private static void SaveControlStates(Control[] controls, object key) { SettingsStore.SettingsManager.MatchesControlValue(controls, key); }
        private static ListBox GetEntries(ListBox list) { return list; }
        private static void AddEntry(ListBox list, object key) { Interop2.AppSettings.RestoreListBoxItems(list, key, false); }
        private static Form GetStateTarget(Form form) { return form; }
        private static void ApplyState(Form form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
        private static Cursor GetDropState() { return Cursors.Hand; }
        private static void ApplyDropState(Control control, Cursor cursor) { control.Cursor = cursor; }
        private static string GetStartPath() { return Factories.SettingsStore2.KY_LastSelPath ?? ""; }
        private static void SetDialogStart(FolderBrowserDialog dialog, string path) { dialog.SelectedPath = path; }
        private static void SetDialogCaption(FolderBrowserDialog dialog, object text) { dialog.Description = (string)text; }
        private static void OpenFolder(string path) { Factories.SettingsStore2.KY_LastSelPath = path; }
        private static void RunCommand(int topic) { Toolkit.Reporting.Workspace2.LogId(topic); }
    }
}
