namespace TreeXmlSync
{
    /// <summary>
    /// The table-file calls of this smaller copy go to the fuller TreeXmlExport.TreeExportHelper.
    /// </summary>
    internal partial class TreeXmlBridge
    {
        internal static object wf7Qs7JiZgr(object path, bool interactive)
        {
            return TreeXmlExport.TreeExportHelper.LoadTable(path, interactive);
        }

        internal static bool D3TQW6eDKoF(object path, object table, bool interactive)
        {
            return TreeXmlExport.TreeExportHelper.SaveTable(path, table, interactive);
        }

        internal static bool ktpQWzYKTKg(object path, object dataSet, bool interactive)
        {
            return TreeXmlExport.TreeExportHelper.SaveDataSet(path, dataSet, interactive);
        }

        internal static object bAOQWNy45rZ(object path)
        {
            return TreeXmlExport.TreeExportHelper.LoadDataSet(path);
        }
    }
}
