/*
 * Provides common Windows Forms helpers: file-open dialogs, placing a control beside a reference
 * area or another control, moving and copying list box items, and finding the numerically closest
 * combo box entry. Both open-file methods share one stored folder,
 * Interop2.AppSettings.KY_LastSelPath. Each reads it as the start folder when no default path is
 * given and rewrites it after the user clicks OK, so the next dialog opens where the last pick was
 * made. The dialog and placement methods are static, while the list and combo methods are instance
 * members and need a UiHelpers object. The placement methods catch any exception and pass its
 * message on, while the dialog methods ignore failures only around reading and saving the stored
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

#pragma warning disable 169, 414, 219

namespace WinFormsHelpers
{
    /// <summary>
    /// Holds no fields; the instance methods act only on the controls passed to them.
    /// </summary>
    internal class UiHelpers
    {
        #region 文件处理相关

        /// <summary>

        /// 选择文档窗口
        /// </summary>
        /// <param name="vTitle">窗口标题</param>
        /// <param name="vFilter_Extension">扩展名筛选器</param>
        /// <param name="vFilter">窗口筛选器,如果为空,则采用扩展名筛选器,如也为空,则采用全部文件</param>
        /// <param name="vDefaltPath">默认路径,为空时采用上次选择的路径</param>
        /// <returns>路径列表</returns>
        internal static List<string> ShowOpenFilesDialog(string vTitle, string vFilter_Extension, string vFilter, string vDefaltPath)
        {
            //做一些必要的处理
            OpenFileDialog _dlg = new OpenFileDialog();
            // Multiselect lets FileNames carry every picked file, which is what fills the returned
            // list.
            _dlg.Multiselect = true;                         // 允许多选
            _dlg.Title = vTitle;                             // 窗口标题
            // The list starts empty and is returned as-is on cancel, so callers get an empty list,
            // not null.
            List<string> _list = new List<string>();

            //KY_LastSelPath初始化
            try
            {
                // A null vDefaltPath throws here and lands in the empty catch, leaving
                // InitialDirectory unset rather than using the stored folder.
                if (vDefaltPath.Length > 0)
                {
                    _dlg.InitialDirectory = vDefaltPath;
                }
                else
                {
                    _dlg.InitialDirectory = Interop2.AppSettings.KY_LastSelPath;
                }
            }
            catch
            {
            }

            // Unlike vDefaltPath, vFilter and vFilter_Extension are read outside any try, so a
            // null value throws NullReferenceException to the caller.
            if (vFilter.Length > 0)
            {
                _dlg.Filter = vFilter;
            }
            else if (vFilter_Extension.Length > 0)
            {
                // With ".txt" this builds ".txt(*.txt)|*.txt|All Files(*.txt)|*.txt", two entries
                // that both match only *.txt.
                _dlg.Filter = vFilter_Extension + "(*" + vFilter_Extension + ")|*" + vFilter_Extension + "|All Files(*" + vFilter_Extension + ")|*" + vFilter_Extension;
            }
            else
            {
                _dlg.Filter = "All Files (*.*)|*.*";
            }


            // Only an OK result updates the stored folder and fills the list; Cancel or closing
            // the dialog skips both.
            if (_dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileName is the first selected path, and cutting at its last backslash keeps
                    // the folder without a trailing slash, so C:\Data\a.txt becomes C:\Data. If
                    // there is no backslash, LastIndexOf returns -1, Remove throws, and the catch
                    // leaves the stored folder unchanged.
                    Interop2.AppSettings.KY_LastSelPath = _dlg.FileName.Remove(_dlg.FileName.LastIndexOf('\\'));
                }
                catch
                {
                }
                _list.AddRange(_dlg.FileNames);
                return _list;
            }
            else
            {
                return _list;
            }
        }

        /// <summary>
        /// 选择文档窗口
        /// </summary>
        /// <param name="vTitle">窗口标题</param>
        /// <param name="vFilter_Extension">扩展名筛选器</param>
        /// <param name="vFilter">窗口筛选器,如果为空,则采用扩展名筛选器,如也为空,则采用全部文件</param>
        /// <param name="vDefaltPath">默认路径,为空时采用上次选择的路径</param>
        /// <returns>路径</returns>
        internal static string ShowOpenFileDialog(string vTitle, string vFilter_Extension, string vFilter, string vDefaltPath)
        {
            //做一些必要的处理
            OpenFileDialog _dlg = new OpenFileDialog();
            // Single-select form of the dialog above; the filter and folder rules are the same,
            // and only the result type differs.
            _dlg.Multiselect = false;                         // 单选
            _dlg.Title = vTitle;                             // 窗口标题

            if (vFilter.Length > 0)
            {
                _dlg.Filter = vFilter;
            }
            else if (vFilter_Extension.Length > 0)
            {
                _dlg.Filter = vFilter_Extension + "(*" + vFilter_Extension + ")|*" + vFilter_Extension + "|All Files(*" + vFilter_Extension + ")|*" + vFilter_Extension;
            }
            else
            {
                _dlg.Filter = "All Files (*.*)|*.*";
            }

            //KY_LastSelPath初始化
            try
            {
                // As in the multi-file dialog, a null vDefaltPath is swallowed by the catch.
                if (vDefaltPath.Length > 0)
                {
                    _dlg.InitialDirectory = vDefaltPath;
                }
                else
                {
                    _dlg.InitialDirectory = Interop2.AppSettings.KY_LastSelPath;
                }
            }
            catch
            {
            }


            if (_dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Uses the same folder extraction as the multi-file dialog, so both methods
                    // keep KY_LastSelPath in step.
                    Interop2.AppSettings.KY_LastSelPath = _dlg.FileName.Remove(_dlg.FileName.LastIndexOf('\\'));
                }
                catch
                {
                }
                return Convert.ToString(_dlg.FileName);
            }
            else
            {
                // An empty string marks a cancel, so callers should test for empty rather than
                // null.
                return "";
            }
        }

        /// <summary>
        /// 选择文档窗口
        /// </summary>
        /// <param name="vTitle">窗口标题</param>
        /// <param name="vFilter_Extension">扩展名筛选器</param>
        /// <param name="vFilter">窗口筛选器,如果为空,则采用扩展名筛选器,如也为空,则采用全部文件</param>
        /// <returns>路径</returns>
        internal static string PickSingleFile(string vTitle, string vFilter_Extension, string vFilter)
        {
            // Passing an empty default path makes the dialog start in the stored last folder.
            return ShowOpenFileDialog(vTitle, vFilter_Extension, vFilter, "");
        }

        #endregion




        #region 组件位置和对齐处理相关

        /// <summary>
        /// 将组件放在参考区域左侧或右侧空间较大且足够的一侧,否则将组件限制在屏幕内
        /// </summary>
        /// <param name="vOBJ">对齐组件</param>
        internal static void PositionFormOnScreen(Control vOBJ)
        {

            // Any exception, including one from a null vOBJ, is caught and its message passed to
            // Listing.ObjectReleaser.wTmbKpeSNLL instead of reaching the caller.
            try
            {

                int _ScreenWidth;
                int _ScreenHeight;
                int _LeftSpace;
                int _RightSpace;


                // The working area of the primary screen, which leaves out the taskbar, bounds
                // both the space checks and the clamp; other monitors are not considered.
                System.Drawing.Rectangle _Workingscreen = Screen.PrimaryScreen.WorkingArea;
                _ScreenWidth = _Workingscreen.Width;
                _ScreenHeight = _Workingscreen.Height;

                // Side placement is tried only when Left is not negative; a negative value
                // goes straight to the clamp at the end.
                if (PopupPlacement.LayoutMetrics.Left >= 0)
                {
                    // Left space is measured from x = 0, not from the working area's own X.
                    _LeftSpace = PopupPlacement.LayoutMetrics.Left;
                    // Space right of the region is screen width minus Left minus Width.
                    // With width 1920, 300 and 400 this gives 1220, against a left space of 300.
                    _RightSpace = _ScreenWidth - PopupPlacement.LayoutMetrics.Left - PopupPlacement.LayoutMetrics.Width;

                    //右侧空间较大且足够则放在右侧
                    if (_RightSpace >= _LeftSpace && _RightSpace >= vOBJ.Width)
                    {
                        // Placed right with its top aligned to the region and a 3-pixel gap: with
                        // Left 300 and Width 400 the control's Left becomes 703. Because this
                        // check runs first, a tie with both sides wide enough goes to the right.
                        vOBJ.Top = PopupPlacement.LayoutMetrics.Top;
                        vOBJ.Left = PopupPlacement.LayoutMetrics.Left + PopupPlacement.LayoutMetrics.Width + 3;
                        return;
                    }

                    //左侧空间较大且足够则放在左侧
                    if (_LeftSpace >= _RightSpace && _LeftSpace >= vOBJ.Width)
                    {
                        // Reached only when the left space is strictly larger than the right
                        // space, or when the right side is too narrow, and the left side still
                        // fits the control.
                        vOBJ.Top = PopupPlacement.LayoutMetrics.Top;
                        // The right edge of the control meets Left exactly, with no gap on
                        // this side.
                        vOBJ.Left = PopupPlacement.LayoutMetrics.Left - vOBJ.Width;
                        return;
                    }
                }

                // This fallback runs when neither side fits or Left is negative. The control keeps
                // its own position but is pulled into 0 to width minus 100 across and 0 to height
                // minus 200 down. With a 1920 by 1040 area, Left 1900 becomes 1820 and Top -50
                // becomes 0.
                vOBJ.Left = Math.Max(0, vOBJ.Left);
                vOBJ.Top = Math.Max(0, vOBJ.Top);
                vOBJ.Left = Math.Min(vOBJ.Left, _ScreenWidth - 100);
                vOBJ.Top = Math.Min(vOBJ.Top, _ScreenHeight - 200);

            }

            catch (Exception ex)
            {
                Listing.ObjectReleaser.wTmbKpeSNLL("组件垂直对齐出错:" + ex.Message);
            }
        }

        /// <summary>
        /// 将主控件放在子控件左侧或右侧空间较大且足够的一侧,否则将主控件限制在屏幕内
        /// </summary>
        /// <param name="vMainControl">主控件</param>
        /// <param name="vSubControl">子控件</param>
        internal static void PositionBesideControl(Control vMainControl, Control vSubControl)
        {

            // Follows the same rules as PositionFormOnScreen, but uses vSubControl's bounds as the
            // reference area and sends errors to FileTextUtilities.FileHelper.ReportSilently.
            try
            {

                int _ScreenWidth;
                int _ScreenHeight;
                int _LeftSpace;
                int _RightSpace;


                System.Drawing.Rectangle _Workingscreen = Screen.PrimaryScreen.WorkingArea;
                _ScreenWidth = _Workingscreen.Width;
                _ScreenHeight = _Workingscreen.Height;


                // A null vSubControl skips side placement, so vMainControl is only clamped.
                if (vSubControl != null)
                {
                    _LeftSpace = vSubControl.Left;
                    // The comparison with the screen width treats vSubControl.Left as a screen
                    // coordinate, which holds for a top-level form; for a child control, Left is
                    // relative to its parent.
                    _RightSpace = _ScreenWidth - vSubControl.Left - vSubControl.Width;

                    //右侧空间较大且足够则放在子控件右侧
                    if (_RightSpace >= _LeftSpace && _RightSpace >= vMainControl.Width)
                    {
                        vMainControl.Top = vSubControl.Top;
                        vMainControl.Left = vSubControl.Left + vSubControl.Width + 3;
                        return;
                    }

                    //左侧空间较大且足够则放在子控件左侧
                    if (_LeftSpace >= _RightSpace && _LeftSpace >= vMainControl.Width)
                    {
                        vMainControl.Top = vSubControl.Top;
                        // Mirrors the left branch of PositionFormOnScreen: vMainControl's right
                        // edge meets vSubControl with no gap.
                        vMainControl.Left = vSubControl.Left - vMainControl.Width;
                        return;
                    }
                }

                vMainControl.Left = Math.Max(0, vMainControl.Left);
                vMainControl.Top = Math.Max(0, vMainControl.Top);
                vMainControl.Left = Math.Min(vMainControl.Left, _ScreenWidth - 100);
                vMainControl.Top = Math.Min(vMainControl.Top, _ScreenHeight - 200);

            }

            catch (Exception ex)
            {
                FileTextUtilities.FileHelper.ReportSilently("组件垂直对齐出错:" + ex.Message);
            }
        }
        #endregion






        #region 通用列表框处理


        /// <summary>
        /// 将列表框1的选中项移到列表框2
        /// </summary>
        /// <param name="vListBox1">列表框1</param>
        /// <param name="vListBox2">列表框2</param>
        internal void ReorderListItem(System.Windows.Forms.ListBox vListBox1, System.Windows.Forms.ListBox vListBox2)
        {
            string someValue;
            // In a multi-select list box, SelectedIndex is the lowest selected index, so only that
            // one item moves.
            int SelectItemMinIndex = vListBox1.SelectedIndex;
            if (SelectItemMinIndex < 0)
            {
                return;
            }

            // The item goes to vListBox2 as its ToString text, so a non-string item arrives as a
            // plain string.
            someValue = vListBox1.Items[SelectItemMinIndex].ToString();
            vListBox1.Items.RemoveAt(SelectItemMinIndex);
            // The same index is reselected only when more than one item follows it. With 5 items,
            // removing index 3 leaves 4, the test 4 > 4 fails, and no selection is set here.
            if (vListBox1.Items.Count > (SelectItemMinIndex + 1))
            {
                vListBox1.SelectedIndex = SelectItemMinIndex;
            }
            vListBox2.Items.Add(someValue);
        }


        /// <summary>
        /// 将列表框1的选中项复制到列表框2
        /// </summary>
        /// <param name="vListBox1">列表框1</param>
        /// <param name="vListBox2">列表框2</param>
        /// <param name="vChk_Omni">为真时允许重复添加,为假时列表框2已有则不添加</param>
        /// <param name="vChk_ReLoop">为真时从列表框1移除选中项</param>
        internal void TransferItems(System.Windows.Forms.ListBox vListBox1, System.Windows.Forms.ListBox vListBox2, bool vChk_Omni, bool vChk_ReLoop)
        {
            int SelectItemMinIndex = vListBox1.SelectedIndex;     //获得列表中被选中项目的索引值
            string someValue;
            int ii;
            string _StrValue;
            if (SelectItemMinIndex < 0)
            {
                return;
            }

            // The text is captured before any removal so it can still be added after vListBox1
            // changes.
            someValue = vListBox1.Items[SelectItemMinIndex].ToString();

            // Removal happens before the duplicate check, so with vChk_ReLoop true and the text
            // already in vListBox2, the item leaves vListBox1 and nothing is added.
            if (vChk_ReLoop)
            {
                vListBox1.Items.RemoveAt(SelectItemMinIndex);
                if (vListBox1.Items.Count > SelectItemMinIndex)
                {
                    vListBox1.SelectedIndex = SelectItemMinIndex;
                }
                else
                {
                    // When the removed item was last, the previous index is chosen; removing the
                    // only item sets -1, which clears the selection.
                    vListBox1.SelectedIndex = SelectItemMinIndex - 1;
                }
            }

            if (!vChk_Omni)
            {
                // Duplicates are judged by ToString text with an exact, case-sensitive comparison.
                for (ii = 0; ii < vListBox2.Items.Count; ii++)
                {
                    _StrValue = vListBox2.Items[ii].ToString();
                    if (_StrValue == someValue)
                    {
                        return;
                    }
                }
            }

            vListBox2.Items.Add(someValue);
        }
        /// <summary>
        /// 向列表框插入条目
        /// </summary>
        /// <param name="vListBox1">列表框1</param>
        /// <param name="vNewStr">新内容</param>
        /// <param name="vChk_Omni">为真时允许重复,为假时已有则不插入</param>
        /// <param name="KY_TmpPos">插入位置,为-1时添加到末尾</param>
        internal void InsertListItem(System.Windows.Forms.ListBox vListBox1, string vNewStr, bool vChk_Omni, int KY_TmpPos)
        {
            int ii;
            string _StrValue;
            // The duplicate check works like the one in TransferItems: an exact text match against
            // every item.
            if (!vChk_Omni)
            {
                for (ii = 0; ii < vListBox1.Items.Count; ii++)
                {
                    _StrValue = vListBox1.Items[ii].ToString();
                    if (_StrValue == vNewStr)
                    {
                        return;
                    }
                }
            }


            if (KY_TmpPos != -1)
            {
                // An index past the end is pulled back to the last slot instead of appending. With
                // 3 items and KY_TmpPos 5, the text goes in at index 2, ahead of the old last
                // item; an empty list inserts at 0. Other negative values reach Insert and throw
                // ArgumentOutOfRangeException.
                if (vListBox1.Items.Count <= KY_TmpPos) { KY_TmpPos = Math.Max(0, vListBox1.Items.Count - 1); }
                vListBox1.Items.Insert(KY_TmpPos, vNewStr);
            }
            else
            {
                vListBox1.Items.Add(vNewStr);
            }
        }



        /// <summary>
        /// 从列表框移除条目
        /// </summary>
        /// <param name="vListBox">列表框</param>
        /// <param name="vName">条目内容</param>
        internal void RemoveListItem(System.Windows.Forms.ListBox vListBox, string vName)
        {
            int _Index;

            //先尝试直接删除
            if (vListBox.Items.Contains(vName))
            {
                vListBox.Items.Remove(vName);
                return;
            }

            //再按文本查找删除
            for (_Index = (vListBox.Items.Count - 1); _Index >= 0; _Index--)
            {
                if (vListBox.Items[_Index].ToString() == vName)
                {
                    vListBox.Items.RemoveAt(_Index);
                    return;
                }
            }

        }

        /// <summary>
        /// 列表框选中项上移或下移
        /// </summary>
        /// <param name="vListBox1"></param>
        /// <param name="vChk_Omni">为真上移,为假下移</param>
        internal void MoveSelectedItem(System.Windows.Forms.ListBox vListBox1, bool vChk_Omni)
        {
            int _Index;
            string s;
            _Index = vListBox1.SelectedIndex;

            if (_Index < 0) { return; }

            // A move is a remove and then an insert of the item's text, so a non-string item is
            // replaced by its string form.
            s = vListBox1.Items[_Index].ToString();

            // An item already at the first or last position stays where it is and the method
            // returns without changes.
            if (vChk_Omni)
            {
                if (_Index == 0) { return; }

                vListBox1.Items.RemoveAt(_Index);
                _Index--;
            }
            else
            {
                if (_Index == vListBox1.Items.Count - 1) { return; }

                vListBox1.Items.RemoveAt(_Index);
                _Index++;
            }

            vListBox1.Items.Insert(_Index, s);
            // The selection is put on the moved item at its new index.
            vListBox1.SelectedIndex = _Index;
        }


        /// <summary>
        /// 列表框选中项上移或下移,不改变选中状态
        /// </summary>
        /// <param name="vListBox1"></param>
        /// <param name="vChk_Omni">为真上移,为假下移</param>
        /// <returns>移动后的索引,无选中项时为-1</returns>
        internal int RemoveSelectedListItem(System.Windows.Forms.ListBox vListBox1, bool vChk_Omni)
        {
            int _Index;
            string s;

            // Moves the item like MoveSelectedItem but never sets SelectedIndex; instead the new
            // index is returned, so moving index 2 up returns 1.
            _Index = vListBox1.SelectedIndex;
            if (_Index < 0) { return -1; }

            s = vListBox1.Items[_Index].ToString();

            if (vChk_Omni)
            {
                // At an edge the list is untouched and the current index is returned, so -1 only
                // ever means that nothing was selected.
                if (_Index == 0) { return 0; }

                vListBox1.Items.RemoveAt(_Index);
                _Index--;
            }
            else
            {
                if (_Index == vListBox1.Items.Count - 1) { return _Index; }

                vListBox1.Items.RemoveAt(_Index);
                _Index++;
            }

            vListBox1.Items.Insert(_Index, s);
            return _Index;
        }

        /// <summary>
        /// 列表框多个选中项上移或下移
        /// </summary>
        /// <param name="vListBox"></param>
        /// <param name="vChk_Omni">为真上移,为假下移</param>
        internal void ReorderSelectedItems(System.Windows.Forms.ListBox vListBox, bool vChk_Omni)
        {
            int _Index;
            // _SelectedIndices collects the positions that may move and _EdgeIndices those already
            // at the edge they move toward; only positions are tracked, not item objects.
            List<int> _SelectedIndices = new List<int>();
            string someValue;
            List<int> _tmpSelectedIndices;
            List<int> _EdgeIndices = new List<int>();

            //获得可移动的选中项索引
            foreach (int i in vListBox.SelectedIndices)
            {
                // Items already at the edge they would move toward stay put and are reselected
                // below, while the other selected items move.
                if (i < 0) { continue; }
                if (vChk_Omni)
                {
                    if (i == 0) { _EdgeIndices.Add(i); continue; }
                }
                else
                {
                    if (i == vListBox.Items.Count - 1) { _EdgeIndices.Add(i); continue; }
                }

                _SelectedIndices.Add(i);
            }

            //上移按升序处理,下移按降序处理
            if (_SelectedIndices.Count >= 2)
            {
                // Up moves run top-down and down moves bottom-up, so each item is handled after
                // the neighbor it moves toward. Moving {2,3} up first shifts 2 to 1, then 3 to 2.
                _SelectedIndices.Sort();
                if (!vChk_Omni)
                {
                    _SelectedIndices.Reverse();
                }
            }

            // _tmpSelectedIndices collects the final positions of handled items, and an item whose
            // target slot is already in it stays put. Moving {0,1,3} up: 0 is an edge, 1 is
            // blocked by 0, and 3 moves to 2, leaving 0, 1 and 2 selected.
            _tmpSelectedIndices = new List<int>(_EdgeIndices);
            foreach (int i in _SelectedIndices)
            {
                _Index = i;
                someValue = vListBox.Items[_Index].ToString();
                if (vChk_Omni)
                {
                    if (_Index != 0 && !_tmpSelectedIndices.Contains(_Index - 1))
                    {
                        vListBox.Items.RemoveAt(_Index);
                        _Index--;
                        vListBox.Items.Insert(_Index, someValue);
                    }
                }
                else
                {
                    if (_Index != vListBox.Items.Count - 1 && !_tmpSelectedIndices.Contains(_Index + 1))
                    {
                        vListBox.Items.RemoveAt(_Index);
                        _Index++;
                        vListBox.Items.Insert(_Index, someValue);
                    }
                }
                _tmpSelectedIndices.Add(_Index);
            }

            // The selection is cleared and rebuilt from the collected positions, and the catch
            // skips any position that cannot be selected.
            vListBox.ClearSelected();

            foreach (int tmpSelectedIndex in _tmpSelectedIndices)
            {
                try
                {
                    vListBox.SelectedItems.Add(vListBox.Items[tmpSelectedIndex]);
                }
                catch { }
            }
        }
        #endregion







        #region 通用下拉菜单处理

        /// <summary>
        /// 在下拉菜单中,找数值与字符串最接近的条目序号
        /// </summary>
        /// <param name="ad">带查找的下拉菜单</param>
        /// <param name="_StrPartNum">带查找的字符串</param>
        /// <returns>条目序号,无差值小于1000的条目时为-1</returns>
        internal int FindClosestComboItem(System.Windows.Forms.ComboBox ad, string _StrPartNum)
        {
            int _real_index, _Index;
            // _MaxValue starts at 1000, so an item is picked only when its difference is below
            // 1000; each closer item then lowers that limit.
            double _MaxValue = 1000;
            double _TgtValue, _tmpValue;

            _real_index = -1;
            _TgtValue = Convert.ToDouble(_StrPartNum);
            _Index = 0;
            while (_Index < ad.Items.Count)
            {
                try
                {
                    string KnownItem = ad.Items[_Index].ToString();
                    KnownItem = KnownItem.Trim();
                    // Blank items are skipped, and items that fail to parse are dropped by the
                    // catch below.
                    if (KnownItem.Length != 0)
                    {
                        _tmpValue = Math.Abs(_TgtValue - Convert.ToDouble(KnownItem));
                        // The strict less-than keeps the earliest item on a tie. For a target of
                        // 50 against 10, 48 and 52, the differences are 40, 2 and 2, so index 1 is
                        // returned.
                        if (_tmpValue < _MaxValue)
                        {
                            _MaxValue = _tmpValue;
                            _real_index = _Index;
                        }
                    }
                }
                catch (Exception)
                {
                }
                _Index++;
            }
            return _real_index;
        }
        #endregion

    }
}
