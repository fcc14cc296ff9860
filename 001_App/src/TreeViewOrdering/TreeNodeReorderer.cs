/*
 * Reorders a tree node's children so that nodes whose text matches the given names come first, in
 * the order of the list. Any error is logged without being shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TreeViewOrdering
{
    class TreeNodeReorderer
    {
        /// <summary>
        /// Перемещение узлов из списка в начало <br/>
        /// </summary>
        internal void MoveNodesToTop(List<string> names, TreeNode parent)
        {
            try
            {
                var position = 0;
                foreach (var name in names)
                foreach (TreeNode node in parent.Nodes)
                {
                    var text = node.Text;
                    // Text from the last '[' onward is ignored, and the comparison below ignores
                    // case.
                    if (text.IndexOf('[') != -1)
                        text = text.Remove(text.LastIndexOf('['));

                    if (text.ToLower() == name.ToLower())
                    {
                        // Only the first match for each name moves. With names B, A and children
                        // A, B, C, the order becomes B, A, C. Unmatched names leave the position
                        // unchanged.
                        parent.Nodes.Remove(node);
                        parent.Nodes.Insert(position, node);
                        position++;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                DiagnosticsLogging.DiagnosticLogger.ReportSilently("CHANGE_ROLE_ERROR:" + ex.Message);
            }
        }
    }
}
