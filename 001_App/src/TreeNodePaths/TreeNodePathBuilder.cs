/*
 * Builds path strings from tree nodes by walking up the Parent chain and prepending each
 * ancestor's Name with a string-table separator. RootPath, made from the stored library path and
 * FolderName, is prefixed to the result.
 */
using System;
using System.Windows.Forms;
using AppStorage;
using EmbeddedResources;
namespace TreeNodePaths
{
    class TreeNodePathBuilder
    {
        internal Object FolderName;
        internal Object Value2;
        internal Object Value3;
        internal Object Value4;
        internal Object Value5;
        internal Object Value6;
        internal Object Value7;
        internal Object Value8;
        internal Object Value9;
        internal String RootPath
        {
            get
            {
                return UserDataStore.strLibPath + StringResources.StringTable.GetString(20140) + (String)FolderName + StringResources.StringTable.GetString(20140);
            }
        }

        /// <summary>
        /// Given a node c under b under root a, the result is RootPath, then a, the separator, b,
        /// the separator, and c.
        /// </summary>
        internal String GetNodePath(System.Windows.Forms.TreeNode node)
        {
            if (node == null) return "";
            System.Windows.Forms.TreeNode current = node;
            String path = current.Name;
            // With image index 3, the walk starts one level up, so only names above the parent are
            // prepended.
            if (current.ImageIndex == 3)
            {
                current = current.Parent;
            }
            while (current.Parent != null)
            {
                current = current.Parent;
                path = current.Name + StringResources.StringTable.GetString(20140) + path;
            }
            return RootPath + path;
        }

        internal String GetFolderPath(System.Windows.Forms.TreeNode node)
        {
            if (node == null) return "";
            System.Windows.Forms.TreeNode current = node;
            String path = "";
            // For nodes whose image index is not 0, the result holds only ancestor names and ends
            // with the separator.
            if (current.ImageIndex == 0)
            {
                path = current.Name;
            }
            if (current.ImageIndex == 3)
            {
                current = current.Parent;
            }
            while (current.Parent != null)
            {
                current = current.Parent;
                path = current.Name + StringResources.StringTable.GetString(20140) + path;
            }
            return RootPath + path;
        }

        static TreeNodePathBuilder()
        {
            EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
