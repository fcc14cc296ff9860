using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TreeXmlExport
{
    /// <summary>
    /// Table files: a DataSet written as XML (with its schema, so column types come back). Written
    /// from the callers (sheet and grid editors, lookup and report forms) and the helpers that
    /// TreeExportHelper.cs keeps for them. The flag of each call tells whether the user is
    /// present: only then is a missing path asked for and a failure shown.
    /// </summary>
    internal partial class TreeExportHelper
    {
        /// <summary>
        /// The file's DataSet, or null when the file is missing or can't be read.
        /// </summary>
        internal static object LoadDataSet(object path)
        {
            return ReadDataSet(path, false);
        }

        /// <summary>
        /// The first table of the file at path, or null when there is none.
        /// </summary>
        internal static object LoadTable(object path, bool interactive)
        {
            DataSet dataSet = (DataSet)ReadDataSet(path, interactive);
            if (dataSet == null || GetCollectionCount(GetTables(dataSet)) == 0)
            {
                return null;
            }
            return GetTableAt(GetTables(dataSet), 0);
        }

        /// <summary>
        /// Writes a copy of the table alone into the file (the caller's table stays in its own
        /// DataSet). An empty path asks for one when interactive, else nothing is written.
        /// </summary>
        internal static bool SaveTable(object path, object table, bool interactive)
        {
            if (table == null)
            {
                return false;
            }
            DataSet dataSet = new DataSet();
            AddTable(GetTables(dataSet), CopyTable(table));
            return SaveDataSet(path, dataSet, interactive);
        }

        internal static bool SaveDataSet(object path, object dataSet, bool interactive)
        {
            if (dataSet == null)
            {
                return false;
            }
            if (GetStringLength(path ?? "") == 0)
            {
                if (!interactive)
                {
                    return false;
                }
                path = AskSavePath();
                if (path == null)
                {
                    return false;
                }
            }
            try
            {
                object folder = GetDirectoryPath(path);
                if (folder != null && GetStringLength(folder) > 0)
                {
                    DirectoryInfo directory = new DirectoryInfo((string)folder);
                    if (!InfoExists(directory))
                    {
                        CreateDirectory(directory);
                    }
                }
                WriteDataSetXml(dataSet, path, XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception ex)
            {
                ReportFailure(ex, interactive);
                return false;
            }
        }

        private static object ReadDataSet(object path, bool interactive)
        {
            if (path == null || !FileExists(path))
            {
                return null;
            }
            try
            {
                DataSet dataSet = new DataSet();
                ReadDataSetFromFile(dataSet, path);
                return dataSet;
            }
            catch (Exception ex)
            {
                ReportFailure(ex, interactive);
                return null;
            }
        }

        private static object AskSavePath()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                SetAddExtension(dialog, true);
                SetDefaultExt(dialog, "xml");
                if (ShowDialog6(dialog) != DialogResult.OK)
                {
                    return null;
                }
                return GetDialogFileName(dialog);
            }
        }

        private static void ReportFailure(Exception ex, bool interactive)
        {
            // Shown and logged when the user is there, else only logged.
            if (interactive)
            {
                ReleaseObject(GetExceptionMessage(ex));
            }
            else
            {
                DiagnosticsLogging.DiagnosticLogger.ReportSilently(GetExceptionMessage(ex));
            }
        }
    }
}
