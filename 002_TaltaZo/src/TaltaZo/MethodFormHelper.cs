using System.Collections.Generic;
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

        /// <summary>The command tags (the add-in's own numbering) whose tool the suite holds, to that tool's form id.</summary>
        private static readonly Dictionary<int, int> ToolIds = new Dictionary<int, int>
        {
            { 4, 964 },     // weldment cut list
            { 7, 946 },     // colour per part
            { 8, 746 },     // model pictures
            { 11, 42 },     // component numbering
            { 15, 582 },    // batch drawings
            { 32, 32 },     // hole features on a body
        };

        /// <summary>The suite's form of the tag's tool (shown, or brought forward when open); null for any other tag, and
        /// for every tag once the trial has run out (the launcher's own check).</summary>
        internal static object GetOneMethodFormKY(int tag, bool fromMenu)
        {
            int id;
            return ToolIds.TryGetValue(tag, out id) && !new MaterialModels.ElapsedTimer().IsTimeoutExpired() ? ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(id, fromMenu) : null;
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
