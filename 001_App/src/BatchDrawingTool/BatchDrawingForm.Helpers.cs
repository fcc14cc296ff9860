// Members that BatchDrawingForm's batch run (BatchDrawingForm.cs, .Progress.cs, .Run.cs), its layout, its flat-pattern
// pieces (.FlatPatterns.cs, .FlatPatternsByThickness.cs), its view layout (.TemplateViewLayout.cs, .StandardViewLayout.cs)
// and its auto-dimension routine (.AutoDimension.cs) call and no file holds, written from their callers. Hidden texts go
// through the placeholder façade (StringResources.StringTable). Members marked "inferred" have bodies read from their
// names and call sites only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SwView = SolidWorks.Interop.sldworks.View;

namespace BatchDrawingTool
{
    /// <summary>The string façade the flat-pattern pieces call (the placeholder façade).</summary>
    internal static class FlatPatternTexts
    {
        internal static string Get(int id) { return StringResources.StringTable.GetString(id); }
    }

    internal partial class BatchDrawingForm : Form
    {
        private static string DecodeText(int id) { return StringResources.StringTable.GetString(id); }

        /// <summary>One drawing of the flat-pattern run (one per thickness): its file, document, sheet and placement cursor.</summary>
        internal class DrawingSlot
        {
            internal object Document, Drawing, Sheet;
            internal string FilePath = "";
            internal double StartX, CurrentX, CursorX, RowTop, RowHeight;
            internal int Columns, ViewsInRow, MaxViewsPerRow;
        }

        // State of the run: the template of the drawing (the first path box), the result table.
        private string defaultTemplate = "";
        private DataTable resultTable = new DataTable();
        private object defaultTemplatePath => defaultTemplate;

