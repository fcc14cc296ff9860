// Members that FolderSorter.FolderSorterForm calls and the first commit lacks, each written from its callers.
using System.Data;
using System.IO;
using System.Text;

namespace TableFiles
{
    /// <summary>The table-file reader of the folder tool: TableTextIO.TableTextConverter under the names its callers use.</summary>
    internal class TableFileReader : TableTextIO.TableTextConverter
    {
        internal DataTable ReadTable(string path, ref bool loaded) { return ParseTableText(path, ref loaded); }
        internal object GetTableText(DataTable table) { return BuildTableText(table); }
        internal bool WriteTableToFile(string path, string text, Encoding encoding) { return WriteTxt(path, text, encoding ?? Encoding.UTF8); }
        internal object ReadText(string path, Encoding encoding) { return ReadTxt(path, encoding, false); }
        internal bool WriteText(string path, string text) { return WriteTxt(path, text, Encoding.UTF8); }
    }
}

namespace DataFiles
{
    /// <summary>Data-set files (TreeXmlExport.TreeExportHelper's data-set read and write).</summary>
    internal static class DataSetFile
    {
        internal static object LoadDataSet(object path) { return TreeXmlExport.TreeExportHelper.LoadDataSet(path); }
        internal static bool ExportRows(object path, object dataSet, bool interactive) { return TreeXmlExport.TreeExportHelper.SaveDataSet(path, dataSet, interactive); }
    }
}

namespace TextConversion
{
    /// <summary>
    /// The folder tool's text and file cipher: SecureCodec.StringCipher (its sibling FolderSyncTool calls the same steps
    /// there). The two file steps (in no file) cipher a file's bytes into the target and answer the done text (S24490)
    /// or the error's message.
    /// </summary>
    internal static class FileConverter
    {
        internal static object CombineText(object text, object key) { return SecureCodec.StringCipher.EncryptString(text, key); }
        internal static object FormatText(object text, object key) { return SecureCodec.StringCipher.DecryptString(text, key); }
        internal static object ReplaceSpecialText(object source, object target, object key) { return CipherFile(source, target, key, true); }
        internal static object ReplaceInText(object source, object target, object key) { return CipherFile(source, target, key, false); }

        private static object CipherFile(object source, object target, object key, bool encrypt)
        {
            try
            {
                byte[] data = File.ReadAllBytes((string)source);
                byte[] result = encrypt ? SecureCodec.StringCipher.EncryptBytes(data, key) : SecureCodec.StringCipher.DecryptBytesWithKey(data, key);
                if (result == null)
                {
                    return "";
                }
                File.WriteAllBytes((string)target, result);
                return StringResources.StringTable.GetString(24490);
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }
    }
}

namespace DrawingTables
{
    internal static partial class CurveFileHelper
    {
        /// <summary>The display name of a "name@owner" source: its part before the '@' (inferred from FolderSorter's column renames).</summary>
        internal static object ResolveDisplayName(object source)
        {
            string text = (string)source ?? "";
            int at = text.IndexOf('@');
            return at < 0 ? text : text.Substring(0, at);
        }
    }
}
