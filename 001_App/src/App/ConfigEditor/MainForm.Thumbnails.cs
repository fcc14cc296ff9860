/*
 * Lays out a grid of image thumbnails, each with a caption label, for the children of a tree node
 * or for the tree's top-level nodes. Controls from earlier builds are reused and spare ones are
 * hidden. The pictureBoxes and labels lists run in parallel, so the same index refers to one
 * child's thumbnail and its caption. Click and mouse-leave handlers depend on that index, which is
 * also stored in each thumbnail's Tag. RelayoutGallery rebuilds the grid only when the column
 * count changes, and two handlers switch the preview picture box between zoom, centred and
 * auto-size modes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.ConfigEditor
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Fills the gallery with one thumbnail and caption per child node, positioned left to
        /// right and wrapped into rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildThumbnailGrid(TreeNode node)
        {
            TreeView tree = configTree;
            ScrollableControl gallery = rootNodeCache;
            TreeNodeCollection nodes;

            // While isLocked is false, the node argument is ignored and the top-level nodes are
            // shown. The flag is then set, so later calls honour the node passed in.
            if (!isLocked)
            {
                node = null;
                tree.SelectedNode = null;
            }
            if (node == null)
            {
                SetSelectedNode(null);
                tree.SelectedNode = null;
                nodes = tree.Nodes;
                isLocked = true;
            }
            else
            {
                nodes = node.Nodes;
            }

            // Both lists are created together so that their indexes stay aligned.
            if (pictureBoxes == null)
            {
                pictureBoxes = new List<PictureBox>();
                labels = new List<Label>();
            }
            ((Control)slot103).Visible = false;
            ((Control)selectionBox).Visible = false;

            // Column count is the gallery width divided by one thumbnail step (width plus gap).
            // These are whole numbers, so 650 / 110 gives 5, and 5 - 0.49 = 4.51 rounds back to 5.
            columnsPerRow = Convert.ToInt32(gallery.Width / (counterB + counterD) - 0.49);
            int existing = pictureBoxes.Count;
            int index = 0;
            int left = counterD;
            // Child positions are in scrolled client coordinates, so the first row starts above
            // the current scroll offset.
            int top = -1 - gallery.VerticalScroll.Value;

            foreach (TreeNode child in nodes)
            {
                PictureBox thumbnail = null;
                Label caption = null;
                // Existing controls are reused by position, and new ones are added only once the
                // lists run out.
                if (index < existing)
                {
                    thumbnail = pictureBoxes[index];
                    caption = labels[index];
                }
                else
                {
                    thumbnail = new PictureBox();
                    thumbnail.BorderStyle = BorderStyle.FixedSingle;
                    thumbnail.SizeMode = PictureBoxSizeMode.StretchImage;
                    thumbnail.Padding = new Padding(0, counterE, 0, 0);
                    pictureBoxes.Add(thumbnail);
                    thumbnail.MouseHover += FocusGallery;
                    thumbnail.Click += OnThumbnailClicked;
                    gallery.Controls.Add(thumbnail);
                    thumbnail.MouseEnter += OnPreviewPaint;
                    thumbnail.MouseLeave += OnThumbnailFocusChanged;

                    caption = new Label();
                    caption.AutoSize = true;
                    caption.BackColor = accentColor;
                    caption.ForeColor = Color.White;
                    caption.Padding = new Padding(3);
                    labels.Add(caption);
                    gallery.Controls.Add(caption);
                }

                // The caption's Tag keeps the node's ImageIndex, which OnThumbnailFocusChanged
                // later reads to restore its colour. Index 0 uses baseColor and any other index
                // uses accentColor.
                caption.Tag = child.ImageIndex;
                if (child.ImageIndex != 0)
                    caption.BackColor = accentColor;
                else
                    caption.BackColor = baseColor;

                thumbnail.Visible = true;
                TreeNodeLoading.TreeNodeInfo info = new TreeNodeLoading.TreeNodeInfo(child, (TreeNodePaths.TreeNodePathBuilder)appSettings);
                thumbnail.ImageLocation = info.ImagePath;
                // The extra counterE height matches the top padding set on new thumbnails, which
                // leaves room for the caption above the image.
                thumbnail.Size = new Size(counterB, counterC + counterE);
                // Tag holds the child's position among its siblings, and OnThumbnailClicked uses
                // it to find the node again.
                thumbnail.Tag = child.Index;

                // Wraps to a new row when the next thumbnail and its gap would pass the right
                // edge. With width 340, step 110 and margin 10, thumbnails go at 10, 120 and 230,
                // and the next one wraps.
                if (left + counterB + counterD > gallery.Width)
                {
                    left = counterD;
                    top += counterC + counterD + counterE;
                }
                thumbnail.Left = left;
                thumbnail.Top = top;
                left += counterB + counterD;
                index++;

                // The caption sits 2 pixels inside the thumbnail's top-left corner.
                caption.Location = new Point(thumbnail.Location.X + 2, thumbnail.Location.Y + 2);
                caption.Visible = true;
                caption.Text = child.Text;
                caption.BringToFront();
                // Captions wider than the thumbnail are cut to 14 characters plus a fixed suffix.
                if (caption.Width > counterB - 2)
                    caption.Text = caption.Text.Substring(0, 14) + DecryptString(449016);
                // The thumbnail is brought forward first and the caption last, so the caption is
                // drawn on top.
                thumbnail.BringToFront();
                caption.BringToFront();
            }

            // Surplus controls are cleared and hidden rather than removed, so later builds can
            // reuse them. A null Tag marks them as unassigned for the click handler.
            for (int unused = nodes.Count; unused < pictureBoxes.Count; unused++)
            {
                pictureBoxes[unused].ImageLocation = "";
                pictureBoxes[unused].Location = new Point(0, 0);
                pictureBoxes[unused].Tag = null;
                pictureBoxes[unused].Visible = false;
                labels[unused].Visible = false;
                labels[unused].Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// Moves the tree selection up one level. Nothing happens when there is no selection or the
        /// selected node is top-level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectNodeAtMouse(object sender, MouseEventArgs e)
        {
            if (GetSelectedNode() == null)
                return;
            if (GetSelectedNode().Parent == null)
                return;
            configTree.SelectedNode = GetSelectedNode().Parent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RelayoutGallery(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds only while the grid is showing (no selection, or a node with ImageIndex
                // 0) and the column count has changed.
                if (GetSelectedNode() == null || GetSelectedNode().ImageIndex == 0)
                {
                    int columns = Convert.ToInt32(rootNodeCache.Width / (counterB + counterD) - 0.49);
                    if (columns != columnsPerRow)
                        BuildThumbnailGrid(GetSelectedNode());
                }
                Rectangle area = configTree.DisplayRectangle;
                // pathBox follows the tree's display width minus 70, with a minimum of 100.
                int width = area.Width - 70;
                Size size = new Size(Math.Max(100, width), pathBox.Height);
                pathBox.Size = size;
                ((Control)pendingWork).Refresh();
            }
            catch (Exception ex)
            {
                // Exceptions are logged with code 1332 and are not rethrown.
                LogError(1332, ex.Message);
            }
        }

        /// <summary>
        /// After an image load, a preview left in AutoSize is not changed. Otherwise, a parent more
        /// than 50 pixels larger in either direction selects Zoom, and anything else is centred:
        /// for example, a 700x500 preview in an 800x600 parent gets Zoom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnImageLoaded(object sender, AsyncCompletedEventArgs e)
        {
            PictureBox preview = directoryNodeCache;
            if (preview.SizeMode == PictureBoxSizeMode.AutoSize)
                return;
            if (preview.Parent == null)
                return;
            if (preview.Parent.Width > preview.Width + 50 || preview.Parent.Height > preview.Height + 50)
                preview.SizeMode = PictureBoxSizeMode.Zoom;
            else
                preview.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        /// <summary>
        /// Alternates between Zoom and AutoSize; any other mode switches to Zoom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnZoomToggle(object sender, EventArgs e)
        {
            PictureBox preview = directoryNodeCache;
            if (preview.SizeMode != PictureBoxSizeMode.Zoom)
                preview.SizeMode = PictureBoxSizeMode.Zoom;
            else
                preview.SizeMode = PictureBoxSizeMode.AutoSize;
            preview.Refresh();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleNoOp(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnParentResizeRefresh(object sender, EventArgs e)
        {
            rootNodeCache.Focus();
        }

        /// <summary>
        /// Hovering gives the gallery focus, so it receives keyboard and mouse-wheel input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FocusGallery(object sender, EventArgs e)
        {
            rootNodeCache.Focus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThumbnailClicked(object sender, EventArgs e)
        {
            PictureBox thumbnail = (PictureBox)sender;
            // Thumbnails without a Tag have no node, so only their Name is shown as status.
            if (thumbnail.Tag == null)
            {
                ShowStatus(thumbnail.Name);
                return;
            }
            int index = Convert.ToInt32(thumbnail.Tag);
            TreeView tree = configTree;
            // With no selection, the index refers to the top-level nodes; otherwise it refers to
            // the selected node's children. The count checks skip indexes that no longer exist.
            if (GetSelectedNode() == null)
            {
                if (tree.Nodes.Count > index)
                    tree.SelectedNode = tree.Nodes[index];
                return;
            }
            if (GetSelectedNode().Nodes.Count > index)
                tree.SelectedNode = GetSelectedNode().Nodes[index];
        }

        /// <summary>
        /// On mouse leave, redraws the thumbnail and resets its caption's colour. Tag equals the
        /// grid position, which indexes the matching label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThumbnailFocusChanged(object sender, EventArgs e)
        {
            PictureBox thumbnail = (PictureBox)sender;
            thumbnail.Refresh();
            if (thumbnail.Tag == null)
                return;
            int index = Convert.ToInt32(thumbnail.Tag);
            // A caption whose Tag matches this fixed string gets baseColor; all others get
            // accentColor.
            if (labels[index].Tag != null && labels[index].Tag.ToString() == DecryptString(18348))
                labels[index].BackColor = baseColor;
            else
                labels[index].BackColor = accentColor;
        }
    }
}
