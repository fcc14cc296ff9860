/*
 * Static helpers that read, select, reorder, filter and rewrite the lines of a WinForms TextBox.
 * Each editing method copies the box's Lines into an array or list, changes the copy and assigns
 * it back to Lines, which rewrites the box's whole text in one step. AddSingleLine, AddLines and
 * the drag-and-drop path all end in AddUniqueLines, which keeps the box's non-empty lines and
 * appends only new lines whose name passes a tag filter. The private drag handlers use the box's
 * Tag as that filter. OnDragEnter sets the form cursor to a hand and OnDragDrop sets it back
 * before handling the files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using FileTools;
using DiagnosticsLogging;
using TextFileTools;
using TextParsing;

namespace TextBoxUtilities
{
    /// <summary>
    /// TextBox 多行文本的行操作
    /// </summary>
    class TextBoxLineHelper
    {
        /// <summary>
        /// 获取光标所在行
        /// </summary>
        internal static string GetCurrentLine(ref TextBox c)
        {
            // An empty box has no entry in Lines to index, so it returns an empty string early.
            if (c.Text.Length == 0)
            {
                return "";
            }
            int firstindex = c.GetFirstCharIndexOfCurrentLine();
            int lineindex = c.GetLineFromCharIndex(firstindex);
            return c.Lines[lineindex];
        }

        /// <summary>
        /// 获取多行内容
        /// </summary>
        internal static List<string> SplitTextLines(ref TextBox c, bool selectonly)
        {
            string Content = "";
            if (c != null)
            {
                if (selectonly)
                {
                    Content = c.SelectedText;
                }
                else
                {
                    Content = c.Text;
                }
            }
            // A null box splits an empty string, and the split is always on Environment.NewLine.
            return StringListUtilities.StringListHelper.SplitToListByText(Content, Environment.NewLine, false);

        }

        /// <summary>
        /// 选中光标所在行
        /// </summary>
        internal static void SelectCurrentLine(ref TextBox c)
        {
            if (c.Text.Length == 0)
            {
                return;
            }
            try
            {
                int row = c.GetFirstCharIndexOfCurrentLine();
                int line = c.GetLineFromCharIndex(row);
                string content = c.Lines[line];
                // The selection starts at the line's first character and spans the line's own
                // length, so the line break is not selected.
                c.Select(row, content.Length);
            }
            catch (Exception ex)
            {
                // Errors are logged without a stack trace, after a prefix read from the string
                // table.
                DiagnosticLogger.ReportNoStack(StringResources.StringTable.GetString(108634) + ex.Message);
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        internal static void MoveLineUp(ref TextBox c)
        {
            int firstindex = c.GetFirstCharIndexOfCurrentLine();
            int lineindex = c.GetLineFromCharIndex(firstindex);
            // The top line has no line above it, so nothing changes.
            if (lineindex == 0)
            {
                return;
            }
            // The two lines are swapped in the copy and written back. Re-selecting the moved line
            // keeps the caret on it, so repeated calls keep moving the same line, e.g. A,B,C with
            // the caret on C becomes A,C,B with C selected.
            string[] lines = c.Lines;
            string temp = lines[lineindex];
            lines[lineindex] = lines[lineindex - 1];
            lines[lineindex - 1] = temp;
            c.Lines = lines;
            c.Select(c.GetFirstCharIndexFromLine(lineindex - 1), lines[lineindex - 1].Length);
        }

        /// <summary>
        /// 下移
        /// </summary>
        internal static void MoveLineDown(ref TextBox c)
        {
            int firstindex = c.GetFirstCharIndexOfCurrentLine();
            int lineindex = c.GetLineFromCharIndex(firstindex);
            string[] lines = c.Lines;
            // This catches the last line and also an empty box, where lineindex is 0 and 0 >= -1
            // returns at once.
            if (lineindex >= lines.Length - 1)
            {
                return;
            }
            string temp = lines[lineindex + 1];
            lines[lineindex + 1] = lines[lineindex];
            lines[lineindex] = temp;
            c.Lines = lines;
            c.Select(c.GetFirstCharIndexFromLine(lineindex + 1), lines[lineindex + 1].Length);
        }

        /// <summary>
        /// 删除行
        /// </summary>
        internal static void RemoveLine(ref TextBox c, object obj)
        {
            try
            {
                List<string> lines = new List<string>();
                foreach (string item in c.Lines)
                {
                    // Both sides are trimmed and lower-cased, so "  Foo" and "foo " both match
                    // "FOO". Every matching line is dropped, not just the first.
                    if (item.ToLower().Trim() == obj.ToString().ToLower().Trim())
                    {
                        continue;
                    }
                    lines.Add(item);
                }
                c.Lines = lines.ToArray();
            }
            catch (Exception ex)
            {
                DiagnosticLogger.ReportSilently(StringResources.StringTable.GetString(108648) + ex.Message);
            }
        }

        /// <summary>
        /// 删除多行
        /// </summary>
        internal static void RemoveLines(ref TextBox c, List<string> s)
        {
            try
            {
                foreach (string item in s)
                {
                    // Each item rebuilds the whole text once. RemoveLine catches and logs its own
                    // errors, so one failing item does not stop the rest.
                    RemoveLine(ref c, item);
                }
            }
            catch (Exception ex)
            {
                DiagnosticLogger.ReportSilently(StringResources.StringTable.GetString(108686) + ex.Message);
            }
        }


        /// <summary>
        /// 添加单行
        /// </summary>
        internal static void AddSingleLine(object c, ref TextBox d, object e)
        {
            string[] objlist = new string[1];
            // AddUniqueLines casts its first argument to string[], so the single value is wrapped
            // in a one-element array.
            objlist[0] = (string)c;
            AddUniqueLines(objlist, ref d, e);
        }

        /// <summary>
        /// 添加多行
        /// </summary>
        internal static void AddLines(List<string> c, ref TextBox d, object e)
        {
            // A null or empty list or a null box leaves the text unchanged.
            if (c != null && c.Count > 0 && d != null)
            {
                AddUniqueLines(c.ToArray(), ref d, e);
            }
        }


        /// <summary>
        /// 按标记筛选后添加不重复的行
        /// </summary>
        internal static void AddUniqueLines(object c, ref TextBox d, object e)
        {
            try
            {
                List<string> lines = new List<string>();
                // Existing empty lines and lines starting with a string-table prefix are dropped
                // here, so the final write removes them even when nothing new is added.
                if (d.Lines.Length > 0)
                {
                    foreach (string item in d.Lines)
                    {
                        if (item.Length == 0)
                        {
                            continue;
                        }
                        if (item.StartsWith(StringResources.StringTable.GetString(108724)))
                        {
                            continue;
                        }
                        lines.Add(item);
                    }
                }

                // An empty filter is replaced by a default from the string table.
                if ((string)e == "")
                {
                    e = StringResources.StringTable.GetString(6812);
                }
                bool all = false;
                // The returned filters are lower-case. The call sets all through ref, and when it
                // is true every name passes.
                List<string> filters = TagListParser.SplitLowercaseList(e, ref all);

                // c must really be a string[]. Both AddLines and AddSingleLine build one.
                string[] cc = (string[])c;
                foreach (string item in cc)
                {
                    // Incoming lines starting with this string-table prefix are skipped.
                    if (item.StartsWith(StringResources.StringTable.GetString(8506)))
                    {
                        continue;
                    }
                    // Lines for which FileHelper.GetTypeOrMemberName returns an empty name are
                    // skipped. Otherwise that name, lower-cased, is checked against the filters.
                    string name = FileHelper.GetTypeOrMemberName(item);
                    if (name.Length == 0)
                    {
                        continue;
                    }
                    if (!all && !filters.Contains(name.ToLower()))
                    {
                        continue;
                    }
                    // The duplicate check is exact and case-sensitive against kept and
                    // already-added lines. With an existing "a.txt" and incoming "a.txt" and
                    // "A.txt", only "A.txt" is added.
                    if (!lines.Contains(item))
                    {
                        lines.Add(item);
                    }
                }

                d.Lines = lines.ToArray();
            }
            catch (Exception ex)
            {
                DiagnosticLogger.ReportSilently(StringResources.StringTable.GetString(108730) + ex.Message);
            }
        }

        /// <summary>
        /// 合并行
        /// </summary>
        internal static void MergeLines(ref TextBox c, List<string> d, bool Replace)
        {
            if (d == null)
            {
                return;
            }
            if (c == null)
            {
                return;
            }


            List<string> lines = new List<string>();
            lines.AddRange(c.Lines);

            // Existing lines are always kept. With Replace true every item of d is appended,
            // duplicates included. Otherwise only items not already present are appended.
            if (Replace)
            {
                lines.AddRange(d);
            }
            else
            {
                foreach (string item in d)
                {
                    if (!lines.Contains(item))
                        lines.Add(item);
                }
            }
            c.Lines = lines.ToArray();
        }

        /// <summary>
        /// 添加至多行文本内
        /// </summary>
        internal static void AddLineToText(ref TextBox c, object s, bool myRepeat)
        {
            // An empty box takes s as its whole text, and the duplicate check is skipped.
            if (c.Text.Length == 0)
            {
                c.Text = (string)s;
                return;
            }
            List<string> lines = new List<string>();
            lines.AddRange(c.Lines);
            // With myRepeat false, s is ignored when an identical line already exists.
            if (myRepeat == false)
            {
                if (lines.Contains((string)s))
                {
                    return;
                }
                lines.Add((string)s);
            }
            else
            {
                lines.Add((string)s);
            }
            c.Lines = lines.ToArray();
        }

        /// <summary>
        /// 转换成序号格式
        /// </summary>
        internal static void RenumberLines(ref TextBox c)
        {
            // The counter rises only on non-blank lines, so "x", "", "y" become
            // prefix+"1"+suffix+"x", "", prefix+"2"+suffix+"y".
            int a = 1;
            List<string> lines = new List<string>();

            string[] texts = c.Lines;
            for (int i = 0; i < texts.Length; i++)
            {
                // Each line first goes through RemoveAfterDelimiter with the same two string-table
                // delimiters that are later put around the number.
                string item = TextHelpers2.RemoveAfterDelimiter(texts[i], StringResources.StringTable.GetString(41412), StringResources.StringTable.GetString(41418));

                if (item.Trim().Length > 0)
                {
                    item = StringResources.StringTable.GetString(41412) + a.ToString() + StringResources.StringTable.GetString(41418) + item;
                    a++;
                }
                lines.Add(item);
            }

            c.Lines = lines.ToArray();
        }


        /// <summary>
        /// 移除序号
        /// </summary>
        internal static void TrimAllLines(ref TextBox c)
        {
            List<string> lines = new List<string>();

            string[] texts = c.Lines;

            foreach (string item in texts)
            {
                // The same RemoveAfterDelimiter call as in RenumberLines is applied to every line,
                // with no numbers added back.
                lines.Add(TextHelpers2.RemoveAfterDelimiter(item, StringResources.StringTable.GetString(41412), StringResources.StringTable.GetString(41418)));
            }

            c.Lines = lines.ToArray();
        }


        /// <summary>
        /// 文字框拖动
        /// </summary>
        private static void OnDragEnter(object c, object d)
        {
            DragEventArgs args = (DragEventArgs)d;
            // Only file drops get an effect. The cursor is set on the form that holds the control.
            if (args.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                args.Effect = DragDropEffects.All;
                (c as Control).FindForm().Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// 文件拖入,进行显示
        /// </summary>
        private static void OnDragDrop(object c, object d)
        {
            TextBox box = c as TextBox;
            string[] filenames;
            string D = "";
            // The cursor is restored before the files are handled.
            box.FindForm().Cursor = Cursors.Default;
            filenames = (string[])((DragEventArgs)d).Data.GetData(DataFormats.FileDrop);
            // The Tag text becomes both the mode and the filter. A null Tag gives an empty string.
            if (box.Tag != null)
            {
                D = box.Tag.ToString();
            }
            HandleDroppedFiles(ref box, D, filenames);
        }

        /// <summary>
        /// 处理文件
        /// </summary>
        private static void HandleDroppedFiles(ref TextBox box, object tag, object filenames)
        {
            List<string> list = new List<string>();
            foreach (string item in (string[])filenames)
            {
                string p = item;
                // Existing files are collected and added together after the loop. Other paths are
                // handled one at a time.
                if (File.Exists(p))
                {
                    list.Add(item);
                    continue;
                }

                // With no tag on a single-line box, the path replaces the text, so the last such
                // path dropped wins.
                if (((string)tag).Length == 0 && !box.Multiline)
                {
                    box.Text = p;
                }
                else if (((string)tag).IndexOf(StringResources.StringTable.GetString(108748)) != -1)
                {
                    box.Text = p;
                }
                else
                {
                    // Otherwise the entries FileHelper.ListFiles returns for the path are merged
                    // through AddUniqueLines, using the tag as the filter.
                    List<string> tt = FileHelper.ListFiles(p, false, "");
                    AddUniqueLines(tt.ToArray(), ref box, tag);
                }
            }

            // The collected files go through AddUniqueLines in one call, with the same tag filter.
            if (list.Count > 0)
            {
                AddUniqueLines(list.ToArray(), ref box, tag);
            }
        }


    }
}
