/*
 * Prepares and runs a custom-property import for a SolidWorks document. PopulateMappings, a UI
 * event handler, validates the document and selection, caps the target list and copies it into
 * items, then rebuilds settingsMap from whichever grid the mode selector picks. It then either
 * calls StartImport directly or starts background work with a progress bar. The same handler also
 * cancels: while sheetCombo shows the text set when a background run starts, another call stops
 * that run. ReadCustomProperty reads the shared settingsMap to decide which properties on a
 * configuration to delete, so the map must be built before it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ICSharpCode.SharpZipLib.Zip;
namespace DataImport
{
    partial class ExportForm : Form
    {

        /// <summary>
        /// Deletes properties from the given configuration and adds one to removedCount for each
        /// deletion. A name found in settingsMap survives only when authorCheck is checked, and a
        /// name not in it survives only when filter is checked; every other name is deleted.
        /// Example: the map holds Material, the properties are Material and Weight, authorCheck is
        /// checked and filter is clear, so Material stays, Weight is deleted and removedCount rises
        /// by one. It returns an empty string on every path.
        /// </summary>
        private string ReadCustomProperty(ModelDoc2 model, string configuration, ref int removedCount)
        {
            string[] propertyNames = null;
            System.Collections.ArrayList nameList = null;

            CustomPropertyManager propertyManager = (CustomPropertyManager)model.Extension.get_CustomPropertyManager(configuration);
            propertyNames = (string[])propertyManager.GetNames();
            // The loop walks this local list, so Delete2 calls on the manager do not change what
            // it iterates. A null or empty name array leaves the list empty, and nothing is
            // deleted.
            nameList = new System.Collections.ArrayList();

            if (propertyNames != null && propertyNames.Length > 0)
            {
                nameList.AddRange(propertyNames);
            }

            foreach (string item in nameList)
            {
                bool isKnown = settingsMap.ContainsKey(item);
                if (isKnown)
                {
                    if (authorCheck.Checked)
                    {
                        continue;
                    }
                }
                else
                {
                    if (filter.Checked)
                    {
                        continue;
                    }
                }
                removedCount++;
                propertyManager.Delete2(item);
            }
            return "";
        }

        /// <summary>
        /// Returns without a message when there is no active document, the document is invalid or
        /// the selection check fails.
        /// </summary>
        private void PopulateMappings(object sender, System.EventArgs e)
        {
            if (GetActiveDocument() == null)
            {
                return;
            }
            if (!IsDocumentValid())
            {
                return;
            }
            if (!ValidateSelection(true))
            {
                return;
            }
            // A fresh ConfigurationWalker replaces lastResult before the remaining checks, so even
            // a cancelling call or an early return below leaves it cleared.
            lastResult = new AssemblyTools.ConfigurationWalker();

            // sheetCombo holds GetText(3446) only after a background run has been started further
            // down. In that state this call cancels the run, restores the other text and hides the
            // progress bar instead of starting a new import.
            if (sheetCombo.Text == GetText(3446) && !UseDirectImport())
            {
                sheetCombo.Text = GetText(3454);
                bindingSource.CancelAsync();
                progressBar.SendToBack();
                progressBar.Visible = false;
                return;
            }

            if (deleteTarget.Items.Count == 0)
            {
                MessageBox.Show(GetText(3462), GetText(2298), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // Without a license only the first ten targets are kept, and the extras are removed
            // from the end. With 13 items, the last three are removed and the import continues
            // with ten.
            if (deleteTarget.Items.Count > 10 && !IsLicensed())
            {
                MessageBox.Show(GetText(3486), GetText(3558), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                while (deleteTarget.Items.Count > 10)
                {
                    deleteTarget.Items.RemoveAt(deleteTarget.Items.Count - 1);
                }
            }

            // At least one of the three configuration options must be checked.
            if (!includeConfigsCheck.Checked && !activeConfigCheck.Checked && !defaultConfigCheck.Checked)
            {
                MessageBox.Show(GetText(3566));
                return;
            }

            // The results table, names and items are recreated on every run, so nothing carries
            // over from an earlier import. items holds the string form of each target in list
            // order.
            placeholderValue = new DataTable();
            placeholderValue.Columns.Add(GetText(2298), typeof(string));
            placeholderValue.Columns.Add(GetText(3606), typeof(string));
            names = new List<string>();
            items = new List<string>();
            foreach (object item in deleteTarget.Items)
            {
                items.Add(item.ToString());
            }
            importMode = modeSource.SelectedIndex;
            // settingsMap is rebuilt from the grid that matches modeSource's index, with column 0
            // as the key and column 1 as the value. Rows with a null or empty key are skipped, and
            // the first row wins when a key repeats. An index outside 0 to 5 leaves the map empty.
            settingsMap = new Dictionary<string, string>();

            if (importMode == 0)
            {
                foreach (System.Windows.Forms.DataGridViewRow row in gridView.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value.ToString().Length == 0)
                    {
                        continue;
                    }
                    string depth = row.Cells[0].Value.ToString();
                    string value = (row.Cells[1].Value != null) ? row.Cells[1].Value.ToString() : "";
                    // In modes 0 to 2, a row is also dropped when IsValidEntry rejects its key and
                    // value pair.
                    if (!settingsMap.ContainsKey(depth) && IsValidEntry(depth, value))
                    {
                        settingsMap.Add(depth, value);
                    }
                }
            }
            else if (importMode == 1)
            {
                foreach (System.Windows.Forms.DataGridViewRow row in assemblyQuery.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value.ToString().Length == 0)
                    {
                        continue;
                    }
                    string depth = row.Cells[0].Value.ToString();
                    string value = (row.Cells[1].Value != null) ? row.Cells[1].Value.ToString() : "";
                    if (!settingsMap.ContainsKey(depth) && IsValidEntry(depth, value))
                    {
                        settingsMap.Add(depth, value);
                    }
                }
            }
            else if (importMode == 2)
            {
                foreach (System.Windows.Forms.DataGridViewRow row in bomQuery.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value.ToString().Length == 0)
                    {
                        continue;
                    }
                    string depth = row.Cells[0].Value.ToString();
                    string value = (row.Cells[1].Value != null) ? row.Cells[1].Value.ToString() : "";
                    if (!settingsMap.ContainsKey(depth) && IsValidEntry(depth, value))
                    {
                        settingsMap.Add(depth, value);
                    }
                }
            }
            else if (importMode == 3 || importMode == 5)
            {
                foreach (System.Windows.Forms.DataGridViewRow row in firstTabPage.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value.ToString().Length == 0)
                    {
                        continue;
                    }
                    string depth = row.Cells[0].Value.ToString();
                    // Modes 3 and 5 keep only the keys, each with an empty value.
                    if (!settingsMap.ContainsKey(depth))
                    {
                        settingsMap.Add(depth, "");
                    }
                }
            }
            else if (importMode == 4)
            {
                foreach (System.Windows.Forms.DataGridViewRow row in cellRows.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value == null)
                    {
                        continue;
                    }
                    if (row.Cells[0].Value.ToString().Length == 0)
                    {
                        continue;
                    }
                    string depth = row.Cells[0].Value.ToString();
                    string value = (row.Cells[1].Value != null) ? row.Cells[1].Value.ToString() : "";
                    // Mode 4 accepts every keyed row without calling IsValidEntry.
                    if (!settingsMap.ContainsKey(depth))
                    {
                        settingsMap.Add(depth, value);
                    }
                }
            }

            // With direct import, or with at most two targets, StartImport is called right here
            // and the progress bar is never shown. For example, two targets import at once, while
            // three take the background path.
            if (UseDirectImport() || items.Count <= 2)
            {
                StartImport();
                return;
            }

            sheetCombo.Text = GetText(3446);
            progressBar.Visible = true;
            progressBar.BringToFront();
            progressBar.Minimum = 0;
            // The bar counts from 0 to the number of targets in steps of one, so five targets give
            // a maximum of 5.
            progressBar.Maximum = items.Count;
            progressBar.Value = 0;
            progressBar.Step = 1;
            // The background run starts with a null argument. From here on, a further call of this
            // handler cancels it.
            bindingSource.RunWorkerAsync(null);
        }
    }
}
