using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace DataImport
{
    // Members of ExportForm that its pieces call and no piece holds, written from their callers and the wrappers in
    // ExportForm.Wrappers.cs/.TableWrappers.cs (which name the calls the lost bodies made).
    internal partial class ExportForm
    {
        private delegate string ConfigurationAction(ModelDoc2 model, string configuration, ref int count);

        private static string GetText(int id) { return (string)LookupByIndex(id); }

        private static bool IsLicensed() { return global::OWDpdbJD6Y4hEEuIn7M.LicenseChecker.BiH3C0eDNpu(); }

        // The run's licence gate: it stands where 520's run (no application, gate, connect) checks the licence.
        private static bool IsDocumentValid() { return HostStatus.CheckProvider.IsFlagSet(); }

        // One of the mode pages is chosen.
        private bool ValidateSelection(bool showMessage)
        {
            if (modeSource.SelectedIndex >= 0) return true;
            if (showMessage) MessageBox.Show(GetText(3566));
            return false;
        }

        // Runs on the calling thread when the tool bar's check item is on (a check item with no handler of its own).
        private bool UseDirectImport() { return partCheck.Checked; }

        // A mapping row needs a value to write (mode 4 takes rows without this check).
        private static bool IsValidEntry(string name, string value) { return name.Trim().Length > 0 && value.Length > 0; }

        /// <summary>Writes each mapped name/value as a text property of the configuration ("" = the file's own).</summary>
        private string ExportConfiguration(ModelDoc2 model, string configuration, ref int exportedCount)
        {
            CustomPropertyManager manager = (CustomPropertyManager)model.Extension.get_CustomPropertyManager(configuration);
            string[] existing = (string[])manager.GetNames() ?? new string[0];
            foreach (KeyValuePair<string, string> entry in settingsMap)
            {
                if (Array.IndexOf(existing, entry.Key) >= 0) manager.Delete(entry.Key);
                manager.Add2(entry.Key, (int)swCustomInfoType_e.swCustomInfoText, entry.Value);
                exportedCount++;
            }
            return "";
        }

        /// <summary>Deletes the mapped names from the configuration's properties.</summary>
        private string DeleteNamedProperties(ModelDoc2 model, string configuration, ref int removedCount)
        {
            CustomPropertyManager manager = (CustomPropertyManager)model.Extension.get_CustomPropertyManager(configuration);
            string[] existing = (string[])manager.GetNames() ?? new string[0];
            foreach (string name in existing)
            {
                if (settingsMap.ContainsKey(name)) { manager.Delete(name); removedCount++; }
            }
            return "";
        }

        // The per-file run of BuildExportReport with another per-configuration action.
        private string RunOnFile(string path, ConfigurationAction action)
        {
            int docKind = 1;
            string report = "";
            ModelDoc2 model = OpenDocument(path, ref docKind, ref report);
            if (model == null) return report;
            int count = 0;
            foreach (string configuration in GetConfigurationList(model, docKind))
            {
                report = report + action(model, configuration, ref count);
            }
            if (count > 0) model.Save();
            report = report + count.ToString();
            names.Add(path);
            SwAddin.SwApp.CloseDoc(model.GetTitle());
            return report;
        }

        private string ConvertModeOne(string path) { return RunOnFile(path, ExportConfiguration); }
        private string ConvertModeTwo(string path) { return RunOnFile(path, ExportConfiguration); }
        private string ConvertModeThree(string path) { return RunOnFile(path, DeleteNamedProperties); }
        private string ConvertModeFour(string path) { return RunOnFile(path, ExportConfiguration); }
        private string ConvertModeFive(string path) { return RunOnFile(path, ReadCustomProperty); }

        private void FormLoaded(object sender, EventArgs e)
        {
            ControlSettings.Load(GetFieldValues(), "");
            DataSet dataSet = DataSetStore.Load(Application.StartupPath + "");
            DataGridView[] grids = { gridView, assemblyQuery, bomQuery, firstTabPage, cellRows };
            for (int i = 0; dataSet != null && i < grids.Length && i < dataSet.Tables.Count; i++)
            {
                foreach (DataRow row in dataSet.Tables[i].Rows)
                {
                    int index = grids[i].Rows.Add();
                    for (int c = 0; c < grids[i].Columns.Count && c < dataSet.Tables[i].Columns.Count; c++)
                        grids[i].Rows[index].Cells[c].Value = row[c];
                }
            }
        }

        /// <summary>Adds the dropped part/assembly/drawing files that the list doesn't hold yet.</summary>
        private void AddDroppedFiles(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false)) return;
            AddFiles((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        private void AddFiles(IEnumerable<string> paths)
        {
            foreach (string path in paths)
            {
                string extension = Path.GetExtension(path).ToLower();
                if ((extension == ".sldprt" || extension == ".sldasm" || extension == ".slddrw") && !deleteTarget.Items.Contains(path))
                    deleteTarget.Items.Add(path);
            }
        }

        private void BrowseClicked(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Title = GetText(3446);
            dialog.Filter = GetText(3454);
            dialog.InitialDirectory = (string)GetLastSelectedPath();
            if (dialog.ShowDialog() != DialogResult.OK) return;
            AddFiles(dialog.FileNames);
            SetLastSelectedPath(dialog.FileName.Substring(0, dialog.FileName.LastIndexOf('\\') + 1));
        }

        // Removes the selected files, from the highest index down.
        private void DeleteSelected(object sender, EventArgs e)
        {
            for (int i = deleteTarget.SelectedIndices.Count - 1; i >= 0; i--)
                deleteTarget.Items.RemoveAt(deleteTarget.SelectedIndices[i]);
        }

        // Drops the listed files that no longer exist.
        private void RefreshFiles(object sender, EventArgs e)
        {
            for (int i = deleteTarget.Items.Count - 1; i >= 0; i--)
                if (!File.Exists(deleteTarget.Items[i].ToString())) deleteTarget.Items.RemoveAt(i);
        }

        // Opens the program's tool with that form id.
        private static void ExcuteProg(int id) { ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(id, false); }

        // Ticks the chosen item of its menu and unticks the others.
        private static void changeBOMmenu(ToolStripMenuItem item)
        {
            if (item == null || !(item.OwnerItem is ToolStripMenuItem owner)) return;
            foreach (ToolStripItem other in owner.DropDownItems)
                if (other is ToolStripMenuItem menuItem) menuItem.Checked = menuItem == item;
        }

        // Menu items and the picture whose actions are in no file: the plainest body is none (inferred).
        private void RefreshMenuOpening(object sender, EventArgs e) { }
        private void RefreshMenuClicked(object sender, EventArgs e) { }
        private void HeaderItemClicked(object sender, EventArgs e) { }
        private void ReportItemClicked(object sender, EventArgs e) { }
        private void OutputFolderItemClicked(object sender, EventArgs e) { }
        private void SubfoldersItemClicked(object sender, EventArgs e) { }
        private void DepthItemClicked(object sender, EventArgs e) { }
        private void DepthComboItemClicked(object sender, EventArgs e) { }
        private void WeightBoxClicked(object sender, EventArgs e) { }
    }

    // The SolidWorks session the form opens files in.
    internal static class SwAddin
    {
        internal static ISldWorks SwApp => AppState.ControlFlagHelper.SwApp;
    }

    /// <summary>Stores the state of the form's option controls (checked / text / selected tab) in the user data store.</summary>
    internal static class ControlSettings
    {
        private static string Key(object control, int index, string name) { return "DataImport." + name + index; }

        internal static void Save(object[] controls, string name)
        {
            for (int i = 0; i < controls.Length; i++)
            {
                object c = controls[i];
                string value = c is CheckBox box ? box.Checked.ToString() : c is RadioButton radio ? radio.Checked.ToString()
                    : c is TabControl tabs ? tabs.SelectedIndex.ToString() : ((Control)c).Text;
                AppStorage.UserDataStore.Write(Key(c, i, name), value);
            }
        }

        internal static void Load(object[] controls, string name)
        {
            for (int i = 0; i < controls.Length; i++)
            {
                string value = AppStorage.UserDataStore.Read(Key(controls[i], i, name));
                if (string.IsNullOrEmpty(value)) continue;
                if (controls[i] is CheckBox box) box.Checked = value == bool.TrueString;
                else if (controls[i] is RadioButton radio) radio.Checked = value == bool.TrueString;
                else if (controls[i] is TabControl tabs) { if (int.TryParse(value, out int index) && index < tabs.TabCount) tabs.SelectedIndex = index; }
                else ((Control)controls[i]).Text = value;
            }
        }
    }

    /// <summary>The grids' tables, kept as one data-set XML file.</summary>
    internal static class DataSetStore
    {
        internal static void Save(string path, DataSet dataSet, bool append)
        {
            if (Directory.Exists(path)) path = Path.Combine(path, "DataImport.xml");
            dataSet.DataSetName = "DataImport";
            for (int i = 0; i < dataSet.Tables.Count; i++) dataSet.Tables[i].TableName = "T" + i;
            dataSet.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        internal static DataSet Load(string path)
        {
            if (Directory.Exists(path)) path = Path.Combine(path, "DataImport.xml");
            if (!File.Exists(path)) return null;
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(path, XmlReadMode.ReadSchema);
            return dataSet;
        }
    }

    /// <summary>A grid's rows as a table (GridRows.GridRowReader's reading); the flag keeps the new-row line out.</summary>
    internal class GridRowReader
    {
        internal object ReadTable(DataGridView grid, bool skipNewRow)
        {
            return new GridRows.GridRowReader().OQCJHOKNviS(grid);
        }
    }
}
