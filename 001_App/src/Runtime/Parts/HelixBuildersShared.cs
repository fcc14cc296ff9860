// Helpers the helix builders (SolidWorksAutomation.MainForm) create in their constructor; the members that used them are
// in no file (their uncalled wrappers removed), so they hold nothing yet. Partial, so another part can add what it calls.
namespace TableTools
{
    internal partial class TableCalculator { }
}

namespace GridFormatting
{
    internal partial class CellReader { }
}

namespace Licensing
{
    /// <summary>The licence check of the foil-file tool: the one activation check (no licence is stored, so false).</summary>
    internal static partial class LicenseValidator
    {
        internal static bool IsValid() { return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur(); }
    }
}

namespace Hosting
{
    internal static partial class HostExtensions
    {
        /// <summary>The caption of the tools' message boxes: the application's name.</summary>
        internal static string GetMessageCaption() { return System.Windows.Forms.Application.ProductName; }

        /// <summary>Keeps the tool window above the others (as AppMonitor.SetEnabledState).</summary>
        internal static void SetFormEnabled(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}

namespace HoleGeometry
{
    /// <summary>A hole's centre and radius, as SolidWorksAddIn.MainForm's clearance test reads them.</summary>
    internal class HoleLocation
    {
        internal double X, Y, Z, Radius;
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The user-data folder (with its trailing separator), where SolidWorksAddIn keeps its data file.</summary>
        internal static string GetDataFolder() { return AppStorage.UserDataStore.GetDataFilePath(); }
    }
}

// Members the helix builder's build (SolidWorksAutomation.MainForm with its piece MainForm.TryBuild.cs) calls and no file
// holds, written from their callers: a new document from a template ("" = a new part), a plane selected by name, the values
// grid as text, a text file (over)written.
namespace ApplicationLocator
{
    internal static partial class AppHost
    {
        internal static object o98gdeqqEX(object template)
        {
            return (string)template == "" ? GetSldWorks().NewPart() : GetSldWorks().NewDocument((string)template, 0, 0d, 0d);
        }
    }
}

namespace SolidWorksAutomation2
{
    internal partial class DrawingFeatureHelper
    {
        internal bool Xy3E1jr4HB(SolidWorks.Interop.sldworks.IModelDoc2 model, string name, bool append, int mark)
        {
            return model != null && model.Extension.SelectByID2(name, "PLANE", 0d, 0d, 0d, append, mark, null, 0);
        }
    }
}

namespace GridFormatting
{
    internal partial class CellReader
    {
        internal string FormatGridAsText(System.Windows.Forms.DataGridView grid) => new App.GridHelpers.GridHelper().FormatGridAsText(grid);
    }
}

namespace Formatting2
{
    internal partial class NumberFormatter
    {
        internal bool HffRGOcygDB(string path, string text, System.Text.Encoding encoding) => ValueComparison.TextFileHelper.WriteTextInternal(path, text, encoding, false);
    }
}
