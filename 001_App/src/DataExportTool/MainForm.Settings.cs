/*
 * Loads, keeps and saves the export form's settings, and provides the path and file helpers its
 * rows use. The constructor builds the components and then runs LoadSettings. LoadSettings
 * prepares cell styles and column references, restores up to seven control values from a settings
 * file split on '∴', and restricts some controls when CheckReady fails. SaveSettingsOnClose writes
 * those seven values back in the same order. The working folder comes from a browse dialog or from
 * the active SolidWorks assembly, and both routes finish by calling ImportRows.
 */
namespace DataExportTool
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    using ResourceAccess;

    internal partial class MainForm : Form
    {
        internal MainForm()
        {
            InitializeComponent();
            LoadSettings();
        }

        /// <summary>
        /// Handler that disables filterCombo when ShouldLockFilter says so, then shows the host
        /// control whether or not the filter was locked.
        /// </summary>
        void InitializeControls(object sender, EventArgs e)
        {
            if (ShouldLockFilter())
            {
                SetComboEnabled(filterCombo, false);
            }
            SetVisible(GetHostControl(this), true);
        }

        /// <summary>
        /// Restores the form state; field order in the file is positional and must match the order
        /// SaveSettingsOnClose writes.
        /// </summary>
        private void LoadSettings()
        {
            // isLoaded is true only while this method runs and is reset at its end.
            isLoaded = true;
            errorCellStyle = new DataGridViewCellStyle();
            SetBackColor(errorCellStyle, MakeColor(255, 220, 220));
            dragSource = new DataGridViewCellStyle();
            SetBackColor(dragSource, MakeColor(235, 255, 235));
            grayCellStyle = new DataGridViewCellStyle();
            SetBackColor(grayCellStyle, MakeColor(200, 200, 200));
            cursorState = new DataGridViewCellStyle();
            SetBackColor(cursorState, MakeColor(255, 255, 255));
            // The six column fields are taken by position, so detailPanel must have at least six
            // columns when this runs.
            alignLeftStyle = GetColumn(GetColumns(detailPanel), 0);
            centerStyle = GetColumn(GetColumns(detailPanel), 1);
            alignRightStyle = GetColumn(GetColumns(detailPanel), 2);
            auxStyle = GetColumn(GetColumns(detailPanel), 3);
            activeFilter = GetColumn(GetColumns(detailPanel), 4);
            highlightStyle = GetColumn(GetColumns(detailPanel), 5);
            try
            {
                string[] parts;
                char[] separators;

                // A missing or unreadable settings file lands in the catch below, and loading
                // still continues to the ready check.
                object content = ReadFileText(GetSettingsFilePath());
                separators = new char[1];
                separators[0] = '∴';
                parts = (string[])SplitText(content, separators);

                // Each index is checked separately, so a shorter file from fewer fields restores
                // only the values it has and leaves the rest at their defaults.
                if (parts.Length > 0)
                {
                    SetText(valueTextBox, parts[0]);
                }
                if (parts.Length > 1)
                {
                    SetText(exitButton, parts[1]);
                }
                if (parts.Length > 2)
                {
                    SetBoxChecked(selectAllCheckBox, ParseBool(parts[2]));
                }
                if (parts.Length > 3)
                {
                    SetOptionChecked(enabledFlag, ParseBool(parts[3]));
                }
                if (parts.Length > 4)
                {
                    SetOptionChecked(columnSource, ParseBool(parts[4]));
                }
                if (parts.Length > 5)
                {
                    SetBoxChecked(activeSelection, ParseBool(parts[5]));
                }
                if (parts.Length > 6)
                {
                    progressValue = ParseDouble(parts[6]);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(GetExceptionMessage(ex));
            }
            // When not ready, a stored value of exactly 1 forces progressValue to 1; otherwise the
            // value read from the file at index 6 is kept.
            isReady = CheckReady();
            if (!isReady)
            {
                double storedValue = ReadSettingValue(GetLocalizedString(88084), 0);
                if (storedValue == 1D)
                {
                    progressValue = 1D;
                }
                // Above 0.3 (for example 0.5 or the forced 1), both toggles are disabled and
                // displayColumn gets a fixed localized text.
                if (progressValue > 0.3)
                {
                    SetEnabled(reportToggle, false);
                    SetEnabled(exportCheckBox, false);
                    SetText(displayColumn, GetLocalizedString(88108));
                }
            }
            isLoaded = false;
        }

        /// <summary>
        /// Runs as the form closes and builds one string joined by the resource separator, in the
        /// same seven-field order LoadSettings reads by index.
        /// </summary>
        void SaveSettingsOnClose(object sender, FormClosingEventArgs e)
        {
            try
            {
                string settings = (string)GetText(valueTextBox);
                settings = (string)Concat3(settings, GetLocalizedString(1764), GetText(exitButton));
                settings = (string)Concat3(settings, GetLocalizedString(1764), IsBoxChecked(selectAllCheckBox).ToString());
                settings = (string)Concat3(settings, GetLocalizedString(1764), IsOptionChecked(enabledFlag).ToString());
                settings = (string)Concat3(settings, GetLocalizedString(1764), IsOptionChecked(columnSource).ToString());
                settings = (string)Concat3(settings, GetLocalizedString(1764), IsBoxChecked(activeSelection).ToString());
                settings = (string)Concat3(settings, GetLocalizedString(1764), progressValue.ToString());
                // The stored setting is updated only for values strictly between 0.3 and 1 while
                // not ready, so 0.3 itself and 1 are never written here.
                if (progressValue > 0.3 && progressValue < 1D && !isReady)
                {
                    WriteSettingValue(GetLocalizedString(88084), progressValue.ToString());
                }
                // Any failure while writing is shown as a message and does not stop the form from
                // closing.
                WriteFileText(GetSettingsFilePath(), settings);
                FinalizeSettingsFile(GetSettingsFilePath());
            }
            catch (Exception ex)
            {
                ShowMessage(GetExceptionMessage(ex));
            }
        }

        /// <summary>
        /// Returns the file with the same base name (everything before the last '.') plus a
        /// resource suffix, or "" when that file does not exist.
        /// </summary>
        string GetSiblingFile(string filePath)
        {
            string siblingPath;
            siblingPath = (string)Concat2(RemoveFrom(filePath, LastIndexOfChar(filePath, '.')), GetLocalizedString(25830));

            if (FileExists(siblingPath))
            {
                return siblingPath;
            }
            return "";
        }

        /// <summary>
        /// Builds the text shown for a file: relative to rootFolder, or the bare file name, with or
        /// without its extension.
        /// </summary>
        string GetDisplayName(string rootFolder, string filePath, bool keepExtension, bool relativePath)
        {
            // An empty rootFolder falls back to the folder text in displayColumn, and the resource
            // separator is appended if missing.
            if (TextLength(rootFolder) == 0)
            {
                rootFolder = (string)GetText(displayColumn);
            }
            if (!EndsWithText(rootFolder, GetLocalizedString(2002)))
            {
                rootFolder = (string)Concat2(rootFolder, GetLocalizedString(2002));
            }
            // Relative mode drops as many leading characters as rootFolder has (a root of length 8
            // keeps filePath from index 8 on) when filePath is longer. Otherwise everything up to
            // and including the last backslash is removed.
            if (relativePath)
            {
                if (TextLength(rootFolder) < TextLength(filePath))
                {
                    filePath = (string)SubstringFrom(filePath, TextLength(rootFolder));
                }
            }
            else if (IndexOfChar(filePath, '\\') != -1)
            {
                filePath = (string)SubstringFrom(filePath, LastIndexOfChar(filePath, '\\') + 1);
            }
            // Without keepExtension, the text from the last '.' is removed only when the
            // lowercased name ends with one of the three resource suffixes; other extensions stay.
            if (keepExtension)
            {
                return filePath;
            }
            if (IndexOfChar(filePath, '.') == -1)
            {
                return filePath;
            }
            if (EndsWithText(ToLowerText(filePath), GetLocalizedString(3172))
                || EndsWithText(ToLowerText(filePath), GetLocalizedString(3226))
                || EndsWithText(ToLowerText(filePath), GetLocalizedString(3244)))
            {
                filePath = (string)RemoveFrom(filePath, LastIndexOfChar(filePath, '.'));
            }
            return filePath;
        }

        /// <summary>
        /// Keeps the source extension (from the last '.' on) and places newName either in
        /// displayColumn's folder or beside the source.
        /// </summary>
        string BuildOutputPath(string sourcePath, string newName)
        {
            string extension = (string)SubstringFrom(sourcePath, LastIndexOfChar(sourcePath, '.'));
            string outputPath = "";
            if (IsOptionChecked(columnSource))
            {
                string targetFolder = (string)GetText(displayColumn);
                if (!EndsWithText(targetFolder, GetLocalizedString(2002)))
                {
                    targetFolder = (string)Concat2(targetFolder, GetLocalizedString(2002));
                }
                outputPath = (string)Concat3(targetFolder, newName, extension);
            }
            else
            {
                // For example, "C:\In\part.ext" with newName "x" gives "C:\In\x.ext" before
                // normalizing.
                string sourceFolder = (string)RemoveFrom(sourcePath, LastIndexOfChar(sourcePath, '\\') + 1);
                outputPath = (string)Concat3(sourceFolder, newName, extension);
            }
            outputPath = (string)NormalizePath(outputPath);
            return outputPath;
        }

        /// <summary>
        /// Returns "" on success, otherwise a message; an existing target is never overwritten.
        /// </summary>
        string CopyOrMoveFile(string sourcePath, string targetPath, bool move)
        {
            if (FileExists(targetPath))
            {
                return GetLocalizedString(66940);
            }
            try
            {
                // The target folder is created first so copy or move into a new subfolder
                // succeeds.
                string targetFolder = (string)GetDirectoryName(targetPath);
                if (!DirectoryExists(targetFolder))
                {
                    CreateDirectory(targetFolder);
                }
                if (move)
                {
                    MoveFile(sourcePath, targetPath);
                }
                else
                {
                    CopyFile(sourcePath, targetPath);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are turned into a returned message, so callers must check the string
                // rather than catch.
                return (string)Concat2(GetLocalizedString(66958), GetExceptionMessage(ex));
            }
            return "";
        }

        void OnRefreshClicked(object sender, EventArgs e)
        {
            ImportRows();
        }

        /// <summary>
        /// Takes the folder of the active document only when it is an assembly; any error is
        /// ignored, and the rows are reimported either way.
        /// </summary>
        void UseActiveDocumentFolder(object sender, EventArgs e)
        {
            try
            {
                ModelDoc2 document = (ModelDoc2)GetActiveDocument();
                if (document != null && GetDocumentType(document) == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    SetText(displayColumn, GetDirectoryName(GetDocumentPath(document)));
                }
            }
            catch
            {
            }
            ImportRows();
        }

        /// <summary>
        /// Starts the dialog at the remembered folder when it still exists; failures reading it are
        /// ignored.
        /// </summary>
        void BrowseForFolder(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            SetDialogDescription(dialog, GetLocalizedString(60164));
            try
            {
                string lastFolder = (string)GetLastFolder(GetSettingsFilePath());
                if (DirectoryExists(lastFolder))
                {
                    SetSelectedPath(dialog, lastFolder);
                }
            }
            catch
            {
            }
            if (ShowFolderDialog(dialog) == DialogResult.OK)
            {
                // The chosen folder is remembered only after the rows are imported from it.
                SetText(displayColumn, GetSelectedPath(dialog));
                ImportRows();
                RememberFolder(GetSelectedPath(dialog));
            }
            else
            {
                // Cancelling clears the folder text but does not reimport.
                SetText(displayColumn, "");
            }
        }

        /// <summary>
        /// Collects files for three resource search patterns, recursing into all subfolders. The
        /// results are grouped by pattern in that order, and names starting with the resource
        /// prefix are skipped.
        /// </summary>
        List<string> FindDrawingFiles(string folder)
        {
            List<string> files = new List<string>();
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(folder);

                foreach (var partFile in dirInfo.GetFiles(ResourceStrings.GetString(88128), SearchOption.AllDirectories))

                    if (!partFile.Name.StartsWith(ResourceStrings.GetString(60232)))
                        files.Add(partFile.FullName);

                foreach (var assemblyFile in dirInfo.GetFiles(ResourceStrings.GetString(88148), SearchOption.AllDirectories))

                    if (!assemblyFile.Name.StartsWith(ResourceStrings.GetString(60232)))
                        files.Add(assemblyFile.FullName);

                foreach (var drawingFile in dirInfo.GetFiles(ResourceStrings.GetString(88168), SearchOption.AllDirectories))

                    if (!drawingFile.Name.StartsWith(ResourceStrings.GetString(60232)))
                        files.Add(drawingFile.FullName);
            }
            catch (Exception Ex)
            {
                // A search error shows a message and keeps the files found before it.
                MessageBox.Show(ResourceStrings.GetString(88188) + Ex.Message);
            }

            // When not ready, more than 200 files returns null instead of a list, so callers must
            // handle null.
            if (!isReady && files.Count > 200)
            {
                MessageBox.Show(ResourceStrings.GetString(88214), ResourceStrings.GetString(88286));
                return null;
            }
            return files;
        }
    }
}
