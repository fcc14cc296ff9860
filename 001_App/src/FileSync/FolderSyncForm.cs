/*
 * Batch-edits a folder tree from a Windows Forms window: it changes file extensions, renames files
 * and folders by plain text or by regular expression, flattens some subfolders into their parent,
 * and deletes files or folders whose names match. Each button handler reads the text boxes, sets
 * any shared fields, and then starts a recursive walk at a DirectoryInfo built from the folder
 * path text box. Each walk lists only one level with GetFiles or GetDirectories and recurses by
 * itself. useRegex, searchPattern and replacement are set by a handler just before its walk and
 * read throughout it. Every control field is typed object, and the many small static helpers cast
 * their arguments to the WinForms or System.IO type and call one member.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FileSync
{
    internal partial class FolderSyncForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Display strings fetched from the string table by numeric id in the constructor; they are
        /// filled before InitializeComponent runs.
        /// </summary>
        private object resourceText01;
        private object resourceText02;
        private object resourceText03;
        private object resourceText04;
        private object resourceText05;
        private object resourceText06;
        private object resourceText07;
        private object resourceText08;
        private object resourceText09;
        private object resourceText10;
        private object resourceText11;
        private object resourceText12;
        private object resourceText13;
        private object resourceText14;
        private object resourceText15;
        private object resourceText16;
        private object resourceText17;
        private object resourceText18;
        private object resourceText19;
        private object resourceText20;
        private object resourceText21;
        private object resourceText22;
        private object resourceText23;
        /// <summary>
        /// Disposed in Dispose only when not null, through a cast to IDisposable.
        /// </summary>
        private object components;
        private object browseFolderButton;
        private object control02;
        private object control03;
        private object renameFoldersButton;
        private object control05;
        /// <summary>
        /// Holds the root folder for every walk; the constructor seeds it and the browse button
        /// replaces it.
        /// </summary>
        private object folderPathTextBox;
        private object control06;
        private object control07;
        /// <summary>
        /// Compared against FileSystemInfo.Extension, which includes the leading period, so a value
        /// typed without the period matches no file.
        /// </summary>
        private object oldExtensionTextBox;
        private object newExtensionTextBox;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        /// <summary>
        /// The replace text is used only by the plain-text rename branches; the regex branches
        /// always replace with an empty string.
        /// </summary>
        private object replaceTextBox;
        private object searchTextBox;
        private object control14;
        private object control15;
        /// <summary>
        /// DeleteMatchingFiles and DeleteMatchingDirectories read these two radio buttons on every
        /// entry; with neither checked, nothing is deleted.
        /// </summary>
        private object partialMatchRadioButton;
        private object exactMatchRadioButton;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        /// <summary>
        /// When checked, RenameFiles deletes an existing file at the target path before moving onto
        /// it.
        /// </summary>
        private object overwriteCheckBox;
        private object control20;
        private object control21;
        private object control22;
        private object resourceText24;
        private object resourceText25;
        private object resourceText26;
        private object resourceText27;
        private object resourceText28;
        private object resourceText29;
        private object resourceText30;
        private object resourceText31;
        private object resourceText32;
        private object resourceText33;
        private object resourceText34;
        /// <summary>
        /// Set by the rename handlers when the search text starts with the marker string, and read
        /// by RenameFiles and RenameFolders on every entry.
        /// </summary>
        private bool useRegex;
        /// <summary>
        /// Holds the search text with the one-character marker removed when useRegex is set; it is
        /// read during the recursive walks, so it must be assigned before a walk starts.
        /// </summary>
        private object searchPattern;
        /// <summary>
        /// Text inserted by the plain-text rename branches in place of each occurrence of
        /// searchPattern.
        /// </summary>
        private object replacement;

		//Form は、dispose をオーバーライドしてコンポーネント一覧を消去します。
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
		{
            // Component cleanup runs only on an explicit Dispose call (disposing true);
            // base.Dispose runs in both cases.
            if (disposing)
            {
                // components can be null when the form owns no components, and the cast in
                // DisposeObject would fail on it.
                if (components != null)
                {
                    DisposeObject(components);
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Receives the starting folder path and puts it into the folder path text box once the
		/// controls exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal FolderSyncForm(string folderPath)
		{
            // Each call goes through the static helper, and the static constructor has already run
            // InitializeResources before this instance code starts.
            resourceText01 = GetResourceString(305296);
            resourceText02 = GetResourceString(305348);
            resourceText03 = GetResourceString(305416);
            resourceText04 = GetResourceString(305468);
            resourceText05 = GetResourceString(305520);
            resourceText06 = GetResourceString(305572);
            resourceText07 = GetResourceString(305688);
            resourceText08 = GetResourceString(305756);
            resourceText09 = GetResourceString(305808);
            resourceText10 = GetResourceString(305924);
            resourceText11 = GetResourceString(305992);
            resourceText12 = GetResourceString(306044);
            resourceText13 = GetResourceString(64986);
            resourceText14 = GetResourceString(306096);
            resourceText15 = GetResourceString(306188);
            resourceText16 = GetResourceString(306304);
            resourceText17 = GetResourceString(65054);
            resourceText18 = GetResourceString(306396);
            resourceText19 = GetResourceString(65106);
            resourceText20 = GetResourceString(41088);
            resourceText21 = GetResourceString(65158);
            resourceText22 = GetResourceString(65226);
            resourceText23 = GetResourceString(65278);
            resourceText24 = GetResourceString(306488);
            resourceText25 = GetResourceString(128508);
            resourceText26 = GetResourceString(306540);
            resourceText27 = GetResourceString(306592);
            resourceText28 = GetResourceString(306708);
            resourceText29 = GetResourceString(306760);
            resourceText30 = GetResourceString(306812);
            resourceText31 = GetResourceString(306880);
            resourceText32 = GetResourceString(306972);
            resourceText33 = GetResourceString(307024);
            resourceText34 = GetResourceString(307076);
            // Empty strings rather than null, so the helpers that cast these fields to string and
            // compare them behave before any rename handler has run.
            searchPattern = "";
            replacement = "";
            // Must run before SetControlText below, because that helper casts folderPathTextBox to
            // Control and sets its Text.
            InitializeComponent();
            SetControlText(folderPathTextBox, folderPath);
        }

		/// <summary>
		/// Replaces the folder path with the string returned by PromptForText("", "");
		/// SetControlText casts that result to string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseFolderButton_Click(object sender, System.EventArgs e)
		{
            SetControlText(folderPathTextBox, PromptForText("", ""));
		}
		
		/// <summary>
		/// Handler for the extension change. It returns without touching the disk when either
		/// extension box is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeExtensionButton_Click(object sender, System.EventArgs e)
		{
            // Only the emptiness of these values is checked here; ChangeExtensions reads both
            // boxes again and lowercases them.
            string oldExtension = (string)GetControlText(oldExtensionTextBox);
            string newExtension = (string)GetControlText(newExtensionTextBox);
            if (AreStringsEqual(oldExtension, ""))
            {
                return;
            }
            if (AreStringsEqual(newExtension, ""))
            {
                return;
            }
            // new DirectoryInfo throws ArgumentException on an empty path string, so an empty
            // folder box ends the click with an exception. A path that does not exist is handled
            // by the walk returning at once.
            ChangeExtensions(new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox)));
        }

		/// <summary>
		/// Renames every file under directory whose extension equals the old extension, ignoring
		/// case, so that it ends in the new one. It handles the files of this folder first and then
		/// recurses into each subfolder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeExtensions(System.IO.DirectoryInfo directory)
		{
            // A missing folder ends this branch quietly; the same check guards every recursive
            // call.
            if (!EntryExists(directory))
            {
                return;
            }
            // Both sides are lowercased with the current culture, so ".JPG" on disk matches ".jpg"
            // typed in the box. The new extension is written in lowercase too.
            string oldExtension = (string)ToLowerText(GetControlText(oldExtensionTextBox));
            string newExtension = (string)ToLowerText(GetControlText(newExtensionTextBox));
            // A snapshot of this folder's files taken before any rename, so files renamed in the
            // loop are not seen again.
            System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFilesOf(directory);
            for (int i = 0; i < files.Length; i++)
            {
                System.IO.FileInfo file = files[i];
                // A file with no period has an empty Extension and never matches, because the
                // click handler rejects an empty old extension.
                if (!AreStringsEqual(ToLowerText(GetExtension(file)), oldExtension))
                {
                    continue;
                }
                // The extension matched a non-empty value that starts with a period, so
                // LastIndexOf finds it. Example: "C:\a\photo.JPG" with old ".jpg" gives the index
                // of the last period, and Remove yields "C:\a\photo".
                string target = (string)RemoveFromEnd(GetFullName(file), LastIndexOfChar(GetFullName(file), '.'));
                // Continuing the example, new extension ".png" gives "C:\a\photo.png".
                // FileInfo.MoveTo throws if a file already has that name, and the walk stops
                // there.
                target = (string)ConcatStrings(target, newExtension);
                MoveFile(file, target);
            }
            // Subfolders are listed after the files are renamed; folder names are never changed by
            // this walk.
            System.IO.DirectoryInfo[] subdirectories = (System.IO.DirectoryInfo[])GetSubdirectories(directory);
            for (int i = 0; i < subdirectories.Length; i++)
            {
                ChangeExtensions(subdirectories[i]);
            }
        }

		/// <summary>
		/// Handler for renaming files. It loads the shared search state and then walks the tree
		/// from the folder path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void RenameFilesButton_Click(object sender, System.EventArgs e)
		{
            // Read once here and kept in fields, so every level of the recursion sees the same
            // values.
            searchPattern = GetControlText(searchTextBox);
            replacement = GetControlText(replaceTextBox);
            // Reset on each click, so a regex run does not carry over to the next plain-text run.
            useRegex = false;
            if (AreStringsEqual(searchPattern, ""))
            {
                return;
            }
            // A leading marker string switches to regex mode; SkipCharacters(…, 1) then drops
            // exactly one character, so the marker is one character long.
            if (StartsWithText(searchPattern, GetResourceString(59540)))
            {
                useRegex = true;
                // Example: for a search text of the marker followed by "\d+", the regex becomes
                // "\d+" and every run of digits is removed from each name.
                searchPattern = SkipCharacters(searchPattern, 1);
            }
            // Same empty-path behaviour as the extension handler.
            RenameFiles(new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox)));
        }

		/// <summary>
		/// Renames each file in directory whose name contains the search text, or matches the
		/// regex, and then recurses into the subfolders. Renamed files stay in the folder they were
		/// found in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void RenameFiles(System.IO.DirectoryInfo directory)
		{
            if (!EntryExists(directory))
            {
                return;
            }
            System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFilesOf(directory);
            for (int i = 0; i < files.Length; i++)
            {
                System.IO.FileInfo file = files[i];
                string newName = "";
                // In regex mode the regex matches are deleted outright; the replacement field is
                // not used here.
                if (useRegex)
                {
                    // Regex.Replace throws ArgumentException on an invalid pattern. That call is
                    // outside the try block, so it ends the whole walk.
                    newName = (string)ReplaceByRegex(GetName(file), searchPattern, "");
                    // Unchanged means the regex did not match, so the file is left alone.
                    if (AreStringsEqual(newName, GetName(file)))
                    {
                        continue;
                    }
                }
                else
                {
                    // A file whose name does not contain the search text is skipped before any
                    // replace is done.
                    if (IndexOfText(GetName(file), searchPattern) == -1)
                    {
                        continue;
                    }
                    // string.Replace changes every occurrence, for example "a_a.txt" with "a"→"b"
                    // becomes "b_b.txt". An empty search text would throw, but the handler has
                    // already returned in that case.
                    newName = (string)ReplaceText(GetName(file), searchPattern, replacement);
                }
                // Target path = folder full name + the resource string 20140 + new name.
                string target = (string)ConcatThreeStrings(GetFullName(directory), GetResourceString(20140), newName);
                // The OrdinalIgnoreCase check stops a rename that only changes letter case from
                // deleting the file itself. Example: "a.txt"→"A.txt" on a case-insensitive volume
                // finds the target existing, but since it equals the source path, nothing is
                // deleted.
                if (FileExists(target) && IsChecked(overwriteCheckBox)
                    && !string.Equals(target, (string)GetFullName(file), StringComparison.OrdinalIgnoreCase))
                {
                    DeleteFile(target);
                }
                // Any exception from the move is caught and dropped, so the walk goes on with the
                // next file; the file keeps its old name.
                try
                {
                    MoveFile(file, target);
                }
                catch
                {
                }
            }
            // Subfolders are listed after this folder's files, and their own names are left alone.
            System.IO.DirectoryInfo[] subdirectories = (System.IO.DirectoryInfo[])GetSubdirectories(directory);
            for (int i = 0; i < subdirectories.Length; i++)
            {
                RenameFiles(subdirectories[i]);
            }
        }
		
		/// <summary>
		/// Same setup as the file rename handler, leading to RenameFolders instead of RenameFiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void RenameFoldersButton_Click(object sender, System.EventArgs e)
		{
            searchPattern = GetControlText(searchTextBox);
            replacement = GetControlText(replaceTextBox);
            useRegex = false;
            if (AreStringsEqual(searchPattern, ""))
            {
                return;
            }
            // The same one-character marker check and strip as in RenameFilesButton_Click.
            if (StartsWithText(searchPattern, GetResourceString(59540)))
            {
                useRegex = true;
                searchPattern = SkipCharacters(searchPattern, 1);
            }
            // The root folder itself is never renamed; only folders below it are.
            RenameFolders(new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox)));
        }

		/// <summary>
		/// Renames matching subfolders of directory and then descends into each one under its
		/// current name. This is pre-order, so a parent is renamed before its children are visited.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void RenameFolders(System.IO.DirectoryInfo directory)
		{
            if (!EntryExists(directory))
            {
                return;
            }
            // The list is a snapshot taken before renames, so renamed folders do not show up again
            // in this loop.
            System.IO.DirectoryInfo[] subdirectories = (System.IO.DirectoryInfo[])GetSubdirectories(directory);
            for (int i = 0; i < subdirectories.Length; i++)
            {
                System.IO.DirectoryInfo subdirectory = subdirectories[i];
                string path = (string)GetFullName(subdirectory);
                // path starts as the old full path and is replaced only when a move happens; the
                // recursion below always uses it.
                if (useRegex)
                {
                    string newName = (string)ReplaceByRegex(GetName(subdirectory), searchPattern, "");
                    // As with files, the regex matches are deleted and an unchanged name means no
                    // match. DirectoryInfo.MoveTo throws if the target already exists.
                    if (AreStringsDifferent(newName, GetName(subdirectory)))
                    {
                        path = (string)ConcatThreeStrings(GetFullName(directory), GetResourceString(20140), newName);
                        MoveDirectory(subdirectory, path);
                    }
                }
                else if (IndexOfText(GetName(subdirectory), searchPattern) != -1
                    && IndexOfText(searchPattern, GetResourceString(86510)) == -1)
                {
                    // The plain-text branch also requires that the search text not contain the
                    // resource string 86510. The new path is the parent full name + separator
                    // string + the name with every occurrence replaced.
                    path = (string)ConcatThreeStrings(GetFullName(directory), GetResourceString(20140), ReplaceText(GetName(subdirectory), searchPattern, replacement));
                    MoveDirectory(subdirectory, path);
                }
                // A new DirectoryInfo is built from path, because after MoveTo the old path no
                // longer exists.
                RenameFolders(new System.IO.DirectoryInfo(path));
            }
        }

		/// <summary>
		/// Starts FlattenFolders at the folder path; there is no input check beyond the empty-path
		/// exception from DirectoryInfo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void FlattenFoldersButton_Click(object sender, System.EventArgs e)
		{
            FlattenFolders(new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox)));
		}

        /// <summary>
        /// Works bottom-up. Each subfolder is first flattened on its own. If its lowercased name
        /// starts with the prefix string 65854, its files are moved up into directory. Otherwise
        /// the subfolder is renamed when the regex 65816 removes part of its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FlattenFolders(System.IO.DirectoryInfo directory)
		{
            if (!EntryExists(directory))
            {
                return;
            }
            // Snapshot of subfolders, taken before any folder below is moved or deleted.
            System.IO.DirectoryInfo[] subdirectories = (System.IO.DirectoryInfo[])GetSubdirectories(directory);
            for (int i = 0; i < subdirectories.Length; i++)
            {
                System.IO.DirectoryInfo subdirectory = subdirectories[i];
                string path = (string)GetFullName(subdirectory);
                // Recursing first means nested folders are already flattened or renamed before
                // this folder's own files are moved, so files from deeper levels can reach this
                // folder and then move on up.
                FlattenFolders(new System.IO.DirectoryInfo(path));
                // Computed for every subfolder but used only by the rename branch below.
                string newName = (string)ReplaceByRegex(GetName(subdirectory), GetResourceString(65816), "");
                // The prefix test uses the lowercased name, so a prefix in any letter case
                // matches.
                if (StartsWithText(ToLowerText(GetName(subdirectory)), GetResourceString(65854)))
                {
                    System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFilesOf(subdirectory);
                    for (int j = 0; j < files.Length; j++)
                    {
                        System.IO.FileInfo file = files[j];
                        // Each moved file is named after the folder with its first four characters
                        // dropped plus the file's own extension, so two files with the same
                        // extension in one folder map to the same target; the second stays in the
                        // folder.
                        string fileName = (string)ConcatStrings(SkipCharacters(GetName(subdirectory), 4), GetExtension(file));
                        // File.Move throws when the destination exists, so a file whose target is
                        // taken is skipped and stays in the subfolder.
                        if (FileExists(ConcatThreeStrings(GetFullName(directory), GetResourceString(20140), fileName))) continue;
                        // Moves by full path into directory, the parent of the subfolder being
                        // flattened.
                        RenameFile(GetFullName(file), ConcatThreeStrings(GetFullName(directory), GetResourceString(20140), fileName));
                    }
                    // Non-recursive delete, so it runs only on an empty folder: a folder that kept a
                    // file or holds a subfolder stays.
                    if (((System.IO.FileInfo[])GetFilesOf(subdirectory)).Length == 0 && ((System.IO.DirectoryInfo[])GetSubdirectories(subdirectory)).Length == 0) DeleteDirectory(GetFullName(subdirectory));
                }
                else if (AreStringsDifferent(newName, GetName(subdirectory)))
                {
                    // Renames a subfolder that does not have the prefix, using the regex result;
                    // this happens after its own contents were processed.
                    path = (string)ConcatThreeStrings(GetFullName(directory), GetResourceString(20140), newName);
                    MoveDirectory(subdirectory, path);
                }
            }
        }

		/// <summary>
		/// Deletes, with all their contents, the folders below directory whose lowercased name
		/// equals name (exact radio) or contains it (partial radio). Only lowercase letters in name
		/// can match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteMatchingDirectories(System.IO.DirectoryInfo directory, string name, ref int count)
		{
            System.IO.DirectoryInfo[] subdirectories = (System.IO.DirectoryInfo[])GetSubdirectories(directory);
            for (int i = 0; i < subdirectories.Length; i++)
            {
                System.IO.DirectoryInfo subdirectory = subdirectories[i];
                // The radio state is read again for each folder, so exact matching takes
                // precedence when both are checked.
                if (IsRadioChecked(exactMatchRadioButton))
                {
                    if (AreStringsEqual(ToLowerText(GetName(subdirectory)), name))
                    {
                        // Recursive delete removes the folder with everything inside it; a
                        // read-only file inside makes Directory.Delete throw and stops the walk.
                        DeleteDirectoryRecursive(GetFullName(subdirectory), true);
                        // A deleted folder is not descended into, because its path no longer
                        // exists.
                        continue;
                    }
                }
                else if (IsRadioChecked(partialMatchRadioButton))
                {
                    if (IndexOfText(ToLowerText(GetName(subdirectory)), name) != -1)
                    {
                        DeleteDirectoryRecursive(GetFullName(subdirectory), true);
                        continue;
                    }
                }
                // Only folders that were not deleted are searched further down.
                DeleteMatchingDirectories(subdirectory, name, ref count);
            }
        }

		/// <summary>
		/// Deletes files under directory and all its subfolders whose lowercased name equals name
		/// or contains it, depending on the radio buttons. Each deletion adds 1 to count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteMatchingFiles(System.IO.DirectoryInfo directory, string name, ref int count)
		{
            System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFilesOf(directory);
            for (int i = 0; i < files.Length; i++)
            {
                System.IO.FileInfo file = files[i];
                // Files are matched and deleted one by one; folders are never removed by this
                // method.
                if (IsRadioChecked(exactMatchRadioButton))
                {
                    if (AreStringsEqual(ToLowerText(GetName(file)), name))
                    {
                        DeleteFile(GetFullName(file));
                        // count is passed by ref down the recursion, so the caller sees the total.
                        // Example: 2 deletions here and 1 in a subfolder raise it by 3.
                        count = count + 1;
                    }
                }
                else if (IsRadioChecked(partialMatchRadioButton))
                {
                    if (IndexOfText(ToLowerText(GetName(file)), name) != -1)
                    {
                        DeleteFile(GetFullName(file));
                        count = count + 1;
                    }
                }
            }
            // Subfolders are visited after this folder's files have been handled.
            System.IO.DirectoryInfo[] subdirectories = (System.IO.DirectoryInfo[])GetSubdirectories(directory);
            for (int i = 0; i < subdirectories.Length; i++)
            {
                DeleteMatchingFiles(subdirectories[i], name, ref count);
            }
        }

        /// <summary>
        /// Runs once before the first instance is created or any static member is used, so the
        /// embedded resources are loaded before any GetResourceString call made through this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FolderSyncForm()
        {
            InitializeResources();
        }

        /// <summary>
        /// Throws InvalidCastException when target does not implement IDisposable, and
        /// NullReferenceException on null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        /// <summary>
        /// Each layout helper casts to Control and forwards the call; suspend and resume calls must
        /// be paired for layout to run again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        /// <summary>
        /// Looks up a display or pattern string by integer id in StringResources.StringTable; the
        /// rename, flatten and path-building code all take separators, prefixes and patterns from
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((System.Windows.Forms.Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// The argument is cast to string, so a value of any other type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The handler must be an EventHandler delegate; the cast fails otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((System.Windows.Forms.ListControl)control).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((System.Windows.Forms.ComboBox)comboBox).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object checkBox, bool value)
        {
            ((System.Windows.Forms.CheckBox)checkBox).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object checkBox, System.Windows.Forms.CheckState state)
        {
            ((System.Windows.Forms.CheckBox)checkBox).CheckState = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((System.Windows.Forms.GroupBox)groupBox).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((System.Windows.Forms.RadioButton)radioButton).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((System.Windows.Forms.RadioButton)radioButton).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeContainerLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformContainerLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        /// <summary>
        /// Passes both arguments to FileTools.FileHelper.ResolveDirectory and returns its result
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PromptForText(object first, object second)
        {
            return FileTools.FileHelper.ResolveDirectory(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// string == compares ordinally and is case-sensitive, so "A" and "a" differ; two nulls
        /// compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return ((string)left == (string)right);
        }

        /// <summary>
        /// FileSystemInfo.Exists is false for a missing entry, and DirectoryInfo.Exists is false
        /// for a path that is a file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EntryExists(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).Exists;
        }
        /// <summary>
        /// string.ToLower uses the current culture, so the results of the case-insensitive matches
        /// above can depend on the system locale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
        /// <summary>
        /// Lists only the direct files of the folder; the walks handle the recursion themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilesOf(object directory)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExtension(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).Extension;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent.
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Keeps characters before startIndex; a startIndex of -1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFromEnd(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return ((string)first + (string)second);
        }

        /// <summary>
        /// FileInfo.MoveTo also updates the FileInfo to the new path, and it throws if the
        /// destination already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object file, object destination)
        {
            ((System.IO.FileInfo)file).MoveTo((string)destination);
        }

        /// <summary>
        /// Direct subfolders only, as a fresh array on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubdirectories(object directory)
        {
            return ((System.IO.DirectoryInfo)directory).GetDirectories();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return (string)first + (string)second + (string)third;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkBox)
        {
            return ((System.Windows.Forms.CheckBox)checkBox).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object left, object right)
        {
            return ((string)left != (string)right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetName(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToList(object list, object item)
        {
            return ((System.Collections.ArrayList)list).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListEnumerator(object list)
        {
            return ((System.Collections.ArrayList)list).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Returns false rather than throwing for null, invalid or directory paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// File.Delete does nothing when the file does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Example: ("abcdef", 4) gives "ef". A startIndex equal to the length gives "", and one
        /// greater throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SkipCharacters(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// Replaces every match of pattern; an invalid pattern throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceByRegex(object input, object pattern, object replacementText)
        {
            return System.Text.RegularExpressions.Regex.Replace((string)input, (string)pattern, (string)replacementText);
        }

        /// <summary>
        /// string.IndexOf(string) is culture-sensitive and returns 0 for an empty value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// Ordinal replace of every occurrence; an empty oldValue throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Moves or renames the whole folder with its contents; an existing destination throws
        /// IOException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveDirectory(object directory, object destination)
        {
            ((System.IO.DirectoryInfo)directory).MoveTo((string)destination);
        }

        /// <summary>
        /// Takes path strings instead of a FileInfo; it throws IOException when the destination
        /// exists, which is why FlattenFolders checks first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RenameFile(object source, object destination)
        {
            System.IO.File.Move((string)source, (string)destination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteDirectory(object path)
        {
            // Non-recursive: throws IOException when the folder still holds files or subfolders.
            System.IO.Directory.Delete((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object radioButton)
        {
            return ((System.Windows.Forms.RadioButton)radioButton).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullValue(object value)
        {
            // Returns whatever StartupDialogs.DialogHelper.ValidateInput gives for value.
            return StartupDialogs.DialogHelper.ValidateInput(value);
        }

        /// <summary>
        /// With recursive true, all files and subfolders are removed along with the folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteDirectoryRecursive(object path, bool recursive)
        {
            System.IO.Directory.Delete((string)path, recursive);
        }

        /// <summary>
        /// Matches a wildcard pattern either at the top level or in all subfolders, depending on
        /// option.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilesWithPattern(object directory, object pattern, System.IO.SearchOption option)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles((string)pattern, option);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeResources()
        {
            // Called only from the static constructor, before any instance or static member of
            // this class is used.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