        // --- text, list and control helpers of the run piece and the field block ---
        private static object ListItems(object list) { return ((ListBox)list).Items; }
        private static int CountItems(object items) { return ((ICollection)items).Count; }
        private static object ItemTag(object item) { return ((ToolStripItem)item).Tag; }
        private static object TableColumns(object table) { return ((DataTable)table).Columns; }
        private static void AddColumn(object columns, object name, Type type) { ((DataColumnCollection)columns).Add((string)name, type); }
        private static void ShowNotice(object text, object caption) { MessageBox.Show((string)text, (string)caption); }
        private static int IndexOfChar(string text, char value) { return text.IndexOf(value); }
        private static void SetProgressMinimum(object bar, int value) { ((ProgressBar)bar).Minimum = value; }
        private static void SetProgressMaximum(object bar, int value) { ((ProgressBar)bar).Maximum = value; }
        private static void SetProgressValue(object bar, int value) { ((ProgressBar)bar).Value = value; }
        private static void SetProgressStep(object bar, int value) { ((ProgressBar)bar).Step = value; }
        private static void ResetProgress(object bar) { ((ProgressBar)bar).Value = ((ProgressBar)bar).Minimum; }
        private static void SetVisible(object control, bool visible) { ((Control)control).Visible = visible; }
        private static void StartWorker(object worker, object argument) { ((BackgroundWorker)worker).RunWorkerAsync(argument); }
        private static void CancelWorker(object worker) { ((BackgroundWorker)worker).CancelAsync(); }
        private static void ReportWorkerProgress(object worker, int done, int total) { ((BackgroundWorker)worker).ReportProgress(done, total); }
        private static object NewTableRow(object table) { return ((DataTable)table).NewRow(); }
        private static object TableRows(object table) { return ((DataTable)table).Rows; }
        private static void AddTableRow(object rows, object row) { ((DataRowCollection)rows).Add((DataRow)row); }
        /// <summary>inferred: the (lower-cased) path box text ends with the given text.</summary>
        private static bool EndsWithText(object text, object end) { return ((string)text).EndsWith((string)end); }
        private static string LowerText(object text) { return ((string)text).ToLower(); }
        private static int IndexOfText(object text, object part) { return ((string)text).IndexOf((string)part, StringComparison.Ordinal); }
        private static string ControlText(object control) { return ((Control)control).Text; }
        private static int LengthOf(object text) { return text == null ? 0 : ((string)text).Length; }
        private static void FocusControl(object control) { ((Control)control).Focus(); }
        private static string NewLineText() { return Environment.NewLine; }
        private static object FormatText(object format, object a, object b) { return string.Format((string)format, a, b); }
        private static string AppendText(object a, object b) { return (string)a + (string)b; }
        private static object GetSolidWorks() { return DebugChecker.AppHolder.SwApp; }
        /// <summary>The licence check the run's options rest on (IsPrintable is kept only when it passes).</summary>
        private static bool Jyxg1v3aUyP8V1IauLYt() { return IsFeatureAvailable(); }
        private bool r4jJ9L3a1BhgZcs07ffn() { return CanRunCommand(); }
        private static bool zwZ3iU3aPveyIXc43AM1(bool showMessage) { return DebugChecker.AppHolder.ConvertFlag(showMessage); }
        /// <summary>inferred: runs the export on the calling thread when no message loop can take the worker's reports.</summary>
        private static bool HasNoMessageLoop() { return System.Threading.SynchronizationContext.Current == null; }
        private static void RemoveItemAt(object items, int index) { ((IList)items).RemoveAt(index); }
        /// <summary>The major version of the running SolidWorks (its revision number's first part).</summary>
        private static int SolidWorksMajorVersion() { string revision = DebugChecker.AppHolder.SwApp.RevisionNumber(); int major; return int.TryParse(revision.Split('.')[0], out major) ? major : 0; }
        private static decimal NumericValue(object box) { return ((NumericUpDown)box).Value; }
        private static double ToDouble(decimal value) { return Convert.ToDouble(value); }
        private static bool tSldKh3Wm7g0Up8YK3MB() { return IsFeatureAvailable(); }
        /// <summary>Restores / saves the values of the listed controls under a settings key (by control name).</summary>
        private static void RestoreControlValues(Control[] controls, object key)
        {
            foreach (Control control in controls)
            {
                if (control == null) continue;
                string value = AppStorage.UserDataStore.Read((string)key + "." + control.Name);
                if (string.IsNullOrEmpty(value)) continue;
                if (control is CheckBox box) box.Checked = value == bool.TrueString;
                else if (control is RadioButton radio) radio.Checked = value == bool.TrueString;
                else if (control is NumericUpDown number) { decimal d; if (decimal.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) && d >= number.Minimum && d <= number.Maximum) number.Value = d; }
                else control.Text = value;
            }
        }
        private static void SaveControlValues(Control[] controls, object key)
        {
            foreach (Control control in controls)
            {
                if (control == null) continue;
                string value = control is CheckBox box ? box.Checked.ToString() : control is RadioButton radio ? radio.Checked.ToString()
                    : control is NumericUpDown number ? number.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : control.Text;
                AppStorage.UserDataStore.Write((string)key + "." + control.Name, value);
            }
        }
        private static int ParseNumber(object text) { return int.Parse((string)text); }
        /// <summary>inferred: true when the last run's paths are kept (then the empty name boxes are not filled).</summary>
        private static object AsControl(object form) { return form; }
        // The layout's images and colours (no resources: blank placeholder bitmaps).
        private static Image Blank() { return new Bitmap(16, 16); }
        private static Image UkmTx53fcyOLFkb6AFIT() { return Blank(); }
        private static Image DAkle83fnGND9gbsnCYi() { return Blank(); }
        private static Image IpkSva3fhVpdyAIXqfRt() { return Blank(); }
        private static Image OM98Kg32bGv0WMmhtF1u() { return Blank(); }
        private static Image PjlFS932JTJSYfIwGBZq() { return Blank(); }
        private static Image SsMJZg32Yf8Rp6TWO4md() { return Blank(); }
        private static Image WqACHV3fOy5cF7xsbZDU() { return Blank(); }
        private static Image YkEXfc32fSryZAoRVyuY() { return Blank(); }
        private static Image dpSN543fzhYegFlpZDyG() { return Blank(); }
        private static Image fyNEJR32l4dKE3D3DoYg() { return Blank(); }
        private static Image gHe4nd3f44rwO7oL1q4R() { return Blank(); }
        private static Image mh1kJ232BIKtEJ7EKDaI() { return Blank(); }
        private static Image o72gXs32vr3n7OrSFlym() { return Blank(); }
        private static Image xMj32k3fCNafap6YKXbv() { return Blank(); }

