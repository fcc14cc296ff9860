using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace swtoolbar
{
    internal static class Program
    {
        /// <summary>
        /// Gets the running SolidWorks application, hands it to the session holders and runs the launcher.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ISldWorks app = (ISldWorks)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
            BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
            SolidWorksAutomation2.SolidWorksLauncher.AttachAndShowApp(app);
            Application.ThreadException += ShowFault;
            Application.Run(new SolidWorksToolbar2.ToolbarForm());
        }

        /// <summary>
        /// A fault in an event handler shows its message and the program goes on, as .NET's own error dialog lets it.
        /// </summary>
        internal static void ShowFault(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message);
        }
    }
}
