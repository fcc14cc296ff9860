/*
 * Collects a list of file paths in filePathBox, typed or dropped from the shell, and on OK writes
 * that list into the one target control given to the constructor: a list box, combo box, grid cell
 * or text box. Each constructor loads the same four resource strings, builds the controls and
 * loads settings before it stores its target, so one target field is set per instance. The check
 * box adds or removes numbering prefixes, and OkButton_Click runs RemoveNumbering first so
 * prefixes never reach the target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
namespace FileDropForms
{
	internal partial class FileListForm : Form
	{
		private string resourceText1;
		private string resourceText2;
		private string resourceText3;
		private string resourceText4;
		private IContainer components;
		internal TextBox filePathBox;
		private Button okButton;
		private Button cancelButton;
		private CheckBox numberingCheckBox;
		/// <summary>
		/// When null or empty, OkButton_Click skips extension filtering; the TextBox constructor
		/// never assigns it, so that path is always unfiltered.
		/// </summary>
		private string extensionFilter;
		private ListBox targetListBox;
		private ComboBox targetComboBox;
		private DataGridViewCell targetCell;
		private TextBox targetTextBox;
		/// <summary>
		/// While true, toggling the numbering check box leaves the text as it is.
		/// </summary>
		private bool suppressNumbering;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileListForm(ref ListBox listBox, string filter)
		{
			resourceText1 = StringResources.StringTable.GetString(434208);
			resourceText2 = StringResources.StringTable.GetString(365064);
			resourceText3 = StringResources.StringTable.GetString(14110);
			resourceText4 = StringResources.StringTable.GetString(14138);
			extensionFilter = "";
			InitializeComponent();
			LoadSettings();
			extensionFilter = filter;
			targetListBox = listBox;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileListForm(ref ComboBox comboBox, string filter)
		{
			resourceText1 = StringResources.StringTable.GetString(434208);
			resourceText2 = StringResources.StringTable.GetString(365064);
			resourceText3 = StringResources.StringTable.GetString(14110);
			resourceText4 = StringResources.StringTable.GetString(14138);
			extensionFilter = "";
			InitializeComponent();
			LoadSettings();
			extensionFilter = filter;
			targetComboBox = comboBox;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileListForm(ref DataGridViewCell cell, string filter)
		{
			resourceText1 = StringResources.StringTable.GetString(434208);
			resourceText2 = StringResources.StringTable.GetString(365064);
			resourceText3 = StringResources.StringTable.GetString(14110);
			resourceText4 = StringResources.StringTable.GetString(14138);
			extensionFilter = "";
			InitializeComponent();
			LoadSettings();
			extensionFilter = filter;
			targetCell = cell;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileListForm(ref TextBox textBox)
		{
			resourceText1 = StringResources.StringTable.GetString(434208);
			resourceText2 = StringResources.StringTable.GetString(365064);
			resourceText3 = StringResources.StringTable.GetString(14110);
			resourceText4 = StringResources.StringTable.GetString(14138);
			extensionFilter = "";
			InitializeComponent();
			LoadSettings();
			targetTextBox = textBox;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] GetSettingsControls()
		{
			// These are the controls handed to SettingsManager when the form closes.
			return new Control[]{numberingCheckBox};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FileListForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SettingsPersistence.SettingsManager.MatchesControlText(GetSettingsControls(), StringResources.StringTable.GetString(434276));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OkButton_Click(object sender, EventArgs e)
		{
			RemoveNumbering();
			// Filtering is also skipped when the filter contains the string from resource 6812.
			if (extensionFilter != null && extensionFilter.Length > 0 && extensionFilter.IndexOf(StringResources.StringTable.GetString(6812)) == -1)
			{
				bool flag = false;
				List<string> allowedExtensions = TextParsing.TagListParser.SplitLowercaseList(extensionFilter, ref flag);
				string[] lines = filePathBox.Lines;
				for (int i = 0; i < lines.Length; i++)
				{
					// The third element of the parsed spec is lowercased and looked up in the
					// filter's list; lines that don't match are blanked rather than removed, so
					// the other lines keep their positions.
					string[] parts = (string[])FileTools.FileHelper.ParseDirectorySpec(lines[i]);
					if (!allowedExtensions.Contains(parts[2].ToLower()))
					{
						lines[i] = "";
					}
				}
				filePathBox.Lines = lines;
			}
			// Only the first non-null target is filled; Items.Clear makes the list replace the
			// earlier contents instead of being appended to them.
			if (targetListBox != null)
			{
				targetListBox.Items.Clear();
				targetListBox.Items.AddRange(filePathBox.Lines);
			}
			else if (targetComboBox != null)
			{
				targetComboBox.Items.Clear();
				targetComboBox.Items.AddRange(filePathBox.Lines);
			}
			else if (targetCell != null)
			{
				string value = "";
				string[] cellLines = filePathBox.Lines;
				for (int i = 0; i < cellLines.Length; i++)
				{
					// The resource 24050 string follows every line, the last one included, so
					// lines "a" and "b" give "a" + s + "b" + s.
					value = value + cellLines[i] + StringResources.StringTable.GetString(24050);
				}
				targetCell.Value = value;
			}
			else if (targetTextBox != null)
			{
				targetTextBox.Lines = filePathBox.Lines;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FileListForm_Load(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NumberingCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (suppressNumbering)
			{
				return;
			}
			if (numberingCheckBox.Checked)
			{
				AddNumbering();
			}
			else
			{
				RemoveNumbering();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddNumbering()
		{
			string prefix = StringResources.StringTable.GetString(41412);
			string separator = StringResources.StringTable.GetString(41418);
			int number = 1;
			string text = "";
			string[] lines = filePathBox.Lines;
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				// An existing prefix, number and separator head is stripped first, so numbering an
				// already numbered line does not stack prefixes.
				if (line.StartsWith(prefix) && line.IndexOf(separator) != -1)
				{
					line = line.Substring(line.IndexOf(separator) + 1);
				}
				if (line.Trim().Length > 0)
				{
					line = prefix + number.ToString() + separator + line;
				}
				// Each line but the last gets a trailing newline.
				text = text + line + (i < lines.Length - 1 ? Environment.NewLine : "");
				// The counter advances on every line, blank ones included, so lines "a", "", "b"
				// are numbered 1 and 3.
				number++;
			}
			filePathBox.Text = text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveNumbering()
		{
			string prefix = StringResources.StringTable.GetString(41412);
			string separator = StringResources.StringTable.GetString(41418);
			string[] lines = filePathBox.Lines;
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Length > 0 && lines[i].StartsWith(prefix) && lines[i].IndexOf(separator) != -1)
				{
					// Everything up to and including the first separator is cut off; a line that
					// starts with the prefix but has no separator is kept whole.
					lines[i] = lines[i].Substring(lines[i].IndexOf(separator) + 1);
				}
			}
			filePathBox.Lines = lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Files_DragDrop(object sender, DragEventArgs e)
		{
			Cursor = Cursors.Default;
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			for (int i = 0; i < files.Length; i++)
			{
				// A newline goes before each path, so dropping two files onto an empty box gives a
				// blank first line followed by the two paths.
				filePathBox.Text = filePathBox.Text + Environment.NewLine + files[i];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Files_DragEnter(object sender, DragEventArgs e)
		{
			// Only shell file drops get an effect and the hand cursor; for any other data the
			// effect stays unset, so the drop is refused.
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				e.Effect = DragDropEffects.All;
				Cursor = Cursors.Hand;
			}
		}
	}
}