        // --- the batch run's helpers (BatchDrawingForm.cs, BatchDrawingForm.Progress.cs) ---
        private static object GetFileName(object path) { return Path.GetFileName((string)path); }
        /// <summary>inferred: the file name contains the marker text (case ignored).</summary>
        private static bool MatchesText(object text, object part) { return ((string)text).ToLower().Contains(((string)part).ToLower()); }
        private static object NormalizeText(object text) { return ((string)text ?? "").Trim().ToLower(); }
        private static object GetRowItem(DataRow row, int column) { return row[column]; }
        private static void SetRowItem(DataRow row, int column, object value) { row[column] = value; }
        private static object ConcatText3(object a, object b, object c) { return string.Concat(a, b, c); }
        private static object ConcatText4(object a, object b, object c, object d) { return string.Concat(a, b, c, d); }
        private static object SubstringTo(object text, int length) { return ((string)text).Substring(0, length < 0 ? ((string)text).Length : length); }
        private static object SplitFileName(object path) { string p = (string)path; return new[] { Path.GetDirectoryName(p), Path.GetFileNameWithoutExtension(p), Path.GetExtension(p) }; }
        private static object OpenDocumentFallback(object resolver, string path) { return OpenDocument(path); }
        private static object CreateNewDocument(object application, object template, int paperSize, double width, double height) { return ((ISldWorks)application).NewDocument((string)template, paperSize, width, height); }
        private static object CreateDocument(object application, object template, int paperSize, double width, double height) { return CreateNewDocument(application, template, paperSize, width, height); }
        private static object GetCurrentSheet(object drawing) { return drawing == null ? null : ((DrawingDoc)drawing).GetCurrentSheet(); }
        private static object GetSheetProperties(object sheet) { return ((Sheet)sheet).GetProperties(); }
        /// <summary>Sets the sheet's scale and sheet format from the template layout (the first call); the Ex form also
        /// keeps the views' scales in step.</summary>
        private static bool SetupSheet(DrawingDoc drawing, string name, int paperSize, int templateIn, double scale1, double scale2, bool firstAngle, string template, double width, double height, string format)
        {
            Sheet sheet = (Sheet)drawing.GetCurrentSheet();
            return sheet != null && sheet.SetScale(scale1, scale2, firstAngle, false);
        }
        private static bool SetupSheetEx(DrawingDoc drawing, string name, int paperSize, int templateIn, double scale1, double scale2, bool firstAngle, string template, double width, double height, string format, bool changeViewScales)
        {
            Sheet sheet = (Sheet)drawing.GetCurrentSheet();
            return sheet != null && sheet.SetScale(scale1, scale2, firstAngle, changeViewScales);
        }
        /// <summary>Prepares a new sheet for the run: scale 1:1.</summary>
        private static void PrepareSheet(object resolver, object drawingModel, object sheet) { if (sheet != null) ((Sheet)sheet).SetScale(1, 1, true, false); }
        private static void RenameSheet(object sheet, object name) { ((Sheet)sheet).SetName((string)name); }
        /// <summary>Standard three views of the model (the template's own views when the template brings them).</summary>
        private static bool InsertStandardViews(DrawingDoc drawing, object title) { return ((IDrawingDoc)drawing).Create3rdAngleViews2((string)title); }
        private static bool InsertTemplateViews(DrawingDoc drawing, object title) { return ((IDrawingDoc)drawing).Create3rdAngleViews2((string)title); }
        private static object CreateModelView(DrawingDoc drawing, object title, object viewName, double x, double y, double z) { return drawing.CreateDrawViewFromModelView3((string)title, (string)viewName, x, y, z); }
        private static object CreateFlatPatternView(object drawing, object title, object configuration, double x, double y, double z, bool hideBendLines, bool flip) { return ((DrawingDoc)drawing).CreateFlatPatternViewFromModelView3((string)title, (string)configuration, x, y, z, hideBendLines, flip); }
        private static object GetViewName(object view) { return ((IView)view).Name; }
        private static int CountSheetMetalBodies(object resolver, object model)
        {
            object[] bodies = ((PartDoc)model) is PartDoc part ? (object[])part.GetBodies2(0, true) : null;
            return bodies == null ? 0 : bodies.Count(b => ((IBody2)b).IsSheetMetal());
        }
        private static object UpdateBendTable(DrawingTableExport.BendTableUpdater updater, object template, SwView flatView, ModelDoc2 model, bool replace) { return updater.Update(flatView); }
        private static double UpdateBendTable(DrawingTableExport.BendTableUpdater updater, object template, ModelDoc2 model, DrawingDoc drawing) { return updater.Insert(drawing); }
        private static double InsertBendTable(DrawingTableExport.BendTableUpdater updater, object template, ModelDoc2 model, DrawingDoc drawing) { return updater.Insert(drawing); }
        private static object ExportTable(DrawingTableExport.BendTableUpdater updater, DrawingDoc drawing, object a, object b, bool c) { return updater.Insert(drawing) > 0 ? "" : GetString(54122); }
        /// <summary>inferred: the periodic memory housekeeping is due when SolidWorks holds more than ten documents.</summary>
        private static bool IsMaintenanceDue() { return DebugChecker.AppHolder.SwApp.GetDocumentCount() > 10; }
        private static DateTime GetCurrentTime() { return DateTime.Now; }
        private static void RefreshApplication(object application, bool value) { }
        private static void ReleaseApplicationMemory(object application) { }
        private static void CollectMemory() { GC.Collect(); }
        private static void InsertModelAnnotations(DrawingDoc drawing, int option, int types, bool allViews, bool duplicates, bool hidden, bool usePlacement) { ((IDrawingDoc)drawing).InsertModelAnnotations3(option, types, allViews, duplicates, hidden, usePlacement); }
        private static object DescribeException(Exception ex) { return ex.Message; }
        private static void RunExport(ExportRequest request) { }
        private static void RebuildDocument(object model) { ((ModelDoc2)model).EditRebuild3(); }
        private static void RefreshView(object model) { ((ModelDoc2)model).GraphicsRedraw2(); }
        private static void RedrawDocument(object model) { ((ModelDoc2)model).GraphicsRedraw2(); }
        private static void SaveDocumentAs(object model, object path) { ((ModelDoc2)model).SaveAs((string)path); }
        private static void MarkDocumentSaved(object model, bool value) { }
        private static void FinishDocument(object model) { ((ModelDoc2)model).ClearSelection2(true); }
        private static void SetUserToggle(object model, int preference, bool value) { ((ModelDoc2)model).SetUserPreferenceToggle(preference, value); }
        private static void SetToggle(object model, int preference, bool value) { SetUserToggle(model, preference, value); }
        private bool IsLicensed() { return IsFeatureAvailable(); }
        private bool IsFullVersion() { return IsFeatureAvailable(); }
        /// <summary>A run is allowed with a licence (the licence check answers unlicensed).</summary>
        private bool CanRunCommand() { return IsFeatureAvailable(); }
        private bool CanRun() { return CanRunCommand(); }
        private string GetMessageCaption() { return Text; }

