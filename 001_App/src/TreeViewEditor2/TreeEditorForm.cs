/*
 * Implements a tree-based text picker in a form. At construction the tree is loaded from a data
 * file, or from a default tree when that file is empty or absent, and a set of option controls
 * plus the output text box are passed to SettingsManager under two keys. On close the same keys
 * and control sets go back through SettingsManager, and the tree is written back unless loading
 * failed. The user edits the tree by moving, indenting, outdenting and renaming nodes, and picks
 * nodes into OutputTextBox. After each insertion FitOutputWidth widens that box to its longest
 * line and can double-space its lines. Search highlights matching nodes, and ExportTree writes the
 * tree as indented text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using DiagnosticsLogging;
using ProcessMonitor.Utilities;
using SettingsPersistence;
using TextFileTools;
using ShellHelper = Authoring.ShellHelper;

namespace TreeViewEditor2
{
    using StringTable = StringResources.StringTable;

    internal partial class TreeEditorForm : Form
    {
        /// <summary>
        /// Each field is looked up in StringTable by numeric ID. Field initializers run before the
        /// constructor body, so these are set before InitializeComponent and LoadTreeData.
        /// </summary>
        private string snippet01 = StringTable.GetString(364396);
        private string snippet02 = StringTable.GetString(25022);
        private string snippet03 = StringTable.GetString(364488);
        private string snippet04 = StringTable.GetString(13490);
        private string snippet05 = StringTable.GetString(13542);
        private string snippet06 = StringTable.GetString(13634);
        private string snippet07 = StringTable.GetString(13686);
        private string snippet08 = StringTable.GetString(13714);
        private string snippet09 = StringTable.GetString(13766);
        private string snippet10 = StringTable.GetString(13794);
        private string snippet11 = StringTable.GetString(13822);
        private string snippet12 = StringTable.GetString(13874);
        private string snippet13 = StringTable.GetString(13902);
        private string snippet14 = StringTable.GetString(364540);
        private string snippet15 = StringTable.GetString(364656);
        private string snippet16 = StringTable.GetString(13954);
        private string snippet17 = StringTable.GetString(14006);
        private string snippet18 = StringTable.GetString(14058);
        private string snippet19 = StringTable.GetString(364708);
        private string snippet20 = StringTable.GetString(364800);
        private string snippet21 = StringTable.GetString(364852);
        private string snippet22 = StringTable.GetString(364904);
        private string snippet23 = StringTable.GetString(364956);
        private string snippet24 = StringTable.GetString(364984);
        private string snippet25 = StringTable.GetString(365012);
        private string snippet26 = StringTable.GetString(365064);
        private string snippet27 = StringTable.GetString(365092);
        private string snippet28 = StringTable.GetString(365144);
        private string snippet29 = StringTable.GetString(365172);
        private string snippet30 = StringTable.GetString(365224);
        private string snippet31 = StringTable.GetString(365252);
        private string snippet32 = StringTable.GetString(4018);
        private string snippet33 = StringTable.GetString(365368);
        private string snippet34 = StringTable.GetString(72296);
        private string snippet35 = StringTable.GetString(365460);
        private string snippet36 = StringTable.GetString(365488);
        private string snippet37 = StringTable.GetString(17086);
        private string snippet38 = StringTable.GetString(225032);
        private string snippet39 = StringTable.GetString(365516);
        private string snippet40 = StringTable.GetString(365544);
        private string snippet41 = StringTable.GetString(365612);
        private string snippet42 = StringTable.GetString(365640);
        private string snippet43 = StringTable.GetString(365732);
        private string snippet44 = StringTable.GetString(233092);
        private string snippet45 = StringTable.GetString(233144);
        private string snippet46 = StringTable.GetString(365760);
        private string snippet47 = StringTable.GetString(365828);
        private string snippet48 = StringTable.GetString(365880);
        private string snippet49 = StringTable.GetString(365948);
        private string snippet50 = StringTable.GetString(366000);
        private string snippet51 = StringTable.GetString(366068);
        private string snippet52 = StringTable.GetString(366120);
        private string snippet53 = StringTable.GetString(366188);
        private string snippet54 = StringTable.GetString(366240);
        private string snippet55 = StringTable.GetString(233624);
        private string snippet56 = StringTable.GetString(366308);
        private string snippet57 = StringTable.GetString(366360);
        private string snippet58 = StringTable.GetString(366412);
        private string snippet59 = StringTable.GetString(366504);
        private string snippet60 = StringTable.GetString(366572);
        private string snippet61 = StringTable.GetString(366640);
        /// <summary>
        /// Container of designer-created components, released in Dispose.
        /// </summary>
        private IContainer components;
        private object uiElement01;
        private TreeView treeView;
        private object uiElement02;
        private object uiElement03;
        private object uiElement04;
        private object uiElement05;
        private object uiElement06;
        private object uiElement07;
        private object uiElement08;
        private object uiElement09;
        private object settingsControl2;
        private object settingsControl4;
        private object settingsControl3;
        private object uiElement10;
        private object uiElement11;
        private object uiElement12;
        private object uiElement13;
        private object uiElement14;
        private object uiElement15;
        private object uiElement16;
        private object uiElement17;
        private object uiElement18;
        private object uiElement19;
        private object uiElement20;
        private object uiElement21;
        private object uiElement22;
        private object uiElement23;
        private object uiElement24;
        private object uiElement25;
        private object uiElement26;
        private ToolStripTextBox searchTextBox;
        private object uiElement27;
        /// <summary>
        /// Pane that collects picked node texts, one per line. It is stored in SettingsManager
        /// under its own key, apart from SettingsControls.
        /// </summary>
        internal TextBox OutputTextBox;
        private Control sidePanel;
        /// <summary>
        /// Auto-sizing label that FitOutputWidth uses only to measure the rendered width of each
        /// output line in the output font.
        /// </summary>
        private Label measureLabel;
        private object uiElement28;
        private object settingsControl1;
        private object uiElement29;
        private object uiElement30;
        private object settingsControl5;
        private object uiElement31;
        private object uiElement32;
        /// <summary>
        /// When checked, every FitOutputWidth call reformats the output so that each line is
        /// followed by one blank line.
        /// </summary>
        private CheckBox doubleSpacingCheckBox;
        private object uiElement33;
        private object uiElement34;
        private object uiElement35;
        internal TextBox DisplayTextBox;
        private object uiElement36;
        private Control fontNameBox;
        private object uiElement37;
        private object uiElement38;
        private Control templateTextBox;
        private object uiElement39;
        private object settingsControl6;
        private object uiElement40;
        private string snippet62 = StringTable.GetString(68654);
        private string snippet63 = StringTable.GetString(366692);
        private string snippet64 = StringTable.GetString(366936);
        private string snippet65 = StringTable.GetString(367092);
        private string snippet66 = StringTable.GetString(367184);
        private string snippet67 = StringTable.GetString(367276);
        private string snippet68 = StringTable.GetString(367752);
        private string snippet69 = StringTable.GetString(367780);
        private string snippet70 = StringTable.GetString(367832);
        private string snippet71 = StringTable.GetString(367988);
        private string snippet72 = StringTable.GetString(368080);
        private string snippet73 = StringTable.GetString(368300);
        private string snippet74 = StringTable.GetString(368352);
        private string snippet75 = StringTable.GetString(368404);
        private string snippet76 = StringTable.GetString(368600);
        private string snippet77 = StringTable.GetString(368692);
        private string snippet78 = StringTable.GetString(53484);
        private string snippet79 = StringTable.GetString(368952);
        private string snippet80 = StringTable.GetString(369020);
        /// <summary>
        /// Stores the first constructor argument.
        /// </summary>
        private bool optionFlag;
        /// <summary>
        /// When true, TreeEditorForm_Load flips the side panel's visibility once.
        /// </summary>
        private bool togglePanelOnLoad;
        /// <summary>
        /// Set when the tree file exists but cannot be loaded. FormClosing then skips saving, so
        /// the tree shown in its place is not written over that file.
        /// </summary>
        private bool treeLoadFailed;
        /// <summary>
        /// Objects used by PositionAnnotation. It does nothing while annotation is null.
        /// </summary>
        private object comObject1;
        private SolidWorks.Interop.sldworks.IAnnotation annotation;
        private object comObject2;
        private SolidWorks.Interop.sldworks.IMathUtility mathUtility;
        private SolidWorks.Interop.sldworks.IMathTransform mathTransform;

        /// <summary>
        /// Static, so it is shared by every instance. It is created the first time
        /// PositionAnnotation needs it, and later calls reuse it without binding again.
        /// </summary>
        private static CallSite<Func<CallSite, SolidWorks.Interop.sldworks.MathPoint, object, object>> transformPointSite;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both constructors must run InitializeComponent before LoadTreeData, because loading
        /// fills treeView and reads OutputTextBox, sidePanel and measureLabel.
        /// </summary>
        internal TreeEditorForm(bool flag)
        {
            InitializeComponent();
            optionFlag = flag;
            LoadTreeData();
        }

        internal TreeEditorForm(bool flag, bool togglePanel)
        {
            InitializeComponent();
            optionFlag = flag;
            togglePanelOnLoad = togglePanel;
            LoadTreeData();
        }

        private void LoadTreeData()
        {
            // A missing file is not an error. The tree then stays empty and the default is used
            // below.
            if (File.Exists(GetTreeDataPath()))
            {
                try
                {
                    TreeInfo.TreeViewSeri serializer = new TreeInfo.TreeViewSeri();
                    serializer.LoadTVData(treeView, GetTreeDataPath());
                }
                catch (Exception ex)
                {
                    // Marks the failure so that closing will not save, and reports the error both
                    // to the log and to the user.
                    treeLoadFailed = true;
                    DiagnosticLogger.ReportSilently(ex.Message);
                    MessageBox.Show(ex.Message);
                }
            }
            // Reached both when the file is missing and when loading failed or produced no nodes.
            // In each case the tree is filled from GetDefaultTree through ImportTree.
            if (treeView.Nodes.Count == 0)
            {
                ImportTree(GetDefaultTree(), false);
            }
            // Paired with the MatchesControlText calls in FormClosing, which use the same keys.
            // SettingsControls returns the controls in a fixed order, so the two sides see the
            // same sequence.
            SettingsManager.IndexOfKey(SettingsControls, StringTable.GetString(369112));
            SettingsManager.IndexOfKey(new object[] { OutputTextBox }, StringTable.GetString(369130));
            // Runs after the settings step so the width fits whatever text OutputTextBox now
            // holds.
            FitOutputWidth();
        }

        private void TreeEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An empty tree is never saved, and neither is a tree shown after a failed load.
            if (treeView.Nodes.Count > 0 && !treeLoadFailed)
            {
                try
                {
                    TreeInfo.TreeViewSeri serializer = new TreeInfo.TreeViewSeri();
                    serializer.SaveTVData(treeView, GetTreeDataPath());
                }
                catch (Exception ex)
                {
                    DiagnosticLogger.ReportSilently(ex.Message);
                    MessageBox.Show(ex.Message);
                }
            }
            SettingsManager.MatchesControlText(SettingsControls, StringTable.GetString(369112));
            SettingsManager.MatchesControlText(new object[] { OutputTextBox }, StringTable.GetString(369130));
        }

        /// <summary>
        /// Builds a new array on every read, always in the same order. Changing that order changes
        /// which control is paired with which stored position under the shared key.
        /// </summary>
        private object[] SettingsControls
        {
            get
            {
                return new object[]
                {
                    settingsControl1,
                    templateTextBox,
                    settingsControl2,
                    settingsControl3,
                    settingsControl4,
                    fontNameBox,
                    doubleSpacingCheckBox,
                    settingsControl5,
                    settingsControl6
                };
            }
        }

        internal void TreeEditorForm_Load(object sender, EventArgs e)
        {
            // Keeps the form above other windows.
            AppMonitor.SetTopMost(FindForm(), true);
            // Fills an empty output pane from templateTextBox. A pane with content, or an empty
            // template, leaves the output as it is.
            if (OutputTextBox.Text.Length == 0 && templateTextBox.Text.Length > 0)
            {
                OutputTextBox.Text = templateTextBox.Text;
            }
            if (togglePanelOnLoad)
            {
                // Uses the same toggle as the button, so a panel that starts visible is hidden
                // here.
                TogglePanel_Click(null, null);
            }
        }

        private void ExportTree(TreeView tree, string path)
        {
            // Output starts with a newline, then one line per node in depth-first order.
            string text = Environment.NewLine;
            foreach (TreeNode node in tree.Nodes)
            {
                AppendNodeText(node, 0, ref text);
            }
            // The text is written as UTF-8. ShellHelper.Release is called on the path only when
            // TextHelpers2 reports a successful write.
            bool written = TextHelpers2.WriteTextWithEncoding(path, text, Encoding.UTF8);
            if (written)
            {
                ShellHelper.Release(path);
            }
        }

        /// <summary>
        /// Appends the node at the indent for its level, then its children one level deeper. A
        /// blank line follows each node that has children. For a root A with children B and C, the
        /// result is A, indent+B, indent+C, then an empty line.
        /// </summary>
        private void AppendNodeText(TreeNode node, int level, ref string text)
        {
            string indent = "";
            // The indent is level copies of one StringTable string. A root at level 0 gets none.
            for (int i = 0; i < level; i++)
            {
                indent = indent + StringTable.GetString(369184);
            }
            text = text + indent + node.Text + Environment.NewLine;
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    AppendNodeText(child, level + 1, ref text);
                }
                text = text + Environment.NewLine;
            }
        }

        private void Search_Click(object sender, EventArgs e)
        {
            string text = searchTextBox.Text;
            if (text.Length == 0)
            {
                // An empty search box is replaced by a fixed StringTable string, so
                // HighlightMatches always gets some text to look for.
                text = StringTable.GetString(369194);
            }
            Color color = Color.FromArgb(224, 224, 224);
            // Collapsing first means only branches that hold a match are reopened by
            // HighlightMatches.
            treeView.CollapseAll();
            HighlightMatches(treeView.Nodes, text, color);
        }

        /// <summary>
        /// Walks every node at every depth. It does not stop at a match, so nested matches are also
        /// found.
        /// </summary>
        private void HighlightMatches(TreeNodeCollection nodes, string text, Color color)
        {
            foreach (TreeNode node in nodes)
            {
                // Uses a case-sensitive substring test with string.IndexOf(string).
                if (node.Text.IndexOf(text) != -1)
                {
                    node.EnsureVisible();
                    // A matching node is scrolled into view, shaded, and has its parent expanded.
                    node.BackColor = color;
                    if (node.Parent != null)
                    {
                        node.Parent.Expand();
                    }
                }
                else
                {
                    // A non-matching node gets the tree's back color, which clears shading left by
                    // an earlier search.
                    node.BackColor = treeView.BackColor;
                }
                if (node.Nodes.Count > 0)
                {
                    HighlightMatches(node.Nodes, text, color);
                }
            }
        }

        private void SearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                Search_Click(null, null);
            }
        }

        private void TogglePanel_Click(object sender, EventArgs e)
        {
            if (sidePanel.Visible)
            {
                sidePanel.Visible = false;
            }
            else
            {
                sidePanel.Visible = true;
            }
        }

        private void Export_Click(object sender, EventArgs e)
        {
            // Passes an empty first argument together with the whole output text.
            ExportText("", OutputTextBox.Text);
        }

        /// <summary>
        /// Strips leading numbering from each output line. One or two leading digits are removed,
        /// then one following character if it equals any of four StringTable strings. A line that
        /// starts with another character below code 128, other than 0, NUL or space, loses its
        /// first two characters when its second character matches one of those strings.
        /// </summary>
        private void CleanLines_Click(object sender, EventArgs e)
        {
            string[] lines = OutputTextBox.Lines;
            for (int i = 0; i < lines.Length; i++)
            {
                // Empty lines are skipped, so index 0 is only read on a line with content.
                if (lines[i].Length == 0)
                {
                    continue;
                }
                try
                {
                    if (char.IsNumber(lines[i][0]))
                    {
                        lines[i] = lines[i].Substring(1);
                        if (char.IsNumber(lines[i][0]))
                        {
                            lines[i] = lines[i].Substring(1);
                        }
                        string first = lines[i][0].ToString();
                        if (first == StringTable.GetString(25578) || first == StringTable.GetString(369264)
                            || first == StringTable.GetString(9452) || first == StringTable.GetString(4592))
                        {
                            lines[i] = lines[i].Substring(1);
                        }
                    }
                    else
                    {
                        int code = Convert.ToInt32(lines[i][0]);
                        int secondCode = Convert.ToInt32(lines[i][1]);
                        if (code < 128 && code != 48 && code != 0 && code != 32)
                        {
                            string second = lines[i][1].ToString();
                            if (second == StringTable.GetString(25578) || second == StringTable.GetString(369264)
                                || second == StringTable.GetString(9452) || second == StringTable.GetString(4592))
                            {
                                lines[i] = lines[i].Substring(2);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception on one line is logged with a prefix, and the loop moves on. Any
                    // stripping already assigned to that line stays.
                    DiagnosticLogger.ReportSilently(StringTable.GetString(369270) + ex.Message);
                }
            }
            // Writes all lines back at once. The rest of the text box content is replaced.
            OutputTextBox.Lines = lines;
        }

        /// <summary>
        /// The width is never less than sidePanel's width. For example, with a 200-pixel panel and
        /// a longest line measuring 250, the box becomes 260.
        /// </summary>
        private void FitOutputWidth()
        {
            measureLabel.AutoSize = true;
            measureLabel.Font = OutputTextBox.Font;
            int width = sidePanel.Width;
            string[] lines = OutputTextBox.Lines;
            for (int i = 0; i < lines.Length; i++)
            {
                measureLabel.Text = lines[i];
                // Refresh makes the auto-sized label update its Width before it is read.
                measureLabel.Refresh();
                width = Math.Max(width, measureLabel.Width + 10);
            }
            OutputTextBox.Width = width;
            // Collapses runs of three, then two, newlines into one, then doubles every newline.
            // "a\n\n\nb" becomes "a\nb" and then "a\n\nb". Repeating the steps gives the same
            // text, so calling this many times is stable.
            if (doubleSpacingCheckBox.Checked)
            {
                string newLine = Environment.NewLine;
                OutputTextBox.Text = OutputTextBox.Text.Replace(newLine + newLine + newLine, newLine);
                OutputTextBox.Text = OutputTextBox.Text.Replace(newLine + newLine, newLine);
                OutputTextBox.Text = OutputTextBox.Text.Replace(newLine, newLine + newLine);
            }
        }

        private void TreeEditorForm_Resize(object sender, EventArgs e)
        {
            FitOutputWidth();
            // FitOutputWidth already keeps the width at least sidePanel's width. This line keeps
            // that floor after the resize.
            OutputTextBox.Width = Math.Max(OutputTextBox.Width, sidePanel.Width);
        }

        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the node under the pointer so the later key and menu actions act on it.
            // Clicking empty space clears the selection, because GetNodeAt returns null.
            TreeNode node = treeView.GetNodeAt(e.X, e.Y);
            treeView.SelectedNode = node;
        }

        private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Turns label editing off again. Rename_Click switches it on only for the one edit.
            treeView.LabelEdit = false;
            string label = e.Label;
            string oldText = e.Node.Text;
            if (label == oldText)
            {
                return;
            }
            // A null label means the edit was cancelled. Empty labels are ignored too, so a node
            // never gets blank text from here.
            if (label != null && label.Length > 0)
            {
                // Name is kept equal to the new text.
                e.Node.Name = label;
                e.Node.Text = label;
            }
        }

        private void TreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView.GetNodeAt(e.X, e.Y);
            // Only leaf nodes are inserted on a double click. On a parent node the double click is
            // left to the tree's own expand and collapse.
            if (node != null && node.Nodes.Count == 0)
            {
                InsertNodeText(node);
            }
        }

        private void TreeView_KeyUp(object sender, KeyEventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            // Ctrl combinations need Control to be the only modifier held. Ctrl+Shift+Arrow, for
            // example, does nothing here.
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteNode_Click(null, null);
                }
                else if (e.KeyCode == Keys.Left)
                {
                    Outdent_Click(null, null);
                }
                else if (e.KeyCode == Keys.Right)
                {
                    Indent_Click(null, null);
                }
                else if (e.KeyCode == Keys.Up)
                {
                    MoveUp_Click(null, null);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    MoveDown_Click(null, null);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    InsertChildren_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                InsertNode_Click(null, null);
            }
        }

        private void InsertNode_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node != null)
            {
                InsertNodeText(node);
            }
        }

        private void InsertChildren_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            // A parent node inserts each direct child in order and then expands. A leaf inserts
            // itself.
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    InsertNodeText(child);
                }
                node.Expand();
            }
            else
            {
                InsertNodeText(node);
            }
        }

        /// <summary>
        /// When the node text already fills a whole line of the output, that text is selected
        /// rather than added again. Otherwise it is appended on a new line and selected. For
        /// example, output "alpha" plus node "beta" gives "alpha", newline, "beta", with "beta"
        /// selected.
        /// </summary>
        private void InsertNodeText(TreeNode node)
        {
            bool found = false;
            string[] lines = OutputTextBox.Lines;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line == node.Text)
                {
                    // Selects the first place the text occurs anywhere in the output.
                    OutputTextBox.Select(OutputTextBox.Text.IndexOf(line), line.Length);
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                string text = node.Text;
                // Adds a line break only when the output has content that does not already end in
                // one. An empty output gets no leading newline.
                if (OutputTextBox.Text.Length > 0 && !OutputTextBox.Text.EndsWith(Environment.NewLine))
                {
                    OutputTextBox.Text = OutputTextBox.Text + Environment.NewLine;
                }
                OutputTextBox.Text = OutputTextBox.Text + text;
                OutputTextBox.Select(OutputTextBox.Text.LastIndexOf(text), text.Length);
            }
            // Widens the box for the new line, and reapplies double spacing when it is on.
            FitOutputWidth();
        }

        private void Rename_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node != null)
            {
                // LabelEdit must be true before BeginEdit. TreeView_AfterLabelEdit sets it back to
                // false.
                treeView.LabelEdit = true;
                node.BeginEdit();
            }
        }

        private void ExpandAll_Click(object sender, EventArgs e)
        {
            treeView.ExpandAll();
        }

        private void CollapseAll_Click(object sender, EventArgs e)
        {
            treeView.CollapseAll();
        }

        private void MoveUp_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            int index = node.Index;
            // The first sibling has nowhere to go up to.
            if (index == 0)
            {
                return;
            }
            TreeNode parent = node.Parent;
            if (parent == null)
            {
                // Swaps the node with its previous sibling in whichever collection holds it, roots
                // or the parent's children. Removing a node can move the selection, so it is
                // selected again afterwards.
                treeView.Nodes.RemoveAt(index);
                treeView.Nodes.Insert(index - 1, node);
            }
            else
            {
                parent.Nodes.RemoveAt(index);
                parent.Nodes.Insert(index - 1, node);
            }
            treeView.SelectedNode = node;
        }

        private void MoveDown_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            int index = node.Index;
            TreeNode parent = node.Parent;
            if (parent == null)
            {
                // The last sibling cannot move down. For siblings A, B, C with B at index 1, B is
                // removed and inserted at 2, giving A, C, B.
                if (index >= treeView.Nodes.Count - 1)
                {
                    return;
                }
                treeView.Nodes.RemoveAt(index);
                treeView.Nodes.Insert(index + 1, node);
            }
            else
            {
                if (index >= parent.Nodes.Count - 1)
                {
                    return;
                }
                parent.Nodes.RemoveAt(index);
                parent.Nodes.Insert(index + 1, node);
            }
            treeView.SelectedNode = node;
        }

        private void Outdent_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            // A child of a root becomes a root placed just before its old parent. Roots are not
            // moved.
            if (node.Level == 1)
            {
                TreeNode parent = node.Parent;
                parent.Nodes.Remove(node);
                treeView.Nodes.Insert(parent.Index, node);
            }
            else if (node.Level > 1)
            {
                TreeNode parent = node.Parent;
                parent.Nodes.Remove(node);
                // A deeper node moves into its grandparent's children, just before its old parent.
                // For R>P>N, N becomes R's child above P.
                parent.Parent.Nodes.Insert(parent.Index, node);
            }
            node.EnsureVisible();
            treeView.SelectedNode = node;
        }

        private void Indent_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            // The new parent is the node shown just above. That can be the last visible descendant
            // of an expanded earlier sibling, not only the sibling itself.
            TreeNode target = node.PrevVisibleNode;
            if (target == null)
            {
                // For the first visible node, the node below is used instead. When that is the
                // node's own child, the next sibling is used, since a node cannot be moved under
                // its own child.
                target = node.NextVisibleNode;
                if (target != null && target.Parent == node)
                {
                    target = node.NextNode;
                }
            }
            if (target == null)
            {
                return;
            }
            if (node.Level == 0)
            {
                treeView.Nodes.Remove(node);
                // The node becomes the last child of the target.
                target.Nodes.Add(node);
            }
            else
            {
                node.Parent.Nodes.Remove(node);
                target.Nodes.Add(node);
            }
            // The target is given image 0. The moved node is given image 1 only if it has no
            // children.
            target.ImageIndex = target.SelectedImageIndex = 0;
            if (node.Nodes.Count == 0)
            {
                node.ImageIndex = node.SelectedImageIndex = 1;
            }
            target.Expand();
            node.EnsureVisible();
            treeView.SelectedNode = node;
        }

        private void NoAction_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Makes a point at (x, y, 0), applies the inverse of mathTransform to it through a member
        /// bound at run time, and moves the annotation to the resulting x and y with z set to 0. It
        /// always returns 0, and does nothing when annotation is null.
        /// </summary>
        private int PositionAnnotation(int x, int y, int z)
        {
            if (annotation != null)
            {
                SolidWorks.Interop.sldworks.MathPoint point =
                    (SolidWorks.Interop.sldworks.MathPoint)mathUtility.CreatePoint(new double[] { x, y, 0 });
                if (transformPointSite == null)
                {
                    // The member name comes from StringTable. The first argument uses the
                    // MathPoint compile-time type, and the second is bound by its run-time type.
                    transformPointSite = CallSite<Func<CallSite, SolidWorks.Interop.sldworks.MathPoint, object, object>>.Create(
                        Microsoft.CSharp.RuntimeBinder.Binder.InvokeMember(
                            CSharpBinderFlags.None,
                            StringTable.GetString(322786),
                            null,
                            typeof(TreeEditorForm),
                            new CSharpArgumentInfo[]
                            {
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null)
                            }));
                }
                point = (SolidWorks.Interop.sldworks.MathPoint)transformPointSite.Target(transformPointSite, point, mathTransform.Inverse());
                double[] position = (double[])point.ArrayData;
                annotation.SetPosition(position[0], position[1], 0d);
            }
            return 0;
        }

        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShellHelper.WriteIntegerLine(4);
        }

        private void ChooseFont_Click(object sender, EventArgs e)
        {
            FontDialog dialog = new FontDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Only the font's name is kept. Size and style from the dialog are dropped, and
                // cancelling leaves the box unchanged.
                fontNameBox.Text = dialog.Font.Name;
            }
        }
    }
}
