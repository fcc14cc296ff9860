// Members and classes DrawingBatchTool.MainForm calls that no file holds, written from its calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace ExitService
{
    internal static partial class HelpLauncher
    {
        /// <summary>Opens the page of a help topic given as text (a number; other text opens nothing).</summary>
        internal static void ShowHelpTopic(string topic) { int id; if (int.TryParse(topic, out id)) ShowHelpTopic(id); }
    }
}

namespace MapFiles
{
    /// <summary>A map file bound to its path (Listing.ResourceMapLoader reads it): SetValue stores one key/value pair.</summary>
    internal class ResourceMapLoader : Listing.ResourceMapLoader
    {
        private readonly string path;
        internal ResourceMapLoader(string path) { this.path = path; }
        internal void SetValue(string key, string value)
        {
            Dictionary<string, string> map = ReadMap(path);
            map[key] = value;
            File.WriteAllLines(path, map.Select(pair => pair.Key + "=" + pair.Value).ToArray());
        }
    }
}

namespace CustomPropertyRecords
{
    /// <summary>One custom property: name and value.</summary>
    internal class PropertyEntry
    {
        internal string Name = ""; internal string Value = "";
    }
}

namespace ModelActions
{
    internal static class ModelActionInvoker
    {
        /// <summary>The custom properties of the manager, in its order.</summary>
        internal static List<CustomPropertyRecords.PropertyEntry> GetProperties(CustomPropertyManager manager)
        {
            List<CustomPropertyRecords.PropertyEntry> list = new List<CustomPropertyRecords.PropertyEntry>();
            foreach (string name in (string[])manager.GetNames() ?? new string[0])
            {
                list.Add(new CustomPropertyRecords.PropertyEntry { Name = name, Value = manager.Get(name) });
            }
            return list;
        }
    }
}

namespace FileRecords
{
    /// <summary>A file record; Records is the table of records by key.</summary>
    internal class FileRecord
    {
        internal static Hashtable Records = new Hashtable();
        internal string FilePath = "";
    }
}

namespace s6DAPfc6clp3JsHgJK9
{
    /// <summary>The item list window: the records of FileRecords.FileRecord.Records.</summary>
    internal class ItemProvider : Form
    {
        internal ItemProvider(int mode)
        {
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            foreach (DictionaryEntry entry in FileRecords.FileRecord.Records) list.Items.Add(entry.Key);
            Controls.Add(list);
        }
    }
}

namespace SelectionHelpers
{
    internal partial class CutListHelper
    {
        /// <summary>Brings the model up to date before an export (DwgExport.DwgExporter; inferred: a rebuild).</summary>
        internal static void PrepareModel(object model) { ((ModelDoc2)model).EditRebuild3(); }
    }
}

namespace SolidWorksFileBrowser
{
    partial class FileBrowserForm
    {
        /// <summary>Shows the browser and answers the path it accepted (empty when cancelled); FlatPatternExportForm's template pick.</summary>
        internal object PickPath() { return ShowDialog() == DialogResult.OK ? selectedPath : ""; }
    }
}
