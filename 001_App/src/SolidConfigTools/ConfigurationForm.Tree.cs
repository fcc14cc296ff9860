/*
 * Builds a file-system tree lazily and mirrors the selected tree level as a panel of large
 * buttons. A node is filled from disk when it is expanded or selected while it still holds a
 * single marker child whose text matches a fixed string. PopulateNodeFromDisk then adds
 * directories, list files and plain files through the fileProvider. Selection decides the
 * right-hand view: nodes with image index 0 show their children as buttons via ShowNodeButtons,
 * and other nodes open as files. Clicking a button hands its node back to the tree, so navigation
 * continues from the panel. The isDirty and isLoaded flags are shared across these handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.TreeNodes;
using ColorPalette;
using TextFileTools;
using TreeNodeExport;

namespace SolidConfigTools
{
    internal partial class ConfigurationForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PopulateNodeFromDisk(TreeNode c)
        {
          // isDirty stays true while children are rebuilt and is reset only after the last node is
          // added.
          this.isDirty = true;
          // Existing children, including any marker child, are removed first, so a node can be
          // repopulated without duplicates.
          ClearNodes(GetChildNodes(c));
          if (GetImageIndex(c) == 2)
          {
            // Nodes with image index 2 are filled from the lines of a text source rather than from
            // a directory listing. Each line is read as a path relative to the node's own
            // location.
            List<string> d = TextHelpers2.ReadAllLines(GetSourceRoot(this.context), GetUtf8Encoding(), false);
            if (GetListCount(d) > 0)
            {
              // Every line is appended to this base path, so a line "a.txt" becomes the node path
              // joined with the GetItemById(20140) text and then "a.txt".
              string basePath = (string)ConcatTwo(FindNode(this.fileProvider, c), GetItemById(20140));
              foreach (string line in d)
              {
                FileInfo fileInfo = new FileInfo((string)ConcatTwo(basePath, line));
                BuildNode(this.fileProvider, c, null, null, fileInfo);
              }
            }
          }
          else
          {
            string text = (string)FindNode(this.fileProvider, c);
            DirectoryInfo directoryInfo = new DirectoryInfo(text);
            if (IsExisting(directoryInfo))
            {
              // Subdirectories are added before any files, so folders always come first among the
              // children.
              DirectoryInfo[] directoryInfos = (DirectoryInfo[])GetSubDirectories(directoryInfo);
              for (int num = 0; num < directoryInfos.Length; num++)
              {
                BuildNode(this.fileProvider, c, null, directoryInfos[num], null);
              }
              List<FileInfo> list = new List<FileInfo>();
              List<string> listedNames = new List<string>();
              FileInfo[] fileInfos = (FileInfo[])GetDirectoryFiles(directoryInfo);
              for (int num2 = 0; num2 < fileInfos.Length; num2++)
              {
                FileInfo fileInfo = fileInfos[num2];
                // Files whose lowercased extension matches GetItemById(9458) become list nodes.
                // Other files are held back until every list file has been read.
                if (AreEqual(ToLowerText(GetExtension(fileInfo)), GetItemById(9458)))
                {
                  TreeNode listNode = (TreeNode)BuildNode(this.fileProvider, c, null, null, fileInfo);
                  TreeNodeFileLoader loader = new TreeNodeFileLoader(listNode, (TreeNodeBuilder)this.fileProvider);
                  // AppendUniqueLines adds the list's names to listedNames by reference and
                  // returns how many it added. The same list grows across all list files in the
                  // folder.
                  int added = ((TreeNodeBuilder)this.fileProvider).AppendUniqueLines((string)GetSourceRoot(loader), ref listedNames);
                  if (added == 0)
                  {
                    // A list that adds no new names has its children cleared.
                    ClearNodes(GetChildNodes(listNode));
                  }
                }
                else
                {
                  list.Add(fileInfo);
                }
              }
              // Plain files are added only after all list files are processed, so listedNames is
              // complete no matter how the directory enumerates. A file named in any list is
              // skipped, compared by lowercased name.
              foreach (FileInfo fileInfo in list)
              {
                if (listedNames.Contains((string)ToLowerText(GetName(fileInfo))))
                {
                  continue;
                }
                BuildNode(this.fileProvider, c, null, null, fileInfo);
              }
            }
          }
          this.isDirty = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTreeBeforeExpand(object c, TreeViewEventArgs d)
        {
          TreeNode treeNode = (TreeNode)GetEventNode(d);
          // The node being expanded is selected first, so the expansion also moves the selection
          // to it.
          SetSelectedNode(GetNodeTreeView(treeNode), treeNode);
          // Only a node whose sole child has text matching GetItemById(234054), compared in lower
          // case, is loaded. Nodes already populated, or with zero or several children, expand as
          // they are.
          if (GetNodeCount(GetChildNodes(treeNode)) != 1)
          {
            return;
          }
          if (!AreEqual(ToLowerText(GetNodeText(GetNodeAt3(GetChildNodes(treeNode), 0))), GetItemById(234054)))
          {
            return;
          }
          this.PopulateNodeFromDisk(treeNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTreeMouseDown(object c, MouseEventArgs d)
        {
          TreeView treeView = (TreeView)c;
          // Selects whatever node lies under the pointer on any button press. On empty space the
          // lookup yields null, and null is passed on.
          TreeNode treeNode = (TreeNode)GetNodeAtPoint(treeView, GetMouseX(d), GetMouseY(d));
          SetSelectedNode(treeView, treeNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTreeAfterSelect(object c, TreeViewEventArgs d)
        {
          TreeNode treeNode = (TreeNode)GetEventNode(d);
          if (treeNode == null)
          {
            return;
          }
          SetSelectedNode(treeNode);
          // This check compares the child text as is, with no lowercasing, against the same
          // GetItemById(234066) text that ClearChildNodes inserts.
          if (GetNodeCount(GetChildNodes(treeNode)) == 1 && AreEqual(GetNodeText(GetNodeAt3(GetChildNodes(treeNode), 0)), GetItemById(234066)))
          {
            this.PopulateNodeFromDisk(treeNode);
          }
          // Image index 0 shows the button panel and hides navigationEnabled. Any other index does
          // the reverse and opens the node as a file.
          bool flag = GetImageIndex(treeNode) == 0;
          SetControlVisible(this.toolbarPanel, flag);
          SetControlVisible(this.navigationEnabled, !flag);
          if (GetImageIndex(treeNode) != 0)
          {
            this.OpenSelectedFile(treeNode);
            return;
          }
          this.ShowNodeButtons(treeNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearChildNodes(TreeNode c)
        {
          // A root-level node has no parent to reset, so only the containment check against the
          // root collection runs.
          if (GetParentNode(c) == null)
          {
            ContainsNode(GetTreeNodes(this.rootNodes), c);
            return;
          }
          TreeNode treeNode = (TreeNode)GetParentNode(c);
          // The parent is collapsed, emptied and given a single GetItemById(234066) child. The
          // next selection of the parent then passes the marker test in OnTreeAfterSelect and
          // reloads it from disk.
          CollapseNode(treeNode);
          ClearNodes(GetChildNodes(treeNode));
          AddNode(GetChildNodes(treeNode), GetItemById(234066));
          ExpandNode(treeNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowNodeButtons(TreeNode c)
        {
          // Until the first call completes, the argument is ignored and the root nodes are shown.
          // isLoaded turns true only on the null path.
          if (!this.isLoaded)
          {
            c = null;
            SetSelectedNode(this.rootNodes, null);
          }
          TreeNodeCollection treeNodeCollection;
          if (c == null)
          {
            SetSelectedNode(null);
            SetSelectedNode(this.rootNodes, null);
            treeNodeCollection = (TreeNodeCollection)GetTreeNodes(this.rootNodes);
            this.isLoaded = true;
          }
          else
          {
            treeNodeCollection = (TreeNodeCollection)GetChildNodes(c);
          }
          ClearControls(GetControls(this.toolbarPanel));
          int num = 0;
          IEnumerator enumerator = (IEnumerator)GetNodeEnumerator(treeNodeCollection);
          try
          {
            while (EnumeratorMoveNext(enumerator))
            {
              TreeNode treeNode = (TreeNode)EnumeratorCurrent(enumerator);
              // The loader resolves per-node data used both for the file move below and for the
              // button's background image.
              TreeNodeFileLoader template = new TreeNodeFileLoader(treeNode, (TreeNodeBuilder)this.fileProvider);
              if (IsReady(template))
              {
                string text = (string)ConcatTwo(template.ResolvedValue, GetItemById(234078));
                // If a file exists at ResolvedValue plus the GetItemById(234078) text, it is moved
                // to ResolvedValue plus the GetItemById(26806) text before the button is built.
                if (FileExists(text))
                {
                  MoveFile(text, ConcatTwo(template.ResolvedValue, GetItemById(26806)));
                }
              }
              Button button = new Button();
              // Each button is 200 by 180 pixels. The image is scaled with Zoom only when the
              // loader's context path points to an existing file.
              SetControlSize(button, new Size(200, 180));
              SetControlText(button, GetNodeText(treeNode));
              if (FileExists(GetContextData(template)))
              {
                SetBackgroundImage(button, LoadImageFromPath(this.iconProvider, GetContextData(template), null));
                SetBackgroundImageLayout(button, ImageLayout.Zoom);
              }
              SetCursor(button, GetHandCursor());
              SetBackColor(button, ThemePalette.IceWhite);
              SetBorderColor(GetFlatAppearance(button), ((TreeNodeBuilder)this.fileProvider).backColor);
              SetMouseOverBackColor(GetFlatAppearance(button), ((TreeNodeBuilder)this.fileProvider).borderColor);
              SetBorderSize(GetFlatAppearance(button), 1);
              SetFlatStyle(button, FlatStyle.Flat);
              SetForeColor(button, ((TreeNodeBuilder)this.fileProvider).textColor);
              SetTextAlign(button, ContentAlignment.TopLeft);
              SetMargin(button, new Padding(0, 0, 0, 0));
              SetPadding(button, new Padding(1, 1, 1, 1));
              SetButtonFlag(button, false);
              AddMouseHandler(button, new MouseEventHandler(this.OnItemButtonClick));
              // The tag carries the node so OnItemButtonClick can return to it.
              SetControlTag(button, treeNode);
              AddControl(GetControls(this.toolbarPanel), button);
              // Setting the child index to the running counter keeps the buttons in the same order
              // as the nodes: the first node at 0, the second at 1, and so on.
              SetChildIndex(GetControls(this.toolbarPanel), button, num);
              num++;
            }
          }
          finally
          {
            // The enumerator is disposed by hand when it supports IDisposable, as a foreach loop
            // would do.
            IDisposable disposable = enumerator as IDisposable;
            if (disposable != null)
            {
              DisposeObject(disposable);
            }
          }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemButtonClick(object c, MouseEventArgs d)
        {
          Button button = (Button)c;
          if (GetControlTag(button) == null)
          {
            return;
          }
          // GetType() is compared exactly, so a tag holding a subclass of TreeNode is ignored, as
          // is a missing tag.
          if (GetControlTag(button).GetType() != typeof(TreeNode))
          {
            return;
          }
          SetSelectedNode(this.rootNodes, (TreeNode)GetControlTag(button));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResizeLeftColumn(object c, DataGridViewRowEventArgs d)
        {
          // The width comes from CalculateColumnWidth over gridData with the fixed arguments 1000
          // and 100. It is recomputed on every row event.
          int value = CalculateColumnWidth(this.gridData, this.leftSplitter, 1000, 100);
          SetColumnWidth(this.leftSplitter, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResizeRightColumn(object c, DataGridViewRowEventArgs d)
        {
          // Same computation as the left column, applied to rightSplitter.
          int value = CalculateColumnWidth(this.gridData, this.rightSplitter, 1000, 100);
          SetColumnWidth(this.rightSplitter, value);
        }
    }
}
