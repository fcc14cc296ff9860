/*
 * A Windows Forms window with a tree pane on the left and a content panel on the right, separated
 * by a splitter region driven by mouse events. The splitter handlers share isResizing: MouseDown
 * sets it, MouseMove resizes the panes only while it is set, and MouseUp clears it. Load stores
 * the starting window title, and ShowPage puts that title in front of each page's title. On
 * closing, the three child-form fields go through CloseChildForm, which skips nulls.
 */
namespace SwToolbar
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using App.ContextMenus;
    using ContextMenuBuilder;
    using ProcessMonitor.Utilities;
    using StringResources;

    internal partial class ToolboxForm : Form
    {
        private object nodeText1;
        
        private object nodeText2;
        
        private object nodeText3;
        
        private object nodeText4;
        
        private object nodeText5;
        
        private System.ComponentModel.IContainer components;
        
        private Panel contentPanel;
        
        private TreeView leftPane;
        
        internal Button toolButton1;
        
        internal Button contextMenuButton;
        
        internal Button toolButton3;
        
        private object extraControl;
        
        private object nodeText6;
        
        private object nodeText7;
        
        private object nodeText8;
        
        private object nodeText9;
        
        private object nodeText10;
        private bool isResizing;
        private object menuBuilderForm;
        /// <summary>
        /// Stays empty until Load copies the form's Text, so a page shown before Load gets no title
        /// prefix.
        /// </summary>
        private object baseTitle;
        private object childForm1;
        private object childForm2;
        private object childForm3;
        private object currentView;
        private bool firstRun;
        private bool secondaryFlag;
        

        /// <summary>
        /// Releases the components container only on an explicit dispose and only if it was
        /// created, then lets the base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The string fields and firstRun are set before InitializeComponent runs.
        /// </summary>
        internal ToolboxForm()
        {
            nodeText1 = StringTable.GetString(126968);
            nodeText2 = StringTable.GetString(47738);
            nodeText3 = StringTable.GetString(127020);
            nodeText4 = StringTable.GetString(47498);
            nodeText5 = StringTable.GetString(127072);
            nodeText6 = StringTable.GetString(127140);
            nodeText7 = StringTable.GetString(127296);
            nodeText8 = StringTable.GetString(127540);
            nodeText9 = StringTable.GetString(127592);
            nodeText10 = StringTable.GetString(127644);
            baseTitle = "";
            firstRun = true;
            InitializeComponent();
        }

        private void Splitter_MouseDown(object sender, MouseEventArgs e)
        {
            
            this.isResizing = true;
        }

        private void Splitter_MouseMove(object sender, MouseEventArgs e)
        {
            // The top 40 pixels of the splitter show the default cursor; below that the resize
            // cursor appears.
            if (e.Y <= 40)
            {
                Cursor = Cursors.Default;
            }
            else
            {
                Cursor = Cursors.SizeWE;
            }

            // X must lie strictly between 10 and 400, which keeps the left pane between 8 and 396
            // pixels wide.
            if (!this.isResizing || e.X <= 10 || e.X >= 400)
            {
                return;
            }

            // For e.X = 200 with a client width of 800, the left pane becomes 197 wide and the
            // panel starts at 202 with width 800 - 197 - 4 = 599.
            leftPane.Width = e.X - 3;
            contentPanel.Left = e.X + 2;
            contentPanel.Width = this.ClientSize.Width - leftPane.Width - 4;
        }

        private void Splitter_MouseUp(object sender, MouseEventArgs e)
        {
            
            this.isResizing = false;
            Cursor = Cursors.Default;
        }

        private void Splitter_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void ToolboxForm_Load(object sender, EventArgs e)
        {
            // Reads the title set in the designer before any ShowPage call changes it.
            baseTitle = this.Text;
            AppMonitor.SetTopMost(this.FindForm(), true);
            new ButtonContextMenu(StringTable.GetString(528), this.contextMenuButton);
            this.menuBuilderForm = new MenuBuilderForm();
        }

        private void ToolboxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A null field casts to a null Form, and CloseChildForm returns early for it.
            CloseChildForm((Form) this.childForm1);
            CloseChildForm((Form) this.childForm2);
            CloseChildForm((Form) this.childForm3);
        }

        private void CloseChildForm(Form form)
        {
            if (form == null)
          {
            return;
          }
          
          try
          {
            // Moves the form off-screen at (-1000, -1000) before showing it, so the
            // show-then-close sequence happens out of sight; any exception is caught so that this
            // form still closes.
            form.Location = new Point(-1000, -1000);
            form.Visible = true;
            form.Show();
            form.Close();
          }
          catch
          {
          }
        }

        private void ShowPage(string title, Control page)
        {
            // Clearing first leaves the panel holding only the given page.
            contentPanel.Controls.Clear();
            contentPanel.Controls.Add(page);
            // The title is the stored base title, then a separator string, then the page title.
            this.Text = string.Concat(this.baseTitle, StringTable.GetString(9452), title);
        }

        private void Tree_MouseDown(object sender, MouseEventArgs e)
        {
            
            var tree = (TreeView) sender;
            // GetNodeAt returns null when the point is not over a node, so such a click clears the
            // selection.
            var node = tree.GetNodeAt(e.X, e.Y);
            tree.SelectedNode = node;
        }

        private void EmptyHandler(object sender, EventArgs e)
        {
        }

}
}
