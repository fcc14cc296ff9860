/*
 * Sets the main window's fields to starting values, builds its controls, then clears the shared
 * save-request flag.
 */
using System.Windows.Forms;
using System.Management;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using SheetMetalTools;
using App.State;
using System.Windows.Forms.VisualStyles;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Data;

namespace App.Views
{
    internal partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
			pendingText = "";
			sheetMetalHelper = new ControlBindingHelpers.SheetMetalHelper();
			assemblyInspector = new ModelTools.AssemblyInspector();
			// -1 means no row, index or selection yet; these are set before InitializeComponent so
			// code it runs finds them.
			lastRowIndex = -1;
			currentIndex = -1;
			isInitialized = true;
			isLoaded = true;
			selectedIndex = -1;

            InitializeComponent();

			// Cleared last, so the form opens with no save pending even if control setup set it.
			RuntimeFlags.AppState.IsSaveRequested = false;
        }
    }
}
