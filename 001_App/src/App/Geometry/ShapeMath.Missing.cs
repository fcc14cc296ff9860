namespace Tags
{
    // The unit flag ShapeMath's delta helpers pass on, in no file; written from its callers: the deltas are read from
    // model coordinates in metres and shown in millimetres (ComputeDeltas' toMillimeters).
    internal static class Marker
    {
        internal static bool ToMillimeters = true;
    }
}

namespace ArrayConverter
{
    // The unwrapping ShapeMath.GetDeltasFromRaw calls, in no file; written from its caller, which casts the result to
    // float[]: a coordinate array of any numeric element type (as the CAD interfaces hand them out) as float[].
    internal static class Unwrapper
    {
        internal static object ToFloatArray(object value)
        {
            if (value is float[] || value == null)
            {
                return value;
            }
            System.Array array = (System.Array)value;
            float[] result = new float[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                result[i] = System.Convert.ToSingle(array.GetValue(i));
            }
            return result;
        }
    }
}
