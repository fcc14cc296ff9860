/*
 * Each static method here takes loosely typed arguments, casts them to the concrete Windows Forms,
 * ADO.NET, SolidWorks interop or application helper type, and performs exactly one call, property
 * read or property write, returning any result as object or as a primitive. The rest of the class
 * reaches controls, grids, data tables, the CAD model and the string table through these methods
 * rather than touching the members directly, and NoInlining keeps every one a real call at each
 * site. They share no state; the only order they impose is the enumerator sequence and the
 * one-time static constructor. Casts are unchecked, so a wrongly typed argument throws
 * InvalidCastException at the cast, and a null control or model throws NullReferenceException at
 * the member access.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace Calculator
{
	internal partial class BracketForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static BracketForm()
		{
			InvokeStartup();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartup()
		{
			// Forwards directly; BracketForm adds no state or guard before the call.
			Startup.Bootstrapper.Run();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveSession()
		{
			// The session comes back as object; callers must cast it to whatever type they expect.
			return AppSettings.ServiceProvider.GetActiveSession();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetObjectByIndex(int index)
		{
			// The integer is passed through as is, so the meaning of each index and any range
			// check belong to StringTable.GetObject.
			return Localization.StringTable.GetObject(index);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// The string + operator treats null as empty, so ConcatStrings("ab", null) gives "ab"
			// and two nulls give an empty string; a non-string argument throws at the cast.
			return (string)first + (string)second;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageLocation(object pictureBox, object location)
		{
			((PictureBox)pictureBox).ImageLocation = (string)location;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			// Returns a constant, but because inlining is blocked each caller still makes a real
			// call to get it.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSessionReady()
		{
			// The readiness answer comes entirely from ConditionChecker; nothing here caches it
			// between calls.
			return ConditionChecker.IsReady();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object radioButton, bool isChecked)
		{
			((RadioButton)radioButton).Checked = isChecked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			// Returns the Text as object so it can be fed straight back into ConcatStrings,
			// ParseDouble or AreStringsEqual.
			return ((Control)control).Text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveChoice(object value, bool flag)
		{
			// Both arguments go to ChoiceResolver unchanged; this wrapper decides nothing itself.
			return ChoiceResolver.Resolve(value, flag);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ParseValue(object value)
		{
			return AppSettings.ServiceProvider.ParseValue(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object control)
		{
			return ((Control)control).Tag;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			// Compares by value, not by reference; two nulls are equal and null never equals "".
			return (string)first == (string)second;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearGridRows(object rows)
		{
			((DataGridViewRowCollection)rows).Clear();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTag2(object control, object tag)
		{
			((Control)control).Tag = tag;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ParseDouble(object text)
		{
			// Parses with the current culture, so "1.5" becomes 1.5 under an en-US culture but
			// throws FormatException where the comma is the decimal separator; null text returns
			// 0.
			return Convert.ToDouble((string)text);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTextReadOnly(object textBox)
		{
			return ((TextBoxBase)textBox).ReadOnly;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QueryTable(object link, object table, object key, double value)
		{
			// The double is passed through as the lookup value; the form of the result depends on
			// ServerLink.QueryTable.
			return ((ServerLink)link).QueryTable((DataTable)table, (string)key, value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object row, object columnName)
		{
			// An unknown column name throws ArgumentException; a field holding no value comes back
			// as DBNull.Value, not null.
			return ((DataRow)row)[(string)columnName];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDoubleValue(object value)
		{
			// Takes an object through IConvertible: a boxed int 3 gives 3.0 and null gives 0, but
			// a DBNull.Value from GetRowValue throws InvalidCastException.
			return Convert.ToDouble(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RoundUp(double value)
		{
			// Rounds toward positive infinity: 2.1 gives 3, -2.1 gives -2, and whole numbers are
			// unchanged.
			return Math.Ceiling(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeArcTangent(double value)
		{
			// The result is in radians, between -π/2 and π/2; Atan(1) is about 0.785, a quarter of
			// π.
			return Math.Atan(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FillGridFromValues(object command, object values, object grid)
		{
			// Casting values to object[] requires a real object array; a string[] passes through
			// array covariance, but an int[] throws.
			return ((QueryCommand)command).FillGrid((object[])values, (DataGridView)grid);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FillGridRowAt(object command, object values, object grid, int rowIndex)
		{
			return ((QueryCommand)command).FillGridRow((object[])values, (DataGridView)grid, rowIndex);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LookupGridIndex(object command, object grid, int row, int column)
		{
			// Row and column are passed unchanged, so the valid range and meaning of the returned
			// index are set by QueryCommand.LookupIndex.
			return ((QueryCommand)command).LookupIndex((DataGridView)grid, row, column);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object control, int height)
		{
			((Control)control).Height = height;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorOf(object collection)
		{
			// Pair with AdvanceEnumerator and GetCurrentItem, then hand the enumerator to
			// ReleaseResource when finished if it implements IDisposable.
			return ((global::System.Collections.IEnumerable)collection).GetEnumerator();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object enumerator)
		{
			// Current is only meaningful after AdvanceEnumerator has returned true; read before
			// that or after it returns false, it either throws or returns an unspecified value.
			return ((global::System.Collections.IEnumerator)enumerator).Current;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCells(object row)
		{
			return ((DataGridViewRow)row).Cells;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellAt(object cells, int index)
		{
			// The index is zero based; an index outside the row's cell count throws
			// ArgumentOutOfRangeException.
			return ((DataGridViewCellCollection)cells)[index];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertGridCell(object command, object cell, int index)
		{
			((QueryCommand)command).InsertCell((DataGridViewCell)cell, index);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object enumerator)
		{
			// Returns false once the collection is exhausted, and changing the collection while
			// enumerating makes the next call throw InvalidOperationException.
			return ((global::System.Collections.IEnumerator)enumerator).MoveNext();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseResource(object resource)
		{
			((global::System.IDisposable)resource).Dispose();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			// A null string throws NullReferenceException here rather than returning 0.
			return ((string)text).Length;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Blocks until the user closes the box and returns the button pressed, for example
			// DialogResult.Yes with MessageBoxButtons.YesNo.
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultSession()
		{
			return Hosting.HostExtensions.GetDefaultSession();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveSession(object session)
		{
			// The incoming session is passed through untyped; its accepted types and the result
			// depend on HostExtensions.ResolveSession.
			return Hosting.HostExtensions.ResolveSession(session);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomToFitView(object model)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowNamedView(object model, object viewName, int viewId)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).ShowNamedView2((string)viewName, viewId);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFeatureManager(object model)
		{
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).FeatureManager;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomViewTo(object model, double x1, double y1, double z1, double x2, double y2, double z2)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomTo2(x1, y1, z1, x2, y2, z2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RunModelAction(object reader, object model, object name, bool flag, int option)
		{
			// The reader, not the model, performs the action; this wrapper only supplies the
			// model, the name, the flag and the option.
			return ((SketchGeometry.RecordReader)reader).RunModelAction((global::SolidWorks.Interop.sldworks.IModelDoc2)model, (string)name, flag, option);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CreateCircleSketch(object model, double centerX, double centerY, double centerZ, double pointX, double pointY, double pointZ)
		{
			// The circle is given by its centre and a point on its circumference, so the radius is
			// the distance between the two points: centre (0,0,0) and point (0.01,0,0) give a 10
			// mm radius.
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).CreateCircle(centerX, centerY, centerZ, pointX, pointY, pointZ);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertHelixFeature(object model, bool reversed, bool clockwise, bool tapered, bool outward, int helixDefinition, double height, double pitch, double revolutions, double taperAngle, double startAngle)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).InsertHelix(reversed, clockwise, tapered, outward, helixDefinition, height, pitch, revolutions, taperAngle, startAngle);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearModelSelection(object model, bool all)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).ClearSelection2(all);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CreateCenterLine(object model, double x1, double y1, double z1, double x2, double y2, double z2)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).CreateCenterLineVB(x1, y1, z1, x2, y2, z2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateArcSketch(object model, double centerX, double centerY, double centerZ, double x1, double y1, double z1, double x2, double y2, double z2, short direction)
		{
			// Direction picks which way the arc runs from the first point to the second; the
			// centre must be equidistant from both or the API adjusts or rejects the arc.
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).CreateArc2(centerX, centerY, centerZ, x1, y1, z1, x2, y2, z2, direction);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSketchManager(object model)
		{
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).SketchManager;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertSketchMode(object sketchManager, bool updateEditRebuild)
		{
			((global::SolidWorks.Interop.sldworks.ISketchManager)sketchManager).InsertSketch(updateEditRebuild);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CreateTangentArcSketch(object model, double x1, double y1, double z1, double x2, double y2, double z2, int arcType)
		{
			// A tangent arc continues from the end of the last sketched segment, so it must follow
			// a line or arc in the same open sketch.
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).CreateTangentArc2(x1, y1, z1, x2, y2, z2, arcType);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelExtension(object model)
		{
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).Extension;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SelectEntityById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int selectOption)
		{
			// With append set to false the new selection replaces the current one; the mark value
			// tags the entity for features that need several selections in different roles.
			return ((global::SolidWorks.Interop.sldworks.IModelDocExtension)extension).SelectByID2((string)name, (string)type, x, y, z, append, mark, (global::SolidWorks.Interop.sldworks.Callout)callout, selectOption);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InsertProjectedSketch(object model, int options)
		{
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).InsertProjectedSketch2(options);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateOffsetPlane(object model, double offset, bool flipDirection, bool throughLines)
		{
			// The offset is in system units and the plane is built from whatever reference is
			// selected when this runs.
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).CreatePlaneAtOffset3(offset, flipDirection, throughLines);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFeatureName(object feature)
		{
			// The name returned is the feature's tree name, which later selections can use to pick
			// the plane or curve again.
			return ((global::SolidWorks.Interop.sldworks.IFeature)feature).Name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateParallelPlane(object model, bool autoSize)
		{
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).CreatePlaneThruPtParallelToPlane(autoSize);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool InsertCompositeCurveFeature(object model)
		{
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).InsertCompositeCurve();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InsertSweptBoss(object featureManager, bool propagate, bool alignment, short twistControl, bool keepTangency, bool advancedSmoothing, short startMatching, short endMatching, bool isThinBody, double thickness1, double thickness2, short thinType, short pathAlign, bool merge, bool useFeatureScope, bool useAutoSelect, double twistAngle, bool mergeSmoothFaces)
		{
			// Sweeps the selected profile along the selected path, so the selection marks for
			// profile and path must already be set before this call.
			return ((global::SolidWorks.Interop.sldworks.IFeatureManager)featureManager).InsertProtrusionSwept3(propagate, alignment, twistControl, keepTangency, advancedSmoothing, startMatching, endMatching, isThinBody, thickness1, thickness2, thinType, pathAlign, merge, useFeatureScope, useAutoSelect, twistAngle, mergeSmoothFaces);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartBlankSketch(object model)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).BlankSketch();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BlankReferenceGeometry(object model)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).BlankRefGeom();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeSquareRoot(double value)
		{
			// A negative value gives NaN rather than throwing, and NaN then propagates through
			// every later calculation.
			return Math.Sqrt(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ToShortValue(double value)
		{
			// Rounds to the nearest whole number with ties going to the even value, so 2.5 gives 2
			// and 3.5 gives 4; values outside -32768 to 32767 throw OverflowException.
			return Convert.ToInt16(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateLineSketch(object model, double x1, double y1, double z1, double x2, double y2, double z2)
		{
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).CreateLine2(x1, y1, z1, x2, y2, z2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeTangent(double value)
		{
			// Takes radians, so Tan(π/4) is 1; values near π/2 give very large results instead of
			// an error.
			return Math.Tan(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLicenseValid()
		{
			return LicenseChecker.IsValid();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSketchConstraints(object model, object constraint)
		{
			((global::SolidWorks.Interop.sldworks.IModelDoc2)model).SketchAddConstraints((string)constraint);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CreateThreePointArc(object model, double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
		{
			// The arc starts at the first point, ends at the second and passes through the third;
			// three points on a line give no arc.
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).Create3PointArc(x1, y1, z1, x2, y2, z2, x3, y3, z3);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPreferenceToggle(object application, int preference, bool value)
		{
			((global::SolidWorks.Interop.sldworks.ISldWorks)application).SetUserPreferenceToggle(preference, value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddDimension(object model, double x, double y, double z)
		{
			// Dimensions the selected entity, placing the dimension text at the given point.
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).AddDimension2(x, y, z);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParameter(object model, object name)
		{
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).Parameter((string)name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int SetDimensionValue(object dimension, double value, int configurationOption)
		{
			// The value is in system units, metres for length and radians for angles; the
			// configuration option chooses whether one or all configurations change.
			return ((global::SolidWorks.Interop.sldworks.IDimension)dimension).SetSystemValue2(value, configurationOption);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RebuildModel(object model)
		{
			// Rebuilds the model so that dimension values set just before become geometry; the
			// result reports whether the rebuild succeeded.
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadGridValues(object command, object grid)
		{
			return ((QueryCommand)command).ReadValues((DataGridView)grid);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns(object table)
		{
			return ((DataTable)table).Columns;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnAt(object columns, int index)
		{
			// The index is zero based; a position past the last column throws.
			return ((DataColumnCollection)columns)[index];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName2(object column, object name)
		{
			((DataColumn)column).ColumnName = (string)name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadGridColumns(object command, object grid)
		{
			return ((QueryCommand)command).ReadColumns((DataGridView)grid);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			// Encoding.UTF8 writes a byte order mark when used with StreamWriter-style writers;
			// whether one appears depends on how WriteTextFile uses it.
			return Encoding.UTF8;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool WriteTextFile(object helper, object path, object content, object encoding)
		{
			return ((DrawingTables.CurveFileHelper)helper).WriteTextFile((string)path, (string)content, (Encoding)encoding);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool InsertFileObject(object model, object fileName, bool link, double x, double y, double z)
		{
			// The insertion point is in model space; link chooses between linking to the file and
			// embedding a copy.
			return ((global::SolidWorks.Interop.sldworks.IModelDoc2)model).InsertObjectFromFile((string)fileName, link, x, y, z);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextReadOnly(object textBox, bool readOnly)
		{
			((TextBoxBase)textBox).ReadOnly = readOnly;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object form, bool disposing)
		{
			((BracketForm)form).Dispose(disposing);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PauseLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartInit(object component)
		{
			((global::System.ComponentModel.ISupportInitialize)component).BeginInit();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PauseControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls2(object control)
		{
			// The returned collection is live, so adding a control to it places that control
			// inside the parent immediately.
			return ((Control)control).Controls;
		}
	}
}
