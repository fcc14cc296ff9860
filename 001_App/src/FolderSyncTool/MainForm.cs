/*
 * Lets a user reshape a folder tree from a form, with the path box, filled from the constructor
 * argument, as the root for each action. One handler renames files whose extension matches a
 * source box to a target extension across every subfolder. Another deletes files matching two
 * patterns anywhere below the root, then renames, empties or removes subfolders by name prefix,
 * deepest first. A third pulls files from leaf subfolders one level down straight into the root.
 * ProcessTableFiles pairs table files in each folder, rewrites both through the shared
 * TableExporter and tallies results in convertedCount and skippedCount. Most texts the code
 * matches against come from ResolveStringToken, and most framework calls go through the static
 * wrappers at the end, which cast their object arguments and throw InvalidCastException on a wrong
 * type.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bootstrap4;
using MetadataTokens;
using SecureCodec;
using TableExport;
using TreeXmlSync;
using ValueComparison;

namespace FolderSyncTool
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// text1 to text24 are each filled in the constructor with a string looked up by number
		/// through ResolveStringToken.
		/// </summary>
		private object text1;
		private object text2;
		private object text3;
		private object text4;
		private object text5;
		private object text6;
		private object text7;
		private object text8;
		private object text9;
		private object text10;
		private object text11;
		private object text12;
		private object text13;
		/// <summary>
		/// Disposed in Dispose only when it is not null; DisposeObject casts it to IDisposable.
		/// </summary>
		private object components;
		private object control1;
		private object control2;
		private object control3;
		private object control4;
		/// <summary>
		/// Root path for every file action: each handler builds a DirectoryInfo from its Text at
		/// the moment of the click, so an edit to the box takes effect on the next action.
		/// </summary>
		private object folderPathBox;
		private object control5;
		/// <summary>
		/// Compared, lowercased, with FileInfo.Extension, which includes the leading dot: ".TXT"
		/// becomes ".txt" and matches "a.Txt", while "txt" matches nothing.
		/// </summary>
		private object sourceExtensionBox;
		/// <summary>
		/// Appended, lowercased, to the path cut at its last dot, so it needs its own dot: ".md"
		/// turns "C:\d\a.txt" into "C:\d\a.md", but "md" gives "C:\d\amd".
		/// </summary>
		private object targetExtensionBox;
		private object control6;
		private object control7;
		private object control8;
		private object control9;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		private object text14;
		private object text15;
		private object text16;
		private object text17;
		private object text18;
		private object text19;
		private object text20;
		private object text21;
		private object text22;
		private object text23;
		private object text24;
		/// <summary>
		/// Raised by ProcessTableFiles for each pair where xjrj1C8TcC returns true; skippedCount
		/// takes the false cases, so together they count the pairs handed on.
		/// </summary>
		private int convertedCount;
		private int skippedCount;
		/// <summary>
		/// A TableExporter held as object; ProcessTableFiles, SerializeTable and WriteCsvFile cast
		/// it back, so any other type here makes those casts throw.
		/// </summary>
		private object exporter;

		/// <summary>
		/// Managed components are released only when called with disposing true; the base Form
		/// dispose runs in both cases.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Takes the starting folder for every action; resolves the display strings, creates the
		/// shared TableExporter, runs two setup calls on this form, then shows the path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm(string folderPath)
		{
			this.text1 = ResolveStringToken(17254);
			this.text2 = ResolveStringToken(17346);
			this.text3 = ResolveStringToken(17398);
			this.text4 = ResolveStringToken(17450);
			this.text5 = ResolveStringToken(17502);
			this.text6 = ResolveStringToken(17554);
			this.text7 = ResolveStringToken(17750);
			this.text8 = ResolveStringToken(17906);
			this.text9 = ResolveStringToken(17974);
			this.text10 = ResolveStringToken(18026);
			this.text11 = ResolveStringToken(18078);
			this.text12 = ResolveStringToken(18146);
			this.text13 = ResolveStringToken(18198);
			this.text14 = ResolveStringToken(18250);
			this.text15 = ResolveStringToken(18302);
			this.text16 = ResolveStringToken(18354);
			this.text17 = ResolveStringToken(18422);
			this.text18 = ResolveStringToken(18450);
			this.text19 = ResolveStringToken(18478);
			this.text20 = ResolveStringToken(18506);
			this.text21 = ResolveStringToken(18534);
			this.text22 = ResolveStringToken(18586);
			this.text23 = ResolveStringToken(18638);
			this.text24 = ResolveStringToken(18690);
			this.exporter = new TableExporter();
			qdi6P1y7YfYKkKL74MU(this);
			NB9jEQwtCk();
			// Written after the two setup calls; if folderPathBox is still null at this point,
			// setting Text throws NullReferenceException.
			SetControlText(this.folderPathBox, folderPath);
		}

		/// <summary>
		/// Click handler: does nothing unless both extension boxes are non-empty, then starts the
		/// recursive rename at the folder in folderPathBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnConvertExtensions(object sender, EventArgs e)
		{
			string sourceExtension = (string)GetControlText(this.sourceExtensionBox);
			string targetExtension = (string)GetControlText(this.targetExtensionBox);
			// Without this check an empty source would match files with no extension, whose full
			// path may hold a dot only in a folder name or none at all, so the later cut would
			// land in the wrong place or throw.
			if (StringEquals(sourceExtension, "") || StringEquals(targetExtension, ""))
			{
				return;
			}
			// A path that does not exist makes ConvertExtensions return at once, so a bad path
			// does nothing.
			this.ConvertExtensions(new DirectoryInfo((string)GetControlText(this.folderPathBox)));
		}

		/// <summary>
		/// Renames the matching files in dir first, then recurses into each subfolder, depth first;
		/// the extension boxes are reread and lowercased at every level of the recursion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConvertExtensions(DirectoryInfo dir)
		{
			// A folder removed in the meantime, or a bad root, ends this branch quietly.
			if (!InfoExists(dir))
			{
				return;
			}
			string sourceExtension = (string)ToLowerText(GetControlText(this.sourceExtensionBox));
			string targetExtension = (string)ToLowerText(GetControlText(this.targetExtensionBox));
			FileInfo[] files = (FileInfo[])GetFiles6(dir);
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo file = files[i];
				// Only files whose lowercased extension equals the source exactly are renamed;
				// "a.tar.gz" has the extension ".gz".
				if (!StringEquals(ToLowerText(GetExtension(file)), sourceExtension))
				{
					continue;
				}
				// A matching file has a non-empty extension, so its full path contains a dot and
				// the cut lands on the extension's dot: "C:\d\a.TXT" becomes "C:\d\a".
				string newPath = (string)RemoveFrom(GetFullPath(file), LastIndexOfChar(GetFullPath(file), '.'));
				newPath = (string)ConcatStrings(newPath, targetExtension);
				// FileInfo.MoveTo throws IOException if the new name already exists; nothing
				// catches it, so the walk stops there and earlier renames stay done.
				MoveFile(file, newPath);
			}
			// Subfolders are listed after this folder's renames, which do not change the list.
			DirectoryInfo[] subDirs = (DirectoryInfo[])GetDirectories3(dir);
			for (int j = 0; j < subDirs.Length; j++)
			{
				this.ConvertExtensions(subDirs[j]);
			}
		}

		/// <summary>
		/// Deletes every file under the root matching two looked-up patterns, in all subfolders,
		/// then hands the root to OrganizeFolders; the deletes come first so those files are gone
		/// before folders are emptied, renamed or removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCleanAndOrganize(object sender, EventArgs e)
		{
			DirectoryInfo root = new DirectoryInfo((string)GetControlText(this.folderPathBox));
			// GetFiles with AllDirectories builds the full list before any delete, so deleting
			// does not disturb the search.
			FileInfo[] firstMatches = (FileInfo[])GetFilesRecursive(root, ResolveStringToken(18758), SearchOption.AllDirectories);
			for (int i = 0; i < firstMatches.Length; i++)
			{
				DeleteFile(GetFullPath(firstMatches[i]));
			}
			// Searched after the first deletes finish, so files that matched both patterns are
			// already gone and not listed again.
			FileInfo[] secondMatches = (FileInfo[])GetFilesRecursive(root, ResolveStringToken(18790), SearchOption.AllDirectories);
			for (int j = 0; j < secondMatches.Length; j++)
			{
				DeleteFile(GetFullPath(secondMatches[j]));
			}
			this.OrganizeFolders(root);
		}

		/// <summary>
		/// Handles each immediate subfolder of parent after first recursing into it, so the deepest
		/// folders are sorted out first and a parent sees its children already renamed, emptied or
		/// removed. Each subfolder falls into one of three cases by its lowercased name prefix:
		/// emptied into parent, cleaned inside and then renamed, or only renamed to its
		/// regex-cleaned name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OrganizeFolders(DirectoryInfo parent)
		{
			// Stops quietly when the folder is gone.
			if (!InfoExists(parent))
			{
				return;
			}
			DirectoryInfo[] subDirs = (DirectoryInfo[])GetDirectories3(parent);
			for (int i = 0; i < subDirs.Length; i++)
			{
				DirectoryInfo subDir = subDirs[i];
				string targetPath = (string)GetFullPath(subDir);
				// The recursion gets a fresh DirectoryInfo on the same path; subDir still points
				// at this path, which stays valid because the recursion only moves this folder's
				// children.
				this.OrganizeFolders(new DirectoryInfo(targetPath));
				// cleanName drops every match of the looked-up pattern from the folder name; when
				// nothing matches it equals the name and no rename happens below.
				string cleanName = (string)RegexReplace(GetName(subDir), ResolveStringToken(18804), "");
				// First prefix: each file moves up into parent and the folder is then removed.
				if (StartsWithText(ToLowerText(GetName(subDir)), ResolveStringToken(18842)))
				{
					FileInfo[] files = (FileInfo[])GetFiles6(subDir);
					for (int j = 0; j < files.Length; j++)
					{
						FileInfo file = files[j];
						string extension = (string)GetExtension(file);
						if (EndsWithText(ToLowerText(GetName(file)), ResolveStringToken(18852)))
						{
							extension = (string)ResolveStringToken(18868);
						}
						// When a name ends with both looked-up endings, this second check wins
						// because it runs last.
						if (EndsWithText(ToLowerText(GetName(file)), ResolveStringToken(18878)))
						{
							extension = (string)ResolveStringToken(18896);
						}
						// Every file in the folder gets the same base name: the folder name
						// without its first four characters. Two files that end with the same
						// extension collide; the second stays in the folder. Substring(4) throws if
						// the folder name is shorter than four characters.
						string newName = (string)ConcatStrings(SubstringFrom(GetName(subDir), 4), extension);
						if (FileExists(ConcatThree(GetFullPath(parent), ResolveStringToken(2712), newName)))
						{
							continue;
						}
						// Built with the string from token 2712 between the parent path and the
						// new name, the same join used for every move into parent in this method.
						MoveFileTo(GetFullPath(file), ConcatThree(GetFullPath(parent), ResolveStringToken(2712), newName));
					}
					// Directory.Delete without recursion throws when the folder still holds files,
					// such as one skipped by a name clash; the empty catch keeps that from
					// stopping the walk and leaves the folder in place.
					try
					{
						DeleteDirectory(GetFullPath(subDir));
					}
					catch
					{
					}
				}
				else if (StartsWithText(ToLowerText(GetName(subDir)), ResolveStringToken(18908)))
				{
					// Second prefix: files are renamed inside the folder by exact lowercased name,
					// and files with either of two endings lose their last extension; File.Move
					// throws IOException if a target name already exists, and nothing catches it
					// here.
					FileInfo[] files = (FileInfo[])GetFiles6(subDir);
					for (int j = 0; j < files.Length; j++)
					{
						FileInfo file = files[j];
						string lowerName = (string)ToLowerText(GetName(file));
						if (StringEquals(lowerName, ResolveStringToken(18878)))
						{
							// No joining string goes between the folder path and the looked-up
							// text here, unlike the ending case below, so the text is appended
							// straight to the path.
							MoveFileTo(GetFullPath(file), ConcatStrings(GetFullPath(subDir), ResolveStringToken(18918)));
						}
						else if (StringEquals(lowerName, ResolveStringToken(18936)))
						{
							MoveFileTo(GetFullPath(file), ConcatStrings(GetFullPath(subDir), ResolveStringToken(18956)));
						}
						else if (StringEquals(lowerName, ResolveStringToken(18978)))
						{
							MoveFileTo(GetFullPath(file), ConcatStrings(GetFullPath(subDir), ResolveStringToken(19002)));
						}
						else if (StringEquals(lowerName, ResolveStringToken(19028)))
						{
							MoveFileTo(GetFullPath(file), ConcatStrings(GetFullPath(subDir), ResolveStringToken(19054)));
						}
						else if (StringEquals(lowerName, ResolveStringToken(19072)))
						{
							MoveFileTo(GetFullPath(file), ConcatStrings(GetFullPath(subDir), ResolveStringToken(19098)));
						}
						else if (EndsWithText(lowerName, ResolveStringToken(19116)) || EndsWithText(lowerName, ResolveStringToken(19134)))
						{
							// Cuts the name at its last dot and keeps the file in the same folder:
							// "x.y.z" becomes "x.y".
							MoveFileTo(GetFullPath(file), ConcatThree(GetFullPath(subDir), ResolveStringToken(2712), RemoveFrom(GetName(file), LastIndexOfChar(GetName(file), '.'))));
						}
					}
					// The folder moves under its cleaned name only when the regex changed it.
					// Directory.Move throws IOException when source and destination are the same
					// path.
					if (NotEqualStrings(cleanName, GetName(subDir)))
					{
						MoveDirectory(GetFullPath(subDir), ConcatThree(GetFullPath(parent), ResolveStringToken(2712), cleanName));
					}
				}
				else if (NotEqualStrings(cleanName, GetName(subDir)))
				{
					// Third case: a folder with neither prefix is only renamed, and only when the
					// regex changed its name; DirectoryInfo.MoveTo throws IOException if that name
					// already exists in parent.
					targetPath = (string)ConcatThree(GetFullPath(parent), ResolveStringToken(2712), cleanName);
					MoveDirectoryTo(subDir, targetPath);
				}
			}
		}

		/// <summary>
		/// Walks dir and then each subfolder, pairing files by two rules and running every pair
		/// through the same steps: load both through the exporter, save both back through
		/// SerializeTable and SaveText, normalize numbers in the first table only, then pass the
		/// base path with a looked-up ending and both tables to xjrj1C8TcC. Each result raises
		/// convertedCount or skippedCount.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessTableFiles(DirectoryInfo dir)
		{
			if (!InfoExists(dir))
			{
				return;
			}
			// First rule: the partner path is the file's full path with every occurrence of one
			// looked-up text replaced by another; string.Replace also changes that text where it
			// appears in folder names.
			FileInfo[] firstFiles = (FileInfo[])GetFilesWithPattern(dir, ResolveStringToken(19156));
			for (int i = 0; i < firstFiles.Length; i++)
			{
				FileInfo file = firstFiles[i];
				string basePath = (string)RemoveFrom(GetFullPath(file), LastIndexOfChar(GetFullPath(file), '.'));
				// One file name, compared lowercased, is skipped in both passes.
				if (StringEquals(ToLowerText(GetName(file)), ResolveStringToken(19176)))
				{
					continue;
				}
				string pairedPath = (string)ReplaceText(GetFullPath(file), ResolveStringToken(19192), ResolveStringToken(19204));
				if (!FileExists(pairedPath))
				{
					// A file with no partner on disk is skipped without being counted.
					continue;
				}
				// The same flag goes by reference to both loads and is reset to false for each
				// pair, so the second load starts from whatever the first left in it.
				bool flag = false;
				DataTable table = ((TableExporter)this.exporter).Fwm5E8yLV0((string)GetFullPath(file), ref flag);
				DataTable pairedTable = ((TableExporter)this.exporter).Fwm5E8yLV0(pairedPath, ref flag);
				// Both files are saved back before NormalizeNumbers runs, so the saved files keep
				// the loaded values and only the in-memory table handed on is normalized.
				WriteCsvFile(this.exporter, GetFullPath(file), SerializeTable(this.exporter, table), null);
				WriteCsvFile(this.exporter, pairedPath, SerializeTable(this.exporter, pairedTable), null);
				this.NormalizeNumbers(table);
				if (xjrj1C8TcC((string)ConcatStrings(basePath, ResolveStringToken(4154)), table, pairedTable))
				{
					this.convertedCount++;
				}
				else
				{
					this.skippedCount++;
				}
			}
			// Second rule: the partner is the file's base path with a looked-up ending, falling
			// back to one shared file in dir when that is missing; with no partner either way the
			// file is skipped.
			FileInfo[] secondFiles = (FileInfo[])GetFilesWithPattern(dir, ResolveStringToken(19218));
			for (int j = 0; j < secondFiles.Length; j++)
			{
				FileInfo file = secondFiles[j];
				string basePath = (string)RemoveFrom(GetFullPath(file), LastIndexOfChar(GetFullPath(file), '.'));
				if (StringEquals(ToLowerText(GetName(file)), ResolveStringToken(19176)))
				{
					continue;
				}
				string pairedPath = (string)ConcatStrings(basePath, ResolveStringToken(18896));
				if (!FileExists(pairedPath))
				{
					if (!FileExists(ConcatStrings(GetFullPath(dir), ResolveStringToken(19230))))
					{
						continue;
					}
					// The fallback text is appended straight to the folder path with no joining
					// string.
					pairedPath = (string)ConcatStrings(GetFullPath(dir), ResolveStringToken(19230));
				}
				bool flag = false;
				DataTable table = ((TableExporter)this.exporter).Fwm5E8yLV0((string)GetFullPath(file), ref flag);
				DataTable pairedTable = ((TableExporter)this.exporter).Fwm5E8yLV0(pairedPath, ref flag);
				WriteCsvFile(this.exporter, GetFullPath(file), SerializeTable(this.exporter, table), null);
				WriteCsvFile(this.exporter, pairedPath, SerializeTable(this.exporter, pairedTable), null);
				this.NormalizeNumbers(table);
				if (xjrj1C8TcC((string)ConcatStrings(basePath, ResolveStringToken(4154)), table, pairedTable))
				{
					this.convertedCount++;
				}
				else
				{
					this.skippedCount++;
				}
			}
			// Subfolders are handled after both passes over this folder, so the counts grow folder
			// by folder, depth first.
			DirectoryInfo[] subDirs = (DirectoryInfo[])GetDirectories3(dir);
			for (int k = 0; k < subDirs.Length; k++)
			{
				this.ProcessTableFiles(subDirs[k]);
			}
		}

		/// <summary>
		/// Rewrites, in place, each cell whose text contains either of two looked-up markers and
		/// parses as a double, storing its round-trip text. The column count is read once, and
		/// every row is read by index from 0 up to that count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NormalizeNumbers(DataTable table)
		{
			int columnCount = GetCount(GetColumns(table));
			IEnumerator rows = (IEnumerator)GetRowEnumerator(GetRows(table));
			try
			{
				while (AdvanceEnumerator(rows))
				{
					DataRow row = (DataRow)GetCurrent(rows);
					for (int i = 0; i < columnCount; i++)
					{
						string cellText = GetRowItem(row, i).ToString();
						if (IndexOfText(cellText, ResolveStringToken(19612)) == -1 && IndexOfText(cellText, ResolveStringToken(19628)) == -1)
						{
							continue;
						}
						// The number is read in the current culture; text that is not a number is
						// left as it is. The round-trip form keeps up to 17 significant digits:
						// "16777217" stays "16777217".
						double number;
						if (!double.TryParse(cellText, out number))
						{
							continue;
						}
						string numberText = number.ToString("R");
						// When the text ends with a looked-up ending, it is cut at its last dot,
						// dropping the dot and everything after it.
						if (EndsWithText(numberText, ResolveStringToken(19644)))
						{
							numberText = (string)RemoveFrom(numberText, LastIndexOfChar(numberText, '.'));
						}
						// Stores a string back into the cell; the column's DataType must accept
						// it, or setting the item throws.
						SetRowItem(row, i, numberText);
					}
				}
			}
			finally
			{
				// Disposes the row enumerator even when a step throws partway through the table.
				IDisposable disposable = rows as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}

		/// <summary>
		/// Looks only at the root's immediate subfolders: those with no subfolders of their own and
		/// without the prefix that OrganizeFolders' second case handles have their files moved
		/// straight into the root under their own names, then are removed once empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFlattenFolders(object sender, EventArgs e)
		{
			DirectoryInfo root = new DirectoryInfo((string)GetControlText(this.folderPathBox));
			DirectoryInfo[] subDirs = (DirectoryInfo[])GetDirectories3(root);
			for (int i = 0; i < subDirs.Length; i++)
			{
				DirectoryInfo subDir = subDirs[i];
				// Folders with children are left alone, so only leaf folders one level down are
				// flattened and deeper folders are never visited.
				if (((Array)GetDirectories3(subDir)).Length > 0)
				{
					continue;
				}
				if (StartsWithText(ToLowerText(GetName(subDir)), ResolveStringToken(18908)))
				{
					continue;
				}
				FileInfo[] files = (FileInfo[])GetFiles6(subDir);
				for (int j = 0; j < files.Length; j++)
				{
					FileInfo file = files[j];
					// File.Move throws IOException when the root already has a file of that name;
					// nothing catches it, so the handler stops at the first clash and earlier
					// moves stay done.
					MoveFileTo(GetFullPath(file), ConcatThree(GetFullPath(root), ResolveStringToken(2712), GetName(file)));
				}
				// Listing the files again after the moves keeps any folder that still holds files,
				// because Directory.Delete here is not recursive and would throw on it.
				if (((Array)GetFiles6(subDir)).Length != 0)
				{
					continue;
				}
				DeleteDirectory(GetFullPath(subDir));
			}
		}

		/// <summary>
		/// Runs once, before the first use of MainForm, and hands all static setup to
		/// InitializeStaticState.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InitializeStaticState();
		}

		/// <summary>
		/// A null target throws NullReferenceException and an object that is not IDisposable throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Same call as SuspendControlLayout; each suspend needs a matching ResumeLayout before
		/// layout runs again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginControlUpdate(object target)
		{
			((Control)target).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object target, Point location)
		{
			((Control)target).Location = location;
		}

		/// <summary>
		/// Turns a number into text through ResourceLookup.GetString; every looked-up pattern, name
		/// and ending in this file comes through here, returned as object so callers cast it or
		/// pass it on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveStringToken(int token)
		{
			return global::Resources.ResourceLookup.GetString(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object name)
		{
			((Control)target).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object target, Size size)
		{
			((Control)target).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object target, int index)
		{
			((Control)target).TabIndex = index;
		}

		/// <summary>
		/// Casts the text to string, so a non-string object throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object target, object text)
		{
			((Control)target).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Adds to Click rather than replacing; adding the same delegate twice makes it run twice
		/// per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object target, object handler)
		{
			((Control)target).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object target, bool value)
		{
			((ListControl)target).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object target)
		{
			return ((ComboBox)target).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object target)
		{
			return ((Control)target).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		/// <summary>
		/// Casts to GroupBox, so it accepts only group boxes even though TabStop exists on every
		/// Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object target, bool value)
		{
			((GroupBox)target).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object target, SizeF dimensions)
		{
			((ContainerControl)target).AutoScaleDimensions = dimensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object target, AutoScaleMode mode)
		{
			((ContainerControl)target).AutoScaleMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object target, Size size)
		{
			((Form)target).ClientSize = size;
		}

		/// <summary>
		/// Same as GetControls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object target)
		{
			return ((Control)target).Controls;
		}

		/// <summary>
		/// Same as SetControlName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWidgetName(object target, object name)
		{
			((Control)target).Name = (string)name;
		}

		/// <summary>
		/// ResumeLayoutDeferred does the same; true lays the control out at once, false leaves it
		/// for a later PerformLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyControlLayout(object target)
		{
			((Control)target).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutDeferred(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target)
		{
			((Control)target).PerformLayout();
		}

		/// <summary>
		/// Only calls EntryStub.DoNothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushPendingWork()
		{
			EntryStub.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFolderDescription(object dialog, object description)
		{
			((FolderBrowserDialog)dialog).Description = (string)description;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppSettings()
		{
			return swtoolbar.Properties.Settings.Default;
		}

		/// <summary>
		/// Reads KY_LastSelPath from the swtoolbar settings object passed in, as GetAppSettings
		/// supplies it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastSelectedPath(object settings)
		{
			return ((swtoolbar.Properties.Settings)settings).KY_LastSelPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedPath(object dialog, object path)
		{
			((FolderBrowserDialog)dialog).SelectedPath = (string)path;
		}

		/// <summary>
		/// Shows the dialog modally and returns its result; SelectedPath is read afterwards through
		/// GetSelectedPath.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFolderDialog(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedPath(object dialog)
		{
			return ((FolderBrowserDialog)dialog).SelectedPath;
		}

		/// <summary>
		/// Writes the path through Factories.SettingsStore2 rather than through the settings object
		/// that GetLastSelectedPath reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastSelectedPath(object path)
		{
			global::Factories.SettingsStore2.KY_LastSelPath = path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object target)
		{
			return ((Control)target).Text;
		}

		/// <summary>
		/// Ordinal, case-sensitive comparison; callers lowercase first where case should not
		/// matter, and two nulls compare equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool InfoExists(object info)
		{
			return ((FileSystemInfo)info).Exists;
		}

		/// <summary>
		/// Uses the current culture's casing rules.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		/// <summary>
		/// Lists only files directly in dir; GetDirectories3 likewise lists only immediate
		/// subfolders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFiles6(object dir)
		{
			return ((DirectoryInfo)dir).GetFiles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtension(object info)
		{
			return ((FileSystemInfo)info).Extension;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFullPath(object info)
		{
			return ((FileSystemInfo)info).FullName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		/// <summary>
		/// Keeps the text before startIndex; with -1, which LastIndexOfChar returns when there is
		/// no dot, Remove throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFrom(object text, int startIndex)
		{
			return ((string)text).Remove(startIndex);
		}

		/// <summary>
		/// string.Concat treats a null argument as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveFile(object file, object destination)
		{
			((FileInfo)file).MoveTo((string)destination);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectories3(object dir)
		{
			return ((DirectoryInfo)dir).GetDirectories();
		}

		/// <summary>
		/// With SearchOption.AllDirectories the whole tree is listed into one array before it
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilesRecursive(object dir, object pattern, SearchOption option)
		{
			return ((DirectoryInfo)dir).GetFiles((string)pattern, option);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			File.Delete((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetName(object info)
		{
			return ((FileSystemInfo)info).Name;
		}

		/// <summary>
		/// Replaces every match of pattern, not just the first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RegexReplace(object input, object pattern, object replacement)
		{
			return Regex.Replace((string)input, (string)pattern, (string)replacement);
		}

		/// <summary>
		/// StartsWith and EndsWith with a string argument compare using the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object text, object value)
		{
			return ((string)text).StartsWith((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object value)
		{
			return ((string)text).EndsWith((string)value);
		}

		/// <summary>
		/// "abcd" with 4 gives an empty string, while "abc" with 4 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int startIndex)
		{
			return ((string)text).Substring(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// Throws IOException when destination already exists; it does not overwrite.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveFileTo(object source, object destination)
		{
			File.Move((string)source, (string)destination);
		}

		/// <summary>
		/// Not recursive: throws IOException when the folder still has files or subfolders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteDirectory(object path)
		{
			Directory.Delete((string)path);
		}

		/// <summary>
		/// Also throws IOException when destination already exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveDirectory(object source, object destination)
		{
			Directory.Move((string)source, (string)destination);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool NotEqualStrings(object left, object right)
		{
			return (string)left != (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveDirectoryTo(object dir, object destination)
		{
			((DirectoryInfo)dir).MoveTo((string)destination);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text)
		{
			return MessageBox.Show((string)text);
		}

		/// <summary>
		/// The pattern is matched only in dir itself, not in its subfolders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilesWithPattern(object dir, object pattern)
		{
			return ((DirectoryInfo)dir).GetFiles((string)pattern);
		}

		/// <summary>
		/// Replaces every occurrence, case-sensitively.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		/// <summary>
		/// This and WriteCsvFile forward to the TableExporter passed in; WriteCsvFile hands its
		/// encoding through unchanged, and ProcessTableFiles passes null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SerializeTable(object exporter, object table)
		{
			return ((TableExporter)exporter).SerializeTable((DataTable)table);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool WriteCsvFile(object exporter, object path, object content, object encoding)
		{
			return ((TableExporter)exporter).SaveText((string)path, (string)content, (Encoding)encoding);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColumnExists(object columns, object name)
		{
			return ((DataColumnCollection)columns).Contains((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveColumn(object columns, object name)
		{
			((DataColumnCollection)columns).Remove((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnByName(object columns, object name)
		{
			return ((DataColumnCollection)columns)[(string)name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object column, object name)
		{
			((DataColumn)column).ColumnName = (string)name;
		}

		/// <summary>
		/// Together with ToType, turns a number into a Type through TokenResolver.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandleByToken(int token)
		{
			return TokenResolver.GetTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type ToType(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddDataColumn(object columns, object name, Type type)
		{
			return ((DataColumnCollection)columns).Add((string)name, type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		/// <summary>
		/// DataColumnCollection and DataRowCollection both derive from InternalDataCollectionBase,
		/// so this and GetCount accept either; NormalizeNumbers counts columns and enumerates rows
		/// with them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowEnumerator(object collection)
		{
			return ((InternalDataCollectionBase)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object row, object columnName)
		{
			return ((DataRow)row)[(string)columnName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowValue(object row, object columnName, object value)
		{
			((DataRow)row)[(string)columnName] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object WrapObject(object value)
		{
			return TextFileHelper.StripTrailingMarks(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object text, char value)
		{
			return ((string)text).IndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringRange(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}

		/// <summary>
		/// Returns false once past the last row; Current is valid only after a true result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTableName(object table, object name)
		{
			((DataTable)table).TableName = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTables(object dataSet)
		{
			return ((DataSet)dataSet).Tables;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTable(object tables, object table)
		{
			((DataTableCollection)tables).Add((DataTable)table);
		}

		/// <summary>
		/// Returns what TreeXmlBridge.SaveDataSet returns for both objects and the flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryParseFlag(object first, object second, bool flag)
		{
			return TreeXmlBridge.SaveDataSet(first, second, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object collection)
		{
			return ((InternalDataCollectionBase)collection).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowItem(object row, int index)
		{
			return ((DataRow)row)[index];
		}

		/// <summary>
		/// Convert.ToSingle reads the text in the current culture and returns 0 for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ParseSingle(object text)
		{
			return Convert.ToSingle((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowItem(object row, int index, object value)
		{
			((DataRow)row)[index] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// Returns what TextFileHelper.ReadTextFileWithEncoding gives for both arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertObject(object first, object second)
		{
			return TextFileHelper.ReadTextFileWithEncoding(first, second);
		}

		/// <summary>
		/// This and the StringCipher wrappers after it only forward their arguments and return the
		/// result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineObjects(object first, object second)
		{
			return StringCipher.LASLL2d2rSr(first, second);
		}

		/// <summary>
		/// Returns what TextFileHelper.WriteText returns for the two arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckEquality(object first, object second)
		{
			return TextFileHelper.WriteText(first, second);
		}

		/// <summary>
		/// Joins the parts in order; null entries count as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object parts)
		{
			return string.Concat((string[])parts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ExtractPart(object first, object second)
		{
			return StringCipher.DecryptString(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceWithinText(object first, object second, object third)
		{
			return StringCipher.FqfLLrwX5JQ(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatCombined(object first, object second, object third)
		{
			return StringCipher.tpZLLokL1OM(first, second, third);
		}

		/// <summary>
		/// Returns what TreeXmlBridge.LoadDataSet gives for value, as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToDataTableSource(object value)
		{
			return TreeXmlBridge.LoadDataSet(value);
		}

		/// <summary>
		/// The DataTableCollection indexer returns null when no table has that name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableByName(object tables, object name)
		{
			return ((DataTableCollection)tables)[(string)name];
		}

		/// <summary>
		/// The static constructor calls this before any other static member of MainForm is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticState()
		{
			global::Startup5.StaticInitializer.Initialize();
		}
	}
}
