/*
 * A form where file paths dropped onto a text box are collected, optionally numbered, then
 * filtered by extension and copied into the control handed to its constructor when OK is pressed.
 * Each constructor fills exactly one target field, and the OK handler checks list, combo, cell and
 * text box in that order, writing only to the first one that is set. The numbering check box's
 * state is saved when the form closes.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FileTextUtilities;
using Interop2;
using ResourceProvider;


namespace DropFileLoader
{
	internal partial class FileDropForm : Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				((IDisposable)components).Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The ref parameter is only read here; the form keeps a reference to the caller's control
		/// and fills it later on OK.
		/// </summary>
		internal FileDropForm(ref ListBox list, string filter)
		{
			InitializeComponent();
			extensionFilter = filter;
			targetList = list;
		}

		internal FileDropForm(ref ComboBox combo, string filter)
		{
			InitializeComponent();
			extensionFilter = filter;
			targetCombo = combo;
		}

		internal FileDropForm(ref DataGridViewCell cell, string filter)
		{
			InitializeComponent();
			extensionFilter = filter;
			targetCell = cell;
		}

		/// <summary>
		/// No filter is passed here, so extensionFilter stays empty and OK skips extension
		/// filtering for a text box target.
		/// </summary>
		internal FileDropForm(ref TextBox txt)
		{
			InitializeComponent();
			targetTextBox = txt;
		}

		private string displayText1 = LookupString(419670);

		private string displayText2 = LookupString(164056);

		private string displayText3 = LookupString(17394);

		private string displayText4 = LookupString(17366);

		private IContainer components;

		internal TextBox ContentBox;

		private Button okButton;

		private Button cancelButton;

		private CheckBox numberingCheckBox;

		private string extensionFilter = "";

		private ListBox targetList;

		private ComboBox targetCombo;

		private DataGridViewCell targetCell;

		private TextBox targetTextBox;

		private bool isInitializing;

		/// <summary>
		/// Only the numbering check box has its state persisted on close.
		/// </summary>
		private Control[] GetSavedControls()
		{
			Control[] controls = new Control[1];
			controls[0] = numberingCheckBox;
			return controls;
		}

		private void FileDropForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			AppSettings.SaveControlStates(GetSavedControls(), LookupString(419738));
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Numbering is removed first so that prefixes neither reach the target nor change how
			// each path is split.
			StripNumbering();
			// Filtering runs only for a non-empty filter that does not contain the looked-up
			// marker string; both ASCII and full-width commas separate its entries.
			if (extensionFilter != null && extensionFilter.Length > 0 && extensionFilter.IndexOf(LookupString(19382)) == -1)
			{
				List<string> extensions = new List<string>();
				extensions.AddRange(extensionFilter.ToLower().Split(new char[] { ',', '，' }));
				string[] lines = ContentBox.Lines;
				for (int i = 0; i < lines.Length; i++)
				{
					string[] parts = (string[])FileHelper.SplitPathParts(lines[i]);
					if (!extensions.Contains(parts[2].ToLower()))
					{
						// Rejected lines are blanked rather than removed, so the line count stays
						// the same and the blank entries still reach a list or combo target.
						lines[i] = "";
					}
				}
				ContentBox.Lines = lines;
			}
			if (targetList != null)
			{
				targetList.Items.Clear();
				targetList.Items.AddRange(ContentBox.Lines);
				return;
			}
			if (targetCombo != null)
			{
				targetCombo.Items.Clear();
				targetCombo.Items.AddRange(ContentBox.Lines);
				return;
			}
			if (targetCell != null)
			{
				string value = "";
				string[] lines = ContentBox.Lines;
				for (int i = 0; i < lines.Length; i++)
				{
					// The looked-up separator is appended after every line, the last one included.
					value = value + lines[i] + LookupString(280996);
				}
				targetCell.Value = value;
				return;
			}
			if (targetTextBox != null)
			{
				targetTextBox.Lines = ContentBox.Lines;
			}
		}

		private void FileDropForm_Load(object sender, EventArgs e)
		{
		}

		private void NumberingCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// While isInitializing is set, checking or unchecking the box leaves the text
			// untouched.
			if (isInitializing)
			{
				return;
			}
			if (numberingCheckBox.Checked)
			{
				AddNumbering();
			}
			else
			{
				StripNumbering();
			}
		}

		private void AddNumbering()
		{
			string prefix = LookupString(70364);
			string separator = LookupString(58986);
			int number = 1;
			string text = "";
			string[] lines = ContentBox.Lines;
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				// Existing numbering is removed before new numbers are added, so checking the box
				// again does not stack prefixes.
				if (line.StartsWith(prefix) && line.IndexOf(separator) != -1)
				{
					line = line.Substring(line.IndexOf(separator) + 1);
				}
				if (line.Length > 0)
				{
					line = prefix + number.ToString() + separator + line;
				}
				// Appends a newline after every line but the last.
				text = text + line + (i < lines.Length - 1 ? Environment.NewLine : "");
				// The counter advances on blank lines too: lines "a", "", "b" become
				// prefix+1+separator+a, an empty line, and prefix+3+separator+b.
				number++;
			}
			ContentBox.Text = text;
		}

		private void StripNumbering()
		{
			string prefix = LookupString(70364);
			string separator = LookupString(58986);
			string[] lines = ContentBox.Lines;
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Length > 0 && lines[i].StartsWith(prefix) && lines[i].IndexOf(separator) != -1)
				{
					lines[i] = lines[i].Substring(lines[i].IndexOf(separator) + 1);
				}
			}
			ContentBox.Lines = lines;
		}

		private void ContentBox_DragDrop(object sender, DragEventArgs e)
		{
			// Restores the cursor that DragEnter switched to a hand.
			Cursor = Cursors.Default;
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			foreach (string file in files)
			{
				// Each path is added after a newline, so dropping onto an empty box leaves a blank
				// first line.
				ContentBox.Text = ContentBox.Text + Environment.NewLine + file;
			}
		}

		private void ContentBox_DragEnter(object sender, DragEventArgs e)
		{
			// Only file-drop data is accepted; for anything else the effect keeps its default and
			// the drop is refused.
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				e.Effect = DragDropEffects.All;
				Cursor = Cursors.Hand;
			}
		}

		private static string LookupString(int id)
		{
			return ResourceLoader.GetString(id);
		}
	}
}
