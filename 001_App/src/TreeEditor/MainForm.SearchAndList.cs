using System;
using System.Drawing;
using System.Windows.Forms;

namespace TreeEditor
{
    internal partial class MainForm : Form
    {
        private void button9_Click(object sender, EventArgs e)
        {
            string str = inputBox.Text;

            if (str.Length == 0)
            {
                str = String.Empty;
            }
            Color c = Color.FromArgb(0xE0, 0xE0, 0xE0);

            // Collapsing first means that after the search, only the branches holding matches stay
            // expanded, because EnsureVisible and Parent.Expand in HighlightNodes reopen just
            // those paths.
            treeView.CollapseAll();
            HighlightNodes(treeView.Nodes, str, c);
        }

        /// <summary>
        /// Walks the tree depth-first and colors every node: a match gets the given color, and any
        /// other node gets the tree's own background. This also clears highlights left by an
        /// earlier search. The test uses string.IndexOf(string), which is case-sensitive and
        /// culture-sensitive.
        /// </summary>
        private void HighlightNodes(TreeNodeCollection nodes, string text, Color color)
        {
            foreach (TreeNode o in nodes)
            {
                if (o.Text.IndexOf(text) == -1)
                {
                    o.BackColor = treeView.BackColor;
                }
                else
                {
                    o.EnsureVisible();
                    o.BackColor = color;
                    if (o.Parent != null)
                    {
                        o.Parent.Expand();
                    }
                }

                // The method descends into children whether or not the parent matched, so matches
                // nested under non-matching nodes are still found.
                if (o.Nodes.Count > 0)
                {
                    HighlightNodes(o.Nodes, text, color);
                }
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same search as the button; the handler
            // ignores its sender and args, so passing nulls is harmless.
            if (e.KeyCode == Keys.Enter)
                button9_Click(null, null);
        }

        /// <summary>
        /// Flips countBox between enabled and disabled each time it fires; the sender and args are
        /// not used.
        /// </summary>
        private void UpdateToggleState(object sender, EventArgs e)
        {
            if (countBox.Enabled)
            {
                countBox.Enabled = false;
            }
            else
            {
                countBox.Enabled = true;
            }
        }

        private void ShowSelectedItem(object sender, EventArgs e)
        {
            // Only the currently selected text of CurrentFilePath is handed on, not the whole
            // contents.
            ExportTree("", CurrentFilePath.SelectedText);
        }

        private void InsertionSort(object sender, EventArgs e)
        {
            int start = CurrentFilePath.GetFirstCharIndexOfCurrentLine();
            int line = CurrentFilePath.GetLineFromCharIndex(start);
            // The first line has no line above it, so there is nothing to swap.
            if (line == 0)
            {
                return;
            }

            string[] lines = CurrentFilePath.Lines;
            string previous = lines[line - 1];
            lines[line - 1] = lines[line];
            lines[line] = previous;
            // Assigning Lines replaces the whole text, which discards the old selection; the
            // Select call that follows restores it onto the moved line.
            CurrentFilePath.Lines = lines;
            CurrentFilePath.Select(CurrentFilePath.GetFirstCharIndexFromLine(line - 1), lines[line - 1].Length);
        }

        private void MoveItemDown(object sender, EventArgs e)
        {
            int start = CurrentFilePath.GetFirstCharIndexOfCurrentLine();
            int line = CurrentFilePath.GetLineFromCharIndex(start);
            string[] lines = CurrentFilePath.Lines;
            if (line >= lines.Length - 1)
            {
                return;
            }

            string next = lines[line + 1];
            lines[line + 1] = lines[line];
            lines[line] = next;
            CurrentFilePath.Lines = lines;
            CurrentFilePath.Select(CurrentFilePath.GetFirstCharIndexFromLine(line + 1), lines[line + 1].Length);
        }

        private void ParseItemEntries(object sender, EventArgs e)
        {
            string format = fileNameBox.Text;
            if (!format.Equals("[format 1]") && !format.Equals("[format 2]"))
            {
                MessageBox.Show("");
                return;
            }

            // Existing numbering is stripped first, so running this again replaces the prefixes
            // instead of stacking new ones on top of old ones.
            NormalizeItems(null, null);
            // The first character of the format becomes the running counter, and the rest is a
            // fixed suffix added after it on every line.
            string prefix = format.Substring(0, 1);
            string suffix = format.Substring(1);
            string[] lines = CurrentFilePath.Lines;

            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Length == 0)
                {
                    continue;
                }

                if (i < 5 && lines[i].Replace("%%1", "").IndexOf("") != -1)
                {
                    if (lines[i].Replace("%%1", "").Length < 6)
                    {
                        continue;
                    }
                }

                // The counter advances only after a prefix is actually written, so blank and
                // skipped lines do not use up a number.
                lines[i] = string.Concat(prefix, suffix, lines[i]);

                if (format.Equals("[format 1]"))
                {
                    int number = Convert.ToInt32(prefix);
                    number++;
                    prefix = number.ToString();
                }
                else
                {
                    // In this branch the counter is a single character that steps to the next
                    // character code, so 'a' would be followed by 'b'.
                    byte code = (byte)prefix[0];
                    code++;
                    prefix = ((char)code).ToString();
                }
            }

