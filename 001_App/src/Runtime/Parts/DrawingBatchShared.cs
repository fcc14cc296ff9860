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
        internal static void ein5zJddFG(string topic) { int id; if (int.TryParse(topic, out id)) fhu5B41UlS(id); }
    }
}

namespace pjMNWPVD30UViebO3hZ
{
    /// <summary>A map file bound to its path (Listing.ResourceMapLoader reads it): kTH1uWcbBVX stores one key/value pair.</summary>
    internal class ResourceMapLoader : Listing.ResourceMapLoader
    {
        private readonly string path;
        internal ResourceMapLoader(string path) { this.path = path; }
        internal void kTH1uWcbBVX(string key, string value)
        {
            Dictionary<string, string> map = P4r1uUlCucS(path);
            map[key] = value;
            File.WriteAllLines(path, map.Select(pair => pair.Key + "=" + pair.Value).ToArray());
        }
    }
}

namespace oaRhrF38t3gygaaYljh
{
    /// <summary>One custom property: name and value.</summary>
    internal class dR8AXJ3iMnIQO82DVMj
    {
        internal string L29wYFwC7Dj = ""; internal string o6owYhqjYfq = "";
    }
}

namespace X3t1cYlxgEAx6TTMHy
{
    internal static class ModelActionInvoker
    {
        /// <summary>The custom properties of the manager, in its order.</summary>
        internal static List<oaRhrF38t3gygaaYljh.dR8AXJ3iMnIQO82DVMj> m01pWPIF2F(CustomPropertyManager manager)
        {
            List<oaRhrF38t3gygaaYljh.dR8AXJ3iMnIQO82DVMj> list = new List<oaRhrF38t3gygaaYljh.dR8AXJ3iMnIQO82DVMj>();
            foreach (string name in (string[])manager.GetNames() ?? new string[0])
            {
                list.Add(new oaRhrF38t3gygaaYljh.dR8AXJ3iMnIQO82DVMj { L29wYFwC7Dj = name, o6owYhqjYfq = manager.Get(name) });
            }
            return list;
        }
    }
}

namespace TfD3lQcanYPYUJVnWIn
{
    /// <summary>A file record; MGJD7teyaD is the table of records by key.</summary>
    internal class odANMHcy2kEk5tReJvf
    {
        internal static Hashtable MGJD7teyaD = new Hashtable();
        internal string FilePath = "";
    }
}

namespace s6DAPfc6clp3JsHgJK9
{
    /// <summary>The item list window: the records of TfD3lQcanYPYUJVnWIn.odANMHcy2kEk5tReJvf.MGJD7teyaD.</summary>
    internal class ItemProvider : Form
    {
        internal ItemProvider(int mode)
        {
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            foreach (DictionaryEntry entry in TfD3lQcanYPYUJVnWIn.odANMHcy2kEk5tReJvf.MGJD7teyaD) list.Items.Add(entry.Key);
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
        internal object CI4F7ycc61() { return ShowDialog() == DialogResult.OK ? selectedPath : ""; }
    }
}
