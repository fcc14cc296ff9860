/*
 * Computes measurements from pairs of points: per-axis absolute differences sorted by size, 2D and
 * 3D distances, interpolated points, a millimetre distance as whole-number text, and lines through
 * two points, including a segment-crossing test. GetDeltas runs through ForwardDeltas into
 * GetDeltasFromRaw, which converts the input with ArrayConverter.Unwrapper and then reaches
 * ComputeDeltas through ForwardComputeDeltas. The precision comes from
 * FlagServices.ApplicationHelper.GetDecimals and the millimetre switch from
 * Tags.Marker.ToMillimeters. The rest is thin static wrappers over Math, Convert and string calls,
 * and the static constructor resets state and sets up the runtime before the class is first used.
 */
using System;
using System.Globalization;

namespace App.Geometry {
    internal partial class ShapeMath {
        private static object firstText;
        private static object secondText;

        /// <summary>
        /// Precision and the millimetre switch come from application settings, not from the caller,
        /// so results follow those settings at call time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float[] GetDeltas(object points) {
            return (float[])ForwardDeltas(points, GetPrecision(), Tags.Marker.ToMillimeters);
        }

        /// <summary>
        /// Skips the conversion step, so the input must already be a float[] of at least six values
        /// or the cast in ComputeDeltas throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float[] GetDeltasUnrounded(object points) {
            return (float[])ForwardComputeDeltas(points, GetPrecision(), Tags.Marker.ToMillimeters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float[] GetDeltasFromRaw(object points, int precision, bool toMillimeters) {
            // Conversion happens here, so callers may pass whatever
            // ArrayConverter.Unwrapper.ToFloatArray accepts rather than a float[].
            float[] o = (float[])UnwrapValue(points);
            return (float[])ForwardComputeDeltas(o, GetPrecision(), Tags.Marker.ToMillimeters);
        }

        // 返回 {最大差, 中间差, 最小差, |x1-x2|, |y1-y2|, |z1-z2|}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float[] ComputeDeltas(object points, int precision, bool toMillimeters) {
            // Input layout is two points back to back: indices 0–2 are the first point's x, y, z
            // and 3–5 the second's; fewer than six values throws IndexOutOfRangeException.
            float[] o = new float[6];
            float[] values = (float[])points;
            float deltaX = AbsoluteFloat(values[0] - values[3]);
            float deltaY = AbsoluteFloat(values[1] - values[4]);
            float deltaZ = AbsoluteFloat(values[2] - values[5]);
            // Scaling by 1000 turns metres into millimetres and happens before rounding, so
            // precision counts decimal places of the scaled value.
            if (toMillimeters) {
                deltaX *= 1000f;
                deltaY *= 1000f;
                deltaZ *= 1000f;
            }

            // -1 is a sentinel meaning "use the application's decimals".
            if (precision == -1) {
                precision = GetPrecision();
            }

            // Precision 10 or above leaves values unrounded; Math.Round accepts 0–15 digits, so a
            // negative precision here throws, and it rounds midpoints to even by default.
            if (precision < 10) {
                deltaX = NarrowToFloat(RoundTo(WidenToDouble(deltaX), precision));
                deltaY = NarrowToFloat(RoundTo(WidenToDouble(deltaY), precision));
                deltaZ = NarrowToFloat(RoundTo(WidenToDouble(deltaZ), precision));
            }

            o[3] = deltaX;
            o[4] = deltaY;
            o[5] = deltaZ;
            float maxDelta = MaxFloat(deltaX, MaxFloat(deltaY, deltaZ));
            float minDelta = MinFloat(deltaX, MinFloat(deltaY, deltaZ));
            // The middle value is the total minus the extremes, e.g. 1.2, 0.5, 3 gives 4.7 - 3 -
            // 0.5 = 1.2 (within float error).
            float middleDelta = deltaX + deltaY + deltaZ - maxDelta - minDelta;
            o[0] = maxDelta;
            o[1] = middleDelta;
            o[2] = minDelta;
            return o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double PathLength(double x1, double y1, double z1, double x2, double y2, double z2) {
            // Combines the horizontal distance with the vertical one, which equals the full 3D
            // distance: (0,0,0) to (3,4,12) gives planar 5, then 13. Any exception yields 0.0.
            try {
                double deltaX = AbsoluteDouble(x2 - x1);
                double deltaY = AbsoluteDouble(y2 - y1);
                double deltaZ = AbsoluteDouble(z2 - z1);
                double planar = SquareRoot(deltaX * deltaX + deltaY * deltaY);
                return SquareRoot(planar * planar + deltaZ * deltaZ);
            }
            catch {
                return 0.0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double[] ProjectPoints(double x1, double y1, double z1, double x2, double y2, double z2, double ratio) {
            // Linear interpolation: ratio 0 gives the first point, 1 the second, 0.5 the midpoint;
            // values outside 0–1 extend past either end.
            double[] array = new double[3];
            double deltaX = x2 - x1;
            double deltaY = y2 - y1;
            double deltaZ = z2 - z1;
            array[0] = x1 + deltaX * ratio;
            array[1] = y1 + deltaY * ratio;
            array[2] = z1 + deltaZ * ratio;
            return array;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string FormatValue(double[] line1Params, double[] line2Params) {
            string result;
            try {
                // Only the first three entries of each array are read; a null or shorter array
                // throws and ends in the catch branch.
                double firstValue = line1Params[0];
                double secondValue = line1Params[1];
                double thirdValue = line1Params[2];

                double firstValue2 = line2Params[0];
                double secondValue2 = line2Params[1];
                double thirdValue2 = line2Params[2];

                double num7 = firstValue - firstValue2;
                double num8 = secondValue - secondValue2;
                double num9 = thirdValue - thirdValue2;

                double distance = Math.Sqrt(num7 * num7 + num8 * num8 + num9 * num9);
                // Converts the distance to thousandths of the input unit, e.g. metres to
                // millimetres.
                distance *= 1000.0;

                // Adding just under a half and then cutting off the fraction rounds up only above
                // .5000001: 12.7 becomes 13.1999999 and prints "13", while 12.5 becomes 12.9999999
                // and prints "12".
                double rounded = distance + 0.4999999;

                // Invariant culture guarantees '.' as the decimal separator that the next lines
                // search for.
                string text = rounded.ToString(CultureInfo.InvariantCulture);
                if (IndexOfChar(text, '.') != -1) {
                    text = (string)RemoveFrom(text, IndexOfChar(text, '.'));
                }

                result = text;
            }
            catch {
                // On any failure the result is a fixed text from the string table instead of a
                // number.
                result = (string)LoadText(17444);
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double Hypotenuse(double x1, double y1, double x2, double y2) {
            // Plain 2D distance, e.g. (0,0) to (3,4) gives 5.
            double num = x2 - x1;
            num *= num;
            double num2 = y2 - y1;
            num2 *= num2;
            return SquareRoot(num + num2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool SegmentsIntersect(double startX, double startY1, double endX, double endY, double startX2,
            double startY2, double endX2, double endY2) {
            // Slope and intercept are computed before the vertical checks; with doubles a zero run
            // gives infinity or NaN instead of throwing, and those values are used only when that
            // segment is not vertical.
            double slope1 = (endY - startY1) / (endX - startX);
            double intercept1 = startY1 - (endY - startY1) * startX / (endX - startX);
            double slope2 = (endY2 - startY2) / (endX2 - startX2);
            double intercept2 = startY2 - (endY2 - startY2) * startX2 / (endX2 - startX2);
            // A vertical segment has no slope form. Two vertical segments are parallel, and one
            // vertical segment is tested directly against the other segment's line.
            if (endX == startX && endX2 == startX2) {
                return false;
            }

            if (endX == startX) {
                return VerticalCrosses(startX, startY1, endY, startX2, endX2, slope2 * startX + intercept2);
            }

            if (endX2 == startX2) {
                return VerticalCrosses(startX2, startY2, endY2, startX, endX, slope1 * startX2 + intercept1);
            }

            // Equal slopes mean parallel or collinear lines, and both return false, including
            // overlapping collinear segments.
            if (slope1 == slope2) {
                return false;
            }

            // Lines y = x and y = -x + 2 meet at (2 - 0) / (1 - (-1)) = 1. The crossing lies on
            // both lines, so checking it against each segment's x-range (ends inclusive) decides
            // the result.
            double crossX = (intercept2 - intercept1) / (slope1 - slope2);
            if (crossX > MaxDouble(startX, endX)) {
                return false;
            }

            if (crossX < MinDouble(startX, endX)) {
                return false;
            }

            if (crossX > MaxDouble(startX2, endX2)) {
                return false;
            }

            if (crossX < MinDouble(startX2, endX2)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Whether the vertical segment at x from y1 to y2 meets another segment, given the other
        /// segment's x-range and its line's y at x. Shared by the other copies of the crossing test.
        /// </summary>
        internal static bool VerticalCrosses(double x, double y1, double y2, double otherX1, double otherX2, double crossY) {
            // Example: vertical x = 1 from y 0 to 2 against a segment spanning x 0 to 3 whose line
            // is at y 1 at x = 1 returns true.
            return x <= MaxDouble(otherX1, otherX2) && x >= MinDouble(otherX1, otherX2)
                && crossY <= MaxDouble(y1, y2) && crossY >= MinDouble(y1, y2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double SolveXForY(double x1, double y1, double x2, double y2, double y) {
            // Line through (0,1) and (2,5) has slope 2 and intercept 1, so y = 3 gives x = 1; a
            // horizontal or vertical line gives a non-finite result rather than an exception.
            double num = (y2 - y1) / (x2 - x1);
            double num2 = y1 - (y2 - y1) * x1 / (x2 - x1);
            return (y - num2) / num;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double SolveYForX(double x1, double y1, double x2, double y2, double x) {
            // Same line form as SolveXForY: through (0,1) and (2,5), x = 3 gives 2·3 + 1 = 7.
            double num = (y2 - y1) / (x2 - x1);
            double num2 = y1 - (y2 - y1) * x1 / (x2 - x1);
            return num * x + num2;
        }

        /// <summary>
        /// Each instance runs the runtime setup again on top of the static constructor's call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShapeMath() {
            InitializeRuntime();
        }

        /// <summary>
        /// Runs once before first use of the class: state reset, then runtime setup, then the two
        /// texts are loaded from the string table in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ShapeMath() {
            ResetState();
            InitializeRuntime();
            firstText = LoadText(117816);
            secondText = LoadText(117908);
        }

        /// <summary>
        /// Reads the setting on every call; nothing is cached here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPrecision() {
            return FlagServices.ApplicationHelper.GetDecimals();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ForwardDeltas(object points, int precision, bool toMillimeters) {
            return GetDeltasFromRaw(points, precision, toMillimeters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ForwardComputeDeltas(object points, int precision, bool toMillimeters) {
            return ComputeDeltas(points, precision, toMillimeters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object value) {
            return ArrayConverter.Unwrapper.ToFloatArray(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float AbsoluteFloat(float value) {
            return Math.Abs(value);
        }

        /// <summary>
        /// float to double is exact; the matching narrowing in NarrowToFloat can lose digits the
        /// rounding kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double WidenToDouble(float value) {
            return Convert.ToDouble(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundTo(double value, int digits) {
            return Math.Round(value, digits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float NarrowToFloat(double value) {
            return Convert.ToSingle(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float MaxFloat(float value1, float value2) {
            return Math.Max(value1, value2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float MinFloat(float value1, float value2) {
            return Math.Min(value1, value2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double AbsoluteDouble(double value) {
            return Math.Abs(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SquareRoot(double value) {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Casts to string first, so any other type throws InvalidCastException; returns -1 when
        /// the character is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object value, char findChar) {
            return ((string)value).IndexOf(findChar);
        }

        /// <summary>
        /// Keeps only the characters before index: "12.79" with index 2 gives "12".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object value, int index) {
            return ((string)value).Remove(index);
        }

        /// <summary>
        /// Looks up a text by numeric key in StringResources.StringTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadText(int value) {
            return StringResources.StringTable.GetString(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MaxDouble(double value1, double value2) {
            return Math.Max(value1, value2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MinDouble(double value1, double value2) {
            return Math.Min(value1, value2);
        }

        /// <summary>
        /// Called from both constructors, so the runtime initializer must tolerate repeated calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            RuntimeSetup.RuntimeInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetState() {
            StateHost.StateReset.Initialize();
        }
    }
}
