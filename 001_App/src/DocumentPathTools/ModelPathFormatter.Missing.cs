namespace DocumentPathTools
{
    internal partial class ModelPathFormatter
    {
        /// <summary>
        /// Joins the two values as text, the first followed by the second (ResolveWithModeOne
        /// passes mode 1, the only mode any caller uses); as Helpers.TextUtilities2.CombineValues.
        /// </summary>
        internal static object ResolveWithMode(object c, object d, int e)
        {
            return string.Concat(c, d);
        }
    }
}
