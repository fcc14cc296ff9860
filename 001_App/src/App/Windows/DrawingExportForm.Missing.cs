using System;
using System.Windows.Forms;

namespace App.Windows
{
    // Members the other pieces of the form call and that no piece holds, written from those calls; each hands on to
    // the shared façade its sibling form (App.Shell.DataImportForm) calls for the same step.
    internal partial class DrawingExportForm : Form
    {
        /// <summary>The running SolidWorks application, null when there is none.</summary>
        private static object SwApp => DebugChecker.AppHolder.LoadSettings();

        private object GetSldWorks() { return SwApp; }

        /// <summary>True while the tool may run: a licence is held (none is stored, so false).</summary>
        private static bool CheckPrerequisites() { return HostStatus.CheckProvider.IsFlagSet(); }

        /// <summary>Connects to SolidWorks; with showMessage a failure is told to the user.</summary>
        private static bool CheckDocuments(bool showMessage) { return DebugChecker.AppHolder.ConvertFlag(showMessage); }

        /// <summary>True when the product is activated (no licence is stored, so false).</summary>
        private static bool IsFullVersion() { return Loader.StartupLoader.IsInitialized(); }

        /// <summary>Silent (unattended) mode: the whole list runs on the UI thread.</summary>
        private static bool IsSynchronousMode() { return ArgumentFactory.PathProvider.HasPendingChanges(); }

        private static object GetActiveModel() { return CoreUtilities.ControlEnabler.GetActiveDocumentInfo(); }

        /// <summary>Adds step to the counter stored under key and returns the new count (a missing count is 0).</summary>
        private static double ReadCounter(string key, int step)
        {
            double.TryParse(AppStorage.UserDataStore.Read(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double count);
            count += step;
            AppStorage.UserDataStore.Write(key, count.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return count;
        }

        /// <summary>The model the drawing's views show and, in configuration, the view's configuration: the view the
        /// sheet names for its properties, else the first view with a model; null when no view has one. (The fuller
        /// DocumentAutomation.SolidWorksDocumentUtils.GetReferencedDocument is not in the build yet.)</summary>
        private static SolidWorks.Interop.sldworks.ModelDoc2 GetReferencedModel(SolidWorks.Interop.sldworks.ModelDoc2 drawing, object unused, ref string configuration)
        {
            SolidWorks.Interop.sldworks.IDrawingDoc doc = (SolidWorks.Interop.sldworks.IDrawingDoc)drawing;
            string named = ((SolidWorks.Interop.sldworks.ISheet)doc.GetCurrentSheet()).CustomPropertyView;
            SolidWorks.Interop.sldworks.IView found = null;
            for (SolidWorks.Interop.sldworks.IView view = (SolidWorks.Interop.sldworks.IView)doc.GetFirstView(); view != null; view = (SolidWorks.Interop.sldworks.IView)view.GetNextView())
            {
                if (view.GetReferencedModelName() == "") continue;
                if (found == null || view.Name == named) found = view;
                if (named.Length == 0 || view.Name == named) break;
            }
            if (found == null) return null;
            configuration = found.ReferencedConfiguration;
            return found.ReferencedDocument;
        }

        /// <summary>Removes the selected drawings from the list (Delete key).</summary>
        private void RemoveSelectedItem(object sender, EventArgs e)
        {
            ListBox list = this.partsListBox;
            for (int i = list.SelectedIndices.Count - 1; i >= 0; i--)
            {
                list.Items.RemoveAt(list.SelectedIndices[i]);
            }
        }

        /// <summary>Adds the dropped files to the list, each once (HandleFileDrop lets them in on DragEnter).</summary>
        private void AddDroppedFiles(object sender, DragEventArgs e)
        {
            if (!IsDataPresent(GetDragData(e), DataFormats.FileDrop, false))
            {
                return;
            }
            ListBox list = this.partsListBox;
            foreach (string file in (string[])GetDataObjectData(GetDragData(e), DataFormats.FileDrop))
            {
                if (!list.Items.Contains(file))
                {
                    list.Items.Add(file);
                }
            }
        }

        /// <summary>Opens the screen with the given form id.</summary>
        private void ShowHelpTopic(int id) { AppHelpers.ShellHelper.GetFormByIndex(id); }

        // The menu's hot-key, service, links and share items: the screens they open are not in this program.
        private void OnGenerateMenuClick(object sender, EventArgs e) { }
        private void OnSaveMenuClick(object sender, EventArgs e) { }
        private void OnClearMenuClick(object sender, EventArgs e) { }
        private void OnInputMenuClick(object sender, EventArgs e) { }
    }

    /// <summary>A drawing sheet's size and scale, read from the sheet's GetProperties2 values
    /// (paper size, template, scale numerator, scale denominator, first angle, width, height).</summary>
    internal class SheetFormat
    {
        internal string Name;
        internal double Scale1;
        internal double Scale2;
        internal double Width;
        internal double Height;

        internal SheetFormat(string name, double[] properties)
        {
            Name = name;
            Scale1 = properties[2];
            Scale2 = properties[3];
            Width = properties[5];
            Height = properties[6];
        }
    }
}
