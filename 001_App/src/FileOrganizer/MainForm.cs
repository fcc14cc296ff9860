/*
 * Renames, restores and deletes files and folders below a folder given on the form, walking the
 * tree recursively. Button handlers read the form's text boxes and store the find/replace settings
 * in shared fields. They then pass a DirectoryInfo to a recursive worker: one swaps file
 * extensions, one rewrites file names, one rewrites folder names, and one unwraps or renames
 * folders by a fixed pattern. Two further workers delete folders or files by name. Each worker
 * lists a folder's entries before changing any of them, and small static helpers cast object-typed
 * values to their real types and forward to one framework call.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace FileOrganizer
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so all of these lookups happen
        /// before InitializeComponent.
        /// </summary>
        private object text01 = GetResourceString(417310);
        private object text02 = GetResourceString(231932);
        private object text03 = GetResourceString(417362);
        private object text04 = GetResourceString(417414);
        private object text05 = GetResourceString(417530);
        private object text06 = GetResourceString(417582);
        private object text07 = GetResourceString(417634);
        private object text08 = GetResourceString(417702);
        private object text09 = GetResourceString(417794);
        private object text10 = GetResourceString(417846);
        private object text11 = GetResourceString(417898);
        /// <summary>
        /// Shared state between the find/replace button handlers and the recursive renamers. Each
        /// handler resets it on every click, before any recursion reads it.
        /// </summary>
        private bool useRegex;
        /// <summary>
        /// Holds the find text, with its first character dropped when regex mode is chosen.
        /// </summary>
        private object searchText = "";
        private object replaceText = "";
        private object text12 = GetResourceString(417966);
        private object text13 = GetResourceString(418018);
        private object text14 = GetResourceString(418086);
        private object text15 = GetResourceString(233434);
        private object text16 = GetResourceString(418138);
        private object text17 = GetResourceString(418190);
        private object text18 = GetResourceString(418306);
        private object text19 = GetResourceString(418374);
        private object text20 = GetResourceString(418426);
        private object text21 = GetResourceString(418542);
        private object text22 = GetResourceString(418610);
        private object text23 = GetResourceString(418662);
        private object text24 = GetResourceString(17906);
        private object text25 = GetResourceString(418714);
        private object text26 = GetResourceString(418806);
        private object text27 = GetResourceString(418922);
        private object text28 = GetResourceString(17974);
        private object text29 = GetResourceString(419014);
        private object text30 = GetResourceString(18026);
        private object text31 = GetResourceString(146650);
        private object text32 = GetResourceString(18078);
        private object text33 = GetResourceString(18146);
        private object text34 = GetResourceString(18198);
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private object components;
        /// <summary>
        /// The control fields are typed as object, and each use casts them to the control type it
        /// needs through the static helpers below.
        /// </summary>
        private object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        private object textBoxFolder;
        private object control06;
        private object control07;
        private object textBoxFromExtension;
        private object textBoxToExtension;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object textBoxReplace;
        private object textBoxFind;
        private object control14;
        private object control15;
        private object radioButtonContains;
        private object radioButtonExactMatch;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object checkBoxOverwrite;
        private object control20;
        private object control21;
        private object control22;

        internal MainForm(string folderPath)
        {
            // textBoxFolder has no initializer. SetControlText casts it to Control, so it has to
            // be set up before this call and would fail on the default null.
            InitializeComponent();
            SetControlText(textBoxFolder, folderPath);
        }

        private void button_Input_Click(object sender, EventArgs e)
        {
            // The folder box gets whatever FileUtilities.FileTools.BrowseForFolder returns for
            // these two arguments.
            SetControlText(textBoxFolder, ConcatStrings("", ""));
        }

        private void button_Convert_Click(object sender, EventArgs e)
        {
            string inputExt = (string)GetControlText(textBoxFromExtension);
            string toExt = (string)GetControlText(textBoxToExtension);
            // An empty from or to extension stops the run before any folder is touched.
            if (StringEquals(inputExt, "")) { return; }
            if (StringEquals(toExt, "")) { return; }

            DirectoryInfo di = new DirectoryInfo((string)GetControlText(textBoxFolder));
            checkToEditBackup(di);
        }

        /// <summary>
        /// Recursively gives every file whose extension matches the from box the extension in the
        /// to box. Files in the current folder are handled first, then each subfolder in turn.
        /// </summary>
        private void checkToEditBackup(DirectoryInfo di)
        {
            string inputExt = default(string);
            string toExt = default(string);
            string s = default(string);

            if (!FileSystemInfoExists(di)) // check if folder exists
            {
                return;
            }
            // Both sides are lower-cased, so the match ignores case. FileInfo.Extension includes
            // the leading dot, so the from box must contain it too, for example ".txt".
            inputExt = (string)ToLowerText(GetControlText(textBoxFromExtension));
            toExt = (string)ToLowerText(GetControlText(textBoxToExtension));

            // GATHER FILES
            FileInfo[] files = (FileInfo[])GetDirectoryFiles(di);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                // IF EXTENSION MATCHED, RENAME
                if (StringEquals(ToLowerText(GetFileExtension(file)), inputExt))
                {
                    // The full path is cut at its last dot and the to text is appended as typed,
                    // so the to box needs its own dot. For example, C:\x\b.TXT with from ".txt"
                    // and to ".md" becomes C:\x\b plus ".md", giving C:\x\b.md. A match means the
                    // extension is not empty, so the last dot lies in the file name and the index
                    // is never -1.
                    s = (string)RemoveFromIndex(GetFullName(file), LastIndexOfChar(GetFullName(file), '.'));
                    s = (string)JoinTwoStrings(s, toExt);
                    // FileInfo.MoveTo throws when the target already exists. Nothing here catches
                    // it, so the exception leaves the click handler and the rest of the walk does
                    // not run.
                    MoveFileTo(file, s);
                }
            }

            // Subfolders are listed only after this folder's files have been renamed. Renaming
            // files does not change that list.
            DirectoryInfo[] dirs = (DirectoryInfo[])GetSubDirectories(di);
            for (int i = 0; i < dirs.Length; i++)
            {
                DirectoryInfo dir = dirs[i];
                checkToEditBackup(dir);
            }
        }

        private void button_CheckToEdit_Click(object sender, EventArgs e)
        {
            searchText = GetControlText(textBoxFind);
            replaceText = GetControlText(textBoxReplace);
            useRegex = false;

            if (StringEquals(searchText, "")) { return; }
            // A search text that begins with this resource string switches to regex mode. Only the
            // first character is dropped, whatever the resource string's length.
            if (StringStartsWith(searchText, GetResourceString(59486)))
            {
                useRegex = true;
                searchText = SubstringFrom(searchText, 1);
            }

            DirectoryInfo di = new DirectoryInfo((string)GetControlText(textBoxFolder));
            checkToEditRestore(di);
        }

        /// <summary>
        /// Recursively renames the files of a folder and of all its subfolders, using the search
        /// settings set by the click handler. In regex mode every match in the name is removed and
        /// the replace box is not used. In plain mode every occurrence is replaced with the replace
        /// text.
        /// </summary>
        private void checkToEditRestore(DirectoryInfo di)
        {
            string nn = "";

            if (!FileSystemInfoExists(di)) // folder does't exist
            {
                return;
            }

            // SEARCH FILES
            FileInfo[] files = (FileInfo[])GetDirectoryFiles(di);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                nn = "";

                if (useRegex)
                {
                    nn = (string)RegexReplace(GetEntryName(file), searchText, "");
                    // Regex mode treats an unchanged name as no match and leaves the file alone.
                    if (StringEquals(nn, GetEntryName(file))) continue; // name are same, continue to next
                }
                else
                {
                    // Plain mode matches case-sensitively. For example, find "_old" with an empty
                    // replace turns "a_old_old.txt" into "a.txt".
                    if (IndexOfText(GetEntryName(file), searchText) == (-1)) continue;
                    nn = (string)ReplaceText(GetEntryName(file), searchText, replaceText);
                }

                // The new path keeps the file in its current folder, and only its name changes.
                string ff = (string)JoinThreeStrings(GetFullName(di), GetResourceString(2712), nn);
                // With overwrite checked, an existing file at the target is deleted first. The
                // case-insensitive check skips the delete when the target is the file itself. That
                // happens with a case-only rename, where File.Exists can report the source, and
                // deleting it would lose the file.
                if (FileExists(ff) && IsCheckBoxChecked(checkBoxOverwrite) && !string.Equals(ff, (string)GetFullName(file), StringComparison.OrdinalIgnoreCase))
                {
                    DeleteFile(ff);
                }
                // Any failed move, for example onto an existing name with overwrite unchecked, is
                // swallowed. The file keeps its name and the loop goes on.
                try
                {
                    MoveFileTo(file, ff);
                }
                catch
                {
                }
            }

            DirectoryInfo[] dirs = (DirectoryInfo[])GetSubDirectories(di);
            for (int i = 0; i < dirs.Length; i++)
            {
                checkToEditRestore(dirs[i]);
            }
        }

        /// <summary>
        /// Same setup as the file rename handler, but it renames folders instead of files.
        /// </summary>
        private void button_CheckToEditRe_Click(object sender, EventArgs e)
        {
            searchText = GetControlText(textBoxFind);
            replaceText = GetControlText(textBoxReplace);
            useRegex = false;

            if (StringEquals(searchText, "")) { return; }
            if (StringStartsWith(searchText, GetResourceString(59486)))
            {
                useRegex = true;
                searchText = SubstringFrom(searchText, 1);
            }

            DirectoryInfo di = new DirectoryInfo((string)GetControlText(textBoxFolder));
            renameFolders(di);
        }

        /// <summary>
        /// Recursively renames the subfolders of a folder, following the same regex and plain rules
        /// as the file renamer. A folder is renamed before its own subfolders are visited.
        /// </summary>
        private void renameFolders(DirectoryInfo di)
        {
            string path = "";
            string nn = "";

            if (!FileSystemInfoExists(di)) // not found folder
            {
                return;
            }

            DirectoryInfo[] dirs = (DirectoryInfo[])GetSubDirectories(di);
            for (int i = 0; i < dirs.Length; i++)
            {
                DirectoryInfo dir = dirs[i];
                // path starts as the folder's current location and is replaced only if a rename
                // happens. This lets the recursion below reach the folder wherever it now is.
                path = (string)GetFullName(dir);

                if (useRegex)
                {
                    nn = (string)RegexReplace(GetEntryName(dir), searchText, "");
                    if (StringNotEquals(nn, GetEntryName(dir)))
                    {
                        path = (string)JoinThreeStrings(GetFullName(di), GetResourceString(2712), nn);
                        MoveFolderTo(dir, path);
                    }
                }
                else if (IndexOfText(GetEntryName(dir), searchText) != (-1) && IndexOfText(searchText, GetResourceString(23634)) == (-1))
                {
                    path = (string)JoinThreeStrings(GetFullName(di), GetResourceString(2712), ReplaceText(GetEntryName(dir), searchText, replaceText));
                    // DirectoryInfo.MoveTo is not wrapped in a try block here, so a failing
                    // rename, for example onto an existing folder, ends the whole walk with an
                    // exception.
                    MoveFolderTo(dir, path);
                }

                renameFolders(new DirectoryInfo(path));
            }
        }

        private void button_Go_Click(object sender, EventArgs e)
        {
            DirectoryInfo di = new DirectoryInfo((string)GetControlText(textBoxFolder));
            restoreFolders(di);
        }

        /// <summary>
        /// Walks the tree bottom-up, visiting each child folder's own subtree before acting on the
        /// child itself. This way no deeper path is used after its parent has been moved or
        /// deleted. A child whose lower-cased name starts with one resource string is unwrapped
        /// into the current folder. Any other child has every match of a resource pattern removed
        /// from its name.
        /// </summary>
        private void restoreFolders(DirectoryInfo di)
        {
            string pp = "";
            string nn = "";

            if (!FileSystemInfoExists(di)) // folder not found
            {
                return;
            }

            DirectoryInfo[] dirs = (DirectoryInfo[])GetSubDirectories(di);
            for (int i = 0; i < dirs.Length; i++)
            {
                DirectoryInfo dir = dirs[i];
                restoreFolders(new DirectoryInfo((string)GetFullName(dir)));

                // nn is the name with all matches of the pattern removed. It is used only in the
                // rename branch below.
                nn = (string)RegexReplace(GetEntryName(dir), GetResourceString(18804), "");
                if (StringStartsWith(ToLowerText(GetEntryName(dir)), GetResourceString(18842)))
                {
                    // MOVE THE FILES OUT AND DELETE THIS FOLDER
                    FileInfo[] files = (FileInfo[])GetDirectoryFiles(dir);
                    for (int j = 0; j < files.Length; j++)
                    {
                        FileInfo file = files[j];
                        // The new name is the folder name from its fifth character on, in its
                        // original case, plus the file's extension. A 10-character folder name
                        // keeps its last 6 characters, and "a.txt" inside it ends as those 6
                        // characters plus ".txt". A file whose new name is already taken stays in
                        // the folder.
                        pp = (string)JoinTwoStrings(SubstringFrom(GetEntryName(dir), 4), GetFileExtension(file));
                        // Every file in the folder gets the same base name, so only the first file
                        // per extension moves. A folder holding "a.txt" and "b.txt" moves one of
                        // them, keeps the other and is therefore not deleted.
                        if (FileExists(JoinThreeStrings(GetFullName(di), GetResourceString(2712), pp))) continue;
                        MoveFile(GetFullName(file), JoinThreeStrings(GetFullName(di), GetResourceString(2712), pp));
                    }
                    // Directory.Delete without the recursive flag removes only an empty folder, so
                    // this runs after every file has been moved out. A folder that kept a file or
                    // holds a subfolder stays.
                    if (((FileInfo[])GetDirectoryFiles(dir)).Length == 0 && ((DirectoryInfo[])GetSubDirectories(dir)).Length == 0) DeleteFolder(GetFullName(dir));
                }
                else if (StringNotEquals(nn, GetEntryName(dir)))
                {
                    // The folder is renamed in place within the current folder, and only when
                    // removing the pattern changed its name.
                    MoveFolderTo(dir, JoinThreeStrings(GetFullName(di), GetResourceString(2712), nn));
                }
            }
        }

        /// <summary>
        /// Deletes every subfolder, with all of its contents, whose name matches name under the
        /// chosen radio button. Matching folders are not descended into, while non-matching ones
        /// are searched further. name is compared with lower-cased folder names, so a name with
        /// capitals finds no exact match. With neither radio button checked nothing is deleted, but
        /// the walk still covers the whole tree.
        /// </summary>
        private void deleteFolders(DirectoryInfo di, string name, ref int count)
        {
            DirectoryInfo[] dirs = (DirectoryInfo[])GetSubDirectories(di);
            for (int i = 0; i < dirs.Length; i++)
            {
                DirectoryInfo dir = dirs[i];

                if (IsRadioChecked(radioButtonExactMatch))
                {
                    if (StringEquals(ToLowerText(GetEntryName(dir)), name))
                    {
                        DeleteFolderRecursive(GetFullName(dir), true);
                        // The folder no longer exists, so recursing into it is skipped.
                        continue;
                    }
                }
                else if (IsRadioChecked(radioButtonContains))
                {
                    if (IndexOfText(ToLowerText(GetEntryName(dir)), name) != (-1))
                    {
                        DeleteFolderRecursive(GetFullName(dir), true);
                        continue;
                    }
                }
                deleteFolders(dir, name, ref count);
            }
        }

        /// <summary>
        /// Deletes matching files in this folder and then in every subfolder. Each deletion adds
        /// one to count, which is shared through ref across the recursion. For example, two matches
        /// here and one in a subfolder raise count by 3.
        /// </summary>
        private void deleteFiles(DirectoryInfo di, string name, ref int count)
        {
            FileInfo[] files = (FileInfo[])GetDirectoryFiles(di);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];

                if (IsRadioChecked(radioButtonExactMatch))
                {
                    if (StringEquals(ToLowerText(GetEntryName(file)), name))
                    {
                        DeleteFile(GetFullName(file));
                        count = count + 1;
                    }
                }
                else if (IsRadioChecked(radioButtonContains))
                {
                    if (IndexOfText(ToLowerText(GetEntryName(file)), name) != (-1))
                    {
                        DeleteFile(GetFullName(file));
                        count = count + 1;
                    }
                }
            }

            DirectoryInfo[] dirs = (DirectoryInfo[])GetSubDirectories(di);
            for (int i = 0; i < dirs.Length; i++)
            {
                deleteFiles(dirs[i], name, ref count);
            }
        }

        /// <summary>
        /// Standard form disposal: components is released only on an explicit dispose, and the base
        /// form always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns whatever Resources.ResourceLookup.GetString gives for the id. Every text field
        /// and every resource pattern or prefix in this class comes from here.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Forwards both arguments to FileUtilities.FileTools.BrowseForFolder and returns its
        /// result as it is.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return FileUtilities.FileTools.BrowseForFolder(first, second);
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Uses string equality, which is ordinal and case-sensitive and treats two nulls as equal.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static bool FileSystemInfoExists(object info)
        {
            return ((FileSystemInfo)info).Exists;
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Returns a snapshot array, so renaming or deleting files while looping over it does not
        /// change the loop.
        /// </summary>
        internal static object GetDirectoryFiles(object directory)
        {
            return ((DirectoryInfo)directory).GetFiles();
        }

        /// <summary>
        /// Includes the leading dot, and is empty when the name has no dot.
        /// </summary>
        internal static object GetFileExtension(object info)
        {
            return ((FileSystemInfo)info).Extension;
        }

        internal static object GetFullName(object info)
        {
            return ((FileSystemInfo)info).FullName;
        }

        /// <summary>
        /// Returns -1 when the character is absent.
        /// </summary>
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// String.Remove throws on a negative index, so callers pass a position they know exists.
        /// </summary>
        internal static object RemoveFromIndex(object text, int index)
        {
            return ((string)text).Remove(index);
        }

        internal static object JoinTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Throws if a file already exists at the target path.
        /// </summary>
        internal static void MoveFileTo(object file, object target)
        {
            ((FileInfo)file).MoveTo((string)target);
        }

        internal static object GetSubDirectories(object directory)
        {
            // Like the file list, a snapshot taken at the time of the call.
            return ((DirectoryInfo)directory).GetDirectories();
        }

        internal static object JoinThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Ordinal, case-sensitive inequality.
        /// </summary>
        internal static bool StringNotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// The bare entry name without its folder path.
        /// </summary>
        internal static object GetEntryName(object info)
        {
            return ((FileSystemInfo)info).Name;
        }

        /// <summary>
        /// StartsWith with a string argument compares using the current culture.
        /// </summary>
        internal static bool StringStartsWith(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }

        /// <summary>
        /// These ArrayList helpers wrap adding and plain enumeration. ArrayList.Add returns the new
        /// item's index.
        /// </summary>
        internal static int AddToList(object list, object item)
        {
            return ((ArrayList)list).Add(item);
        }

        internal static object GetListEnumerator(object list)
        {
            return ((ArrayList)list).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Returns false rather than throwing for a null or invalid path.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// File.Delete does not throw when the file is already absent.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        internal static bool MoveToNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object item)
        {
            ((IDisposable)item).Dispose();
        }

        /// <summary>
        /// Throws when start is greater than the string's length.
        /// </summary>
        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// An invalid pattern throws ArgumentException. The pattern comes straight from the find
        /// box, with no check before this call.
        /// </summary>
        internal static object RegexReplace(object input, object pattern, object replacement)
        {
            return Regex.Replace((string)input, (string)pattern, (string)replacement);
        }

        /// <summary>
        /// Case-sensitive and culture-sensitive. It returns -1 when value is not found and 0 for an
        /// empty value.
        /// </summary>
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// Replaces every occurrence using ordinal comparison.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Throws if a folder or file already exists at the target path.
        /// </summary>
        internal static void MoveFolderTo(object directory, object target)
        {
            ((DirectoryInfo)directory).MoveTo((string)target);
        }

        internal static void MoveFile(object source, object target)
        {
            File.Move((string)source, (string)target);
        }

        /// <summary>
        /// The non-recursive overload throws when the folder still holds files or subfolders.
        /// </summary>
        internal static void DeleteFolder(object path)
        {
            Directory.Delete((string)path);
        }

        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        /// <summary>
        /// With recursive set to true, the folder is removed along with everything under it.
        /// </summary>
        internal static void DeleteFolderRecursive(object path, bool recursive)
        {
            Directory.Delete((string)path, recursive);
        }

        /// <summary>
        /// Lists files matching a wildcard pattern, in this folder only or in the whole tree,
        /// depending on option.
        /// </summary>
        internal static object GetFilesWithPattern(object directory, object pattern, SearchOption option)
        {
            return ((DirectoryInfo)directory).GetFiles((string)pattern, option);
        }

        /// <summary>
        /// Joins the array's items with no separator between them.
        /// </summary>
        internal static object JoinStringArray(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// This helper and the next one are identical, as are the two resume and the two
        /// perform-layout helpers further down. Each suspend should be paired with a resume.
        /// </summary>
        internal static void SuspendLayoutOfControl(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendLayoutOfContainer(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// The cast requires a ButtonBase, such as a button, check box or radio button.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Adds the handler without removing earlier ones, so registering the same handler twice
        /// makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((ListControl)control).FormattingEnabled = value;
        }

        internal static object GetItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The values must be an object array for the cast to succeed.
        /// </summary>
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        /// <summary>
        /// This and GetChildControls return the same collection.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// The child must be a Control for the cast inside to succeed.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetGroupTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode together decide how the form scales on displays
        /// with different DPI or font settings.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetControlNameText(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Passing true lays out any pending changes at once, while false only lifts the
        /// suspension.
        /// </summary>
        internal static void ResumeLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Same call as ResumeLayoutDeferred.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces an immediate layout pass on the control.
        /// </summary>
        internal static void PerformContainerLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
