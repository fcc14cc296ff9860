/*
 * Declares one part of a Windows Forms window class, holding its controls, grid columns, context
 * menu items, style objects and state flags as fields, and overriding Dispose so the component
 * container is released on an explicit dispose. Because the class is partial, other declarations
 * of the same class can add members that use these fields.
 */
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
        /// Component container released by Dispose; while it is null, Dispose skips it and only the
        /// base cleanup runs.
        /// </summary>
        private System.ComponentModel.Container components;
        private TextBox displayColumn;
        private Button exportCheckBox;
        private DataGridView dataGrid;
        private Button searchBox;
        private object searchButton;
        private Label loadButton;
        private TextBox exitButton;
        private System.Windows.Forms.Panel menuBar;
        private Label toolTip;
        private LinkLabel contextMenu;
        private LinkLabel pathTextBox;
        private LinkLabel filterCombo;
        private ImageList detailPanel;
        private Button reportToggle;
        private RadioButton columnSource;
        private RadioButton enabledFlag;
        private CheckBox activeSelection;
        /// <summary>
        /// The only field declared internal, so other types in the assembly can reach this panel;
        /// every other field here is private.
        /// </summary>
        internal System.Windows.Forms.Panel pageList;
        private ContextMenuStrip dateFilter;
        private ToolStripMenuItem columnHeaders;
        private ToolStripSeparator sortOrder;
        private ToolStripMenuItem exportPath;
        private ToolStripMenuItem userName;
        private ToolStripSeparator rowCount;
        private ToolStripMenuItem selectedRow;
        private object selectionList;
        private CheckBox selectAllCheckBox;
        private Label treeView;
        private DataGridViewImageColumn imageList;
        private DataGridViewImageColumn footerLabel;
        private DataGridViewImageColumn headerPanel;
        private DataGridViewTextBoxColumn sidebarPanel;
        private DataGridViewTextBoxColumn toolbar;
        private DataGridViewTextBoxColumn dialogHost;
        private DataGridViewTextBoxColumn errorLabel;
        private DataGridViewTextBoxColumn zoomTrackBar;
        private DataGridViewTextBoxColumn pageSetup;
        private DataGridViewTextBoxColumn printDocument;
        private Button previewPane;
        private PictureBox filterList;
        private LinkLabel historyStack;
        private LinkLabel connectionInfo;
        private object dataSource;
        /// <summary>
        /// Boolean and double fields start as false and zero until code assigns them.
        /// </summary>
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
        /// NoInlining keeps the JIT from inlining this override into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // disposing is false on the finalizer path, where managed objects such as the
            // container must not be touched, so the container is released only on an explicit
            // Dispose call.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            // Runs on both paths and after the container, so the form's own cleanup always
            // happens.
            base.Dispose(disposing);
        }
    }
}
