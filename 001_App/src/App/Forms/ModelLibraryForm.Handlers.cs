/*
 * Event handlers and helpers for a form built around fileTreeView, plus a few SolidWorks ModelDoc2
 * routines that clear custom properties and look up a dimension by name. Most tree and file
 * handlers read their folder from currentEntry, cast to FileNodeLinks.FileNodeResolver, so that
 * field must be set before any of them runs. Several buttons open a separate tool form,
 * modelessly, on that folder. Other handlers expand, collapse or begin label editing on nodes.
 * Some handlers also rename or scan files under the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace App.Forms;

internal partial class ModelLibraryForm : Form
{
    /// <summary>
    /// Removes every custom property from several property managers and always returns an empty
    /// string. One extra list entry comes before the configuration names, so one manager is cleared
    /// beyond one per configuration.
    /// </summary>
    private string GetConfigurationPropertyValue(SolidWorks.Interop.sldworks.ModelDoc2 c)
    {
        List<string> configurationNames = new List<string>();
        configurationNames.Add("");
        string[] array = (string[])c.GetConfigurationNames();
        configurationNames.AddRange(array);
        foreach (string item in configurationNames)
        {
            SolidWorks.Interop.sldworks.CustomPropertyManager customPropertyManager = c.Extension.CustomPropertyManager[item];
            string[] array5 = (string[])customPropertyManager.GetNames();
            // A null from GetNames is skipped, so a manager with no names is left alone.
            if (array5 != null)
            {
                string[] array6 = array5;
                foreach (string text in array6)
                {
                    customPropertyManager.Delete(text);
                }
            }
        }
        return "";
    }

    private void ResetDocumentView(SolidWorks.Interop.sldworks.ModelDoc2 c)
    {
    }

    /// <summary>
    /// Returns -1 when no dimension is found, otherwise 0 or 1. The name is tried as given, then
    /// lowercased, then uppercased, so "D1@Sketch1" is also tried as "d1@sketch1" and "D1@SKETCH1".
    /// </summary>
    private int CompareDimensionValue(SolidWorks.Interop.sldworks.ModelDoc2 c, string d)
    {
        SolidWorks.Interop.sldworks.Dimension dimension = (SolidWorks.Interop.sldworks.Dimension)c.Parameter(d);
        if (dimension == null)
        {
            dimension = (SolidWorks.Interop.sldworks.Dimension)c.Parameter(d.ToLower());
        }
        if (dimension == null)
        {
            dimension = (SolidWorks.Interop.sldworks.Dimension)c.Parameter(d.ToUpper());
        }
        if (dimension == null)
        {
            return -1;
        }
        string typeKey = ReadDimensionType(dimension).ToString() + "";
        string knownTypes = "";
        // An IndexOf result of -1 means the type text is not contained in knownTypes, which gives
        // 0.
        if (knownTypes.IndexOf(typeKey) == -1)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Recurses depth first into child nodes. A child with ImageIndex 4 ends the whole call, so
    /// this node is neither selected nor processed. Each level that gets past its children rescans
    /// the same basePath from currentEntry, not a folder taken from the node.
    /// </summary>
    private void PopulateTreeNode(TreeNode c, int d, int e, int o)
    {
        if (c.Nodes.Count <= 0)
        {
            return;
        }
        if (c.ImageIndex == 2)
        {
            return;
        }
        ImageProcessing.ImageProcessor imageProcessor = new ImageProcessing.ImageProcessor();
        foreach (TreeNode item in c.Nodes)
        {
            if (item.ImageIndex == 4)
            {
                return;
            }
            PopulateTreeNode(item, d, e, o);
        }
        fileTreeView.SelectedNode = c;
        List<string> files = new List<string>();
        DirectoryInfo directoryInfo = new DirectoryInfo((string)((FileNodeLinks.FileNodeResolver)currentEntry).basePath);
        FileInfo[] array = directoryInfo.GetFiles("*", SearchOption.AllDirectories);
        foreach (FileInfo fileInfo in array)
        {
            string fullName = fileInfo.FullName;
            int dotIndex = fullName.LastIndexOf('.');
            // For "C:\a\b.txt", withoutExtension is "C:\a\b" and folder is "C:\a\". For
            // "C:\v1.2\file", which has no extension, the cut falls at the folder's dot instead.
            string withoutExtension = (dotIndex < 0) ? fullName : fullName.Remove(dotIndex);
            string folder = fullName.Remove(fullName.LastIndexOf('\\') + 1);
            if (File.Exists(withoutExtension + "") || File.Exists(withoutExtension + "") || File.Exists(folder + ""))
            {
                files.Add(fullName);
            }
        }
        imageProcessor.ProcessImages(files, (string)((FileNodeLinks.FileNodeResolver)currentEntry).statusText, d, e, o);
    }

    /// <summary>
    /// Opens the resizer modelessly on the current basePath. The export and new-item handlers below
    /// follow the same pattern.
    /// </summary>
    private void OnOpenClicked(object c, EventArgs d)
    {
        ImageBatchResizer.MainForm resizerForm = new ImageBatchResizer.MainForm((string)((FileNodeLinks.FileNodeResolver)currentEntry).basePath);
        resizerForm.Show();
    }

    private void OnExportClicked(object c, EventArgs d)
    {
        FileOrganizer.MainForm organizerForm = new FileOrganizer.MainForm((string)((FileNodeLinks.FileNodeResolver)currentEntry).basePath);
        organizerForm.Show();
    }

    /// <summary>
    /// Only top-level files in basePath are checked. A name passing both checks loses its first
    /// three characters. File.Move throws if a file with the shortened name already exists.
    /// </summary>
    private void RefreshFolderTree(object c, EventArgs d)
    {
        TreeNode treeNode = GetTreeNode();
        treeNode.ExpandAll();
        fileTreeView.SelectedNode = treeNode;
        DirectoryInfo directoryInfo = new DirectoryInfo((string)((FileNodeLinks.FileNodeResolver)currentEntry).basePath);
        FileInfo[] array = directoryInfo.GetFiles();
        foreach (FileInfo fileInfo in array)
        {
            string text = fileInfo.Name;
            if (!char.IsNumber(text, 0) || !char.IsNumber(text, 1))
            {
                continue;
            }
            if (text.Substring(2, 1) != "")
            {
                continue;
            }
            text = text.Substring(3);
            File.Move(fileInfo.FullName, directoryInfo.FullName + "\\" + text);
        }
        CloseActiveDocument(null, null);
    }

    private void OnFormLoaded(object c, EventArgs d)
    {
    }

    /// <summary>
    /// Root nodes, which have no parent, are never put into edit mode. LabelEdit stays true after
    /// the first edit.
    /// </summary>
    private void OnTreeNodeSelected(object c, EventArgs d)
    {
        TreeNode treeNode = fileTreeView.SelectedNode;
        if (treeNode == null)
        {
            return;
        }
        if (treeNode.Parent != null)
        {
            fileTreeView.LabelEdit = true;
            treeNode.BeginEdit();
        }
    }

    private void OnNewItemClicked(object c, EventArgs d)
    {
        FolderSyncTool.MainForm syncForm = new FolderSyncTool.MainForm((string)((FileNodeLinks.FileNodeResolver)currentEntry).directoryPath);
        syncForm.Show();
    }

    private void OnDeleteClicked(object c, EventArgs d)
    {
        if (GetTreeNode() != null)
        {
            GetTreeNode().ExpandAll();
        }
    }

    private void OnRenameClicked(object c, EventArgs d)
    {
        if (GetTreeNode() != null)
        {
            // Passing ignoreChildren false collapses the descendant nodes as well.
            GetTreeNode().Collapse(ignoreChildren: false);
        }
    }

    private void OnSettingsClicked(object c, EventArgs d)
    {
        appInstance = null;
        hwnVxFamNx2RvByOLxp.IRowFilterState filterState = new hwnVxFamNx2RvByOLxp.IRowFilterState();
        filterState.Show();
    }

    private void OnPropertiesClicked(object c, EventArgs d)
    {
        DrawingOptionsTool.frmPassword frmPassword = new DrawingOptionsTool.frmPassword(documentSource.Text);
        if (frmPassword.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        string text = "";
        UpdateNodeProperties(fileTreeView.SelectedNode, ref frmPassword, ref text);
        // Re-running the selection handler reopens label editing on the selected node. That
        // handler reads SelectedNode itself and ignores the event arguments.
        OnTreeNodeSelected(fileTreeView, new TreeViewEventArgs(fileTreeView.SelectedNode));
    }
}
