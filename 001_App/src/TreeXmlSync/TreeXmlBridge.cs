/*
 * Mirrors a WinForms TreeView to and from an XML file, and writes two DataTables into one XML data
 * file. Saving walks a node collection recursively through AppendNodeElement, nesting one element
 * per node under a root element that carries a caller-supplied value. Loading parses the file and
 * rebuilds nodes through the recursive AddXmlChildNodes, either at the top level of a TreeView or
 * under an existing node. Every element name, attribute name and "true" marker comes from
 * LookupStringById, so a saved file reads back only while both paths use the same ids.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TreeXmlSync
{
	internal partial class TreeXmlBridge
	{
		/// <summary>
		/// Resource ids resolved through LookupStringById; writer and reader share each id, so they
		/// agree on every element and attribute name.
		/// </summary>
		private const int FirstTableNameId = 19596;
		private const int SecondTableNameId = 19604;
		private const int NameAttributeId = 347938;
		private const int TextAttributeId = 198018;
		private const int ImageIndexAttributeId = 387546;
		private const int SelectedImageIndexAttributeId = 387556;
		private const int ExpandedAttributeId = 387568;
		private const int CheckedAttributeId = 166436;
		private const int TagAttributeId = 387576;
		private const int ToolTipAttributeId = 387584;
		private const int TrueValueId = 2684;
		private const int NodeElementId = 387604;
		private const int RootAttributeId = 387616;
		private const int XmlVersionId = 387594;
		private const int XmlEncodingId = 147540;

		/// <summary>
		/// Returns false only when firstTable is null; otherwise any existing file at path is
		/// deleted and replaced.
		/// </summary>
		internal static bool SaveDataSetTables(object path, object firstTable, object secondTable)
		{
			if (firstTable == null)
			{
				return false;
			}
			if (File.Exists((string)path))
			{
				File.Delete((string)path);
			}
			((DataTable)firstTable).TableName = LookupStringById(FirstTableNameId);
			((DataTable)secondTable).TableName = LookupStringById(SecondTableNameId);
			DataSet dataSet = new DataSet();
			// Copies are added because a DataTable can belong to only one DataSet at a time.
			dataSet.Tables.Add(((DataTable)firstTable).Copy());
			dataSet.Tables.Add(((DataTable)secondTable).Copy());
			// IgnoreSchema writes row data only, with no inline schema.
			dataSet.WriteXml((string)path, XmlWriteMode.IgnoreSchema);
			return true;
		}

		internal void LoadTreeViewFromFile(TreeView treeView, string path)
		{
			if (!File.Exists(path))
			{
				return;
			}
			XmlDocument document = new XmlDocument();
			// With no resolver, external resources referenced by the file are not fetched while
			// loading.
			document.XmlResolver = null;
			document.Load(path);
			XmlNode root = document.DocumentElement;
			AddXmlChildNodes(treeView, null, root);
		}

		internal Hashtable LoadNodeAttributesTable(TreeNode parentNode, string path)
		{
			if (!File.Exists(path))
			{
				return null;
			}
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(path);
			XmlNode root = document.DocumentElement;
			// Passing a null TreeView makes the recursion attach the top-level nodes under
			// parentNode.
			AddXmlChildNodes(null, parentNode, root);
			Hashtable attributes = new Hashtable();
			foreach (XmlAttribute attribute in root.Attributes)
			{
				// Keeps the first value for a name; only the root element's attributes go into the
				// table.
				if (attributes.ContainsKey(attribute.Name))
				{
					continue;
				}
				attributes.Add(attribute.Name, attribute.Value);
			}
			return attributes;
		}

		private void AddXmlChildNodes(TreeView treeView, TreeNode parentNode, XmlNode xmlNode)
		{
			for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
			{
				XmlNode childXml = xmlNode.ChildNodes[i];
				TreeNode node = new TreeNode();
				bool expand = false;
				// Attributes with no matching name are ignored, so absent ones leave the TreeNode
				// defaults in place.
				foreach (XmlAttribute attribute in childXml.Attributes)
				{
					string name = attribute.Name;
					string value = attribute.Value;
					if (name == LookupStringById(NameAttributeId))
					{
						node.Name = value;
					}
					else if (name == LookupStringById(TextAttributeId))
					{
						node.Text = value;
					}
					else if (name == LookupStringById(ImageIndexAttributeId))
					{
						// Convert.ToInt16 throws on a non-numeric value or one outside -32768 to
						// 32767.
						node.ImageIndex = Convert.ToInt16(value);
					}
					else if (name == LookupStringById(SelectedImageIndexAttributeId))
					{
						node.SelectedImageIndex = Convert.ToInt16(value);
					}
					else if (name == LookupStringById(ExpandedAttributeId))
					{
						if (value == LookupStringById(TrueValueId))
						{
							expand = true;
						}
					}
					else if (name == LookupStringById(CheckedAttributeId))
					{
						if (value == LookupStringById(TrueValueId))
						{
							node.Checked = true;
						}
					}
					else if (name == LookupStringById(TagAttributeId))
					{
						node.Tag = value;
					}
					else if (name == LookupStringById(ToolTipAttributeId))
					{
						node.ToolTipText = value;
					}
				}
				// Only the outermost call gets a TreeView; every recursive call passes null and a
				// parent node.
				if (treeView == null)
				{
					parentNode.Nodes.Add(node);
				}
				else
				{
					treeView.Nodes.Add(node);
				}
				// Expansion waits until the node is attached and its whole subtree has been built.
				AddXmlChildNodes(null, node, childXml);
				if (expand)
				{
					node.Expand();
				}
			}
		}

		internal void SaveTreeToXmlFile(TreeNodeCollection nodes, string path, string rootValue)
		{
			XmlDocument document = new XmlDocument();
			XmlNode declaration = document.CreateXmlDeclaration(LookupStringById(XmlVersionId), LookupStringById(XmlEncodingId), null);
			document.AppendChild(declaration);
			XmlElement root = document.CreateElement(LookupStringById(NodeElementId));
			root.SetAttribute(LookupStringById(RootAttributeId), rootValue);
			document.AppendChild(root);
			foreach (TreeNode node in nodes)
			{
				AppendNodeElement(node, document, root);
			}
			document.Save(path);
		}

		private void AppendNodeElement(TreeNode node, XmlDocument document, XmlElement parentElement)
		{
			XmlElement element = document.CreateElement(LookupStringById(NodeElementId));
			element.SetAttribute(LookupStringById(NameAttributeId), node.Name);
			element.SetAttribute(LookupStringById(TextAttributeId), node.Text);
			// An index of -1 means none is set, so the attribute is omitted and loading keeps the
			// default.
			if (node.ImageIndex != -1)
			{
				element.SetAttribute(LookupStringById(ImageIndexAttributeId), node.ImageIndex.ToString());
			}
			if (node.SelectedImageIndex != -1)
			{
				element.SetAttribute(LookupStringById(SelectedImageIndexAttributeId), node.SelectedImageIndex.ToString());
			}
			if (node.IsExpanded)
			{
				element.SetAttribute(LookupStringById(ExpandedAttributeId), LookupStringById(TrueValueId));
			}
			if (node.Checked)
			{
				element.SetAttribute(LookupStringById(CheckedAttributeId), LookupStringById(TrueValueId));
			}
			// Only string tags are saved, and loading always restores the tag as a string.
			if (node.Tag != null && node.Tag.GetType() == typeof(string))
			{
				element.SetAttribute(LookupStringById(TagAttributeId), node.Tag.ToString());
			}
			// An empty tooltip writes no attribute.
			if (node.ToolTipText.Length > 0)
			{
				element.SetAttribute(LookupStringById(ToolTipAttributeId), node.ToolTipText);
			}
			foreach (TreeNode child in node.Nodes)
			{
				AppendNodeElement(child, document, element);
			}
			// The element is attached to its parent only after all its descendants have been
			// appended.
			parentElement.AppendChild(element);
		}

		public TreeXmlBridge()
		{
		}

		internal static string LookupStringById(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}
	}
}
