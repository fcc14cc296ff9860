using System;
using System.Collections.Generic;
using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorksAutomation2;

namespace ModelTools
{
    // The reference lookups DocumentListTools.DocumentListForm calls, in no file of the first commit; written from
    // that caller and CountDocumentDependencies beside them.
    internal partial class AssemblyInspector
    {
        /// <summary>The documents the model references (recursive: at every level), each once, in the host's order.</summary>
        internal List<string> GetReferencedPaths(ModelDoc2 model, bool recursive)
        {
            List<string> paths = new List<string>();
            object dependencies = SolidWorksLauncher.GetApplication().GetDocumentDependencies2(model.GetPathName(), recursive, true, false);
            if (dependencies != null)
                foreach (string path in (string[])dependencies)
                    if (!paths.Contains(path))
                        paths.Add(path);
            return paths;
        }

        /// <summary>The documents in the model's folder (withSubfolders: and below) that reference the model directly.</summary>
        internal List<string> GetReferencingPaths(ModelDoc2 model, bool withSubfolders)
        {
            List<string> paths = new List<string>();
            string target = model.GetPathName();
            string folder = Path.GetDirectoryName(target);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return paths;
            ISldWorks app = SolidWorksLauncher.GetApplication();
            foreach (string file in Directory.GetFiles(folder, "*.*", withSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                if ((extension != ".sldasm" && extension != ".slddrw") || string.Equals(file, target, StringComparison.OrdinalIgnoreCase))
                    continue;
                object dependencies = app.GetDocumentDependencies2(file, false, true, false);
                if (dependencies != null && Array.Exists((string[])dependencies, p => string.Equals(p, target, StringComparison.OrdinalIgnoreCase)))
                    paths.Add(file);
            }
            return paths;
        }
    }
}
