/*
 * Turns a WinForms TreeNode into file-system paths for the folder or file that the node stands
 * for. The constructor asks a TreeNodeBuilder for the node's path and stores it in FilePath. It
 * then picks WorkingFolder: the path itself for a folder node, or the path passed through
 * FileTools.JoinSearchParts otherwise. A node's kind comes only from its ImageIndex, with 0
 * meaning folder and 2 meaning file. Path methods for the index, manifest, settings, template and
 * output files append resource text to WorkingFolder, and the two list readers read from those
 * paths.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AppState;
using ValueComparison;
using FileUtilities;

namespace Models
{
    partial class FolderNodeLoader
    {
        /// <summary>
        /// Builder and Node keep the constructor's arguments, and later calls such as IsFolderNode
        /// read Node again.
        /// </summary>
        internal object Builder;
        internal object Node;
        internal object FilePath;
        internal object WorkingFolder;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FolderNodeLoader(TreeNode node, TreeNodeBuilder builder)
        {
            // The paths are set to empty before the null check, so a null node leaves both as ""
            // instead of null.
            FilePath = "";
            WorkingFolder = "";
            Builder = builder;
            Node = node;
            // With a null node, IsFolderNode and IsFileNode return false, ParentPath returns "",
            // and the file-name methods return the bare resource text.
            if (node == null) return;
            FilePath = BuildNode(Builder, node);
            // IsFolderNode reads Node, which must already be assigned above, so this test has to
            // come after Node = node.
            if (IsFolderNode())
                WorkingFolder = FilePath;
            else
                WorkingFolder = ResolvePath(FilePath);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static FolderNodeLoader()
        {
            InitializeTypes();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ParentPath()
        {
            // A folder node is its own parent folder, so its FilePath comes back unchanged.
            if (IsFolderNode())
                return (string)(FilePath);
            string result;
            result = (string)(FilePath);
            // For a file node the text is cut at the last backslash, so "C:\A\b.sld" gives "C:\A";
            // if there is no backslash the path is returned whole.
            if (IndexOfSeparator(result,'\\') != -1)
                result = (string)(TruncateString(result,LastIndexOfSeparator(result,'\\')));
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsFolderNode()
        {
            // A null node counts as neither folder nor file.
            if (Node == null) return false;

            // Only ImageIndex 0 counts as a folder and only 2 counts as a file, so a node with any
            // other index, such as 1, is neither.
            return GetImageIndex(Node) == 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsFileNode()
        {
            if (Node == null) return false;

            return GetImageIndex(Node) == 2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string IndexFile()
        {
            // Plain concatenation adds no separator, so the result relies on WorkingFolder or the
            // resource text to supply one; ManifestFile, SettingsFile, TemplateFile and OutputFile
            // build their paths the same way.
            return (string)(ConcatStrings(WorkingFolder,GetResourceString(470980)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> ReadIndexLines()
        {
            // The index file is read as UTF-8 through TextFileHelper.ReadLines.
            return TextFileHelper.ReadLines(IndexFile(), System.Text.Encoding.UTF8, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ManifestFile()
        {
            return (string)(ConcatStrings(WorkingFolder,GetResourceString(23570)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string SettingsFile()
        {
            return (string)(ConcatStrings(WorkingFolder,GetResourceString(23582)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string TemplateFile()
        {
            return (string)(ConcatStrings(WorkingFolder,GetResourceString(110264)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string OutputFile()
        {
            return (string)(ConcatStrings(WorkingFolder,GetResourceString(4154)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> ReadFileLines()
        {
            // This lists files that match under FilePath, not WorkingFolder, so for a file node
            // the search starts from the file's own path.
            return global::FileUtilities.FileTools.ListMatchingFiles(FilePath,true,true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal object BuildNode(object builder, object node)
        {
            // Both arguments are cast, so they must be a TreeNodeBuilder and a TreeNode.
            return  ((TreeNodeBuilder)(builder)).BuildNodePath(((TreeNode)(node)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal object ResolvePath(object path)
        {
            return global::FileUtilities.FileTools.JoinSearchParts(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal int IndexOfSeparator(object text, char separator)
        {
            return ((string)(text)).IndexOf(separator);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal int LastIndexOfSeparator(object text, char separator)
        {
            return ((string)(text)).LastIndexOf(separator);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal object TruncateString(object text, int index)
        {
            // Remove(index) keeps the characters before index and drops the separator and
            // everything after it.
            return ((string)(text)).Remove(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal int GetImageIndex(object node)
        {
            return ((TreeNode)(node)).ImageIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal object GetResourceString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal object ConcatStrings(object first, object second)
        {
            return  ((string)(first)) + ((string)(second));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal void InitializeTypes()
        {
            // The static constructor calls this, so Startup5.StaticInitializer.Initialize runs
            // before the class is first used.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
