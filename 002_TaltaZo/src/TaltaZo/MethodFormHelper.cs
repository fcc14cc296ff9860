using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace TaltaZo
{
    /// <summary>
    /// The add-in's way into the tool suite (001): its tools are the suite's forms, opened by form id through the suite's
    /// window host, on the application the add-in is connected to.
    /// </summary>
    internal static class MethodFormHelper
    {
        private static ISldWorks swApp;

        internal static SldWorks SwEventPtr;

        /// <summary>The connected application; the suite's session holders work on it from then on.</summary>
        internal static ISldWorks SwApp
        {
            get { return swApp; }
            set
            {
                swApp = value;
                BinderServices.SolidWorksSessionManager.AttachSolidWorks(value);
                SolidWorksAutomation2.SolidWorksLauncher.AttachAndShowApp(value);
            }
        }

        /// <summary>The suite's form of the id (shown, or brought forward when open); null for an id with no form.</summary>
        internal static object GetOneMethodFormKY(int tag, bool fromMenu)
        {
            return ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(tag, fromMenu);
        }
    }

    internal static class MessageHelper
    {
        internal static void ShowError(string text)
        {
            MessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
