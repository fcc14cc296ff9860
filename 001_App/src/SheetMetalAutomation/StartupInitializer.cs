/*
 * Holds one-line static wrappers. Each one either casts an object argument to a concrete type
 * (string, a SolidWorks interop interface, Exception or Geometry.BoundingBox) and calls a single
 * member on it, or passes its arguments unchanged to a static method on another class. The static
 * constructor runs first and calls InitializeInteropBindings, then InitializeRuntime. It then
 * fills the twenty ResourceValue fields through LoadConstantObject. The instance constructor calls
 * InitializeRuntime again. Every member is marked NoInlining, so each wrapper stays a separate
 * call and is not folded into its caller.
 */
using System;



using System.Windows.Forms;


using System.Reflection;

using System.Runtime.CompilerServices;

using System.IO;

using SolidWorks.Interop.sldworks;


using SolidWorks.Interop.swconst;

using System.Linq;





using Xceed.Words.NET;

using Xceed.Document.NET;

using ICSharpCode.SharpZipLib.Zip;
namespace SheetMetalAutomation
{
    internal partial class StartupInitializer
    {

        /// <summary>
        /// ResourceValue1 to ResourceValue20 are assigned exactly once, in the static constructor,
        /// from LoadConstantObject. They are typed object, so readers must cast them.
        /// </summary>
        private static object ResourceValue1;

        private static object ResourceValue2;

        private static object ResourceValue3;

        private static object ResourceValue4;

        private static object ResourceValue5;

        private static object ResourceValue6;

        private static object ResourceValue7;

        private static object ResourceValue8;

        private static object ResourceValue9;

        private static object ResourceValue10;

        private static object ResourceValue11;

        private static object ResourceValue12;

        private static object ResourceValue13;

        private static object ResourceValue14;

        private static object ResourceValue15;

        private static object ResourceValue16;

        private static object ResourceValue17;

        private static object ResourceValue18;

        private static object ResourceValue19;

        private static object ResourceValue20;

        /// <summary>
        /// Instance construction runs the runtime setup, so the instance
        /// never sees the runtime uninitialised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal StartupInitializer()
        {
            // Calls the same routine the static constructor already ran, so it may run more than
            // once per process.
            InitializeRuntime();
        }
        /// <summary>
        /// The CLR runs this once, before the first use of any static member or instance of the
        /// class. If it throws, every later use of the type fails with TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StartupInitializer()
        {
            // Interop bindings are set up before the runtime call and before any resource lookup,
            // and that order is kept here.
            InitializeInteropBindings();
            InitializeRuntime();
            // Each integer is an opaque lookup key passed unchanged to LoadConstantObject. Field
            // numbers do not follow key order.
            ResourceValue1 = LoadConstantObject(312316);
            ResourceValue2 = LoadConstantObject(56542);
            ResourceValue3 = LoadConstantObject(56646);
            ResourceValue4 = LoadConstantObject(312368);
            ResourceValue5 = LoadConstantObject(312420);
            ResourceValue6 = LoadConstantObject(312512);
            ResourceValue7 = LoadConstantObject(312564);
            ResourceValue8 = LoadConstantObject(312616);
            ResourceValue9 = LoadConstantObject(206024);
            ResourceValue10 = LoadConstantObject(217440);
            ResourceValue11 = LoadConstantObject(56594);
            ResourceValue12 = LoadConstantObject(217492);
            ResourceValue13 = LoadConstantObject(217548);
            ResourceValue14 = LoadConstantObject(217616);
            ResourceValue15 = LoadConstantObject(217520);
            ResourceValue16 = LoadConstantObject(217684);
            ResourceValue17 = LoadConstantObject(217752);
            ResourceValue18 = LoadConstantObject(56674);
            ResourceValue19 = LoadConstantObject(217804);
            ResourceValue20 = LoadConstantObject(217856);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            // The instance constructor and the static constructor both reach this single
            // forwarding call.
            Bootstrap4.EntryStub.DoNothing();
        }
        /// <summary>
        /// Returns a constant. NoInlining keeps it a real call, so callers cannot fold it to a
        /// literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }


