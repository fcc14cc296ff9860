using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DocumentNavigator
{
    partial class ToolbarForm : Form
    {
        private bool isResizing;

        private object baseTitle;

        private object documentHandler;

        private object assemblyHandler;

        private object drawingHandler;

        private object selectedNode;

        private object components;

        private object contentPanel;

        private object navigationTree;

        private object menuStrip;

        private object closeMenuItem;

        private object openMenuItem;

        private object exitMenuItem;

        /// <summary>
        /// The session is started before any field is assigned or any control is built, and the
        /// title base is reset to empty until Load captures the final form text.
        /// </summary>
        internal ToolbarForm()
        {
            StartSession();
            this.baseTitle = "";
            this.InitializeComponent();
        }

        private void OnFormMouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press on the form itself starts a resize drag; presses on the tree, panel
            // or menu go to those controls instead and never set this flag.
            this.isResizing = true;
        }

        private void OnFormMouseMove(object sender, MouseEventArgs e)
        {
            // The top 30 pixels hold the menu strip, so only the area below it shows the resize
            // cursor. This only affects the cursor; a drag started anywhere on the form still
            // resizes.
            if (GetMouseY(e) <= 30)
            {
                SetCursor(this, GetDefaultCursor());
            }
            else
            {
                SetCursor(this, GetHorizontalResizeCursor());
            }
            // The drag only tracks while the pointer X stays strictly between 10 and 400; outside
            // that band the last applied widths are kept, so the tree can never be dragged
            // narrower than 8 pixels or wider than 397.
            if (!this.isResizing || GetMouseX(e) <= 10 || GetMouseX(e) >= 400)
            {
                return;
            }
            // The tree ends 3 pixels left of the pointer and the panel starts 2 pixels right of
            // it, leaving a 5 pixel divider strip. At X = 124 the tree becomes 121 wide and the
            // panel starts at 126, which matches the initial layout where the tree spans 121
            // pixels from -1.
            SetControlWidth(this.navigationTree, GetMouseX(e) - 3);
            SetControlLeft(this.contentPanel, GetMouseX(e) + 2);
            // The panel width is what remains of the client width after the tree and a 4 pixel
            // gap. With a client width of 794 and a tree of 121, the panel becomes 669 wide.
            SetControlWidth(this.contentPanel, GetClientSize(this).Width - GetControlWidth(this.navigationTree) - 4);
        }

        private void OnFormMouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends the drag. A release that lands outside the form may not
            // reach this handler, so the flag can stay set until the next release seen here.
            this.isResizing = false;
            SetCursor(this, GetDefaultCursor());
        }

        private void OnFormMouseLeave(object sender, EventArgs e)
        {
            SetCursor(this, GetDefaultCursor());
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Captured in Load rather than the constructor because the constructor's own title is
            // only set later in InitializeComponent.
            this.baseTitle = GetControlText(this);
            ApplyFormFlag(GetParentForm(this), true);
        }

        /// <summary>
        /// Only one view sits in the content panel at a time; it is cleared first so the previously
        /// shown handler view is removed before the new one is added.
        /// </summary>
        private void ShowContent(string title, Control content)
        {
            ClearControls(GetControls(this.contentPanel));
            AddControl(GetControls(this.contentPanel), content);
            // The title is rebuilt from the text captured at load each time, so repeated
            // selections replace the suffix rather than append to it.
            SetControlText(this, ConcatStrings(this.baseTitle, LookupString(9552), title));
        }

        private void OnTreeMouseDown(object sender, MouseEventArgs e)
        {
            // Selecting on mouse down makes a click on any point of a row select it at once; a
            // click on empty space below the nodes sets the selection to null, which AfterSelect
            // then ignores.
            TreeView tree = (TreeView)sender;
            TreeNode node = (TreeNode)GetNodeAt2(tree, GetMouseX(e), GetMouseY(e));
            SetSelectedNode(tree, node);
        }

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = (TreeNode)GetEventNode(e);
            // AfterSelect can arrive with no node, and the last chosen node is then kept for the
            // menu commands.
            if (node == null)
            {
                return;
            }
            this.selectedNode = node;
            // The node's display text is the key that picks the handler, so the tree node texts,
            // this comparison and the menu handlers must all use the same resource strings.
            if (IsStringEqual(GetNodeText(node), LookupString(60252)))
            {
                // Each handler is created the first time its node is selected and then reused, so
                // its view keeps its state while the user switches between kinds.
                if (this.documentHandler == null)
                {
                    this.documentHandler = new DocumentManager.DocumentHandler();
                }
                this.ShowContent((string)GetNodeText(node), ((DocumentManager.DocumentHandler)this.documentHandler).View);
                return;
            }
            if (IsStringEqual(GetNodeText(node), LookupString(60264)))
            {
                if (this.drawingHandler == null)
                {
                    this.drawingHandler = new DrawingManager.DrawingHandler();
                }
                this.ShowContent((string)GetNodeText(node), ((DrawingManager.DrawingHandler)this.drawingHandler).View);
                return;
            }
            if (IsStringEqual(GetNodeText(node), LookupString(60276)))
            {
                if (this.assemblyHandler == null)
                {
                    this.assemblyHandler = new AssemblyManager.AssemblyHandler();
                }
                this.ShowContent((string)GetNodeText(node), ((AssemblyManager.AssemblyHandler)this.assemblyHandler).PrAiNoacNs);
            }
        }

        private void OnCloseItemClick(object sender, EventArgs e)
        {
            // Without a chosen node there is no handler to act on, so a message is shown instead.
            if (this.selectedNode == null)
            {
                ShowMessage(LookupString(60286));
                return;
            }
            // The menu commands act on the last node that raised AfterSelect, not on whatever the
            // tree shows as selected now.
            string text = (string)GetNodeText(this.selectedNode);
            if (IsStringEqual(text, LookupString(60252)))
            {
                // This branch does not return, so the later comparisons still run; that is
                // harmless only while the three node texts differ.
                IsDocumentReady(this.documentHandler);
            }
            if (IsStringEqual(text, LookupString(60264)))
            {
                // The handler here is only created by selecting the drawing node first, so this
                // branch relies on that selection having happened; a node chosen earlier always
                // has its handler in place because selection builds it.
                CloseDrawing(this.drawingHandler);
                return;
            }
            if (IsStringEqual(text, LookupString(60276)))
            {
                IsAssemblyLoaded(this.assemblyHandler);
            }
        }

        private void OnOpenItemClick(object sender, EventArgs e)
        {
            if (this.selectedNode == null)
            {
                ShowMessage(LookupString(60286));
                return;
            }
            string text = (string)GetNodeText(this.selectedNode);
            if (IsStringEqual(text, LookupString(60252)))
            {
                // The document and assembly handlers are opened with false and no model document,
                // unlike the drawing handler, which takes no arguments.
                OpenDocument(this.documentHandler, false, null);
            }
            if (IsStringEqual(text, LookupString(60264)))
            {
                ReleaseDrawing(this.drawingHandler);
                return;
            }
            if (IsStringEqual(text, LookupString(60276)))
            {
                OpenAssembly(this.assemblyHandler, false, null);
            }
        }

        private void OnExitItemClick(object sender, EventArgs e)
        {
            ExitApplication(3);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the handlers and their views are not
            // released by this form.
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TreeNode documentNode = new TreeNode((string)LookupString(60252));
            TreeNode drawingNode = new TreeNode((string)LookupString(60264));
            TreeNode assemblyNode = new TreeNode((string)LookupString(60276));
            this.contentPanel = new Panel();
            this.navigationTree = new TreeView();
            this.menuStrip = new MenuStrip();
            this.openMenuItem = new ToolStripMenuItem();
            this.closeMenuItem = new ToolStripMenuItem();
            this.exitMenuItem = new ToolStripMenuItem();
            SuspendMenuLayout(this.menuStrip);
            SuspendFormLayout(this);

            SetAnchor(this.contentPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetPanelBorderStyle(this.contentPanel, BorderStyle.FixedSingle);
            SetCursor(this.contentPanel, GetDefaultCursor());
            SetLocation(this.contentPanel, new Point(124, 30));
            SetControlName(this.contentPanel, LookupString(30352));
            SetSize(this.contentPanel, new Size(671, 533));
            SetTabIndex(this.contentPanel, 0);

            SetAnchor(this.navigationTree, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            SetTreeBorderStyle(this.navigationTree, BorderStyle.FixedSingle);
            SetCursor(this.navigationTree, GetDefaultCursor());
            SetItemHeight(this.navigationTree, 30);
            SetLocation(this.navigationTree, new Point(-1, 30));
            SetControlName(this.navigationTree, LookupString(60322));
            SetNodeName(documentNode, LookupString(60252));
            SetNodeText(documentNode, LookupString(60252));
            SetNodeName(drawingNode, LookupString(60264));
            SetNodeText(drawingNode, LookupString(60264));
            SetNodeName(assemblyNode, LookupString(60276));
            SetNodeText(assemblyNode, LookupString(60276));
            AddNodes(GetNodes(this.navigationTree), new TreeNode[]
            {
                documentNode,
                drawingNode,
                assemblyNode
            });
            SetShowPlusMinus(this.navigationTree, false);
            SetSize(this.navigationTree, new Size(121, 533));
            SetTabIndex(this.navigationTree, 3);
            AddAfterSelectHandler(this.navigationTree, new TreeViewEventHandler(this.OnTreeAfterSelect));
            AddMouseDownHandler(this.navigationTree, new MouseEventHandler(this.OnTreeMouseDown));

            AddToolStripItems(GetToolStripItems(this.menuStrip), new ToolStripItem[]
            {
                (ToolStripItem)this.openMenuItem,
                (ToolStripItem)this.closeMenuItem,
                (ToolStripItem)this.exitMenuItem
            });
            SetLocation(this.menuStrip, new Point(0, 0));
            SetControlName(this.menuStrip, LookupString(4004));
            SetSize(this.menuStrip, new Size(794, 29));
            SetTabIndex(this.menuStrip, 4);
            SetControlText(this.menuStrip, LookupString(4004));

            SetAlignment(this.openMenuItem, ToolStripItemAlignment.Right);
            SetBackColor(this.openMenuItem, CreateColor(0, 192, 192));
            SetFont(this.openMenuItem, new Font((string)LookupString(3992), 9f, FontStyle.Bold));
            SetForeColor(this.openMenuItem, GetWhiteColor());
            SetImage(this.openMenuItem, GetToolbarImageOne());
            SetMargin(this.openMenuItem, new Padding(0, 0, 6, 0));
            SetToolStripItemName(this.openMenuItem, LookupString(60332));
            SetPadding(this.openMenuItem, new Padding(10, 0, 6, 0));
            SetToolStripSize(this.openMenuItem, new Size(116, 25));
            SetToolStripText(this.openMenuItem, LookupString(60382));
            AddClickHandler(this.openMenuItem, new EventHandler(this.OnOpenItemClick));

            SetAlignment(this.closeMenuItem, ToolStripItemAlignment.Right);
            SetBackColor(this.closeMenuItem, CreateColor(0, 192, 192));
            SetFont(this.closeMenuItem, new Font((string)LookupString(3992), 9f, FontStyle.Bold));
            SetForeColor(this.closeMenuItem, GetWhiteColor());
            SetImage(this.closeMenuItem, GetToolbarImageTwo());
            SetMargin(this.closeMenuItem, new Padding(3, 0, 3, 0));
            SetToolStripItemName(this.closeMenuItem, LookupString(60398));
            SetToolStripSize(this.closeMenuItem, new Size(108, 25));
            SetToolStripText(this.closeMenuItem, LookupString(60448));
            AddClickHandler(this.closeMenuItem, new EventHandler(this.OnCloseItemClick));

            SetImage(this.exitMenuItem, GetToolbarImageThree());
            SetToolStripItemName(this.exitMenuItem, LookupString(20604));
            SetPadding(this.exitMenuItem, new Padding(10, 2, 10, 2));
            SetToolStripSize(this.exitMenuItem, new Size(120, 25));
            SetToolStripText(this.exitMenuItem, LookupString(60464));
            AddClickHandler(this.exitMenuItem, new EventHandler(this.OnExitItemClick));

            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetControlBackColor(this, GetDefaultBackColor());
            SetClientSize(this, new Size(794, 562));
            AddControl(GetChildControls(this), this.navigationTree);
            AddControl(GetChildControls(this), this.contentPanel);
            AddControl(GetChildControls(this), this.menuStrip);
            SetCursor(this, GetDefaultCursor());
            SetMainMenuStrip(this, this.menuStrip);
            SetPanelName(this, LookupString(60480));
            SetControlText(this, LookupString(60498));
            AddLoadHandler(this, new EventHandler(this.OnFormLoad));
            AddMouseUpHandler(this, new MouseEventHandler(this.OnFormMouseUp));
            AddFormMouseDownHandler(this, new MouseEventHandler(this.OnFormMouseDown));
            AddMouseLeaveHandler(this, new EventHandler(this.OnFormMouseLeave));
            AddMouseMoveHandler(this, new MouseEventHandler(this.OnFormMouseMove));
            ResumeMenuLayout(this.menuStrip, false);
            PerformMenuLayout(this.menuStrip);
            ResumeFormLayout(this, false);
            PerformFormLayout(this);
        }

        /// <summary>
        /// The static setup runs once before the first instance is constructed.
        /// </summary>
        static ToolbarForm()
        {
            ToolbarForm.InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartSession()
        {
            Startup.AppStartup.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseY(object args)
        {
            return ((MouseEventArgs)args).Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHorizontalResizeCursor()
        {
            return Cursors.SizeWE;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseX(object args)
        {
            return ((MouseEventArgs)args).X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLeft(object control, int left)
        {
            ((Control)control).Left = left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetClientSize(object form)
        {
            return ((Form)form).ClientSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyFormFlag(object form, bool flag)
        {
            AppState.ControlFlagHelper.SetTopMost(form, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearControls(object controls)
        {
            ((Control.ControlCollection)controls).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return ResourceAccess.ResourceStrings.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeAt2(object tree, int x, int y)
        {
            return ((TreeView)tree).GetNodeAt(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedNode(object tree, object node)
        {
            ((TreeView)tree).SelectedNode = (TreeNode)node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventNode(object args)
        {
            return ((TreeViewEventArgs)args).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object node)
        {
            return ((TreeNode)node).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStringEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDocumentReady(object handler)
        {
            return ((DocumentManager.DocumentHandler)handler).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseDrawing(object handler)
        {
            ((DrawingManager.DrawingHandler)handler).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAssemblyLoaded(object handler)
        {
            return ((AssemblyManager.AssemblyHandler)handler).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenDocument(object handler, bool flag, object model)
        {
            ((DocumentManager.DocumentHandler)handler).Open(flag, (SolidWorks.Interop.sldworks.IModelDoc2)model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseDrawing(object handler)
        {
            ((DrawingManager.DrawingHandler)handler).Open();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenAssembly(object handler, bool flag, object model)
        {
            ((AssemblyManager.AssemblyHandler)handler).BIXZkIEVoa(flag, (SolidWorks.Interop.sldworks.IModelDoc2)model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitApplication(int code)
        {
            AppState.ControlFlagHelper.OcMJWIXrpnD(code);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendMenuLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object panel, BorderStyle style)
        {
            ((Panel)panel).BorderStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeBorderStyle(object tree, BorderStyle style)
        {
            ((TreeView)tree).BorderStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object tree, int height)
        {
            ((TreeView)tree).ItemHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object node, object name)
        {
            ((TreeNode)node).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object node, object text)
        {
            ((TreeNode)node).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodes(object tree)
        {
            return ((TreeView)tree).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddNodes(object nodes, object items)
        {
            ((TreeNodeCollection)nodes).AddRange((TreeNode[])items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowPlusMinus(object tree, bool show)
        {
            ((TreeView)tree).ShowPlusMinus = show;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterSelectHandler(object tree, object handler)
        {
            ((TreeView)tree).AfterSelect += (TreeViewEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDownHandler(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAlignment(object item, ToolStripItemAlignment alignment)
        {
            ((ToolStripItem)item).Alignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object item, Color color)
        {
            ((ToolStripItem)item).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object item, object font)
        {
            ((ToolStripItem)item).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object item, Color color)
        {
            ((ToolStripItem)item).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolbarImageOne()
        {
            return swtoolbar.Properties.Resources.YQwJmf3QJvl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object item, Padding margin)
        {
            ((ToolStripItem)item).Margin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object item, Padding padding)
        {
            ((ToolStripItem)item).Padding = padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolbarImageTwo()
        {
            return swtoolbar.Properties.Resources.KshJmn4HvBn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolbarImageThree()
        {
            return swtoolbar.Properties.Resources.L8VJshjeLR5();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDefaultBackColor()
        {
            return Color.AliceBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenuStrip(object form, object menu)
        {
            ((Form)form).MainMenuStrip = (MenuStrip)menu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseUpHandler(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormMouseDownHandler(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseMoveHandler(object control, object handler)
        {
            ((Control)control).MouseMove += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeMenuLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformMenuLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Bootstrap.StaticInitializer.Initialize();
        }
    }
}
