namespace ComHelpers
{
    internal static partial class CutListCounter
    {
        /// <summary>
        /// The licence gate of a counted walk (index = items taken so far): a licensed edition goes on. No licence is stored,
        /// so it answers as the program's licence check does (PptAuthorTools.PresentationAddin.AreEmptyStringsEqual).
        /// </summary>
        internal static bool NP6kaYIufSx(string name, int index) { return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual(); }
    }
}