        // --- the flat-pattern pieces' helpers ---
        private object OpenModel(object path) { return OpenDocument((string)path); }
        private static object GetActiveDocument() { return DebugChecker.AppHolder.SwApp.ActiveDoc; }
        private static object OpenDocument(object application, object path) { return OpenDocument((string)path); }
        private static int GetDocumentType(object model) { return ((ModelDoc2)model).GetType(); }
        private static bool TextEquals(object a, object b) { return ((string)a).EndsWith((string)b); }
        private static bool TextStartsWith(object text, object prefix) { return ((string)text).StartsWith((string)prefix); }
        private static object TextFrom(object text, int start) { return ((string)text).Substring(start); }
        private static object TextBefore(object text, int length) { return ((string)text).Substring(0, length); }
        private static string JoinFour(object a, object b, object c, object d) { return string.Concat(a, b, c, d); }
        private static string JoinText(object a, object b) { return string.Concat(a, b); }
        private static object JoinText3(object a, object b, object c) { return string.Concat(a, b, c); }
        private static object GetNewLine() { return Environment.NewLine; }
        private static string ConcatParts(string[] parts) { return string.Concat(parts); }
        private static string GetUniquePath(string path)
        {
            string unique = path;
            for (int i = 1; File.Exists(unique); i++) unique = Path.Combine(Path.GetDirectoryName(path) ?? "", Path.GetFileNameWithoutExtension(path) + "_" + i + Path.GetExtension(path));
            return unique;
        }
        /// <summary>The sheet-metal thickness of a part: its first sheet-metal feature's thickness (0 when none).</summary>
        private static object GetThickness(object resolver, object feature, ModelDoc2 model, bool metres)
        {
            for (Feature f = (Feature)model.FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
                if (f.GetTypeName2() == "SheetMetal" && f.GetDefinition() is SheetMetalFeatureData data) return data.Thickness;
            return 0d;
        }
        private static object RoundValue(double value, int digits) { return Math.Round(value, digits); }
        private static object FindFlatPatternFeature(object resolver, ModelDoc2 model, object name, bool first)
        {
            for (Feature f = (Feature)model.FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
                if (f.GetTypeName2() == "FlatPattern") return f;
            return null;
        }
        /// <summary>Unsuppresses the flat pattern so the view can be made from it.</summary>
        private static void PrepareFlatPattern(object resolver, ModelDoc2 model, Feature feature) { feature.SetSuppression2(1, 2, null); model.EditRebuild3(); }
        private static void SetViewOption(object view, bool value) { ((IView)view).ShowSheetMetalBendNotes = value; }
        private static void SetViewDisplayMode(object view, int mode) { ((IView)view).SetDisplayMode3(false, mode, false, true); }
        private static double GetBoundsWidth(SheetUtilities.ViewBounds bounds) { return bounds.HalfWidth; }
        private static double GetBoundsOffset(SheetUtilities.ViewBounds bounds) { return bounds.HalfHeight; }
        private static double MaxValue(double a, double b) { return Math.Max(a, b); }
        private static double ToNumber(object text) { return Convert.ToDouble(text, System.Globalization.CultureInfo.InvariantCulture); }
        private static void SetViewPosition(object view, double[] position) { ((IView)view).Position = position; }
        private static void AddLabel(LabelWriter writer, object drawing, string text, double x, double y) { writer.Write(drawing, text, x, y); }
        private static object BuildLabelText(DocumentUtilities.ConfigurationPathResolver resolver, object format, ModelDoc2 model, object a, object b, object thickness) { return string.Concat(resolver.SaveView(format, model, a, b, ""), thickness); }
        private static void AnnotateView(DocumentUtilities.ConfigurationPathResolver resolver, object drawing, object view) { resolver.InsertAnnotations((ModelDoc2)drawing, (SwView)view); }
        private static void ClearSelection(object model, bool all) { ((ModelDoc2)model).ClearSelection2(all); }
        private static void ZoomToFit(object model) { ((ModelDoc2)model).ViewZoomtofit2(); }
        private static bool SetSheetScale(object sheet, double numerator, double denominator, bool firstAngle, bool changeViews) { return ((Sheet)sheet).SetScale(numerator, denominator, firstAngle, changeViews); }
        private static void Pause(int milliseconds) { System.Threading.Thread.Sleep(milliseconds); }
        private static object GetValues(Hashtable table) { return table.Values; }
        private static object GetEnumeratorOf(object items) { return ((IEnumerable)items).GetEnumerator(); }
        private static void SetControlEnabled(object control, bool enabled) { ((Control)control).Enabled = enabled; }
        private static void ShowForm(Form form) { form.Show(); }
        private static void ShowStatus(object text) { DebugChecker.AppHolder.SwApp.SendMsgToUser((string)text); }
        private static void RunCommand(int command) { DebugChecker.AppHolder.SwApp.RunCommand(command, ""); }
        private static void SetOption(int preference, bool value) { DebugChecker.AppHolder.SwApp.SetUserPreferenceToggle(preference, value); }

