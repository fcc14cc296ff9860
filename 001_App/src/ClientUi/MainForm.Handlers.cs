// The list and menu handlers that ClientUi.MainForm's layout wires and no piece holds, written from the layout, the
// helpers left for them in MainForm.ControlWrappers.cs (file dialog, drop data, active document) and the job (a list of part files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace ClientUi
{
    internal partial class MainForm
    {
        /// <summary>Adds a part file to the list once (only existing part files).</summary>
        private void AddPartFile(string path)
        {
            if (!File.Exists(path) || !path.EndsWith(".sldprt", StringComparison.OrdinalIgnoreCase)) return;
            if (!outputSheet.Items.Contains(path)) outputSheet.Items.Add(path);
        }

        private bool activating;

        /// <summary>Keeps a menu item's drop-down open (shown again after a tick; once, as the opening raises this again).</summary>
        private void ActivateItem(ToolStripMenuItem item)
        {
            if (item == null || activating) return;
            activating = true;
            try { item.ShowDropDown(); } finally { activating = false; }
        }

        /// <summary>Adds the part files chosen in a file dialog.</summary>
        private void OnFilterMenuClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Filter = "*.sldprt|*.sldprt";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                foreach (string name in dialog.FileNames) AddPartFile(name);
            }
        }

        /// <summary>Adds every part file of a chosen folder and its subfolders.</summary>
        private void OnSideBarClick(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = GetStartPath();
                if (dialog.ShowDialog() != DialogResult.OK) return;
                Factories.SettingsStore2.KY_LastSelPath = dialog.SelectedPath;
                foreach (string name in Directory.GetFiles(dialog.SelectedPath, "*.sldprt", SearchOption.AllDirectories)) AddPartFile(name);
            }
        }

        /// <summary>Adds the active document of the host.</summary>
        private void OnDropZoneClick(object sender, EventArgs e)
        {
            ISldWorks app = GetHostApplication();
            IModelDoc2 doc = app == null ? null : (IModelDoc2)app.ActiveDoc;
            if (doc != null) AddPartFile(doc.GetPathName());
        }

        /// <summary>Adds every document open in the host.</summary>
        private void OnDropCountClick(object sender, EventArgs e)
        {
            foreach (string path in new SketchGeometry.RecordReader().GetOpenDocumentPaths(false, false)) AddPartFile(path);
        }

        /// <summary>Reads a list of paths from a text file (one a line).</summary>
        private void OnZoomClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "*.txt|*.txt";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                foreach (string line in File.ReadAllLines(dialog.FileName)) AddPartFile(line.Trim());
            }
        }

        /// <summary>Removes the selected entries.</summary>
        private void OnRemoveClick(object sender, EventArgs e)
        {
            List<object> selected = new List<object>();
            foreach (object item in outputSheet.SelectedItems) selected.Add(item);
            foreach (object item in selected) outputSheet.Items.Remove(item);
        }

        private void OnUndoClick(object sender, EventArgs e) { OnRemoveClick(sender, e); }

        /// <summary>Empties the list.</summary>
        private void OnRedoClick(object sender, EventArgs e) { outputSheet.Items.Clear(); }

        /// <summary>Opens the chosen export folder.</summary>
        private void OnRecentFolderClick(object sender, EventArgs e)
        {
            if (Directory.Exists(exportFolder)) System.Diagnostics.Process.Start(exportFolder);
        }

        /// <summary>Shows the tag menu.</summary>
        private void OnRecentTagClick(object sender, EventArgs e) { ActivateItem(tagToolbar); }

        /// <summary>Adds the part files dropped on the list.</summary>
        private void OnDragDropFile(object sender, DragEventArgs e)
        {
            Cursor = Cursors.Default;
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false)) return;
            foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                if (Directory.Exists(path))
                {
                    foreach (string name in Directory.GetFiles(path, "*.sldprt", SearchOption.AllDirectories)) AddPartFile(name);
                }
                else AddPartFile(path);
            }
        }

        /// <summary>The same as OnCancelItemClick (the other of the two export-mode items).</summary>
        private void OnCheckAllClick(object sender, EventArgs e) { OnCancelItemClick(sender, e); }

        /// <summary>A tag's check changed: the chosen tags are collected again.</summary>
        private void OnMenuItemCheckedChanged(object sender, EventArgs e)
        {
            if (!isRefreshing) CollectCheckedTags();
        }
    }
}
