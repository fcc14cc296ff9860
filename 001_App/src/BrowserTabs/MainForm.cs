using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.IO.Ports;
using System.Management;
using System.Net.Mail;
using System.Net.Security;
using System.Drawing.Printing;
using swtoolbar;
using StringResources;
using TextFormatting;
using Toolbar.Loader;
using HostBridge;
using ProcessMonitor.Utilities;

namespace BrowserTabs
{
    partial class MainForm : Form
    {
        private string text1 = StringResources.StringTable.GetString(253246);
        private string text2 = StringResources.StringTable.GetString(253338);
        private string text3 = StringResources.StringTable.GetString(253518);
        private string text4 = StringResources.StringTable.GetString(253586);
        private string text5 = StringResources.StringTable.GetString(253702);
        private string text6 = StringResources.StringTable.GetString(253794);
        private string text7 = StringResources.StringTable.GetString(253886);
        private string text8 = StringResources.StringTable.GetString(254018);
        private string text9 = StringResources.StringTable.GetString(254070);
        private string text10 = StringResources.StringTable.GetString(254330);
        private string text11 = StringResources.StringTable.GetString(254422);
        private IContainer components;
        internal Panel HeaderPanel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private WebBrowser webBrowser1;
        private Button button1;
        private TextBox textBox1;

        internal MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting a tab index outside the range of existing tabs throws, and the catch swallows
        /// it, leaving the form on its default tab.
        /// </summary>
        internal MainForm(int tabIndex)
        {
            InitializeComponent();
            try
            {
                tabControl1.SelectedIndex = tabIndex;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Saved window state is applied before navigation, so the page loads into the final window
        /// size and position.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            AppMonitor.ApplyFormState(FindForm(), true);
            NavigateToStartPage();
        }

        private void NavigateToStartPage()
        {
            // The trailing token is only the current second, 0 to 59, so two loads within the same
            // second build the same address; the status text is read fresh on every load.
            string query = MessageTemplates.FormatTriple(StringResources.StringTable.GetString(254514), FormHost.StatusText(), DateTime.Now.Second.ToString());
            // The formatted query is appended directly to the base address with no separator; the
            // Uri constructor throws if the joined text is not an absolute address.
            Uri address = new Uri(string.Concat(DefaultValues.GetBaseAddress(), query));
            webBrowser1.Url = address;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
