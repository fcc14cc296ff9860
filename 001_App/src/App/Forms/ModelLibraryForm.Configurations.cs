/*
 * Walks the file tree depth-first and edits the SolidWorks file linked to each leaf node, and to
 * each node with image index 2, which is opened as an assembly rather than a part.
 * CollectConfigurationNames renames the active configuration, deletes every other configuration,
 * then runs the shared processing, preference-reset and commit steps. RenameDimensionsInTree
 * renames dimensions listed in configurationTable and keeps the matching displayText column names
 * in step. Both read the file path from currentEntry only after selecting the node and calling
 * LoadEntryForNode, so that order must be kept. Both end by giving the file a fixed timestamp.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.Forms;

internal partial class ModelLibraryForm : Form
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	private string CollectConfigurationNames(TreeNode c)
	{
		string result = "";
		if (c.Nodes.Count > 0)
		{
			foreach (TreeNode child in c.Nodes)
			{
				// A child with image index 4 is visited only when it is the first among its
				// siblings (Index 0); later image-4 siblings are skipped with their whole subtree.
				if (child.ImageIndex != 4 || child.Index <= 0)
				{
					result += CollectConfigurationNames(child);
				}
			}
		}
		// Parents other than image-2 nodes only pass on their children's results and open no file
		// themselves.
		if (c.Nodes.Count != 0 && c.ImageIndex != 2)
		{
			return result;
		}
		((TreeView)fileTreeView).SelectedNode = c;
		// The path checked and opened below comes from currentEntry, so it must be loaded for this
		// node first.
		LoadEntryForNode(documentSource, c);
		if (!File.Exists((string)((FileNodeLinks.FileNodeResolver)currentEntry).displayName))
		{
			return "";
		}
		int documentType = (int)swDocumentTypes_e.swDocPART;
		if (c.ImageIndex == 2)
		{
			documentType = (int)swDocumentTypes_e.swDocASSEMBLY;
		}
		ModelDoc2 model = null;
		// Any exception from OpenDoc is swallowed, and it ends up like a failed open: the node
		// yields an empty string.
		try
		{
			model = (ModelDoc2)((ISldWorks)FetchApiResult()).OpenDoc((string)((FileNodeLinks.FileNodeResolver)currentEntry).displayName, documentType);
		}
		catch
		{
		}
		if (model == null)
		{
			return "";
		}
		InitializeDocument(model);
		model.ConfigurationManager.ActiveConfiguration.Name = (string)DecryptString(368876);
		// With a single configuration nothing is deleted; otherwise only the active one, renamed
		// above, survives.
		if (GetConfigurationCount(model) > 1)
		{
			string activeName = model.ConfigurationManager.ActiveConfiguration.Name;
			string[] configurationNames = (string[])model.GetConfigurationNames();
			foreach (string configName in configurationNames)
			{
				if (configName != activeName)
				{
					model.DeleteConfiguration2(configName);
				}
			}
		}
		ProcessModelConfiguration(model);
		GetConfigurationPropertyValue(model);
		ResetUserPreferences(ref model);
		CommitDocument(model, false);
		((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).CloseAllDocuments(true);
		SetFileTimestamp(((FileNodeLinks.FileNodeResolver)currentEntry).displayName, new DateTime(2012, 1, 1, 10, 10, 30));
		return result;
	}

	/// <summary>
	/// Recurses into all children without the image-4 filter, and returns the concatenated per-file
	/// rename counts, each followed by a fixed text.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private string RenameDimensionsInTree(TreeNode c)
	{
		string result = "";
		if (c.Nodes.Count > 0)
		{
			foreach (TreeNode child in c.Nodes)
			{
				result += RenameDimensionsInTree(child);
			}
		}
		if (c.Nodes.Count != 0 && c.ImageIndex != 2)
		{
			return result;
		}
		((TreeView)fileTreeView).SelectedNode = c;
		LoadEntryForNode(documentSource, c);
		if (!File.Exists((string)((FileNodeLinks.FileNodeResolver)currentEntry).displayName))
		{
			return "";
		}
		int documentType = (int)swDocumentTypes_e.swDocPART;
		if (c.ImageIndex == 2)
		{
			documentType = (int)swDocumentTypes_e.swDocASSEMBLY;
		}
		ModelDoc2 model = null;
		try
		{
			model = (ModelDoc2)((ISldWorks)FetchApiResult()).OpenDoc((string)((FileNodeLinks.FileNodeResolver)currentEntry).displayName, documentType);
		}
		catch
		{
		}
		if (model == null)
		{
			return "";
		}
		int renamedCount = 0;
		foreach (DataRow row in ((DataTable)configurationTable).Rows)
		{
			string fullName = row[(string)DecryptString(19372)].ToString();
			string dimName = row[(string)DecryptString(19400)].ToString();
			string originalName = dimName;
			// Rows whose full name lacks the required marker or starts with either excluded text
			// are never renamed.
			if (fullName.IndexOf((string)DecryptString(59486)) == -1 || fullName.StartsWith((string)DecryptString(19800)) || fullName.StartsWith((string)DecryptString(4282)))
			{
				continue;
			}
			// For a full name such as "D1@Sketch1", prefix is "D1" and suffix is "@Sketch1"; the
			// suffix is kept when new full names are built.
			string prefix = fullName.Remove(fullName.IndexOf('@'));
			string suffix = fullName.Substring(fullName.IndexOf('@'));
			// Short names of up to two characters that already equal the display name and contain
			// no underscore are left alone.
			if (prefix.Length <= 2 && prefix == dimName && prefix.IndexOf('_') == -1)
			{
				continue;
			}
			if (IsNullValue(prefix) && prefix.Length >= 2)
			{
				continue;
			}
			// A display name used by two or more rows is ambiguous, so such rows are skipped.
			int sameNameCount = 0;
			foreach (DataRow otherRow in ((DataTable)configurationTable).Rows)
			{
				if (otherRow[(string)DecryptString(19400)].ToString() == dimName)
				{
					sameNameCount++;
				}
			}
			if (sameNameCount >= 2)
			{
				continue;
			}
			Dimension dimension = (Dimension)model.Parameter(fullName);
			if (dimension == null)
			{
				continue;
			}
			bool needsRename = false;
			// True when the second character is 'm' and the first is not, e.g. "Hm" but not "mm".
			bool hasUnitSuffix = prefix.Length > 1 && prefix[0] != 'm' && prefix[1] == 'm';
			if (hasUnitSuffix)
			{
				needsRename = true;
			}
			string digits = GetNumber(prefix);
			if (digits.Length >= 3)
			{
				needsRename = true;
			}
			// A doubled pair such as "55" forces a rename; "11" and "12" do not.
			if (digits.Length == 2 && digits[0] == digits[1] && digits[0] != '1')
			{
				needsRename = true;
			}
			// '_' and, below, '/' and '-' count only after the first character, since a match at
			// index 0 fails the > 0 test.
			bool hasJoinChars = prefix.IndexOf('_') > 0 || prefix.IndexOf('*') != -1;
			if (hasJoinChars)
			{
				needsRename = true;
			}
			bool hasSymbols = prefix.IndexOf('/') > 0 || prefix.IndexOf('+') != -1 || prefix.IndexOf(' ') != -1 || prefix.IndexOf('.') != -1;
			if (hasSymbols)
			{
				needsRename = true;
			}
			bool hasBrackets = prefix.IndexOf('-') > 0 || prefix.IndexOf('(') != -1 || prefix.IndexOf(')') != -1;
			if (hasBrackets)
			{
				needsRename = true;
			}
			// Only the display name is renumbered here, and only if it contains '_'; the model
			// dimension keeps its name.
			if (!needsRename)
			{
				if (dimName.IndexOf('_') == -1)
				{
					continue;
				}
				string baseName = dimName.Replace((string)DecryptString(19800), "");
				baseName = RemoveNumber(baseName);
				// Takes the first free name from baseName+0 to baseName+99; if all are taken, the
				// row is left unchanged.
				for (int i = 0; i < 100; i++)
				{
					if (!((DataTable)displayText).Columns.Contains(baseName + i))
					{
						RenameColumn(((DataTable)displayText).Columns[dimName], baseName + i);
						row[(string)DecryptString(19400)] = baseName + i;
						renamedCount++;
						break;
					}
				}
			}
			else
			{
				string stem = RemoveNumber(prefix);
				if (hasUnitSuffix)
				{
					stem = stem.Replace((string)DecryptString(277876), "");
				}
				if (hasJoinChars)
				{
					stem = stem.Replace((string)DecryptString(19800), "").Replace((string)DecryptString(23634), "");
				}
				if (hasSymbols)
				{
					stem = stem.Replace((string)DecryptString(4218), "").Replace((string)DecryptString(71156), "").Replace((string)DecryptString(50), "")
						.Replace((string)DecryptString(31888), "");
				}
				if (hasBrackets)
				{
					stem = stem.Replace((string)DecryptString(2652), "").Replace((string)DecryptString(59404), "").Replace((string)DecryptString(59410), "");
				}
				string candidate = "";
				// Numbering starts at 2, and a candidate must be unused both as a displayText
				// column and as a model parameter with the same suffix.
				for (int j = 2; j < 100; j++)
				{
					candidate = stem + j;
					if (((DataTable)displayText).Columns.Contains(candidate))
					{
						continue;
					}
					Dimension existing = (Dimension)model.Parameter(candidate + suffix);
					if (existing == null)
					{
						RenameColumn(((DataTable)displayText).Columns[originalName], candidate);
						// A companion column named after the original plus a fixed text is renamed
						// alongside, when present.
						if (((DataTable)displayText).Columns.Contains(originalName + (string)DecryptString(19582)))
						{
							RenameColumn(((DataTable)displayText).Columns[originalName + (string)DecryptString(19582)], candidate + (string)DecryptString(19582));
						}
						row[(string)DecryptString(19400)] = candidate;
						dimName = candidate;
						break;
					}
				}
				dimension.Name = dimName;
				// Reading the name back shows whether the model accepted it; if not, the row and
				// column renames are undone.
				if (dimension.Name == dimName)
				{
					row[(string)DecryptString(19372)] = dimName + suffix;
					renamedCount++;
				}
				else
				{
					row[(string)DecryptString(19400)] = originalName;
					RenameColumn(((DataTable)displayText).Columns[candidate], originalName);
				}
			}
		}
		result = result + renamedCount.ToString() + (string)DecryptString(4176);
		// The feature rebuild and commit happen only when at least one dimension was renamed.
		if (renamedCount > 0)
		{
			BuildFeature(((FileNodeLinks.FileNodeResolver)currentEntry).childKey, dataSet, false);
			CommitDocument(model, false);
		}
		((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).CloseDoc(model.GetTitle());
		SetFileTimestamp(((FileNodeLinks.FileNodeResolver)currentEntry).displayName, new DateTime(2012, 1, 1, 10, 10, 30));
		return result;
	}
}
