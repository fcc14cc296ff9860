/*
 * Converts between WinForms tree views and XML files, and also writes two data tables into one
 * data set XML file. Loading reads the file into an XmlDocument, then BuildTreeNodes walks the
 * document element's children recursively, turning each into a TreeNode whose properties come from
 * attributes whose names are looked up in the string table. Saving runs the other way:
 * SaveTreeToXml writes a declaration and a root element, then AppendNodeElement recurses through
 * the nodes using the same attribute names, so a saved tree can be loaded back. Most remaining
 * members are static one-call wrappers that cast object arguments to a concrete type, which throws
 * InvalidCastException on a wrong type.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TreeXmlExport
{
    internal partial class TreeExportHelper
    {
        /// <summary>
        /// Set once by the static constructor from string table entries; storedFlag starts false.
        /// </summary>
        private static object storedText1;
        private static object storedText2;
        private static object storedText3;
        private static object storedText4;
        private static object storedText5;
        private static object storedText6;
        private static object storedText7;
        private static object storedText8;
        private static bool storedFlag;

        /// <summary>
        /// Returns false without touching the file when firstTable is null; otherwise replaces any
        /// existing file at path and returns true. secondTable has no null check of its own.
        /// </summary>
        internal static bool SaveTablesToXml(object path, object firstTable, object secondTable)
        {
            if (firstTable == null)
            {
                return false;
            }
            // The existing file is removed first, so the written XML never mixes with older
            // content.
            if (FileExists(path))
            {
                DeleteFile(path);
            }
            // Renaming changes the caller's own tables, not just the copies, and runs before
            // copying so that the copies carry the new names into the data set.
            SetTableName(firstTable, GetString(1516));
            SetTableName(secondTable, GetString(66426));
            DataSet dataSet = new System.Data.DataSet();
            // A table that belongs to another data set cannot be added to a second one; Copy gives
            // a detached table with the same schema and rows.
            AddTable(GetTables(dataSet), CopyTable(firstTable));
            AddTable(GetTables(dataSet), CopyTable(secondTable));
            // IgnoreSchema writes only the row data, with no inline XSD, so a later read has to
            // infer or already know the table structure.
            WriteDataSetXml(dataSet, path, System.Data.XmlWriteMode.IgnoreSchema);
            return true;
        }

        /// <summary>
        /// A missing file leaves the tree unchanged. Existing nodes are not cleared, so loaded
        /// nodes are added after any nodes already in the view.
        /// </summary>
        internal void LoadTreeFromXml(TreeView treeView, string path)
        {
            if (!FileExists(path))
            {
                return;
            }
            XmlDocument document = new System.Xml.XmlDocument();
            LoadXmlFile(document, path);
            XmlNode root = (System.Xml.XmlNode)GetDocumentElement(document);
            // The document element itself never becomes a node; its children become the top-level
            // nodes of the view.
            BuildTreeNodes(treeView, null, root);
        }

        /// <summary>
        /// Adds the file's nodes as children of parentNode and returns the root element's
        /// attributes as a name-to-value table, or null when the file does not exist.
        /// </summary>
        internal Hashtable LoadNodeAttributes(TreeNode parentNode, string path)
        {
            if (!FileExists(path))
            {
                return null;
            }
            XmlDocument document = new System.Xml.XmlDocument();
            LoadXmlFile(document, path);
            XmlNode root = (System.Xml.XmlNode)GetDocumentElement(document);
            // Passing a null tree view makes BuildTreeNodes attach nodes under parentNode instead.
            BuildTreeNodes(null, parentNode, root);
            Hashtable attributes = new System.Collections.Hashtable();
            IEnumerator enumerator = (System.Collections.IEnumerator)GetAttributeEnumerator(GetAttributes(root));
            try
            {
                while (MoveNext17(enumerator))
                {
                    System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)GetCurrent(enumerator);
                    // Add throws on a duplicate key, so the check keeps the first value if a name
                    // ever repeats.
                    if (!HashtableContainsKey(attributes, GetNodeName(xmlAttribute)))
                    {
                        HashtableAdd(attributes, GetNodeName(xmlAttribute), GetNodeValue(xmlAttribute));
                    }
                }
            }
            finally
            {
                // Same disposal step a foreach loop performs: the enumerator is disposed only when
                // it implements IDisposable.
                System.IDisposable disposable = (object)enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return attributes;
        }

        /// <summary>
        /// Exactly one of treeView and parentNode is used: a non-null treeView receives the
        /// top-level nodes, otherwise parentNode receives them. Each XML child becomes one
        /// TreeNode, and its own children are built depth-first before the next sibling.
        /// </summary>
        private void BuildTreeNodes(TreeView treeView, TreeNode parentNode, XmlNode xmlNode)
        {
            // The count is read again on every pass, and ChildNodes includes every node kind, not
            // only elements.
            for (int index = 0; index < GetNodeListCount(GetChildNodes(xmlNode)); index++)
            {
                System.Xml.XmlNode childXml = (System.Xml.XmlNode)GetNodeAt(GetChildNodes(xmlNode), index);
                System.Windows.Forms.TreeNode treeNode = new System.Windows.Forms.TreeNode();
                // Expanding waits until the node is attached and its children exist, so the
                // attribute only sets this flag.
                bool expand = false;
                System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetAttributeEnumerator(GetAttributes(childXml));
                try
                {
                    while (MoveNext17(enumerator))
                    {
                        System.Xml.XmlAttribute attribute = (System.Xml.XmlAttribute)GetCurrent(enumerator);
                        if (StringEquals(GetNodeName(attribute), GetString(258)))
                        {
                            SetNodeName(treeNode, GetNodeValue(attribute));
                        }
                        else if (StringEquals(GetNodeName(attribute), GetString(147682)))
                        {
                            SetNodeText(treeNode, GetNodeValue(attribute));
                        }
                        else if (StringEquals(GetNodeName(attribute), GetString(459056)))
                        {
                            // Convert.ToInt16 throws FormatException for non-numeric text and
                            // OverflowException outside -32768..32767; a null string gives 0. For
                            // example, "3" sets ImageIndex to 3.
                            SetImageIndex(treeNode, ParseShort(GetNodeValue(attribute)));
                        }
                        else if (StringEquals(GetNodeName(attribute), GetString(459066)))
                        {
                            SetSelectedImageIndex(treeNode, ParseShort(GetNodeValue(attribute)));
                        }
                        else if (StringEquals(GetNodeName(attribute), GetString(459078)))
                        {
                            // Only an exact, case-sensitive match with that string turns the flag
                            // on; any other value leaves the node collapsed.
                            if (StringEquals(GetNodeValue(attribute), GetString(488)))
                            {
                                expand = true;
                            }
                        }
                        else if (StringEquals(GetNodeName(attribute), GetString(103914)))
                        {
                            if (StringEquals(GetNodeValue(attribute), GetString(488)))
                            {
                                // As with expansion, only the exact match checks the node; other
                                // values keep the default of unchecked.
                                SetChecked(treeNode, true);
                            }
                        }
                        else if (StringEquals(GetNodeName(attribute), GetString(459086)))
                        {
                            // The tag is always restored as a string, whatever type it had before
                            // saving.
                            SetNodeTag(treeNode, GetNodeValue(attribute));
                        }
                        else if (StringEquals(GetNodeName(attribute), GetString(459094)))
                        {
                            SetToolTipText(treeNode, GetNodeValue(attribute));
                        }
                    }
                }
                finally
                {
                    System.IDisposable disposable = (object)enumerator as System.IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
                // A null treeView means a nested level, so the node goes into the parent's
                // collection.
                if (treeView == null)
                {
                    AddTreeNode(GetChildTreeNodes(parentNode), treeNode);
                }
                else
                {
                    AddTreeNode(GetTreeNodes(treeView), treeNode);
                }
                // Recursion always passes a null view, so only the first level lands directly in
                // the TreeView.
                BuildTreeNodes(null, treeNode, childXml);
                // Runs after the recursive call so that the node already has its children when
                // Expand is called.
                if (expand)
                {
                    ExpandNode(treeNode);
                }
            }
        }

        /// <summary>
        /// Writes nodes and all their descendants to path, replacing any existing file. rootValue
        /// is stored as a single attribute on the root element.
        /// </summary>
        internal void SaveTreeToXml(TreeNodeCollection nodes, string path, string rootValue)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            // A null standalone argument leaves the standalone attribute out of the declaration.
            System.Xml.XmlNode declaration = (System.Xml.XmlNode)CreateXmlDeclaration2(document, GetString(459104), GetString(41984), null);
            AppendChildNode(document, declaration);
            // The root uses the same element name as each node element, which is why loading skips
            // the document element itself and starts from its children.
            System.Xml.XmlElement root = (System.Xml.XmlElement)CreateXmlElement(document, GetString(459114));
            SetXmlAttribute(root, GetString(343810), rootValue);
            AppendChildNode(document, root);
            // Each top-level node and its subtree become children of the root, in collection
            // order.
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetNodeEnumerator(nodes);
            try
            {
                while (MoveNext17(enumerator))
                {
                    System.Windows.Forms.TreeNode node = (System.Windows.Forms.TreeNode)GetCurrent(enumerator);
                    AppendNodeElement(node, document, root);
                }
            }
            finally
            {
                System.IDisposable disposable = (object)enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // Save overwrites the file; a missing directory or a locked file makes it throw.
            SaveXmlFile(document, path);
        }

        /// <summary>
        /// Builds one element per node, with name and text always present and the other attributes
        /// only when they differ from the defaults BuildTreeNodes assumes, then recurses into
        /// children before attaching the element to parent.
        /// </summary>
        private void AppendNodeElement(System.Windows.Forms.TreeNode node, System.Xml.XmlDocument document, System.Xml.XmlElement parent)
        {
            System.Xml.XmlElement element = (System.Xml.XmlElement)CreateXmlElement(document, GetString(459114));
            // Name and text are written even when empty, so each reloaded node gets both values
            // set.
            SetXmlAttribute(element, GetString(258), GetNodeKey(node));
            SetXmlAttribute(element, GetString(147682), GetNodeText(node));
            // -1 is the TreeNode value for an unset index, so it is skipped; a node with
            // ImageIndex 2 and SelectedImageIndex -1 gets only the image attribute, with value
            // "2".
            if (GetImageIndex(node) != -1)
            {
                int imageIndex = GetImageIndex(node);
                SetXmlAttribute(element, GetString(459056), imageIndex.ToString());
            }
            if (GetSelectedImageIndex(node) != -1)
            {
                int selectedImageIndex = GetSelectedImageIndex(node);
                SetXmlAttribute(element, GetString(459066), selectedImageIndex.ToString());
            }
            // Expanded and checked are written only when true; on reload a missing attribute
            // leaves them false, which matches.
            if (IsNodeExpanded(node))
            {
                SetXmlAttribute(element, GetString(459078), GetString(488));
            }
            if (IsNodeChecked(node))
            {
                SetXmlAttribute(element, GetString(103914), GetString(488));
            }
            // Only tags whose runtime type is exactly string are saved; tags of any other type are
            // dropped from the file.
            if (GetNodeTag(node) != null && TypesEqual(GetNodeTag(node).GetType(), typeof(string)))
            {
                SetXmlAttribute(element, GetString(459086), GetNodeTag(node).ToString());
            }
            // An empty tooltip is not written, which matches the empty default a reloaded node
            // has.
            if (GetStringLength(GetToolTipText(node)) > 0)
            {
                SetXmlAttribute(element, GetString(459094), GetToolTipText(node));
            }
            // Children are written depth-first into this element before it is attached to parent.
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetNodeEnumerator(GetChildTreeNodes(node));
            try
            {
                while (MoveNext17(enumerator))
                {
                    System.Windows.Forms.TreeNode childNode = (System.Windows.Forms.TreeNode)GetCurrent(enumerator);
                    AppendNodeElement(childNode, document, element);
                }
            }
            finally
            {
                System.IDisposable disposable = (object)enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // Attached last, so the parent receives the fully built subtree in one step.
            AppendChildNode(parent, element);
        }

        /// <summary>
        /// Each instance triggers the dependency setup again; the static constructor has already
        /// run by then.
        /// </summary>
        public TreeExportHelper()
        {
            InitializeDependencies();
        }

        /// <summary>
        /// Runs once, before any static member or instance is used.
        /// </summary>
        static TreeExportHelper()
        {
            // Library setup comes first, ahead of the string table lookups below.
            InitializeLibrary();
            InitializeDependencies();
            storedText1 = GetString(4282);
            storedText2 = GetString(459126);
            storedText3 = GetString(459258);
            storedText4 = GetString(459350);
            storedText5 = GetString(180926);
            storedText6 = GetString(459506);
            storedText7 = GetString(459622);
            storedText8 = GetString(459906);
            storedFlag = false;
        }

        /// <summary>
        /// File.Exists returns false for null, empty or invalid paths and for paths that cannot be
        /// accessed, rather than throwing.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }

        /// <summary>
        /// Every attribute, element and table name in this class comes from this lookup by numeric
        /// id.
        /// </summary>
        internal static object GetString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void SetTableName(object table, object name)
        {
            ((System.Data.DataTable)table).TableName = (string)name;
        }

        internal static object GetTables(object dataSet)
        {
            return ((System.Data.DataSet)dataSet).Tables;
        }

        internal static object CopyTable(object table)
        {
            return ((System.Data.DataTable)table).Copy();
        }

        internal static void AddTable(object tables, object table)
        {
            ((System.Data.DataTableCollection)tables).Add((System.Data.DataTable)table);
        }

        internal static void WriteDataSetXml(object dataSet, object path, System.Data.XmlWriteMode mode)
        {
            ((System.Data.DataSet)dataSet).WriteXml((string)path, mode);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static void SetDataSetNamespace(object dataSet, object value)
        {
            ((System.Data.DataSet)dataSet).Namespace = (string)value;
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// EndsWith with no comparison argument is culture-sensitive and case-sensitive.
        /// </summary>
        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        internal static object GetUtf8Encoding()
        {
            return  System.Text.Encoding.UTF8;
        }

        internal static object ForwardBinary(object first, object second)
        {
            return TextFileTools.TextHelpers2.ReadTextFileWithEncoding(first, second);
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetStreamPosition(object stream, long position)
        {
            ((System.IO.Stream)stream).Position = position;
        }

        /// <summary>
        /// The returned XmlReadMode reports how the data set's schema was obtained from the stream.
        /// </summary>
        internal static System.Data.XmlReadMode ReadDataSetFromStream(object dataSet, object stream)
        {
            return ((System.Data.DataSet)dataSet).ReadXml((System.IO.Stream)stream);
        }

        internal static void CloseStream(object stream)
        {
            ((System.IO.Stream)stream).Close();
        }

        internal static System.Data.XmlReadMode ReadDataSetFromFile(object dataSet, object path)
        {
            return ((System.Data.DataSet)dataSet).ReadXml((string)path);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        /// <summary>
        /// Passes value straight to the diagnostic logger's ReportNoStack; nothing is released
        /// here.
        /// </summary>
        internal static void ReleaseObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
        }

        /// <summary>
        /// Passes value straight to the diagnostic logger's ReportSilently.
        /// </summary>
        internal static void FinalizeObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(value);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static void SetAddExtension(object dialog, bool value)
        {
            ((System.Windows.Forms.FileDialog)dialog).AddExtension = value;
        }

        internal static void SetDialogTitle(object dialog, object title)
        {
            ((System.Windows.Forms.FileDialog)dialog).Title = (string)title;
        }

        internal static void SetDefaultExt(object dialog, object extension)
        {
            ((System.Windows.Forms.FileDialog)dialog).DefaultExt = (string)extension;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
        }

        internal static System.Windows.Forms.DialogResult ShowDialog6(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }

        internal static object GetParentDataSet(object table)
        {
            return ((System.Data.DataTable)table).DataSet;
        }

        /// <summary>
        /// Returns null for a root path such as a drive root, and an empty string for a bare file
        /// name.
        /// </summary>
        internal static object GetDirectoryPath(object path)
        {
            return System.IO.Path.GetDirectoryName((string)path);
        }

        internal static bool InfoExists(object info)
        {
            return ((System.IO.FileSystemInfo)info).Exists;
        }

        internal static void CreateDirectory(object directory)
        {
            ((System.IO.DirectoryInfo)directory).Create();
        }

        internal static bool ForwardBoolBinary(object first, object second)
        {
            return TextFileTools.TextHelpers2.WriteText(first, second);
        }

        /// <summary>
        /// The string == operator compares ordinally and case-sensitively, and two nulls compare
        /// equal.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// InternalDataCollectionBase is the shared base of the data collections, so this count
        /// works for table, column and relation collections.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        internal static object GetTableAt(object tables, int index)
        {
            return ((System.Data.DataTableCollection)tables)[index];
        }

        internal static void LoadXmlFile(object document, object path)
        {
            System.Xml.XmlDocument xmlDocument = (System.Xml.XmlDocument)document;
            // With no resolver, Load does not fetch external DTDs or entities that the file
            // references.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load((string)path);
        }

        internal static object GetDocumentElement(object document)
        {
            return ((System.Xml.XmlDocument)document).DocumentElement;
        }

        internal static object GetAttributes(object node)
        {
            return ((System.Xml.XmlNode)node).Attributes;
        }

        internal static object GetAttributeEnumerator(object attributes)
        {
            return ((System.Xml.XmlNamedNodeMap)attributes).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static object GetNodeName(object node)
        {
            return ((System.Xml.XmlNode)node).Name;
        }

        internal static bool HashtableContainsKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }

        internal static object GetNodeValue(object node)
        {
            return ((System.Xml.XmlNode)node).Value;
        }

        internal static void HashtableAdd(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        internal static bool MoveNext17(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object value)
        {
            ((System.IDisposable)value).Dispose();
        }

        internal static object GetChildNodes(object node)
        {
            return ((System.Xml.XmlNode)node).ChildNodes;
        }

        internal static object GetNodeAt(object nodes, int index)
        {
            return ((System.Xml.XmlNodeList)nodes)[index];
        }

        internal static void SetNodeName(object node, object name)
        {
            ((System.Windows.Forms.TreeNode)node).Name = (string)name;
        }

        internal static void SetNodeText(object node, object text)
        {
            ((System.Windows.Forms.TreeNode)node).Text = (string)text;
        }

        /// <summary>
        /// The return type is short, but callers store the result in int properties.
        /// </summary>
        internal static short ParseShort(object text)
        {
            return System.Convert.ToInt16((string)text);
        }

        internal static void SetImageIndex(object node, int index)
        {
            ((System.Windows.Forms.TreeNode)node).ImageIndex = index;
        }

        internal static void SetSelectedImageIndex(object node, int index)
        {
            ((System.Windows.Forms.TreeNode)node).SelectedImageIndex = index;
        }

        internal static void SetChecked(object node, bool value)
        {
            ((System.Windows.Forms.TreeNode)node).Checked = value;
        }

        internal static void SetNodeTag(object node, object tag)
        {
            ((System.Windows.Forms.TreeNode)node).Tag = tag;
        }

        internal static void SetToolTipText(object node, object text)
        {
            ((System.Windows.Forms.TreeNode)node).ToolTipText = (string)text;
        }

        internal static object GetTreeNodes(object treeView)
        {
            return ((System.Windows.Forms.TreeView)treeView).Nodes;
        }

        /// <summary>
        /// Returns the index at which the node was added to the collection.
        /// </summary>
        internal static int AddTreeNode(object nodes, object node)
        {
            return ((System.Windows.Forms.TreeNodeCollection)nodes).Add((System.Windows.Forms.TreeNode)node);
        }

        internal static object GetChildTreeNodes(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).Nodes;
        }

        internal static void ExpandNode(object node)
        {
            ((System.Windows.Forms.TreeNode)node).Expand();
        }

        internal static int GetNodeListCount(object nodes)
        {
            return ((System.Xml.XmlNodeList)nodes).Count;
        }

        /// <summary>
        /// XmlDocument accepts only "1.0" as the version and throws ArgumentException for any other
        /// value.
        /// </summary>
        internal static object CreateXmlDeclaration2(object document, object version, object encoding, object standalone)
        {
            return ((System.Xml.XmlDocument)document).CreateXmlDeclaration((string)version, (string)encoding, (string)standalone);
        }

        internal static object AppendChildNode(object parent, object child)
        {
            return ((System.Xml.XmlNode)parent).AppendChild((System.Xml.XmlNode)child);
        }

        internal static object CreateXmlElement(object document, object name)
        {
            return ((System.Xml.XmlDocument)document).CreateElement((string)name);
        }

        internal static void SetXmlAttribute(object element, object name, object value)
        {
            ((System.Xml.XmlElement)element).SetAttribute((string)name, (string)value);
        }

        internal static object GetNodeEnumerator(object nodes)
        {
            return ((System.Windows.Forms.TreeNodeCollection)nodes).GetEnumerator();
        }

        internal static void SaveXmlFile(object document, object path)
        {
            ((System.Xml.XmlDocument)document).Save((string)path);
        }

        internal static object GetNodeKey(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).Name;
        }

        internal static object GetNodeText(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).Text;
        }

        internal static int GetImageIndex(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).ImageIndex;
        }

        internal static int GetSelectedImageIndex(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).SelectedImageIndex;
        }

        internal static bool IsNodeExpanded(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).IsExpanded;
        }

        internal static bool IsNodeChecked(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).Checked;
        }

        internal static object GetNodeTag(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).Tag;
        }

        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Compares exact runtime types, so a derived type does not count as equal to its base.
        /// </summary>
        internal static bool TypesEqual(System.Type first, System.Type second)
        {
            return first == second;
        }

        internal static object GetToolTipText(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).ToolTipText;
        }

        internal static void InitializeDependencies()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        internal static void InitializeLibrary()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
