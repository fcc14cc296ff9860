/*
 * Runs batch operations on the folder tree named in the path box: renaming file extensions,
 * deleting files and regrouping folders, moving files up out of leaf folders, merging pairs of
 * table files into one data-set file, converting or checking text files, and flagging rows in
 * stored data sets. Each button handler reads txtPath when clicked, so the path can be typed or
 * chosen with the folder dialog. Search patterns, folder prefixes, column names and message texts
 * all come from the string table through GetResourceString. The merge handler shares
 * convertedCount, failedCount and the single TableFileReader with its helpers; the other handlers
 * keep their counters local.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataFiles;
using DrawingTables;
using Localization;
using TableFiles;
using TextConversion;

namespace FolderSorter
{
    internal partial class FolderSorterForm : Form
    {
        #region Class Members
        /// <summary>
        /// Merge counters, reset by btnMergeTables_Click before the recursive walk, raised by
        /// MergeTablePair once per pair and shown in the closing message.
        /// </summary>
        private int convertedCount;
        private int failedCount;
        /// <summary>
        /// One reader, created in the constructor and reused by the merge and both convert handlers
        /// to read and write table and text files.
        /// </summary>
        private TableFileReader tableReader;
        #endregion

        #region Constructor
        /// <summary>
        /// p is only shown in the path box and is not checked here. Later, the recursive helpers
        /// return early on a missing folder, while handlers that call GetFiles directly raise
        /// DirectoryNotFoundException.
        /// </summary>
        internal FolderSorterForm(string p)
        {
            tableReader = new TableFileReader();
            // Control names and texts come from
            // GetResourceString, which is static, so the string table lookup is usable here.
            InitializeComponent();  // ALWAYS LOAD DESIGNER FILE AT 1ST !!

            // Must follow InitializeComponent, because txtPath is created there and is null before
            // it.
            txtPath.Text = p;
        }

        /// <summary>
        /// Lets the user pick the working folder, starting at the last saved folder when that
        /// folder still exists.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "KY_Setting";

            // Any exception while reading the saved path is swallowed, so the dialog still opens
            // at its default folder.
            try
            {
                string lastPath = global::swtoolbar.Properties.Settings.Default.KY_LastSelPath;
                if (Directory.Exists(lastPath))
                {
                    dialog.SelectedPath = lastPath;
                }
            }
            catch
            {
            }

            // On cancel both the path box and the saved setting are left unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = dialog.SelectedPath;
                // The chosen folder is written to the user settings, while the start
                // folder above is read from the swtoolbar Settings.Default object.
                Factories.SettingsStore2.KY_LastSelPath = dialog.SelectedPath;
            }
        }

        #endregion

        #region Rename Extensions

        /// <summary>
        /// Nothing happens unless both combo boxes hold text. The texts are compared with
        /// FileInfo.Extension, which includes the leading dot, so an entry without a dot matches no
        /// file.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            string fromExtension = cbFrom.Text;
            string toExtension = cbTo.Text;

            if (fromExtension == "")
                return;
            if (toExtension == "")
                return;

            RenameExtensions(new DirectoryInfo(txtPath.Text));
        }

        /// <summary>
        /// Renames the files of this folder first and then recurses into each subfolder. The combo
        /// texts are read again at every level.
        /// </summary>
        private void RenameExtensions(DirectoryInfo directory)
        {
            if (!directory.Exists)
                return;

            string fromExtension = cbFrom.Text.ToLower();
            string toExtension = cbTo.Text.ToLower();

            foreach (FileInfo file in directory.GetFiles())
            {
                // Case-insensitive match, and the new extension is lower-cased too: with ".txt" to
                // ".csv", "a.TXT" becomes "a.csv".
                if (file.Extension.ToLower() == fromExtension)
                {
                    // Cutting at the last dot changes only the final extension: "a.b.txt" becomes
                    // "a.b" plus the new extension. If the target name already exists, MoveTo
                    // throws and the walk stops; renames already made stay.
                    string newPath = file.FullName.Remove(file.FullName.LastIndexOf('.'));
                    newPath = newPath + toExtension;
                    file.MoveTo(newPath);
                }
            }

            // The file array was fetched before any rename, so renamed files are not visited again
            // in this folder.
            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                RenameExtensions(subDirectory);
            }
        }

        #endregion

        #region Sort Folders

        /// <summary>
        /// Deletes every file in the whole tree that matches either of two patterns, then regroups
        /// the folders. Deleting first keeps those files out of the moves and renames done by
        /// SortFolders.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            DirectoryInfo directory = new DirectoryInfo(txtPath.Text);

            // GetFiles returns the full array before the loop starts, so deleting entries while
            // iterating does not change the list being walked.
            foreach (FileInfo file in directory.GetFiles(GetResourceString(63908), SearchOption.AllDirectories))
            {
                File.Delete(file.FullName);
            }

            foreach (FileInfo file in directory.GetFiles(GetResourceString(63940), SearchOption.AllDirectories))
            {
                File.Delete(file.FullName);
            }

            SortFolders(directory);
        }

        /// <summary>
        /// Works bottom-up: each subfolder is sorted before its own name is checked, so nested
        /// folders are reshaped first. A folder with the first prefix is emptied into its parent
        /// and removed. A folder with the second prefix gets its known files renamed and is then
        /// moved under its cleaned name. Any other folder is renamed only when cleaning changes its
        /// name.
        /// </summary>
        private void SortFolders(DirectoryInfo directory)
        {
            if (!directory.Exists)
                return;

            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                string subPath = subDirectory.FullName;
                SortFolders(new DirectoryInfo(subPath));

                // Folder name with every match of the pattern removed; the second and third
                // branches use it as the new name.
                string cleanName = Regex.Replace(subDirectory.Name, GetResourceString(63954), "");

                // Prefix checks are case-insensitive because the name is lower-cased first.
                if (subDirectory.Name.ToLower().StartsWith(GetResourceString(63992)))
                {
                    // Move the files up into the parent folder and drop the emptied folder
                    foreach (FileInfo file in subDirectory.GetFiles())
                    {
                        string extension = file.Extension;
                        // Files whose names end with either of two suffixes get a replacement
                        // extension in place of their FileInfo.Extension; when both match, the
                        // second check wins.
                        if (file.Name.ToLower().EndsWith(GetResourceString(64002)))
                            extension = GetResourceString(64018);
                        if (file.Name.ToLower().EndsWith(GetResourceString(64028)))
                            extension = GetResourceString(64046);

                        // Drops the first four characters of the folder name. A matching folder
                        // name shorter than four characters throws ArgumentOutOfRangeException.
                        // Several files with the same extension map to the same target name; a
                        // file whose target name is already taken stays in the folder.
                        string newName = subDirectory.Name.Substring(4) + extension;
                        if (!File.Exists(directory.FullName + GetResourceString(2422) + newName))
                            File.Move(file.FullName, directory.FullName + GetResourceString(2422) + newName);
                    }

                    // Non-recursive delete, so it fails while files or subfolders remain (for
                    // example a file left behind by a name clash). The exception is swallowed and
                    // the folder stays.
                    try
                    {
                        Directory.Delete(subDirectory.FullName);
                    }
                    catch
                    {
                    }
                }
                else if (subDirectory.Name.ToLower().StartsWith(GetResourceString(64058)))
                {
                    // Files with one of five exact lower-cased names get fixed new names inside
                    // the same folder, and files ending in either of two suffixes lose their last
                    // extension; other files are left alone. These moves must come before the
                    // folder move below, because subDirectory.FullName still points at the old
                    // location.
                    foreach (FileInfo file in subDirectory.GetFiles())
                    {
                        string fileName = file.Name.ToLower();

                        if (fileName == GetResourceString(64028))
                            File.Move(file.FullName, subDirectory.FullName + GetResourceString(64068));
                        else if (fileName == GetResourceString(64086))
                            File.Move(file.FullName, subDirectory.FullName + GetResourceString(64106));
                        else if (fileName == GetResourceString(64128))
                            File.Move(file.FullName, subDirectory.FullName + GetResourceString(64152));
                        else if (fileName == GetResourceString(64178))
                            File.Move(file.FullName, subDirectory.FullName + GetResourceString(64204));
                        else if (fileName == GetResourceString(64222))
                            File.Move(file.FullName, subDirectory.FullName + GetResourceString(64248));
                        else if (fileName.EndsWith(GetResourceString(64266)))
                            File.Move(file.FullName, subDirectory.FullName + GetResourceString(2422) + file.Name.Remove(file.Name.LastIndexOf('.')));
                        else if (fileName.EndsWith(GetResourceString(64284)))
                            File.Move(file.FullName, subDirectory.FullName + GetResourceString(2422) + file.Name.Remove(file.Name.LastIndexOf('.')));
                    }

                    // Moves the whole folder into the parent under its cleaned name;
                    // Directory.Move throws if a folder with that name already exists there.
                    Directory.Move(subDirectory.FullName, directory.FullName + GetResourceString(2422) + cleanName);
                }
                else if (cleanName != subDirectory.Name)
                {
                    subPath = directory.FullName + GetResourceString(2422) + cleanName;
                    subDirectory.MoveTo(subPath);
                }
            }
        }

        #endregion

        #region Merge Tables

        /// <summary>
        /// Counters are reset so the message reports only this run.
        /// </summary>
        private void btnMergeTables_Click(object sender, EventArgs e)
        {
            convertedCount = 0;
            failedCount = 0;

            MergeTablesInFolder(new DirectoryInfo(txtPath.Text));

            MessageBox.Show(GetResourceString(64306) + convertedCount.ToString() + GetResourceString(64318) + failedCount.ToString());
        }

        /// <summary>
        /// Makes two passes over each folder, then recurses into its subfolders. The first pass
        /// pairs each file of one pattern with the file whose path has one text replaced by
        /// another. The second pass pairs each file of a second pattern with the file of the same
        /// base name and a fixed extension. If that file is missing, it falls back to one shared
        /// file in the folder, or skips the file when that is missing too. A file with one excluded
        /// name is skipped in both passes.
        /// </summary>
        private void MergeTablesInFolder(DirectoryInfo directory)
        {
            if (!directory.Exists)
                return;

            foreach (FileInfo file in directory.GetFiles(GetResourceString(64332)))
            {
                // Path without its last extension; the merged output is written to this base plus
                // the output extension.
                string basePath = file.FullName.Remove(file.FullName.LastIndexOf('.'));
                if (file.Name.ToLower() == GetResourceString(64352))
                    continue;

                // Replace acts on the full path, so the text also changes in folder names if it
                // appears there. The pair is merged only when that path exists.
                string partnerPath = file.FullName.Replace(GetResourceString(64368), GetResourceString(64380));
                if (File.Exists(partnerPath))
                {
                    MergeTablePair(file.FullName, partnerPath, basePath);
                }
            }

            foreach (FileInfo file in directory.GetFiles(GetResourceString(64394)))
            {
                string basePath = file.FullName.Remove(file.FullName.LastIndexOf('.'));
                if (file.Name.ToLower() == GetResourceString(64352))
                    continue;

                string partnerPath = basePath + GetResourceString(64046);
                if (!File.Exists(partnerPath))
                {
                    if (!File.Exists(directory.FullName + GetResourceString(64406)))
                        continue;

                    // One common file in the folder then serves as partner for every file that
                    // lacks its own.
                    partnerPath = directory.FullName + GetResourceString(64406);
                }

                MergeTablePair(file.FullName, partnerPath, basePath);
            }

            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                MergeTablesInFolder(subDirectory);
            }
        }

        /// <summary>
        /// Reads both tables and writes each back to its own file in the reader's text form. It
        /// then converts numbers in the first table and merges. Because the rewrite comes before
        /// FormatNumbers, the source files get the reader's layout but not the number changes.
        /// </summary>
        private void MergeTablePair(string filePath, string partnerPath, string basePath)
        {
            bool loaded = false;
            DataTable table = tableReader.ReadTable(filePath, ref loaded);
            DataTable partnerTable = tableReader.ReadTable(partnerPath, ref loaded);

            tableReader.WriteTableToFile(filePath, (string)tableReader.GetTableText(table), null);
            tableReader.WriteTableToFile(partnerPath, (string)tableReader.GetTableText(partnerTable), null);

            // Changes the table in place, so MergeTables sees the converted text.
            FormatNumbers(table);

            if (MergeTables(basePath + GetResourceString(24740), table, partnerTable))
                convertedCount++;
            else
                failedCount++;
        }

        /// <summary>
        /// Drops and renames columns of both tables so the partner table has a fixed source column
        /// and a fixed column-name column, plus a marker column. It then treats each partner row as
        /// describing one column of the main table and renames that column. Finally it writes both
        /// tables, under fixed names, into one data-set file. The row loop reads the two fixed
        /// partner columns, so the partner file must hold them or the columns they are renamed
        /// from.
        /// </summary>
        private bool MergeTables(string outputPath, DataTable table, DataTable partnerTable)
        {
            if (table.Columns.Contains(GetResourceString(13086)))
                table.Columns.Remove(GetResourceString(13086));
            if (table.Columns.Contains(GetResourceString(64426)))
                table.Columns[GetResourceString(64426)].ColumnName = GetResourceString(59500);
            if (table.Columns.Contains(GetResourceString(64436)))
                table.Columns.Remove(GetResourceString(64436));

            if (partnerTable.Columns.Contains(GetResourceString(10888)))
                partnerTable.Columns.Remove(GetResourceString(10888));
            if (partnerTable.Columns.Contains(GetResourceString(64446)))
                partnerTable.Columns.Remove(GetResourceString(64446));
            if (partnerTable.Columns.Contains(GetResourceString(64460)))
                partnerTable.Columns.Remove(GetResourceString(64460));
            if (partnerTable.Columns.Contains(GetResourceString(10922)))
                partnerTable.Columns.Remove(GetResourceString(10922));
            if (partnerTable.Columns.Contains(GetResourceString(64474)))
                partnerTable.Columns.Remove(GetResourceString(64474));
            if (partnerTable.Columns.Contains(GetResourceString(64490)))
                partnerTable.Columns[GetResourceString(64490)].ColumnName = GetResourceString(15280);
            if (partnerTable.Columns.Contains(GetResourceString(64508)))
                partnerTable.Columns[GetResourceString(64508)].ColumnName = GetResourceString(15290);
            if (partnerTable.Columns.Contains(GetResourceString(10754)))
                partnerTable.Columns[GetResourceString(10754)].ColumnName = GetResourceString(64526);
            if (partnerTable.Columns.Contains(GetResourceString(10786)))
                partnerTable.Columns[GetResourceString(10786)].ColumnName = GetResourceString(64534);
            if (partnerTable.Columns.Contains(GetResourceString(10822)))
                partnerTable.Columns[GetResourceString(10822)].ColumnName = GetResourceString(64542);
            if (partnerTable.Columns.Contains(GetResourceString(10854)))
                partnerTable.Columns[GetResourceString(10854)].ColumnName = GetResourceString(64552);
            if (!partnerTable.Columns.Contains(GetResourceString(64562)))
                partnerTable.Columns.Add(GetResourceString(64562), typeof(string));

            // If the named column is missing from the main table, its lower- or upper-case form is
            // tried and written back into the row; with neither present, the row is skipped.
            foreach (DataRow row in partnerTable.Rows)
            {
                string source = row[GetResourceString(15280)].ToString();
                string columnName = row[GetResourceString(15290)].ToString();

                if (!table.Columns.Contains(columnName))
                {
                    if (table.Columns.Contains(columnName.ToLower()))
                        row[GetResourceString(15290)] = columnName.ToLower();
                    else if (table.Columns.Contains(columnName.ToUpper()))
                        row[GetResourceString(15290)] = columnName.ToUpper();
                    else
                        continue;
                }

                // Names of two characters or fewer are kept as they are.
                if (columnName.Length <= 2)
                    continue;

                string newName = columnName;
                // Two source prefixes produce a new name. The first uses the display-name lookup
                // behind a fixed text. The second keeps the text after the first '@': for
                // "x@Width" that is "Width". With no '@', IndexOf gives -1, so Substring(0) keeps
                // the whole source.
                if (source.StartsWith(GetResourceString(64574)))
                {
                    newName = GetResourceString(61430) + (string)CurveFileHelper.ResolveDisplayName(source);
                }
                else if (source.StartsWith(GetResourceString(64584)))
                {
                    newName = source.Substring(source.IndexOf('@') + 1);
                    // Replace removes every occurrence of the marker, not just the trailing one.
                    if (newName.EndsWith(GetResourceString(64594)))
                        newName = newName.Replace(GetResourceString(64594), "");
                }

                // Only shows a message naming the output file; processing of the row goes on.
                if (columnName.IndexOf(GetResourceString(64604)) != -1)
                    MessageBox.Show(GetResourceString(64622) + outputPath);

                // Names containing this marker are handled here and skip the numbering below. The
                // row is flagged, the marker is removed from the name in the row and in the table,
                // and the companion column (the old name plus a suffix) is renamed to the new name
                // plus another suffix. That companion column must exist in the table.
                if (columnName.IndexOf(GetResourceString(64640)) != -1)
                {
                    row[GetResourceString(64562)] = GetResourceString(1104);
                    newName = columnName.Replace(GetResourceString(64640), "");
                    row[GetResourceString(15290)] = newName;
                    table.Columns[columnName].ColumnName = newName;
                    table.Columns[columnName + GetResourceString(64648)].ColumnName = newName + GetResourceString(13258);
                    continue;
                }

                // Only names derived from the source are numbered. Each try replaces the last
                // character of the current name with the try number: if "Width" is taken, it tries
                // "Widt1", then "Widt2", and so on, up to 49 tries.
                if (newName != columnName)
                {
                    // Number the name until it no longer clashes with an existing column
                    for (int suffix = 1; suffix < 50; suffix++)
                    {
                        if (!table.Columns.Contains(newName)
                            && !table.Columns.Contains(newName.ToLower())
                            && !table.Columns.Contains(newName.ToUpper()))
                            break;

                        newName = newName.Substring(0, newName.Length - 1) + suffix.ToString();
                    }
                }

                // The table column and the row are updated together, so the row keeps naming the
                // column as it is now called.
                if (newName != columnName)
                {
                    table.Columns[columnName].ColumnName = newName;
                    row[GetResourceString(15290)] = newName;
                }
            }

            // Any earlier output is replaced, not appended to.
            if (File.Exists(outputPath))
                File.Delete(outputPath);

            // Fixed table names; btnMarkRows_Click later finds the partner table by the same name.
            table.TableName = GetResourceString(11874);
            partnerTable.TableName = GetResourceString(44154);

            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            dataSet.Tables.Add(partnerTable);
            DataSetFile.ExportRows(outputPath, dataSet, false);

            return true;
        }

        private void FormatNumbers(DataTable table)
        {
            // Only values containing one of the two markers are converted. They are read in the
            // current culture; text that is not a number is left as it is.
            int columnCount = table.Columns.Count;

            foreach (DataRow row in table.Rows)
            {
                // The column count is read once before the loop, and every cell is visited by
                // index. A DBNull cell gives an empty string, which holds no marker and is
                // skipped.
                for (int i = 0; i < columnCount; i++)
                {
                    string value = row[i].ToString();
                    if (value.IndexOf(GetResourceString(64660)) != -1 || value.IndexOf(GetResourceString(64676)) != -1)
                    {
                        double number;
                        if (!double.TryParse(value, out number))
                            continue;
                        // The round-trip form keeps up to 17 significant digits, so "12.3456789"
                        // is written back as it is. A trailing marker after the dot is stripped.
                        string text = number.ToString("R");
                        if (text.EndsWith(GetResourceString(64692)))
                            text = text.Remove(text.LastIndexOf('.'));
                        row[i] = text;
                    }
                }
            }
        }

        #endregion

        #region Flatten Folders

        /// <summary>
        /// Works on one level only. Each direct subfolder that has no subfolders and lacks the
        /// second sort prefix has its files moved into the root. File.Move throws if a file of the
        /// same name is already in the root, which ends the loop; moves already made stay.
        /// </summary>
        private void btnFlatten_Click(object sender, EventArgs e)
        {
            DirectoryInfo root = new DirectoryInfo(txtPath.Text);

            foreach (DirectoryInfo subDirectory in root.GetDirectories())
            {
                if (subDirectory.GetDirectories().Length > 0)
                    continue;
                if (subDirectory.Name.ToLower().StartsWith(GetResourceString(64058)))
                    continue;

                foreach (FileInfo file in subDirectory.GetFiles())
                {
                    File.Move(file.FullName, root.FullName + GetResourceString(2422) + file.Name);
                }

                // Files are listed again to confirm the folder is empty before the non-recursive
                // delete.
                if (subDirectory.GetFiles().Length == 0)
                    Directory.Delete(subDirectory.FullName);
            }
        }

        #endregion

        #region Batch Convert

        /// <summary>
        /// For each matching file in the tree, reads the text as UTF-8, passes it through
        /// CombineText and writes the result beside it with a new extension, replacing any earlier
        /// copy. The message joins five parts: two counts with fixed texts around them.
        /// </summary>
        private void btnConvertFiles_Click(object sender, EventArgs e)
        {
            TableFileReader helper = tableReader;
            int convertedFiles = 0;
            int failedFiles = 0;
            DirectoryInfo directory = new DirectoryInfo(txtPath.Text);

            // The file list is taken before any output is written, so files created in this run
            // are not processed by it.
            foreach (FileInfo file in directory.GetFiles(GetResourceString(24726), SearchOption.AllDirectories))
            {
                string targetPath = file.FullName.Remove(file.FullName.LastIndexOf('.')) + GetResourceString(44162);
                if (File.Exists(targetPath))
                    File.Delete(targetPath);

                string content = (string)helper.ReadText(file.FullName, Encoding.UTF8);
                string converted = (string)FileConverter.CombineText(content, "");
                helper.WriteText(targetPath, converted);
                convertedFiles++;
            }

            string[] message = new string[5];
            message[0] = GetResourceString(42678);
            message[1] = convertedFiles.ToString();
            message[2] = GetResourceString(64700);
            message[3] = failedFiles.ToString();
            message[4] = GetResourceString(2784);
            MessageBox.Show(string.Concat(message));
        }

        /// <summary>
        /// Same flow as btnConvertFiles_Click with another pattern and FormatText. Output uses the
        /// extension the merge writes, so it overwrites a merge result with the same base name.
        /// </summary>
        private void btnConvertFormat_Click(object sender, EventArgs e)
        {
            TableFileReader helper = tableReader;
            int convertedFiles = 0;
            int failedFiles = 0;
            DirectoryInfo directory = new DirectoryInfo(txtPath.Text);

            foreach (FileInfo file in directory.GetFiles(GetResourceString(64714), SearchOption.AllDirectories))
            {
                string targetPath = file.FullName.Remove(file.FullName.LastIndexOf('.')) + GetResourceString(24740);
                if (File.Exists(targetPath))
                    File.Delete(targetPath);

                string content = (string)helper.ReadText(file.FullName, Encoding.UTF8);
                string converted = (string)FileConverter.FormatText(content, "");
                helper.WriteText(targetPath, converted);
                convertedFiles++;
            }

            string[] message = new string[5];
            message[0] = GetResourceString(42678);
            message[1] = convertedFiles.ToString();
            message[2] = GetResourceString(64700);
            message[3] = failedFiles.ToString();
            message[4] = GetResourceString(2784);
            MessageBox.Show(string.Concat(message));
        }

        #endregion

        #region Batch Check

        /// <summary>
        /// Picks files by extension from the whole tree. Two extensions are always taken; a third
        /// only when no file with the same base name and the first extension exists, so such a pair
        /// is checked once. Each picked file is passed as both input and output path. A result
        /// equal to a fixed string counts as a match, anything else as other.
        /// </summary>
        private void btnCheckByType_Click(object sender, EventArgs e)
        {
            int matchCount = 0;
            int otherCount = 0;
            DirectoryInfo directory = new DirectoryInfo(txtPath.Text);

            foreach (FileInfo file in directory.GetFiles(GetResourceString(17400), SearchOption.AllDirectories))
            {
                string extension = file.Extension.ToLower();
                bool check = false;

                if (extension == GetResourceString(15318))
                {
                    check = true;
                }
                else if (extension == GetResourceString(2920))
                {
                    check = true;
                }
                else if (extension == GetResourceString(2938))
                {
                    // Checks for the sibling file with the same base name and the first extension.
                    if (!File.Exists(file.FullName.Remove(file.FullName.LastIndexOf('.')) + GetResourceString(15318)))
                        check = true;
                }

                if (!check)
                    continue;

                string result = (string)FileConverter.ReplaceSpecialText(file.FullName, file.FullName, "");
                if (result == GetResourceString(24490))
                    matchCount++;
                else
                    otherCount++;
            }

            string[] message = new string[5];
            message[0] = GetResourceString(42678);
            message[1] = matchCount.ToString();
            message[2] = GetResourceString(64700);
            message[3] = otherCount.ToString();
            message[4] = GetResourceString(2784);
            MessageBox.Show(string.Concat(message));
        }

        /// <summary>
        /// Same counting as btnCheckByType_Click, but every file matching the pattern is checked,
        /// using ReplaceInText.
        /// </summary>
        private void btnCheckFiles_Click(object sender, EventArgs e)
        {
            int matchCount = 0;
            int otherCount = 0;
            DirectoryInfo directory = new DirectoryInfo(txtPath.Text);

            foreach (FileInfo file in directory.GetFiles(GetResourceString(64728), SearchOption.AllDirectories))
            {
                string result = (string)FileConverter.ReplaceInText(file.FullName, file.FullName, "");
                if (result == GetResourceString(24490))
                    matchCount++;
                else
                    otherCount++;
            }

            string[] message = new string[5];
            message[0] = GetResourceString(42678);
            message[1] = matchCount.ToString();
            message[2] = GetResourceString(64700);
            message[3] = otherCount.ToString();
            message[4] = GetResourceString(2784);
            MessageBox.Show(string.Concat(message));
        }

        /// <summary>
        /// Loads each matching data-set file and finds the table named like the merge's partner
        /// table. It adds the marker column if needed and flags rows whose source text holds '@'
        /// and does not start with an excluded prefix. The file is exported back and counted even
        /// when that table is missing.
        /// </summary>
        private void btnMarkRows_Click(object sender, EventArgs e)
        {
            int processedFiles = 0;
            int failedFiles = 0;
            DirectoryInfo directory = new DirectoryInfo(txtPath.Text);

            foreach (FileInfo file in directory.GetFiles(GetResourceString(24726), SearchOption.AllDirectories))
            {
                DataSet dataSet = (DataSet)DataSetFile.LoadDataSet(file.FullName);
                DataTable table = dataSet.Tables[GetResourceString(44154)];

                if (table != null)
                {
                    if (!table.Columns.Contains(GetResourceString(64562)))
                        table.Columns.Add(GetResourceString(64562), typeof(string));

                    foreach (DataRow row in table.Rows)
                    {
                        // The table must hold this column, since the row indexer is used without a
                        // Contains check.
                        string source = row[GetResourceString(64748)].ToString();
                        if (source.StartsWith(GetResourceString(56102)))
                            continue;
                        if (source.IndexOf('@') == -1)
                            continue;

                        row[GetResourceString(64562)] = GetResourceString(1104);
                    }
                }

                DataSetFile.ExportRows(file.FullName, dataSet, false);
                processedFiles++;
            }

            string[] message = new string[5];
            message[0] = GetResourceString(42678);
            message[1] = processedFiles.ToString();
            message[2] = GetResourceString(64700);
            message[3] = failedFiles.ToString();
            message[4] = GetResourceString(2784);
            MessageBox.Show(string.Concat(message));
        }

        #endregion

        #region Setup Functions

        /// <summary>
        /// Single lookup used by both the designer code and the handlers; ids are passed through
        /// unchanged.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return Localization.StringTable.GetString(id);
        }

        #endregion
    }
}
