// ImportForm (batch print of drawings): the members its pieces call and no file holds, written from their callers.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Windows
{
    internal partial class ImportForm : Form
    {
        // Controls the handlers use that ImportForm.cs does not declare: the paper-source list (also read as
        // RecordSource), the centre-header box and the progress bar.
        private ComboBox PaperSourceCombo;
        private ComboBox RecordSource => PaperSourceCombo;
        private TextBox CurrentItemSource;
        private ProgressBar DrawingProgressBar;

        private static object GetResourceString(int id) { return StringTable.ResourceStrings.GetString(id); }

        /// <summary>A path split into its folder plus file name without extension, and that name: [0] the path without
        /// its extension, [1] the file name without extension (callers build "[0]" or "prefix\[1]" + the PDF extension).</summary>
        private static object SplitFileName(object c)
        {
            string path = (string)c ?? "";
            string name = System.IO.Path.GetFileNameWithoutExtension(path);
            string folder = System.IO.Path.GetDirectoryName(path) ?? "";
            return new string[] { folder.Length > 0 ? System.IO.Path.Combine(folder, name) : name, name };
        }

        // The checks ImportFiles runs before a batch (ImportForm.Import.cs).
        private static object GetApplication() { return GetHelperValue(); }
        /// <summary>True when the product is activated; unlicensed, the batch is limited (10 files, no page setup).</summary>
        private static bool CheckLicense() { return IsStatusReady(); }
        /// <summary>True while the tool may run: activated (no licence is stored, so false).</summary>
        private static bool CheckEnvironment() { return HostStatus.CheckProvider.IsFlagSet(); }
        /// <summary>Connects to SolidWorks; with showMessage a failure is told to the user.</summary>
        private static bool CheckDocuments(bool showMessage) { return DebugChecker.AppHolder.ConvertFlag(showMessage); }
        /// <summary>Counts one more use under the key: adds step to the stored count, stores it and returns it.</summary>
        private static double ReadCounter(string key, int step)
        {
            string stored = SettingsPersistence.SettingsManager.GetSettingValue(key);
            double count = Microsoft.VisualBasic.Conversion.Val(stored ?? "") + step;
            SettingsPersistence.SettingsManager.TrySaveSetting(key, count.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            return count;
        }

        // The form's own handlers its layout names.
        /// <summary>Load: restores the saved states of the option controls.</summary>
        private void RestoreOptionStates() { CompareObjects(BuildValueArray(), GetResourceString(71250)); }
        private void OnFormClosing(object sender, FormClosingEventArgs e) { CheckSameValue(BuildValueArray(), GetResourceString(71250)); }
        /// <summary>The help button: opens the help topic of the given number (the shared help-topic call).</summary>
        private void ShowHelpTopic(int topic) { ApplicationLocator.AppHost.ShowHelpTopic(topic); }
        /// <summary>Removes the selected files from the list.</summary>
        private void RemoveSelectedFiles(object sender, EventArgs e)
        {
            for (int i = Queue.SelectedIndices.Count - 1; i >= 0; i--)
            {
                RemoveListItemAt(GetListItems(Queue), Queue.SelectedIndices[i]);
            }
        }
        /// <summary>Asks for drawings (several at once); adds all but the last to the list and returns the last, or "".</summary>
        private object BrowseForDrawings()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            SetMultiselect(dialog, true);
            SetFileDialogTitle(dialog, GetResourceString(71146));
            SetFileDialogFilter(dialog, GetResourceString(16724));
            object last = GetLastSelectedPath();
            if (last != null && GetStringLength(last) > 0) SetInitialDirectory(dialog, last);
            if (ShowCommonDialog(dialog) != DialogResult.OK) return "";
            string[] names = (string[])GetFileNames(dialog);
            for (int i = 0; i < names.Length - 1; i++)
            {
                if (!ListContainsItem(GetListItems(Queue), names[i])) AddListItem(GetListItems(Queue), names[i]);
            }
            string name = (string)GetFileName(dialog);
            int slash = LastIndexOfChar(name, '\\');
            if (slash > 0) SetLastSelectedPath(RemoveFrom(name, slash));
            return name;
        }
        /// <summary>Drop: adds each dropped drawing that is not yet listed.</summary>
        private void OnFilesDropped(object sender, DragEventArgs e)
        {
            SetControlCursor(this, GetDefaultCursor());
            object files = GetDataByFormat(GetDragData(e), DataFormats.FileDrop);
            if (files == null) return;
            System.Collections.IEnumerator items = (System.Collections.IEnumerator)GetItemEnumerator(files);
            while (MoveNextItem(items))
            {
                string file = (string)GetCurrentItem(items);
                if (EndsWithText(ToLowerCase(file), GetResourceString(16724)) && !ListContainsItem(GetListItems(Queue), file))
                {
                    AddListItem(GetListItems(Queue), file);
                }
            }
        }
    }
}
