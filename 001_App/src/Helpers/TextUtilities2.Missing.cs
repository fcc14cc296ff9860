namespace Helpers
{
    internal partial class TextUtilities2
    {
        /// <summary>
        /// Joins the two values as text, the first followed by the second (JoinValues passes mode 1,
        /// the only mode any caller uses).
        /// </summary>
        internal static object CombineValues(object first, object second, int mode)
        {
            return string.Concat(first, second);
        }
    }
}
