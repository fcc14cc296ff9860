// The add-in's small log and helper classes that its support files call and that no file holds: each does the plain
// job its callers' names give (log lines go to the trace output; the debug flag is off).
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TraceLogging
{
    internal static class LogWriter
    {
        internal static void LogPlain(object message) { Trace.WriteLine(message); }
        internal static void LogIfEnabled(object message) { if (FeatureFlags.IsDebugEnabled()) Trace.WriteLine(message); }
        internal static void LogWarning(object message) { Trace.TraceWarning("{0}", message); }
        internal static void LogAfterReset(object message) { Trace.Flush(); Trace.WriteLine(message); }
    }
}

namespace LogOutput
{
    internal static class LogWriter
    {
        internal static void LogWarning(object message) { TraceLogging.LogWriter.LogWarning(message); }
    }
}

namespace Logging
{
    internal static class WindowLogger
    {
        internal static void LogMessage(object message) { TraceLogging.LogWriter.LogPlain(message); }
    }
}

namespace TextHost
{
    internal static class TextSplitter
    {
        /// <summary>Splits the text at any of the separator's characters; empty parts are kept only when asked.</summary>
        internal static List<string> Split(object text, object separators, bool keepEmpty)
        {
            return new List<string>(((string)text).Split(((string)separators).ToCharArray(), keepEmpty ? StringSplitOptions.None : StringSplitOptions.RemoveEmptyEntries));
        }
    }
}

namespace Timing
{
    internal static class ThrottleGate
    {
        /// <summary>A file-name-safe time stamp of now (the default save name).</summary>
        internal static string FormatNowPartThree() { return DateTime.Now.ToString("yyyyMMddHHmmss"); }
    }
}

namespace AppOptions
{
    internal static class FileSystemOptions
    {
        /// <summary>The data folder's name under My Documents (hidden text: its placeholder); no legacy copy.</summary>
        internal static string FolderName = ResourceHost.StringTable.GetString(118);
        internal static int LegacyCopyMode = 0;
    }
}

namespace PathDefaults
{
    internal static class DefaultPathProvider
    {
        internal static string GetPath() { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
    }
}

/// <summary>The debug flag the third set reads: off.</summary>
internal static class FeatureFlags
{
    internal static bool IsDebugEnabled() { return false; }
}

/// <summary>The author value of the third set's property writer: the trimmed login name, as UserNameCache gives it.</summary>
internal static class ValueSource
{
    internal static string GetAuthorName() { return UserIdentity.UserNameCache.UserName(); }
}
