// Members that ClientUi.MainForm calls on shared classes and no file holds, written from their callers.
using System;
using System.Collections.Generic;
using System.IO;
using SolidWorks.Interop.sldworks;

namespace Hosting
{
    internal static partial class HostExtensions
    {
        /// <summary>The running host application (the one session holder).</summary>
        internal static ISldWorks FrontPlane { get { return GetApplication(); } }

        /// <summary>The drawing templates (*.drwdot) under the program folder, by name.</summary>
        internal static List<string> GetDrawingTemplates()
        {
            string folder = AppStorage.UserDataStore.GetExecutableFolder();
            List<string> list = Directory.Exists(folder) ? new List<string>(Directory.GetFiles(folder, "*.drwdot", SearchOption.AllDirectories)) : new List<string>();
            list.Sort(StringComparer.OrdinalIgnoreCase);
            return list;
        }
    }
}

namespace DrawingTables
{
    internal static partial class CurveFileHelper
    {
        /// <summary>The folder all the paths share (with its trailing separator; "" when they share none).</summary>
        internal static string GetCommonFolder(List<string> paths)
        {
            if (paths == null || paths.Count == 0) return "";
            string common = Path.GetDirectoryName(paths[0]) ?? "";
            foreach (string path in paths)
            {
                while (common.Length > 0 && !path.StartsWith(common + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) && !path.StartsWith(common + "\\", StringComparison.OrdinalIgnoreCase))
                {
                    common = Path.GetDirectoryName(common) ?? "";
                }
            }
            return common.Length == 0 ? "" : common + Path.DirectorySeparatorChar;
        }

        /// <summary>The names listed in a text, split at commas, semicolons and line breaks (empty ones dropped).</summary>
        internal static List<string> SplitNames(string text)
        {
            List<string> list = new List<string>();
            foreach (string part in (text ?? "").Split(new char[] { ',', ';', '，', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part.Trim().Length > 0) list.Add(part.Trim());
            }
            return list;
        }
    }
}
