// Members that SolidWorksToolbar.MainForm (numbering/renaming, id 42) calls and no other file holds.
using System.IO;
using System.Linq;
using System.Reflection;

namespace LoaderServices
{
    /// <summary>Loads the help text the numbering page shows: the first embedded text resource of the program, or "" (inferred).</summary>
    internal class ResourceLoader
    {
        internal string ResourceText
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".txt"));
                if (name == null) return "";
                using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(name))) return reader.ReadToEnd();
            }
        }
    }
}

namespace AssemblyAutomation
{
    /// <summary>The rename step the numbering page calls on the inspector (AssemblyInspector is not partial).</summary>
    internal static class AssemblyInspectorRenaming
    {
        /// <summary>Gives the component the new name; false when the name is empty or already the component's (inferred).</summary>
        internal static bool TryRename(this AssemblyInspector inspector, SolidWorks.Interop.sldworks.Component2 component, string name)
        {
            if (string.IsNullOrEmpty(name) || component.Name2 == name) return false;
            component.Name2 = name;
            inspector.ItemCount++;
            return true;
        }
    }
}

namespace BomExport2
{
    internal partial class BomExporter2
    {
        /// <summary>The number of child components under the component (the numbering page recurses when more than one); report stays as given (inferred).</summary>
        internal int AnalyzeComponent(SolidWorks.Interop.sldworks.Component2 component, ref string report)
        {
            object[] children = (object[])component.GetChildren();
            return children == null ? 0 : children.Length;
        }

        /// <summary>The exporter's collected text, as BuildOutput gives it.</summary>
        internal string GetSummary(bool clear) { return BuildOutput(clear); }
    }
}

namespace TextFileTools
{
    internal partial class TextHelpers2
    {
        /// <summary>Adds step to the text's trailing number, keeping its width ("A009" + 1 gives "A010"; no number: the step is appended).</summary>
        internal static string AddToTrailingNumber(object text, int step)
        {
            string value = (string)text;
            int start = value.Length;
            while (start > 0 && char.IsDigit(value[start - 1])) start--;
            return value.Substring(0, start) + IncrementNumericString(value.Substring(start), step);
        }
    }
}
