namespace DocumentExport
{
    internal partial class DocumentExporter
    {
        /// <summary>Reads the segment of the name-suffix text from position to its end: the segment goes to token,
        /// position moves past it; "" when nothing is left (BuildExportPath then keeps the path).</summary>
        internal static string ReadNameSuffix(object text, ref int position, ref string token)
        {
            string s = text as string ?? "";
            token = position < s.Length ? s.Substring(position) : "";
            position = s.Length;
            return token;
        }
    }
}
