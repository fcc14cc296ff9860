/*
 * Builds a fixed-size modal dialog whose captions and control names come from LookupText by
 * numeric id; the static constructor runs a launcher initializer once per type, and each instance
 * runs environment setup before its controls are created.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DialogForms
{
    internal partial class SelectionDialog : System.Windows.Forms.Form
    {
        internal object StatusText;

        static SelectionDialog()
        {
            AppLauncher.StaticInitializer.Initialize();
        }

        internal SelectionDialog(Hashtable nameValuePairs, string sheetName)
            : base()
        {
            AppStartup.EnvironmentSetup.Initialize();
            this.StatusText = "";
            this.InitializeComponent();
        }

        private void SelectionDialog_Load(object sender, System.EventArgs e)
        {
        }

        private void btn_OK_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Static so designer code can call it while building controls; every result is cast to
        /// string there, so each id used must map to a string.
        /// </summary>
        internal static object LookupText(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
    }
}
