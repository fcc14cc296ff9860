using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using Microsoft.Office;
using ThoughtWorks;

namespace DataExportTool
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the designer components released in Dispose; stays null when no component was
        /// created.
        /// </summary>
        private object components;
        private object displayColumn;
        private object exportCheckBox;
        private object dataGrid;
        private object searchBox;
        private object searchButton;
        private object loadButton;
        private object exitButton;
        private object menuBar;
        private object toolTip;
        private object contextMenu;
        private object pathTextBox;
        private object filterCombo;
        private object detailPanel;
        private object reportToggle;
        private object columnSource;
        private object enabledFlag;
        private object activeSelection;
        internal object pageList;
        private object dateFilter;
        private object columnHeaders;
        private object sortOrder;
        private object exportPath;
        private object userName;
        private object rowCount;
        private object selectedRow;
        private object selectionList;
        private object selectAllCheckBox;
        private object treeView;
        private object imageList;
        private object footerLabel;
        private object headerPanel;
        private object sidebarPanel;
        private object toolbar;
        private object dialogHost;
        private object errorLabel;
        private object zoomTrackBar;
        private object pageSetup;
        private object printDocument;
        private object previewPane;
        private object filterList;
        private object historyStack;
        private object connectionInfo;
        private object dataSource;
        private bool isLoaded;
        private object errorCellStyle;
        private object cursorState;
        private object dragSource;
        private object dropTarget;
        private object alignLeftStyle;
        private object centerStyle;
        private object alignRightStyle;
        private object auxStyle;
        private object activeFilter;
        private object highlightStyle;
        private double progressValue;
        private bool isReady;
        private bool anyChanges;

        /// <summary>
        /// NoInlining keeps this override as its own frame, so the disposal order below stays
        /// fixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; on the finalizer path
            // (disposing false) they may already be collected and must not be touched. A null
            // container means none were created, so there is nothing to release.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            // The base-class teardown runs on both the disposing and the finalizer path, and after
            // the component container, so owned components are released while the form is still
            // intact.
            DisposeForm(this, disposing);
        }
    }
}
