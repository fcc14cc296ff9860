// Shared members that the document-helper chain's folders call and their classes lack, written from
// their callers.
namespace FileTools
{
    internal partial class FileHelper
    {
        /// <summary>Logs an error text (no dialog).</summary>
        internal static void ReportSilently(object error) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(error); }
    }
}

namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {
        /// <summary>Logs a message under its code.</summary>
    }
}

namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void LogError(object message) { DiagnosticsLogging.DiagnosticLogger.LogError(message); }
    }
}

namespace PptAuthorTools
{
    internal static partial class PresentationAddin
    {
        /// <summary>
        /// The licence check of the licensed features: true only for an edition year from 2012 on. No licence
        /// is stored, so BaseYear stays at the unlicensed 2011 and this answers false.
        /// </summary>
        internal static bool AreEmptyStringsEqual() { return BaseYear >= 2012; }
    }
}

namespace PptAuthorAddin
{
    internal static partial class PptAddinSettings
    {
        /// <summary>The licence check under the name its callers use (PptAuthorTools.PresentationAddin.AreEmptyStringsEqual).</summary>
        internal static bool CheckEmptyStringsEqual() { return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual(); }
    }
}
