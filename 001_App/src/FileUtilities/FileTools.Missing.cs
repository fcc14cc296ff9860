using System;
using System.Windows.Forms;

namespace FileUtilities
{
    // The core methods that the wrappers of FileTools forward to.
    partial class FileTools
    {
        /// <summary>
        /// Creates a folder for path: state 1 creates its parent, 0 the path itself, a negative
        /// state returns false, and a state above 1 is replaced by GetSharePathState(path). True
        /// when the folder exists afterwards; failures are logged and give false.
        /// </summary>
        internal static bool CreateFolderLevel(object path, int state)
        {
            if (state > 1)
            {
                state = GetSharePathStateCode(path);
            }
            if (state < 0)
            {
                return false;
            }
            try
            {
                if (state == 1)
                {
                    path = GetDirectoryName(path);
                }
                if (!DirectoryExists(path))
                {
                    CreateDirectory(path);
                }
                return true;
            }
            catch (Exception ex)
            {
                ForwardToLogger(GetExceptionMessage(ex));
                return false;
            }
        }

        /// <summary>
        /// Save dialog. For checkFileExists and checkPathExists, -1 keeps the dialog default, 1
        /// sets true, any other value false. An empty file name becomes the current time text.
        /// Returns the chosen path, or "" on cancel.
        /// </summary>
        internal static object ShowSaveFileDialog(object title, object fileName, object extension, object filter, object initialDirectory, int checkFileExists, int checkPathExists)
        {
            if (AreEqualStrings(fileName, ""))
            {
                fileName = GetStoredValue();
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
                string[] parts = new string[6];
                parts[0] = (string)extension;
                parts[1] = (string)LookupString(465354);
                parts[2] = (string)extension;
                parts[3] = (string)LookupString(465362);
                parts[4] = (string)extension;
                parts[5] = (string)LookupString(469500);
                SetFilter(dialog, ConcatStringArray(parts));
            }
            else
            {
                SetFilter(dialog, LookupString(465372));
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
                    SetInitialDirectory(dialog, GetLastSelectedPath());
                }
            }
            catch
            {
            }
            if (ShowDialog5(dialog) != DialogResult.OK)
            {
                return "";
            }
            try
            {
                SetLastSelectedPath(GetDirectoryName(GetFileName(dialog)));
            }
            catch
            {
            }
            return GetFileName(dialog);
        }

        /// <summary>
        /// Folder dialog starting at startPath, or at the last selected path when it is empty.
        /// Returns the chosen folder and stores it, or "" on cancel.
        /// </summary>
        internal static object PickFolder(object description, object startPath, bool showNewFolderButton)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (GetLength(startPath) > 0)
            {
                SetSelectedPath(dialog, startPath);
            }
            else
            {
                SetSelectedPath(dialog, GetLastSelectedPath());
            }
            SetDescription(dialog, description);
            SetShowNewFolderButton(dialog, showNewFolderButton);
            if (ShowDialog5(dialog) != DialogResult.OK)
            {
                return "";
            }
            SetLastSelectedPath(GetSelectedPath(dialog));
            return GetSelectedPath(dialog);
        }

        /// <summary>
        /// Copies or moves path to target, creating the target folder. "" means success (also
        /// when both are the same path); otherwise the error text. An existing target is replaced
        /// only when overwrite is set.
        /// </summary>
        internal static object CopyOrMoveFile(object path, object target, bool move, bool overwrite)
        {
            if (AreEqualStrings(ToLowerText(path), ToLowerText(target)))
            {
                return "";
            }
            try
            {
                if (FileExists(target) && overwrite)
                {
                    OpenWithFlag(target, false);
                }
                object folder = GetDirectoryName(target);
                if (!DirectoryExists(folder))
                {
                    CreateDirectory(folder);
                }
                if (move)
                {
                    MoveFile(path, target);
                }
                else
                {
                    CopyFile(path, target, overwrite);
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
        internal static object DeleteFileWithMessage(object path, bool quiet)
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
