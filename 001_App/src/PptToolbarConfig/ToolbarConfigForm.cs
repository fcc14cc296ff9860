/*
 * Edits a table of rows in a grid and stores it in one of three files under the user folder: a
 * default file and two copies. The constructor picks which file is read and written from the mode
 * string, and both BuildDataTable and the Save button use that single choice. The two path buttons
 * create a missing copy by duplicating the default file, and the context menu edits the last
 * column of the selected row or deletes a copy. A combo box's text is kept in application settings
 * between sessions.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using swtoolbar.Properties;

namespace PptToolbarConfig
{
    internal partial class ToolbarConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Path used by both BuildDataTable and btnSave_Click; set once in the constructor and not
        /// changed by the copy or delete handlers.
        /// </summary>
        private string dataFilePath = "";
        private string defaultFilePath = "";
        private string firstCopyPath = "";
        private string secondCopyPath = "";
        private string configMode = "";

        internal ToolbarConfigForm(string mode)
        {
            InitializeComponent();
            // A null mode throws on the ToLower call below.
            configMode = mode;
            defaultFilePath = GetUserFolderPath() + LookupText(33192);
            firstCopyPath = GetUserFolderPath() + LookupText(33232);
            secondCopyPath = GetUserFolderPath() + LookupText(33280);
            // Falls back to the default file unless the mode matches one of the two looked-up
            // values and the matching copy already exists. For example, if the mode matches the
            // first value but firstCopyPath is missing, the default file is used.
            dataFilePath = defaultFilePath;
            if (configMode.ToLower() == LookupText(3226) && File.Exists(firstCopyPath))
            {
                dataFilePath = firstCopyPath;
            }
            else if (configMode.ToLower() == LookupText(3244) && File.Exists(secondCopyPath))
            {
                dataFilePath = secondCopyPath;
            }
        }

        private static string LookupText(int id)
        {
            return ResourceAccess.ResourceStrings.GetString(id);
        }

        private static string GetUserFolderPath()
        {
            return DOaGNsxwvtWEcqWXSv0.AppState.iokAswUSdn();
        }

        private void ToolbarConfigForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A stored value of one character or less leaves the designer's default text in
                // place.
                string name = swtoolbar.Properties.Settings.Default.AddPPT_NameStl2;
                if (name.Length > 1)
                {
                    fileComboBox.Text = name;
                }
            }
            catch (Exception ex)
            {
                TextFileUtilities.FileTextHelpers.ShowDebugMessage(ex.Message);
            }
            RefreshButtonState(btnFindPPT);
            global::AppState.ControlFlagHelper.SetTopMost(FindForm(), true);
        }

        private void ToolbarConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // An empty combo text is not saved, so the previous setting survives. Any failure
                // is swallowed so that closing the form is never blocked.
                if (fileComboBox.Text.Length > 0)
                {
                    swtoolbar.Properties.Settings.Default.AddPPT_NameStl2 = fileComboBox.Text;
                    swtoolbar.Properties.Settings.Default.Save();
                }
            }
            catch
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                GridRows.GridRowReader reader = new GridRows.GridRowReader();
                DDv8MCPl2GObcSYZQw.TableRowWriter writer = new DDv8MCPl2GObcSYZQw.TableRowWriter();
                // The grid is converted by the reader, passed through the writer, and only then
                // saved, so both steps see the grid's current column layout.
                DataTable table = (DataTable)reader.OQCJHOKNviS(dgvList);
                table = (DataTable)writer.WOsYL2BLN7(table);
                TableStores.TableStore.SaveTable(dataFilePath, table, false);
                // Moves the window 5 pixels right and down after each save; this is skipped when
                // any earlier step throws.
                Left = Left + 5;
                Top = Top + 5;
            }
            catch (Exception ex)
            {
                TextFileUtilities.FileTextHelpers.ShowDebugMessage(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnFindPPT_Click(object sender, EventArgs e)
        {
            RefreshButtonState(btnFindPPT);
        }

        private void btnStlPath_Click(object sender, EventArgs e)
        {
            // An existing copy is neither overwritten nor asked about; only the button state is
            // refreshed.
            if (!File.Exists(firstCopyPath))
            {
                if (MessageBox.Show(LookupText(33328), LookupText(2298), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Answering No returns before RefreshButtonState runs.
                    return;
                }
                if (File.Exists(defaultFilePath))
                {
                    // The existence check above means File.Copy does not hit an existing target.
                    // The new copy only becomes the data file after the form is reopened with the
                    // matching mode.
                    File.Copy(defaultFilePath, firstCopyPath);
                }
                else
                {
                    MessageBox.Show(LookupText(33372), LookupText(33412));
                }
            }
            RefreshButtonState(btnStlPath);
        }

        private void btnCopyPath_Click(object sender, EventArgs e)
        {
            // Same flow as btnStlPath_Click, but for the second copy.
            if (!File.Exists(secondCopyPath))
            {
                if (MessageBox.Show(LookupText(33440), LookupText(2298), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                if (File.Exists(defaultFilePath))
                {
                    File.Copy(defaultFilePath, secondCopyPath);
                }
                else
                {
                    MessageBox.Show(LookupText(33372), LookupText(33412));
                }
            }
            RefreshButtonState(btnCopyPath);
        }

        internal DataTable BuildDataTable()
        {
            // A file that loads as null or with no rows gets the built-in table below instead.
            // Nothing is written to disk until Save is pressed.
            DataTable table = (DataTable)TableStores.TableStore.LoadTable(dataFilePath, false);
            if (table != null && table.Rows.Count != 0)
            {
                return table;
            }

            table = new DataTable();
            // The four column names use the same lookups as the grid columns' Name values, so the
            // table columns line up with MaterialCode, MaterialName, Custom1 and Custom2.
            table.Columns.Add(LookupText(7076), typeof(string));
            table.Columns.Add(LookupText(32070), typeof(string));
            table.Columns.Add(LookupText(32120), typeof(string));
            table.Columns.Add(LookupText(32152), typeof(string));

            // Eleven default rows follow. Columns left unassigned stay DBNull, and the final row
            // has empty strings in its first two columns.
            DataRow row = table.NewRow();
            row[0] = LookupText(648);
            row[1] = LookupText(32862);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(1406);
            row[1] = LookupText(6620);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(33516);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(33528);
            row[1] = LookupText(32878);
            row[2] = LookupText(33536);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(33598);
            row[1] = LookupText(33606);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(33616);
            row[1] = LookupText(920);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(23876);
            row[1] = LookupText(33624);
            row[2] = LookupText(33634);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(33676);
            row[1] = LookupText(6704);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(33688);
            row[1] = LookupText(32878);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = LookupText(10908);
            row[1] = "";
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = "";
            row[1] = "";
            table.Rows.Add(row);

            return table;
        }

        private void tmiClear_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedCells.Count != 0)
            {
                // With MultiSelect off, the first selected cell identifies the row. Only the
                // fourth column, looked up by name, is changed.
                int rowIndex = dgvList.SelectedCells[0].RowIndex;
                // Sets an empty string rather than null, so the grid shows a blank cell.
                dgvList.Rows[rowIndex].Cells[LookupText(32152)].Value = "";
            }
        }

        private void tmiSetValue_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedCells.Count != 0)
            {
                int rowIndex = dgvList.SelectedCells[0].RowIndex;
                dgvList.Rows[rowIndex].Cells[LookupText(32152)].Value = LookupText(33698);
            }
        }

        private void tmiOpen_Click(object sender, EventArgs e)
        {
            Process.Start(GetUserFolderPath() + LookupText(33704));
        }

        private void tmiDel_Click(object sender, EventArgs e)
        {
            if (File.Exists(firstCopyPath))
            {
                File.Delete(firstCopyPath);
            }
            // The message appears whether or not a file was deleted. The path in use stays as
            // chosen in the constructor.
            MessageBox.Show(LookupText(33720));
        }

        private void tmiDel2_Click(object sender, EventArgs e)
        {
            if (File.Exists(secondCopyPath))
            {
                File.Delete(secondCopyPath);
            }
            MessageBox.Show(LookupText(33720));
        }
    }
}
