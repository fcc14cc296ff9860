using System;
using System.Data;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.Forms
{
	// BeltDriveForm members that no file holds, written from their callers in the form's pieces. Most are the form's own
	// one-line wrappers called under another name than the one they were written under: they hand on to that wrapper.
	internal partial class BeltDriveForm
	{
		private LinkLabel SettingsLink;
		private Label StatusLabel; // the chain length (ComponentSlot14 takes the link count)
		private Button PrimaryButton;
		private Button SecondaryButton;

		// Obfuscator start hook: nothing to run.
		internal static void RunStartup() { }

		// The drive and its parts.
		internal static object GetBody(object plot) => ReadMeasureSource(plot);
		internal static object GetPlotBody(object plot) => ReadMeasureSource(plot);
		internal static void SetBody(object plot, object body) => ApplyMetrics(plot, body);
		internal static int GetTotalLength(object plot) => ReadMeasureCount(plot);
		internal static double GetModelMeasure(object plot) => ReadMeasureLength(plot);
		internal static int GetModelCount(object plot) => ReadMeasureCount(plot);
		internal static int GetComponentCount(object plot) => ReadMeasureCount(plot);
		internal static double GetOutputValue(object plot) => ((Orbital.Simulation.OrbitalPairModel)plot).Scale;
		internal static double ComputeBodyValue(object body) => ((PanelSpec.Body)body).Length;
		internal static double GetDiameter(object settings) => ReadHolderValue(settings);
		internal static double GetPrimaryMeasure(object settings) => ReadHolderValue(settings);
		internal static double GetOuterDiameter(object settings) => ReadHolderScaled(settings);
		internal static double GetSecondaryMeasure(object settings) => ReadHolderScaled(settings);
		internal static double GetInnerDiameter(object settings) => ReadHolderBase(settings);
		internal static double GetTertiaryMeasure(object settings) => ReadHolderBase(settings);
		internal static double GetCoreDiameter(object settings) => ((ProfileData.BendSettings)settings).Length;
		internal static double GetHubLimit(object settings) => ((ProfileData.BendSettings)settings).HubLimit;
		// The largest bore a wheel takes: its hub limit.
		internal static double GetMaxLength(object settings) => ((ProfileData.BendSettings)settings).HubLimit;

		// Session, revision and licence.
		internal static object GetApplication() => GetHostValue();
		internal static object GetSwApp() => GetHostValue();
		internal static bool IsSolidWorksAvailable() => IsSessionActive();
		internal static int GetRevisionNumber() => GetHostCount();
		internal static int GetSolidWorksRevision() => GetHostCount();
		internal static bool VerifyAccess(bool flag) => SetHostFlag(flag);
		internal static bool CheckLicense(bool flag) => SetHostFlag(flag) && IsLicenseValid();
		internal static bool IsActivated() => IsLicenseValid();
		internal static bool IsRegistered() => IsLicenseValid();
		internal static void ExitWithCode(int code) => SendHostSignal(code);
		internal static void StartPrint(object target) => ShowControl(target);
		internal static void SetControlState(object item, bool enabled) => ((ToolStripItem)item).Enabled = enabled;

		// Texts, numbers and messages.
		internal static int TextLength(object text) => GetTextLength(text);
		internal static void ClearItems(object items) => ClearComboItems(items);
		internal static int AddItem(object items, object item) => AddComboItem(items, item);
		internal static double RoundValue(double value, int digits) => RoundToDigits(value, digits);
		internal static double SquareRoot(double value) => SquareRootValue(value);
		internal static object NewLineText() => GetNewLineText();
		internal static object GetNewLine() => GetNewLineText();
		internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);
		internal static object GetCaption() => GetResourceString(21418);
		internal static void ShowInfo(object text) => ShowMessage(text);
		internal static void ShowError(object text, object caption) => ShowMessage(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		internal static void ShowWindow(object form) => ShowControl(form);
		internal static double Sine(double angle) => SineValue(angle);
		internal static double Cosine(double angle) => CosineValue(angle);
		internal static double Tangent(double angle) => TangentValue(angle);
		internal static double ArcSine(double value) => ArcSineValue(value);
		internal static double Absolute(double value) => AbsoluteValue(value);
		internal static double AbsValue(double value) => AbsoluteValue(value);
		internal static double LimitValue(double first, double second) => MinOfDoubles(first, second);
		internal static float ToSingle(double value) => ConvertDoubleToSingle(value);
		internal static float ConvertValue(double value) => ConvertDoubleToSingle(value);
		internal static object ComputeCurve(object curve, float size) => RunProbe(curve, size);
		internal static object GetCurveValues(object curve, float size) => RunProbe(curve, size);
		internal static object GetRows(object table) => GetTableRows(table);
		internal static int GetCount(object collection) => GetCollectionCount(collection);
		internal static object ConcatStrings(object parts) => JoinStrings(parts);
		internal static DialogResult ShowMessage(object text, object caption) => ShowMessageWithCaption(text, caption);
		internal static int SetDimensionValue(object dimension, double value, int option) => SetDimensionSystemValue(dimension, value, option);
		internal static object GetPropertyText() => GetDocTitle(GetHostDocument());
		internal static object GetPropertyValue() => GetPropertyText();
		internal static string GetHostDocumentTitle() => (string)GetPropertyText();
		// The table file named by SourceName exists (the export opens it to append).
		private bool OutputExists() => FileExists(SourceName);

		// Documents.
		internal static object CreateDocument(object template) => ((ISldWorks)GetHostValue()).NewDocument((string)template, 0, 0d, 0d);
		internal static void SetTitle(object doc, object title) => SetModelTitle(doc, title);
		internal static object GetParameter(object doc, object name) => GetModelParameter(doc, name);
		internal static object GetDimension(object doc, object name) => GetModelParameter(doc, name);
		internal static int SetSystemValue(object dimension, double value, int option) => SetDimensionSystemValue(dimension, value, option);
		internal static double GetSystemValue(object dimension, object configuration) => GetDimensionValue(dimension, configuration);
		internal static object GetExtension(object doc) => GetModelExtension(doc);
		internal static bool SelectById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int option) => SelectEntityById(extension, name, type, x, y, z, append, mark, callout, option);
		internal static bool SelectByName(object doc, int color, double ambient, double diffuse, double specular, double shininess, double transparency, double emission, bool useDefault, bool suppressed, object name) => SetSelectedFeatureProperties(doc, color, ambient, diffuse, specular, shininess, transparency, emission, useDefault, suppressed, name);
		internal static void EditByName(object doc, object viewName, int viewId) => ShowNamedModelView(doc, viewName, viewId);
		internal static void ShowNamedView(object doc, object viewName, int viewId) => ShowNamedModelView(doc, viewName, viewId);
		internal static void ClearSelection(object doc, bool all) => ClearModelSelection(doc, all);
		internal static void ClearSelection(object doc) => ClearModelSelection(doc, true);
		internal static void ResetSelection(object doc) => ClearModelSelection(doc, true);
		internal static void SetSelectionMode(object selectionManager, bool enabled) => SetContourSelectionEnabled(selectionManager, enabled);
		internal static void InsertSketch(object sketchManager, bool rebuild) => InsertSketchMode(sketchManager, rebuild);
		internal static object CreateCircle(object sketchManager, double x, double y, double z, double radius) => CreateCircleSketch(sketchManager, x, y, z, radius);
		internal static object InsertLinearPattern(object fm, int count1, double spacing1, int count2, double spacing2, bool flip1, bool flip2, object name1, object name2, bool seedOnly) => CreateLinearPattern(fm, count1, spacing1, count2, spacing2, flip1, flip2, name1, name2, seedOnly);
		internal static object InsertExtrusion(object fm, bool a, bool b, bool c, int d, int e, double f, double g, bool h, bool i, bool j, bool k, double l, double m, bool n, bool o, bool p, bool q, bool r, bool s, bool t, bool u, bool v, bool w, int x, double y, bool z) => CreateCutFeature(fm, a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y, z);
		internal static object InsertCutFeature(object fm, bool a, bool b, bool c, int d, int e, double f, double g, bool h, bool i, bool j, bool k, double l, double m, bool n, bool o, bool p, bool q, bool r, bool s, bool t, int x, double y, bool z) => CreateExtrusionFeature(fm, a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, x, y, z);
		internal static void DrawModelSegment(object doc, double x1, double y1, double z1, double x2, double y2, double z2) => ZoomModelTo(doc, x1, y1, z1, x2, y2, z2);
		internal static object DrawSketchSegment(object sketchManager, double x1, double y1, double z1, double x2, double y2, double z2) => CreateCornerRectangleSketch(sketchManager, x1, y1, z1, x2, y2, z2);
		internal static void SetConfigurationValue(object configuration, object name) => SetConfigurationName(configuration, name);
		internal static bool SetUserPreferenceToggle(object doc, int preference, bool enabled) => SetUserPreference(doc, preference, enabled);
		internal static bool SetPreferenceToggle(object doc, int preference, bool enabled) => SetUserPreference(doc, preference, enabled);
		internal static bool EnableGraphicsUpdate(object doc, bool enabled) => SetUserPreference(doc, 198, enabled);
		internal static void SetModelOption(object doc, bool visible) => SetModelDocVisible(doc, visible);
		internal static bool Rebuild(object doc) => RebuildModel(doc);
		internal static bool RedrawModel(object doc) => RebuildModel(doc);
		internal static bool RedrawDoc(object doc) => RebuildModel(doc);
		internal static bool RefreshModel(object doc) => RebuildModel(doc);
		internal static void ForceRebuild(object doc, bool topOnly) => RebuildDoc(doc, topOnly ? 1 : 0);
		internal static void ApplyModelChanges(object doc) => RebuildDoc(doc, 0);
		internal static void UpdateModelView(object doc) => ZoomModelToFit(doc);
		internal static void ZoomToFit(object doc) => ZoomModelToFit(doc);
		private void OnPrimaryButtonClick(object sender, EventArgs e) => GenerateButton_Click(sender, e);
	}
}