            CurrentFilePath.Lines = lines;
        }

        /// <summary>
        /// Removes a leading marker from each line. A line that starts with digits loses up to two
        /// of them plus one following marker character. Any other line loses its first two
        /// characters only when the second one is a marker.
        /// </summary>
        private void NormalizeItems(object sender, EventArgs e)
        {
            string[] lines = CurrentFilePath.Lines;

            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Length == 0)
                {
                    continue;
                }

                if (char.IsDigit(lines[i][0]))
                {
                    lines[i] = lines[i].Substring(1);
                    if (lines[i].Length > 0 && char.IsDigit(lines[i][0]))
                    {
                        lines[i] = lines[i].Substring(1);
                    }
                    if (lines[i].Length == 0)
                    {
                        continue;
                    }

                    string first = lines[i][0].ToString();
                    if (first.Equals("") || first.Equals("") || first.Equals("") || first.Equals("%%1"))
                    {
                        lines[i] = lines[i].Substring(1);
                    }
                }
                else
                {
                    int code = Convert.ToInt32(lines[i][0]);
                    // Lines that start with a NUL, a space or a character at or above code 128 are
                    // left unchanged.
                    if (code >= 128 || code == 48 || code == 0 || code == 32)
                    {
                        continue;
                    }
                    // The marker check below reads the second character, so single-character lines
                    // are skipped here.
                    if (lines[i].Length < 2)
                    {
                        continue;
                    }

                    string second = lines[i][1].ToString();
                    if (second.Equals("") || second.Equals("") || second.Equals("") || second.Equals("%%1"))
                    {
                        lines[i] = lines[i].Substring(2);
                    }
                }
            }

            CurrentFilePath.Lines = lines;
        }

        private void ShowResultMessage(object sender, EventArgs e)
        {
            string paragraphBreak = Environment.NewLine + Environment.NewLine;
            string message = "";
            message = message + "";
            message = message + "";
            message = message + "";
            message = message + "";
            message = message + "";
            message = message + "";
            message = message + "";
            message = message + "";
            message = message + "";
            message = message + "";
            // Each [paragraph] placeholder becomes a blank line between paragraphs.
            message = message.Replace("[paragraph]", paragraphBreak);
            MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// On a click, selects the whole line under the caret.
        /// </summary>
        private void SelectItemOnClick(object sender, MouseEventArgs e)
        {
            int start = CurrentFilePath.GetFirstCharIndexOfCurrentLine();
            int line = CurrentFilePath.GetLineFromCharIndex(start);
            string[] lines = CurrentFilePath.Lines;
            // Guards against a caret line with no entry in Lines, as happens when the text is
            // empty and Lines has no elements.
            if (line >= lines.Length)
            {
                return;
            }

            string text = lines[line];
            CurrentFilePath.Select(start, text.Length);
        }
    }
}
