// Logging and message façades. ErrorReporting.ErrorLogger forwards to DiagnosticsLogging.DiagnosticLogger;
// ComHelpers.ComHelper.ShowReport is the one place every report reaches: it shows and/or logs it.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ComHelpers
{
    internal static partial class ComHelper
    {
        /// <summary>Every message reported so far, one a line.</summary>
        internal static string ReportedMessages = "";

        internal static void ShowReport(object message, bool show, bool withStack, bool log)
        {
            string text = Convert.ToString(message);
            if (withStack)
            {
                text = text + Environment.NewLine + Environment.StackTrace;
            }
            ReportedMessages = ReportedMessages + Convert.ToString(message) + Environment.NewLine;
            Trace.WriteLine(text);
            if (log)
            {
                try
                {
                    File.AppendAllText(AppStorage.UserDataStore.GetDataFilePath() + "error.log", DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
            if (show)
            {
                MessageBox.Show(Convert.ToString(message));
            }
        }
    }

    internal partial class ComObjectReleaser
    {
        internal static void Report(object message) { DiagnosticsLogging.DiagnosticLogger.Report(message); }
    }
}

namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void ReportNoStack(object message) { DiagnosticsLogging.DiagnosticLogger.ReportNoStack(message); }
        internal static void Report(object message) { DiagnosticsLogging.DiagnosticLogger.Report(message); }
        internal static void ReportSilently(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }
        internal static void ReportOnce(object message) { DiagnosticsLogging.DiagnosticLogger.ClearIfMissing(message); }
        internal static void ReportMessage(object message, object arg) { DiagnosticsLogging.DiagnosticLogger.ReportMessage(message, arg); }
        internal static void Log(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }
        internal static void LogQuietly(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }
        internal static void WriteLog(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }

        internal static void OpenFile(object path) { Process.Start((string)path); }

        internal static void ReleaseComObject(object value)
        {
            if (value != null && Marshal.IsComObject(value))
            {
                Marshal.ReleaseComObject(value);
            }
        }

        internal static void SetMemberValue(object target, object value) { }
    }
}

namespace StartupDialogs
{
    internal static partial class DialogHelper
    {
        internal static DialogResult ShowMessage(object message) { return MessageBox.Show(Convert.ToString(message)); }

        /// <summary>True for a value that is neither null nor an empty text.</summary>
        internal static bool ValidateInput(object value) { return value != null && Convert.ToString(value).Length > 0; }
    }
}

namespace Toolkit.Reporting
{
    internal static partial class Workspace2
    {
        private static DateTime lastThrottled = DateTime.MinValue;

        /// <summary>Opens a link, a file or a folder.</summary>
        internal static void LogEntry(object target)
        {
            try
            {
                Process.Start((string)target);
            }
            catch (Exception ex)
            {
                DiagnosticsLogging.DiagnosticLogger.ReportSilently(ex.Message);
            }
        }

        /// <summary>Shows the message at most once in every <paramref name="interval"/> seconds.</summary>
        internal static void LogThrottled(object message, int code, int interval)
        {
            if ((DateTime.Now - lastThrottled).TotalSeconds < interval)
            {
                return;
            }
            lastThrottled = DateTime.Now;
            DiagnosticsLogging.DiagnosticLogger.ReportMessage(message, code);
        }
    }
}

namespace Authoring
{
    /// <summary>The same helper as Toolkit.Reporting.Workspace2, under its callers' names.</summary>
    internal static partial class ShellHelper
    {
        internal static void ThrottleSave(object message, int code, int interval) { Toolkit.Reporting.Workspace2.LogThrottled(message, code, interval); }
        internal static void LogIntegerPrimary(int code, object message) { DiagnosticsLogging.DiagnosticLogger.LogCode(code, message); }
    }
}

namespace ProcessAutomation
{
    internal static partial class WindowAutomator
    {
        internal static void Run(object text) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(text); }
        internal static void lonYaExjBAB(object text) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(text); }
    }
}
