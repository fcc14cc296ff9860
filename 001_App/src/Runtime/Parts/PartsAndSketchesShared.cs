// Members and small classes that PathScanner calls and that no other file holds.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace AppHost
{
    internal static partial class ControlStateOperations
    {
        private static readonly ConditionalWeakTable<Form, object> flags = new ConditionalWeakTable<Form, object>();

        /// <summary>Sets the form's flag (read back by GetFlag); a null form is ignored.</summary>
        internal static void SetFlag(Form form, bool value)
        {
            if (form == null) return;
            flags.Remove(form);
            flags.Add(form, value);
        }

        internal static bool GetFlag(Form form)
        {
            return form != null && flags.TryGetValue(form, out object v) && (bool)v;
        }
    }

    /// <summary>The text-file reader its callers name: hands on to TextFileUtilities.FileTextHelpers.ReadLines.</summary>
    internal static class ComponentValidator
    {
        internal static List<string> ReadLines(string path, Encoding encoding, bool keepEmptyLines)
        {
            return new TextFileUtilities.FileTextHelpers().ReadLines(path, encoding, keepEmptyLines);
        }
    }
}

namespace Diagnostics2
{
    internal partial class ErrorReporter
    {
        internal static void Report(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }
    }
}
