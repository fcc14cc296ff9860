/*
 * Helpers that read, move, copy, insert, remove and reorder entries in Windows Forms ListBox
 * controls, mostly comparing entries by their ToString text, plus static routines that fill a
 * ListBox from dropped paths, folder listings or an imported source. The instance methods act on
 * the control's current SelectedIndex or SelectedIndices and return early when nothing is
 * selected. AddDroppedItems hands each existing file as a one-element array, and each other path
 * as a folder, to AddUniqueItemsFromData, which applies a comma-separated extension filter and
 * skips entries already present. Fixed prefix and filter strings come from
 * StringResources.StringTable through DecodeStringConstant.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ListBoxUtilities
{
    /// <summary>
    /// 列表操作类
    /// </summary>
    class ListBoxHelper
    {
        /// <summary>
        /// 获取列表所有项
        /// </summary>
        /// <param name="c">列表控件</param>
        /// <param name="m">是否转换为大写</param>
        /// <param name="n">是否转换为小写</param>
        /// <param name="isContainEmpty">列表中是否包含空项。为false时忽略空项</param>
        /// <returns>列表项目</returns>
        internal List<string> GetItemTexts(ref ListBox c, bool m, bool n, bool isContainEmpty)
        {
            // Items are read in display order and upper-casing wins when both m and n are true;
            // for example ["a", "", "B"] with m true and isContainEmpty false gives ["A", "B"].
            List<string> result = new List<string>();

            for (int val = 0; val < c.Items.Count; val++)
            {
                string tmp = c.Items[val].ToString();
                if (tmp.Length != 0 || isContainEmpty)
                {
                    if (m)
                    {
                        result.Add(tmp.ToUpper());
                    }
                    else if (n)
                    {
                        result.Add(tmp.ToLower());
                    }
                    else
                    {
                        result.Add(tmp);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 将选中项移动到另一个列表
        /// </summary>
        /// <param name="c">列表控件1</param>
        /// <param name="d">列表控件2</param>
        internal void MoveSelectedToList(ListBox c, ListBox d)
        {
            int selectedIndex;
            string tmp;
            // Only SelectedIndex is used, so in a multi-select list just the lowest selected item
            // moves.
            selectedIndex = c.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }

            // The item's text, not the item object, is what reaches d, so d always receives a
            // string.
            tmp = c.Items[selectedIndex].ToString();
            c.Items.RemoveAt(selectedIndex);
            if (c.Items.Count > selectedIndex + 1)
            {
                c.SelectedIndex = selectedIndex;
            }
            // Appended to the end of d with no duplicate check.
            d.Items.Add(tmp);
        }

        /// <summary>
        /// 将选中项复制到另一个列表
        /// </summary>
        /// <param name="c">列表控件1</param>
        /// <param name="d">列表控件2</param>
        /// <param name="allowDuplicate">是否允许重复</param>
        /// <param name="removeFromSource">是否从列表1中移除</param>
        internal void MergeListItems(ListBox c, ListBox d, bool allowDuplicate, bool removeFromSource)
        {
            int selectedIndex;
            string tmp;
            int i;
            string tmp2;

            // Copies, or with removeFromSource moves, the single selected item's text into d.
            selectedIndex = c.SelectedIndex;
            if (selectedIndex < 0)
            {
                return;
            }

            tmp = c.Items[selectedIndex].ToString();
            if (removeFromSource)
            {
                c.Items.RemoveAt(selectedIndex);
                // After removal the selection stays at the same index, so the next item becomes
                // selected; if the removed item was last it steps back one, e.g. removing index 2
                // of 3 selects index 1, and removing the only item sets -1.
                if (c.Items.Count > selectedIndex)
                {
                    c.SelectedIndex = selectedIndex;
                }
                else
                {
                    c.SelectedIndex = selectedIndex - 1;
                }
            }

            // The duplicate check runs after the removal, so with removeFromSource set and a match
            // already in d the item leaves c without being added to d; string.Equals here is
            // ordinal and case-sensitive.
            if (!allowDuplicate)
            {
                i = 0;
                while (i < d.Items.Count)
                {
                    tmp2 = d.Items[i].ToString();
                    if (tmp.Equals(tmp2))
                    {
                        return;
                    }
                    i++;
                }
            }

            d.Items.Add(tmp);
        }


        /// <summary>
        /// 数据添加到列表控件
        /// </summary>
        /// <param name="c">列表控件</param>
        /// <param name="d">要添加的数据</param>
        /// <param name="allowDuplicate">是否允许重复</param>
        /// <param name="index">插入到第几位，为-1时添加到最后</param>
        internal void InsertItemInOrder(ListBox c, string d, bool allowDuplicate, int index)
        {
            int i = 0;
            string tmp;
            // With duplicates disallowed, any existing item whose text equals d ends the call
            // before anything is inserted.
            if (!allowDuplicate)
            {

                while (i < c.Items.Count)
                {
                    tmp = c.Items[i].ToString();
                    if (tmp.Equals(d))
                    {
                        return;
                    }
                    i++;
                }
            }

            // -1 means append to the end; any other value is used as an insert position.
            if (index != -1)
            {
                if (c.Items.Count <= index)
                {
                    index = Math.Max(c.Items.Count - 1, 0);
                }
                c.Items.Insert(index, d);
            }
            else
            {
                c.Items.Add(d);
            }
        }

        /// <summary>
        /// 从列表控件中移除文本
        /// </summary>
        /// <param name="c">列表控件</param>
        /// <param name="d">要删除的文本</param>
        internal void RemoveItemByText(ListBox c, string d)
        {
            int index;
            // Object equality is tried first through Items.Contains and Remove; only when no item
            // equals d as an object does the loop compare ToString texts, scanning from the end so
            // the last matching item is removed. At most one item is removed either way.
            if (c.Items.Contains(d))
            {
                c.Items.Remove(d);
                return;
            }

            for (index = c.Items.Count - 1; index >= 0; index--)
            {
                if (c.Items[index].ToString().Equals(d))
                {
                    c.Items.RemoveAt(index);
                    return;
                }
            }
        }

        /// <summary>
        /// 上移或下移选中项
        /// </summary>
        /// <param name="c">列表控件</param>
        /// <param name="isUp">是否上移</param>
        internal void RemoveDuplicateItems(ListBox c, bool isUp)
        {
            int index;
            string tmp;
            // Moves the selected item one place by removing it and reinserting its text at the
            // neighbouring index, then reselects it; e.g. index 2 moved up is reinserted and
            // selected at 1.
            index = c.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            tmp = c.Items[index].ToString();
            if (isUp)
            {
                // Already at the top, so nothing changes.
                if (index == 0)
                {
                    return;
                }
                c.Items.RemoveAt(index);
                index--;
            }
            else
            {
                // Already at the bottom, so nothing changes.
                if (index == c.Items.Count - 1)
                {
                    return;
                }
                c.Items.RemoveAt(index);
                index++;
            }
            // After RemoveAt the list is one shorter, so for [a, b, c] moving a down gives index 1
            // and [b, a, c].
            c.Items.Insert(index, tmp);
            c.SelectedIndex = index;
        }

        /// <summary>
        /// 上移或下移选中项，不重新选中
        /// </summary>
        /// <param name="c">列表控件</param>
        /// <param name="isUp">是否上移</param>
        /// <returns>移动后的索引，没有选中项时为-1</returns>
        internal int FindItemIndex(ListBox c, bool isUp)
        {
            int index;
            String tmp;
            // Performs the same one-step move as RemoveDuplicateItems but leaves selection to the
            // caller, returning the new index, -1 when nothing is selected, or the unchanged index
            // when the item is already at the edge.
            index = c.SelectedIndex;
            if (index < 0)
            {
                return -1;
            }

            tmp = c.Items[index].ToString();
            if (isUp)
            {
                if (index == 0)
                {
                    return 0;
                }
                c.Items.RemoveAt(index);
                index--;
            }
            else
            {
                if (index == c.Items.Count - 1)
                {
                    return index;
                }
                c.Items.RemoveAt(index);
                index++;
            }
            c.Items.Insert(index, tmp);

            return index;
        }

        /// <summary>
        /// 上移或下移列表控件的所有选中项
        /// </summary>
        /// <param name="c">列表控件</param>
        /// <param name="isUp">是否上移</param>
        internal void ReorderSelectedIndices(ListBox c, bool isUp)
        {
            List<int> iindexs = new List<int>();
            List<int> edges = new List<int>();

            // Selected indices are split into movable ones and edges: the first item when moving
            // up, the last when moving down.
            foreach (int f in c.SelectedIndices)
            {
                if (f < 0 || f > c.Items.Count)
                {
                    continue;
                }

                if (isUp)
                {
                    // Entries already at the edge stay put and are reselected below.
                    if (f != 0)
                    {
                        iindexs.Add(f);
                    }
                    else
                    {
                        edges.Add(f);
                    }
                }
                else
                {

                    if (f != c.Items.Count - 1)
                    {
                        iindexs.Add(f);
                    }
                    else
                    {
                        edges.Add(f);
                    }
                }
            }

            // Items are processed ascending when moving up and descending when moving down, so
            // each neighbour in the move direction has settled first; e.g. selected 1 and 2 moving
            // up end at 0 and 1.
            if (iindexs.Count >= 2)
            {
                iindexs.Sort();
                if (!isUp)
                {
                    iindexs.Reverse();
                }
            }

            // ints collects the final position of every selected item, starting with the edges; an
            // item stays put when the slot it would enter is already in ints, so a selected block
            // pressed against an edge keeps its order, e.g. selected 0 and 1 moving up both stay.
            List<int> ints = new List<int>();
            ints.AddRange(edges);
            foreach (int index in iindexs)
            {
                int i = index;
                string tmp = c.Items[i].ToString();
                if (isUp)
                {
                    if (i != 0 && !ints.Contains(i - 1))
                    {
                        c.Items.RemoveAt(i);
                        i--;
                        c.Items.Insert(i, tmp);
                    }
                }
                else
                {
                    if (i != c.Items.Count - 1 && !ints.Contains(i + 1))
                    {
                        c.Items.RemoveAt(i);
                        i++;
                        c.Items.Insert(i, tmp);
                    }
                }
                ints.Add(i);
            }

            // Moving items by RemoveAt and Insert drops their selection, so the selection is
            // rebuilt from the recorded positions.
            c.ClearSelected();
            foreach (int i in ints)
            {

                try
                {
                    c.SelectedItems.Add(c.Items[i]);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 删除列表控件的所有选中项
        /// </summary>
        /// <param name="c">列表控件</param>
        internal void ReverseSelectedItems(ref ListBox c)
        {
            int i;
            object result;

            // Deletes every selected item, reading SelectedItems from last to first so each
            // removal does not shift entries still to be read.
            i = c.SelectedItems.Count;
            while (i > 0)
            {
                result = c.SelectedItems[i - 1];
                c.Items.Remove(result);
                i--;
            }
        }

        /// <summary>
        /// 将拖放的文件或文件夹添加到列表控件
        /// </summary>
        /// <param name="c">列表控件</param>
        /// <param name="futext">扩展名过滤文本</param>
        /// <param name="pathext">文件或文件夹路径数组</param>
        internal static void AddDroppedItems(ref ListBox c, object futext, object pathext)
        {
            string path;
            // pathext must be a string array; each existing file is added through the filter on
            // its own, and any other path is treated as a folder to list.
            string[] exts = (string[])pathext;
            for (int i = 0; i < exts.Length; i++)
            {
                path = exts[i];
                if (File.Exists(path))
                {
                    string[] texts = new string[] { path };
                    AddUniqueItemsFromData(null, texts, ref c, futext);
                }
                else
                {
                    AddUniqueItemsFromData(path, null, ref c, futext);
                }
            }
        }

        /// <summary>
        /// 将文件添加到列表控件，已存在的项不再添加
        /// </summary>
        /// <param name="folder">文件夹路径，files为空时使用</param>
        /// <param name="files">文件路径数组</param>
        /// <param name="c">列表控件</param>
        /// <param name="futext">扩展名过滤文本，以逗号分隔</param>
        internal static void AddUniqueItemsFromData(object folder, object files, ref ListBox c, object futext)
        {
            List<string> exts = new List<string>();
            // The filter is split on both the ASCII and the full-width comma; an extension matches
            // if the list holds it exactly as returned or in lower case.
            exts.AddRange(((string)futext).Split(new char[] { ',', '，' }));
            bool isFilter = true;
            // A particular string-table entry in the filter list turns filtering off.
            if (exts.Contains(DecodeStringConstant(6812)))
            {
                isFilter = false;
            }
            if (exts.Count == 0)
            {
                isFilter = false;
            }

            // A folder is listed only when no file array was given, and its listing then takes the
            // place of files.
            if (files == null && (string)folder != "")
            {
                List<string> list = FileTools.FileHelper.ListFilesFiltered(folder, false, "", "");
                files = list.ToArray();
            }
            if (files == null)
            {
                return;
            }

            string[] paths = (string[])files;
            for (int i = 0; i < paths.Length; i++)
            {
                string path = paths[i];
                // Paths with one string-table prefix are skipped; paths with another are added at
                // once, bypassing both the filter and the duplicate check.
                if (path.StartsWith(DecodeStringConstant(8506)))
                {
                    continue;
                }
                if (path.StartsWith(DecodeStringConstant(355518)))
                {
                    c.Items.Add(path);
                    continue;
                }
                if (isFilter)
                {
                    string ext = FileTools.FileHelper.GetTypeOrMemberName(path);
                    if (!exts.Contains(ext) && !exts.Contains(ext.ToLower()))
                    {
                        continue;
                    }
                }
                // Duplicates are judged by Items.Contains on the path string.
                if (!c.Items.Contains(path))
                {
                    c.Items.Add(path);
                }
            }
        }

        /// <summary>
        /// 导入项目到列表控件，已存在的项不再添加
        /// </summary>
        /// <param name="c">数据源</param>
        /// <param name="d">列表控件</param>
        /// <returns>新增项目的数量，读取失败时为-1</returns>
        internal static int ImportItemsAndCount(object c, bool isSearchInLine, bool moveToLast, ref ListBox d, object tag)
        {
            List<string> result;
            int count = 0;
            // Entries are read through FileTools.FileHelper.YkabohZaggB from source c; a null
            // result returns -1 and leaves the list untouched.
            result = FileTools.FileHelper.YkabohZaggB("", c, isSearchInLine, moveToLast, "");
            if (result == null)
            {
                return -1;
            }

            // A list whose only item starts with a string-table prefix is cleared first, so that
            // single entry is replaced rather than kept.
            if (d.Items.Count == 1 && d.Items[0].ToString().StartsWith(DecodeStringConstant(108724)))
            {
                d.Items.Clear();
            }

            // Only entries not already present are added and counted; e.g. importing [x, y, x]
            // into a list holding y returns 1, since the second x is found after the first is
            // added.
            foreach (string key in result)
            {
                if (!d.Items.Contains(key))
                {
                    d.Items.Add(key);
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Resolves a numeric id to its text through StringResources.StringTable; every fixed
        /// string in this class comes through here.
        /// </summary>
        private static string DecodeStringConstant(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

    }
}
