/*
 * Static pass-through helpers for the drawing layout form. Each one takes its arguments as object,
 * casts them to a SolidWorks interop interface, a project type, a .NET collection or a Windows
 * Forms control, and makes one call or one property assignment. None of them keep state or check
 * inputs, so a wrong argument type shows up as an InvalidCastException at the cast rather than
 * inside the callee. Callers chain them in the order the SolidWorks API requires: display
 * dimensions are walked with GetFirstDisplayDimension and then GetNextDisplayDimension until null,
 * and entities picked by SelectEntityById or SelectAnnotation are removed by DeleteSelection. The
 * View alias binds View to the SolidWorks type, so the List<View> casts never refer to the Windows
 * Forms View enum, and NoInlining keeps every helper as its own frame in stack traces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using AppHost;
using DataBinder;
using DrawingDimensionTools;
using DrawingLayout;
using DrawingSheetScaling;
using EntryHelpers;
using ExitService;
using FileTextUtilities;
using ItemProviders;
using Listing;
using ViewCreation;
using View = SolidWorks.Interop.sldworks.View;
namespace ComponentExport
{
    internal partial class DrawingLayoutForm : Form
    {

        /// <summary>
        /// Returns the bool from SetUserPreferenceToggle unchanged; preference is the SolidWorks
        /// toggle identifier and is not range-checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static bool SetModelUserPreference(object model, int preference, bool value)
        {
            return ((IModelDoc2)model).SetUserPreferenceToggle(preference, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void ZoomModelToFit(object model)
        {
            ((IModelDoc2)model).ViewZoomtofit2();
        }

        /// <summary>
        /// fileName gets a plain string cast, so null reaches SaveAs as null, while a non-string
        /// object throws InvalidCastException before any save is attempted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveModelAs(object model,object fileName)
        {
            return ((IModelDoc2)model).SaveAs((string)fileName);
        }

        /// <summary>
        /// numerator and denominator form the sheet ratio, so 1 and 2 request a 1:2 scale; the bool
        /// from ISheet.SetScale is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static bool SetSheetScale(object sheet, double numerator, double denominator, bool firstAngle, bool arrangeViews)
        {
            return ((ISheet)sheet).SetScale(numerator, denominator, firstAngle, arrangeViews);
        }

        /// <summary>
        /// Takes no input and returns whatever DrawingSheetScaler.ComputeUsableArea computes; each
        /// GetUnitValue helper forwards to a different parameterless DrawingSheetScaler method, so
        /// results depend on state held in that class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueOne()
        {
            return DrawingSheetScaler.ComputeUsableArea();
        }

        /// <summary>
        /// Only an exact List&lt;View&gt; of the SolidWorks View type passes the cast; arrays or
        /// other list types throw InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int GetViewCount(object views)
        {
            return ((List<View>)views).Count;
        }

        /// <summary>
        /// Hands the view to the layout's ReadOutline; the helper itself stores nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void AddViewToHost(object layout,object view)
        {
            ((DrawingViewLayout)layout).ReadOutline((View)view);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueTwo()
        {
            return DrawingSheetScaler.ComputeAdjustedWidth();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueThree()
        {
            return DrawingSheetScaler.ComputeAdjustedHeight();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueFour()
        {
            return DrawingSheetScaler.GetHeightRemainder();
        }

        /// <summary>
        /// The result comes entirely from the layout's HalfWidth; GetHostOffsetY does the same with
        /// HalfHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetHostOffsetX(object layout)
        {
            return ((DrawingViewLayout)layout).HalfWidth();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetHostOffsetY(object layout)
        {
            return ((DrawingViewLayout)layout).HalfHeight();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueFive()
        {
            return DrawingSheetScaler.GetNetMargin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueSix()
        {
            return DrawingSheetScaler.GetTotalMargin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueSeven()
        {
            return DrawingSheetScaler.GetRemainingHeight();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueEight()
        {
            return DrawingSheetScaler.GetWidthRemainder();
        }

        /// <summary>
        /// Math.Min returns NaN when either argument is NaN, so a NaN scaler value propagates;
        /// otherwise MinOfDoubles(0.3, 0.25) gives 0.25.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double MinOfDoubles(double first, double second)
        {
            return Math.Min(first, second);
        }

        /// <summary>
        /// Mirrors MinOfDoubles, including NaN propagation; MaxOfDoubles(0.3, 0.25) gives 0.3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double MaxOfDoubles(double first, double second)
        {
            return Math.Max(first, second);
        }

        /// <summary>
        /// The position object is assigned to IView.Position unchanged; no coordinate count or
        /// range is checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetViewPosition(object view,object position)
        {
            ((IView)view).Position = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double GetUnitValueNine()
        {
            return DrawingSheetScaler.GetReducedHeight();
        }

        /// <summary>
        /// Never throws; AbsoluteValue(-0.02) gives 0.02 and NaN stays NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double AbsoluteValue(double value)
        {
            return Math.Abs(value);
        }

        /// <summary>
        /// Returns the count the view reports through its own call, separate from the list that
        /// GetDisplayDimensionList fetches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int GetDisplayDimensionCount2(object view)
        {
            return ((IView)view).GetDisplayDimensionCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetDisplayDimensionList(object view)
        {
            return ((IView)view).GetDisplayDimensions();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static bool ActivateNamedView(object drawing,object viewName)
        {
            return ((IDrawingDoc)drawing).ActivateView((string)viewName);
        }

        /// <summary>
        /// Because the argument is cast to IDisplayDimension first, this calls the interface's
        /// int-returning GetType rather than object.GetType, which would return a System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int ReadDisplayDimensionType(object displayDimension)
        {
            return ((IDisplayDimension)displayDimension).GetType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetDisplayDimensionByIndex(object displayDimension, int index)
        {
            return ((IDisplayDimension)displayDimension).GetDimension2(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double ReadDimensionValue(object dimension)
        {
            return ((IDimension)dimension).Value;
        }

        /// <summary>
        /// Math.Round uses banker's rounding by default, so RoundToDecimals(0.125, 2) gives 0.12,
        /// not 0.13; decimals outside 0 to 15 throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double RoundToDecimals(double value, int decimals)
        {
            return Math.Round(value, decimals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetDimensionSelectionName(object dimension)
        {
            return ((IDimension)dimension).GetNameForSelection();
        }

        /// <summary>
        /// string.IndexOf(string) compares with the current culture, returns -1 when value is
        /// absent and 0 when value is empty; text "D1@View" with value "@" gives 2. A null value
        /// throws ArgumentNullException and a null text throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int FindSubstringIndex(object text,object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetModelExtension(object model)
        {
            return ((IModelDoc2)model).Extension;
        }

        /// <summary>
        /// With append false, SelectByID2 replaces the current selection, while true adds to it.
        /// callout may be null because casting null succeeds, and the bool tells whether SolidWorks
        /// selected the named entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static bool SelectEntityById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int selectOption)
        {
            return ((IModelDocExtension)extension).SelectByID2((string)name, (string)type, x, y, z, append, mark, (Callout)callout, selectOption);
        }

        /// <summary>
        /// EditDelete acts on whatever is currently selected in the model, so the selection helpers
        /// have to run first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void DeleteSelection(object model)
        {
            ((IModelDoc2)model).EditDelete();
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException for a key already present and
        /// ArgumentNullException for a null key, so possible duplicates must be checked with
        /// LookupTableValue first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void AddToTable(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        /// <summary>
        /// Returns the zero-based index of the new item, equal to the previous Count; duplicates
        /// and null are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int AddToList(object list,object item)
        {
            return ((ArrayList)list).Add(item);
        }

        /// <summary>
        /// ArrayList.Sort compares elements through IComparable, so a list mixing, say, strings and
        /// doubles throws InvalidOperationException; equal elements may change order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SortList(object list)
        {
            ((ArrayList)list).Sort();
        }

        /// <summary>
        /// After the list changes, MoveNext on this enumerator throws InvalidOperationException, so
        /// AddToList and SortList must not run during the walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetListEnumerator(object list)
        {
            return ((ArrayList)list).GetEnumerator();
        }

        /// <summary>
        /// Unlike AddToTable, the indexer returns null for a missing key instead of throwing, so
        /// null means either absent or a stored null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object LookupTableValue(object table,object key)
        {
            return ((Hashtable)table)[key];
        }

        /// <summary>
        /// Starts the display dimension walk and returns null when the view has no dimensions; each
        /// later item comes from GetNextDisplayDimension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetFirstDisplayDimension(object view)
        {
            return ((IView)view).GetFirstDisplayDimension5();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetDimensionAnnotation(object displayDimension)
        {
            return ((IDisplayDimension)displayDimension).GetAnnotation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetDimensionObject(object displayDimension)
        {
            return ((IDisplayDimension)displayDimension).GetDimension();
        }

        /// <summary>
        /// Contains scans linearly using Equals, so each check costs time proportional to the list
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static bool ListContainsItem(object list,object item)
        {
            return ((ArrayList)list).Contains(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object ReadDimensionName(object dimension)
        {
            return ((IDimension)dimension).Name;
        }

        /// <summary>
        /// Returns null after the view's last display dimension, which ends the walk started by
        /// GetFirstDisplayDimension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetNextDisplayDimension(object displayDimension)
        {
            return ((IDisplayDimension)displayDimension).GetNext5();
        }

        /// <summary>
        /// As with GetViewCount, only an exact List&lt;Annotation&gt; passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int GetAnnotationCount(object annotations)
        {
            return ((List<Annotation>)annotations).Count;
        }

        /// <summary>
        /// append false replaces the current selection; a later DeleteSelection removes what this
        /// selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static bool SelectAnnotation(object annotation, bool append,int mark)
        {
            return ((IAnnotation)annotation).Select2(append, mark);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetViewOrientationName(object view)
        {
            return ((IView)view).GetOrientationName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static bool ConvertViewToSketch(object view)
        {
            return ((IView)view).ReplaceViewWithSketch();
        }

        /// <summary>
        /// GC.Collect forces a blocking collection of all generations on the calling thread; it
        /// does not wait for finalizers to finish.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void ForceGarbageCollection()
        {
            GC.Collect();
        }

        /// <summary>
        /// Thread.Sleep blocks the calling thread, so on the form's UI thread the window stops
        /// repainting for the whole pause; 0 only yields the time slice, and negative values other
        /// than -1 throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void PauseThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Enumerates the list box's live item collection, so adding or removing items during the
        /// walk makes the enumerator throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetListBoxItemEnumerator(object items)
        {
            return ((ListBox.ObjectCollection)items).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetSessionObject()
        {
            return DocumentService.GetSession();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void ReleaseDocumentResources()
        {
            ObjectReleaser.ReleaseAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object ReadItemValue(object provider)
        {
            return ((ItemProvider)provider).GetValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void ApplyDocumentOperation(object first, object second, object third)
        {
            ObjectReleaser.Apply(first, second, third);
        }

        /// <summary>
        /// The model and feature casts accept null, so null arguments reach BindFeature unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void BindFeatureToModel(object provider,object model,object feature)
        {
            ((DrawingViewProvider)provider).BindFeature((ModelDoc2)model, (Feature)feature);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetViewUseParentScale(object view, bool value)
        {
            ((IView)view).UseParentScale = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetViewUseSheetScale(object view, int value)
        {
            ((IView)view).UseSheetScale = value;
        }

        /// <summary>
        /// name and the three text arguments are cast with (string), so any non-string object
        /// throws InvalidCastException before BuildDescription runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object BuildFeatureDescription(object provider,object name,object model,object first,object second,object third)
        {
            return ((DrawingViewProvider)provider).BuildDescription((string)name, (ModelDoc2)model, (string)first, (string)second, (string)third);
        }

        /// <summary>
        /// x and y pass straight to CreateView; the result is returned as a plain object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object CreateViewFromModel(object creator, object model, object viewName, double x, double y)
        {
            return ((ViewCreator)creator).CreateView((ModelDoc2)model, (string)viewName, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void AttachViewToModel(object provider,object model,object view)
        {
            ((DrawingViewProvider)provider).AttachView((ModelDoc2)model, (View)view);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetSheetName(object sheet)
        {
            return ((ISheet)sheet).GetName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetSheetFormatLabel(object sheet)
        {
            return ((ISheet)sheet).GetSheetFormatName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetSheetFormatVisible(object sheet, bool visible)
        {
            ((ISheet)sheet).SheetFormatVisible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetDocumentFlag(object target,bool value)
        {
            ObjectReleaser.SetFlag(target, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static double ComputeFeatureValue(object provider,object feature,object model,bool flag)
        {
            return ((DrawingViewProvider)provider).ComputeValue((Feature)feature, (ModelDoc2)model, flag);
        }

        /// <summary>
        /// Returns whatever FileHelper.FormatRecordFields produces for the record; this helper adds
        /// nothing to that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object ResolveValue(object record)
        {
            return FileHelper.FormatRecordFields(record);
        }

        /// <summary>
        /// Values is a live view over the table, not a copy; later additions appear in it, and its
        /// order follows the hash buckets rather than insertion order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetTableValues(object table)
        {
            return ((Hashtable)table).Values;
        }

        /// <summary>
        /// Works on any IEnumerable, including the Values collection above; changing the underlying
        /// Hashtable during enumeration makes MoveNext throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object GetCollectionEnumerator(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int GetTableCount(object table)
        {
            return ((Hashtable)table).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void ProcessDocumentBatch(object first,object second,object third,object fourth)
        {
            ObjectReleaser.ProcessBatch(first, second, third, fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int GetEntryCount(object provider)
        {
            return ((CountProvider)provider).GetCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void ReleaseObject(object target)
        {
            HelpLauncher.Release(target);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object CreateSessionHandle()
        {
            return DocumentService.CreateHandle();
        }

        /// <summary>
        /// options and flag go straight to DocumentService.OpenSession, while GetSessionObject and
        /// CreateSessionHandle forward with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object OpenSessionWithOptions(int options, bool flag)
        {
            return DocumentService.OpenSession(options, flag);
        }

        /// <summary>
        /// Decimal multiplication throws OverflowException when the product exceeds decimal's range
        /// instead of wrapping; 1.5m times 2.5m gives 3.75m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static decimal MultiplyDecimals(decimal first, decimal second)
        {
            return first * second;
        }

        /// <summary>
        /// Convert.ToInt16 rounds to the nearest integer with ties to even, so 2.5m gives 2 and
        /// 3.5m gives 4; values outside -32768 to 32767 throw OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static short ConvertDecimalToShort(decimal value)
        {
            return Convert.ToInt16(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlLeft(object control,int value)
        {
            ((Control)control).Left = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlTop(object control,int value)
        {
            ((Control)control).Top = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlWidth(object control, int value)
        {
            ((Control)control).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlHeight(object control, int value)
        {
            ((Control)control).Height = value;
        }

        /// <summary>
        /// Convert.ToDecimal(double) keeps at most 15 significant digits and throws
        /// OverflowException for NaN, infinities and magnitudes beyond decimal's range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static decimal ConvertDoubleToDecimal(double value)
        {
            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to Maximum, so a
        /// value converted from a double must already lie in that range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetNumericValue(object control,decimal value)
        {
            ((NumericUpDown)control).Value = value;
        }

        /// <summary>
        /// Casts to DimensionLayoutForm, not to this form's type, so passing this form throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static object ReadItemSourceValue(object form)
        {
            return ((DimensionLayoutForm)form).GetItemSource();
        }

        /// <summary>
        /// Calls the protected Dispose(bool) overload, reachable because the helper is a member of
        /// the same class; true also disposes managed components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void DisposeForm(object form, bool disposing)
        {
            ((DrawingLayoutForm)form).Dispose(disposing);
        }

        /// <summary>
        /// Each SuspendLayout has to be balanced by a ResumeLayout on the same control;
        /// SuspendControlLayout makes the identical call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void BeginLayoutSuspension(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// BeginInit must be paired with EndInit on the same component so that the properties set
        /// in between are applied together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void BeginComponentInit(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlBackColor(object control,Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetButtonFlatStyle(object button,FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetButtonImageAlign(object button,ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlLocation(object control,Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// The name gets a (string) cast, so a non-string object throws InvalidCastException before
        /// the control is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlName(object control,object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlSize(object control,Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlTabIndex(object control,int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetButtonVisualStyle(object button,bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice runs it twice
        /// per click; handler must be an EventHandler or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void AddControlClickHandler(object control,object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Setting AllowDrop to true on a thread not in single-threaded apartment mode throws
        /// InvalidOperationException, since OLE drag and drop needs STA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  static void SetControlAllowDrop(object control,bool value)
        {
            ((Control)control).AllowDrop = value;
        }
    }
}
