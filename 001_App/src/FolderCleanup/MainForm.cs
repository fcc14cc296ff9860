using FolderCleanup;
namespace FolderCleanup
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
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

        private object components;

        private object folderLabel;

        private object browseButton;

        private object renameGroup;

        private object sourceExtensionLabel;

        private object folderPathTextBox;

        private object targetExtensionLabel;

        private object sourceExtensionTextBox;

        private object targetExtensionTextBox;

        private object renameButton;

        private object treeGroup;

        private object cleanupButton;

        private object flattenButton;

        private object tableGroup;

        private object tableButton;

        private object folderBrowserDialog;

        private object renameHintLabel;

        private object tableHintLabel;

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

        private object resourceText24;

        private int processedCount;

        private int failedCount;

        private object tableFileIo;

        /// <summary>
        /// Standard dispose pattern: components are released only on an explicit Dispose, not from
        /// the finalizer path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the resource texts and the table reader before the controls are built. The folder
        /// text is set last, once the text box exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal MainForm(string folderPath)
        {
            resourceText01 = GetResourceString(119004);
            resourceText02 = GetResourceString(119096);
            resourceText03 = GetResourceString(119148);
            resourceText04 = GetResourceString(119200);
            resourceText05 = GetResourceString(119252);
            resourceText06 = GetResourceString(119304);
            resourceText07 = GetResourceString(119500);
            resourceText08 = GetResourceString(119656);
            resourceText09 = GetResourceString(119724);
            resourceText10 = GetResourceString(119776);
            resourceText11 = GetResourceString(119828);
            resourceText12 = GetResourceString(119896);
            resourceText13 = GetResourceString(119948);
            resourceText14 = GetResourceString(120000);
            resourceText15 = GetResourceString(15432);
            resourceText16 = GetResourceString(120052);
            resourceText17 = GetResourceString(112156);
            resourceText18 = GetResourceString(112184);
            resourceText19 = GetResourceString(109560);
            resourceText20 = GetResourceString(111956);
            resourceText21 = GetResourceString(107772);
            resourceText22 = GetResourceString(120120);
            resourceText23 = GetResourceString(86744);
            resourceText24 = GetResourceString(120172);
            tableFileIo = new TableTextIO.TableTextConverter();
            InitializeComponent();
            SetControlText(folderPathTextBox, folderPath);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RenameButton_Click(object sender, System.EventArgs e)
        {
            string sourceExtension = (string)GetControlText(sourceExtensionTextBox);
            string targetExtension = (string)GetControlText(targetExtensionTextBox);
            // Both boxes must be non-empty. The test is an exact comparison, so text made only of
            // spaces passes.
            if (StringEquals(sourceExtension, "") || StringEquals(targetExtension, ""))
            {
                return;
            }

            RenameExtensions(new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox)));
        }

        /// <summary>
        /// Replaces the extension of each file in the tree whose extension matches the source text.
        /// Files in a folder are handled first, then each subfolder. A folder that does not exist
        /// ends that branch quietly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RenameExtensions(System.IO.DirectoryInfo folder)
        {
            if (!FileSystemExists(folder))
            {
                return;
            }

            // Both texts are read again and lower-cased. The match therefore ignores case, and the
            // new extension is always written in lower case.
            string sourceExtension = (string)ToLowerText(GetControlText(sourceExtensionTextBox));
            string targetExtension = (string)ToLowerText(GetControlText(targetExtensionTextBox));
            // GetFiles returns an array taken before any rename, so renamed files are not listed
            // again in this loop.
            System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFiles2(folder);
            for (int i = 0; i < files.Length; i++)
            {
                System.IO.FileInfo file = files[i];
                // FileInfo.Extension includes the leading dot, so the source text matches only
                // when it is typed with its dot, e.g. ".txt".
                if (!StringEquals(ToLowerText(GetExtension(file)), sourceExtension))
                {
                    continue;
                }

                // With a non-empty source text, a match means the full name has a dot, so the cut
                // lands at that dot. The target text is appended as typed. "a.TXT" with ".txt" and
                // ".csv" becomes "a.csv"; a target typed without a dot gives "acsv".
                string newPath = (string)RemoveFromIndex(GetFullName(file), LastIndexOfChar(GetFullName(file), '.'));
                newPath = (string)ConcatStrings(newPath, targetExtension);
                // FileInfo.MoveTo throws if a file with the new name already exists, and that
                // stops the whole walk.
                MoveFileTo(file, newPath);
            }

            System.IO.DirectoryInfo[] subFolders = (System.IO.DirectoryInfo[])GetDirectories2(folder);
            for (int i = 0; i < subFolders.Length; i++)
            {
                RenameExtensions(subFolders[i]);
            }
        }

        /// <summary>
        /// Deletes files matching two patterns anywhere under the chosen folder, then reorganizes
        /// the tree. Deleting first keeps those files out of the moves and renames OrganizeFolder
        /// does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CleanupButton_Click(object sender, System.EventArgs e)
        {
            System.IO.DirectoryInfo rootFolder = new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox));
            // AllDirectories lists the whole tree up front. File.Delete does not throw for a file
            // that is already gone.
            System.IO.FileInfo[] firstFiles = (System.IO.FileInfo[])GetFilesRecursive(rootFolder, GetResourceString(120240), System.IO.SearchOption.AllDirectories);
            for (int i = 0; i < firstFiles.Length; i++)
            {
                DeleteFile(GetFullName(firstFiles[i]));
            }

            System.IO.FileInfo[] secondFiles = (System.IO.FileInfo[])GetFilesRecursive(rootFolder, GetResourceString(120272), System.IO.SearchOption.AllDirectories);
            for (int i = 0; i < secondFiles.Length; i++)
            {
                DeleteFile(GetFullName(secondFiles[i]));
            }

            OrganizeFolder(rootFolder);
        }

        /// <summary>
        /// Restructures a tree bottom-up. Each subfolder's own contents are handled first. The
        /// subfolder is then emptied into its parent and removed, or has its files renamed and is
        /// moved under its cleaned name, or is only renamed when the regex changes its name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OrganizeFolder(System.IO.DirectoryInfo folder)
        {
            if (!FileSystemExists(folder))
            {
                return;
            }

            System.IO.DirectoryInfo[] subFolders = (System.IO.DirectoryInfo[])GetDirectories2(folder);
            for (int i = 0; i < subFolders.Length; i++)
            {
                System.IO.DirectoryInfo subFolder = subFolders[i];
                string subFolderPath = (string)GetFullName(subFolder);
                // The recursion runs before this subfolder is moved or renamed, while
                // subFolderPath still names its place on disk. Reversing the order would recurse
                // into a path that no longer exists.
                OrganizeFolder(new System.IO.DirectoryInfo(subFolderPath));
                // cleanName comes from the name in its original case, while the two prefix tests
                // below use the lower-cased name.
                string cleanName = (string)RegexReplace(GetName(subFolder), GetResourceString(120286), "");
                if (StartsWithText(ToLowerText(GetName(subFolder)), GetResourceString(120324)))
                {
                    System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFiles2(subFolder);
                    for (int j = 0; j < files.Length; j++)
                    {
                        System.IO.FileInfo file = files[j];
                        string extension = (string)GetExtension(file);
                        // When both suffix tests match, the second assignment wins.
                        if (EndsWithText(ToLowerText(GetName(file)), GetResourceString(120334)))
                        {
                            extension = (string)GetResourceString(120350);
                        }

                        if (EndsWithText(ToLowerText(GetName(file)), GetResourceString(120360)))
                        {
                            extension = (string)GetResourceString(120378);
                        }

                        // Every file in the folder gets the same base name: the folder name minus
                        // its first four characters. For a folder "abcdReport", a file with
                        // extension ".x" becomes "Report.x" in the parent. When that name is
                        // already taken in the parent, the file stays in the subfolder.
                        string newName = (string)ConcatStrings(SubstringFrom(GetName(subFolder), 4), extension);
                        string targetPath = (string)ConcatThree(GetFullName(folder), GetResourceString(6630), newName);
                        if (!FileExists(targetPath))
                        {
                            MoveFile(GetFullName(file), targetPath);
                        }
                    }

                    // Directory.Delete here is not recursive, so it throws while the folder still
                    // holds anything. The error is swallowed so the walk goes on with the next
                    // sibling.
                    try
                    {
                        DeleteDirectory(GetFullName(subFolder));
                    }
                    catch
                    {
                    }
                }
                else if (StartsWithText(ToLowerText(GetName(subFolder)), GetResourceString(120390)))
                {
                    System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFiles2(subFolder);
                    for (int j = 0; j < files.Length; j++)
                    {
                        System.IO.FileInfo file = files[j];
                        string fileName = (string)ToLowerText(GetName(file));
                        // Names are compared after lower-casing, so a match ignores the case of
                        // the file on disk.
                        if (StringEquals(fileName, GetResourceString(120360)))
                        {
                            // Nothing is inserted between the folder path and the resource text
                            // here, so each new name is appended straight onto the folder path.
                            MoveFile(GetFullName(file), ConcatStrings(GetFullName(subFolder), GetResourceString(120400)));
                        }
                        else if (StringEquals(fileName, GetResourceString(120418)))
                        {
                            MoveFile(GetFullName(file), ConcatStrings(GetFullName(subFolder), GetResourceString(120438)));
                        }
                        else if (StringEquals(fileName, GetResourceString(120460)))
                        {
                            MoveFile(GetFullName(file), ConcatStrings(GetFullName(subFolder), GetResourceString(115166)));
                        }
                        else if (StringEquals(fileName, GetResourceString(120484)))
                        {
                            MoveFile(GetFullName(file), ConcatStrings(GetFullName(subFolder), GetResourceString(120510)));
                        }
                        else if (StringEquals(fileName, GetResourceString(120528)))
                        {
                            MoveFile(GetFullName(file), ConcatStrings(GetFullName(subFolder), GetResourceString(120554)));
                        }
                        else if (EndsWithText(fileName, GetResourceString(120572)))
                        {
                            // Files ending with either suffix lose everything from their last '.'
                            // and stay in the same folder.
                            MoveFile(GetFullName(file), ConcatThree(GetFullName(subFolder), GetResourceString(6630), RemoveFromIndex(GetName(file), LastIndexOfChar(GetName(file), '.'))));
                        }
                        else if (EndsWithText(fileName, GetResourceString(120590)))
                        {
                            MoveFile(GetFullName(file), ConcatThree(GetFullName(subFolder), GetResourceString(6630), RemoveFromIndex(GetName(file), LastIndexOfChar(GetName(file), '.'))));
                        }
                    }

                    // The folder is moved under cleanName only after its files were renamed, so
                    // the paths used above were still valid when they were used.
                    MoveDirectory(GetFullName(subFolder), ConcatThree(GetFullName(folder), GetResourceString(6630), cleanName));
                }
                else if (StringNotEquals(cleanName, GetName(subFolder)))
                {
                    subFolderPath = (string)ConcatThree(GetFullName(folder), GetResourceString(6630), cleanName);
                    MoveDirectoryTo(subFolder, subFolderPath);
                }
            }
        }

        /// <summary>
        /// Walks a folder tree depth-first. Each main table file is read with its partner, both are
        /// written back in converted form, and the pair is merged into a file named from the main
        /// file's base path. A missing folder is skipped quietly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessTableFiles(System.IO.DirectoryInfo folder)
        {
            if (!FileSystemExists(folder))
            {
                return;
            }

            // GetFiles with a pattern lists this folder only; subfolders are reached by the
            // recursion at the end. A pattern whose extension is exactly three characters also
            // matches longer extensions that begin with those three.
            System.IO.FileInfo[] mainFiles = (System.IO.FileInfo[])GetFilesByPattern(folder, GetResourceString(120612));
            for (int i = 0; i < mainFiles.Length; i++)
            {
                System.IO.FileInfo file = mainFiles[i];
                string basePath = (string)RemoveFromIndex(GetFullName(file), LastIndexOfChar(GetFullName(file), '.'));
                // One file name, compared in lower case, is skipped in both loops even when it
                // matches the pattern.
                if (StringEquals(ToLowerText(GetName(file)), GetResourceString(120632)))
                {
                    continue;
                }

                // string.Replace swaps every occurrence in the full path, folder names included,
                // not just the file name. The partner is looked up at whatever path that produces.
                string pairedPath = (string)ReplaceText(GetFullName(file), GetResourceString(120648), GetResourceString(120660));
                if (!FileExists(pairedPath))
                {
                    continue;
                }

                bool readFlag = false;
                System.Data.DataTable mainTable = ((TableTextIO.TableTextConverter)tableFileIo).ParseTableText((string)GetFullName(file), ref readFlag);
                System.Data.DataTable pairedTable = ((TableTextIO.TableTextConverter)tableFileIo).ParseTableText(pairedPath, ref readFlag);
                // Both source files are rewritten from their tables before NormalizeNumbers runs.
                // The number clean-up therefore reaches only the merged output and never the
                // rewritten source files. Keep this order if the sources must keep their numbers
                // as read.
                WriteTextFile(tableFileIo, GetFullName(file), ConvertTable(tableFileIo, mainTable), null);
                WriteTextFile(tableFileIo, pairedPath, ConvertTable(tableFileIo, pairedTable), null);
                // Only the main table is normalized. The paired table goes into the merge with its
                // numbers unchanged.
                NormalizeNumbers(mainTable);
                if (MergeTables((string)ConcatStrings(basePath, GetResourceString(116670)), mainTable, pairedTable))
                {
                    // The counters are never reset in this method. They add up across every folder
                    // visited and across every run on this form.
                    processedCount++;
                }
                else
                {
                    failedCount++;
                }
            }

            System.IO.FileInfo[] otherFiles = (System.IO.FileInfo[])GetFilesByPattern(folder, GetResourceString(120674));
            for (int i = 0; i < otherFiles.Length; i++)
            {
                System.IO.FileInfo file = otherFiles[i];
                string basePath = (string)RemoveFromIndex(GetFullName(file), LastIndexOfChar(GetFullName(file), '.'));
                if (StringEquals(ToLowerText(GetName(file)), GetResourceString(120632)))
                {
                    continue;
                }

                string pairedPath = (string)ConcatStrings(basePath, GetResourceString(120378));
                if (!FileExists(pairedPath))
                {
                    // When no same-named partner exists, one fixed file in this folder is used
                    // instead. Several main files in a folder can then pair with that same file,
                    // and each of them rewrites it.
                    if (!FileExists(ConcatStrings(GetFullName(folder), GetResourceString(120686))))
                    {
                        continue;
                    }

                    // The folder path and the resource text are joined with nothing between them,
                    // so the resource text carries whatever separator the path needs.
                    pairedPath = (string)ConcatStrings(GetFullName(folder), GetResourceString(120686));
                }

                bool readFlag = false;
                System.Data.DataTable mainTable = ((TableTextIO.TableTextConverter)tableFileIo).ParseTableText((string)GetFullName(file), ref readFlag);
                System.Data.DataTable pairedTable = ((TableTextIO.TableTextConverter)tableFileIo).ParseTableText(pairedPath, ref readFlag);
                WriteTextFile(tableFileIo, GetFullName(file), ConvertTable(tableFileIo, mainTable), null);
                WriteTextFile(tableFileIo, pairedPath, ConvertTable(tableFileIo, pairedTable), null);
                NormalizeNumbers(mainTable);
                if (MergeTables((string)ConcatStrings(basePath, GetResourceString(116670)), mainTable, pairedTable))
                {
                    processedCount++;
                }
                else
                {
                    failedCount++;
                }
            }

            System.IO.DirectoryInfo[] subFolders = (System.IO.DirectoryInfo[])GetDirectories2(folder);
            for (int i = 0; i < subFolders.Length; i++)
            {
                ProcessTableFiles(subFolders[i]);
            }
        }

        /// <summary>
        /// Rewrites every cell that contains either of two marker texts as the string form of its
        /// float value. All rows and columns are visited, and other cells keep their text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NormalizeNumbers(System.Data.DataTable table)
        {
            int columnCount = GetCount(GetColumns(table));
            System.Collections.IEnumerator rows = (System.Collections.IEnumerator)GetEnumerator3(GetRows(table));
            try
            {
                while (MoveNext3(rows))
                {
                    System.Data.DataRow row = (System.Data.DataRow)GetCurrent(rows);
                    for (int i = 0; i < columnCount; i++)
                    {
                        string text = GetItemByIndex(row, i).ToString();
                        if (IndexOfText(text, GetResourceString(120922)) == -1 && IndexOfText(text, GetResourceString(120938)) == -1)
                        {
                            continue;
                        }

                        // The number is read in the current culture; text that is not a number is
                        // left as it is. The round-trip form keeps up to 17 significant digits, so
                        // "1.2345678" comes back as it is.
                        double number;
                        if (!double.TryParse(text, out number))
                        {
                            continue;
                        }
                        string value = number.ToString("R");
                        // When the printed value ends with the given text, everything from its
                        // last '.' is cut off.
                        if (EndsWithText(value, GetResourceString(120954)))
                        {
                            value = (string)RemoveFromIndex(value, LastIndexOfChar(value, '.'));
                        }

                        SetItemByIndex(row, i, value);
                    }
                }
            }
            finally
            {
                // This mirrors foreach: the enumerator is disposed only when it implements
                // IDisposable.
                System.IDisposable disposable = rows as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Moves the files of each leaf subfolder up into the chosen folder, then removes the leaf
        /// once it holds no files. Subfolders with subfolders of their own are left alone. So are
        /// subfolders starting with the prefix that OrganizeFolder's second branch tests.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FlattenButton_Click(object sender, System.EventArgs e)
        {
            System.IO.DirectoryInfo rootFolder = new System.IO.DirectoryInfo((string)GetControlText(folderPathTextBox));
            System.IO.DirectoryInfo[] subFolders = (System.IO.DirectoryInfo[])GetDirectories2(rootFolder);
            for (int i = 0; i < subFolders.Length; i++)
            {
                System.IO.DirectoryInfo subFolder = subFolders[i];
                if (((System.IO.DirectoryInfo[])GetDirectories2(subFolder)).Length > 0)
                {
                    continue;
                }

                if (StartsWithText(ToLowerText(GetName(subFolder)), GetResourceString(120390)))
                {
                    continue;
                }

                System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFiles2(subFolder);
                for (int j = 0; j < files.Length; j++)
                {
                    System.IO.FileInfo file = files[j];
                    // Files keep their names. File.Move throws if the chosen folder already holds
                    // a file of that name, and that ends the rest of the click.
                    MoveFile(GetFullName(file), ConcatThree(GetFullName(rootFolder), GetResourceString(6630), GetName(file)));
                }

                // The listing is taken again because the earlier array is a snapshot. The delete
                // below is not recursive, and it runs only on a folder with no files and, by the
                // check above, no subfolders.
                if (((System.IO.FileInfo[])GetFiles2(subFolder)).Length != 0)
                {
                    continue;
                }

                DeleteDirectory(GetFullName(subFolder));
            }
        }

        /// <summary>
        /// Throws InvalidCastException for an object that is not IDisposable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)control).Location = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            return TextResources.ResourceStrings.GetString(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)control).Size = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((System.Windows.Forms.Control)control).TabIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((System.Windows.Forms.ListControl)listControl).FormattingEnabled = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((System.Windows.Forms.ComboBox)comboBox).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object d)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object groupBox, bool value)
        {
            ((System.Windows.Forms.GroupBox)groupBox).TabStop = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)form).ClientSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeContainerLayout(object control, bool d)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool d)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformContainerLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFolderDescription(object dialog, object text)
        {
            ((System.Windows.Forms.FolderBrowserDialog)dialog).Description = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLastSelectedPath(object c)
        {
            return ((swtoolbar.Properties.Settings)c).KY_LastSelPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedPath(object dialog, object text)
        {
            ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFolderDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedPath(object dialog)
        {
            return ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLastSelectedPath(object c)
        {
            FlagServices.ApplicationHelper.KY_LastSelPath = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// == on strings compares ordinally and case-sensitively, and two nulls count as equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object d)
        {
            return (string)c == (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileSystemExists(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).Exists;
        }

        /// <summary>
        /// ToLower uses the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Returns a snapshot array. Files moved or renamed later do not change it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFiles2(object folder)
        {
            return ((System.IO.DirectoryInfo)folder).GetFiles();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExtension(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).Extension;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFullName(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).FullName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char d)
        {
            return ((string)text).LastIndexOf(d);
        }

        /// <summary>
        /// Keeps the characters before index d. A negative index, such as -1 from LastIndexOfChar,
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFromIndex(object text, int index)
        {
            return ((string)text).Remove(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveFileTo(object file, object path)
        {
            ((System.IO.FileInfo)file).MoveTo((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDirectories2(object folder)
        {
            return ((System.IO.DirectoryInfo)folder).GetDirectories();
        }

        /// <summary>
        /// With AllDirectories the whole tree below c is listed in one array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFilesRecursive(object folder, object pattern, System.IO.SearchOption e)
        {
            return ((System.IO.DirectoryInfo)folder).GetFiles((string)pattern, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetName(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RegexReplace(object c, object d, object e)
        {
            return System.Text.RegularExpressions.Regex.Replace((string)c, (string)d, (string)e);
        }

        /// <summary>
        /// StartsWith with a string argument compares using the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        /// <summary>
        /// EndsWith with a string argument compares using the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when d is greater than the string's length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int index)
        {
            return ((string)text).Substring(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        /// <summary>
        /// File.Move never overwrites; it throws IOException when the destination exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveFile(object c, object d)
        {
            System.IO.File.Move((string)c, (string)d);
        }

        /// <summary>
        /// Not recursive: throws IOException unless the folder is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteDirectory(object path)
        {
            System.IO.Directory.Delete((string)path);
        }

        /// <summary>
        /// Throws IOException when the destination already exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveDirectory(object c, object d)
        {
            System.IO.Directory.Move((string)c, (string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object c, object d)
        {
            return (string)c != (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveDirectoryTo(object folder, object path)
        {
            ((System.IO.DirectoryInfo)folder).MoveTo((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object c, object d, object e, object o)
        {
            return string.Concat((string)c, (string)d, (string)e, (string)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        /// <summary>
        /// Lists the given folder only, never its subfolders.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFilesByPattern(object folder, object pattern)
        {
            return ((System.IO.DirectoryInfo)folder).GetFiles((string)pattern);
        }

        /// <summary>
        /// Replaces every occurrence, case-sensitively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertTable(object converter, object table)
        {
            return ((TableTextIO.TableTextConverter)converter).BuildTableText((System.Data.DataTable)table);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool WriteTextFile(object c, object d, object e, object o)
        {
            return ((TableTextIO.TableTextConverter)c).WriteTxt((string)d, (string)e, (System.Text.Encoding)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ColumnExists(object columns, object name)
        {
            return ((System.Data.DataColumnCollection)columns).Contains((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveColumn(object columns, object name)
        {
            ((System.Data.DataColumnCollection)columns).Remove((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name)
        {
            return ((System.Data.DataColumnCollection)columns)[(string)name];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((System.Data.DataColumn)column).ColumnName = (string)name;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddColumn(object columns, object name, System.Type e)
        {
            return ((System.Data.DataColumnCollection)columns).Add((string)name, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumerator3(object c)
        {
            return ((System.Data.InternalDataCollectionBase)c).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object name)
        {
            return ((System.Data.DataRow)row)[(string)name];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, object name, object value)
        {
            ((System.Data.DataRow)row)[(string)name] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char d)
        {
            return ((string)text).IndexOf(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringRange(object text, int index, int e)
        {
            return ((string)text).Substring(index, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext3(object c)
        {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableName(object table, object name)
        {
            ((System.Data.DataTable)table).TableName = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTables(object dataSet)
        {
            return ((System.Data.DataSet)dataSet).Tables;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTable(object tables, object table)
        {
            ((System.Data.DataTableCollection)tables).Add((System.Data.DataTable)table);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MatchValues(object c, object d, bool e)
        {
            return TreeXmlExport.TreeExportHelper.SaveDataSet(c, d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object c)
        {
            return ((System.Data.InternalDataCollectionBase)c).Count;
        }

        /// <summary>
        /// A null cell comes back as DBNull.Value, not null, so ToString on it does not throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemByIndex(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }

        /// <summary>
        /// Parses with the current culture; throws FormatException on unreadable text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ToSingle(object text)
        {
            return System.Convert.ToSingle((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemByIndex(object row, int index, object value)
        {
            ((System.Data.DataRow)row)[index] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object c)
        {
            return string.Concat((string[])c);
        }




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeRead(object c)
        {
            return TreeXmlExport.TreeExportHelper.LoadDataSet(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableByName(object tables, object name)
        {
            return ((System.Data.DataTableCollection)tables)[(string)name];
        }
    }
}
