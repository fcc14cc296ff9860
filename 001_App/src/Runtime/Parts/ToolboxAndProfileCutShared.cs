// Members the toolbar forms call that no file holds, written from their callers (ProfileCutForm, ToolboxForm).
using System;
using System.IO;
using System.Text;
using SolidWorks.Interop.sldworks;

namespace Documents
{
    internal static class DocumentState
    {
        /// <summary>True when SolidWorks has an active document.</summary>
        internal static bool HasActiveDocument() { return BinderServices.SolidWorksSessionManager.GetActiveDocument() != null; }
    }
}

namespace Hosting
{
    internal static partial class HostExtensions
    {
        /// <summary>Runs toolbar command n (the same as Authoring.ShellHelper.WriteIntegerLine).</summary>
        internal static void RunCommand(int command) { Authoring.ShellHelper.WriteIntegerLine(command); }
    }
}

namespace SolidWorksToolbar.AppSettings
{
    internal static class Paths
    {
        /// <summary>The folder help files sit in: the program's folder, ending with a separator (inferred).</summary>
        internal static string GetHelpFolder() { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + Path.DirectorySeparatorChar; }
    }
}

namespace DrawingExport
{
    /// <summary>Reads the data of a drawing for the profile cut form (inferred: no file tells its body).</summary>
    internal class DrawingExporter
    {
        /// <summary>Lists each view of the current sheet with the model it shows; with exportToExcel the list is written
        /// as a spreadsheet text (.csv) beside the drawing and its path returned, otherwise the list itself.</summary>
        internal string DataRetrieval(DrawingDoc drawing, object sheetNames, object options, bool exportToExcel)
        {
            StringBuilder rows = new StringBuilder();
            View view = (View)drawing.GetFirstView();
            while (view != null)
            {
                string model = view.GetReferencedModelName();
                if (!string.IsNullOrEmpty(model)) rows.AppendLine(view.GetName2() + "," + model);
                view = (View)view.GetNextView();
            }
            if (rows.Length == 0) return "";
            if (!exportToExcel) return rows.ToString();
            string path = Path.ChangeExtension(((ModelDoc2)drawing).GetPathName(), ".csv");
            File.WriteAllText(path, rows.ToString(), Encoding.UTF8);
            return path;
        }
    }
}

namespace ContextMenuBuilder
{
    /// <summary>The menu builder window the toolbox creates on load and keeps (inferred: no file tells its content;
    /// nothing shows it).</summary>
    internal class MenuBuilderForm : System.Windows.Forms.Form
    {
        internal MenuBuilderForm() { Text = "MenuBuilderForm"; }
    }
}
