using System;
using System.IO;
using System.Windows.Forms;

namespace FileTools
{
    // The core methods that the wrappers of FileHelper forward to.
    internal partial class FileHelper
    {
        /// <summary>
        /// Creates a folder for path: state 1 creates its parent, 0 the path itself, a negative
        /// state returns false, and a state above 1 is replaced by ValidateEntry(path). True when
        /// the folder exists afterwards; failures are reported and give false.
        /// </summary>
        internal static bool CheckMinimumLength(object path, int state)
        {
            if (state > 1)
            {
                state = ParseEntryIndex(path);
            }
            if (state < 0)
            {
                return false;
            }
            try
            {
                if (state == 1)
                {
                    path = GetParentDirectory(path);
                }
                if (!DirectoryExists(path))
                {
                    CreateDirectory(path);
                }
                return true;
            }
            catch (Exception ex)
            {
                ReportError(GetExceptionMessage(ex));
                return false;
            }
        }

        /// <summary>
        /// Save dialog. For checkFileExists and checkPathExists, -1 keeps the dialog default, 1
        /// sets true, any other value false. An empty file name becomes the current time text.
        /// Returns the chosen path, or "" on cancel.
        /// </summary>
        internal static object ShowFileDialogCore(object title, object fileName, object extension, object filter, object initialDirectory, int checkFileExists, int checkPathExists)
        {
            if (IsEqualText(fileName, ""))
            {
                fileName = GetDefaultPath();
            }
            SaveFileDialog dialog = new SaveFileDialog();
            SetAddExtension(dialog, true);
            SetDialogTitle(dialog, title);
            SetFileName(dialog, fileName);
            if (checkFileExists >= 0)
            {
                SetCheckFileExists(dialog, checkFileExists == 1);
            }
            if (checkPathExists >= 0)
            {
                SetCheckPathExists(dialog, checkPathExists == 1);
            }
            if (GetLength(filter) > 0)
            {
                SetFilter(dialog, filter);
            }
            else if (GetLength(extension) > 0)
            {
                SetDefaultExtension(dialog, extension);
                string[] filterParts = new string[6];
                filterParts[0] = (string)extension;
                filterParts[1] = StringResources.StringTable.GetString(412928);
                filterParts[2] = (string)extension;
                filterParts[3] = StringResources.StringTable.GetString(412936);
                filterParts[4] = (string)extension;
                filterParts[5] = StringResources.StringTable.GetString(412946);
                SetFilter(dialog, ConcatArray(filterParts));
            }
            else
            {
                SetFilter(dialog, StringResources.StringTable.GetString(412990));
            }
            try
            {
                if (GetLength(initialDirectory) > 0)
                {
                    if (!DirectoryExists(initialDirectory))
                    {
                        CreateDirectory(initialDirectory);
                    }
                    SetInitialDirectory(dialog, initialDirectory);
                }
                else
                {
                    SetInitialDirectory(dialog, AppStorage.UserDataStore.EmptyValue);
                }
            }
            catch
            {
            }
            if (ShowDialog3(dialog) != DialogResult.OK)
            {
                return "";
            }
            try
            {
                AppStorage.UserDataStore.EmptyValue = (string)GetParentDirectory(GetFileName(dialog));
            }
            catch
            {
            }
            return GetFileName(dialog);
        }

        /// <summary>
        /// Folder dialog starting at selectedPath, or at the remembered folder when it is empty.
        /// Returns the chosen folder and remembers it, or "" on cancel.
        /// </summary>
        internal static object BrowseForFolder(object description, object selectedPath, bool showNewFolderButton)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (GetLength(selectedPath) > 0)
            {
                SetSelectedPath(dialog, selectedPath);
            }
            else
            {
                SetSelectedPath(dialog, AppStorage.UserDataStore.EmptyValue);
            }
            SetDescription(dialog, description);
            SetShowNewFolderButton(dialog, showNewFolderButton);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return "";
            }
            AppStorage.UserDataStore.EmptyValue = (string)GetSelectedPath(dialog);
            return GetSelectedPath(dialog);
        }

        /// <summary>
        /// Copies or moves source to target, creating the target folder. "" means success (also
        /// when both paths are the same, or when onlyNewer is set and the source is not newer);
        /// otherwise the error text. An existing target is replaced only when overwrite is set.
        /// </summary>
        internal static object TransferFile(object source, object target, bool move, bool overwrite, bool onlyNewer)
        {
            if (IsEqualText(ToLowerText(source), ToLowerText(target)))
            {
                return "";
            }
            if (onlyNewer && ComparePaths(source, target) != 1)
            {
                return "";
            }
            try
            {
                if (FileExists(target) && overwrite)
                {
                    GetFileLines(target, false);
                }
                object folder = GetParentDirectory(target);
                if (!DirectoryExists(folder))
                {
                    CreateDirectory(folder);
                }
                if (move)
                {
                    MoveFile(source, target);
                }
                else
                {
                    CopyFile(source, target, overwrite);
                }
            }
            catch (Exception ex)
            {
                return GetExceptionMessage(ex);
            }
            return "";
        }

        /// <summary>
        /// Deletes the file. "" when it is gone (or was never there), otherwise the error text.
        /// </summary>
        internal static object LoadFileLines(object path, bool quiet)
        {
            if (!FileExists(path))
            {
                return "";
            }
            try
            {
                DeleteFile(path);
                return "";
            }
            catch (Exception ex)
            {
                return GetExceptionMessage(ex);
            }
        }
    }
}
