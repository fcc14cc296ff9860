// DrawingLayoutForm's own one-line helpers that no file of the first commit holds: written from their calls, their
// names and the same helpers of the other copies of this form (ComponentExport.DrawingLayoutForm: the sheet measures
// in the same order, outline half sizes, dimension reads).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DrawingSheetScale;
using SolidWorks.Interop.sldworks;
using SolidWorksAutomation2;
using SolidWorksDrawingTools2;
using ViewAnalysis;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingLayout
{
    internal partial class DrawingLayoutForm : System.Windows.Forms.Form
    {
        // Sheet measures (sheet width and height are SheetScaler's SheetOffsetY and SheetOffsetX).
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureA() { return SheetScaler.ComputeRemainingArea(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureB() { return SheetScaler.ComputeAvailableHeight(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureC() { return SheetScaler.ComputeAvailableWidth(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureD() { return SheetScaler.GetWidthAfterOffsets(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureE() { return SheetScaler.GetHeightSpare(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureF() { return SheetScaler.GetTotalMargin(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureG() { return SheetScaler.GetWidthSpare(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureH() { return SheetScaler.GetHeightAfterOffset(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double ReadMeasureI() { return SheetScaler.GetWidthAfterMargins(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double GetListValueA(object outline) { return ((OutlineAnalyzer)outline).HalfWidth(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double GetListValueB(object outline) { return ((OutlineAnalyzer)outline).HalfHeight(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddViewToList(object outline, object view) { ((OutlineAnalyzer)outline).LoadOutline((View)view); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetViewCount(object views) { return ((List<View>)views).Count; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double MaxOfTwo(double first, double second) { return Math.Max(first, second); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double MinOfTwo(double first, double second) { return Math.Min(first, second); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double AbsoluteValue(double value) { return Math.Abs(value); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double RoundValue(double value, int digits) { return Math.Round(value, digits); }

        // Dimensions and views.
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetDisplayDimensionCount3(object view) { return ((IView)view).GetDisplayDimensionCount(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetDisplayDimensionType(object displayDimension) { return ((IDisplayDimension)displayDimension).GetType(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static double GetDimensionValue(object dimension) { return ((IDimension)dimension).Value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool DeleteModelSelection(object model) { return ((IModelDoc2)model).DeleteSelection(false); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool ReplaceViewBySketch(object view) { return ((IView)view).ReplaceViewWithSketch(); }
        /// <summary>Gets the document at the path again (opened when it is not open).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapComObject(object path)
        {
            int errors = 0, warnings = 0;
            return ((ISldWorks)SolidWorksLauncher.SolidWorksApp).OpenDoc6((string)path, (int)swDocumentTypes_e.swDocDRAWING, 1, "", ref errors, ref warnings);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void CollectGarbage() { GC.Collect(); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void PauseThread(int milliseconds) { Thread.Sleep(milliseconds); }

        // Controls and values.
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object BoxInteger(int value) { return value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlEnabled(object control, bool enabled) { ((Control)control).Enabled = enabled; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlLeft(object control, int value) { ((Control)control).Left = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlTop(object control, int value) { ((Control)control).Top = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlWidth(object control, int value) { ((Control)control).Width = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlHeight(object control, int value) { ((Control)control).Height = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetControlWidth(object control) { return ((Control)control).Width; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetControlHeight(object control) { return ((Control)control).Height; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetNumericValue(object box, decimal value) { ((NumericUpDown)box).Value = value; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static decimal DoubleToDecimal(double value) { return Convert.ToDecimal(value); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static decimal MultiplyDecimals(decimal first, decimal second) { return first * second; }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static short DecimalToShort(decimal value) { return Convert.ToInt16(value); }
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetNewLine() { return Environment.NewLine; }
        /// <summary>The note text the dimension dialog was left with.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetProvidedValue(object form) { return ((DrawingAutomation2.DrawingDimensionForm)form).annotationText; }
        /// <summary>Opens the path or address written in the text box with the shell; an empty box opens nothing.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenTextBoxTarget(object textBox, object arguments)
        {
            string target = ((Control)textBox).Text.Trim();
            if (target.Length > 0) System.Diagnostics.Process.Start(target);
        }
        private void DisposeFormInstance(Form form, bool disposing) { base.Dispose(disposing); }
    }

    internal static class DrawingViewHelperOpen
    {
        /// <summary>
        /// Gets the document at the path for the layout run: the open one, else opened (silently when asked); a
        /// failure is written to text and gives null.
        /// </summary>
        internal static object OpenLayoutDocument(this DrawingViewHelper helper, string path, object configuration, bool readOnly, bool silent, ref string text)
        {
            ISldWorks app = (ISldWorks)SolidWorksLauncher.SolidWorksApp;
            ModelDoc2 doc = app.GetOpenDocument(path);
            if (doc != null) return doc;
            int errors = 0, warnings = 0;
            doc = app.OpenDoc6(path, (int)swDocumentTypes_e.swDocDRAWING, silent ? 1 : 0, "", ref errors, ref warnings);
            if (doc == null) text = path;
            return doc;
        }
    }
}
