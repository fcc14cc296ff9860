namespace TreeXmlSync
{
    /// <summary>
    /// The table-file calls of this smaller copy go to the fuller TreeXmlExport.TreeExportHelper.
    /// </summary>
    internal partial class TreeXmlBridge
    {
        internal static object LoadTable(object path, bool interactive)
        {
            return TreeXmlExport.TreeExportHelper.LoadTable(path, interactive);
        }

        internal static bool SaveTable(object path, object table, bool interactive)
        {
            return TreeXmlExport.TreeExportHelper.SaveTable(path, table, interactive);
        }

        internal static bool SaveDataSet(object path, object dataSet, bool interactive)
        {
            return TreeXmlExport.TreeExportHelper.SaveDataSet(path, dataSet, interactive);
        }

        internal static object LoadDataSet(object path)
        {
            return TreeXmlExport.TreeExportHelper.LoadDataSet(path);
        }
    }
}
