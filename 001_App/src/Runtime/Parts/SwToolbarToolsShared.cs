// Members that the swtoolbar tools and WindowPlacement call and the first commit lacks, each written from its callers.
namespace ValueComparison
{
    internal partial class TextFileHelper
    {
        /// <summary>Writes a failure text to the program's log, as the sibling placement method does.</summary>
        internal static void WriteLog(object message) { ErrorReporting.ErrorLogger.Log(message); }
    }
}

namespace StringDecoder
{
    /// <summary>
    /// The string pass of swtoolbar's pop-ups (AutoHole1): the texts handed in already come from the placeholder
    /// string table, so each is given back as it is; nothing is decoded.
    /// </summary>
    internal static class Reference
    {
        internal static string Resolve(ref string text) { return text; }
    }
}

namespace ComReleaseHelper
{
    /// <summary>
    /// The run report of swtoolbar.HoleCheck: cleared when a check starts, a line per step and per interference, shown
    /// at the end.
    /// </summary>
    internal static partial class ComCleanup
    {
        internal static readonly System.Collections.Generic.List<string> ReportLines = new System.Collections.Generic.List<string>();

        /// <summary>Starts a new report.</summary>
        internal static void StartReport() { ReportLines.Clear(); }

        /// <summary>Adds a line.</summary>
        internal static void AddReportLine(object line) { ReportLines.Add(System.Convert.ToString(line)); }

        /// <summary>Adds a label and its value on one line.</summary>
        internal static void AddReportValue(object label, object value) { ReportLines.Add(System.Convert.ToString(label) + System.Convert.ToString(value)); }

        /// <summary>Adds the closing line and, when asked, shows the whole report.</summary>
        internal static void EndReport(object line, bool show)
        {
            ReportLines.Add(System.Convert.ToString(line));
            if (show)
            {
                System.Windows.Forms.MessageBox.Show(string.Join(System.Environment.NewLine, ReportLines));
            }
        }
    }
}

namespace ApplicationLocator
{
    internal static partial class AppHost
    {
        /// <summary>Makes the given open document the active one again (after another was opened).</summary>
        internal static void Bu1GjDuhI8(object model)
        {
            int errors = 0;
            ((SolidWorks.Interop.sldworks.SldWorks)SwApp).ActivateDoc3(((SolidWorks.Interop.sldworks.ModelDoc2)model).GetPathName(), false, 0, ref errors);
        }
    }
}

namespace SolidWorksAutomation2
{
    internal partial class DrawingFeatureHelper
    {
        /// <summary>Opens (or finds the open) document at the path, as the document helper does.</summary>
        internal static object OpenModelDoc(object path) { return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path); }
    }
}

namespace Factories
{
    /// <summary>
    /// The signature options of swtoolbar.SettingsForm under the names it reads; the form reads them in the same order as
    /// the other option forms read the store's flags (SolidWorksPreferenceTool.PreferenceForm), so each is that flag.
    /// </summary>
    internal static partial class SettingsStore2
    {
        internal static bool SignOptionA() { return AppStorage.UserDataStore.GetFlag4(); }
        internal static bool SignOptionB() { return AppStorage.UserDataStore.GetFlag5(); }
        internal static string GetSignOptionText() { return AppStorage.UserDataStore.ResolveSecret(); }
        internal static bool SignExcel() { return AppStorage.UserDataStore.GetFlag2(); }
        internal static bool SignWord() { return AppStorage.UserDataStore.ReadBoolValue(); }
        internal static bool NeedSignPPTAuthor() { return AppStorage.UserDataStore.GetFlag8(); }
        internal static bool NeedSignPPT() { return AppStorage.UserDataStore.GetFlag3(); }
        internal static bool PPTSignatureInvisible() { return AppStorage.UserDataStore.GetFlag0(); }
        internal static bool AutoStart() { return AppStorage.UserDataStore.GetFlag1(); }
        internal static bool NeedSign() { return AppStorage.UserDataStore.IsStrictModeEnabled(); }
        internal static bool NeedStamp() { return AppStorage.UserDataStore.IsPreviewEnabled(); }
    }
}

namespace AppContextLib
{
    /// <summary>The product values under the names swtoolbar.SettingsForm reads.</summary>
    internal static partial class AppContext
    {
        internal static int GetLanguageIndex() { return Wjb9by36Vcl(); }
    }
}
