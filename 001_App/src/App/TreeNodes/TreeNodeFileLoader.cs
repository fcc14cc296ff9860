/*
 * Turns a tree node into file system paths. The constructor asks the builder for the node's full
 * path, keeps it as ResolvedValue, and derives FilePath from it: folder nodes keep it unchanged,
 * and other nodes go through FileHelper.JoinFirstTwoParts. Each Get*Path method appends a
 * string-table suffix to FilePath, and ReadDataLines reads the data path as UTF-8 lines. Whether a
 * node is a folder or a file is decided by its ImageIndex, 0 or 2. A null node leaves both strings
 * empty.
 */
using System.Windows.Forms;
using TreeNodeExport;
using System.Collections.Generic;
using TextFileTools;
using FileTools;
using System.Text;

namespace App.TreeNodes
{
    internal class TreeNodeFileLoader
    {
        internal object Resolver;
        internal object Node;
        /// <summary>
        /// Both path fields start as empty strings so the getters still concatenate something when
        /// the constructor got a null node.
        /// </summary>
        internal object ResolvedValue = "";
        internal object FilePath = "";

        static TreeNodeFileLoader()
        {
            InitializeStartup();
        }

        internal TreeNodeFileLoader(TreeNode node, TreeNodeBuilder builder)
        {
            FlushPendingWork();
            Resolver = builder;
            Node = node;
            if (node != null)
            {
                ResolvedValue = ResolveNode(Resolver, node);
                // IsFolderNode reads Node, so this check must come after Node is assigned above.
                if (IsFolderNode())
                {
                    FilePath = ResolvedValue;
                }
                else
                {
                    FilePath = NormalizeValue(ResolvedValue);
                }
            }
        }

        internal string GetDirectoryPath()
        {
            if (IsFolderNode())
            {
                return (string)ResolvedValue;
            }
            string res = (string)ResolvedValue;
            // For example, "C:\a\b.txt" has its last backslash at index 4, so Remove(4) gives
            // "C:\a". A value with no backslash is returned whole.
            if (IndexOfChar(res, '\\') != -1)
            {
                res = (string)RemoveFrom(res, LastIndexOfChar(res, '\\'));
            }
            return res;
        }

        internal bool IsFolderNode()
        {
            if (Node == null)
            {
                return false;
            }
            // Any other ImageIndex, such as 1, makes the node neither a folder nor a file, so both
            // checks return false.
            return GetImageIndex(Node) == 0;
        }

        internal bool IsFileNode()
        {
            if (Node == null)
            {
                return false;
            }
            return GetImageIndex(Node) == 2;
        }

        internal string GetDataFilePath()
        {
            // No separator is inserted, so the suffix text alone decides how it joins FilePath.
            return (string)ConcatStrings(FilePath, LookupString(427502));
        }

        internal List<string> ReadDataLines()
        {
            return TextHelpers2.ReadAllLines(GetDataFilePath(), Encoding.UTF8, false);
        }

        internal string GetConfigPath()
        {
            return (string)ConcatStrings(FilePath, LookupString(26806));
        }

        internal string GetBackupPath()
        {
            return (string)ConcatStrings(FilePath, LookupString(26856));
        }

        internal string GetLogPath()
        {
            return (string)ConcatStrings(FilePath, LookupString(415994));
        }

        internal string GetIndexPath()
        {
            return (string)ConcatStrings(FilePath, LookupString(45314));
        }

        internal List<string> ReadResolvedLines()
        {
            // This works from ResolvedValue, not FilePath, so for non-folder nodes it uses the
            // path before JoinFirstTwoParts.
            return FileHelper.GetMatchingFiles(ResolvedValue, true, true);
        }

        internal static void FlushPendingWork()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        internal static object ResolveNode(object c, object d)
        {
            return ((TreeNodeBuilder)c).GetNodeFullPath((TreeNode)d);
        }

        internal static object NormalizeValue(object c)
        {
            return FileHelper.JoinFirstTwoParts(c);
        }

        internal static int IndexOfChar(object c, char d)
        {
            return ((string)c).IndexOf(d);
        }

        internal static int LastIndexOfChar(object c, char d)
        {
            return ((string)c).LastIndexOf(d);
        }

        internal static object RemoveFrom(object c, int d)
        {
            return ((string)c).Remove(d);
        }

        internal static int GetImageIndex(object c)
        {
            return ((TreeNode)c).ImageIndex;
        }

        internal static object LookupString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        internal static object ConcatStrings(object c, object d)
        {
            return (string)c + (string)d;
        }

        internal static void InitializeStartup()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