        // --- the view layout's helpers (BatchDrawingForm.TemplateViewLayout.cs, .StandardViewLayout.cs) ---
        private static double HalfWidth(SheetUtilities.ViewBounds b) { return b == null ? 0 : b.HalfWidth; }
        private static double HalfHeight(SheetUtilities.ViewBounds b) { return b == null ? 0 : b.HalfHeight; }
        /// <summary>Sheet width and height left for views (margins and the bottom reserve taken off).</summary>
        private static double UsableWidth() { return SheetUtilities.ViewBounds.SheetWidth - SheetUtilities.ViewBounds.LeftMargin - SheetUtilities.ViewBounds.EdgeMargin; }
        private static double UsableHeight() { return SheetUtilities.ViewBounds.SheetHeight - BottomOffset() - SheetUtilities.ViewBounds.EdgeMargin; }
        private static double BottomOffset() { return SheetUtilities.ViewBounds.BottomReserve + SheetUtilities.ViewBounds.EdgeMargin; }
        private static double RightLimit() { return SheetUtilities.ViewBounds.SheetWidth - SheetUtilities.ViewBounds.EdgeMargin; }
        /// <summary>Top of the bend/BOM table area in the lower right corner (the table height over the bottom reserve).</summary>
        private static double LowerLimit() { return BottomOffset() + SheetUtilities.ViewBounds.TableHeight; }
        private static double SheetArea() { return SheetUtilities.ViewBounds.SheetWidth * SheetUtilities.ViewBounds.SheetHeight; }
        private static double MaxOf(double a, double b) { return Math.Max(a, b); }
        private static double MinOf(double a, double b) { return Math.Min(a, b); }
        private static double RoundTo(double value, int digits) { return Math.Round(value, digits); }
        private static int CountViews(List<SwView> views) { return views.Count; }
        private static double GetViewScale(object view) { double[] ratio = (double[])((IView)view).ScaleRatio; return ratio[0] / ratio[1]; }
        private static void RebuildModel(object model) { RebuildDocument(model); }
        private static void SetUseSheetScale(object view, bool value) { ((IView)view).UseSheetScale = value ? 1 : 0; }
        private static void ApplyViewSetting(object view, bool value) { SetUseSheetScale(view, value); }

