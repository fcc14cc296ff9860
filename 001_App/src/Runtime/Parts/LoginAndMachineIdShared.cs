// Members and small classes that Encryption, HardwareInfo and LinkLauncher call and
// the first commit lacks, each written from its callers.
using System.Collections.Generic;

namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {
        /// <summary>Logs a caught error's message (the callers call it from their catch blocks), with no dialog.</summary>
    }
}

namespace TextFileTools
{
    internal partial class TextHelpers2
    {
        /// <summary>
        /// The machine-id cleaning of HardwareProfiling.HardwareIdentifier at the same place:
        /// ValueComparison.TextFileHelper.StripTrailingMarks.
        /// </summary>
        internal static object StripTrailingMarks(object text) { return ValueComparison.TextFileHelper.StripTrailingMarks(text); }
    }
}

namespace ErrorReporter
{
    /// <summary>
    /// The error log and the whole-file byte reader and writer that Encryption.DesCipher uses; the
    /// file work is ValueComparison.TextFileHelper's.
    /// </summary>
    internal class ErrorReporter
    {
        internal static void SXVJljulRxE(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }

        /// <summary>The file's bytes; null for a missing file.</summary>
        internal object ReadAllBytes(object path) { return new ValueComparison.TextFileHelper().ReadAllBytes((string)path); }

        /// <summary>Writes the bytes over the file; false when it can't be written.</summary>
        internal bool SaveBytes(object path, object data) { return new ValueComparison.TextFileHelper().SaveBytes((string)path, (byte[])data); }
    }
}

namespace SolidWorksFeatures
{
    /// <summary>
    /// The model report's file list under the name LinkLauncher.MainForm calls: the list is
    /// FeatureReport.ModelReport's (GetFilePaths/SetFilePaths), which is not in the build yet (it needs
    /// NumericFormatting); until it joins, there is no list held to reset. When it joins, this forwards
    /// to FeatureReport.ModelReport.SetFilePaths.
    /// </summary>
    internal partial class ModelInspector
    {
        internal static void SetFilePaths(List<string> paths) { }
    }
}
