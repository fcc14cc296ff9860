/*
 * Builds Windows Forms tree nodes for folders and for files whose lowercased extension matches a
 * string-table entry, and rebuilds paths from those nodes by walking up the parent chain and
 * prefixing a root chosen by a static flag. Image index 0 marks folders, 1 plain matched files,
 * and 2 files that also get a child entry. Path rebuilding leaves out every ancestor with index 2.
 * It also merges text-file lines into a list and writes path lists beside a model document.
 */
namespace TreeNodeExport {
    internal class TreeNodeBuilder {
        /// <summary>
        /// Static, so one setting applies to every instance when ResolveRootPath picks firstPath or
        /// secondPath.
        /// </summary>
        internal static bool useFirstPath;
        internal object firstPath;
        internal object secondPath;
        internal object cacheSlotA;
        internal object cacheSlotB;
        internal object cacheSlotC;
        internal object cacheSlotD;
        internal object cacheSlotE;
        internal object cacheSlotF;
        internal System.Drawing.Color highlightColor;
        internal System.Drawing.Color backColor;
        internal System.Drawing.Color borderColor;
        internal System.Drawing.Color textColor;
        internal System.Drawing.Color selectionColor;
        internal System.Drawing.Color accentColor;

        internal string ResolveRootPath()
        {
			if (useFirstPath) {
				return (string)firstPath;
			}
			return (string)secondPath;
		}

		/// <summary>
		/// The directory is checked before the file. If treeView is given the node goes to its
		/// root, else under parentNode, and with neither it is returned unattached.
		/// </summary>
		internal System.Windows.Forms.TreeNode BuildTreeNode(System.Windows.Forms.TreeNode parentNode, System.Windows.Forms.TreeView treeView, System.IO.DirectoryInfo directory, System.IO.FileInfo file)
		{
			string name = "";
			string text = "";
			int imageIndex = 0;
			bool hasChildren = false;
			if (directory != null)
			{
				name = directory.Name;
				text = name;
				hasChildren = true;
			}
			else if (file != null)
			{
				string[] parts = FileTools.FileHelper.ParseDirectorySpec(file.FullName);
				// The name keeps both parsed parts so GetNodeFullPath can rebuild the path from
				// it, while the label uses only parts[1].
				name = parts[1] + parts[2];
				text = parts[1];
				string extension = parts[2].ToLower();
				if (extension == (string)GetStringResource(9458))
				{
					imageIndex = 2;
					hasChildren = true;
				}
				else if (extension == (string)GetStringResource(427490)
					|| extension == (string)GetStringResource(23680)
					|| extension == (string)GetStringResource(66508)
					|| extension == (string)GetStringResource(23738))
				{
					imageIndex = 1;
				}
				else
				{
					// Files with any other extension get no node.
					return null;
				}
			}
			// Applies to folders and files alike; only the third test ignores case, by uppercasing
			// the name.
			if (name.StartsWith((string)GetStringResource(8506))
				|| name.StartsWith((string)GetStringResource(380298))
				|| name.ToUpper().StartsWith((string)GetStringResource(28698)))
			{
				return null;
			}
			System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(name, imageIndex, imageIndex);
			node.Name = name;
			if (hasChildren)
			{
				// The single child makes TreeView draw an expand marker on folders and index-2
				// files.
				node.Nodes.Add((string)GetStringResource(234066));
			}
			node.Text = StripShortPrefix(text);
			if (treeView != null)
			{
				treeView.Nodes.Add(node);
			}
			else if (parentNode != null)
			{
				parentNode.Nodes.Add(node);
			}
			return node;
		}

		/// <summary>
		/// Lines are stored lowercased, so duplicates are found case-insensitively against both
		/// existing and new entries. Empty lines are skipped, and the count returned covers only
		/// lines actually added.
		/// </summary>
		internal int AppendUniqueLines(string filePath, ref System.Collections.Generic.List<string> lines)
		{
			System.Collections.Generic.List<string> fileLines = TextFileTools.TextHelpers2.ReadAllLines(filePath, System.Text.Encoding.UTF8, false);
			if (fileLines == null || fileLines.Count == 0)
			{
				return 0;
			}
			int added = 0;
			foreach (string line in fileLines)
			{
				if (line.Length == 0)
				{
					continue;
				}
				string key = line.ToLower();
				if (lines.Contains(key))
				{
					continue;
				}
				lines.Add(key);
				added++;
			}
			return added;
		}

		/// <summary>
		/// Drops a one-to-three character prefix before the first underscore when it contains a
		/// letter: "ab_Part" gives "Part", but "12_Part", "abcd_x", "_x" and "ab_" come back
		/// unchanged.
		/// </summary>
		private string StripShortPrefix(string text)
		{
			int separatorIndex = text.IndexOf('_');
			if (separatorIndex <= 0 || text.Length <= separatorIndex + 1 || separatorIndex > 3)
			{
				return text;
			}
			string prefix = text.Remove(separatorIndex);
			if (TextFileTools.TextHelpers2.ContainsLetter(prefix))
			{
				text = text.Substring(separatorIndex + 1);
			}
			return text;
		}

		internal string GetNodeFullPath(System.Windows.Forms.TreeNode node)
		{
			if (node == null)
			{
				return "";
			}
			System.Windows.Forms.TreeNode current = node;
			string path = current.Name;
			while (current.Parent != null)
			{
				current = current.Parent;
				if (current.ImageIndex != 2)
				{
					// Each kept ancestor is prepended with a string-table separator.
					path = current.Name + (string)GetStringResource(20140) + path;
				}
			}
			// The root is joined with no separator of its own.
			return ResolveRootPath() + path;
		}

		internal string GetParentFolderPath(System.Windows.Forms.TreeNode node)
		{
			if (node == null)
			{
				return "";
			}
			string path = GetNodeFullPath(node);
			// Folders (index 0) keep their full path. Other nodes are cut at the last backslash,
			// leaving their containing folder.
			if (node.ImageIndex != 0 && path.IndexOf('\\') != -1)
			{
				path = path.Remove(path.LastIndexOf('\\'));
			}
			return path;
		}

        internal void SaveLinesBesideDocument(SolidWorks.Interop.sldworks.ModelDoc2 model, System.Collections.Generic.List<string> d)
        {
			// With no list given, the model's assembly component paths are used.
			if (d == null)
			{
				d = DocumentAutomation.SolidWorksDocumentUtils.GetAssemblyComponentPaths(model);
			}
			System.Text.StringBuilder e = new System.Text.StringBuilder();
			foreach (string o in d)
			{
				e.AppendLine(FileTools.FileHelper.JoinLastTwoParts(o));
			}
			{
				// The output file name comes from the model's path combined with a string-table
				// entry.
				string @as = FileTools.FileHelper.BuildPathFromParts(model.GetPathName(), StringResources.StringTable.GetString(427502));
				TextFileTools.TextHelpers2.WriteTextWithEncoding(@as, e.ToString(), System.Text.Encoding.UTF8);
			}
		}

		internal static object GetStringResource(int id)
		{
			return StringResources.StringTable.GetString(id);
		}
	}
}