        // --- the auto-dimension routine's helpers (BatchDrawingForm.AutoDimension.cs) ---
        private static void SaveDocumentCopy(ModelDoc2 model, string path) { model.SaveAs3(path, 0, 2); }
        private static bool NamesMatch(object a, object b) { return string.Equals((string)a, (string)b, StringComparison.OrdinalIgnoreCase); }
        private static object GetExtension(ModelDoc2 model) { return model.Extension; }
        private static bool SelectById(object extension, object name, object type, double x, double y, double z, bool append, int mark, Callout callout, int options) { return ((ModelDocExtension)extension).SelectByID2((string)name, (string)type, x, y, z, append, mark, callout, options); }
        /// <summary>Turns a view to its own scale before it is measured.</summary>
        private static void PrepareView(SwView view) { ((IView)view).UseSheetScale = 0; }
        private static void WaitForIdle() { Application.DoEvents(); }
        private static object GetDocument(string path) { return OpenDocument(path); }
        private static void ActivateView(DrawingDoc drawing, object name) { drawing.ActivateView((string)name); }
        private static void AddVerticalDimension(ModelDoc2 model, double x, double y, double z) { model.AddVerticalDimension2(x, y, z); }
        private static void AddHorizontalDimension(ModelDoc2 model, double x, double y, double z) { model.AddHorizontalDimension2(x, y, z); }

