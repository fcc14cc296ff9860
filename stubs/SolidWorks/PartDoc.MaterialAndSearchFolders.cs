// Stand-in (DataExportTool): the part's material name per configuration ("" = the active one), and the application's
// search folders for referenced documents. Both are held in memory for the session.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IPartDoc
    {
        void SetMaterialPropertyName2(string ConfigName, string Database, string Name);
        string GetMaterialPropertyName2(string ConfigName, out string Database);
    }

    public partial class PartDocument
    {
        private readonly Dictionary<string, string[]> materials = new Dictionary<string, string[]>();

        private string ConfigKey(string name) { return string.IsNullOrEmpty(name) ? Configurations[0] : name; }

        public void SetMaterialPropertyName2(string ConfigName, string Database, string Name)
        {
            materials[ConfigKey(ConfigName)] = new[] { Database ?? "", Name ?? "" };
        }

        public string GetMaterialPropertyName2(string ConfigName, out string Database)
        {
            Database = "";
            if (!materials.TryGetValue(ConfigKey(ConfigName), out string[] entry)) return "";
            Database = entry[0];
            return entry[1];
        }
    }

    public partial interface ISldWorks
    {
        bool SetSearchFolders(int FolderType, string Folders);
        string GetSearchFolders(int FolderType);
    }

    public partial class SldWorksApplication
    {
        private readonly Dictionary<int, string> searchFolders = new Dictionary<int, string>();

        public bool SetSearchFolders(int FolderType, string Folders) { searchFolders[FolderType] = Folders ?? ""; return true; }

        public string GetSearchFolders(int FolderType) { return searchFolders.TryGetValue(FolderType, out string folders) ? folders : ""; }
    }
}
