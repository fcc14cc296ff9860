/*
 * The form keeps the checked items of the menuSource drop-down in step with a comma-separated text
 * held in pathTextBox. RefreshMenuState restores those checks and the toolbar control states, and
 * SaveTagsOnClose writes both back under the same key. While checks are being restored,
 * isRefreshing makes OnTagSelectionChanged return early. Three selection handlers set
 * exportScaleMode to 1, 2 or 3 and choose whether menuSource or tagToolbar is enabled. The items
 * checked under tagToolbar are gathered into exportOptions, and the folder dialog stores its
 * chosen path in selectedFolder before opening it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ClientUi
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        #region Fields
        
        /// <summary>
        /// True only while RefreshMenuState is setting the menu checks, so OnTagSelectionChanged
        /// ignores the events those assignments raise.
        /// </summary>
        private bool isRefreshing;
        
        private object windowTitle = LoadString(2938);
        
        /// <summary>
        /// Set to 1 by SelectAllTags, 2 by ClearAllTags and 3 by InvertTagSelection; it starts at
        /// 1, the same value SelectAllTags sets.
        /// </summary>
        private int exportScaleMode = 1;
        
        /// <summary>
        /// Starts true, and OnCancelItemClick sets it back to true.
        /// </summary>
        private bool cancelRequested = true;
        
        private bool isDirty;
        
        private bool allSheetsOnly;
        
        /// <summary>
        /// Rebuilt by CollectCheckedTags from the items checked under tagToolbar each time one of
        /// them is toggled.
        /// </summary>
        private object exportOptions;
        
        private object documentService;
        
        private System.Data.DataTable dataTable;
        
        private System.Collections.Generic.List<string> tagList;
        
        private System.Collections.Generic.List<string> pendingPaths;
        
        private object outputFolder = string.Empty;
        
        /// <summary>
        /// Holds the path chosen in BrowseFolderClick, or is reset to an empty string when that
        /// dialog is not confirmed with OK.
        /// </summary>
        private object selectedFolder = "";
        
        private object dialogTitle = LoadString(102046);
        
        private int bufferSize = 65;
        
        private bool isEnabled = true;
        
        private bool hasChanges;
        
        private object baseName = "Li40LiDitLnQp7jFsOm51LbArNe0vbndrtDTyrXPq/PGzKLKxMvQq+fQsbnXx7CtsOK/9858wezT773Lzq2t0b7vwK6897XCzPLBo7rTu8yjo9C7/tPNrb6q06zT7dHvseC1vdW84/I=";
        
        private bool isEnabled2 = true;
        
        private bool continueOnError = true;
        
        private bool canSave;
        
        private bool hideTangentEdges;
        
        private bool isLoaded;
        
        private object emptyValue = string.Empty;
        
        private bool closeAfterExport;
        
        private System.Collections.Generic.List<string> fileNames;
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Button statusLabel;
        
        private System.Windows.Forms.ListBox outputSheet;
        
        private System.ComponentModel.BackgroundWorker pendingOperation;
        
        private System.Windows.Forms.ProgressBar progressBar;
        
        private System.Windows.Forms.MenuStrip listHeader;
        
        private System.Windows.Forms.ToolStripMenuItem filterMenu;
        
        private System.Windows.Forms.ToolStripMenuItem recentFolder;
        
        private System.Windows.Forms.ToolStripMenuItem recentTag;
        
        private System.Windows.Forms.Panel undoState;
        
        private System.Windows.Forms.RadioButton addTagButton;
        
        private System.Windows.Forms.RadioButton flagSource;
        
        private System.Windows.Forms.Label moveUpButton;
        
        private System.Windows.Forms.Label moveDownButton;
        
        private System.Windows.Forms.Panel renameBox;
        
        private System.Windows.Forms.RadioButton loadButton;
        
        private System.Windows.Forms.RadioButton saveButton;
        
        private System.Windows.Forms.ToolStripMenuItem menuSource;
        
        private System.Windows.Forms.ToolStripMenuItem countLabel;
        
        private object extraControl;
        
        private System.Windows.Forms.ToolStripMenuItem colorPicker;
        
        private System.Windows.Forms.ToolStripMenuItem colorSwatch;
        
        private System.Windows.Forms.ToolStripMenuItem groupBox;
        
        private System.Windows.Forms.ToolStripMenuItem groupNameBox;
        
        private System.Windows.Forms.ToolStripMenuItem groupList;
        
        private System.Windows.Forms.ToolStripMenuItem tooltipHelper;
        
        internal System.Windows.Forms.Panel statusStrip;
        
        private System.Windows.Forms.ToolStripMenuItem dialogSource;
        
        private System.Windows.Forms.ToolStripMenuItem contextMenu;
        
        private System.Windows.Forms.ToolStripMenuItem pendingTags;
        
        private System.Windows.Forms.ToolStripMenuItem previousTags;
        
        private System.Windows.Forms.ToolStripMenuItem selectAllItem;
        
        private System.Windows.Forms.ToolStripSeparator clearAllItem;
        
        private System.Windows.Forms.ToolStripMenuItem tagToolbar;
        
        private System.Windows.Forms.ToolStripMenuItem invertItem;
        
        private System.Windows.Forms.ToolStripMenuItem sortItem;
        
        private System.Windows.Forms.ToolStripMenuItem filterItem;
        
        private System.Windows.Forms.ToolStripMenuItem importItem;
        
        private System.Windows.Forms.ToolStripMenuItem exportItem;
        
        private System.Windows.Forms.ToolStripMenuItem browseItem;
        
        private System.Windows.Forms.ToolStripMenuItem recentItem;
        
        private System.Windows.Forms.ToolStripMenuItem helpItem;
        
        private System.Windows.Forms.ToolStripMenuItem aboutItem;
        
        private System.Windows.Forms.ToolStripMenuItem exitItem;
        
        private object optionsItem;
        
        private System.Windows.Forms.ToolStripMenuItem searchBox;
        
        private System.Windows.Forms.ToolStripMenuItem searchButton;
        
        private System.Windows.Forms.ToolStripSeparator resultList;
        
        private System.Windows.Forms.ToolStripMenuItem checkAllFlag;
        
        private System.Windows.Forms.ToolStripMenuItem cancelMenuItem;
        
        /// <summary>
        /// Reads optionCheckBox on every access, so the toolbar array always carries whatever
        /// control that field holds at that moment.
        /// </summary>
        private Control actionButton { get { return optionCheckBox; } }
        
        private System.Windows.Forms.ComboBox browseButton;
        
        private System.Windows.Forms.CheckBox selectAllButton;
        
        private System.Windows.Forms.Label previewLabel;
        
        private System.Windows.Forms.Label pathTextBox;
        
        private System.Windows.Forms.Label filterBox;
        
        private System.Windows.Forms.CheckBox lineSource;
        
        private System.Windows.Forms.LinkLabel folderStatus;
        
        private System.Windows.Forms.TextBox dropHint;
        
        private System.Windows.Forms.ToolStripMenuItem dropZone;
        
        private System.Windows.Forms.ToolStripMenuItem dropCount;
        
        private System.Windows.Forms.ToolStripSeparator thumbnailBox;
        
        private System.Windows.Forms.ToolStripMenuItem zoomBar;
        
        private System.Windows.Forms.ToolStripSeparator zoomLabel;
        
        private System.Windows.Forms.ToolStripMenuItem undoButton;
        
        private System.Windows.Forms.ToolStripMenuItem redoButton;
        
        private System.Windows.Forms.ToolStripMenuItem cancelButton;
        
        private System.Windows.Forms.CheckBox cancelToken;
        
        private System.Windows.Forms.TextBox closeButton;
        
        private System.Windows.Forms.CheckBox enabledSource;
        
        private System.Windows.Forms.GroupBox helpLabel;
        
        private System.Windows.Forms.ToolStripSeparator versionLabel;
        
        private System.Windows.Forms.ToolStripMenuItem hintPanel;
        
        private System.Windows.Forms.ToolStripMenuItem sideBar;
        
        private System.Windows.Forms.ToolTip footerPanel;
        
        #endregion
        
        #region Constructors
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            InitializeComponent();
        }
        
        #endregion
        
        #region Methods
        
        /// <summary>
        /// Restores saved control states, then re-checks each tagged menuSource item whose Tag text
        /// appears in pathTextBox, which is the text SaveTagsOnClose wrote.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshMenuState(object sender, EventArgs e)
        {
            // Must be set before any Checked assignment below, because those assignments can raise
            // selection events that would otherwise reach ActivateItem.
            isRefreshing = true;
            // Uses the same LoadString(102058) key that SaveTagsOnClose saves under, so
            // pathTextBox already holds the saved tag text when it is split below.
            LoadControlStates(GetToolbarControls(), LoadString(102058));
            // Any exception here is discarded, so a failure leaves the remaining items as they
            // were and execution still reaches the reset of isRefreshing.
            try
            {
                List<string> list = new List<string>();
                List<string> values = list;
                string text = pathTextBox.Text;
                // Splits on both the ASCII comma and the full-width comma, so "A,B，C" gives A, B
                // and C. Pieces are not trimmed, so " B" would not match a tag of "B".
                char[] separator = new char[] { ',', '，' };
                values.AddRange(text.Split(separator));
                foreach (ToolStripMenuItem currentMenu in menuSource.DropDownItems)
                {
                    // Items with no Tag cannot be matched, and they keep their current check
                    // state.
                    if (currentMenu.Tag == null)
                    {
                        continue;
                    }
                    // An exact string match decides the check, so an empty piece, such as one left
                    // by a trailing separator, matches only a Tag whose text is empty.
                    currentMenu.Checked = list.Contains(currentMenu.Tag.ToString());
                }
            }
            catch
            {
            }
            // This sits after the try block, so the flag is cleared even when the restore throws.
            isRefreshing = false;
            AddEntry(GetEntries(outputSheet), LoadString(102074));
            ApplyState(GetStateTarget(this), true);
        }
        
        /// <summary>
        /// Joins the Tag of every checked, tagged menuSource item into pathTextBox, then saves the
        /// toolbar control states, which include pathTextBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveTagsOnClose(object sender, FormClosingEventArgs e)
        {
            try
            {
                string text = string.Empty;
                foreach (ToolStripMenuItem toolStripMenuItem in menuSource.DropDownItems)
                {
                    if (!toolStripMenuItem.Checked)
                    {
                        continue;
                    }
                    if (toolStripMenuItem.Tag == null)
                    {
                        continue;
                    }
                    // The LoadString(22352) text follows every tag, including the last one. With
                    // tags A and C checked, the result is A, separator, C, separator.
                    text = string.Concat(text, toolStripMenuItem.Tag.ToString(), LoadString(22352));
                }
                // pathTextBox is one of the GetToolbarControls entries, so this text is persisted
                // by the SaveControlStates call below and read back by RefreshMenuState.
                pathTextBox.Text = text;
            }
            catch (Exception ex)
            {
                // The error is reported but not rethrown, so closing continues and the states are
                // still saved.
                ReportError(GetErrorText(ex));
            }
            // This runs outside the try block, so control states are saved even when collecting
            // the tags fails.
            SaveControlStates(GetToolbarControls(), LoadString(102058));
        }
        
        /// <summary>
        /// Builds a fresh array of the thirteen controls whose states are loaded and saved. Both
        /// calls use this one list and the same key, so adding or removing a control changes what
        /// is restored as well as what is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control[] GetToolbarControls()
        {
            return new Control[]
            {
                this.addTagButton,
                this.flagSource,
                this.saveButton,
                this.loadButton,
                this.browseButton,
                this.actionButton,
                this.selectAllButton,
                this.pathTextBox,
                this.filterBox,
                this.lineSource,
                this.cancelToken,
                this.enabledSource,
                this.closeButton
            };
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnToolItemClick(object sender, EventArgs e)
        {
            // Passes null to ActivateItem when the sender is not a ToolStripMenuItem.
            this.ActivateItem(sender as ToolStripMenuItem);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowFilterClick(object sender, EventArgs e)
        {
            // Reuses the filter menu handler with filterMenu as the sender and no event arguments,
            // so that handler must not rely on e.
            this.OnFilterMenuClick(this.filterMenu, null);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnKeyDownRemove(object sender, KeyEventArgs e)
        {
            // Only the Delete key triggers removal, and every other key is ignored. OnRemoveClick
            // receives null for both arguments.
            if (e.KeyCode == Keys.Delete)
            {
                this.OnRemoveClick(null, null);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDragEnterFile(object sender, DragEventArgs e)
        {
            // Data without a file-drop list leaves Effect as it arrived, so the drop state is
            // applied only for files.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                return;
            }
            e.Effect = DragDropEffects.All;
            ApplyDropState(this, GetDropState());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseFolderClick(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The dialog opens at the path from GetStartPath and shows the caption text from
            // LoadString(48274).
            SetDialogStart(folderBrowserDialog, GetStartPath());
            SetDialogCaption(folderBrowserDialog, LoadString(48274));
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                // Any result other than OK clears the previous selection and shows a status
                // message, so a cancelled dialog never keeps an older folder.
                selectedFolder = "";
                folderStatus.Text = LoadString(48332);
                return;
            }
            this.selectedFolder = folderBrowserDialog.SelectedPath;
            // The status label shows the chosen path after a prefix text, and OpenFolder then
            // receives the same path.
            folderStatus.Text = string.Concat(LoadString(48318), folderBrowserDialog.SelectedPath);
            OpenFolder(folderBrowserDialog.SelectedPath);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTagSelectionChanged(object sender, EventArgs e)
        {
            // Returns early while RefreshMenuState is setting checks, so restoring the menu does
            // not act like a user selection.
            if (isRefreshing)
            {
                return;
            }
            this.ActivateItem(this.menuSource);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnToolClick(object sender, EventArgs e)
        {
            this.ActivateItem(this.contextMenu);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTagToolbarClick(object sender, EventArgs e)
        {
            this.ActivateItem(this.tagToolbar);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAllTags(object sender, EventArgs e)
        {
            // Each of the three selection handlers unchecks the other two of pendingTags,
            // previousTags and selectAllItem and checks its sender, which is assumed to be a
            // ToolStripMenuItem. Here menuSource is enabled, tagToolbar is disabled and the mode
            // is 1.
            this.selectAllItem.Checked = false;
            this.previousTags.Checked = false;
            (sender as ToolStripMenuItem).Checked = true;
            SetItemState(this.menuSource, true);
            SetItemState(this.tagToolbar, false);
            exportScaleMode = 1;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearAllTags(object sender, EventArgs e)
        {
            // Mode 2 disables both menuSource and tagToolbar.
            this.selectAllItem.Checked = false;
            this.pendingTags.Checked = false;
            (sender as ToolStripMenuItem).Checked = true;
            SetItemState(this.menuSource, false);
            SetItemState(this.tagToolbar, false);
            exportScaleMode = 2;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InvertTagSelection(object sender, EventArgs e)
        {
            // Mode 3 enables only tagToolbar, whose checked items feed exportOptions through
            // CollectCheckedTags.
            this.previousTags.Checked = false;
            this.pendingTags.Checked = false;
            (sender as ToolStripMenuItem).Checked = true;
            SetItemState(this.menuSource, false);
            SetItemState(this.tagToolbar, true);
            exportScaleMode = 3;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTagItemChecked(object sender, EventArgs e)
        {
            // Flips the sender's check state itself, then rebuilds exportOptions so it matches the
            // new set of checked items.
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (!toolStripMenuItem.Checked)
            {
                toolStripMenuItem.Checked = true;
            }
            else
            {
                toolStripMenuItem.Checked = false;
            }
            CollectCheckedTags();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectCheckedTags()
        {
            // A new list is built on each call, so exportOptions reflects only the current checks.
            // With nothing checked, BuildOptions receives an empty list.
            List<string> list = new List<string>();
            foreach (ToolStripMenuItem toolStripMenuItem in this.tagToolbar.DropDownItems)
            {
                if (!toolStripMenuItem.Checked)
                {
                    continue;
                }
                // Each checked item contributes the key returned by GetItemKey, in menu order.
                list.Add(GetItemKey(toolStripMenuItem));
            }
            this.exportOptions = BuildOptions(list);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCancelItemClick(object sender, EventArgs e)
        {
            // checkAllFlag and cancelMenuItem are switched in opposite directions, and
            // cancelRequested is set to true.
            this.checkAllFlag.Checked = true;
            this.cancelMenuItem.Checked = false;
            cancelRequested = true;
        }
        #endregion
    }
    
}
