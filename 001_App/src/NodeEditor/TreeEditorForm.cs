/*
 * Edits a WinForms tree of text nodes next to a multiline text box and keeps the two in step: node
 * text is copied into the box by double-click, Enter or toolbar commands, and the box's lines can
 * be reordered, stripped of leading labels and double-spaced. Each constructor runs setup, fills
 * the resource texts, localizes the form and builds its controls, then LoadTreeView reads the data
 * file into treeView, restores saved control states through AppSettings and sizes the box. The
 * closing handler writes the tree back and stores the same control states under the same keys.
 * Ctrl with Delete, arrow keys or Enter on the tree is routed to the delete, outdent, indent, move
 * and insert click handlers. Most static members are one-call wrappers that cast their object
 * arguments to the WinForms, string or SolidWorks interop type they need, so a wrong argument type
 * fails with InvalidCastException inside the wrapper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeEditor
{
	internal partial class TreeEditorForm : Form
	{
		/// <summary>
		/// Each of the 84 resourceText fields receives one string looked up by numeric id in
		/// LoadResourceTexts, which runs in both constructors before the controls are built.
		/// </summary>
		private object resourceText01;
		private object resourceText02;
		private object resourceText03;
		private object resourceText04;
		private object resourceText05;
		private object resourceText06;
		private object resourceText07;
		private object resourceText08;
		private object resourceText09;
		private object resourceText10;
		private object resourceText11;
		private object resourceText12;
		private object resourceText13;
		private object resourceText14;
		private object resourceText15;
		private object resourceText16;
		private object resourceText17;
		private object resourceText18;
		private object resourceText19;
		private object resourceText20;
		private object resourceText21;
		private object resourceText22;
		private object resourceText23;
		/// <summary>
		/// Copied from the constructor argument c.
		/// </summary>
		private bool initialFlag;
		/// <summary>
		/// Set only by the two-argument constructor; when true, OnTextChanged toggles the editor
		/// panel each time it runs.
		/// </summary>
		private bool update;
		/// <summary>
		/// Raised in LoadTreeView's catch block and read by TreeEditorForm_FormClosing; no member
		/// here clears it, so it holds for the rest of the form's lifetime.
		/// </summary>
		private bool treeLoadFailed;
		private object swObject1;
		/// <summary>
		/// Annotation moved by OnMouseMoveNotify; while it is null that handler returns at once
		/// without touching mathUtility or viewTransform.
		/// </summary>
		private object annotation;
		private object swObject2;
		/// <summary>
		/// Cast to IMathUtility in OnMouseMoveNotify to build points, while viewTransform is cast
		/// to IMathTransform and inverted there, so both must be set whenever annotation is not
		/// null.
		/// </summary>
		private object mathUtility;
		private object viewTransform;
		private object resourceText24;
		private object resourceText25;
		private object resourceText26;
		private object resourceText27;
		private object resourceText28;
		private object resourceText29;
		private object resourceText30;
		private object resourceText31;
		private object resourceText32;
		private object resourceText33;
		private object resourceText34;
		private object resourceText35;
		private object resourceText36;
		private object resourceText37;
		private object resourceText38;
		private object resourceText39;
		private object resourceText40;
		private object resourceText41;
		private object resourceText42;
		private object resourceText43;
		private object resourceText44;
		private object resourceText45;
		private object resourceText46;
		private object resourceText47;
		private object resourceText48;
		private object resourceText49;
		private object resourceText50;
		private object resourceText51;
		private object resourceText52;
		private object resourceText53;
		private object resourceText54;
		private object resourceText55;
		private object resourceText56;
		private object resourceText57;
		private object resourceText58;
		private object resourceText59;
		private object resourceText60;
		private object resourceText61;
		private object resourceText62;
		private object resourceText63;
		private object resourceText64;
		private object resourceText65;
		private object resourceText66;
		private object resourceText67;
		private object resourceText68;
		private object resourceText69;
		private object resourceText70;
		private object resourceText71;
		private object resourceText72;
		private object resourceText73;
		private object resourceText74;
		private object resourceText75;
		private object resourceText76;
		private object resourceText77;
		private object resourceText78;
		private object resourceText79;
		private object resourceText80;
		private object resourceText81;
		private object resourceText82;
		private object resourceText83;
		private object resourceText84;
		/// <summary>
		/// Disposed with the form in Dispose when it is not null.
		/// </summary>
		private object components;
		private object control01;
		/// <summary>
		/// The tree being edited; every node command reads its SelectedNode, and load and save hand
		/// it to TreeInfo.TreeViewSeri.
		/// </summary>
		private object treeView;
		private object control02;
		private object control03;
		private object control04;
		private object control05;
		private object control06;
		private object control07;
		private object control08;
		private object control09;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		private object control15;
		private object control16;
		private object control17;
		private object control18;
		private object control19;
		private object control20;
		private object control21;
		private object control22;
		private object control23;
		private object control24;
		private object control25;
		private object control26;
		private object control27;
		private object control28;
		private object control29;
		/// <summary>
		/// Read as a ToolStripItem, so the search term is the text of a toolbar item.
		/// </summary>
		private object searchTextBox;
		private object control30;
		/// <summary>
		/// Multiline box whose Lines array the line commands rewrite and into which node text is
		/// inserted.
		/// </summary>
		internal object textBox;
		/// <summary>
		/// Its Width is the smallest width AdjustTextWidth gives textBox, and TogglePanel_Click
		/// flips its visibility.
		/// </summary>
		private object editorPanel;
		/// <summary>
		/// Auto-sized label used only to measure the pixel width of each text box line in the text
		/// box's font.
		/// </summary>
		private object measureLabel;
		private object control31;
		private object control32;
		private object control33;
		private object control34;
		private object control35;
		private object control36;
		private object control37;
		/// <summary>
		/// When checked, AdjustTextWidth rewrites textBox so lines are separated by exactly one
		/// blank line.
		/// </summary>
		private object doubleSpaceCheckBox;
		private object control38;
		private object control39;
		private object control40;
		internal object control41;
		private object control42;
		/// <summary>
		/// Receives the font name picked in FontButton_Click.
		/// </summary>
		private object fontNameTextBox;
		private object control43;
		private object control44;
		/// <summary>
		/// Text copied into textBox by OnTextChanged when textBox is empty.
		/// </summary>
		private object sourceTextBox;
		private object control45;
		private object control46;
		private object control47;

		/// <summary>
		/// Runs InitializeStaticData once, before the first instance is built or any static member
		/// is used.
		/// </summary>
		static TreeEditorForm()
		{
			InitializeStaticData();
		}

		/// <summary>
		/// The order matters: resource texts and localization come before InitializeComponent, and
		/// LoadTreeView runs last because it reads treeView, textBox and the setting controls. With
		/// this constructor update stays false.
		/// </summary>
		internal TreeEditorForm(bool c)
		{
			RunStartupSetup();
			LoadResourceTexts();
			ApplyLocalization(this);
			InitializeComponent();
			initialFlag = c;
			LoadTreeView();
		}

		/// <summary>
		/// Same sequence as the one-argument constructor, with d stored in update before
		/// LoadTreeView so the option is already set while the tree and settings load.
		/// </summary>
		internal TreeEditorForm(bool c, bool d)
		{
			RunStartupSetup();
			LoadResourceTexts();
			ApplyLocalization(this);
			InitializeComponent();
			initialFlag = c;
			update = d;
			LoadTreeView();
		}

		/// <summary>
		/// Assigns the resource fields one call each; the ids are not in ascending order, and every
		/// call goes through ResourceLoader.GetString with nothing cached here.
		/// </summary>
		private void LoadResourceTexts()
		{
			resourceText01 = GetLocalizedText(52988);
			resourceText02 = GetLocalizedText(160892);
			resourceText03 = GetLocalizedText(161136);
			resourceText04 = GetLocalizedText(161292);
			resourceText05 = GetLocalizedText(161384);
			resourceText06 = GetLocalizedText(161476);
			resourceText07 = GetLocalizedText(161528);
			resourceText08 = GetLocalizedText(161788);
			resourceText09 = GetLocalizedText(161984);
			resourceText10 = GetLocalizedText(162012);
			resourceText11 = GetLocalizedText(162064);
			resourceText12 = GetLocalizedText(162132);
			resourceText13 = GetLocalizedText(162184);
			resourceText14 = GetLocalizedText(162236);
			resourceText15 = GetLocalizedText(162328);
			resourceText16 = GetLocalizedText(162548);
			resourceText17 = GetLocalizedText(162600);
			resourceText18 = GetLocalizedText(162652);
			resourceText19 = GetLocalizedText(13154);
			resourceText20 = GetLocalizedText(162848);
			resourceText21 = GetLocalizedText(162940);
			resourceText22 = GetLocalizedText(163200);
			resourceText23 = GetLocalizedText(163268);
			resourceText24 = GetLocalizedText(163360);
			resourceText25 = GetLocalizedText(163452);
			resourceText26 = GetLocalizedText(163480);
			resourceText27 = GetLocalizedText(75444);
			resourceText28 = GetLocalizedText(75496);
			resourceText29 = GetLocalizedText(38592);
			resourceText30 = GetLocalizedText(48824);
			resourceText31 = GetLocalizedText(75588);
			resourceText32 = GetLocalizedText(75640);
			resourceText33 = GetLocalizedText(75668);
			resourceText34 = GetLocalizedText(75696);
			resourceText35 = GetLocalizedText(75748);
			resourceText36 = GetLocalizedText(75776);
			resourceText37 = GetLocalizedText(163532);
			resourceText38 = GetLocalizedText(163648);
			resourceText39 = GetLocalizedText(75828);
			resourceText40 = GetLocalizedText(75880);
			resourceText41 = GetLocalizedText(75932);
			resourceText42 = GetLocalizedText(163700);
			resourceText43 = GetLocalizedText(163792);
			resourceText44 = GetLocalizedText(163844);
			resourceText45 = GetLocalizedText(163896);
			resourceText46 = GetLocalizedText(163948);
			resourceText47 = GetLocalizedText(163976);
			resourceText48 = GetLocalizedText(164004);
			resourceText49 = GetLocalizedText(164056);
			resourceText50 = GetLocalizedText(164084);
			resourceText51 = GetLocalizedText(164136);
			resourceText52 = GetLocalizedText(164164);
			resourceText53 = GetLocalizedText(164216);
			resourceText54 = GetLocalizedText(164244);
			resourceText55 = GetLocalizedText(113110);
			resourceText56 = GetLocalizedText(164360);
			resourceText57 = GetLocalizedText(89330);
			resourceText58 = GetLocalizedText(164452);
			resourceText59 = GetLocalizedText(164480);
			resourceText60 = GetLocalizedText(24560);
			resourceText61 = GetLocalizedText(50008);
			resourceText62 = GetLocalizedText(164508);
			resourceText63 = GetLocalizedText(164536);
			resourceText64 = GetLocalizedText(55928);
			resourceText65 = GetLocalizedText(164604);
			resourceText66 = GetLocalizedText(164696);
			resourceText67 = GetLocalizedText(164724);
			resourceText68 = GetLocalizedText(164776);
			resourceText69 = GetLocalizedText(164828);
			resourceText70 = GetLocalizedText(164896);
			resourceText71 = GetLocalizedText(164948);
			resourceText72 = GetLocalizedText(165016);
			resourceText73 = GetLocalizedText(165068);
			resourceText74 = GetLocalizedText(165136);
			resourceText75 = GetLocalizedText(165188);
			resourceText76 = GetLocalizedText(165256);
			resourceText77 = GetLocalizedText(165308);
			resourceText78 = GetLocalizedText(165376);
			resourceText79 = GetLocalizedText(165428);
			resourceText80 = GetLocalizedText(165480);
			resourceText81 = GetLocalizedText(165532);
			resourceText82 = GetLocalizedText(165624);
			resourceText83 = GetLocalizedText(165692);
			resourceText84 = GetLocalizedText(165760);
		}

		/// <summary>
		/// A missing data file is not an error. A load exception is shown, the tree may stay empty,
		/// and the data file is then not written over on close.
		/// </summary>
		private void LoadTreeView()
		{
			// The existence check guards only the read; with no file the tree stays empty and
			// falls through to the text-file import below.
			if (FileExists(GetDataFilePath()))
			{
				try
				{
					// A new serializer is made for each load, and LoadTVData fills treeView from
					// the file at the given path.
					TreeInfo.TreeViewSeri treeViewSeri = new TreeInfo.TreeViewSeri();
					LoadTreeData(treeViewSeri, treeView, GetDataFilePath());
				}
				catch (Exception ex)
				{
					// Any exception type is caught here, including one thrown while resolving the
					// path inside the try block.
					treeLoadFailed = true;
					ShowMessageBox(ex.Message);
				}
			}
			// Runs whenever the tree has no root nodes after the read, whether the file was
			// missing, held no nodes or failed to load. The imported path is the data file path
			// with every occurrence of one resource string replaced by another, and false goes as
			// LoadTextFile's second argument.
			if (GetNodeCount(GetTreeNodes(treeView)) == 0)
			{
				LoadTextFile((string)ReplaceText(GetDataFilePath(), GetLocalizedText(165812), GetLocalizedText(121346)), false);
			}
			// Passes the nine setting controls and a resource key to AppSettings.VN91WZc4Mun; the
			// returned int is ignored.
			CompareValues(SettingControls, GetLocalizedText(165824));
			// The text box is handed over on its own under a second key, matching the pair of
			// calls made when the form closes.
			object[] array = new object[1];
			array[0] = textBox;
			CompareValues(array, GetLocalizedText(165842));
			// Sizing comes last so it measures the text box content as it stands after the import
			// and the calls above.
			AdjustTextWidth();
		}

		/// <summary>
		/// The tree is saved only when it has nodes, so closing with an empty tree leaves any
		/// existing data file untouched. Save errors are shown.
		/// </summary>
		private void TreeEditorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Also skipped after a load error, so the tree shown after a failed read is not saved
			// even if it has nodes. GetNodeCount counts roots only, so one root with children is
			// enough.
			if (GetNodeCount(GetTreeNodes(treeView)) > 0 && !treeLoadFailed)
			{
				try
				{
					// As with loading, a fresh serializer writes treeView to the same path.
					TreeInfo.TreeViewSeri treeViewSeri = new TreeInfo.TreeViewSeri();
					SaveTreeData(treeViewSeri, treeView, GetDataFilePath());
				}
				catch (Exception ex)
				{
					// The error is shown and closing goes on; e.Cancel is not set, so the form
					// still closes and the settings calls below still run.
					ShowMessageBox(ex.Message);
				}
			}
			// Mirrors the two calls in LoadTreeView with the same control lists and keys, the nine
			// setting controls first and then the text box alone; the bool results are ignored.
			HasItem(SettingControls, GetLocalizedText(165824));
			object[] array = new object[1];
			array[0] = textBox;
			HasItem(array, GetLocalizedText(165842));
		}

		/// <summary>
		/// A new array is built on each read. LoadTreeView and the closing handler both use it with
		/// the same key, so adding, removing or reordering a control here changes what is restored
		/// and what is stored alike.
		/// </summary>
		private object[] SettingControls
		{
			get
			{
				return new object[]
				{
					control32,
					sourceTextBox,
					control10,
					control12,
					control11,
					fontNameTextBox,
					doubleSpaceCheckBox,
					control35,
					control46
				};
			}
		}

		/// <summary>
		/// Raises the owning form through DocumentService.SetTopMost, seeds an empty text box from
		/// sourceTextBox and, with update set, toggles the editor panel.
		/// </summary>
		internal void OnTextChanged(object sender, EventArgs e)
		{
			// FindForm on a Form walks no parents and returns the form itself, so this form and
			// true go to SetTopMost.
			SetFormVisible(GetParentForm(this), true);
			// Existing text is never overwritten: copying happens only when textBox is empty and
			// sourceTextBox is not.
			if (GetStringLength(GetControlText(textBox)) == 0 && GetStringLength(GetControlText(sourceTextBox)) > 0)
			{
				SetControlText(textBox, GetControlText(sourceTextBox));
			}
			if (update)
			{
				// This toggles rather than shows, so two runs in a row leave the panel as it was.
				TogglePanel_Click(null, null);
			}
		}

		/// <summary>
		/// Builds the whole export in one string and writes it as UTF-8; the file is handed to
		/// Process.Start only when WriteTextFile returns true.
		/// </summary>
		private void ExportTreeText(TreeView view, string path)
		{
			// The text starts with a newline, so the written file begins with an empty line.
			string text = (string)GetNewLine();
			foreach (TreeNode node in (TreeNodeCollection)GetTreeNodes(view))
			{
				AppendNodeText(node, 0, ref text);
			}
			if (WriteTextFile(path, text, GetUtf8Encoding()))
			{
				OpenFileInShell(path);
			}
		}

		/// <summary>
		/// Appends one node and then, depth first, all its descendants, with one copy of a resource
		/// string as indent per level. For a root A with leaf children B and C the output is A,
		/// newline, indent B, newline, indent C, newline, then one extra newline closing A's group;
		/// a leaf adds no extra newline.
		/// </summary>
		private void AppendNodeText(TreeNode node, int level, ref string text)
		{
			string indent = "";
			for (int i = 0; i < level; i++)
			{
				indent = (string)ConcatStrings(indent, GetLocalizedText(165880));
			}
			text = (string)ConcatFourStrings(text, indent, GetNodeText(node), GetNewLine());
			if (GetNodeCount(GetChildNodes(node)) <= 0)
			{
				return;
			}
			foreach (TreeNode child in (TreeNodeCollection)GetChildNodes(node))
			{
				AppendNodeText(child, level + 1, ref text);
			}
			// Added only after a node with children, so each group ends with a blank line; for A
			// containing B containing leaf C, both B and A add one, leaving two blank lines after
			// C.
			text = (string)ConcatStrings(text, GetNewLine());
		}

		private void SearchButton_Click(object sender, EventArgs e)
		{
			// An empty search box falls back to a resource string as the search term.
			string text = (string)GetToolItemText(searchTextBox);
			if (GetStringLength(text) == 0)
			{
				text = (string)GetLocalizedText(165890);
			}
			// Matches are painted light grey, RGB 224, 224, 224.
			Color color = CreateColorFromRgb(224, 224, 224);
			// Collapsing first means that after the search only the branches leading to matches
			// are open.
			CollapseTree(treeView);
			HighlightMatchingNodes((TreeNodeCollection)GetTreeNodes(treeView), text, color);
		}

		/// <summary>
		/// Walks every node at every depth with no early exit. A node whose text contains the term
		/// (case-sensitive, culture-aware IndexOf) is scrolled into view, coloured and has its
		/// parent expanded; any other node is reset to the tree's back colour, which clears
		/// highlights left by an earlier search.
		/// </summary>
		private void HighlightMatchingNodes(TreeNodeCollection nodes, string text, Color color)
		{
			foreach (TreeNode node in nodes)
			{
				if (IndexOfText(GetNodeText(node), text) == -1)
				{
					SetNodeBackColor(node, GetControlBackColor(treeView));
				}
				else
				{
					EnsureNodeVisible(node);
					SetNodeBackColor(node, color);
					if (GetParentNode(node) != null)
					{
						ExpandNode(GetParentNode(node));
					}
				}
				// Children are searched even when their parent does not match, so a deep match
				// under a non-matching branch is still found.
				if (GetNodeCount(GetChildNodes(node)) > 0)
				{
					HighlightMatchingNodes((TreeNodeCollection)GetChildNodes(node), text, color);
				}
			}
		}

		/// <summary>
		/// Enter in the search box runs the same search as the button; other keys do nothing here.
		/// </summary>
		private void SearchBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (GetKeyCode(e) == Keys.Return)
			{
				SearchButton_Click(null, null);
			}
		}

		private void TogglePanel_Click(object sender, EventArgs e)
		{
			if (!IsControlVisible(editorPanel))
			{
				SetControlVisible(editorPanel, true);
				return;
			}
			SetControlVisible(editorPanel, false);
		}

		/// <summary>
		/// Passes an empty string and the text box's whole text to ApplyText.
		/// </summary>
		private void ApplyButton_Click(object sender, EventArgs e)
		{
			ApplyText("", (string)GetControlText(textBox));
		}

		private void MoveLineUp_Click(object sender, EventArgs e)
		{
			// The caret line is found from the first character index of the current line.
			int num = GetCurrentLineStart(textBox);
			int num1 = GetLineFromIndex(textBox, num);
			// The top line has nowhere to go.
			if (num1 == 0)
			{
				return;
			}
			string[] strArrays = (string[])GetTextLines(textBox);
			string str = strArrays[num1 - 1];
			strArrays[num1 - 1] = strArrays[num1];
			strArrays[num1] = str;
			// Assigning Lines replaces the whole text, so the selection is set again afterwards.
			SetTextLines(textBox, strArrays);
			SelectTextRange(textBox, GetLineStartIndex(textBox, num1 - 1), GetStringLength(strArrays[num1 - 1]));
		}

		private void MoveLineDown_Click(object sender, EventArgs e)
		{
			int num = GetCurrentLineStart(textBox);
			int num1 = GetLineFromIndex(textBox, num);
			string[] strArrays = (string[])GetTextLines(textBox);
			if (num1 >= strArrays.Length - 1)
			{
				return;
			}
			string str = strArrays[num1 + 1];
			strArrays[num1 + 1] = strArrays[num1];
			strArrays[num1] = str;
			SetTextLines(textBox, strArrays);
			SelectTextRange(textBox, GetLineStartIndex(textBox, num1 + 1), GetStringLength(strArrays[num1 + 1]));
		}

		/// <summary>
		/// Removes a short leading label from each line and writes all lines back at once. Numbered
		/// lines lose up to two leading digits and then one following character if it equals one of
		/// four resource strings; other lines lose their first two characters when the second
		/// equals one of those strings.
		/// </summary>
		private void StripPrefixes_Click(object sender, EventArgs e)
		{
			string[] strArrays = (string[])GetTextLines(textBox);
			for (int i = 0; i < strArrays.Length; i++)
			{
				// Empty lines are left alone, which also keeps GetCharAt from indexing past the
				// end.
				if (GetStringLength(strArrays[i]) == 0)
				{
					continue;
				}
				// char.IsNumber accepts any Unicode number, so fraction and superscript characters
				// count as well as 0 to 9.
				if (IsNumericChar(GetCharAt(strArrays[i], 0)))
				{
					// At most two leading digits are dropped: from a line starting 123 only 12
					// goes, and the 3 is then compared with the four strings.
					strArrays[i] = (string)SubstringFrom(strArrays[i], 1);
					if (GetStringLength(strArrays[i]) > 0 && IsNumericChar(GetCharAt(strArrays[i], 0)))
					{
						strArrays[i] = (string)SubstringFrom(strArrays[i], 1);
					}
					// A line that held only one or two digits is now empty and stays as an empty
					// line.
					if (GetStringLength(strArrays[i]) == 0)
					{
						continue;
					}
					string first = GetCharAt(strArrays[i], 0).ToString();
					if (StringEquals(first, GetLocalizedText(71806)) || StringEquals(first, GetLocalizedText(165946)) || StringEquals(first, GetLocalizedText(7114)) || StringEquals(first, GetLocalizedText(3618)))
					{
						// Only the single character after the digits is removed; the rest of the
						// line stays.
						strArrays[i] = (string)SubstringFrom(strArrays[i], 1);
					}
				}
				else
				{
					// Lines starting with NUL, a space, or any character with code 128 or above,
					// and lines shorter than two characters, are not treated as labelled.
					int num = GetCharCode(GetCharAt(strArrays[i], 0));
					if (num >= 128 || num == 48 || num == 0 || num == 32 || GetStringLength(strArrays[i]) < 2)
					{
						continue;
					}
					string second = GetCharAt(strArrays[i], 1).ToString();
					if (StringEquals(second, GetLocalizedText(71806)) || StringEquals(second, GetLocalizedText(165946)) || StringEquals(second, GetLocalizedText(7114)) || StringEquals(second, GetLocalizedText(3618)))
					{
						// When the second character matches, the first two characters go, so a
						// one-character label and its separator are removed together.
						strArrays[i] = (string)SubstringFrom(strArrays[i], 2);
					}
				}
			}
			SetTextLines(textBox, strArrays);
		}

		/// <summary>
		/// Selects the caret's whole line on a mouse event; with an empty text box Lines is empty
		/// and the guard returns.
		/// </summary>
		private void SelectCurrentLine(object sender, MouseEventArgs e)
		{
			int num = GetCurrentLineStart(textBox);
			int num1 = GetLineFromIndex(textBox, num);
			string[] strArrays = (string[])GetTextLines(textBox);
			if (num1 >= strArrays.Length)
			{
				return;
			}
			// The start is the caret line's first character index, so the selection covers exactly
			// that line.
			SelectTextRange(textBox, num, GetStringLength(strArrays[num1]));
		}

		/// <summary>
		/// Sets textBox to the width of its widest line plus 10 pixels but never narrower than
		/// editorPanel; with a 300-pixel panel and lines measuring 250 and 420, the width becomes
		/// 430. With double spacing on, it then rewrites the text.
		/// </summary>
		private void AdjustTextWidth()
		{
			// The label auto-sizes and takes the text box font, so its Width after each assignment
			// follows that line's rendered width.
			SetAutoSize(measureLabel, true);
			SetControlFont(measureLabel, GetControlFont(textBox));
			int width = GetControlWidth(editorPanel);
			string[] lines = (string[])GetTextLines(textBox);
			for (int i = 0; i < lines.Length; i++)
			{
				SetControlText(measureLabel, lines[i]);
				RefreshControl(measureLabel);
				width = GetMaxValue(width, GetControlWidth(measureLabel) + 10);
			}
			SetControlWidth(textBox, width);
			if (!IsChecked(doubleSpaceCheckBox))
			{
				return;
			}
			string newLine = (string)GetNewLine();
			// Three passes leave exactly one blank line between lines: triple newlines shrink to
			// one, then doubles to one, then every newline is doubled. For a, three newlines, b,
			// newline, c, the text becomes a, b and c each separated by two newlines, and running
			// it again leaves that unchanged.
			SetControlText(textBox, ReplaceText(GetControlText(textBox), ConcatThreeStrings(newLine, newLine, newLine), newLine));
			SetControlText(textBox, ReplaceText(GetControlText(textBox), ConcatStrings(newLine, newLine), newLine));
			SetControlText(textBox, ReplaceText(GetControlText(textBox), newLine, ConcatStrings(newLine, newLine)));
		}

		/// <summary>
		/// After the measured sizing, the width is raised to the panel's width if it fell short.
		/// </summary>
		private void RefreshWidth(object sender, EventArgs e)
		{
			AdjustTextWidth();
			SetControlWidth(textBox, GetMaxValue(GetControlWidth(textBox), GetControlWidth(editorPanel)));
		}

		/// <summary>
		/// Selects the node under the pointer for any mouse button, so commands that read
		/// SelectedNode act on the node just clicked; clicking empty space gives null and clears
		/// the selection.
		/// </summary>
		private void TreeView_MouseDown(object sender, MouseEventArgs e)
		{
			TreeNode nodeAt = (TreeNode)GetNodeAtPoint(treeView, GetMouseX(e), GetMouseY(e));
			SetSelectedNode(treeView, nodeAt);
		}

		/// <summary>
		/// Commits a rename started by Rename_Click; LabelEdit is turned off first so later clicks
		/// cannot start an edit. An unchanged label, a null one (WinForms passes null when the edit
		/// is cancelled) or an empty one leaves the node as it was; otherwise Name and Text both
		/// take the new label, which keeps key lookups such as FindNodeByKey in step with the shown
		/// text.
		/// </summary>
		private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			SetLabelEditable(treeView, false);
			string text = (string)GetEditedLabel(e);
			string nodeText = (string)GetNodeText(GetEditedNode(e));
			if (StringEquals(text, nodeText))
			{
				return;
			}
			if (text == null || GetStringLength(text) <= 0)
			{
				return;
			}
			SetNodeName(GetEditedNode(e), text);
			SetNodeText(GetEditedNode(e), text);
		}

		/// <summary>
		/// Double-clicking a leaf inserts its text; nodes with children and empty space are
		/// ignored.
		/// </summary>
		private void TreeView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			TreeNode node = (TreeNode)GetNodeAtPoint(treeView, GetMouseX(e), GetMouseY(e));
			if (node == null || GetNodeCount(GetChildNodes(node)) != 0)
			{
				return;
			}
			InsertNodeText(node);
		}

		/// <summary>
		/// Without Ctrl only Enter acts, inserting the selected node. With Ctrl as the only
		/// modifier, Delete, Left, Right, Up, Down and Enter run the delete, outdent, indent, move
		/// and insert-children commands.
		/// </summary>
		private void TreeView_KeyUp(object sender, KeyEventArgs e)
		{
			TreeNode swSelectedNode = (TreeNode)GetSelectedNode(treeView);
			if (swSelectedNode == null)
			{
				return;
			}
			// Modifiers must equal Control exactly, so Ctrl+Shift+Enter counts as no Ctrl and
			// inserts the selected node alone.
			if (((Enum)GetModifierKeys(e)).CompareTo((object)Keys.Control) != 0)
			{
				if (GetKeyCode(e) == Keys.Return)
				{
					InsertSelected_Click(null, null);
				}
				return;
			}
			if (GetKeyCode(e) == Keys.Delete)
			{
				DeleteNode_Click(null, null);
			}
			else if (GetKeyCode(e) == Keys.Left)
			{
				OutdentNode_Click(null, null);
			}
			else if (GetKeyCode(e) == Keys.Right)
			{
				IndentNode_Click(null, null);
			}
			else if (GetKeyCode(e) == Keys.Up)
			{
				MoveNodeUp_Click(null, null);
			}
			else if (GetKeyCode(e) == Keys.Down)
			{
				MoveNodeDown_Click(null, null);
			}
			else if (GetKeyCode(e) == Keys.Return)
			{
				InsertWithChildren_Click(null, null);
			}
		}

		/// <summary>
		/// Inserts the selected node's own text whether or not it has children.
		/// </summary>
		private void InsertSelected_Click(object sender, EventArgs e)
		{
			TreeNode swSelectedNode = (TreeNode)GetSelectedNode(treeView);
			if (swSelectedNode == null)
			{
				return;
			}
			InsertNodeText(swSelectedNode);
		}

		/// <summary>
		/// For a node with children, each child's text is inserted in turn and the node is
		/// expanded, but the node's own text is not inserted; a leaf inserts itself.
		/// </summary>
		private void InsertWithChildren_Click(object sender, EventArgs e)
		{
			TreeNode swSelectedNode = (TreeNode)GetSelectedNode(treeView);
			if (swSelectedNode == null)
			{
				return;
			}
			if (GetNodeCount(GetChildNodes(swSelectedNode)) > 0)
			{
				foreach (TreeNode treeNodes in (TreeNodeCollection)GetChildNodes(swSelectedNode))
				{
					InsertNodeText(treeNodes);
				}
				ExpandNode(swSelectedNode);
				return;
			}
			InsertNodeText(swSelectedNode);
		}

		/// <summary>
		/// If some line of the text box equals the node text exactly, that text is selected instead
		/// of being added again; otherwise the text is appended on a new line and selected. The
		/// width is recalculated either way.
		/// </summary>
		private void InsertNodeText(TreeNode node)
		{
			bool flag = false;
			string[] strArrays = (string[])GetTextLines(textBox);
			for (int i = 0; i < strArrays.Length; i++)
			{
				if (StringEquals(strArrays[i], GetNodeText(node)))
				{
					// The selection start comes from a search of the whole text, giving the first
					// place where that line's text appears.
					SelectTextRange(textBox, IndexOfText(GetControlText(textBox), strArrays[i]), GetStringLength(strArrays[i]));
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				string name = (string)GetNodeText(node);
				// A newline is added first only when the box is not empty and does not already end
				// with one, so no empty line appears between entries. For text A and node B the
				// result is A, newline, B with B selected.
				if (GetStringLength(GetControlText(textBox)) > 0 && !EndsWithText(GetControlText(textBox), GetNewLine()))
				{
					SetControlText(textBox, ConcatStrings(GetControlText(textBox), GetNewLine()));
				}
				SetControlText(textBox, ConcatStrings(GetControlText(textBox), name));
				// LastIndexOf finds the text just appended at the end.
				SelectTextRange(textBox, LastIndexOfText(GetControlText(textBox), name), GetStringLength(name));
			}
			AdjustTextWidth();
		}

		/// <summary>
		/// Turns LabelEdit on only for this edit; TreeView_AfterLabelEdit turns it off again.
		/// </summary>
		private void Rename_Click(object sender, EventArgs e)
		{
			TreeNode swSelectedNode = (TreeNode)GetSelectedNode(treeView);
			if (swSelectedNode == null)
			{
				return;
			}
			SetLabelEditable(treeView, true);
			BeginNodeEdit(swSelectedNode);
		}

		private void ExpandAll_Click(object sender, EventArgs e)
		{
			ExpandTree(treeView);
		}

		private void CollapseAll_Click(object sender, EventArgs e)
		{
			CollapseTree(treeView);
		}

		/// <summary>
		/// Moves the selected node one place earlier among its siblings by removing and reinserting
		/// it. For siblings A, B, C with B selected, B goes from index 1 to 0, giving B, A, C.
		/// </summary>
		private void MoveNodeUp_Click(object sender, EventArgs e)
		{
			TreeNode treeNode = (TreeNode)GetSelectedNode(treeView);
			if (treeNode == null)
			{
				return;
			}
			// The index is within the node's own collection, the roots for a top-level node and
			// the parent's children otherwise; index 0 cannot move.
			int num = GetNodeIndex(treeNode);
			if (num == 0)
			{
				return;
			}
			TreeNode treeNode1 = (TreeNode)GetParentNode(treeNode);
			if (treeNode1 == null)
			{
				RemoveNodeAt(GetTreeNodes(treeView), num);
				InsertTreeNode(GetTreeNodes(treeView), num - 1, treeNode);
			}
			else
			{
				RemoveNodeAt(GetChildNodes(treeNode1), num);
				InsertTreeNode(GetChildNodes(treeNode1), num - 1, treeNode);
			}
			// The moved node is selected again so further Ctrl+Up or Ctrl+Down presses keep acting
			// on it.
			SetSelectedNode(treeView, treeNode);
		}

		/// <summary>
		/// For siblings A, B, C with B selected, removing B leaves A, C and inserting at index 2
		/// gives A, C, B; the last sibling does not move.
		/// </summary>
		private void MoveNodeDown_Click(object sender, EventArgs e)
		{
			TreeNode treeNode = (TreeNode)GetSelectedNode(treeView);
			if (treeNode == null)
			{
				return;
			}
			int num = GetNodeIndex(treeNode);
			TreeNode treeNode1 = (TreeNode)GetParentNode(treeNode);
			if (treeNode1 != null)
			{
				if (num >= (GetNodeCount(GetChildNodes(treeNode1)) - 1))
				{
					return;
				}
				RemoveNodeAt(GetChildNodes(treeNode1), num);
				InsertTreeNode(GetChildNodes(treeNode1), num + 1, treeNode);
			}
			else
			{
				if (num >= (GetNodeCount(GetTreeNodes(treeView)) - 1))
				{
					return;
				}
				RemoveNodeAt(GetTreeNodes(treeView), num);
				InsertTreeNode(GetTreeNodes(treeView), num + 1, treeNode);
			}
			SetSelectedNode(treeView, treeNode);
		}

		/// <summary>
		/// Moves the node up one level, placing it just before its former parent. For roots P and Q
		/// where P has child x, outdenting x gives roots x, P, Q. Deeper nodes go into the
		/// grandparent's children at the parent's index; a root node stays where it is and is only
		/// reselected.
		/// </summary>
		private void OutdentNode_Click(object sender, EventArgs e)
		{
			TreeNode swSelectedNode = (TreeNode)GetSelectedNode(treeView);
			if (swSelectedNode == null)
			{
				return;
			}
			if (GetNodeLevel(swSelectedNode) == 1)
			{
				TreeNode treeNode = (TreeNode)GetParentNode(swSelectedNode);
				RemoveTreeNode(GetChildNodes(treeNode), swSelectedNode);
				// The parent's index is read after the child is removed, and removing a child does
				// not change where the parent sits.
				InsertTreeNode(GetTreeNodes(treeView), GetNodeIndex(treeNode), swSelectedNode);
			}
			else if (GetNodeLevel(swSelectedNode) >= 1)
			{
				TreeNode treeNode = (TreeNode)GetParentNode(swSelectedNode);
				RemoveTreeNode(GetChildNodes(treeNode), swSelectedNode);
				InsertTreeNode(GetChildNodes(GetParentNode(treeNode)), GetNodeIndex(treeNode), swSelectedNode);
			}
			EnsureNodeVisible(swSelectedNode);
			SetSelectedNode(treeView, swSelectedNode);
		}

		/// <summary>
		/// The node becomes the last child of the previous visible node, or of its next sibling
		/// if it is the first one shown. A node with neither is left in place.
		/// </summary>
		private void IndentNode_Click(object sender, EventArgs e)
		{
			TreeNode swSelectedNode = (TreeNode)GetSelectedNode(treeView);
			if (swSelectedNode == null)
			{
				return;
			}
			// When the previous sibling is expanded, the previous visible node can be one of its
			// descendants, and the node then goes under that descendant.
			TreeNode treeNode = (TreeNode)GetPreviousVisibleNode(swSelectedNode);
			if (treeNode == null)
			{
				treeNode = (TreeNode)GetNextVisibleNode(swSelectedNode);
				// If the next visible node is the node's own first child, its next sibling is used
				// instead so the node is never moved under itself; NextNode can be null, which
				// stops the move.
				if (treeNode != null && GetParentNode(treeNode) == swSelectedNode)
				{
					treeNode = swSelectedNode.NextNode;
				}
			}
			if (treeNode == null)
			{
				return;
			}
			// A root node is taken from the tree's roots and any other from its parent's children,
			// then added at the end of the new parent's children.
			if (GetNodeLevel(swSelectedNode) == 0)
			{
				RemoveTreeNode(GetTreeNodes(treeView), swSelectedNode);
				AddTreeNode(GetChildNodes(treeNode), swSelectedNode);
			}
			else
			{
				RemoveTreeNode(GetChildNodes(GetParentNode(swSelectedNode)), swSelectedNode);
				AddTreeNode(GetChildNodes(treeNode), swSelectedNode);
			}
			// The new parent gets image index 0; the moved node gets index 1 only when it has no
			// children, and keeps its indexes otherwise.
			SetSelectedImageIndex(treeNode, 0);
			SetImageIndex(treeNode, 0);
			if (GetNodeCount(GetChildNodes(swSelectedNode)) == 0)
			{
				SetSelectedImageIndex(swSelectedNode, 1);
				SetImageIndex(swSelectedNode, 1);
			}
			// Expanding the new parent and calling EnsureVisible keep the moved node on screen and
			// selected.
			ExpandNode(treeNode);
			EnsureNodeVisible(swSelectedNode);
			SetSelectedNode(treeView, swSelectedNode);
		}

		private void NoOp_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Mouse-move handler that drags annotation with the pointer: the x, y point with z 0 is
		/// multiplied by the inverse of viewTransform, and the annotation is placed at the
		/// resulting x and y with z 0. It returns 0 on both paths.
		/// </summary>
		private int OnMouseMoveNotify(int x, int y, int wParam)
		{
			if (annotation == null)
			{
				return 0;
			}
			// CreatePoint takes three coordinates; the third slot stays 0.
			double[] numArray = new double[3];
			numArray[0] = x;
			numArray[1] = y;
			SolidWorks.Interop.sldworks.MathPoint mathPoint = (SolidWorks.Interop.sldworks.MathPoint)CreateMathPoint(mathUtility, numArray);
			mathPoint = (SolidWorks.Interop.sldworks.MathPoint)MultiplyPointTransform(mathPoint, InvertTransform(viewTransform));
			double[] arrayDatum = (double[])GetPointArray(mathPoint);
			SetAnnotationPosition(annotation, arrayDatum[0], arrayDatum[1], 0d);
			return 0;
		}

		private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LaunchHelp(4);
		}

		/// <summary>
		/// Copies only the chosen font's name into fontNameTextBox; cancelling the dialog leaves
		/// the text as it was.
		/// </summary>
		private void FontButton_Click(object sender, EventArgs e)
		{
			FontDialog swBarcodeFont = new FontDialog();
			if (ShowDialogResult(swBarcodeFont) != DialogResult.OK)
			{
				return;
			}
			SetControlText(fontNameTextBox, GetFontName(GetFontDialogFont(swBarcodeFont)));
		}

		/// <summary>
		/// The components container is disposed only when disposing is true, that is on an explicit
		/// Dispose call, while the base form is disposed in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					DisposeObject(components);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// NoInlining makes the JIT keep this as a separate call; it is the first step of both
		/// constructors.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunStartupSetup()
		{
			Startup3.StartupHelper.wyRleUtzVsyjD();
		}

		/// <summary>
		/// Returns the ResourceLoader string as object; callers cast it to string where a string is
		/// needed.
		/// </summary>
		internal static object GetLocalizedText(int id)
		{
			return ResourceProvider.ResourceLoader.GetString(id);
		}

		/// <summary>
		/// File.Exists returns false rather than throwing for a null, empty or invalid path, or one
		/// the process cannot check.
		/// </summary>
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		internal static void LoadTreeData(object serializer, object view, object path)
		{
			((TreeInfo.TreeViewSeri)serializer).LoadTVData((TreeView)view, (string)path);
		}

		internal static object GetTreeNodes(object view)
		{
			return ((TreeView)view).Nodes;
		}

		/// <summary>
		/// Counts only the direct members of the collection, not their descendants, so a tree with
		/// one root and many children counts as 1.
		/// </summary>
		internal static int GetNodeCount(object nodes)
		{
			return ((TreeNodeCollection)nodes).Count;
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		/// <summary>
		/// Forwards the controls and key to AppSettings.VN91WZc4Mun and returns its int unchanged.
		/// </summary>
		internal static int CompareValues(object controls, object key)
		{
			return Interop2.AppSettings.VN91WZc4Mun(controls, key);
		}

		internal static void SaveTreeData(object serializer, object view, object path)
		{
			((TreeInfo.TreeViewSeri)serializer).SaveTVData((TreeView)view, (string)path);
		}

		/// <summary>
		/// Forwards to AppSettings.SaveControlStates and returns its bool unchanged.
		/// </summary>
		internal static bool HasItem(object controls, object key)
		{
			return Interop2.AppSettings.SaveControlStates(controls, key);
		}

		/// <summary>
		/// Returns whatever AppSettings.GetExecutableFolder returns.
		/// </summary>
		internal static object GetSettingsData()
		{
			return Interop2.AppSettings.GetExecutableFolder();
		}

		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static object GetParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		/// <summary>
		/// Passes the form and flag to DocumentService.SetTopMost.
		/// </summary>
		internal static void SetFormVisible(object form, bool visible)
		{
			AppHost.DocumentService.SetTopMost(form, visible);
		}

		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// A null argument fails here with NullReferenceException, since casting null to string
		/// succeeds.
		/// </summary>
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static void SetFileFilter(object dialog, object filter)
		{
			((FileDialog)dialog).Filter = (string)filter;
		}

		internal static void SetDefaultExtension(object dialog, object extension)
		{
			((FileDialog)dialog).DefaultExt = (string)extension;
		}

		internal static void SetDialogTitle(object dialog, object title)
		{
			((FileDialog)dialog).Title = (string)title;
		}

		internal static object GetDirectoryPath(object path)
		{
			return System.IO.Path.GetDirectoryName((string)path);
		}

		internal static void SetInitialDirectory(object dialog, object directory)
		{
			((FileDialog)dialog).InitialDirectory = (string)directory;
		}

		/// <summary>
		/// Blocks until the dialog closes and returns how it was closed.
		/// </summary>
		internal static DialogResult ShowDialogResult(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}

		internal static object GetSelectedFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		internal static object GetUtf8Encoding()
		{
			return System.Text.Encoding.UTF8;
		}

		/// <summary>
		/// The argument must be a List&lt;string&gt;; any other list type fails the cast.
		/// </summary>
		internal static int GetListCount(object list)
		{
			return ((System.Collections.Generic.List<string>)list).Count;
		}

		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		internal static void ClearTreeNodes(object nodes)
		{
			((TreeNodeCollection)nodes).Clear();
		}

		/// <summary>
		/// A start equal to the length gives an empty string and a larger one throws; the strip
		/// command checks lengths before calling it.
		/// </summary>
		internal static object SubstringFrom(object text, int start)
		{
			return ((string)text).Substring(start);
		}

		internal static bool StartsWithText(object text, object value)
		{
			return ((string)text).StartsWith((string)value);
		}

		internal static void SetNodeName(object node, object name)
		{
			((TreeNode)node).Name = (string)name;
		}

		internal static object GetChildNodes(object node)
		{
			return ((TreeNode)node).Nodes;
		}

		/// <summary>
		/// Appends at the end of the collection and returns the new index.
		/// </summary>
		internal static int AddTreeNode(object nodes, object node)
		{
			return ((TreeNodeCollection)nodes).Add((TreeNode)node);
		}

		internal static object GetParentNode(object node)
		{
			return ((TreeNode)node).Parent;
		}

		internal static void SetSelectedImageIndex(object node, int index)
		{
			((TreeNode)node).SelectedImageIndex = index;
		}

		internal static void SetImageIndex(object node, int index)
		{
			((TreeNode)node).ImageIndex = index;
		}

		internal static object GetNodeEnumerator(object nodes)
		{
			return ((TreeNodeCollection)nodes).GetEnumerator();
		}

		internal static object GetCurrentItem(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).Current;
		}

		/// <summary>
		/// As with any IEnumerator, MoveNextItem must return true before GetCurrentItem is read.
		/// </summary>
		internal static bool MoveNextItem(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		internal static void SetCheckFileExists(object dialog, bool value)
		{
			((FileDialog)dialog).CheckFileExists = value;
		}

		internal static void SetFileName(object dialog, object fileName)
		{
			((FileDialog)dialog).FileName = (string)fileName;
		}

		internal static void SetAddExtension(object dialog, bool value)
		{
			((FileDialog)dialog).AddExtension = value;
		}

		/// <summary>
		/// Environment.NewLine is CR LF on Windows, two characters per line break in the lengths
		/// and indexes computed from it.
		/// </summary>
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		/// <summary>
		/// Returns the bool from FileHelper.WriteText; ExportTreeText opens the file only when it
		/// is true.
		/// </summary>
		internal static bool WriteTextFile(object path, object text, object encoding)
		{
			return FileTextUtilities.FileHelper.WriteText(path, text, encoding);
		}

		internal static object OpenFileInShell(object path)
		{
			return System.Diagnostics.Process.Start((string)path);
		}

		internal static object GetNodeText(object node)
		{
			return ((TreeNode)node).Text;
		}

		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static object GetToolItemText(object item)
		{
			return ((ToolStripItem)item).Text;
		}

		internal static Color CreateColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		internal static void CollapseTree(object view)
		{
			((TreeView)view).CollapseAll();
		}

		/// <summary>
		/// Culture-sensitive, case-sensitive search that returns -1 when the value is absent.
		/// </summary>
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		/// <summary>
		/// Expands any collapsed ancestors and scrolls so the node is shown.
		/// </summary>
		internal static void EnsureNodeVisible(object node)
		{
			((TreeNode)node).EnsureVisible();
		}

		internal static void SetNodeBackColor(object node, Color color)
		{
			((TreeNode)node).BackColor = color;
		}

		internal static void ExpandNode(object node)
		{
			((TreeNode)node).Expand();
		}

		internal static Color GetControlBackColor(object control)
		{
			return ((Control)control).BackColor;
		}

		internal static Keys GetKeyCode(object args)
		{
			return ((KeyEventArgs)args).KeyCode;
		}

		internal static bool IsControlVisible(object control)
		{
			return ((Control)control).Visible;
		}

		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		/// <summary>
		/// Index of the first character of the line holding the caret.
		/// </summary>
		internal static int GetCurrentLineStart(object box)
		{
			return ((TextBoxBase)box).GetFirstCharIndexOfCurrentLine();
		}

		internal static int GetLineFromIndex(object box, int index)
		{
			return ((TextBoxBase)box).GetLineFromCharIndex(index);
		}

		/// <summary>
		/// Returns a new array on each read, so edits to it take effect only once written back
		/// through SetTextLines.
		/// </summary>
		internal static object GetTextLines(object box)
		{
			return ((TextBoxBase)box).Lines;
		}

		internal static void SetTextLines(object box, object lines)
		{
			((TextBoxBase)box).Lines = (string[])lines;
		}

		internal static int GetLineStartIndex(object box, int line)
		{
			return ((TextBoxBase)box).GetFirstCharIndexFromLine(line);
		}

		internal static void SelectTextRange(object box, int start, int length)
		{
			((TextBoxBase)box).Select(start, length);
		}

		internal static object SubstringRange(object text, int start, int length)
		{
			return ((string)text).Substring(start, length);
		}

		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for a null string and throws FormatException for non-numeric
		/// text.
		/// </summary>
		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		/// <summary>
		/// Throws IndexOutOfRangeException when index is not below the length.
		/// </summary>
		internal static char GetCharAt(object text, int index)
		{
			return ((string)text)[index];
		}

		internal static DialogResult ShowMessageBox(object text)
		{
			return MessageBox.Show((string)text);
		}

		/// <summary>
		/// True for every Unicode number category, not just the digits 0 to 9.
		/// </summary>
		internal static bool IsNumericChar(char value)
		{
			return char.IsNumber(value);
		}

		/// <summary>
		/// Ordinal value equality; two nulls compare equal and a null never equals a non-null
		/// string.
		/// </summary>
		internal static bool StringEquals(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// UTF-16 code unit of the character, for example 65 for A.
		/// </summary>
		internal static int GetCharCode(char value)
		{
			return Convert.ToInt32(value);
		}

		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		internal static void LaunchHelp(int topic)
		{
			ExitService.HelpLauncher.ShowHelpTopic(topic);
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		internal static object GetControlFont(object control)
		{
			return ((Control)control).Font;
		}

		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static int GetControlWidth(object control)
		{
			return ((Control)control).Width;
		}

		internal static void RefreshControl(object control)
		{
			((Control)control).Refresh();
		}

		internal static int GetMaxValue(int first, int second)
		{
			return Math.Max(first, second);
		}

		internal static void SetControlWidth(object control, int width)
		{
			((Control)control).Width = width;
		}

		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		internal static int GetMouseX(object args)
		{
			return ((MouseEventArgs)args).X;
		}

		internal static int GetMouseY(object args)
		{
			return ((MouseEventArgs)args).Y;
		}

		/// <summary>
		/// Returns null when no node is under the point.
		/// </summary>
		internal static object GetNodeAtPoint(object view, int x, int y)
		{
			return ((TreeView)view).GetNodeAt(x, y);
		}

		internal static void SetSelectedNode(object view, object node)
		{
			((TreeView)view).SelectedNode = (TreeNode)node;
		}

		internal static void SetLabelEditable(object view, bool value)
		{
			((TreeView)view).LabelEdit = value;
		}

		internal static object GetEditedLabel(object args)
		{
			return ((NodeLabelEditEventArgs)args).Label;
		}

		internal static object GetEditedNode(object args)
		{
			return ((NodeLabelEditEventArgs)args).Node;
		}

		internal static void SetNodeText(object node, object text)
		{
			((TreeNode)node).Text = (string)text;
		}

		internal static object GetSelectedNode(object view)
		{
			return ((TreeView)view).SelectedNode;
		}

		/// <summary>
		/// Only the modifier keys held with the key; TreeView_KeyUp compares it with Control
		/// exactly.
		/// </summary>
		internal static Keys GetModifierKeys(object args)
		{
			return ((KeyEventArgs)args).Modifiers;
		}

		internal static bool EndsWithText(object text, object value)
		{
			return ((string)text).EndsWith((string)value);
		}

		/// <summary>
		/// Start of the last occurrence, or -1 when there is none.
		/// </summary>
		internal static int LastIndexOfText(object text, object value)
		{
			return ((string)text).LastIndexOf((string)value);
		}

		internal static void BeginNodeEdit(object node)
		{
			((TreeNode)node).BeginEdit();
		}

		/// <summary>
		/// Removes the node from that collection; its descendants move with it.
		/// </summary>
		internal static void RemoveTreeNode(object nodes, object node)
		{
			((TreeNodeCollection)nodes).Remove((TreeNode)node);
		}

		internal static object ConcatLines(object lines)
		{
			return string.Concat((string[])lines);
		}

		internal static void ExpandTree(object view)
		{
			((TreeView)view).ExpandAll();
		}

		/// <summary>
		/// Position within its own sibling collection, counting from 0.
		/// </summary>
		internal static int GetNodeIndex(object node)
		{
			return ((TreeNode)node).Index;
		}

		internal static void RemoveNodeAt(object nodes, int index)
		{
			((TreeNodeCollection)nodes).RemoveAt(index);
		}

		/// <summary>
		/// Inserts before the node at index; an index equal to Count appends.
		/// </summary>
		internal static void InsertTreeNode(object nodes, int index, object node)
		{
			((TreeNodeCollection)nodes).Insert(index, (TreeNode)node);
		}

		/// <summary>
		/// Depth from the roots: 0 for a root, 1 for its child.
		/// </summary>
		internal static int GetNodeLevel(object node)
		{
			return ((TreeNode)node).Level;
		}

		/// <summary>
		/// Null when the node is the first visible one; nodes inside collapsed branches are
		/// skipped.
		/// </summary>
		internal static object GetPreviousVisibleNode(object node)
		{
			return ((TreeNode)node).PrevVisibleNode;
		}

		internal static object GetNextVisibleNode(object node)
		{
			return ((TreeNode)node).NextVisibleNode;
		}

		internal static object GetHostSession()
		{
			return AppHost.DocumentService.gE4w6HOs7la();
		}

		internal static object GetActiveDocument(object application)
		{
			return ((SolidWorks.Interop.sldworks.ISldWorks)application).ActiveDoc;
		}

		/// <summary>
		/// Because model is cast to IModelDoc2, this calls the interop GetType that returns an int
		/// document type, not Object.GetType.
		/// </summary>
		internal static int GetModelDocType(object model)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetType();
		}

		internal static object GetSelectionManager(object model)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SelectionManager;
		}

		internal static int GetSelectedObjectCount2(object selectionManager)
		{
			return ((SolidWorks.Interop.sldworks.ISelectionMgr)selectionManager).GetSelectedObjectCount();
		}

		internal static int GetSelectedObjectType(object selectionManager, int index, int mark)
		{
			return ((SolidWorks.Interop.sldworks.ISelectionMgr)selectionManager).GetSelectedObjectType3(index, mark);
		}

		internal static object GetSelectedObject(object selectionManager, int index, int mark)
		{
			return ((SolidWorks.Interop.sldworks.ISelectionMgr)selectionManager).GetSelectedObject6(index, mark);
		}

		internal static object GetDocumentTitle(object model)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetTitle();
		}

		internal static object GetNoteText(object note)
		{
			return ((SolidWorks.Interop.sldworks.INote)note).GetText();
		}

		internal static DialogResult ShowMessageBoxText(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}

		/// <summary>
		/// Local time, not UTC.
		/// </summary>
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		internal static int AddComboItem(object items, object item)
		{
			return ((ComboBox.ObjectCollection)items).Add(item);
		}

		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// Looks up a node by Name among this collection's direct members only, ignoring case, and
		/// returns null when none matches.
		/// </summary>
		internal static object FindNodeByKey(object nodes, object key)
		{
			return ((TreeNodeCollection)nodes)[(string)key];
		}

		/// <summary>
		/// Creates and appends a node with the key as its Name plus its text and both image
		/// indexes, and returns the new node.
		/// </summary>
		internal static object AddNodeWithKey(object nodes, object key, object text, int imageIndex, int selectedImageIndex)
		{
			return ((TreeNodeCollection)nodes).Add((string)key, (string)text, imageIndex, selectedImageIndex);
		}

		internal static object InsertNoteText(object model, object text)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertNote((string)text);
		}

		internal static void SetNoteAngle(object note, double angle)
		{
			((SolidWorks.Interop.sldworks.INote)note).Angle = angle;
		}

		internal static bool SetNoteBalloon(object note, int style, int size)
		{
			return ((SolidWorks.Interop.sldworks.INote)note).SetBalloon(style, size);
		}

		internal static object GetNoteAnnotation(object note)
		{
			return ((SolidWorks.Interop.sldworks.INote)note).GetAnnotation();
		}

		internal static int SetLeaderLine(object annotationObject, bool leader, int leaderSide, bool smartArrowHead, bool perpendicular, bool allAnnotation, bool allLeader)
		{
			return ((SolidWorks.Interop.sldworks.IAnnotation)annotationObject).SetLeader2(leader, leaderSide, smartArrowHead, perpendicular, allAnnotation, allLeader);
		}

		internal static object GetTextFormatPreference(object model, int preference)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetUserPreferenceTextFormat(preference);
		}

		internal static double ParseDouble(object text)
		{
			return Convert.ToDouble((string)text);
		}

		internal static void SetLineSpacing(object textFormat, double spacing)
		{
			((SolidWorks.Interop.sldworks.ITextFormat)textFormat).LineSpacing = spacing;
		}

		internal static void SetTypeFaceName(object textFormat, object name)
		{
			((SolidWorks.Interop.sldworks.ITextFormat)textFormat).TypeFaceName = (string)name;
		}

		internal static bool SetAnnotationTextFormat(object annotationObject, int index, bool useDocument, object textFormat)
		{
			return ((SolidWorks.Interop.sldworks.IAnnotation)annotationObject).SetTextFormat(index, useDocument, textFormat);
		}

		internal static object GetActiveView(object model)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).IActiveView;
		}

		internal static object GetModelMouse(object view)
		{
			return ((SolidWorks.Interop.sldworks.IModelView)view).GetMouse();
		}

		internal static object GetMathUtility2(object application)
		{
			return ((SolidWorks.Interop.sldworks.ISldWorks)application).GetMathUtility();
		}

		internal static object GetViewTransform(object view)
		{
			return ((SolidWorks.Interop.sldworks.IModelView)view).Transform;
		}

		/// <summary>
		/// The handler must be the matching SolidWorks delegate type or the cast fails; the same
		/// holds for the other attach and detach helpers below.
		/// </summary>
		internal static void RemoveMouseMoveHandler(object mouse, object handler)
		{
			((SolidWorks.Interop.sldworks.DMouseEvents_Event)mouse).MouseMoveNotify -= (SolidWorks.Interop.sldworks.DMouseEvents_MouseMoveNotifyEventHandler)handler;
		}

		internal static void RemoveMouseDownHandler(object mouse, object handler)
		{
			((SolidWorks.Interop.sldworks.DMouseEvents_Event)mouse).MouseLBtnDownNotify -= (SolidWorks.Interop.sldworks.DMouseEvents_MouseLBtnDownNotifyEventHandler)handler;
		}

		internal static void AddMouseMoveHandler(object mouse, object handler)
		{
			((SolidWorks.Interop.sldworks.DMouseEvents_Event)mouse).MouseMoveNotify += (SolidWorks.Interop.sldworks.DMouseEvents_MouseMoveNotifyEventHandler)handler;
		}

		internal static void AddMouseDownHandler(object mouse, object handler)
		{
			((SolidWorks.Interop.sldworks.DMouseEvents_Event)mouse).MouseLBtnDownNotify += (SolidWorks.Interop.sldworks.DMouseEvents_MouseLBtnDownNotifyEventHandler)handler;
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		/// <summary>
		/// coordinates goes to CreatePoint unchanged; OnMouseMoveNotify passes a three-element
		/// double array.
		/// </summary>
		internal static object CreateMathPoint(object utility, object coordinates)
		{
			return ((SolidWorks.Interop.sldworks.IMathUtility)utility).CreatePoint(coordinates);
		}

		internal static object InvertTransform(object transform)
		{
			return ((SolidWorks.Interop.sldworks.IMathTransform)transform).Inverse();
		}

		/// <summary>
		/// Returns the transformed point as a separate object; OnMouseMoveNotify keeps the result,
		/// not the input.
		/// </summary>
		internal static object MultiplyPointTransform(object point, object transform)
		{
			return ((SolidWorks.Interop.sldworks.IMathPoint)point).MultiplyTransform(transform);
		}

		internal static object GetPointArray(object point)
		{
			return ((SolidWorks.Interop.sldworks.IMathPoint)point).ArrayData;
		}

		internal static bool SetAnnotationPosition(object annotationObject, double x, double y, double z)
		{
			return ((SolidWorks.Interop.sldworks.IAnnotation)annotationObject).SetPosition(x, y, z);
		}

		internal static object GetFontDialogFont(object dialog)
		{
			return ((FontDialog)dialog).Font;
		}

		internal static object GetFontName(object font)
		{
			return ((Font)font).Name;
		}

		/// <summary>
		/// Passes the int to TypeResolver.nQ8leUhTlYGYI and returns the handle; GetTypeFromHandle
		/// turns such a handle into a Type.
		/// </summary>
		internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
		{
			return global::TypeResolver.TypeResolver.nQ8leUhTlYGYI(token);
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// SuspendLayout calls nest, so each needs a matching ResumeLayout on the same control
		/// through ResumeControlLayout or ResumeLayoutCore before layout runs again.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static object GetSplitPanel1(object container)
		{
			return ((SplitContainer)container).Panel1;
		}

		internal static object GetSplitPanel2(object container)
		{
			return ((SplitContainer)container).Panel2;
		}

		/// <summary>
		/// Same operation as SuspendControlLayout.
		/// </summary>
		internal static void SuspendControlLayoutAlt(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static object GetControlCollection(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControlToCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		internal static void SetControlDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetControlMargin(object control, Padding margin)
		{
			((Control)control).Margin = margin;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetControlTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		internal static void SetSplitDock(object container, DockStyle dock)
		{
			((SplitContainer)container).Dock = dock;
		}

		internal static void SetSplitterDistance(object container, int distance)
		{
			((SplitContainer)container).SplitterDistance = distance;
		}

		internal static void SetSplitterWidth(object container, int width)
		{
			((SplitContainer)container).SplitterWidth = width;
		}

		internal static void SetTreeBorderStyle(object view, BorderStyle style)
		{
			((TreeView)view).BorderStyle = style;
		}

		internal static void SetContextMenu(object control, object menu)
		{
			((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
		}

		internal static void SetTreeImageIndex(object view, int index)
		{
			((TreeView)view).ImageIndex = index;
		}

		internal static void SetTreeImageList(object view, object imageList)
		{
			((TreeView)view).ImageList = (ImageList)imageList;
		}

		internal static void SetItemHeight(object view, int height)
		{
			((TreeView)view).ItemHeight = height;
		}

		internal static void SetTreeSelectedImageIndex(object view, int index)
		{
			((TreeView)view).SelectedImageIndex = index;
		}

		internal static void AddDoubleClickHandler(object control, object handler)
		{
			((Control)control).MouseDoubleClick += (MouseEventHandler)handler;
		}

		internal static void AddAfterLabelEditHandler(object view, object handler)
		{
			((TreeView)view).AfterLabelEdit += (NodeLabelEditEventHandler)handler;
		}

		internal static void AddControlMouseDownHandler(object control, object handler)
		{
			((Control)control).MouseDown += (MouseEventHandler)handler;
		}

		internal static void AddKeyUpHandler(object control, object handler)
		{
			((Control)control).KeyUp += (KeyEventHandler)handler;
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static void AddToolItems(object items, object range)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has that name.
		/// </summary>
		internal static object GetResourceObject(object resources, object name)
		{
			return ((System.Resources.ResourceManager)resources).GetObject((string)name);
		}

		internal static void SetToolItemImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}

		internal static void SetToolItemName(object item, object name)
		{
			((ToolStripItem)item).Name = (string)name;
		}

		internal static void SetToolItemSize(object item, Size size)
		{
			((ToolStripItem)item).Size = size;
		}

		internal static void SetToolItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		internal static void SetToolTipText(object item, object text)
		{
			((ToolStripItem)item).ToolTipText = (string)text;
		}

		internal static void AddToolItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		/// <summary>
		/// The stream must be an ImageListStreamer, such as one read through GetResourceObject.
		/// </summary>
		internal static void SetImageStream(object imageList, object stream)
		{
			((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetTransparentColor(object imageList, Color color)
		{
			((ImageList)imageList).TransparentColor = color;
		}

		internal static object GetImageCollection(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		/// <summary>
		/// Gives the image at index a key name; the index must already exist in the collection.
		/// </summary>
		internal static void SetImageKeyName(object images, int index, object name)
		{
			((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
		}

		internal static void SetToolStripBackColor(object toolStrip, Color color)
		{
			((ToolStrip)toolStrip).BackColor = color;
		}

		internal static void SetControlPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}

		internal static void SetToolItemPadding(object item, Padding padding)
		{
			((ToolStripItem)item).Padding = padding;
		}

		internal static void SetToolItemAlignment(object item, ToolStripItemAlignment alignment)
		{
			((ToolStripItem)item).Alignment = alignment;
		}

		internal static void SetToolItemDisplayStyle(object item, ToolStripItemDisplayStyle style)
		{
			((ToolStripItem)item).DisplayStyle = style;
		}

		internal static void SetToolTextBoxBorder(object textBoxItem, BorderStyle style)
		{
			((ToolStripTextBox)textBoxItem).BorderStyle = style;
		}

		internal static void AddToolHostKeyUpHandler(object host, object handler)
		{
			((ToolStripControlHost)host).KeyUp += (KeyEventHandler)handler;
		}

		internal static void SetControlAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		/// <summary>
		/// Returns the result of Resources.mPIbWN6k6eR as object.
		/// </summary>
		internal static object GetResourceImage()
		{
			return swtoolbar.Properties.Resources.mPIbWN6k6eR();
		}

		internal static void SetLabelImage(object label, object image)
		{
			((Label)label).Image = (Image)image;
		}

		internal static void SetLabelImageAlign(object label, ContentAlignment alignment)
		{
			((Label)label).ImageAlign = alignment;
		}

		internal static void SetLabelTabStop(object label, bool value)
		{
			((Label)label).TabStop = value;
		}

		internal static void AddLinkClickedHandler(object link, object handler)
		{
			((LinkLabel)link).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static void SetControlBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static void SetButtonFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}

		internal static void SetButtonImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}

		internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
		{
			((ButtonBase)button).ImageAlign = alignment;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddControlClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static object GetDropDownItems(object item)
		{
			return ((ToolStripDropDownItem)item).DropDownItems;
		}

		internal static object GetComboBoxItems(object comboBox)
		{
			return ((ToolStripComboBox)comboBox).Items;
		}

		internal static void AddComboItems(object items, object range)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])range);
		}

		internal static void SetAutoScroll(object control, bool value)
		{
			((ScrollableControl)control).AutoScroll = value;
		}

		internal static void AddResizeHandler(object control, object handler)
		{
			((Control)control).Resize += (EventHandler)handler;
		}

		internal static void SetHideSelection(object box, bool value)
		{
			((TextBoxBase)box).HideSelection = value;
		}

		internal static void SetMultiline(object box, bool value)
		{
			((TextBoxBase)box).Multiline = value;
		}

		internal static void SetWordWrap(object box, bool value)
		{
			((TextBoxBase)box).WordWrap = value;
		}

		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}

		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void SetMainMenuStrip(object form, object menu)
		{
			((Form)form).MainMenuStrip = (MenuStrip)menu;
		}

		internal static void SetFormMargin(object form, Padding margin)
		{
			((Form)form).Margin = margin;
		}

		internal static void SetFormName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void AddFormLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		/// <summary>
		/// With true, pending layout runs at once when the suspend count returns to zero.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// Same operation as ResumeControlLayout.
		/// </summary>
		internal static void ResumeLayoutCore(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Called by the static constructor; it forwards to StaticInitializer.Initialize.
		/// </summary>
		internal static void InitializeStaticData()
		{
			Bootstrap2.StaticInitializer.Initialize();
		}
	}
}
