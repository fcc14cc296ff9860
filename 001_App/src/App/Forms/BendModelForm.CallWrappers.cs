/*
 * Thin static forwarders used by BendModelForm. Most methods take their receiver and arguments as
 * object, cast them to a concrete type and perform one call, property access or operator on it.
 * The concrete types include WinForms controls, data tables and grids, SolidWorks model documents,
 * a ConnectionManager and a SettingsStore. A wrong runtime type makes the cast throw
 * InvalidCastException, and a null receiver throws NullReferenceException on the member access.
 * The static constructor runs the startup routine before any of these members or any form instance
 * can be used. Several wrappers are chained by callers: fetching a model's extension, sketch
 * manager or feature manager and passing it to the next wrapper, or opening, advancing and
 * disposing an enumerator.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace App.Forms
{
	internal partial class BendModelForm : Form
	{
		/// <summary>
		/// The type initializer runs once, before the first static member access or instance
		/// creation, so Bootstrapper.Run finishes before any wrapper below executes; an exception
		/// thrown there surfaces as TypeInitializationException and leaves the class unusable.
		/// </summary>
		static BendModelForm()
		{
			RunStartup();
		}

		internal static void RunStartup()
		{
			Initializer.Bootstrapper.Run();
		}

		internal static object ReadIndexedValue(int c)
		{
			return StringTable.ResourceStrings.Get(c);
		}

		/// <summary>
		/// Null operands concatenate as empty strings, so ConcatStrings(null, "x") gives "x"; a
		/// non-string argument throws on the cast.
		/// </summary>
		internal static object ConcatStrings(object c, object d)
		{
			return (string)c + (string)d;
		}

		internal static void SetPictureLocation(object c, object d)
		{
			((PictureBox)c).ImageLocation = (string)d;
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static bool CheckFlag()
		{
			return Loader.StartupLoader.IsInitialized();
		}

		internal static void SetControlEnabled(object c, bool d)
		{
			((Control)c).Enabled = d;
		}

		internal static void SetRadioChecked(object c, bool d)
		{
			((RadioButton)c).Checked = d;
		}

		internal static void SetControlVisible(object c, bool d)
		{
			((Control)c).Visible = d;
		}

		internal static bool IsRadioChecked(object c)
		{
			return ((RadioButton)c).Checked;
		}

		internal static object GetControlText(object c)
		{
			return ((Control)c).Text;
		}

		internal static object GetControlTag(object c)
		{
			return ((Control)c).Tag;
		}

		/// <summary>
		/// Compares string values ordinally and case-sensitively; two nulls are equal, and null
		/// never equals a non-null string.
		/// </summary>
		internal static bool AreStringsEqual(object c, object d)
		{
			return (string)c == (string)d;
		}

		internal static object GetGridRows(object c)
		{
			return ((DataGridView)c).Rows;
		}

		internal static void ClearGridRows(object c)
		{
			((DataGridViewRowCollection)c).Clear();
		}

		internal static void SetControlTag(object c, object d)
		{
			((Control)c).Tag = d;
		}

		internal static double ParseDouble(object c)
		{
			return Convert.ToDouble((string)c);
		}

		internal static bool IsTextReadOnly(object c)
		{
			return ((TextBoxBase)c).ReadOnly;
		}

		internal static object ProcessTable(object c, object d, object e, double o)
		{
			return ((SettingsStore)c).ProcessTable((DataTable)d, (string)e, o);
		}

		internal static object GetRowValue(object c, object d)
		{
			return ((DataRow)c)[(string)d];
		}

		/// <summary>
		/// Unlike ParseDouble this accepts any IConvertible, such as a DataRow cell value; null
		/// gives 0, while DBNull.Value throws InvalidCastException.
		/// </summary>
		internal static double ToDoubleValue(object c)
		{
			return Convert.ToDouble(c);
		}

		/// <summary>
		/// Rounds toward positive infinity: 2.1 gives 3, -2.1 gives -2, and whole numbers are
		/// unchanged.
		/// </summary>
		internal static double RoundUp(double c)
		{
			return Math.Ceiling(c);
		}

		/// <summary>
		/// The result is in radians, between -π/2 and π/2; for example, an input of 1 gives about
		/// 0.7854.
		/// </summary>
		internal static double ArcTangent(double c)
		{
			return Math.Atan(c);
		}

		internal static void SetControlText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		internal static object ApplyGridValues(object c, object d, object e)
		{
			return ((ConnectionManager)c).ApplyGridValues((object[])d, (DataGridView)e);
		}

		internal static object ApplyGridValuesAt(object c, object d, object e, int o)
		{
			return ((ConnectionManager)c).ApplyGridValuesAt((object[])d, (DataGridView)e, o);
		}

		internal static int FindGridIndex(object c, object d, int e, int o)
		{
			return ((ConnectionManager)c).FindGridIndex((DataGridView)d, e, o);
		}

		internal static void SetControlHeight(object c, int d)
		{
			((Control)c).Height = d;
		}

		/// <summary>
		/// Callers must use OpenEnumerator, MoveToNext and GetCurrentItem in that order, because
		/// Current is only valid after MoveNext has returned true; DisposeObject then releases the
		/// enumerator once iteration ends.
		/// </summary>
		internal static object OpenEnumerator(object c)
		{
			return ((IEnumerable)c).GetEnumerator();
		}

		internal static object GetCurrentItem(object c)
		{
			return ((IEnumerator)c).Current;
		}

		internal static object GetRowCells(object c)
		{
			return ((DataGridViewRow)c).Cells;
		}

		internal static object GetCellAt(object c, int d)
		{
			// The cell is selected by column position, and an index outside the row's cell count
			// throws ArgumentOutOfRangeException.
			return ((DataGridViewCellCollection)c)[d];
		}

		internal static void PlaceGridCell(object c, object d, int e)
		{
			((ConnectionManager)c).PlaceGridCell((DataGridViewCell)d, e);
		}

		internal static bool MoveToNext(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}

		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}

		/// <summary>
		/// Returns the button the user pressed, so callers can branch on values such as
		/// DialogResult.Yes.
		/// </summary>
		internal static DialogResult ShowMessage(object c, object d, MessageBoxButtons e, MessageBoxIcon o)
		{
			return MessageBox.Show((string)c, (string)d, e, o);
		}

		internal static void ZoomToFit(object c)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).ViewZoomtofit2();
		}

		internal static void ShowNamedView(object c, object d, int e)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).ShowNamedView2((string)d, e);
		}

		internal static object GetFeatureManager(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).FeatureManager;
		}

		internal static void ZoomViewTo(object c, double d, double e, double o, double f, double g, double h)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).ViewZoomTo2(d, e, o, f, g, h);
		}

		internal static bool InsertModel(object c, object d, object e, bool o, int f)
		{
			return ((DocumentUtilities.ConfigurationPathResolver)c).InsertModel((SolidWorks.Interop.sldworks.IModelDoc2)d, (string)e, o, f);
		}

		internal static void InsertHelix2(object c, bool d, bool e, bool o, bool f, int g, double h, double i, double j, double k, double l)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).InsertHelix(d, e, o, f, g, h, i, j, k, l);
		}

		internal static void ClearSelection(object c, bool d)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).ClearSelection2(d);
		}

		internal static object CreateArc(object c, double d, double e, double o, double f, double g, double h, double i, double j, double k, short l)
		{
			// SolidWorks sketch coordinates are in meters, not the form's display units.
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).CreateArc2(d, e, o, f, g, h, i, j, k, l);
		}

		internal static object GetSketchManager(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).SketchManager;
		}

		/// <summary>
		/// InsertSketch toggles sketch editing, so calling it on an open sketch closes it.
		/// </summary>
		internal static void InsertSketch2(object c, bool d)
		{
			((SolidWorks.Interop.sldworks.ISketchManager)c).InsertSketch(d);
		}

		internal static object GetModelExtension(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).Extension;
		}

		internal static bool SelectByID(object c, object d, object e, double o, double f, double g, bool h, int i, object j, int k)
		{
			// Returns true only when an entity with that name and type was found and selected; the
			// callout argument may be null, since casting null succeeds.
			return ((SolidWorks.Interop.sldworks.IModelDocExtension)c).SelectByID2((string)d, (string)e, o, f, g, h, i, (SolidWorks.Interop.sldworks.Callout)j, k);
		}

		internal static object GetFeatureName(object c)
		{
			return ((SolidWorks.Interop.sldworks.IFeature)c).Name;
		}

		internal static bool AddCompositeCurve(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).InsertCompositeCurve();
		}

		internal static object InsertSweptBoss(object c, bool d, bool e, short o, bool f, bool g, short h, short i, bool j, double k, double l, short m, short n, bool o1, bool p, bool q, double r, bool s)
		{
			return ((SolidWorks.Interop.sldworks.IFeatureManager)c).InsertProtrusionSwept3(d, e, o, f, g, h, i, j, k, l, m, n, o1, p, q, r, s);
		}

		internal static void ClearSketch(object c)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).BlankSketch();
		}

		internal static void ClearReferenceGeometry(object c)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).BlankRefGeom();
		}

		internal static double SquareRoot(double c)
		{
			// A negative input yields NaN rather than throwing.
			return Math.Sqrt(c);
		}

		internal static short ToShortValue(double c)
		{
			// Convert.ToInt16 rounds to the nearest integer, with halves going to the even value
			// (2.5 gives 2, 3.5 gives 4). It throws OverflowException outside -32768 to 32767.
			return Convert.ToInt16(c);
		}

		internal static object CreateLine(object c, double d, double e, double o, double f, double g, double h)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).CreateLine2(d, e, o, f, g, h);
		}

		internal static double Tangent(double c)
		{
			// The input is in radians; for example, π/4 gives about 1.
			return Math.Tan(c);
		}

		internal static void AddSketchConstraints(object c, object d)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).SketchAddConstraints((string)d);
		}

		internal static void SetUserPreference(object c, int d, bool e)
		{
			((SolidWorks.Interop.sldworks.ISldWorks)c).SetUserPreferenceToggle(d, e);
		}

		internal static object AddDimension(object c, double d, double e, double o)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).AddDimension2(d, e, o);
		}

		internal static object GetParameter(object c, object d)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).Parameter((string)d);
		}

		internal static int SetDimensionValue(object c, double d, int e)
		{
			// The value is in SolidWorks system units, which are meters for lengths and radians
			// for angles, and the int returned is the API's status code.
			return ((SolidWorks.Interop.sldworks.IDimension)c).SetSystemValue2(d, e);
		}

		internal static bool RebuildModel(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditRebuild3();
		}

		internal static object GetTableColumns(object c)
		{
			return ((DataTable)c).Columns;
		}

		internal static object GetColumnAt(object c, int d)
		{
			return ((DataColumnCollection)c)[d];
		}

		internal static void SetColumnName(object c, object d)
		{
			((DataColumn)c).ColumnName = (string)d;
		}

		internal static object GetUtf8Encoding()
		{
			// This shared instance reports a byte order mark as its preamble, so writers built on
			// it may emit one.
			return Encoding.UTF8;
		}

		internal static void ShowControl(object c)
		{
			((Control)c).Show();
		}

		internal static bool IsCheckBoxChecked(object c)
		{
			return ((CheckBox)c).Checked;
		}

		internal static void SetTextReadOnly(object c, bool d)
		{
			((TextBoxBase)c).ReadOnly = d;
		}

		internal static bool FocusControl(object c)
		{
			return ((Control)c).Focus();
		}

		internal static void DisposeForm(object c, bool d)
		{
			((BendModelForm)c).Dispose(d);
		}

		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		internal static void BeginInitialize(object c)
		{
			((ISupportInitialize)c).BeginInit();
		}

		internal static void DeferControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		internal static void SetControlAutoSize(object c, bool d)
		{
			((Control)c).AutoSize = d;
		}

		internal static void SetControlLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		internal static void SetControlName2(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		internal static void SetControlSize(object c, Size d)
		{
			((Control)c).Size = d;
		}

		internal static void SetControlTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}

		internal static object GetChildControls(object c)
		{
			return ((Control)c).Controls;
		}
	}
}
