/*
 * Shows a report table in one grid and edits a key/value list and a prefix/suffix pair in two
 * other grids, keeping the last two between sessions. On load the form restores its window bounds,
 * binds the report grid to the table held in Configuration, reloads the saved grids and lists the
 * files in its data folder. Closing saves the window state and both edit grids to the default data
 * file. Import replaces the report table from a workbook. Apply writes all three grids into
 * Configuration and closes the form, which runs the closing save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using AppStorage;
using DataGridTools;
using DiagnosticsLogging;
using ExcelExport;
using FileTools;
using GridExport;
using GridToolbarApp;
using SettingsPersistence;
using SettingsStore;
using StringResources;
using TextParsing;
using TreeXmlExport;

namespace GridReports
{
    internal partial class GridReportForm : Form
    {
        private string reportText1 = StringResources.StringTable.GetString(390380);
        private string reportText2 = StringResources.StringTable.GetString(390496);
        private string reportText3 = StringResources.StringTable.GetString(390548);
        private string reportText4 = StringResources.StringTable.GetString(28020);
        private string reportText5 = StringResources.StringTable.GetString(390640);
        private string reportText6 = StringResources.StringTable.GetString(390692);
        private string reportText7 = StringResources.StringTable.GetString(390760);
        private string reportText8 = StringResources.StringTable.GetString(390828);
        private string reportText9 = StringResources.StringTable.GetString(390896);
        private string reportText10 = StringResources.StringTable.GetString(391028);
        private string reportText11 = StringResources.StringTable.GetString(391080);
        private IContainer components;
        private DataGridView reportGrid;
        internal object StatusStrip;
        private object controlItem1;
        private DataGridView valuesGrid;
        private object controlItem2;
        private object controlItem3;
        private DataGridView affixGrid;
        private ComboBox fileComboBox;
        private object controlItem4;
        private object controlItem5;
        private object controlItem6;
        private object controlItem7;
        private object controlItem8;
        private object controlItem9;
        private object controlItem10;
        private string reportText12 = StringResources.StringTable.GetString(391148);
        internal KeyValueStore Configuration;
        internal LinkLabel SourceLinkLabel;
        /// <summary>
        /// A single exporter instance turns every grid into a DataTable, both for saving and for
        /// Apply.
        /// </summary>
        private GridDataExporter gridExporter = new GridDataExporter();
        private string settingsName = StringResources.StringTable.GetString(391240);

        /// <summary>
        /// The designer container is released only on an explicit dispose; the base form is
        /// disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ref parameters are copied into fields. Reassigning Configuration later never changes
        /// the caller's variable, though changes made through the same object are still seen by the
        /// caller.
        /// </summary>
        internal GridReportForm(ref KeyValueStore configuration, ref LinkLabel sourceLinkLabel) {
            InitializeComponent();
            Configuration = configuration;
            SourceLinkLabel = sourceLinkLabel;
        }

        /// <summary>
        /// 当前窗体的数据文件路径
        /// </summary>
        private string DataFilePath {
            // Recomputed on every access from the user data root, settingsName and two looked-up
            // strings, so the load and close paths resolve the same file.
            get {
                return UserDataStore.GetDataFilePath() + StringResources.StringTable.GetString(20140) + settingsName + StringResources.StringTable.GetString(45314);
            }
        }

        /// <summary>
        /// 当前窗体的数据文件夹路径
        /// </summary>
        private string DataFolderPath {
            get {
                // The same looked-up string ends the path as joins it, so a file name can be
                // appended directly, as LoadLinkLabel_LinkClicked does.
                return UserDataStore.GetDataFilePath() + StringResources.StringTable.GetString(20140) + settingsName + StringResources.StringTable.GetString(20140);
            }
        }

        //窗体加载时作用
        private void GridReportForm_Load(object sender, EventArgs e) {
            SettingsPersistence.SettingsManager.ApplyWindowBounds(FindForm(), settingsName);
            GridToolbarForm toolbar = new GridToolbarForm();
            // The menu belongs to a toolbar form that is never shown; only its menu and two items
            // are used here.
            reportGrid.ContextMenuStrip = toolbar.contextMenu;
            toolbar.hiddenItem.Visible = true;
            toolbar.tooltipProvider.Visible = true;
            if (Configuration != null && Configuration.DefaultValue != null) {
                // Auto-sizing is turned off while binding and set to AllCells afterwards, so the
                // columns are sized against the bound rows.
                reportGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                reportGrid.DataSource = Configuration.DefaultValue;
                reportGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            // Loaded after the report table is bound; this fills the two edit grids from the
            // default data file.
            LoadSettingsFile(DataFilePath);
            List<string> files = FileHelper.ListFiles(DataFolderPath, true, StringResources.StringTable.GetString(66474));
            foreach (string file in files) {
                // Only a shortened name is listed, and it is later appended to DataFolderPath, so
                // it must resolve relative to that folder.
                fileComboBox.Items.Add(FileHelper.JoinLastTwoParts(file));
            }
        }

        private void GridReportForm_FormClosing(object sender, FormClosingEventArgs e) {
            SettingsPersistence.SettingsManager.BuildWindowStateString(FindForm(), settingsName, false);
            // Runs on every close, including the Close() at the end of Apply, so the edit grids
            // are saved however the form is closed.
            SaveGrids(DataFilePath);
        }

        /// <summary>
        /// 保存两个表格的数据到文件
        /// </summary>
        private void SaveGrids(string path) {
            // Any failure is only logged, so a bad path or grid never blocks the form from
            // closing.
            try {
                DataSet ds = new DataSet();
                DataTable valuesTable = gridExporter.GetExportTable(valuesGrid, true);
                valuesTable.TableName = StringResources.StringTable.GetString(141164);
                ds.Tables.Add(valuesTable);
                DataTable affixTable = gridExporter.GetExportTable(affixGrid, true);
                affixTable.TableName = StringResources.StringTable.GetString(141174);
                ds.Tables.Add(affixTable);
                TreeExportHelper.SaveDataSet(path, ds, false);
            } catch (Exception err) {
                DiagnosticLogger.LogError(err.Message);
            }
        }

        private void LoadLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Empty combo text or a name with no matching file does nothing, and the current grids
            // stay as they are.
            string path = DataFolderPath + fileComboBox.Text;
            if (File.Exists(path)) {
                LoadSettingsFile(path);
            }
        }

        //导入表格文件
        private void ImportButton_Click(object sender, EventArgs e) {
            string filter = TagListParser.BuildQueryString(StringResources.StringTable.GetString(391264), true, false, false);
            string fileName = FileHelper.ShowOpenFileDialogDefault("", "", filter);
            // A cancelled dialog yields a path that does not exist, so the method returns and
            // leaves Configuration untouched.
            if (!File.Exists(fileName)) {
                return;
            }
            OfficeExporter exporter = new OfficeExporter();
            // A fresh store replaces the field, so the prefix, suffix and values of the previous
            // store are no longer reachable from this form until Apply fills them again.
            Configuration = new KeyValueStore();
            Configuration.DefaultValue = exporter.ReadTableFromWorkbook(fileName);
            SourceLinkLabel.Text = fileName;
            reportGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            reportGrid.DataSource = Configuration.DefaultValue;
            reportGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        private void ApplyButton_Click(object sender, EventArgs e) {
            if (Configuration == null) {
                Configuration = new KeyValueStore();
            }
            Configuration.DefaultValue = gridExporter.GetExportTable(reportGrid, true);
            // Only the first affix row is read, with cell 0 as the prefix and cell 1 as the
            // suffix. The grid needs at least one row here.
            Configuration.KeyPrefix = DataGridHelper.GetCellValueText(affixGrid.Rows[0].Cells[0]);
            Configuration.KeySuffix = DataGridHelper.GetCellValueText(affixGrid.Rows[0].Cells[1]);
            // Cleared first, so rows removed from the grid do not survive an apply.
            Configuration.Values.Clear();
            foreach (DataGridViewRow row in valuesGrid.Rows) {
                string[] values = DataGridHelper.GetRowValues(row, true);
                // A row is skipped when it yields no values or when its key or value is empty. For
                // example, ("a", "") is dropped, while ("a", "b") is added.
                if (values == null || values[0].Length == 0 || values[1].Length == 0) {
                    continue;
                }
                // The first row wins for a duplicate key; the values are rebuilt from the grid on
                // each apply.
                if (!Configuration.Values.ContainsKey(values[0])) {
                    Configuration.Values.Add(values[0], values[1]);
                }
            }
            // Closing raises FormClosing, which saves the edit grids after Configuration has been
            // updated.
            Close();
        }
    }
}
