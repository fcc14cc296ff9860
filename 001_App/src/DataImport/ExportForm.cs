/*
 * A Windows Forms dialog in a SolidWorks add-in that opens model files through SwAddin.SwApp,
 * picks which configurations to process from its check boxes, and builds a text report for each
 * file. BuildExportReport drives the work for one file. OpenDocument chooses the document type and
 * open options. GetConfigurationList turns the check box state into configuration names, and
 * ExportConfiguration runs once per name and counts exports. The document is saved only when
 * something was exported, then closed. Tab changes move one shared grid and two option panels onto
 * the selected page, and closing the form writes out the state of eleven controls and the contents
 * of five grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace DataImport
{
    internal partial class ExportForm : Form
    {
        private bool isExporting;
        private string titleText = "";
        private DataTable placeholderValue;
        /// <summary>
        /// Paths of documents that BuildExportReport has finished with, appended after each file's
        /// configurations are processed and before the document is closed.
        /// </summary>
        private List<string> names;
        private List<string> items;
        private int importMode;
        private object lastResult;
        private Dictionary<string, string> settingsMap = new Dictionary<string, string>();
        private static int instanceCounter;
        private IContainer components;
        private ListBox deleteTarget;
        private BackgroundWorker bindingSource;
        private ProgressBar progressBar;
        private Control toolPanel;
        private ToolStripMenuItem refreshButton;
        private ToolStripMenuItem browseButton;
        private ToolStripMenuItem exportButton;
        private TabControl modeSource;
        private TabPage outputBox;
        private TabPage fileNameBox;
        private TabPage statusLabel;
        private TabPage progressBar2;
        private ToolStripMenuItem partCheck;
        private TabPage assemblyCheck;
        private DataGridView gridView;
        private DataGridViewTextBoxColumn drawingCheck;
        private DataGridViewTextBoxColumn drawingBox;
        private Button sheetCombo;
        private CheckBox defaultConfigCheck;
        private CheckBox includeConfigsCheck;
        private CheckBox activeConfigCheck;
        private Label pathBox;
        private DataGridView assemblyQuery;
        private Label drawingQuery;
        private CheckBox bomCheck;
        private TextBox bomBox;
        private Control bomPanel;
        private Label massBox;
        private DataGridView bomQuery;
        private CheckBox thumbnailCheck;
        private CheckBox previewCheck;
        private TextBox thumbnailBox;
        private Control thumbnailPanel;
        /// <summary>
        /// A single grid that TabSelectionChanged moves onto whichever tab page is selected, so
        /// every tab shows the same instance.
        /// </summary>
        private DataGridView firstTabPage;
        private Button secondTabPage;
        private Button dimensionBox;
        private PictureBox weightBox;
        private RadioButton filter;
        private RadioButton massCheck;
        private Label materialBox;
        private Panel configTabPage;
        private RadioButton revisionCheck;
        private RadioButton revisionBox;
        private RadioButton authorCheck;
        private Panel propertyTabPage;
        private Label authorBox;
        private DataGridView cellRows;
        private TextBox linkBox;
        private CheckBox linkCheck;
        private Label dateCheck;
        private TextBox dateBox;
        private Label dateTimePicker;
        internal Panel sharedCache;
        private Label filterBox;
        private ComboBox filterCheck;
        private DataGridViewTextBoxColumn filterCombo;
        private DataGridViewTextBoxColumn sortCheck;
        private DataGridViewTextBoxColumn sortBox;
        private DataGridViewTextBoxColumn sortCombo;
        private DataGridViewTextBoxColumn logBox;
        private DataGridViewTextBoxColumn logCheck;
        private DataGridViewTextBoxColumn reportBox;
        private ToolStripMenuItem reportCheck;
        private ToolStripMenuItem outputFolderBox;
        private ToolStripSeparator overwriteCheck;
        private ToolStripMenuItem includeSubfoldersCheck;
        private ToolStripSeparator subfolderBox;
        private ToolStripMenuItem depthBox;
        private ToolStripMenuItem depthCombo;
        private ToolStripMenuItem encodingCombo;
        private ToolStripMenuItem delimiterBox;
        private ToolStripMenuItem headerCheck;
        private ToolStripSeparator footerBox;
        private MenuStrip menuStrip;
        private TabPage optionsPage;
        private Label footerCheck;

        internal ExportForm()
        {
            InitializeLayout();
        }

        /// <summary>
        /// 关闭窗口时保存设置和表格数据
        /// </summary>
        private void SaveSettingsOnClose(object sender, FormClosingEventArgs e)
        {
            // Control states are saved before the try block, so an exception from this call is not
            // caught by the handler below and the table saving does not run.
            ControlSettings.Save(GetFieldValues(), "");
            try
            {
                // Each grid is read with the same reader flag and added to one DataSet in a fixed
                // order: gridView, assemblyQuery, bomQuery, firstTabPage, cellRows. Any failure
                // shows the exception message, and closing goes on because e.Cancel is never set
                // here.
                GridRowReader reader = new GridRowReader();
                DataSet dataSet = new DataSet();

                DataTable gridTable = (DataTable)reader.ReadTable(gridView, true);
                gridTable.TableName = "";
                dataSet.Tables.Add(gridTable);

                DataTable assemblyTable = (DataTable)reader.ReadTable(assemblyQuery, true);
                assemblyTable.TableName = "";
                dataSet.Tables.Add(assemblyTable);

                DataTable bomTable = (DataTable)reader.ReadTable(bomQuery, true);
                bomTable.TableName = "";
                dataSet.Tables.Add(bomTable);

                DataTable firstTable = (DataTable)reader.ReadTable(firstTabPage, true);
                firstTable.TableName = "";
                dataSet.Tables.Add(firstTable);

                DataTable cellTable = (DataTable)reader.ReadTable(cellRows, true);
                cellTable.TableName = "";
                dataSet.Tables.Add(cellTable);

                // The whole DataSet is written in one call, to a path built from the application
                // startup folder.
                DataSetStore.Save(Application.StartupPath + "", dataSet, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 需要保存状态的控件
        /// </summary>
        private object[] GetFieldValues()
        {
            // Slot positions are fixed: the three configuration check boxes first, then the two
            // image check boxes, the five radio buttons, and the tab control last. Moving a
            // control to another index changes which slot it fills in the array passed to
            // ControlSettings.Save.
            object[] fields = new object[11];
            fields[0] = activeConfigCheck;
            fields[1] = includeConfigsCheck;
            fields[2] = defaultConfigCheck;
            fields[3] = thumbnailCheck;
            fields[4] = previewCheck;
            fields[5] = massCheck;
            fields[6] = filter;
            fields[7] = authorCheck;
            fields[8] = revisionBox;
            fields[9] = revisionCheck;
            fields[10] = modeSource;
            return fields;
        }

        private void MenuItemClicked(object sender, EventArgs e)
        {
            // The as cast gives null when the sender is not a ToolStripMenuItem, and changeBOMmenu
            // then receives that null.
            changeBOMmenu(sender as ToolStripMenuItem);
        }

        private void RefreshClicked(object sender, EventArgs e)
        {
            // RefreshFiles is always given refreshButton as its sender, whichever control raised
            // the click.
            RefreshFiles(refreshButton, null);
        }

        private void HandleDeleteKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Both arguments are null, so DeleteSelected must not read its sender or event
                // arguments when it is reached from the keyboard.
                DeleteSelected(null, null);
            }
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        private void ConfirmDelete(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删掉所有零件表信息么？", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The list box is cleared only after the user answers Yes; No leaves every item in
                // place.
                deleteTarget.Items.Clear();
            }
        }

        private void SelectTabPage(object sender, EventArgs e)
        {
            ExcuteProg(8);
        }

        private void HandleFileDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                // Only drags that carry file-drop data get an effect; for any other data the
                // effect is left unchanged.
                e.Effect = DragDropEffects.All;
                Cursor = Cursors.Default;
            }
        }

        private void TabSelectionChanged(object sender, EventArgs e)
        {
            int index = modeSource.SelectedIndex;
            TabPage page = modeSource.TabPages[index];
            // A control has a single parent, so adding the shared grid to the selected page also
            // removes it from the page it was on; the Contains check skips the move when it is
            // already there.
            if (!page.Controls.Contains(firstTabPage))
            {
                page.Controls.Add(firstTabPage);
                firstTabPage.Visible = true;
            }
            // Page 3 gets both option panels, page 4 only configTabPage and page 5 only
            // propertyTabPage. On any other page the panels stay on whichever page last received
            // them.
            if (index == 3)
            {
                configTabPage.Parent = page;
                propertyTabPage.Parent = page;
            }
            else if (index == 4)
            {
                configTabPage.Parent = page;
            }
            else if (index == 5)
            {
                propertyTabPage.Parent = page;
            }
        }

        /// <summary>
        /// 按扩展名打开文档
        /// </summary>
        private ModelDoc2 OpenDocument(string path, ref int docKind, ref string message)
        {
            // The extension runs from the last '.' to the end and is upper-cased, so the
            // comparisons below ignore case. The path must contain a '.', because LastIndexOf
            // returns -1 otherwise and Substring throws ArgumentOutOfRangeException.
            string extension = path.Substring(path.LastIndexOf('.')).ToUpper();
            int docType = (int)swDocumentTypes_e.swDocNONE;
            // The three groups set docKind to 1, 2 or 3 for part, assembly and drawing. If no
            // group matches, docKind keeps the caller's value and docType stays swDocNONE. With
            // the 1 that BuildExportReport passes in, such a file goes through the part branch.
            if (extension == "" || extension == "" || extension == "")
            {
                docKind = 1;
                docType = (int)swDocumentTypes_e.swDocPART;
            }
            else if (extension == "")
            {
                docKind = 2;
                docType = (int)swDocumentTypes_e.swDocASSEMBLY;
            }
            else if (extension == "" || extension == "")
            {
                docKind = 3;
                docType = (int)swDocumentTypes_e.swDocDRAWING;
            }

            int errors = 0;
            int warnings = 0;
            ModelDoc2 model = null;
            // Parts are opened silently and checked for weldments. A weldment part is closed again
            // by its title, the message is set and null is returned, which BuildExportReport
            // treats like a failed open. A null from OpenDoc6 is returned directly without a
            // message.
            if (docKind == 1)
            {
                model = SwAddin.SwApp.OpenDoc6(path, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref errors, ref warnings);
                if (model == null)
                {
                    return model;
                }
                PartDoc part = (PartDoc)model;
                if (part.IsWeldment())
                {
                    SwAddin.SwApp.CloseDoc(model.GetTitle());
                    message = "";
                    return null;
                }
                return model;
            }
            // Assemblies and drawings open lightweight with the type chosen above. The errors and
            // warnings codes are not inspected, so a failure shows only as a null model.
            model = SwAddin.SwApp.OpenDoc6(path, docType, (int)swOpenDocOptions_e.swOpenDocOptions_LoadLightweight, string.Empty, ref errors, ref warnings);
            return model;
        }

        /// <summary>
        /// 需要导出的配置
        /// </summary>
        private List<string> GetConfigurationList(ModelDoc2 model, int docKind)
        {
            List<string> configurations = new List<string>();
            // Drawings always yield exactly one empty entry, so ExportConfiguration runs once for
            // them whatever the check boxes say.
            if (docKind == 3)
            {
                configurations.Add(string.Empty);
            }
            else
            {
                // Example: with configurations A and B, checking includeConfigsCheck and
                // defaultConfigCheck gives A, B and an empty entry. The active configuration is
                // added only when the full list was not, since the full list already holds it.
                // With nothing checked the list is empty and no export runs.
                if (includeConfigsCheck.Checked)
                {
                    string[] configNames = (string[])model.GetConfigurationNames();
                    configurations.AddRange(configNames);
                }
                if (activeConfigCheck.Checked && !includeConfigsCheck.Checked)
                {
                    Configuration activeConfig = model.ConfigurationManager.ActiveConfiguration;
                    configurations.Add(activeConfig.Name);
                }
                if (defaultConfigCheck.Checked)
                {
                    configurations.Add(string.Empty);
                }
            }
            return configurations;
        }

        private string BuildExportReport(string path)
        {
            // docKind starts at 1, and OpenDocument overwrites it only for recognized extensions.
            int docKind = 1;
            string report = "";
            ModelDoc2 model = OpenDocument(path, ref docKind, ref report);
            if (model == null)
            {
                // When the open fails, any message from OpenDocument, such as the weldment case,
                // is returned. The path is not added to names, and there is no document to close.
                report = report + "";
                return report;
            }

            int exportedCount = 0;
            List<string> configurations = GetConfigurationList(model, docKind);
            foreach (string configuration in configurations)
            {
                // ExportConfiguration adds to exportedCount through its ref parameter and returns
                // text that is appended to the report in configuration order.
                report = report + ExportConfiguration(model, configuration, ref exportedCount);
            }
            // The model is saved only if at least one configuration was exported, so a document
            // with no exports is closed without being written.
            if (exportedCount > 0)
            {
                model.Save();
            }
            report = report + "" + exportedCount.ToString() + "";
            names.Add(path);
            // The document is closed by its title after the count is written into the report and
            // the path is added to names.
            SwAddin.SwApp.CloseDoc(model.GetTitle());
            return report;
        }
    }
}
