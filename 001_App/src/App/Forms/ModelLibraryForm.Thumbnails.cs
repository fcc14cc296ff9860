/*
 * Reacts to tree navigation by switching the form between a grid of thumbnail tiles and a
 * single-entry detail view, chosen by the selected node's image index. RebuildThumbnails lays out
 * one PictureBox and caption Label per child node, in rows across pageSource. It reuses controls
 * from the shared thumbnails and captions lists and hides any that are left over. The resize
 * handler reruns that layout only when the stored columnCount would change. When the main picture
 * finishes loading, the image-loaded handler picks a size mode for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace App.Forms
{
    internal partial class ModelLibraryForm : Form
    {
        private void OnTreeNodeSelected(object sender, TreeViewEventArgs e)
        {
            TreeNode node = (TreeNode)GetEventNode(e);
            if (node == null)
            {
                return;
            }
            ExpandNode(node);
            // A node whose only child has text equal to LookupText(284382) gets LoadEntries before
            // its image index is read.
            if (GetNodeCount(GetNodeChildren(node)) == 1
                && AreStringsEqual(GetNodeText(GetNodeByIndex(GetNodeChildren(node), 0)), LookupText(284382)))
            {
                LoadEntries(node);
            }
            int imageIndex = GetNodeImageIndex(node);
            // Image index 0 shows the thumbnail grid in place of the detail controls. Indexes 1 to
            // 4 show the detail view, and any other index leaves the view unchanged.
            if (imageIndex == 0)
            {
                SetControlVisible(navigationTree, false);
                SetControlVisible(dataGrid, false);
                SetControlVisible(captionLabel, false);
                SetControlVisible(mainPicture, false);
                RebuildThumbnails(node);
                return;
            }
            if (imageIndex != 1 && imageIndex != 2 && imageIndex != 3 && imageIndex != 4)
            {
                return;
            }
            SetControlVisible(navigationTree, true);
            SetControlVisible(dataGrid, true);
            SetControlVisible(captionLabel, true);
            SetControlVisible(mainPicture, true);
            // Putting navigationTree in front and pageSource behind keeps the hidden tiles from
            // covering the detail controls.
            RaiseControlToFront(navigationTree);
            LowerControlToBack(pageSource);
            foreach (PictureBox thumbnail in thumbnails)
            {
                SetControlVisible(thumbnail, false);
            }
            foreach (Label caption in captions)
            {
                SetControlVisible(caption, false);
            }
            // The cast fails with InvalidCastException if currentEntry is not a FileNodeResolver.
            // statusText goes to captionLabel and resultText to mainPicture.
            SetPictureLocation(captionLabel, ((FileNodeLinks.FileNodeResolver)currentEntry).statusText);
            SetPictureLocation(mainPicture, ((FileNodeLinks.FileNodeResolver)currentEntry).resultText);
            UpdatePreview();
        }
        private void RebuildThumbnails(TreeNode parentNode)
        {
            TreeNodeCollection nodes;
            // Until isDirty is set, the parentNode argument is ignored and the root nodes are
            // shown. This makes the first rebuild always start at the top level.
            if (!isDirty)
            {
                parentNode = null;
                SetSelectedNode(fileTreeView, null);
            }
            if (parentNode == null)
            {
                ExpandNode(null);
                SetSelectedNode(fileTreeView, null);
                nodes = (TreeNodeCollection)GetTreeViewNodes(fileTreeView);
                isDirty = true;
            }
            else
            {
                nodes = (TreeNodeCollection)GetNodeChildren(parentNode);
            }
            if (thumbnails == null)
            {
                thumbnails = new List<PictureBox>();
                captions = new List<Label>();
            }
            SetControlVisible(pairedFlagB, false);
            SetControlVisible(pairedFlagA, false);
            // The result is stored so OnViewResized can compare it against a fresh value and skip
            // needless rebuilds.
            columnCount = RoundToInt(GetControlWidth(pageSource) / (pageIndex + gapSize) - 0.49);
            int existingCount = GetPictureBoxCount(thumbnails);
            int index = 0;
            int left = gapSize;
            // Starting from the negated scroll value places tiles relative to the scrolled
            // content.
            int top = -1 - GetScrollValue(GetVerticalScroll(pageSource));
            IEnumerator enumerator = (IEnumerator)GetTreeNodeEnumerator(nodes);
            try
            {
                while (AdvanceEnumerator(enumerator))
                {
                    TreeNode node = (TreeNode)GetEnumeratorCurrent(enumerator);
                    PictureBox thumbnail;
                    Label caption;
                    // Existing controls are reused by position, so event handlers are attached
                    // only once, when a control is created.
                    if (index < existingCount)
                    {
                        thumbnail = thumbnails[index];
                        caption = captions[index];
                    }
                    else
                    {
                        thumbnail = new PictureBox();
                        SetPictureBoxBorder(thumbnail, BorderStyle.FixedSingle);
                        SetPictureBoxSizeMode(thumbnail, PictureBoxSizeMode.StretchImage);
                        thumbnail.Padding = new Padding(0, labelPadding, 0, 0);
                        thumbnails.Add(thumbnail);
                        AddControlClickHandler(thumbnail, new EventHandler(OnReloadClicked));
                        AddControlDoubleClickHandler(thumbnail, new EventHandler(RenderPageCount));
                        AddControlToCollection(GetChildControls(pageSource), thumbnail);
                        AddMouseEnterHandler(thumbnail, new EventHandler(PaintPreview));
                        AddMouseLeaveHandler(thumbnail, new EventHandler(HighlightPageLabels));
                        caption = new Label();
                        SetControlAutoSize(caption, true);
                        SetControlBackColor(caption, highlightColor);
                        SetControlForeColor(caption, GetWhiteColor());
                        caption.Padding = new Padding(3);
                        captions.Add(caption);
                        AddControlToCollection(GetChildControls(pageSource), caption);
                    }
                    // The caption Tag holds the node's image index, and the thumbnail Tag below
                    // holds the node's index. This lets the handlers map a clicked tile back to
                    // its node.
                    SetControlTag(caption, GetNodeImageIndex(node));
                    if (GetNodeImageIndex(node) == 0)
                    {
                        SetControlBackColor(caption, accentColor);
                    }
                    else
                    {
                        SetControlBackColor(caption, highlightColor);
                    }
                    SetControlVisible(thumbnail, true);
                    FileNodeLinks.FileNodeResolver resolver = new FileNodeLinks.FileNodeResolver(node, (TreePaths.TreeNodePathBuilder)documentSource);
                    SetPictureLocation(thumbnail, resolver.statusText);
                    // The tile is pageIndex wide. Its height adds labelPadding, which is also its
                    // top padding, leaving room for the overlaid caption.
                    thumbnail.Size = new Size(pageIndex, columnCount2 + labelPadding);
                    SetControlTag(thumbnail, GetNodeIndex(node));
                    // The tile wraps to a new row when it would pass the right edge. With gapSize
                    // 10, pageIndex 100 and width 330, tiles go at 10 and 120. The third wraps,
                    // because 230 + 110 = 340 > 330.
                    if (left + pageIndex + gapSize > GetControlWidth(pageSource))
                    {
                        left = gapSize;
                        top += columnCount2 + gapSize + labelPadding;
                    }
                    SetControlLeft(thumbnail, left);
                    SetControlTop(thumbnail, top);
                    left += pageIndex + gapSize;
                    index++;
                    caption.Location = new Point(GetControlLocation(thumbnail).X + 2, GetControlLocation(thumbnail).Y + 2);
                    SetControlVisible(caption, true);
                    caption.Text = GetNodeText(node);
                    RaiseControlToFront(caption);
                    // Because the caption auto-sizes, its width is checked after the text is set.
                    // A caption too wide for the tile is cut to 14 characters plus
                    // LookupText(367888).
                    if (GetControlWidth(caption) > pageIndex - 2)
                    {
                        caption.Text = ConcatTwoStrings(ExtractSubstring(GetControlText(caption), 0, 14), LookupText(367888));
                    }
                    // The thumbnail is raised and then the caption again, so the caption stays
                    // drawn on top.
                    RaiseControlToFront(thumbnail);
                    RaiseControlToFront(caption);
                }
            }
            finally
            {
                // The enumerator is disposed in finally so it is released even if the layout
                // throws.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            // Leftover pooled tiles beyond the node count are hidden and cleared rather than
            // removed. They stay in the lists and in pageSource for later reuse.
            for (int i = GetNodeCount(nodes); i < GetPictureBoxCount(thumbnails); i++)
            {
                SetPictureLocation(thumbnails[i], "");
                thumbnails[i].Location = new Point(0, 0);
                SetControlTag(thumbnails[i], null);
                SetControlVisible(thumbnails[i], false);
                SetControlVisible(captions[i], false);
                captions[i].Location = new Point(0, 0);
            }
        }
        private void OnTreeMouseDown2(object sender, MouseEventArgs e)
        {
            // The tree moves up to the parent of the current node, and does nothing at the top
            // level.
            if (GetTreeNode() != null && GetParentNode(GetTreeNode()) != null)
            {
                SetSelectedNode(fileTreeView, GetParentNode(GetTreeNode()));
            }
        }
        private void OnViewResized(object sender, EventArgs e)
        {
            try
            {
                // The grid is rebuilt only when it is the visible view and the column count has
                // actually changed.
                if (GetTreeNode() == null || GetNodeImageIndex(GetTreeNode()) == 0)
                {
                    int newColumnCount = RoundToInt(GetControlWidth(pageSource) / (pageIndex + gapSize) - 0.49);
                    if (newColumnCount != columnCount)
                    {
                        RebuildThumbnails(GetTreeNode());
                    }
                }
                Rectangle bounds = GetClientRectangle(fileTreeView);
                // The tool strip item is sized to the tree's client width minus 70, but never
                // below 100. For example, a 150 px width gives 80, which is raised to 100.
                int width = bounds.Width - 70;
                Size size = new Size(GetLarger(100, width), GetToolStripItemHeight(slot042));
                ((ToolStripItem)slot042).Size = size;
                RedrawControl(pendingRefresh);
            }
            catch (Exception ex)
            {
                // Exceptions are passed to DispatchValue with code 1332 instead of escaping the
                // resize event.
                DispatchValue(1332, ex.ToString());
            }
        }
        private void OnImageLoaded(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // An AutoSize picture is left as it is.
            if (GetPictureSizeMode(mainPicture) == PictureBoxSizeMode.AutoSize)
            {
                return;
            }
            if (GetPictureImage(mainPicture) == null)
            {
                return;
            }
            // An image more than 50 px larger than the control in either dimension is zoomed, and
            // otherwise centred. For a 400x300 control, a 460x320 image is zoomed because 460 >
            // 450, while a 440x340 image is centred.
            if (GetImageWidth(GetPictureImage(mainPicture)) > GetControlWidth(mainPicture) + 50
                || GetImageHeight(GetPictureImage(mainPicture)) > GetControlHeight(mainPicture) + 50)
            {
                SetPictureBoxSizeMode(mainPicture, PictureBoxSizeMode.Zoom);
            }
            else
            {
                SetPictureBoxSizeMode(mainPicture, PictureBoxSizeMode.CenterImage);
            }
        }
    }
}
