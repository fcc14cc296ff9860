// Members the geometry helpers call (Geometry.BoundingBox, Layout.SpanLayout) that no file holds yet.
using System.Collections.Generic;

namespace Runtime
{
    /// <summary>Program-wide switches. isExported: span texts come in axis order (x, y, z) instead of by size.</summary>
    internal static partial class FeatureFlags
    {
        internal static bool isExported;
    }
}

namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        /// <summary>Logs a message under its code (the same as DiagnosticLogger.LogCode).</summary>
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The separator put between the span texts of a box (the copy in DocumentAccessors reads the same value).</summary>
        internal static string GetSpanSeparator() { return AppStorage.UserDataStore.ReadNonEmptyValue(); }
    }
}

namespace Formatting2
{
    internal partial class NumberFormatter
    {
        /// <summary>The lines of a text (CR LF, LF or CR breaks).</summary>
        internal static List<string> CXPRGykxLRn(object text)
        {
            return new List<string>(((string)text).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'));
        }
    }
}
