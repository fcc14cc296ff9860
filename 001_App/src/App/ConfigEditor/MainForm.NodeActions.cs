/*
 * Drives the actions on the selected node of the configuration tree. Most handlers read the shared
 * `currentSelection` as a `TreeNodeInfo`: its label is the file path passed to SolidWorks, and its
 * description is the title for the sheet editor views. `GenerateUniqueName` keeps one counter per
 * base name in `propertyBag`. `BuildNodePath` walks a subtree depth first, with children before
 * their parent. For each model file it opens the file, reduces it to a single configuration,
 * resets properties and preferences, closes all documents and stamps the file's write time.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SheetEditor;
using SolidWorksAutomation2;
using TreeNodeLoading;

namespace App.ConfigEditor
{
	internal partial class MainForm : Form
	{
		private void OnNodeActivated(object sender, EventArgs e)
		{
			// A null selection does nothing; kind 0 opens the matching settings entry, and any
			// other kind hands the label to `ReleaseObject` instead.
			if (GetSelectedNode() == null)
			{
				return;
			}
			if (GetNodeKind(GetSelectedNode()) != 0)
			{
				ReleaseObject(((TreeNodeInfo)currentSelection).label);
				return;
			}
			OpenEntry(FindNodeEntry(appSettings, GetSelectedNode()));
		}

		private void OnOpenDocumentClick(object sender, EventArgs e)
		{
			TreeNode treeNode = GetSelectedNode();
			// The type starts as part and becomes assembly for kind 2, while kind 0 returns
			// without opening anything.
			int docType = (int)swDocumentTypes_e.swDocPART;
			if (GetNodeKind(treeNode) == 2)
			{
				docType = (int)swDocumentTypes_e.swDocASSEMBLY;
			}
			if (GetNodeKind(treeNode) == 0)
			{
				return;
			}
			ModelDoc2 openedDoc = (ModelDoc2)((ISldWorks)GetSharedInstance()).OpenDoc(((TreeNodeInfo)currentSelection).label, docType);
		}

		private void OnSetDefaultPathClick(object sender, EventArgs e)
		{
			GetSelectedNode();
			// Joins the selection's path with the text for id 20510 and passes the result to
			// `ReadFlagValue` with true.
			string text = (string)ConcatText(((TreeNodeInfo)currentSelection).path, GetText(20510));
			ReadFlagValue(text, true);
		}

		private void OnShowReportClick(object sender, EventArgs e)
		{
			// The report and summary views differ only in the `GetText` id used for the title, and
			// the details view passes no data set or title.
			SheetEditorForm obj = new SheetEditorForm(((TreeNodeInfo)currentSelection).description, false, true, false, false, (DataSet)activeSheet, GetText(1516));
			ShowForm(obj);
		}

		private void OnShowSummaryClick(object sender, EventArgs e)
		{
			SheetEditorForm obj = new SheetEditorForm(((TreeNodeInfo)currentSelection).description, false, true, false, false, (DataSet)activeSheet, GetText(66426));
			ShowForm(obj);
		}

		private void OnShowDetailsClick(object sender, EventArgs e)
		{
			SheetEditorForm obj = new SheetEditorForm(((TreeNodeInfo)currentSelection).description, false, true, false, false);
			ShowForm(obj);
		}

		private string GenerateUniqueName(string baseName)
		{
			// Keeps one counter per base name in `propertyBag`: the first call for "Part" stores 1
			// and returns "Part1", and the next reads 1, stores 2 and returns "Part2".
			string result = "";
			if (HasTableKey(propertyBag, baseName))
			{
				int num = ConvertToShort(GetTableValue(propertyBag, baseName));
				num++;
				result = (string)ConcatText(baseName, num.ToString());
				SetTableValue(propertyBag, baseName, num);
			}
			else
			{
				int num = 1;
				// The marker name starts its counter at 4, so its first result ends in 4.
				if (MatchesMarker(baseName, "<48902071-4182-4001-87ef-1e224EW3IGBCE>"))
				{
					num = 4;
				}
				AddTableEntry(propertyBag, baseName, num);
				result = (string)ConcatText(baseName, num.ToString());
			}
			return result;
		}

		private void ApplyUserPreferences(ref ModelDoc2 doc)
		{
			// Sets a fixed series of document and extension preference toggles on the opened
			// model.
			doc.Extension.HideFeatureManager(false);
			doc.SetUserPreferenceToggle(198, false);
			doc.SetUserPreferenceToggle(5, false);
			doc.SetUserPreferenceToggle(374, false);
			doc.SetUserPreferenceToggle(6, false);
			doc.SetUserPreferenceToggle(13, false);
			doc.SetUserPreferenceToggle(195, false);
			doc.SetUserPreferenceToggle(196, false);
			doc.SetUserPreferenceToggle(7, false);
			doc.SetUserPreferenceToggle(76, false);
			doc.SetUserPreferenceToggle(219, false);
			doc.SetUserPreferenceToggle(19, false);
			doc.SetUserPreferenceToggle(313, false);
			doc.SetUserPreferenceToggle(314, false);
			doc.SetUserPreferenceToggle(197, true);
			doc.Extension.SetUserPreferenceToggle(32, 0, false);
			doc.Extension.SetUserPreferenceToggle(33, 0, false);
			doc.Extension.SetUserPreferenceToggle(230, 0, true);
			doc.Extension.SetUserPreferenceToggle(33, 0, false);
			doc.Extension.SetUserPreferenceToggle(32, 0, false);
			doc.SetUserPreferenceToggle(197, true);
			GetDocumentType(doc);
		}

		private string BuildNodePath(TreeNode node)
		{
			string text = "";
			// A node with children returns only the concatenated child results, unless it is kind
			// 2, where the node itself is then processed after its children.
			if (GetCount(GetChildNodes(node)) > 0)
			{
				IEnumerator enumerator = (IEnumerator)GetEnumeratorOf(GetChildNodes(node));
				try
				{
					while (MoveNextItem(enumerator))
					{
						TreeNode treeNode = (TreeNode)CurrentItem(enumerator);
						// Kind-4 children that have children of their own are skipped.
						if (GetNodeKind(treeNode) != 4 || GetChildCount(treeNode) <= 0)
						{
							text = (string)ConcatText(text, BuildNodePath(treeNode));
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						DisposeEnumerator(disposable);
					}
				}
				if (GetNodeKind(node) != 2)
				{
					return text;
				}
			}
			// The node is selected in the tree and the settings before the label is read from
			// `currentSelection`.
			SelectTreeNode(configTree, node);
			SelectNodeEntry(appSettings, node);
			// A missing file or a failed open returns an empty string, and exceptions from
			// `OpenDoc` are swallowed.
			if (!PathExists(((TreeNodeInfo)currentSelection).label))
			{
				return "";
			}
			int docType = (int)swDocumentTypes_e.swDocPART;
			if (GetNodeKind(node) == 2)
			{
				docType = (int)swDocumentTypes_e.swDocASSEMBLY;
			}
			ModelDoc2 doc = null;
			try
			{
				doc = (ModelDoc2)((ISldWorks)GetSharedInstance()).OpenDoc(((TreeNodeInfo)currentSelection).label, docType);
			}
			catch
			{
			}
			if (doc == null)
			{
				return "";
			}
			RemoveDesignTable(doc);
			// Renames the active configuration to the same marker that `GenerateUniqueName` checks
			// for.
			doc.ConfigurationManager.ActiveConfiguration.Name = "<48902071-4182-4001-87ef-1e224EW3IGBCE>";
			if (GetConfigCount(doc) > 1)
			{
				// Deletes every configuration whose name differs from the active one.
				string activeName = doc.ConfigurationManager.ActiveConfiguration.Name;
				string[] names = (string[])doc.GetConfigurationNames();
				for (int i = 0; i < names.Length; i++)
				{
					string name = names[i];
					if (AreStringsDifferent(name, activeName))
					{
						doc.DeleteConfiguration2(name);
					}
				}
			}
			PrepareDocument(doc);
			ClearCustomProperties(doc);
			ApplyUserPreferences(ref doc);
			ApplyFlag(doc, false);
			((ISldWorks)SolidWorksLauncher.SolidWorksApp).CloseAllDocuments(true);
			SetLastWriteTime(((TreeNodeInfo)currentSelection).label, new DateTime(2012, 1, 1, 10, 10, 30));
			return text;
		}
	}
}
