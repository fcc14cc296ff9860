/*
 * Each static method takes loosely typed object arguments, casts them to a string, an Exception or
 * a SolidWorks interface, and returns one property or call result, or passes its arguments
 * unchanged to a helper in another namespace. No state is kept between calls and no call order is
 * required. A wrong argument type shows up only at run time, as an InvalidCastException at the
 * cast, so callers can hold raw COM objects as plain object.
 */
using System;
using SolidWorks.Interop.sldworks;

namespace SheetMetalInterop
{
    /// <summary>
    /// Helpers around sheet metal feature data and the active model.
    /// </summary>
    internal class SheetMetalBridge
    {
        /// <summary>
        /// Returns the custom property reader's resolved value for the source and key, unchanged.
        /// </summary>
        internal static object DynamicBinaryOperate(object source, object key)
        {
            return global::App.CustomProperties.CustomPropertyReader.GetResolvedValue(source, key);
        }

        /// <summary>
        /// Gets its factor from Conversion.UnitConverter, whereas ComToDouble below asks
        /// Conversions.NumericFormatter, a different class in a different namespace.
        /// </summary>
        internal static double DynamicToDouble(object value, short unit)
        {
            return global::Conversion.UnitConverter.GetUnitFactor(value, unit);
        }

        /// <summary>
        /// Value, unit and factor go unchanged to ScaleOrPassThrough, and its result is returned as
        /// is.
        /// </summary>
        internal static object DynamicInvokeMember(object value, int unit, double factor)
        {
            return global::Conversion.UnitConverter.ScaleOrPassThrough(value, unit, factor);
        }

        /// <summary>
        /// A null argument throws NullReferenceException and a non-string argument throws
        /// InvalidCastException.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static double ComToDouble(object value, short unit)
        {
            return global::Conversions.NumericFormatter.GetUnitFactor(value, unit);
        }

        internal static object ComInvokeMember(object value, int unit, double factor)
        {
            return global::Conversions.NumericFormatter.ScaleStringValue(value, unit, factor);
        }

        internal static double ParseDouble(object text)
        {
            return System.Convert.ToDouble((string)text);
        }

        internal static object DynamicInvokeWithFlag(double value, int unit, double factor, bool flag)
        {
            // The flag is passed through to FormatScaled without being read here.
            return global::Conversion.UnitConverter.FormatScaled(value, unit, factor, flag);
        }

        internal static object BinderInvokeThreeArgs(object first, object second, object third)
        {
            return global::DocumentExport.DocumentExporter.BuildExportPath(first, second, third);
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or malformed path, and
        /// also when access is denied.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }







        internal static bool IsFeatureSuppressed(object feature)
        {
            return ((IFeature)feature).IsSuppressed();
        }

        /// <summary>
        /// Returns the success flag from EditUnsuppress2 unchanged; EditSuppressModel below is its
        /// counterpart.
        /// </summary>
        internal static bool EditUnsuppressModel(object model)
        {
            return ((IModelDoc2)model).EditUnsuppress2();
        }

        internal static void ZoomToSelection(object model)
        {
            ((IModelDoc2)model).ViewZoomToSelection();
        }

        /// <summary>
        /// Returns the flag reported by EditRebuild3, so a failed rebuild reaches the caller as
        /// false rather than as an exception.
        /// </summary>
        internal static bool RebuildModel(object model)
        {
            return ((IModelDoc2)model).EditRebuild3();
        }


        internal static object BinderInvokeWithFlag(object model, object path, bool flag)
        {
            return global::DocumentExport.DocumentExporter.SaveDocumentAs(model, path, flag);
        }

        /// <summary>
        /// The short unit and int precision go to GetPartBox as given, and the box object comes
        /// back untyped.
        /// </summary>
        internal static object ComInvokeWithShortInt(object model, short unit, int precision)
        {
            return global::Geometry.BoundingBoxes.BoxBuilder.GetPartBox(model, unit, precision);
        }




        /// <summary>
        /// Only Message is returned, so inner exceptions and the stack trace are not carried along.
        /// </summary>
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }


        internal static bool EditSuppressModel(object model)
        {
            return ((IModelDoc2)model).EditSuppress2();
        }

        /// <summary>
        /// The string == operator compares ordinally and case-sensitively, and two nulls compare
        /// equal.
        /// </summary>
        internal static bool StringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }


        /// <summary>
        /// Returns the major version number from SolidWorksLauncher.
        /// </summary>
        internal static int GetRuntimeCount()
        {
            return global::SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
        }

        internal static bool SurfaceIsPlane(object surface)
        {
            return ((ISurface)surface).IsPlane();
        }

        internal static double GetFaceArea(object face)
        {
            return ((IFace2)face).GetArea();
        }

        internal static object ComInvokeWithFlag(double value, int unit, double factor, bool flag)
        {
            return global::Conversions.NumericFormatter.FormatScaled(value, unit, factor, flag);
        }

        internal static bool LoopIsOuter(object loop)
        {
            return ((ILoop2)loop).IsOuter();
        }

        /// <summary>
        /// The result is the sum of the face's edge curve lengths from FaceMetrics, a length rather
        /// than the area that GetFaceArea returns.
        /// </summary>
        internal static double GetMeasureValue(object face)
        {
            return global::FaceGeometryAnalysis.FaceMetrics.SumEdgeCurveLengths(face);
        }

        internal static int GetLoopEdgeCount(object loop)
        {
            return ((ILoop2)loop).GetEdgeCount();
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// IndexOf(string) compares with the current culture, returns -1 when the value is absent
        /// and 0 for an empty value, and throws ArgumentNullException for a null value.
        /// </summary>
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static double GetSegmentLength(object segment)
        {
            return ((ISketchSegment)segment).GetLength();
        }

        /// <summary>
        /// Returns MainForm.DelaySeconds.
        /// </summary>
        internal static double GetDefaultMeasure()
        {
            return global::Toolbar.MainForm.DelaySeconds();
        }

        internal static int GetSketchLineCount(object sketch)
        {
            return ((ISketch)sketch).GetLineCount();
        }

        /// <summary>
        /// Math.Max and Math.Min return NaN if either argument is NaN.
        /// </summary>
        internal static double MaxValue(double first, double second)
        {
            return Math.Max(first, second);
        }

        internal static double MinValue(double first, double second)
        {
            return Math.Min(first, second);
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string.
        /// </summary>
        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static double GetSheetThickness(object sheetMetalData)
        {
            return ((ISheetMetalFeatureData)sheetMetalData).Thickness;
        }

        internal static double GetBendRadius(object sheetMetalData)
        {
            return ((ISheetMetalFeatureData)sheetMetalData).BendRadius;
        }

        /// <summary>
        /// The allowance type comes back as a raw int, while the K-factor, allowance and deduction
        /// values are read by the three getters below.
        /// </summary>
        internal static int GetBendAllowanceType(object bendAllowance)
        {
            return ((ICustomBendAllowance)bendAllowance).Type;
        }

        internal static double GetKFactor(object bendAllowance)
        {
            return ((ICustomBendAllowance)bendAllowance).KFactor;
        }

        internal static double GetBendAllowance(object bendAllowance)
        {
            return ((ICustomBendAllowance)bendAllowance).BendAllowance;
        }

        internal static double GetBendDeduction(object bendAllowance)
        {
            return ((ICustomBendAllowance)bendAllowance).BendDeduction;
        }
    }
}
