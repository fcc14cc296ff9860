/*
 * Connects an open CAD document, a tree view and a data grid on the main form. A document-change
 * event loads assemblies into the grid and reopens parts by path. SyncTreeWithGrid copies values
 * from each row's parent row into paired grid columns. Toolbar handlers switch column visibility
 * and selection. Row lookups read the key from the name column and search Items. The handlers
 * share gridView, treeView, rowMap (which gives the name column index and also finds a row by
 * key), Items and the IsEnabled gate.
 */
using System;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ThoughtWorks.QRCode;
using Xceed.Words.NET;
using Microsoft.Office.Interop;
using Application = Microsoft.Office.Interop.Excel.Application;
using Config;
using System.Windows.Forms.VisualStyles;
using App.Forms2;
using System.Runtime.CompilerServices;
using System.Management;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Excel = Microsoft.Office.Interop.Excel;
using XmlDocument = System.Xml.XmlDocument;
using XmlNode = System.Xml.XmlNode;
using XmlNodeList = System.Xml.XmlNodeList;

namespace App.Forms2
{
    internal partial class MainForm : Form
    {
        #region ResolvePath
        /// <summary>
        /// When Runtime.FeatureFlags.isExpanded is set, the path comes back unchanged and name is
        /// ignored. Otherwise the result joins path, a localized piece, name and a second localized
        /// piece, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ResolvePath(string path, string name)
        {
            if(Runtime.FeatureFlags.isExpanded)
            {
                return path;
            }
            return (string)ConcatFour(path, GetLocalizedString(3960), name, GetLocalizedString(3954));
        }
        #endregion
        #region OnDocumentChanged
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDocumentChanged(object sender, EventArgs e)
        {
            ModelDoc2 document;
            string path;
            // A null result from CreateBoolWrapper means there is no document to act on, so the
            // handler does nothing.
            document = (ModelDoc2)CreateBoolWrapper(true);
            if (document == null)
            {
                return;
            }
            // Only an assembly is loaded into the grid. A part is reopened by path, and only
            // when the file exists on disk. Every other type is ignored.
            if (GetDocumentType(document) != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                if (GetDocumentType(document) == (int)swDocumentTypes_e.swDocPART)
                {
                    path = document.GetPathName();
                    if (FileExists(path))
                    {
                        OpenDocuments(new string[1] { path }, false);
                    }
                }
                return;
            }
            // IsEnabled works as a one-shot gate: while it is false, an assembly event only sets
            // it and skips loading. Only later assembly events reach LoadDocument.
            if (!IsEnabled)
            {
                IsEnabled = true;
                return;
            }
            LoadDocument(document, "");
        }
        #endregion
        #region OnFilterTextChanged
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFilterTextChanged(object sender, EventArgs e)
        {
            // Empty or whitespace-only text matches every name, so clearing the box shows the rows
            // again.
            ApplyFilter(false);
        }
        #endregion
        #region SyncTreeWithGrid
        /// <summary>
        /// Makes two passes over the grid columns. The first sorts them by name prefix: columns
        /// with the first prefix are paired with the column named by the rest of their name, and
        /// columns with the second prefix are passed to StoreKeyedValue. The second pass walks the
        /// rows and fills each paired column from the row of the node's parent in the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncTreeWithGrid()
        {
            ArrayList linkedColumns;
            string lowerName, keyColumn;
            TreeModel.NodeCollection builder;
            TreeNode[] nodes;
            linkedColumns = new ArrayList();
            foreach (DataGridViewColumn column in (IEnumerable)GetGridColumns(gridView))
            {
                lowerName = (string)ToLowerText(GetColumnName(column));
                // Such a column is kept only when the column named by the remainder from index 6
                // exists. For example, a column named P plus Qty, where P is six characters, is
                // paired with Qty.
                if (StringStartsWith(lowerName, GetLocalizedString(59376)))
                {
                    if (HasGridColumn(GetGridColumns(gridView), GetSubstring(GetColumnName(column), 6))
                        && HasGridColumn(GetGridColumns(gridView), GetColumnName(column)))
                    {
                        AddToArrayList(linkedColumns, GetColumnName(column));
                    }
                    continue;
                }
                if (!StringStartsWith(lowerName, GetLocalizedString(59392)))
                {
                    continue;
                }
                // While connected, columns with the second prefix are not passed to
                // StoreKeyedValue.
                if (Runtime.FeatureFlags.isConnected)
                {
                    continue;
                }
                keyColumn = (string)GetSubstring(GetColumnName(column), 4);
                if (HasGridColumn(GetGridColumns(gridView), keyColumn))
                {
                    StoreKeyedValue(gridView, keyColumn, GetColumnName(column));
                }
            }
            // With no paired columns there is nothing to copy, so the tree is not built.
            if (GetArrayListCount(linkedColumns) == 0)
            {
                return;
            }
            builder = new TreeModel.NodeCollection();
            nodes = (TreeNode[])BuildTree(builder, treeView);
            foreach (DataGridViewRow row in (IEnumerable)GetGridRows(gridView))
            {
                TreeNode node = null;
                // A node stored in the row's tag is used first. Otherwise the row's name cell is
                // compared with each node key, and the first match wins.
                if (GetBandTag(row) != null)
                {
                    node = (TreeNode)GetBandTag(row);
                }
                else
                {
                    string key = GetCellValue(GetCellByIndex(GetRowCells(row), ((DataGridColumns.ColumnBuilder)rowMap).nameIndex)).ToString();
                    foreach (TreeNode candidate in nodes)
                    {
                        if (AreStringsEqual(GetNodeKey(candidate), key))
                        {
                            node = candidate;
                            break;
                        }
                    }
                }
                // Rows whose node has no parent, and rows with no matching node, keep their
                // values.
                if (node != null && GetParentNode(node) != null)
                {
                    node = (TreeNode)GetParentNode(node);
                    // The parent's row is looked up through rowMap by the parent node's key. If no
                    // row is found, the child row is skipped.
                    DataGridViewRow parentRow = (DataGridViewRow)GetNamedValue(rowMap, GetNodeKey(node));
                    if (parentRow != null)
                    {
                        foreach (object item in linkedColumns)
                        {
                            string tn = item.ToString();
                            string tv = (string)GetSubstring(item.ToString(), 6);

                            // Continuing the example, the child's P-plus-Qty cell takes the value
                            // of the parent row's Qty cell.
                            SetCellValue(GetCellByColumnName(GetRowCells(row), tn), GetCellValue(GetCellByColumnName(GetRowCells(parentRow), tv)));
                        }
                    }
                }
            }
        }
        #endregion
        #region GetSelectionState
        /// <summary>
        /// Returns 1, 2 or 3 for the first of three tool strip items whose fore color is white.
        /// When none is white it returns 1, the same as the first item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectionState()
        {
            if (AreColorsEqual(GetToolStripForeColor(Value268), GetWhiteColor()))
            {
                return 1;
            }
            if (AreColorsEqual(GetToolStripForeColor(Value269), GetWhiteColor()))
            {
                return 2;
            }
            if (AreColorsEqual(GetToolStripForeColor(Value270), GetWhiteColor()))
            {
                return 3;
            }
            return 1;
        }
        #endregion
        #region OnSelectAllClick
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectAllClick(object sender, EventArgs e)
        {
            ApplySelection(0);
        }
        #endregion
        #region OnClearAllClick
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnClearAllClick(object sender, EventArgs e)
        {
            ApplySelection(1);
        }
        #endregion
        #region OnRefreshClick
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshClick(object sender, EventArgs e)
        {
            int bracketIndex;
            string columnName;
            // Checks one menu item and unchecks its two siblings before the drop-down is rebuilt.
            SetMenuItemChecked(Value273, true);
            SetMenuItemChecked(Value275, false);
            SetMenuItemChecked(Value274, false);
            // Cuts the drop-down text from its first '[' onward, so "Columns [3]" becomes "Columns
            // ". Text without '[' is left as it is.
            bracketIndex = FindCharIndex(GetToolStripItemText(Value272), '[');
            if (bracketIndex != -1)
            {
                SetToolStripText(Value272, RemoveFromIndex(GetToolStripItemText(Value272), bracketIndex));
            }
            // Shows every column except the one whose name equals localized string 4116, which is
            // hidden.
            foreach (DataGridViewColumn column in (IEnumerable)GetGridColumns(gridView))
            {
                columnName = (string)GetColumnName(column);
                if (AreStringsEqual(columnName, GetLocalizedString(4116)))
                {
                    SetBandVisible(column, false);
                }
                else
                {
                    SetBandVisible(column, true);
                }
            }
            // The drop-down is reopened so the user sees the new state after the click.
            OpenDropDown(Value272);
        }
        #endregion
        #region OnApplyClick
        /// <summary>
        /// Toggles between two views, chosen by the check state of Value286 before the click. The
        /// name column is skipped in both branches, so its visibility never changes here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnApplyClick(object sender, EventArgs e)
        {
            App.GridHelpers.GridHelper helper;
            int columnIndex;
            helper = new App.GridHelpers.GridHelper();
            if (IsMenuItemChecked(Value286))
            {
                foreach (DataGridViewColumn column in (IEnumerable)GetGridColumns(gridView))
                {
                    if (GetBandIndex(column) == ((DataGridColumns.ColumnBuilder)rowMap).nameIndex)
                    {
                        continue;
                    }
                    SetBandVisible(column, true);
                }
            }
            else
            {
                foreach (DataGridViewColumn column in (IEnumerable)GetGridColumns(gridView))
                {
                    if (GetBandIndex(column) == ((DataGridColumns.ColumnBuilder)rowMap).nameIndex)
                    {
                        continue;
                    }
                    columnIndex = FindColumnIndexByName(helper, gridView, GetColumnName(column));
                    // A column is hidden when the helper returns 100 for its name. Any other index
                    // shows it.
                    if (columnIndex == 100)
                    {
                        SetBandVisible(column, false);
                        continue;
                    }
                    SetBandVisible(column, true);
                }
            }
            // The check mark flips only after the columns are set, so the next click takes the
            // other branch.
            SetMenuItemChecked(Value286, !IsMenuItemChecked(Value286));
            OpenDropDown(Value272);
        }
        #endregion
        #region GetEntryForRow
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RecordParser GetEntryForRow(DataGridViewRow row)
        {
            // The key is the value in the row's name column, which rowMap.nameIndex also uses
            // elsewhere in this code.
            string key = (string)GetItemAt(row, ((DataGridColumns.ColumnBuilder)rowMap).nameIndex);
            return FindEntry(key);
        }
        #endregion
        #region FindEntry
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RecordParser FindEntry(string key)
        {
            // The search runs over the form's Items collection, so only records already loaded
            // there can be found.
            return RecordParser.FindByKey(key, Items);
        }
        #endregion
        #region GetRowValues
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        private object[] GetRowValues()
        {
            object[] values;
            // Each call builds a new four-element array in a fixed order, so callers index it by
            // position.
            values = new object[4];
            values[0] = Value321;
            values[1] = Value387;
            values[2] = Value422;
            values[3] = Value409;
            return values;
        }
        #endregion
    }
}
