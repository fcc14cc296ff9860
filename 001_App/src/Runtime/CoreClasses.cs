// Small classes that the launcher's core folders call and the first commit lacks, each written from its callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace HostEnvironment
{
    internal static class BuildInfo
    {
        /// <summary>Obfuscator runtime check of its own build: this build is as compiled.</summary>
        internal static bool IsBuildValid() { return true; }
    }
}

namespace InfoDialogs
{
    /// <summary>The info form is InfoViewer.InfoForm; the launcher's menu names it under this namespace.</summary>
    internal class InfoForm : InfoViewer.InfoForm { }
}

namespace App.Text
{
    /// <summary>StringListUtilities.StringListHelper for callers that pass the separator as text.</summary>
    internal static class StringListUtil
    {
        internal static List<string> SplitToList(object text, object separator, bool keepEmpty)
        {
            return StringListUtilities.StringListHelper.SplitToList(text, ((string)separator).ToCharArray(), keepEmpty);
        }
    }
}

namespace Formatting2
{
    /// <summary>The same text helpers as ValueComparison.TextFileHelper and TextFileTools.TextHelpers2, under other names.</summary>
    internal partial class NumberFormatter
    {
        internal string FormatWithDigits(double value, int digits) { return new ValueComparison.TextFileHelper().FormatWithDigits(value, digits); }
        internal static string IAURGlntRCK(object text) { return ValueComparison.TextFileHelper.StripNonDigits(text); }
        internal static string StripTrailingMarks(object text) { return ValueComparison.TextFileHelper.StripTrailingMarks(text); }

        internal static List<string> ReadAllLines(object path, object encoding, bool keepEmpty)
        {
            return TextFileTools.TextHelpers2.ReadAllLines(path, (Encoding)encoding, keepEmpty);
        }
    }
}

namespace AddInHost
{
    internal static partial class AppInstance
    {
        /// <summary>The program folder. Its callers append a hidden name that starts with the separator; as a placeholder
        /// that name has none, so the folder keeps its own and the file stays in the program folder.</summary>
        internal static string GetExecutableFolder() { return AppStorage.UserDataStore.GetExecutableFolder(); }
    }
}

namespace FileWatchTool
{
    internal static class FolderMonitor
    {
        internal static int status;

        /// <summary>True when a process of that name runs.</summary>
        internal static bool TryStartProcess(object name) { return Process.GetProcessesByName((string)name).Length > 0; }
    }
}

namespace Toolbar.Installer
{
    /// <summary>The setup licence helper. No licence is stored here: it answers unlicensed and sets nothing up.</summary>
    internal partial class SetupHelper
    {
        internal static bool HasLicense() { return false; }
        internal object Run() { return HasLicense(); }
    }
}

namespace DialogService
{
    internal static partial class ConnectionProvider
    {
        /// <summary>The program folder, with a trailing separator.</summary>
        internal static string GetExecutableFolder() { return AppStorage.UserDataStore.GetExecutableFolder(); }

        /// <summary>The number of decimals results are shown with.</summary>
        internal static int GetDecimals() { return swtoolbar.Properties.Settings.Default.KY_iDecimals; }
    }
}

namespace ComHelpers
{
    internal partial class ComObjectReleaser
    {
        /// <summary>Formats a number with the given count of decimals.</summary>
        internal object FormatRounded(double value, int decimals) { return Math.Round(value, decimals).ToString(); }
    }
}

namespace TableStorage
{
    /// <summary>Loads and saves a table file: a DataTable written as XML with its schema.</summary>
    internal static class TableLoader
    {
        /// <summary>The table in the file, or null when the file is missing or unreadable.</summary>
        internal static object LoadTable(object path, bool flag)
        {
            if (!File.Exists((string)path))
            {
                return null;
            }
            try
            {
                DataSet data = new DataSet();
                data.ReadXml((string)path, XmlReadMode.ReadSchema);
                return data.Tables.Count > 0 ? data.Tables[0] : null;
            }
            catch (Exception ex)
            {
                DiagnosticsLogging.DiagnosticLogger.ReportSilently(ex.Message);
                return null;
            }
        }

        internal static bool SaveTable(object path, object table, bool flag)
        {
            DataTable data = (DataTable)table;
            if (string.IsNullOrEmpty(data.TableName))
            {
                data.TableName = "Table";
            }
            data.WriteXml((string)path, XmlWriteMode.WriteSchema);
            return true;
        }
    }
}

internal static class TableLoader
{
    internal static object LoadTable(object path, bool flag) { return TableStorage.TableLoader.LoadTable(path, flag); }
    internal static bool SaveTable(object path, object table, bool flag) { return TableStorage.TableLoader.SaveTable(path, table, flag); }
}

namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {
        internal static void WriteLog(int code, object message) { Dispatch(code + " " + message, false, false, true); }
    }
}

namespace SwToolbarApp
{
    /// <summary>The tool-host panel (written with the shared helpers); the launcher reads its start count.</summary>
    internal partial class ToolbarForm : System.Windows.Forms.Form
    {
        internal static int StartCount;

        internal static int GetStartupValue() { return StartCount; }
    }
}
