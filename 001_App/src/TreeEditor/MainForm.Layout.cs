/*
 * Builds the editor's whole window in one pass. It creates every control and menu item, nests them
 * inside a form-filling panel and a split container, sets their geometry, and wires their events
 * to MainForm handler methods defined elsewhere in the partial class. The left pane holds a tree
 * view with its own top strip and right-click menu. The right pane holds a second menu strip, a
 * scrolling panel with a multiline text box, a block of labelled combo boxes, and a row of buttons
 * along the bottom. Names, captions, tooltips, list entries and resource keys all come from
 * LookupString calls keyed by integer ids, and images come from the form's embedded resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TreeEditor
{
  internal partial class MainForm : Form
  {
    /// <summary>
    /// Creates and configures every field the layout uses; until it runs those fields are null, so
    /// any handler or member touching them depends on it having been called first. NoInlining keeps
    /// the method as its own stack frame instead of letting the JIT merge it into a caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponents()
    {
      ComponentResourceManager res;
      // The Container holds non-control components: recentFiles and backupPath are constructed
      // with it, so they belong to this container rather than to any Controls collection.
      this.components = new Container();
      // Every GetObject call below goes through this one manager, which reads resources embedded
      // for the MainForm type. A key that is absent yields null, and the (Image) cast of null
      // succeeds, so that item is left without an image.
      res = new ComponentResourceManager(typeof(MainForm));
      // All objects are created before any is configured, so every cross-reference below (a menu
      // assigned to the tree, a control added to a panel, an ImageList given to the tree) points
      // at an instance that already exists.
      this.ExportTarget = new Panel();
      this.pageSize = new SplitContainer();
      this.treeView = new TreeView();
      this.recentFiles = new ContextMenuStrip(this.components);
      this.modeName = new ToolStripMenuItem();
      this.logFilePath = new ToolStripMenuItem();
      this.refreshInterval = new ToolStripSeparator();
      this.toolbarHeight = new ToolStripMenuItem();
      this.userPreferences = new ToolStripMenuItem();
      this.lastError = new ToolStripMenuItem();
      this.highlightColor = new ToolStripSeparator();
      this.tooltipText = new ToolStripMenuItem();
      this.selectionBrush = new ToolStripMenuItem();
      this.encodingName = new ToolStripMenuItem();
      this.buildNumber = new ToolStripMenuItem();
      this.dirtyFlag = new ToolStripSeparator();
      this.exportFormat = new ToolStripMenuItem();
      this.importCount = new ToolStripMenuItem();
      this.backupPath = new ImageList(this.components);
      this.thumbnailCache = new MenuStrip();
      this.previewPane = new ToolStripMenuItem();
      this.saveMenuItem = new ToolStripMenuItem();
      this.lockToken = new ToolStripMenuItem();
      this.inputBox = new ToolStripTextBox();
      this.lastSearchHit = new ToolStripMenuItem();
      this.versionLabel = new Button();
      this.autosaveTimer = new LinkLabel();
      this.scrollOffset = new Button();
      this.searchTerm = new Button();
      this.retryCount = new MenuStrip();
      this.statusMessage = new ToolStripMenuItem();
      this.clipboardText = new ToolStripMenuItem();
      this.lastModified = new ToolStripMenuItem();
      this.versionTag = new ToolStripMenuItem();
      this.gridVisible = new ToolStripMenuItem();
      this.fileNameBox = new ToolStripComboBox();
      this.dragOrigin = new ToolStripMenuItem();
      this.hoverIndex = new ToolStripMenuItem();
      this.countBox = new Panel();
      this.CurrentFilePath = new TextBox();
      this.titleLabel = new Label();
      this.footerLabel = new ComboBox();
      this.sidebarWidth = new ComboBox();
      this.headerLabel = new ComboBox();
      this.rootLabel = new ComboBox();
      this.columnWidth = new Label();
      this.cachedHeaders = new Label();
      this.autoSaveEnabled = new Label();
      this.captionLabel = new Label();
      this.checkBox = new CheckBox();
      this.currentText = new ComboBox();
      this.pendingEdits = new Label();
      this.focusedPanel = new Label();
      this.defaultPathBox = new TextBox();
      this.trailerText = new CheckBox();
      // Layout is suspended on every container and on the form before any Dock, Anchor, Size or
      // child change. This means the many assignments below do not each trigger a relayout; one
      // pass happens when they are resumed at the end.
      this.ExportTarget.SuspendLayout();
      this.pageSize.Panel1.SuspendLayout();
      this.pageSize.Panel2.SuspendLayout();
      this.pageSize.SuspendLayout();
      this.recentFiles.SuspendLayout();
      this.thumbnailCache.SuspendLayout();
      this.retryCount.SuspendLayout();
      this.countBox.SuspendLayout();
      this.SuspendLayout();

      // ExportTarget fills the form's 829x465 client area, and pageSize in turn fills
      // ExportTarget, so all three share that size at design time.
      this.ExportTarget.Controls.Add(this.pageSize);
      this.ExportTarget.Dock = DockStyle.Fill;
      this.ExportTarget.Location = new Point(0, 0);
      this.ExportTarget.Margin = new Padding(2);
      this.ExportTarget.Name = LookupString(418);
      this.ExportTarget.Size = new Size(829, 465);
      this.ExportTarget.TabIndex = 2;

      this.pageSize.Dock = DockStyle.Fill;
      this.pageSize.Location = new Point(0, 0);
      this.pageSize.Margin = new Padding(2);
      this.pageSize.Name = LookupString(76122);
      // Panel1 receives the tree first and the strip second. A MenuStrip docks to the top by
      // default, and docking is applied starting from the last control in the collection, so the
      // strip claims the top 29 pixels before the Fill-docked tree takes the rest: 465 − 29 = 436,
      // matching the tree's declared height and its Y of 29.
      this.pageSize.Panel1.Controls.Add(this.treeView);
      this.pageSize.Panel1.Controls.Add(this.thumbnailCache);
      this.pageSize.Panel2.Controls.Add(this.autosaveTimer);
      this.pageSize.Panel2.Controls.Add(this.scrollOffset);
      this.pageSize.Panel2.Controls.Add(this.searchTerm);
      this.pageSize.Panel2.Controls.Add(this.retryCount);
      // Controls added earlier sit higher in z-order. countBox, added before the combo boxes,
      // labels, checkBox, defaultPathBox and versionLabel, covers x 1–430, y 29–428, where all of
      // those sit, so it is drawn over them; only the bottom row at y 434–438 lies outside it.
      this.pageSize.Panel2.Controls.Add(this.countBox);
      this.pageSize.Panel2.Controls.Add(this.footerLabel);
      this.pageSize.Panel2.Controls.Add(this.sidebarWidth);
      this.pageSize.Panel2.Controls.Add(this.headerLabel);
      this.pageSize.Panel2.Controls.Add(this.rootLabel);
      this.pageSize.Panel2.Controls.Add(this.columnWidth);
      this.pageSize.Panel2.Controls.Add(this.cachedHeaders);
      this.pageSize.Panel2.Controls.Add(this.autoSaveEnabled);
      this.pageSize.Panel2.Controls.Add(this.captionLabel);
      this.pageSize.Panel2.Controls.Add(this.checkBox);
      this.pageSize.Panel2.Controls.Add(this.currentText);
      this.pageSize.Panel2.Controls.Add(this.pendingEdits);
      this.pageSize.Panel2.Controls.Add(this.focusedPanel);
      this.pageSize.Panel2.Controls.Add(this.defaultPathBox);
      this.pageSize.Panel2.Controls.Add(this.trailerText);
      this.pageSize.Panel2.Controls.Add(this.versionLabel);
      this.pageSize.Size = new Size(829, 465);
      // With a form width of 829, a SplitterDistance of 394 and a 3-pixel splitter, Panel1 is 394
      // wide and Panel2 is 829 − 394 − 3 = 432 wide, the width given to retryCount below. Changing
      // these numbers changes how the right-pane controls fit.
      this.pageSize.SplitterDistance = 394;
      this.pageSize.SplitterWidth = 3;
      this.pageSize.TabIndex = 3;

      this.treeView.BorderStyle = BorderStyle.FixedSingle;
      // Right-clicking the tree shows recentFiles. Node icons come from backupPath, so that
      // ImageList must hold the indices used here.
      this.treeView.ContextMenuStrip = this.recentFiles;
      this.treeView.Dock = DockStyle.Fill;
      // Both the normal and the selected image use slot 1 of backupPath, so a node shows the same
      // icon whether selected or not unless it sets its own index; slot 1 must exist in the list.
      this.treeView.ImageIndex = 1;
      this.treeView.ImageList = this.backupPath;
      this.treeView.ItemHeight = 20;
      this.treeView.Location = new Point(0, 29);
      this.treeView.Margin = new Padding(3, 3, 3, 15);
      this.treeView.Name = LookupString(25050);
      this.treeView.SelectedImageIndex = 1;
      this.treeView.Size = new Size(394, 436);
      this.treeView.TabIndex = 2;
      this.treeView.MouseClick += new MouseEventHandler(this.HandleNodeMouseClick);
      this.treeView.AfterLabelEdit += new NodeLabelEditEventHandler(this.OnNodeLabelEdited);
      // For one press, MouseDown is raised before MouseClick, so whatever SelectNodeAtMouse sets
      // is already in place when HandleNodeMouseClick runs.
      this.treeView.MouseDown += new MouseEventHandler(this.SelectNodeAtMouse);
      this.treeView.KeyDown += new KeyEventHandler(this.OnTreeKeyDown);

      // The 14 entries form four groups split by the separators refreshInterval, highlightColor
      // and dirtyFlag: two items, then three, then four, then two (2+1+3+1+4+1+2 = 14). The array
      // size must equal the number of initializers or the code will not compile.
      this.recentFiles.Items.AddRange(new ToolStripItem[14]
      {
        this.modeName,
        this.logFilePath,
        this.refreshInterval,
        this.toolbarHeight,
        this.userPreferences,
        this.lastError,
        this.highlightColor,
        this.tooltipText,
        this.selectionBrush,
        this.encodingName,
        this.buildNumber,
        this.dirtyFlag,
        this.exportFormat,
        this.importCount
      });
      this.recentFiles.Name = LookupString(117660);
      this.recentFiles.Size = new Size(169, 264);

      this.modeName.Image = (Image) res.GetObject(LookupString(117694));
      this.modeName.Name = LookupString(117732);
      this.modeName.Size = new Size(168, 22);
      this.modeName.Text = LookupString(117758);
      this.modeName.ToolTipText = LookupString(117770);
      // Each item here pairs an image, name and caption, usually with a tooltip, with a single
      // Click handler; toolbarHeight, userPreferences, exportFormat and importCount set no
      // tooltip.
      this.modeName.Click += new EventHandler(this.SaveSelectedNode);

      this.logFilePath.Image = (Image) res.GetObject(LookupString(117794));
      this.logFilePath.Name = LookupString(117846);
      this.logFilePath.Size = new Size(168, 22);
      this.logFilePath.Text = LookupString(117886);
      this.logFilePath.ToolTipText = LookupString(117908);
      this.logFilePath.Click += new EventHandler(this.ClearChildNodes);

      this.refreshInterval.Name = LookupString(117948);
      // Separators get only a name and a 165x6 size and carry no handler, against 168x22 for the
      // clickable items.
      this.refreshInterval.Size = new Size(165, 6);

      this.toolbarHeight.Image = (Image) res.GetObject(LookupString(117968));
      this.toolbarHeight.Name = LookupString(118004);
      this.toolbarHeight.Size = new Size(168, 22);
      this.toolbarHeight.Text = LookupString(118028);
      this.toolbarHeight.Click += new EventHandler(this.ToggleLabelEdit);

      this.userPreferences.Image = (Image) res.GetObject(LookupString(118040));
      this.userPreferences.Name = LookupString(118074);
      this.userPreferences.Size = new Size(168, 22);
      this.userPreferences.Text = LookupString(118096);
      this.userPreferences.Click += new EventHandler(this.AddNewNode);

      this.lastError.Image = (Image) res.GetObject(LookupString(118108));
      this.lastError.Name = LookupString(118148);
      this.lastError.Size = new Size(168, 22);
      this.lastError.Text = LookupString(118176);
      this.lastError.ToolTipText = LookupString(118188);
      this.lastError.Click += new EventHandler(this.DeleteSelectedNode);

      this.highlightColor.Name = LookupString(12016);
      this.highlightColor.Size = new Size(165, 6);

      this.tooltipText.Image = (Image) res.GetObject(LookupString(118226));
      this.tooltipText.Name = LookupString(118258);
      this.tooltipText.Size = new Size(168, 22);
      this.tooltipText.Text = LookupString(118278);
      this.tooltipText.ToolTipText = LookupString(118290);
      this.tooltipText.Click += new EventHandler(this.MoveNodeUp);

      this.selectionBrush.Image = (Image) res.GetObject(LookupString(118320));
      this.selectionBrush.Name = LookupString(118356);
      this.selectionBrush.Size = new Size(168, 22);
      this.selectionBrush.Text = LookupString(118380);
      this.selectionBrush.ToolTipText = LookupString(118392);
      this.selectionBrush.Click += new EventHandler(this.MoveNodeDown);

      this.encodingName.Image = (Image) res.GetObject(LookupString(118426));
      this.encodingName.Name = LookupString(118472);
      this.encodingName.Size = new Size(168, 22);
      this.encodingName.Text = LookupString(118506);
      this.encodingName.ToolTipText = LookupString(118518);
      this.encodingName.Click += new EventHandler(this.PromoteNode);

      this.buildNumber.Image = (Image) res.GetObject(LookupString(118552));
      this.buildNumber.Name = LookupString(118598);
      this.buildNumber.Size = new Size(168, 22);
      this.buildNumber.Text = LookupString(118632);
      this.buildNumber.ToolTipText = LookupString(118644);
      this.buildNumber.Click += new EventHandler(this.OutdentNode);

      this.dirtyFlag.Name = LookupString(118680);
      this.dirtyFlag.Size = new Size(165, 6);

      this.exportFormat.Image = (Image) res.GetObject(LookupString(118700));
      this.exportFormat.Name = LookupString(118736);
      this.exportFormat.Size = new Size(168, 22);
      this.exportFormat.Text = LookupString(77444);
      this.exportFormat.Click += new EventHandler(this.ExpandAllNodes);

      this.importCount.Image = (Image) res.GetObject(LookupString(118760));
      this.importCount.Name = LookupString(118798);
      this.importCount.Size = new Size(168, 22);
      this.importCount.Text = LookupString(77504);
      this.importCount.Click += new EventHandler(this.CollapseAllNodes);

      this.backupPath.ImageStream = (ImageListStreamer) res.GetObject(LookupString(26252));
      // The stream's two images are not shipped: blank placeholders take their slots.
      if (this.backupPath.Images.Count == 0)
        this.backupPath.Images.AddRange(new Image[] { swtoolbar.Properties.Resources.Placeholder(), swtoolbar.Properties.Resources.Placeholder() });
      this.backupPath.TransparentColor = Color.Transparent;
      // SetKeyName needs slots 0 and 1 to exist. When the stream supplies no images, the two
      // placeholders added just above fill those slots. Keys are set after the images are in place
      // so that they attach to those entries.
      this.backupPath.Images.SetKeyName(0, LookupString(118824));
      this.backupPath.Images.SetKeyName(1, LookupString(118870));

      this.thumbnailCache.BackColor = Color.FromArgb(240, 249, 255);
      // lockToken and inputBox are right-aligned, so they move to the strip's right edge;
      // lastSearchHit, though listed last, stays on the left after saveMenuItem.
      this.thumbnailCache.Items.AddRange(new ToolStripItem[5]
      {
        this.previewPane,
        this.saveMenuItem,
        this.lockToken,
        this.inputBox,
        this.lastSearchHit
      });
      this.thumbnailCache.Location = new Point(0, 0);
      this.thumbnailCache.Name = LookupString(75660);
      this.thumbnailCache.Padding = new Padding(6, 3, 0, 3);
      this.thumbnailCache.Size = new Size(394, 29);
      this.thumbnailCache.TabIndex = 3;
      // Name and Text both use id 75660, so the strip's text equals its name string; retryCount
      // below does the same with id 4334.
      this.thumbnailCache.Text = LookupString(75660);

      this.previewPane.Image = (Image) res.GetObject(LookupString(118888));
      this.previewPane.Name = LookupString(118922);
      this.previewPane.Padding = new Padding(2, 0, 2, 0);
      this.previewPane.Size = new Size(56, 23);
      this.previewPane.Text = LookupString(118944);
      this.previewPane.ToolTipText = LookupString(75748);
      this.previewPane.Click += new EventHandler(this.HandleOpenClick);

      this.saveMenuItem.Image = (Image) res.GetObject(LookupString(118952));
      this.saveMenuItem.Name = LookupString(118988);
      this.saveMenuItem.Padding = new Padding(2, 0, 2, 0);
      this.saveMenuItem.Size = new Size(56, 23);
      this.saveMenuItem.Text = LookupString(100330);
      this.saveMenuItem.ToolTipText = LookupString(119012);
      this.saveMenuItem.Click += new EventHandler(this.HandleSaveClick);

      this.lockToken.Alignment = ToolStripItemAlignment.Right;
      // With DisplayStyle set to Image, only the image is drawn on lockToken; the Text assigned
      // below is not painted on the strip.
      this.lockToken.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.lockToken.Image = (Image) res.GetObject(LookupString(75796));
      this.lockToken.Name = LookupString(75832);
      this.lockToken.Padding = new Padding(0, 0, 4, 0);
      this.lockToken.Size = new Size(24, 23);
      this.lockToken.Text = LookupString(75856);
      this.lockToken.Click += new EventHandler(this.button9_Click);

      this.inputBox.Alignment = ToolStripItemAlignment.Right;
      this.inputBox.BorderStyle = BorderStyle.FixedSingle;
      this.inputBox.Name = LookupString(75770);
      this.inputBox.Padding = new Padding(0, 1, 0, 1);
      this.inputBox.Size = new Size(100, 23);
      // inputBox has no Text and only this KeyDown handler wired, so its keystrokes reach the form
      // only through textBox1_KeyDown.
      this.inputBox.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);

      this.lastSearchHit.Image = (Image) res.GetObject(LookupString(119030));
      this.lastSearchHit.Name = LookupString(119064);
      this.lastSearchHit.Size = new Size(60, 23);
      this.lastSearchHit.Text = LookupString(119086);
      this.lastSearchHit.Click += new EventHandler(this.ShowResultMessage);

      // versionLabel sits at x 282, just right of currentText's field (119 + 157 = 276), and at
      // nearly the same height (311 against 313).
      this.versionLabel.Location = new Point(282, 311);
      this.versionLabel.Name = LookupString(119094);
      this.versionLabel.Size = new Size(29, 23);
      this.versionLabel.TabIndex = 98;
      this.versionLabel.Text = LookupString(107394);
      this.versionLabel.UseVisualStyleBackColor = true;
      this.versionLabel.Click += new EventHandler(this.ChooseFontClicked);

      // Bottom-anchored controls keep their distance from Panel2's bottom edge as the form is
      // resized: autosaveTimer ends at 438 + 14 = 452, and scrollOffset and searchTerm end at 434
      // + 23 = 457, 8 pixels above the 465 bottom.
      this.autosaveTimer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.autosaveTimer.AutoSize = true;
      // The font family comes from LookupString(490) at 10 points; the trailing (byte)134 is
      // passed as the GDI character-set argument. CurrentFilePath uses the same family at 13
      // points.
      this.autosaveTimer.Font = new Font(LookupString(490), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.autosaveTimer.ForeColor = SystemColors.HotTrack;
      this.autosaveTimer.ImageAlign = ContentAlignment.MiddleLeft;
      this.autosaveTimer.Location = new Point(100, 438);
      this.autosaveTimer.Name = LookupString(27584);
      this.autosaveTimer.Size = new Size(84, 14);
      this.autosaveTimer.TabIndex = 96;
      this.autosaveTimer.TabStop = true;
      this.autosaveTimer.Text = LookupString(119118);
      this.autosaveTimer.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HandleLinkClicked);

      this.scrollOffset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      // A flat style with UseVisualStyleBackColor false is what lets this custom BackColor show;
      // with visual-style back colour on, the button would paint the theme colour instead.
      // searchTerm uses the same pairing.
      this.scrollOffset.BackColor = Color.FromArgb(180, 250, 180);
      this.scrollOffset.FlatStyle = FlatStyle.Flat;
      this.scrollOffset.Image = (Image) res.GetObject(LookupString(119136));
      this.scrollOffset.ImageAlign = ContentAlignment.MiddleLeft;
      this.scrollOffset.Location = new Point(6, 434);
      this.scrollOffset.Name = LookupString(119166);
      this.scrollOffset.Size = new Size(75, 23);
      this.scrollOffset.TabIndex = 34;
      this.scrollOffset.Text = LookupString(119184);
      this.scrollOffset.UseVisualStyleBackColor = false;
      this.scrollOffset.Click += new EventHandler(this.OnAddNoteClick);

      this.searchTerm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.searchTerm.BackColor = Color.FromArgb(180, 250, 180);
      this.searchTerm.FlatStyle = FlatStyle.Flat;
      this.searchTerm.Image = (Image) res.GetObject(LookupString(7734));
      this.searchTerm.ImageAlign = ContentAlignment.MiddleLeft;
      // Because it is anchored to the right at x 348, searchTerm's right edge (348 + 75 = 423)
      // keeps its 9-pixel gap to Panel2's 432-pixel width as the panel widens.
      this.searchTerm.Location = new Point(348, 434);
      this.searchTerm.Name = LookupString(7760);
      this.searchTerm.Size = new Size(75, 23);
      this.searchTerm.TabIndex = 3;
      this.searchTerm.Text = LookupString(119192);
      this.searchTerm.UseVisualStyleBackColor = false;
      this.searchTerm.Click += new EventHandler(this.HandleSearchTermClick);

      // This strip shares the tint of the form and of thumbnailCache. At 432 wide it spans Panel2,
      // and it is the strip later made the form's MainMenuStrip.
      this.retryCount.BackColor = Color.FromArgb(240, 249, 255);
      this.retryCount.Items.AddRange(new ToolStripItem[5]
      {
        this.statusMessage,
        this.clipboardText,
        this.lastModified,
        this.versionTag,
        this.gridVisible
      });
      this.retryCount.Location = new Point(0, 0);
      this.retryCount.Name = LookupString(4334);
      this.retryCount.Padding = new Padding(6, 3, 0, 3);
      this.retryCount.Size = new Size(432, 27);
      this.retryCount.TabIndex = 26;
      this.retryCount.Text = LookupString(4334);

      this.statusMessage.Image = (Image) res.GetObject(LookupString(119200));
      this.statusMessage.Name = LookupString(119238);
      this.statusMessage.Size = new Size(60, 21);
      this.statusMessage.Text = LookupString(106726);
      this.statusMessage.ToolTipText = LookupString(119264);
      this.statusMessage.Click += new EventHandler(this.UpdateToggleState);

      this.clipboardText.Image = (Image) res.GetObject(LookupString(119288));
      this.clipboardText.Name = LookupString(119320);
      this.clipboardText.Size = new Size(60, 21);
      this.clipboardText.Text = LookupString(10308);
      this.clipboardText.ToolTipText = LookupString(119340);
      this.clipboardText.Click += new EventHandler(this.ShowSelectedItem);

      this.lastModified.Image = (Image) res.GetObject(LookupString(119370));
      this.lastModified.Name = LookupString(119398);
      this.lastModified.Size = new Size(60, 21);
      this.lastModified.Text = LookupString(119414);
      this.lastModified.ToolTipText = LookupString(119422);
      this.lastModified.Click += new EventHandler(this.InsertionSort);

      this.versionTag.Image = (Image) res.GetObject(LookupString(119436));
      this.versionTag.Name = LookupString(119468);
      this.versionTag.Size = new Size(60, 21);
      this.versionTag.Text = LookupString(119488);
      this.versionTag.ToolTipText = LookupString(119496);
      this.versionTag.Click += new EventHandler(this.MoveItemDown);

      // gridVisible has no Click handler of its own; it only opens a dropdown holding fileNameBox
      // and the items dragOrigin and hoverIndex, whose handlers are wired below.
      this.gridVisible.DropDownItems.AddRange(new ToolStripItem[3]
      {
        this.fileNameBox,
        this.dragOrigin,
        this.hoverIndex
      });
      this.gridVisible.Image = (Image) res.GetObject(LookupString(119510));
      this.gridVisible.Name = LookupString(119554);
      this.gridVisible.Size = new Size(60, 21);
      this.gridVisible.Text = LookupString(119586);
      this.gridVisible.ToolTipText = LookupString(119594);

      this.fileNameBox.Items.AddRange(new object[7]
      {
        LookupString(119606),
        LookupString(119614),
        LookupString(119622),
        LookupString(119630),
        LookupString(119638),
        LookupString(119646),
        LookupString(119654)
      });
      this.fileNameBox.Name = LookupString(119664);
      this.fileNameBox.Size = new Size(121, 25);
      // The combo's starting Text uses id 119606, the same as its first entry, so it opens showing
      // that entry. dragOrigin's caption reuses id 119594, the same id as gridVisible's tooltip.
      this.fileNameBox.Text = LookupString(119606);
      this.fileNameBox.ToolTipText = LookupString(119696);

      this.dragOrigin.Image = (Image) res.GetObject(LookupString(119708));
      this.dragOrigin.Name = LookupString(119758);
      this.dragOrigin.Size = new Size(181, 22);
      this.dragOrigin.Text = LookupString(119594);
      this.dragOrigin.Click += new EventHandler(this.ParseItemEntries);

      this.hoverIndex.Image = (Image) res.GetObject(LookupString(119796));
      this.hoverIndex.Name = LookupString(119852);
      this.hoverIndex.Size = new Size(181, 22);
      this.hoverIndex.Text = LookupString(119896);
      this.hoverIndex.Click += new EventHandler(this.NormalizeItems);

      // Anchored to all four sides, countBox stretches with Panel2, and AutoScroll adds scroll
      // bars when a child extends past it. CurrentFilePath is anchored top, bottom and left only,
      // so it grows in height with the panel but keeps its 428-pixel width.
      this.countBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.countBox.AutoScroll = true;
      this.countBox.Controls.Add(this.CurrentFilePath);
      this.countBox.Controls.Add(this.titleLabel);
      this.countBox.Location = new Point(1, 29);
      this.countBox.Name = LookupString(119908);
      this.countBox.Size = new Size(429, 399);
      this.countBox.TabIndex = 37;
      this.countBox.DoubleClick += new EventHandler(this.OnRefreshClicked);

      this.CurrentFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.CurrentFilePath.Font = new Font(LookupString(490), 13f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      // HideSelection false keeps selected text highlighted after focus moves elsewhere. Multiline
      // with WordWrap false lets long lines run horizontally instead of wrapping.
      this.CurrentFilePath.HideSelection = false;
      this.CurrentFilePath.Location = new Point(0, 0);
      this.CurrentFilePath.Multiline = true;
      this.CurrentFilePath.Name = LookupString(110454);
      this.CurrentFilePath.Size = new Size(428, 398);
      this.CurrentFilePath.TabIndex = 35;
      this.CurrentFilePath.WordWrap = false;
      this.CurrentFilePath.MouseClick += new MouseEventHandler(this.SelectItemOnClick);

      this.titleLabel.AutoSize = true;
      this.titleLabel.Location = new Point(3, 8);
      this.titleLabel.Name = LookupString(119932);
      this.titleLabel.Size = new Size(131, 12);
      this.titleLabel.TabIndex = 36;
      this.titleLabel.Text = LookupString(119954);

      this.footerLabel.FormattingEnabled = true;
      this.footerLabel.Items.AddRange(new object[9]
      {
        LookupString(35804),
        LookupString(35868),
        LookupString(35884),
        LookupString(35900),
        LookupString(35916),
        LookupString(14196),
        LookupString(35948),
        LookupString(119986),
        LookupString(49598)
      });
      this.footerLabel.Location = new Point(119, 268);
      this.footerLabel.Name = LookupString(119996);
      this.footerLabel.Size = new Size(157, 20);
      this.footerLabel.TabIndex = 31;
      // The starting Text uses id 14196, the sixth of the nine entries above, so the combo opens
      // showing that entry rather than the first one.
      this.footerLabel.Text = LookupString(14196);

      this.sidebarWidth.FormattingEnabled = true;
      // sidebarWidth's last four ids (7796, 14598, 14640, 14306) are the first four of the list
      // shared by headerLabel and rootLabel; its starting Text is its first entry, 10674.
      this.sidebarWidth.Items.AddRange(new object[5]
      {
        LookupString(10674),
        LookupString(7796),
        LookupString(14598),
        LookupString(14640),
        LookupString(14306)
      });
      this.sidebarWidth.Location = new Point(119, 221);
      this.sidebarWidth.Name = LookupString(120024);
      this.sidebarWidth.Size = new Size(157, 20);
      this.sidebarWidth.TabIndex = 30;
      this.sidebarWidth.Text = LookupString(10674);

      this.headerLabel.FormattingEnabled = true;
      this.headerLabel.Items.AddRange(new object[7]
      {
        LookupString(7796),
        LookupString(14598),
        LookupString(14640),
        LookupString(14306),
        LookupString(14350),
        LookupString(14402),
        LookupString(35804)
      });
      this.headerLabel.Location = new Point(119, 174);
      this.headerLabel.Name = LookupString(120052);
      this.headerLabel.Size = new Size(157, 20);
      this.headerLabel.TabIndex = 29;
      // headerLabel and rootLabel receive the same seven ids and differ only in their starting
      // text: 14598 (second entry) here, and 14306 (fourth entry) for rootLabel.
      this.headerLabel.Text = LookupString(14598);

      this.rootLabel.FormattingEnabled = true;
      this.rootLabel.Items.AddRange(new object[7]
      {
        LookupString(7796),
        LookupString(14598),
        LookupString(14640),
        LookupString(14306),
        LookupString(14350),
        LookupString(14402),
        LookupString(35804)
      });
      this.rootLabel.Location = new Point(119, 76);
      this.rootLabel.Name = LookupString(120082);
      this.rootLabel.Size = new Size(157, 20);
      this.rootLabel.TabIndex = 39;
      this.rootLabel.Text = LookupString(14306);

      // Each label sits 3 pixels below its field (for example 271 against footerLabel's 268) and
      // ends at x 110 (57 + 53, 69 + 41, 45 + 65), leaving a 9-pixel gap to the fields, which all
      // start at x 119. AutoSize can change these widths at run time.
      this.columnWidth.AutoSize = true;
      this.columnWidth.Location = new Point(57, 271);
      this.columnWidth.Name = LookupString(1336);
      this.columnWidth.Size = new Size(53, 12);
      this.columnWidth.TabIndex = 12;
      this.columnWidth.Text = LookupString(120116);

      this.cachedHeaders.AutoSize = true;
      this.cachedHeaders.Location = new Point(69, 177);
      this.cachedHeaders.Name = LookupString(70);
      this.cachedHeaders.Size = new Size(41, 12);
      this.cachedHeaders.TabIndex = 11;
      this.cachedHeaders.Text = LookupString(120128);

      this.autoSaveEnabled.AutoSize = true;
      this.autoSaveEnabled.Location = new Point(57, 224);
      this.autoSaveEnabled.Name = LookupString(2080);
      this.autoSaveEnabled.Size = new Size(53, 12);
      this.autoSaveEnabled.TabIndex = 10;
      this.autoSaveEnabled.Text = LookupString(120138);

      this.captionLabel.AutoSize = true;
      this.captionLabel.Location = new Point(45, 79);
      this.captionLabel.Name = LookupString(1534);
      this.captionLabel.Size = new Size(65, 12);
      this.captionLabel.TabIndex = 38;
      this.captionLabel.Text = LookupString(120150);

      // checkBox and trailerText get no event handler in this method; only their position, caption
      // and style are set here.
      this.checkBox.AutoSize = true;
      this.checkBox.Location = new Point(119, 359);
      this.checkBox.Name = LookupString(120164);
      this.checkBox.Size = new Size(180, 16);
      this.checkBox.TabIndex = 40;
      this.checkBox.Text = LookupString(120190);
      this.checkBox.UseVisualStyleBackColor = true;

      this.currentText.FormattingEnabled = true;
      // The list includes id 490, the same id used as the font family for autosaveTimer and
      // CurrentFilePath; the starting Text is the first entry, 120220.
      this.currentText.Items.AddRange(new object[9]
      {
        LookupString(120220),
        LookupString(120232),
        LookupString(120240),
        LookupString(1166),
        LookupString(120262),
        LookupString(120270),
        LookupString(490),
        LookupString(4322),
        LookupString(120292)
      });
      this.currentText.Location = new Point(119, 313);
      this.currentText.Name = LookupString(120312);
      this.currentText.Size = new Size(157, 20);
      this.currentText.TabIndex = 42;
      this.currentText.Text = LookupString(120220);

      this.pendingEdits.AutoSize = true;
      this.pendingEdits.Location = new Point(69, 316);
      this.pendingEdits.Name = LookupString(5298);
      this.pendingEdits.Size = new Size(41, 12);
      this.pendingEdits.TabIndex = 41;
      this.pendingEdits.Text = LookupString(120338);

      this.focusedPanel.AutoSize = true;
      this.focusedPanel.Location = new Point(45, 125);
      this.focusedPanel.Name = LookupString(6252);
      this.focusedPanel.Size = new Size(65, 12);
      this.focusedPanel.TabIndex = 46;
      this.focusedPanel.Text = LookupString(120348);

      this.defaultPathBox.Location = new Point(119, 122);
      this.defaultPathBox.Name = LookupString(120362);
      this.defaultPathBox.Size = new Size(157, 21);
      this.defaultPathBox.TabIndex = 45;
      this.defaultPathBox.Text = LookupString(116294);

      this.trailerText.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.trailerText.AutoSize = true;
      this.trailerText.Location = new Point(295, 438);
      this.trailerText.Name = LookupString(29500);
      this.trailerText.Size = new Size(48, 16);
      this.trailerText.TabIndex = 97;
      this.trailerText.Text = LookupString(72938);
      this.trailerText.UseVisualStyleBackColor = true;

      // AutoScaleMode.Font scales the form by the ratio of the current font's character size to
      // the 6x12 recorded here. A font measuring 7x14 would scale widths by 7/6 and heights by
      // 14/12, so every coordinate above is relative to that 6x12 baseline.
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.FromArgb(240, 249, 255);
      this.ClientSize = new Size(829, 465);
      this.Controls.Add(this.ExportTarget);
      // retryCount, not the strip above the tree, becomes the form's MainMenuStrip, which makes it
      // the strip that handles keyboard menu activation.
      this.MainMenuStrip = this.retryCount;
      this.Margin = new Padding(2);
      this.Name = LookupString(120384);
      this.Text = LookupString(120410);
      // Load and FormClosing are wired after every control exists and is configured, so
      // RefreshTreeState finds the complete control tree when the form loads.
      this.Load += new EventHandler(this.RefreshTreeState);
      this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
      // Layout is resumed in the same groups it was suspended in. ResumeLayout(false) lifts the
      // suspension without an immediate pass, then PerformLayout runs one layout for the two
      // panels, both menu strips and countBox. The form's own ResumeLayout(false) at the end
      // leaves its layout to the next layout pass.
      this.ExportTarget.ResumeLayout(false);
      this.pageSize.Panel1.ResumeLayout(false);
      this.pageSize.Panel1.PerformLayout();
      this.pageSize.Panel2.ResumeLayout(false);
      this.pageSize.Panel2.PerformLayout();
      this.pageSize.ResumeLayout(false);
      this.recentFiles.ResumeLayout(false);
      this.thumbnailCache.ResumeLayout(false);
      this.thumbnailCache.PerformLayout();
      this.retryCount.ResumeLayout(false);
      this.retryCount.PerformLayout();
      this.countBox.ResumeLayout(false);
      this.countBox.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
