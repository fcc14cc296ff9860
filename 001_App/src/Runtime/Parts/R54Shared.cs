// Members that R5-4's folders (rqDcXqY9HMRIHYpxqhN) call and the first commit lacks, each written from its callers.
namespace ValueComparison
{
    internal partial class TextFileHelper
    {
        /// <summary>Writes a failure text to the program's log, as the sibling placement method does.</summary>
        internal static void WriteLog(object message) { ErrorReporting.ErrorLogger.Log(message); }
    }
}

namespace StringDecoder
{
    /// <summary>
    /// The string pass of swtoolbar's pop-ups (AutoHole1): the texts handed in already come from the placeholder
    /// string table, so each is given back as it is; nothing is decoded.
    /// </summary>
    internal static class Reference
    {
        internal static string Resolve(ref string text) { return text; }
    }
}