        /// <summary>
        /// Passes both arguments unchanged and returns the double it gets back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DynamicReadDouble(object c, short d)
        {
            return CultureProvider.UnitFormatter.GetConversionFactor(c, d);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            // An argument that is not a string throws InvalidCastException. A null argument throws
            // NullReferenceException when Length is read.
            return ((string)c).Length;
        }

        /// <summary>
        /// Passes both arguments unchanged to the numeric formatter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DynamicReadDoubleValue(object c, short d)
        {
            return Calculator.NumericFormatter.GetUnitFactor(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DynamicInvokeIndexed(object c, int d, double e)
        {
            // Passes the object, int and double through in the same order.
            return Calculator.NumericFormatter.TryFormatValue(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseStringToDouble(object c)
        {
            // Parses with the current culture. "2.5" gives 2.5 where the decimal separator is a
            // period, but needs to be "2,5" under a comma culture. A null argument yields 0, and
            // text that cannot be parsed throws FormatException.
            return System.Convert.ToDouble((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DynamicInvokeWithFlags(double c, int d, double e, bool o)
        {
            // Passes all four values unchanged and returns the formatter's result as an object.
            return CultureProvider.UnitFormatter.FormatMeasurement(c, d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DynamicCallThreeArgs(object c, object d, object e)
        {
            // Passes the three arguments to BuildOutputName in the same order.
            return DocumentUtilities.SolidWorksDocumentHelper.BuildOutputName(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            // File.Exists never throws. It returns false for null, an empty or invalid path, a
            // missing file, or a path the caller may not read.
            return System.IO.File.Exists((string)c);
        }







        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFeatureSuppressed(object c)
        {
            // The argument must implement IFeature, or the cast throws InvalidCastException.
            return ((SolidWorks.Interop.sldworks.IFeature)c).IsSuppressed();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EditUnsuppressModel(object c)
        {
            // Returns the bool that SolidWorks reports for the unsuppress edit on the given model.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditUnsuppress2();
        }

        /// <summary>
        /// Casts to IModelDoc2 and zooms the view; returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomToSelection(object c)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)c).ViewZoomToSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildModelEdit(object c)
        {
            // Returns the rebuild result that IModelDoc2.EditRebuild3 reports.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditRebuild3();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DynamicBindMember(object c, object d, bool e)
        {
            // Passes the document, the second argument and the flag to SaveDocumentCopy unchanged.
            return DocumentUtilities.SolidWorksDocumentHelper.SaveDocumentCopy(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DynamicGetIndexed(object c, short d, int e)
        {
            // Passes the object, short and int to ResolvePartBox and returns its object unchanged.
            return Resolvers.BoxResolver.ResolvePartBox(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCurrentItem(object c)
        {
            // Needs a Geometry.BoundingBox and returns its FirstSpanText result.
            return ((Geometry.BoundingBox)c).FirstSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadNextItem(object c)
        {
            // Returns SecondSpanText from the same box type.
            return ((Geometry.BoundingBox)c).SecondSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadNamedItem(object c)
        {
            // Returns MinSpanText from the box.
            return ((Geometry.BoundingBox)c).MinSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            // Returns the Message property of any Exception, including derived types.
            return ((System.Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDynamicSlot(int c, object d)
        {
            // Passes the integer code and the value straight to ErrorLogger.LogWithCode.
            ErrorReporting.ErrorLogger.LogWithCode(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EditSuppressModel(object c)
        {
            // Returns the bool that SolidWorks reports for the suppress edit.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditSuppress2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsEqual(object c, object d)
        {
            // The string == operator compares ordinally by value, not by reference. Two nulls
            // compare equal, and a null against any string compares unequal.
            return (string)c == (string)d;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            // Turns a runtime type handle into its Type object.
            return System.Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DynamicConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, System.Type d, System.Type e)
        {
            // Builds a C# runtime convert binder for dynamic code. The first argument gives the
            // binder flags, the second the target type and the third the calling context type.
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadDefaultInteger()
        {
            // Passes no arguments and returns the int from GetMajorVersion.
            return BinderServices.SolidWorksSessionManager.GetMajorVersion();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPlanarSurface(object c)
        {
            // The argument must be an ISurface. The result is the surface's IsPlane answer.
            return ((SolidWorks.Interop.sldworks.ISurface)c).IsPlane();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFaceArea(object c)
        {
            // Returns IFace2.GetArea for the face passed in.
            return ((SolidWorks.Interop.sldworks.IFace2)c).GetArea();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DynamicCallWithOptions(double c, int d, double e, bool o)
        {
            // Passes the same four-argument shape as DynamicInvokeWithFlags, but to a different
            // formatter class.
            return Calculator.NumericFormatter.FormatNumber(c, d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOuterLoop(object c)
        {
            // Reports whether the ILoop2 is an outer loop of its face.
            return ((SolidWorks.Interop.sldworks.ILoop2)c).IsOuter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MeasureCurveLength(object c)
        {
            // Passes the object to SumEdgeLengths and returns its double.
            return FaceGeometryAnalysis.FaceInspector.SumEdgeLengths(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEdgeCount2(object c)
        {
            // Returns the edge count of the given ILoop2.
            return ((SolidWorks.Interop.sldworks.ILoop2)c).GetEdgeCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadConstantObject(int c)
        {
            // The static constructor uses this to fill every ResourceValue field, passing each
            // integer key straight to ResourceLookup.GetString.
            return Resources.ResourceLookup.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            // string.Concat treats a null part as empty, so ("a", null, "b") gives "ab".
            return string.Concat((string)c, (string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfSubstring(object c, object d)
        {
            // Returns the zero-based position of the first match, or -1 if there is none.
            // ("Part1.SLDPRT", ".") gives 5, and an empty search string gives 0. A null search
            // string throws ArgumentNullException.
            return ((string)c).IndexOf((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSegmentLength(object c)
        {
            // Returns ISketchSegment.GetLength for the segment.
            return ((SolidWorks.Interop.sldworks.ISketchSegment)c).GetLength();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSketchLineCount(object c)
        {
            // Returns the line count that ISketch.GetLineCount reports.
            return ((SolidWorks.Interop.sldworks.ISketch)c).GetLineCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MaxOfDoubles(double c, double d)
        {
            // Math.Max returns NaN if either input is NaN. Max(2.0, 3.5) gives 3.5.
            return System.Math.Max(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MinOfDoubles(double c, double d)
        {
            // Math.Min follows the same NaN rule. Min(2.0, 3.5) gives 2.0.
            return System.Math.Min(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object c, object d)
        {
            // Like the three-part version, a null part counts as empty.
            return string.Concat((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSheetMetalThickness(object c)
        {
            // Reads the Thickness property of ISheetMetalFeatureData.
            return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)c).Thickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBendRadius(object c)
        {
            // Reads BendRadius from the same feature data interface.
            return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)c).BendRadius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBendAllowanceType(object c)
        {
            // Type is returned as a raw int with no mapping applied here.
            return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)c).Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetKFactor(object c)
        {
            // Reads the KFactor field of ICustomBendAllowance.
            return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)c).KFactor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBendAllowance(object c)
        {
            // Reads the BendAllowance value from the custom bend allowance.
            return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)c).BendAllowance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBendDeduction(object c)
        {
            // Reads the BendDeduction value from the same object.
            return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)c).BendDeduction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInteropBindings()
        {
            // The static constructor calls this first, ahead of InitializeRuntime and every
            // resource lookup.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
