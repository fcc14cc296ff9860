/*
 * Builds and browses a file-system tree of models in fileTreeView. PopulateTree lists the
 * top-level folders of the document source's root. LoadEntries fills a node when it is selected
 * and its only child is the one added at creation: folders get subfolders and files, and
 * image-index-2 file nodes get entries read from a DataSet. ExpandNode records the current node,
 * highlights it in blue and shows its path in navigationTree. The resolver it stores in
 * currentEntry is what LoadEntries later reads for image-2 nodes, so ExpandNode must run for a
 * node before that node is loaded.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace App.Forms
{
    internal partial class ModelLibraryForm : System.Windows.Forms.Form
    {
        private void ExpandNode(TreeNode node)
        {
            // The resolver is built before the null check, so lastNode and currentEntry are
            // replaced even when node is null.
            lastNode = node;
            currentEntry = new FileNodeLinks.FileNodeResolver( node, (LayoutOptions.TreeNodePathBuilder) documentSource );
            if ( node == null )
                return;
            SetControlText( navigationTree, ReplaceText( GetNodeFullPath( node ), DecryptString( 2712 ), DecryptString( 284364 ) ) );
            // navigationTree's Tag holds the previously highlighted node; its colour goes back to
            // the tree's default before the new node takes the Tag and turns blue.
            if ( GetControlTag( navigationTree ) != null )
                SetNodeForeColor( GetControlTag( navigationTree ) as TreeNode, GetControlForeColor( fileTreeView ) );
            SetControlTag( navigationTree, node );
            SetNodeForeColor( node, GetBlueColor() );
        }

        private void PopulateTree()
        {
            // Every existing node is discarded, so calling this again rebuilds the top level from
            // scratch.
            ClearNodeCollection( GetTreeViewNodes( fileTreeView ) );
            DirectoryInfo rootDirectory = new DirectoryInfo( (string) GetUnderlyingSource( documentSource ) );
            DirectoryInfo[] directories = (DirectoryInfo[]) GetSubdirectories( rootDirectory );
            for ( int index = 0; index < directories.Length; index++ )
            {
                string name = (string) GetEntryName( directories[index] );
                if ( TextStartsWith( name, DecryptString( 95686 ) ) || TextStartsWith( name, DecryptString( 367850 ) ) )
                    continue;
                TreeNode node = new TreeNode( name, 0, 0 );
                SetNodeName( node, name );
                // Each folder starts with one child added by text; LoadEntries clears the children
                // before filling them, so this child is replaced on first load.
                AddNodeByText( GetNodeChildren( node ), DecryptString( 284382 ) );
                AddNodeItem( GetTreeViewNodes( fileTreeView ), node );
                SetNodeSelectedImageIndex( node, 0 );
                SetNodeImageIndex( node, 0 );
                // Name keeps the raw folder name while Text shows the shortened label, so later
                // lookups can still use the real name.
                SetNodeText( node, ExtractLabel( name ) );
            }
        }

        private void LoadEntries(TreeNode parentNode)
        {
            // isLoading stays true for the whole fill and is reset on each exit path below.
            isLoading = true;
            ClearNodeCollection( GetNodeChildren( parentNode ) );
            if ( GetNodeImageIndex( parentNode ) == 2 )
            {
                // Image index 2 marks a file node whose entries come from a DataSet resolved
                // through the childKey stored by ExpandNode.
                DataSet data = (DataSet) ResolveNodeValue( ((FileNodeLinks.FileNodeResolver) currentEntry).childKey );
                displayText = GetDataTableByName( GetDataSetTables( data ), DecryptString( 19596 ) );
                configurationTable = GetDataTableByName( GetDataSetTables( data ), DecryptString( 19604 ) );
                IEnumerator rows = (IEnumerator) GetCollectionEnumerator2( GetDataTableRows( configurationTable ) );
                try
                {
                    while ( AdvanceEnumerator( rows ) )
                    {
                        DataRow row = (DataRow) GetEnumeratorCurrent( rows );
                        string entryText = GetDataRowValue( row, DecryptString( 19372 ) ).ToString();
                        string marker = GetDataRowValue( row, DecryptString( 19400 ) ).ToString();
                        // Rows whose marker value is exactly one character long are skipped.
                        if ( GetTextLength( marker ) == 1 )
                            continue;
                        if ( !TextStartsWith( entryText, DecryptString( 367864 ) ) )
                            continue;
                        // The label is the text after the first '@', cut at the last '<' if one
                        // appears; for example "x@Pump<3>" becomes "Pump".
                        string label = (string) GetSubstringFrom( entryText, FindCharIndex( entryText, '@' ) + 1 );
                        if ( FindCharIndex( label, '<' ) != -1 )
                            label = (string) RemoveFromIndex( label, FindLastCharIndex( label, '<' ) );
                        TreeNode entryNode = new TreeNode( label, 3, 3 );
                        SetNodeName( entryNode, label );
                        AddNodeItem( GetNodeChildren( parentNode ), entryNode );
                    }
                }
                finally
                {
                    IDisposable disposable = rows as IDisposable;
                    if ( disposable != null )
                        disposable.Dispose();
                }
                isLoading = false;
                return;
            }

            string folderPath = (string) FindItemForNode( documentSource, parentNode );
            DirectoryInfo folder = new DirectoryInfo( folderPath );
            // A folder that no longer exists leaves the node with no children, because they were
            // already cleared above.
            if ( !EntryExists( folder ) )
            {
                isLoading = false;
                return;
            }

            DirectoryInfo[] subfolders = (DirectoryInfo[]) GetSubdirectories( folder );
            for ( int folderIndex = 0; folderIndex < subfolders.Length; folderIndex++ )
            {
                string folderName = (string) GetEntryName( subfolders[folderIndex] );
                // Besides the two prefixes also skipped at the top level, subfolders whose
                // normalized name starts with a third prefix are hidden.
                if ( TextStartsWith( folderName, DecryptString( 95686 ) )
                    || TextStartsWith( folderName, DecryptString( 367850 ) )
                    || TextStartsWith( NormalizeText( folderName ), DecryptString( 133190 ) ) )
                    continue;
                TreeNode folderNode = new TreeNode( folderName, 0, 0 );
                AddNodeByText( GetNodeChildren( folderNode ), DecryptString( 284382 ) );
                SetNodeName( folderNode, folderName );
                SetNodeText( folderNode, ExtractLabel( folderName ) );
                AddNodeItem( GetNodeChildren( parentNode ), folderNode );
            }

            // This file's presence inside the folder switches file handling to the childPath
            // filter below instead of the two fixed kinds.
            bool hasMarkerFile = FileExists( ConcatTwoStrings( GetEntryFullName( folder ), DecryptString( 19002 ) ) );
            FileInfo[] files = (FileInfo[]) GetFilesInDirectory( folder );
            for ( int fileIndex = 0; fileIndex < files.Length; fileIndex++ )
            {
                FileInfo file = files[fileIndex];
                // ResolveItemLabel splits the full path; index 1 is used as the display name and
                // index 2 as the kind.
                string[] parts = (string[]) ResolveItemLabel( GetEntryFullName( file ) );
                string fileName = parts[1];
                if ( TextStartsWith( fileName, DecryptString( 95686 ) ) || TextStartsWith( fileName, DecryptString( 367850 ) ) )
                    continue;
                string kind = (string) ToLowerText( parts[2] );
                TreeNode fileNode = null;
                // With the marker file, only files whose kind matches the source's childPath and
                // whose name lacks a given substring are shown, with image 4; files of other kinds
                // are dropped.
                if ( hasMarkerFile )
                {
                    if ( AreStringsEqual( kind, ((LayoutOptions.TreeNodePathBuilder) documentSource).childPath )
                        && FindTextIndex( ToLowerText( GetEntryName( file ) ), DecryptString( 367876 ) ) == -1 )
                        fileNode = new TreeNode( fileName, 4, 4 );
                }
                else if ( AreStringsEqual( kind, DecryptString( 19708 ) ) )
                {
                    fileNode = new TreeNode( fileName, 1, 1 );
                }
                else if ( AreStringsEqual( kind, DecryptString( 19726 ) ) )
                {
                    fileNode = new TreeNode( fileName, 2, 2 );
                    // Kind-2 files get the same added child as folders, so selecting one sends it
                    // through the DataSet branch above.
                    AddNodeByText( GetNodeChildren( fileNode ), DecryptString( 284382 ) );
                }
                // Files matching no rule get no node.
                if ( fileNode == null )
                    continue;
                SetNodeName( fileNode, fileName );
                SetNodeText( fileNode, ExtractLabel( fileName ) );
                AddNodeItem( GetNodeChildren( parentNode ), fileNode );
            }
            isLoading = false;
        }

        private string ExtractLabel(string text)
        {
            int separatorIndex = FindCharIndex( text, '_' );
            // A prefix is only stripped when the '_' sits at index 1 to 3 and at least one
            // character follows it; "12_Valve" gives prefix "12" and, if supported, "Valve", while
            // "_abc" and "abcd_x" stay unchanged.
            if ( separatorIndex > 0 && GetTextLength( text ) > separatorIndex + 1 && separatorIndex <= 3 )
            {
                string prefix = (string) RemoveFromIndex( text, separatorIndex );
                if ( IsItemSupported( prefix ) )
                    text = (string) GetSubstringFrom( text, separatorIndex + 1 );
            }
            return text;
        }

        private void OnNodeSelected(object sender, TreeViewEventArgs e)
        {
            TreeNode node = (TreeNode) GetEventNode( e );
            SetSelectedNode( GetNodeTreeView( node ), node );
            // Loading happens only when the node has exactly one child with the expected text, so
            // a node that is already filled is not reloaded.
            if ( GetNodeCount( GetNodeChildren( node ) ) != 1 )
                return;
            if ( !AreStringsEqual( ToLowerText( GetNodeText( GetNodeByIndex( GetNodeChildren( node ), 0 ) ) ), DecryptString( 284370 ) ) )
                return;
            LoadEntries( node );
        }

        private void OnTreeMouseDown3(object sender, MouseEventArgs e)
        {
            TreeView treeView = (TreeView) sender;
            // The node under the pointer becomes selected, which may be null when the click hits
            // empty space, and the context menu is hidden.
            TreeNode node = (TreeNode) GetNodeAtPoint( treeView, GetMouseX( e ), GetMouseY( e ) );
            SetSelectedNode( treeView, node );
            SetControlVisible( contextMenu, false );
        }
    }
}
