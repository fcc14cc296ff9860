/*
 * Gives the configuration form its command handlers and a set of static WinForms helpers. Each
 * handler reads the current file path by casting documentSource to Models.FolderNodeLoader and its
 * FilePath to string. It then either opens Commands.MainForm on that path, resolves the path
 * through SolidWorksDocumentTasks when the file exists, or passes it to InsertFileLink with a
 * SolidWorks document. The radio handler switches AppState.TreeNodeBuilder.UsePrimaryRoot and
 * reruns the refresh, unless isLoading2 is set. The static helpers take controls, styles,
 * collections and handlers as object and cast them to the needed WinForms type, so a wrong type
 * fails at run time with InvalidCastException rather than at compile time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.Automation
{
    partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Builds a new Commands.MainForm for the current path, with 0 as its second argument, and
        /// hands it to ShowControl, so each click creates a fresh instance. If documentSource is
        /// not a Models.FolderNodeLoader, the cast throws before anything is shown.
        /// </summary>
        private void OnOpenMainFormClick(object sender, EventArgs e)
        {
            Commands.MainForm mainForm = new Commands.MainForm((string)((Models.FolderNodeLoader)this.documentSource).FilePath, 0);
            ShowControl(mainForm);
        }

        /// <summary>
        /// Resolves the current path only when FileExists confirms it, so ResolveDocument never
        /// receives a missing file from this handler. The empty string goes in both as the second
        /// argument and as the starting value of the ref argument, and the final 2 is passed
        /// unchanged.
        /// </summary>
        private void OnRefreshClick2(object sender, EventArgs e)
        {
            string file = (string)((Models.FolderNodeLoader)this.documentSource).FilePath;
            if (FileExists(file))
            {
                string argument = "";
                SolidWorksDocumentTasks.SolidWorksDocumentHelper.ResolveDocument(file, "", ref argument, 2);
            }
        }

        private void OnOpenDocumentClick(object sender, EventArgs e)
        {
            // BoxBoolean(true) returns an object. Casting null to ModelDoc2 yields null, so the
            // check below covers the case where no document comes back. A non-null object of
            // another type would throw here instead.
            ModelDoc2 activeDoc = (ModelDoc2)BoxBoolean(true);
            if (activeDoc != null)
            {
                InsertFileLink(activeDoc, (string)((Models.FolderNodeLoader)this.documentSource).FilePath);
            }
        }

        /// <summary>
        /// Acts only outside loading and only for a sender that IsChecked reports as checked. A
        /// radio whose check is being cleared, or any state set while isLoading2 is true, therefore
        /// does not trigger a refresh.
        /// </summary>
        private void OnRadioChecked(object sender, EventArgs e)
        {
            if (!this.isLoading2 && IsChecked(sender as RadioButton))
            {
                // The flag follows selectedRadio, not the sender. If some other radio was just
                // checked and selectedRadio now reads unchecked, UsePrimaryRoot becomes false.
                AppState.TreeNodeBuilder.UsePrimaryRoot = IsChecked(this.selectedRadio);
                // The flag is set before this call so the refresh sees the new value. A null
                // sender and null arguments are passed, so OnRefreshClick must not rely on them.
                OnRefreshClick(null, null);
            }
        }

        /// <summary>
        /// Casts to IDisposable and disposes the target. A target that does not implement
        /// IDisposable throws InvalidCastException, and a null target throws
        /// NullReferenceException.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Returns the first panel as object. The panel is a SplitterPanel, which is a Control, so
        /// the Control-based helpers here accept it as a target.
        /// </summary>
        internal static object GetPanel1(object target)
        {
            return ((SplitContainer)target).Panel1;
        }

        /// <summary>
        /// Pauses layout for the control. Each call must be matched by a ResumeLayout, because
        /// suspensions nest and layout stays paused until the count returns to zero.
        /// </summary>
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        /// <summary>
        /// Same as GetPanel1, but for the second panel.
        /// </summary>
        internal static object GetPanel2(object target)
        {
            return ((SplitContainer)target).Panel2;
        }

        /// <summary>
        /// Starts batch initialization. Changes are completed only when EndInit is called on the
        /// same target.
        /// </summary>
        internal static void BeginInitialize(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// Makes the same SuspendLayout call as SuspendControlLayout and follows the same pairing
        /// rule.
        /// </summary>
        internal static void SuspendLayoutFor(object target)
        {
            ((Control)target).SuspendLayout();
        }

        /// <summary>
        /// Anchor and Dock exclude each other on a control; whichever is set last takes effect.
        /// </summary>
        internal static void SetAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        internal static void SetLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        internal static void SetName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        /// <summary>
        /// Returns the child collection as object so it can be passed to AddControl as the target.
        /// </summary>
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// Adding a control makes the collection's owner its parent. A control that already belongs
        /// to another parent is moved, not copied.
        /// </summary>
        internal static void AddControl(object target, object value)
        {
            ((Control.ControlCollection)target).Add((Control)value);
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        internal static void SetSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        /// <summary>
        /// The distance is measured in pixels from the left or top edge, depending on the
        /// orientation. It must leave room for both panels' minimum sizes.
        /// </summary>
        internal static void SetSplitterDistance(object target, int value)
        {
            ((SplitContainer)target).SplitterDistance = value;
        }

        /// <summary>
        /// Among sibling controls, those with a lower TabIndex receive focus first when the user
        /// presses Tab.
        /// </summary>
        internal static void SetTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        internal static void SetTreeBorderStyle(object target, BorderStyle value)
        {
            ((TreeView)target).BorderStyle = value;
        }

        internal static void SetContextMenuStrip(object target, object value)
        {
            ((Control)target).ContextMenuStrip = (ContextMenuStrip)value;
        }

        internal static void SetDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        internal static void SetItemHeight(object target, int value)
        {
            ((TreeView)target).ItemHeight = value;
        }

        /// <summary>
        /// Each += adds another subscription, so calling this twice with the same handler makes it
        /// run twice per event. The same applies to the other Add helpers in this class.
        /// </summary>
        internal static void AddAfterLabelEdit(object target, object handler)
        {
            ((TreeView)target).AfterLabelEdit += (NodeLabelEditEventHandler)handler;
        }

        internal static void AddAfterExpand(object target, object handler)
        {
            ((TreeView)target).AfterExpand += (TreeViewEventHandler)handler;
        }

        internal static void AddAfterSelect(object target, object handler)
        {
            ((TreeView)target).AfterSelect += (TreeViewEventHandler)handler;
        }

        internal static void AddMouseDown(object target, object handler)
        {
            ((Control)target).MouseDown += (MouseEventHandler)handler;
        }

        internal static object GetItems(object target)
        {
            return ((ToolStrip)target).Items;
        }

        /// <summary>
        /// Items are appended in array order, and the object passed in must be a ToolStripItem[] or
        /// the cast throws.
        /// </summary>
        internal static void AddItemRange(object target, object items)
        {
            ((ToolStripItemCollection)target).AddRange((ToolStripItem[])items);
        }

        /// <summary>
        /// Returns the submenu collection as object, which can serve as the target of AddItemRange.
        /// </summary>
        internal static object GetDropDownItems(object target)
        {
            return ((ToolStripDropDownItem)target).DropDownItems;
        }

        /// <summary>
        /// Returns the ToolbarImage01 resource as object. SetImage casts whatever it receives to
        /// Image, so the value must be one.
        /// </summary>
        internal static object GetToolbarImage01()
        {
            return swtoolbar.Properties.Resources.ToolbarImage01();
        }

        internal static void SetImage(object target, object value)
        {
            ((ToolStripItem)target).Image = (Image)value;
        }

        internal static void SetItemName(object target, object value)
        {
            ((ToolStripItem)target).Name = (string)value;
        }

        internal static void SetItemSize(object target, Size value)
        {
            ((ToolStripItem)target).Size = value;
        }

        internal static void SetItemText(object target, object value)
        {
            ((ToolStripItem)target).Text = (string)value;
        }

        /// <summary>
        /// Each numbered getter up to GetToolbarImage14 follows the same pattern as
        /// GetToolbarImage01.
        /// </summary>
        internal static object GetToolbarImage02()
        {
            return swtoolbar.Properties.Resources.ToolbarImage02();
        }

        internal static void AddItemClick(object target, object handler)
        {
            ((ToolStripItem)target).Click += (EventHandler)handler;
        }

        internal static object GetToolbarImage03()
        {
            return swtoolbar.Properties.Resources.ToolbarImage03();
        }

        internal static object GetToolbarImage04()
        {
            return swtoolbar.Properties.Resources.ToolbarImage04();
        }

        internal static object GetToolbarImage05()
        {
            return swtoolbar.Properties.Resources.ToolbarImage05();
        }

        internal static object GetToolbarImage06()
        {
            return swtoolbar.Properties.Resources.ToolbarImage06();
        }

        internal static object GetToolbarImage07()
        {
            return swtoolbar.Properties.Resources.ToolbarImage07();
        }

        internal static object GetToolbarImage08()
        {
            return swtoolbar.Properties.Resources.ToolbarImage08();
        }

        internal static object GetToolbarImage09()
        {
            return swtoolbar.Properties.Resources.ToolbarImage09();
        }

        internal static object GetToolbarImage10()
        {
            return swtoolbar.Properties.Resources.ToolbarImage10();
        }

        internal static object GetToolbarImage11()
        {
            return swtoolbar.Properties.Resources.ToolbarImage11();
        }

        internal static object GetToolbarImage12()
        {
            return swtoolbar.Properties.Resources.ToolbarImage12();
        }

        internal static object GetToolbarImage13()
        {
            return swtoolbar.Properties.Resources.ToolbarImage13();
        }

        internal static object GetToolbarImage14()
        {
            return swtoolbar.Properties.Resources.ToolbarImage14();
        }

        internal static void AddDoubleClick(object target, object handler)
        {
            ((Control)target).DoubleClick += (EventHandler)handler;
        }

        /// <summary>
        /// With AutoScroll on, scroll bars appear when child controls extend past the client area.
        /// </summary>
        internal static void SetAutoScroll(object target, bool value)
        {
            ((ScrollableControl)target).AutoScroll = value;
        }

        internal static void SetPanelBorderStyle(object target, BorderStyle value)
        {
            ((Panel)target).BorderStyle = value;
        }

        internal static void AddClick(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        internal static void SetAllowUserToResizeColumns(object target, bool value)
        {
            ((DataGridView)target).AllowUserToResizeColumns = value;
        }

        /// <summary>
        /// This and the other cell-style setters change a DataGridViewCellStyle object. The changes
        /// affect a grid once that style is assigned through a grid setter such as
        /// SetDefaultCellStyle.
        /// </summary>
        internal static void SetCellStyleBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).BackColor = value;
        }

        /// <summary>
        /// The alternating style applies to odd-index rows (1, 3, 5 and so on) and overrides
        /// RowsDefaultCellStyle, which in turn overrides DefaultCellStyle.
        /// </summary>
        internal static void SetAlternatingRowsCellStyle(object target, object value)
        {
            ((DataGridView)target).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetBackgroundColor(object target, Color value)
        {
            ((DataGridView)target).BackgroundColor = value;
        }

        internal static void SetGridBorderStyle(object target, BorderStyle value)
        {
            ((DataGridView)target).BorderStyle = value;
        }

        internal static void SetCellAlignment(object target, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)target).Alignment = value;
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetCellFont(object target, object value)
        {
            ((DataGridViewCellStyle)target).Font = (Font)value;
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetCellForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).ForeColor = value;
        }

        /// <summary>
        /// Padding shrinks the area inside the cell bounds in which content is drawn.
        /// </summary>
        internal static void SetCellPadding(object target, Padding value)
        {
            ((DataGridViewCellStyle)target).Padding = value;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetSelectionBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionBackColor = value;
        }

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetSelectionForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionForeColor = value;
        }

        /// <summary>
        /// True wraps text onto several lines, False keeps it on one line, and NotSet takes the
        /// value from the inherited style.
        /// </summary>
        internal static void SetWrapMode(object target, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)target).WrapMode = value;
        }

        internal static void SetColumnHeadersCellStyle(object target, object value)
        {
            ((DataGridView)target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// In AutoSize mode the grid computes the header height itself, so this value matters only
        /// under the other size modes.
        /// </summary>
        internal static void SetColumnHeadersHeight(object target, int value)
        {
            ((DataGridView)target).ColumnHeadersHeight = value;
        }

        internal static void SetColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)target).ColumnHeadersHeightSizeMode = value;
        }

        internal static object GetColumns(object target)
        {
            return ((DataGridView)target).Columns;
        }

        /// <summary>
        /// Columns are appended in array order, which sets their initial display order.
        /// </summary>
        internal static void AddColumnRange(object target, object columns)
        {
            ((DataGridViewColumnCollection)target).AddRange((DataGridViewColumn[])columns);
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetCursor(object target, object value)
        {
            ((Control)target).Cursor = (Cursor)value;
        }

        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// Builds an opaque color with alpha 255. Each component must be between 0 and 255, or
        /// Color.FromArgb throws ArgumentException; for example, (240, 240, 240) gives a light
        /// gray.
        /// </summary>
        internal static Color CreateColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetGridColor(object target, Color value)
        {
            ((DataGridView)target).GridColor = value;
        }

        internal static void SetMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }

        /// <summary>
        /// When the value is false, at most one cell, row or column can be selected at a time.
        /// </summary>
        internal static void SetMultiSelect(object target, bool value)
        {
            ((DataGridView)target).MultiSelect = value;
        }

        internal static void SetRowHeadersBorderStyle(object target, DataGridViewHeaderBorderStyle value)
        {
            ((DataGridView)target).RowHeadersBorderStyle = value;
        }

        internal static void SetRowHeadersVisible(object target, bool value)
        {
            ((DataGridView)target).RowHeadersVisible = value;
        }

        internal static void SetRowHeadersWidth(object target, int value)
        {
            ((DataGridView)target).RowHeadersWidth = value;
        }

        internal static Color GetAliceBlueColor()
        {
            return Color.AliceBlue;
        }

        /// <summary>
        /// Sets the style for every row, but AlternatingRowsDefaultCellStyle still takes precedence
        /// on odd-index rows.
        /// </summary>
        internal static void SetRowsDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).RowsDefaultCellStyle = (DataGridViewCellStyle)value;
        }
    }
}