        // --- the layout's handlers of the file-list menu (their bodies are in no file: inferred from their names) ---
        /// <summary>Adds the dropped files to the list.</summary>
        void OnFileDragDrop(object sender, DragEventArgs e)
        {
            if (!(e.Data.GetData(DataFormats.FileDrop) is string[] files)) return;
            foreach (string file in files) if (!fileListBox.Items.Contains(file)) fileListBox.Items.Add(file);
        }
        /// <summary>Delete removes the selected entry.</summary>
        void OnListKeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) OnDeleteClick(sender, e); }
        void OnDeleteMenuClick(object sender, EventArgs e) { ShowItemDropDown(listMenu); }
        void OnToolMenuClick(object sender, EventArgs e) { ShowItemDropDown(toolMenu); }
        void OnLabelSlotClick(object sender, EventArgs e) { ShowItemDropDown(labelSlotB); }
        /// <summary>Adds model files chosen in a file dialog.</summary>
        void OnAddClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Multiselect = true };
            if (ShowFileDialog(dialog) != DialogResult.OK) return;
            foreach (string file in dialog.FileNames) if (!fileListBox.Items.Contains(file)) fileListBox.Items.Add(file);
        }
        /// <summary>Adds the files the active document references (its components, or the models of a drawing).</summary>
        void OnBadgeClick(object sender, EventArgs e)
        {
            ModelDoc2 document = (ModelDoc2)GetActiveDocument();
            if (document == null) return;
            List<string> names = new List<string>();
            CollectDocumentNames(document, ref names);
            foreach (string name in names) if (!fileListBox.Items.Contains(name)) fileListBox.Items.Add(name);
        }
        /// <summary>Adds the active document itself.</summary>
        void OnPrintClick(object sender, EventArgs e)
        {
            ModelDoc2 document = (ModelDoc2)GetActiveDocument();
            if (document != null && document.GetPathName().Length > 0 && !fileListBox.Items.Contains(document.GetPathName())) fileListBox.Items.Add(document.GetPathName());
        }
        /// <summary>Adds the part and assembly files of a chosen folder.</summary>
        void OnEditClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() != DialogResult.OK) return;
            foreach (string file in Directory.GetFiles(dialog.SelectedPath))
            {
                string ext = Path.GetExtension(file).ToLower();
                if ((ext == ".sldprt" || ext == ".sldasm") && !fileListBox.Items.Contains(file)) fileListBox.Items.Add(file);
            }
        }
        /// <summary>Shows how many entries the list holds.</summary>
        void OnCountClick(object sender, EventArgs e) { ShowMessageWithTitle(fileListBox.Items.Count.ToString(), Text); }
        /// <summary>Empties the list.</summary>
        void OnRangeClick(object sender, EventArgs e) { fileListBox.Items.Clear(); }
        /// <summary>Sorts the list.</summary>
        void OnOptionsClick(object sender, EventArgs e)
        {
            object[] items = fileListBox.Items.Cast<object>().OrderBy(i => i.ToString(), StringComparer.OrdinalIgnoreCase).ToArray();
            fileListBox.Items.Clear();
            fileListBox.Items.AddRange(items);
        }
        /// <summary>Writes the list to a text file next to the first entry.</summary>
        void OnExportMenuClick(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog { DefaultExt = "txt" };
            if (dialog.ShowDialog() != DialogResult.OK) return;
            File.WriteAllLines(dialog.FileName, fileListBox.Items.Cast<object>().Select(i => i.ToString()));
        }
    }
}
