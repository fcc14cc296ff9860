// Members that App/Windows (DrawingExportForm, the QR stamps) calls on shared façades, written from those calls.
using System.Windows.Forms;

namespace CoreUtilities
{
    internal static partial class ControlEnabler
    {
        static Form instance;

        /// <summary>True when the product is activated; no licence is stored, so false.</summary>
        internal static bool IsActive() { return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur(); }

        /// <summary>The window shown on the guarded path (the launcher's guard window).</summary>
        internal static Form Instance => instance ?? (instance = new Toolbar.Loader.MainForm(""));

        /// <summary>Drops the shown window; the next use makes a new one.</summary>
        internal static void Reset() { instance = null; }
    }
}

// Members that App/Windows' ImportForm (batch print) calls on shared façades, written from those calls.
namespace ArgumentFactory
{
    internal static partial class PathProvider
    {
        /// <summary>Restores the saved states of controls c from key d (the same as Compare).</summary>
        internal static int CompareValues(object c, object d) { return Compare(c, d); }
        /// <summary>Saves the states of controls c under key d (the same as AreEquivalent).</summary>
        internal static bool SameValue(object c, object d) { return AreEquivalent(c, d); }
    }
}

namespace DebugChecker
{
    internal static partial class AppHolder
    {
        /// <summary>The running SolidWorks application, null when there is none.</summary>
        internal static object GetValue() { return BinderServices.SolidWorksSessionManager.GetSldWorksInstance(); }
        /// <summary>The major revision of the running SolidWorks (e.g. 30 for "30.0.0"); 0 when none runs.</summary>
        internal static int fmJJrsnf8nO()
        {
            SolidWorks.Interop.sldworks.ISldWorks app = BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
            string revision = app == null ? "" : app.RevisionNumber();
            int dot = revision.IndexOf('.');
            int major;
            return int.TryParse(dot < 0 ? revision : revision.Substring(0, dot), out major) ? major : 0;
        }
    }
}

namespace HostStatus
{
    internal static partial class CheckProvider
    {
        /// <summary>True when the product is activated (no licence is stored, so false).</summary>
        internal static bool cX8JT42Zgxp() { return IsReady(); }
    }
}

namespace DocumentUtilities
{
    internal partial class ConfigurationPathResolver
    {
        /// <summary>The lower-cased paths of the documents open in SolidWorks (a batch leaves these open).</summary>
        internal System.Collections.Generic.List<string> GetConfigurationPaths(bool includeUnsaved)
        {
            System.Collections.Generic.List<string> paths = new System.Collections.Generic.List<string>();
            SolidWorks.Interop.sldworks.ISldWorks app = BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
            object[] documents = app == null ? null : app.GetDocuments() as object[];
            if (documents == null) return paths;
            foreach (object document in documents)
            {
                string path = ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetPathName();
                if (includeUnsaved || !string.IsNullOrEmpty(path)) paths.Add((path ?? "").ToLower());
            }
            return paths;
        }
        /// <summary>The paper-size name of a sheet (DrawingExport2.DrawingSheetReader.GetPaperSizeName).</summary>
        internal object uKyJRAHIvZZ(int paperSize, double width, double height) { return new DrawingExport2.DrawingSheetReader().GetPaperSizeName(paperSize, width, height); }
        /// <summary>The paper format of a paper name (DrawingExport2.DrawingSheetReader.GetPaperFormat).</summary>
        internal int[] AcWJRLtOZHW(string paperName, ref double width, ref double height) { return new DrawingExport2.DrawingSheetReader().GetPaperFormat(paperName, ref width, ref height); }
    }
}

namespace LocationDialogApp
{
    /// <summary>
    /// The confirm window the batch print shows beside a drawing's print preview: a message (caption, text) with
    /// Print and Cancel; Cancel (or closing the window) sets the batch's cancel flag
    /// (BatchDrawingTool.BatchDrawingForm.CancelPending), Print clears it.
    /// </summary>
    internal class LocationDialog : Form
    {
        internal LocationDialog(string caption, string text, string path, bool allowCancel)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 110);
            Label label = new Label { Text = text + (path.Length > 0 ? " " + path : ""), Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(296, 48) };
            Button print = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(152, 72) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(234, 72), Enabled = allowCancel };
            Controls.AddRange(new Control[] { label, print, cancel });
            AcceptButton = print;
            CancelButton = cancel;
            FormClosed += (s, e) => BatchDrawingTool.BatchDrawingForm.CancelPending = DialogResult != DialogResult.OK;
        }
    }
}
