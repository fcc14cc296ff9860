namespace DocumentUtilities
{
    internal partial class SolidWorksDocumentHelper
    {
        /// <summary>Reads the segment of the name-suffix text from position to its end: the segment goes to token,
        /// position moves past it; "" when nothing is left (BuildOutputName then keeps the name).</summary>
        internal static string ReadNextSegment(object text, ref int position, ref string token)
        {
            string s = text as string ?? "";
            token = position < s.Length ? s.Substring(position) : "";
            position = s.Length;
            return token;
        }
    }
}
