namespace TextParsing
{
    internal partial class TagListParser
    {
        /// <summary>
        /// The label text of one extension in a dialog filter: the extension in capitals.
        /// </summary>
        internal static object EncodeValue(object c)
        {
            return ((string)c).ToUpper();
        }
    }
}
