// The launcher's constructor, InitializeComponent and the handlers its code wires but lacks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ContentTools;
using Tracking;

namespace SolidWorksToolbar2
{
    internal partial class ToolbarForm
    {
        internal delegate void TempChangedHandler(object sender, EventArgs e);

        internal ToolbarForm()
        {
            settingsPrefix = "Toolbar";
            checkState = -1;
            idleThreshold = 60;
            entries = new List<string>();
            matchBackColor = Color.Gold;
            borderColor = Color.LightGray;
            hoverBackColor = Color.LightBlue;
            defaultForeColor = Color.Black;
            primaryForeColor = Color.Blue;
            secondaryForeColor = GetGrayColor();
            InitializeComponent();
            locationWatcher = new LocationWatcher();
            AttachCloseHandler(locationWatcher, new LocationWatcher.CloseHandler(OpenFormRequested));
        }

        private ToolStripMenuItem MenuItem(object text, object image, EventHandler click, object tag)
        {
            ToolStripMenuItem item = new ToolStripMenuItem((string)text, (Image)image);
            item.Tag = tag;
            item.Click += click;
            return item;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, AllowDrop = true, BackColor = Color.White };
            panel.DragEnter += ButtonPanel_DragEnter;
            panel.DragDrop += ButtonPanel_DragDrop;
            buttonPanel = panel;

            filterAllItem = MenuItem(GetResourceString(74380), GetImage01(), FilterMenuItem_Click, 0);
            filterVisibleItem = MenuItem(GetResourceString(74388), GetImage02(), FilterMenuItem_Click, 1);
            filterFavoritesItem = MenuItem(GetResourceString(74396), GetImage03(), FilterMenuItem_Click, 8);
            filterCategory1Item = MenuItem(GetResourceString(508), GetImage04(), FilterMenuItem_Click, 2);
            filterCategory2Item = MenuItem(GetResourceString(528), GetImage05(), FilterMenuItem_Click, 3);
            ToolStripDropDownButton filter = new ToolStripDropDownButton((string)GetItemText(filterAllItem));
            filter.DropDownItems.AddRange(new ToolStripItem[] { (ToolStripItem)filterAllItem, (ToolStripItem)filterVisibleItem,
                (ToolStripItem)filterFavoritesItem, (ToolStripItem)filterCategory1Item, (ToolStripItem)filterCategory2Item });
            filterDropDown = filter;

            ToolStripTextBox search = new ToolStripTextBox { Name = "searchTextBox" };
            search.KeyUp += SearchTextBox_KeyUp;
            searchTextBox = search.Control;
            ToolStripButton searchButton = new ToolStripButton((string)GetResourceString(74410), (Image)GetImage06(), SearchButton_Click);

            ToolStripDropDownButton tools = new ToolStripDropDownButton((string)GetResourceString(74418), (Image)GetImage07());
            tools.DropDownItems.AddRange(new ToolStripItem[]
            {
                MenuItem(GetResourceString(74426), GetImage08(), InfoMenuItem_Click, null),
                MenuItem(GetResourceString(74434), GetImage09(), ClearCacheMenuItem_Click, null),
                MenuItem(GetResourceString(74442), GetImage10(), StartMenuItem_Click, null),
            });

            ToolStrip strip = new ToolStrip { Dock = DockStyle.Top };
            strip.Items.AddRange(new ToolStripItem[] { filter, search, searchButton, tools });

            ContextMenuStrip menu = new ContextMenuStrip(components as System.ComponentModel.IContainer);
            menu.Items.AddRange(new ToolStripItem[]
            {
                MenuItem(GetResourceString(74450), GetImage11(), OpenCurrentEntryMenuItem_Click, null),
                MenuItem(GetResourceString(74458), GetImage12(), AddFavoriteMenuItem_Click, null),
                MenuItem(GetResourceString(74466), GetImage13(), RemoveFavoriteMenuItem_Click, null),
                MenuItem(GetResourceString(74474), GetImage14(), HideMenuItem_Click, null),
                MenuItem(GetResourceString(74482), GetDrawingImage(), UnhideMenuItem_Click, null),
                MenuItem(GetResourceString(74490), null, ResetMenuItem_Click, null),
            });
            buttonContextMenu = menu;

            Timer idleTimer = new Timer((System.ComponentModel.IContainer)components) { Interval = 1000, Enabled = true };
            idleTimer.Tick += IdleTimer_Tick;

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 420);
            Controls.Add(panel);
            Controls.Add(strip);
            Name = "ToolbarForm";
            Text = (string)GetResourceString(74300);
            StartPosition = FormStartPosition.CenterScreen;
            Activated += ToolbarForm_Activated;
            FormClosing += ToolbarForm_FormClosing;
            Load += ToolbarForm_Load;
            LocationChanged += ToolbarForm_LocationChanged;
            SizeChanged += ToolbarForm_SizeChanged;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>Restores the saved layout and filter; choosing the filter builds the buttons.</summary>
        private void ToolbarForm_Load(object sender, EventArgs e)
        {
            ApplyWindowBounds(this, WindowStateKey());
            string savedMode = (string)GetSettingValue(FilterModeKey());
            foreach (ToolStripItem item in ((ToolStripDropDownItem)filterDropDown).DropDownItems)
            {
                if (Convert.ToString(item.Tag) == (savedMode.Length == 0 ? "0" : savedMode))
                {
                    PerformItemClick(item);
                    return;
                }
            }
            PerformItemClick(filterAllItem);
        }

        /// <summary>
        /// Drops a dragged button at the place of the button under the pointer and saves the new
        /// order as the selection: the ids, each followed by a comma.
        /// </summary>
        private void ButtonPanel_DragDrop(object sender, DragEventArgs e)
        {
            Button dragged = (Button)GetDataOfType(GetDragData(e), typeof(Button));
            Control.ControlCollection controls = (Control.ControlCollection)GetControls(buttonPanel);
            Control target = (Control)GetChildAtPoint(buttonPanel, PointToClient(buttonPanel, new Point(GetDragX(e), GetDragY(e))));
            if (dragged == null || target == null || target == dragged)
            {
                return;
            }
            SetChildIndex(controls, dragged, GetChildIndex(controls, target, false));
            string order = "";
            foreach (Control control in controls)
            {
                order = order + ((ConfigEntry)control.Tag).Value + ",";
            }
            SetRegistryString(SelectionKey(), order, true);
        }
    }
}
