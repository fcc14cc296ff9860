/*
 * Drives a Windows form that works on the directory tree named in a path box. Its buttons rename
 * one file extension to another throughout the tree, delete files matching two patterns and then
 * tidy subfolders by moving, renaming or removing them, or lift files out of first-level leaf
 * folders into the root. Each handler reads the path box when clicked, so its current text sets
 * the root for that action. A recursive pass pairs data files, loads both into tables through the
 * exporter, normalizes number text in one, and counts equal and different pairs. Every pattern,
 * prefix and separator is read from a string table by numeric id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FileOrganizer
{
	internal partial class FileOrganizerForm : Form
	{
		/// <summary>
		/// The designer container is disposed only on explicit disposal; when disposing is false,
		/// only the base form cleanup runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing;
			if (flag)
			{
				bool flag2 = this.components != null;
				if (flag2)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The given path is written into the path box last, after InitializeComponent, and it
		/// becomes the root that each button handler reads.
		/// </summary>
		internal FileOrganizerForm(string path)
		{
			this.resourceText01 = LoadResourceString(64334);
			this.resourceText02 = LoadResourceString(64426);
			this.resourceText03 = LoadResourceString(64478);
			this.resourceText04 = LoadResourceString(64530);
			this.resourceText05 = LoadResourceString(64582);
			this.resourceText06 = LoadResourceString(64634);
			this.resourceText07 = LoadResourceString(64830);
			this.resourceText08 = LoadResourceString(64986);
			this.resourceText09 = LoadResourceString(65054);
			this.resourceText10 = LoadResourceString(65106);
			this.resourceText11 = LoadResourceString(65158);
			this.resourceText12 = LoadResourceString(65226);
			this.resourceText13 = LoadResourceString(65278);
			this.resourceText14 = LoadResourceString(65330);
			this.resourceText15 = LoadResourceString(65382);
			this.resourceText16 = LoadResourceString(65434);
			this.resourceText17 = LoadResourceString(65502);
			this.resourceText18 = LoadResourceString(65530);
			this.resourceText19 = LoadResourceString(65558);
			this.resourceText20 = LoadResourceString(65586);
			this.resourceText21 = LoadResourceString(65614);
			this.resourceText22 = LoadResourceString(65666);
			this.resourceText23 = LoadResourceString(65718);
			this.resourceText24 = LoadResourceString(61310);
			this.exporter = new DataTableTextExport.TableExporter();
			ApplyFormDefaults(this);
			this.InitializeComponent();
			this.pathTextBox.Text = path;
		}

		/// <summary>
		/// The rename runs only when both combo boxes hold text; if either is empty, the handler
		/// returns without touching the disk.
		/// </summary>
		private void RenameExtensionButton_Click(object sender, EventArgs e)
		{
			string text = this.oldExtensionComboBox.Text;
			bool flag = text != "";
			if (flag)
			{
				string text2 = this.newExtensionComboBox.Text;
				bool flag2 = text2 == "";
				if (flag2)
				{
					return;
				}
				this.RenameExtensions(new DirectoryInfo(this.pathTextBox.Text));
				return;
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Walks the tree depth-first, renaming this folder's files before recursing into each
		/// subfolder; a folder that does not exist is skipped silently. Both combo texts are
		/// lowercased, and FileInfo.Extension includes the leading dot, so the old text must
		/// include it to match; e.g. old ".TXT" matches "a.txt" but "txt" matches nothing.
		/// </summary>
		private void RenameExtensions(DirectoryInfo directory)
		{
			bool flag = directory.Exists;
			if (flag)
			{
				string oldExtension = this.oldExtensionComboBox.Text.ToLower();
				string newExtension = this.newExtensionComboBox.Text.ToLower();
				FileInfo[] files = directory.GetFiles();
				int i = 0;
				while (i < files.Length)
				{
					FileInfo fileInfo = files[i];
					bool flag2 = fileInfo.Extension.ToLower() == oldExtension;
					if (flag2)
					{
						// The path is cut at its last dot, which belongs to the matched extension;
						// e.g. "C:\d\a.TXT" with new ".MD" becomes "C:\d\a.md". MoveTo throws if
						// that name already exists, which stops the walk partway.
						string text = fileInfo.FullName.Remove(fileInfo.FullName.LastIndexOf('.'));
						text += newExtension;
						fileInfo.MoveTo(text);
					}
					i++;
				}
				foreach (DirectoryInfo target in directory.GetDirectories())
				{
					this.RenameExtensions(target);
				}
			}
		}

		/// <summary>
		/// Files matching the first pattern, then the second, are deleted anywhere under the root
		/// before organizing; unlike OrganizeDirectory, a missing root throws here from GetFiles
		/// instead of returning.
		/// </summary>
		private void OrganizeButton_Click(object sender, EventArgs e)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(this.pathTextBox.Text);
			FileInfo[] files = directoryInfo.GetFiles(LoadResourceString(65770), SearchOption.AllDirectories);
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				File.Delete(fileInfo.FullName);
			}
			FileInfo[] files2 = directoryInfo.GetFiles(LoadResourceString(65802), SearchOption.AllDirectories);
			for (int j = 0; j < files2.Length; j++)
			{
				FileInfo fileInfo2 = files2[j];
				File.Delete(fileInfo2.FullName);
			}
			this.OrganizeDirectory(directoryInfo);
		}

		/// <summary>
		/// Post-order walk: each subfolder is organized before its own name is examined, so changes
		/// deeper down finish before the folder itself may be moved or deleted. The folder's
		/// lowercased name then selects one of three cases by prefix: fold its files into the
		/// parent and delete it, rename known files inside it and clean its name, or only clean its
		/// name.
		/// </summary>
		private void OrganizeDirectory(DirectoryInfo directory)
		{
			bool flag = directory.Exists;
			if (!flag)
			{
				return;
			}
			DirectoryInfo[] directories = directory.GetDirectories();
			for (int i = 0; i < directories.Length; i++)
			{
				DirectoryInfo directoryInfo = directories[i];
				string fullName = directoryInfo.FullName;
				this.OrganizeDirectory(new DirectoryInfo(fullName));
				// Every regex match is removed from the name; comparing the result with the
				// original decides whether a rename is needed.
				string cleanName = Regex.Replace(directoryInfo.Name, LoadResourceString(65816), "");
				bool flag2 = directoryInfo.Name.ToLower().StartsWith(LoadResourceString(65854));
				if (flag2)
				{
					FileInfo[] files = directoryInfo.GetFiles();
					for (int j = 0; j < files.Length; j++)
					{
						FileInfo fileInfo = files[j];
						string extension = fileInfo.Extension;
						// Both suffix tests run in order, so a name that ends with both takes the
						// second extension.
						bool flag3 = fileInfo.Name.ToLower().EndsWith(LoadResourceString(65864));
						if (flag3)
						{
							extension = LoadResourceString(65880);
						}
						bool flag4 = fileInfo.Name.ToLower().EndsWith(LoadResourceString(65890));
						if (flag4)
						{
							extension = LoadResourceString(65908);
						}
						// Each file takes the folder name minus its first four characters plus an
						// extension, so a folder holding several files gives them all one base
						// name; a file whose target name is already taken stays in the folder. A
						// name shorter than four characters throws here.
						string newName = directoryInfo.Name.Substring(4) + extension;
						// The target lies in the parent folder being walked, not in the folder
						// being emptied.
						if (!File.Exists(directory.FullName + LoadResourceString(20140) + newName))
						{
							File.Move(fileInfo.FullName, directory.FullName + LoadResourceString(20140) + newName);
						}
					}
					// Non-recursive Directory.Delete throws when the folder still holds a skipped
					// file or a subfolder; the exception is swallowed and the folder stays.
					try
					{
						Directory.Delete(directoryInfo.FullName);
					}
					catch
					{
					}
				}
				else
				{
					bool flag5 = directoryInfo.Name.ToLower().StartsWith(LoadResourceString(65920));
					if (flag5)
					{
						FileInfo[] files2 = directoryInfo.GetFiles();
						for (int k = 0; k < files2.Length; k++)
						{
							FileInfo fileInfo2 = files2[k];
							// Names are compared lowercased against exact names; each match moves
							// to a path built from the folder's own full path plus a fixed string,
							// not from the file name. File.Move throws if that path already
							// exists.
							string fileName = fileInfo2.Name.ToLower();
							if (fileName == LoadResourceString(65890))
							{
								File.Move(fileInfo2.FullName, directoryInfo.FullName + LoadResourceString(65930));
							}
							else if (fileName == LoadResourceString(65948))
							{
								File.Move(fileInfo2.FullName, directoryInfo.FullName + LoadResourceString(65968));
							}
							else if (fileName == LoadResourceString(65990))
							{
								File.Move(fileInfo2.FullName, directoryInfo.FullName + LoadResourceString(66014));
							}
							else if (fileName == LoadResourceString(66040))
							{
								File.Move(fileInfo2.FullName, directoryInfo.FullName + LoadResourceString(66066));
							}
							else if (fileName == LoadResourceString(66084))
							{
								File.Move(fileInfo2.FullName, directoryInfo.FullName + LoadResourceString(66110));
							}
							else if (fileName.EndsWith(LoadResourceString(66128)) || fileName.EndsWith(LoadResourceString(66146)))
							{
								// Files ending in either suffix keep their name minus the last
								// extension, placed under the folder path; e.g. "x.a.b" becomes
								// "x.a".
								File.Move(fileInfo2.FullName, directoryInfo.FullName + LoadResourceString(20140) + fileInfo2.Name.Remove(fileInfo2.Name.LastIndexOf('.')));
							}
						}
						// Runs even when no file inside matched. If the cleaned name equals the
						// current name the move is skipped.
						if (cleanName != directoryInfo.Name)
						{
							// The cleaned folder goes into the parent; Directory.Move throws if a
							// folder of that name already exists there.
							Directory.Move(directoryInfo.FullName, directory.FullName + LoadResourceString(20140) + cleanName);
						}
					}
					else
					{
						bool flag6 = cleanName != directoryInfo.Name;
						if (flag6)
						{
							// MoveTo also points directoryInfo at the new location.
							directoryInfo.MoveTo(directory.FullName + LoadResourceString(20140) + cleanName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles two file groups in each folder and then recurses into subfolders, so totals
		/// accumulate across the whole tree; the counters are not reset here.
		/// </summary>
		private void CompareDataFiles(DirectoryInfo directory)
		{
			bool flag = directory.Exists;
			if (!flag)
			{
				return;
			}
			FileInfo[] files = directory.GetFiles(LoadResourceString(66168));
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				// Full path minus its last extension, used to build the path passed to
				// CompareTables.
				string basePath = fileInfo.FullName.Remove(fileInfo.FullName.LastIndexOf('.'));
				bool flag2 = fileInfo.Name.ToLower() == LoadResourceString(66188);
				if (flag2)
				{
					continue;
				}
				// The partner path replaces every occurrence of one string anywhere in the full
				// path, folder names included; files without a partner on disk are skipped.
				string pairedPath = fileInfo.FullName.Replace(LoadResourceString(66204), LoadResourceString(66216));
				bool flag3 = File.Exists(pairedPath);
				if (!flag3)
				{
					continue;
				}
				bool changed = false;
				DataTable table = this.exporter.ImportTable(fileInfo.FullName, ref changed);
				DataTable pairedTable = this.exporter.ImportTable(pairedPath, ref changed);
				this.exporter.MatchesText(fileInfo.FullName, this.exporter.ExportTable(table), null);
				this.exporter.MatchesText(pairedPath, this.exporter.ExportTable(pairedTable), null);
				// Only the first table is normalized, so number text in the partner is compared
				// exactly as it was imported.
				this.NormalizeNumbers(table);
				// The comparison result alone decides which counter is incremented.
				bool flag4 = this.CompareTables(basePath + LoadResourceString(45314), table, pairedTable);
				if (flag4)
				{
					this.equalCount++;
				}
				else
				{
					this.differentCount++;
				}
			}
			FileInfo[] files2 = directory.GetFiles(LoadResourceString(66230));
			for (int j = 0; j < files2.Length; j++)
			{
				FileInfo fileInfo2 = files2[j];
				string basePath2 = fileInfo2.FullName.Remove(fileInfo2.FullName.LastIndexOf('.'));
				bool flag5 = fileInfo2.Name.ToLower() == LoadResourceString(66188);
				if (flag5)
				{
					continue;
				}
				// Second group: the partner is the same base path with a fixed extension; when
				// that is absent, one shared file in the folder is used instead, and without
				// either the file is skipped.
				string pairedPath2 = basePath2 + LoadResourceString(65908);
				bool flag6 = File.Exists(pairedPath2);
				if (!flag6)
				{
					bool flag7 = File.Exists(directory.FullName + LoadResourceString(66242));
					if (!flag7)
					{
						continue;
					}
					pairedPath2 = directory.FullName + LoadResourceString(66242);
				}
				bool changed2 = false;
				DataTable table2 = this.exporter.ImportTable(fileInfo2.FullName, ref changed2);
				DataTable pairedTable2 = this.exporter.ImportTable(pairedPath2, ref changed2);
				this.exporter.MatchesText(fileInfo2.FullName, this.exporter.ExportTable(table2), null);
				this.exporter.MatchesText(pairedPath2, this.exporter.ExportTable(pairedTable2), null);
				this.NormalizeNumbers(table2);
				bool flag8 = this.CompareTables(basePath2 + LoadResourceString(45314), table2, pairedTable2);
				if (flag8)
				{
					this.equalCount++;
				}
				else
				{
					this.differentCount++;
				}
			}
			DirectoryInfo[] directories = directory.GetDirectories();
			for (int k = 0; k < directories.Length; k++)
			{
				DirectoryInfo directoryInfo = directories[k];
				this.CompareDataFiles(directoryInfo);
			}
		}

		/// <summary>
		/// Rewrites cells containing either marker as number text, read in the current culture and
		/// written in the round-trip form, which keeps up to 17 significant digits. Text that does
		/// not parse is left as it is.
		/// </summary>
		private void NormalizeNumbers(DataTable table)
		{
			// The column count is read once and applies to every row.
			int count = table.Columns.Count;
			foreach (DataRow dataRow in table.Rows)
			{
				for (int i = 0; i < count; i++)
				{
					string text = dataRow[i].ToString();
					bool flag = text.IndexOf(LoadResourceString(66434)) != -1 || text.IndexOf(LoadResourceString(66450)) != -1;
					double number;
					if (flag && double.TryParse(text, out number))
					{
						// "R" gives text that parses back to the same double, e.g. 0.1 stays
						// "0.1". When that text ends with the suffix string, it is cut at its last
						// dot.
						string text2 = number.ToString("R");
						bool flag2 = text2.EndsWith(LoadResourceString(66466));
						if (flag2)
						{
							text2 = text2.Remove(text2.LastIndexOf('.'));
						}
						dataRow[i] = text2;
					}
				}
			}
		}

		/// <summary>
		/// Works one level deep. Each direct subfolder that has no subfolders of its own and lacks
		/// the second prefix has its files moved into the root. Folders with children are left
		/// untouched, files included. File.Move throws when the root already holds a file of that
		/// name, ending the loop.
		/// </summary>
		private void FlattenButton_Click(object sender, EventArgs e)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(this.pathTextBox.Text);
			DirectoryInfo[] directories = directoryInfo.GetDirectories();
			for (int i = 0; i < directories.Length; i++)
			{
				DirectoryInfo directoryInfo2 = directories[i];
				bool flag = directoryInfo2.GetDirectories().Length > 0;
				if (flag)
				{
					continue;
				}
				bool flag2 = directoryInfo2.Name.ToLower().StartsWith(LoadResourceString(65920));
				if (flag2)
				{
					continue;
				}
				FileInfo[] files = directoryInfo2.GetFiles();
				for (int j = 0; j < files.Length; j++)
				{
					FileInfo fileInfo = files[j];
					File.Move(fileInfo.FullName, directoryInfo.FullName + LoadResourceString(20140) + fileInfo.Name);
				}
				// The file list is read again after the moves, and the folder is deleted only when
				// it is empty.
				bool flag3 = directoryInfo2.GetFiles().Length == 0;
				if (flag3)
				{
					Directory.Delete(directoryInfo2.FullName);
				}
			}
		}

		/// <summary>
		/// Every search pattern, prefix, suffix and separator used by the handlers is obtained here
		/// by its numeric id.
		/// </summary>
		internal static string LoadResourceString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		private string resourceText01;

		private string resourceText02;

		private string resourceText03;

		private string resourceText04;

		private string resourceText05;

		private string resourceText06;

		private string resourceText07;

		private string resourceText08;

		private string resourceText09;

		private string resourceText10;

		private string resourceText11;

		private string resourceText12;

		private string resourceText13;

		private IContainer components;

		private object control01;

		private object control02;

		private object control03;

		private object control04;

		private TextBox pathTextBox;

		private object control05;

		private ComboBox oldExtensionComboBox;

		private ComboBox newExtensionComboBox;

		private object control06;

		private object control07;

		private object control08;

		private object control09;

		private object control10;

		private object control11;

		private object control12;

		private object control13;

		private object control14;

		private string resourceText14;

		private string resourceText15;

		private string resourceText16;

		private string resourceText17;

		private string resourceText18;

		private string resourceText19;

		private string resourceText20;

		private string resourceText21;

		private string resourceText22;

		private string resourceText23;

		private string resourceText24;

		/// <summary>
		/// Running totals from CompareDataFiles; they start at zero with the form and are only ever
		/// incremented.
		/// </summary>
		private int equalCount;

		private int differentCount;

		/// <summary>
		/// Created in the constructor and shared by every comparison for importing tables and
		/// exporting them back to text.
		/// </summary>
		private DataTableTextExport.TableExporter exporter;
	}
}
