/*
 * Turns directory and file entries into WinForms tree nodes, rebuilds disk paths from those nodes,
 * and reads or writes plain-text name lists. BuildTreeNode sets each node's Name to the entry name
 * and its ImageIndex to 0 for directories, 1 for plain files and 2 for the single extension that
 * can expand. BuildNodePath and GetNodeFileName later read back those Name and ImageIndex values,
 * together with the root chosen by UsePrimaryRoot. The static constructor's setup runs before any
 * member of the class is used.
 */
namespace AppState
{
    using Resources;
    using Factories;
    using Bootstrap4;
    using SolidWorksDocumentTools2;
    using FileUtilities;
    using ValueComparison;
    using Startup5;
    using global::SolidWorks.Interop.sldworks;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    internal partial class TreeNodeBuilder
    {
        /// <summary>
        /// Static, so one setting picks the root for every instance at once.
        /// </summary>
        internal static bool UsePrimaryRoot;
        internal Color AccentColor;
        internal Color BaseColor;
        internal Color BorderColor;
        internal Color DimColor;
        internal Color HoverColor;
        internal Color ShadeColor;
        /// <summary>
        /// GetRootPath casts this to string, so it must hold a string or null, or that cast throws
        /// InvalidCastException.
        /// </summary>
        internal object PrimaryRootPath;
        internal object FallbackRootPath;
        internal object SpareSlotA;
        internal object SpareSlotB;
        internal object SpareSlotC;
        internal object SpareSlotD;
        internal object SpareSlotE;
        internal object SpareSlotF;
        private object spareSlotG;
        private object spareSlotH;

        /// <summary>
        /// StaticInitializer.Initialize runs before the host stub, and both run once, before the
        /// first static or instance use.
        /// </summary>
        static TreeNodeBuilder()
        {
            InitializeDependencies();
            InitializeHost();
        }

        internal string GetRootPath()
        {
            if (UsePrimaryRoot)
            {
                return (string)PrimaryRootPath;
            }
            return (string)FallbackRootPath;
        }

        /// <summary>
        /// Returns null when the file's extension is not one of the accepted ones or when the name
        /// starts with a filtered prefix. Otherwise the node is added under treeView if one is
        /// given, else under parentNode, else it is returned without a parent.
        /// </summary>
        internal TreeNode BuildTreeNode(TreeNode parentNode, TreeView treeView, DirectoryInfo directory, FileInfo file)
        {
            string name = "";
            string displayText = "";
            int imageIndex = 0;
            bool hasChildren = false;
            if (directory != null)
            {
                name = (string)GetInfoName(directory);
                displayText = name;
                hasChildren = true;
            }
            else if (file != null)
            {
                // The full file name goes through FileTools.ParseSearchPattern, and the result is
                // cast to string[]. Index 1 becomes the display text and index 2 the extension, so
                // the array must have at least three entries.
                string[] parts = (string[])ReadAllLines(GetFullName(file));
                // The Name keeps the display part and the extension together, while Text later
                // gets only the display part, shortened by StripNumericPrefix.
                name = (string)ConcatStrings(parts[1], parts[2]);
                displayText = parts[1];
                // The extension is lowercased first because AreEqualText compares with ==, which
                // is case-sensitive.
                string extension = (string)ToLowerText(parts[2]);
                if (AreEqualText(extension, LookupString(19726)))
                {
                    imageIndex = 2;
                    hasChildren = true;
                }
                else if (AreEqualText(extension, LookupString(470954))
                    || AreEqualText(extension, LookupString(470966))
                    || AreEqualText(extension, LookupString(19708))
                    || AreEqualText(extension, LookupString(19744)))
                {
                    imageIndex = 1;
                }
                else
                {
                    return null;
                }
            }
            if (StartsWithText(name, LookupString(95686)))
            {
                return null;
            }
            if (StartsWithText(name, LookupString(367850)))
            {
                return null;
            }
            // Only this prefix check ignores case, by uppercasing the name. The two checks above
            // it are case-sensitive.
            if (StartsWithText(ToUpperText(name), LookupString(133190)))
            {
                return null;
            }
            TreeNode node = new TreeNode(name, imageIndex, imageIndex);
            SetNodeName(node, name);
            if (hasChildren)
            {
                // A single child with placeholder text makes the TreeView show an expand glyph on
                // directories and image-index-2 nodes before their real children exist.
                AddNodeByName(GetChildNodes(node), LookupString(284382));
            }
            SetNodeText(node, StripNumericPrefix(displayText));
            if (treeView != null)
            {
                AddTreeNode(GetTreeViewNodes(treeView), node);
            }
            else if (parentNode != null)
            {
                AddTreeNode(GetChildNodes(parentNode), node);
            }
            return node;
        }

        /// <summary>
        /// Appends each non-empty line of a UTF-8 file in lowercase, unless that lowercase form is
        /// already in names, counting entries that were there before the call. For lines "Foo",
        /// "foo", "" and an empty list, only "foo" is added and 1 is returned. The list must not be
        /// null, and a missing or empty result from ReadLines returns 0.
        /// </summary>
        internal int CollectUniqueNames(string filePath, ref List<string> names)
        {
            List<string> lines = TextFileHelper.ReadLines(filePath, GetUtf8Encoding(), false);
            if (lines == null)
            {
                return 0;
            }
            if (GetListCount(lines) == 0)
            {
                return 0;
            }
            int added = 0;
            foreach (string line in lines)
            {
                if (GetTextLength(line) == 0)
                {
                    continue;
                }
                if (names.Contains((string)ToLowerText(line)))
                {
                    continue;
                }
                names.Add((string)ToLowerText(line));
                added++;
            }
            return added;
        }

        /// <summary>
        /// Removes the part before the first '_' only when that part is one to three characters
        /// long, text follows the underscore, and FileExists accepts the part. For "12_Bracket" the
        /// index is 2, the prefix is "12", and if FileExists accepts "12" the result is "Bracket".
        /// "_X", "ABCD_X" and "12_" come back unchanged.
        /// </summary>
        private string StripNumericPrefix(string text)
        {
            int separatorIndex = FindCharIndex(text, '_');
            if (separatorIndex <= 0)
            {
                return text;
            }
            if (GetTextLength(text) <= separatorIndex + 1)
            {
                return text;
            }
            if (separatorIndex > 3)
            {
                return text;
            }
            string prefix = (string)TruncateFrom(text, separatorIndex);
            if (!FileExists(prefix))
            {
                return text;
            }
            text = (string)SubstringFrom(text, separatorIndex + 1);
            return text;
        }

        /// <summary>
        /// Walks up from the node and puts each ancestor's Name in front, joined by the separator
        /// string. Ancestors with ImageIndex 2 are skipped, while the starting node's own name is
        /// always kept. For root "A" (0), child "B" (2) and leaf "C", the result is root path + "A"
        /// + separator + "C".
        /// </summary>
        internal string BuildNodePath(TreeNode node)
        {
            if (node == null)
            {
                return "";
            }
            TreeNode current = node;
            string path = (string)GetNodeName(current);
            while (GetParentNode(current) != null)
            {
                current = (TreeNode)GetParentNode(current);
                if (GetImageIndex(current) != 2)
                {
                    path = (string)ConcatThreeStrings(GetNodeName(current), LookupString(2712), path);
                }
            }
            // The root is put in front without a separator, so GetRootPath's value must already
            // end with one if one is needed.
            return (string)ConcatStrings(GetRootPath(), path);
        }

        /// <summary>
        /// Directory nodes (ImageIndex 0) return their full path. Other nodes are cut at the last
        /// backslash, leaving the containing folder. A path with no backslash comes back whole.
        /// </summary>
        internal string GetNodeFileName(TreeNode node)
        {
            if (node == null)
            {
                return "";
            }
            string path = BuildNodePath(node);
            if (GetImageIndex(node) == 0)
            {
                return path;
            }
            if (FindCharIndex(path, '\\') == -1)
            {
                return path;
            }
            path = (string)TruncateFrom(path, FindLastCharIndex(path, '\\'));
            return path;
        }

        /// <summary>
        /// When componentPaths is null, it is filled from the document's assembly components. Each
        /// path is reduced by JoinSecondAndThird and written on its own line to a UTF-8 file whose
        /// path comes from the document's path name and a resource string.
        /// </summary>
        internal void ExportNameList(ModelDoc2 document, List<string> componentPaths)
        {
            if (componentPaths == null)
            {
                componentPaths = DocumentHelpers.GetAssemblyComponentPaths(document);
            }
            StringBuilder content = new StringBuilder();
            foreach (string componentPath in componentPaths)
            {
                content.AppendLine(FileTools.JoinSecondAndThird(componentPath));
            }
            string outputPath = FileTools.ComposeFilePath(document.GetPathName(), ResourceLookup.GetString(470980));
            TextFileHelper.WriteTextWithEncoding(outputPath, content.ToString(), Encoding.UTF8);
        }

        internal static void InitializeHost()
        {
            EntryStub.DoNothing();
        }

        /// <summary>
        /// Every filter, extension and separator string in this class comes from ResourceLookup by
        /// numeric id.
        /// </summary>
        internal static object LookupString(int id)
        {
            return ResourceLookup.GetString(id);
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static object GetSettingsObject()
        {
            return SettingsStore2.AhbLcMqIfpn();
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return (string)first + (string)second + (string)third + (string)fourth;
        }

        internal static object GetInfoName(object info)
        {
            return ((FileSystemInfo)info).Name;
        }

        internal static object GetFullName(object info)
        {
            return ((FileSystemInfo)info).FullName;
        }

        internal static object ReadAllLines(object path)
        {
            return FileTools.ParseSearchPattern(path);
        }

        internal static object ConcatStrings(object first, object second)
        {
            return (string)first + (string)second;
        }

        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Ordinal comparison through the string == operator, with no culture or case folding.
        /// </summary>
        internal static bool AreEqualText(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// String.StartsWith(string) compares using the current culture.
        /// </summary>
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        internal static void SetNodeName(object node, object name)
        {
            ((TreeNode)node).Name = (string)name;
        }

        internal static object GetChildNodes(object node)
        {
            return ((TreeNode)node).Nodes;
        }

        internal static object AddNodeByName(object nodes, object text)
        {
            return ((TreeNodeCollection)nodes).Add((string)text);
        }

        internal static void SetNodeText(object node, object text)
        {
            ((TreeNode)node).Text = (string)text;
        }

        internal static object GetTreeViewNodes(object treeView)
        {
            return ((TreeView)treeView).Nodes;
        }

        internal static int AddTreeNode(object nodes, object node)
        {
            return ((TreeNodeCollection)nodes).Add((TreeNode)node);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        internal static int FindCharIndex(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// Remove(startIndex) keeps only the characters before startIndex and throws if the index
        /// is past the end.
        /// </summary>
        internal static object TruncateFrom(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        /// <summary>
        /// Passes its argument straight to TextFileHelper.IsNumericText. Its result decides whether
        /// StripNumericPrefix removes a prefix.
        /// </summary>
        internal static bool FileExists(object text)
        {
            return TextFileHelper.IsNumericText(text);
        }

        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        internal static object GetNodeName(object node)
        {
            return ((TreeNode)node).Name;
        }

        internal static object GetParentNode(object node)
        {
            return ((TreeNode)node).Parent;
        }

        /// <summary>
        /// BuildNodePath and GetNodeFileName branch on this value, so it must keep the 0, 1 and 2
        /// values that BuildTreeNode assigns.
        /// </summary>
        internal static int GetImageIndex(object node)
        {
            return ((TreeNode)node).ImageIndex;
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return (string)first + (string)second + (string)third;
        }

        internal static int FindLastCharIndex(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Called first from the static constructor, ahead of InitializeHost.
        /// </summary>
        internal static void InitializeDependencies()
        {
            StaticInitializer.Initialize();
        }
    }
}
