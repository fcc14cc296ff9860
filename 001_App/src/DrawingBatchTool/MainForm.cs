/*
 * Main window of a batch tool: it runs one of two per-file tasks over a list of paths, records
 * each outcome in a result table and gathers failed paths for later use. The display texts come
 * from a numeric-id resource lookup and are loaded into fields as the form is built.
 * ProcessFileList drives a run, then calls CheckRecords and re-enables the controls. Progress
 * reports resize and move the progress bar, and closing the form saves the states of a fixed,
 * ordered set of setting controls. Smaller handlers open help, item and layout dialogs and write a
 * SolidWorks model's custom properties into a map file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DrawingBatchTool
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each _text field holds the resource string whose id is in its name. These field
        /// initializers run before the constructor body, so every text is loaded before
        /// InitializeComponent runs. LookupString is static, which is what lets a field initializer
        /// call it.
        /// </summary>
        private object _text292668 = LookupString(292668);
        private object _text126146 = LookupString(126146);
        private object _text237768 = LookupString(237768);
        private object _text292760 = LookupString(292760);
        private object _text292812 = LookupString(292812);
        private object _text292864 = LookupString(292864);
        private object _text292916 = LookupString(292916);
        private object _text293200 = LookupString(293200);
        private object _text200136 = LookupString(200136);
        private object _text25592 = LookupString(25592);
        private object _text25620 = LookupString(25620);
        private object _text293228 = LookupString(293228);
        private object _text23154 = LookupString(23154);
        private object _text293256 = LookupString(293256);
        private object _text230852 = LookupString(230852);
        private object _text200232 = LookupString(200232);
        private object _text200164 = LookupString(200164);
        private object _text54776 = LookupString(54776);
        private object _text23746 = LookupString(23746);
        private object _text23262 = LookupString(23262);
        private object _text23314 = LookupString(23314);
        private object _text157722 = LookupString(157722);
        private object _text293284 = LookupString(293284);
        private object _text158098 = LookupString(158098);
        private object _text159062 = LookupString(159062);
        private object _text293336 = LookupString(293336);
        private object _text293516 = LookupString(293516);
        private object _text14866 = LookupString(14866);
        private object _text293824 = LookupString(293824);
        private object _text294020 = LookupString(294020);
        private object _text294088 = LookupString(294088);
        private object _text294140 = LookupString(294140);
        private object _text294192 = LookupString(294192);
        private object _text294244 = LookupString(294244);
        private object _text217890 = LookupString(217890);
        private object _text294272 = LookupString(294272);
        private object _text294324 = LookupString(294324);
        private object _text294376 = LookupString(294376);
        private object _text294428 = LookupString(294428);
        private object _text294520 = LookupString(294520);
        private object _text294572 = LookupString(294572);
        private object _text294640 = LookupString(294640);
        private object _text294692 = LookupString(294692);
        private object _text233568 = LookupString(233568);
        private object _text294720 = LookupString(294720);
        private object _text294748 = LookupString(294748);
        private object _text294864 = LookupString(294864);
        private object _text294956 = LookupString(294956);
        private object _text38644 = LookupString(38644);
        private object _text51980 = LookupString(51980);
        private object _text52176 = LookupString(52176);
        private object _text52420 = LookupString(52420);
        private object _text52552 = LookupString(52552);
        private object _text52748 = LookupString(52748);
        private object _text52776 = LookupString(52776);
        private object _text52804 = LookupString(52804);
        private object _text295088 = LookupString(295088);
        private object _text53956 = LookupString(53956);
        private object _text8524 = LookupString(8524);
        private object _text295156 = LookupString(295156);
        private object _text25648 = LookupString(25648);
        private object _text295248 = LookupString(295248);
        private object _text295300 = LookupString(295300);
        private object _text3836 = LookupString(3836);
        private object _text295352 = LookupString(295352);
        private object _text39044 = LookupString(39044);
        private object _text54828 = LookupString(54828);
        private object _text55900 = LookupString(55900);
        private object _text55928 = LookupString(55928);
        private object _text39252 = LookupString(39252);
        private object _text55956 = LookupString(55956);
        private object _text13154 = LookupString(13154);
        private object _text39304 = LookupString(39304);
        private object _text39448 = LookupString(39448);
        private object _text295404 = LookupString(295404);
        private object _text210102 = LookupString(210102);
        private object _text209754 = LookupString(209754);
        private object _text209782 = LookupString(209782);
        private object _text209810 = LookupString(209810);
        private object _text57852 = LookupString(57852);
        private object _text57944 = LookupString(57944);
        private object _text57996 = LookupString(57996);
        private object _text58176 = LookupString(58176);
        private object _text58332 = LookupString(58332);
        private object _text58552 = LookupString(58552);
        private object _text58668 = LookupString(58668);
        private bool _flag1;
        private object _text3592 = LookupString(3592);
        /// <summary>
        /// Each row holds the task result or error message in column 0 and the file path in column
        /// 1, so the table needs at least two columns.
        /// </summary>
        private DataTable _resultTable;
        /// <summary>
        /// Gets the path of each file whose task returned an empty result or a result starting with
        /// the failure marker; paths whose task threw are not added here.
        /// </summary>
        private List<string> _failedFiles;
        /// <summary>
        /// ProcessFileList walks these paths in order and adds one result row per path.
        /// </summary>
        private List<string> _filePaths;
        private string _workText1 = "";
        private object _text21296 = LookupString(21296);
        private string _workText2 = "";
        private bool _flag2;
        private string _workText3 = "";
        private string _workText4 = "";
        private bool _flag3;
        private bool _flag4;
        /// <summary>
        /// The only flag here that starts as true; the others start as false.
        /// </summary>
        private bool _flag5 = true;
        private int _counter1;
        private int _counter2;
        private string _workText5 = "";
        /// <summary>
        /// Selects the task in ProcessFileList: 0 runs RunStandardTask and any other value runs
        /// RunAlternateTask. A value of 1 also makes CheckRecords skip its pass, so a mode such as
        /// 2 runs the alternate task and is still checked.
        /// </summary>
        private int _processingMode;
        private string _workText6 = "";
        private object _text295472 = LookupString(295472);
        private object _text211026 = LookupString(211026);
        private object _text211078 = LookupString(211078);
        private object _text208910 = LookupString(208910);
        private object _text201716 = LookupString(201716);
        private object _text295588 = LookupString(295588);
        private object _text295768 = LookupString(295768);
        private object _text295820 = LookupString(295820);
        private object _text295872 = LookupString(295872);
        private object _text49164 = LookupString(49164);
        private object _text47616 = LookupString(47616);
        private object _text295924 = LookupString(295924);
        private object _text48432 = LookupString(48432);
        private object _text296016 = LookupString(296016);
        private object _text296108 = LookupString(296108);
        private object _text296200 = LookupString(296200);
        private object _text150812 = LookupString(150812);
        private object _text49112 = LookupString(49112);
        private object _text48180 = LookupString(48180);
        private object _text296252 = LookupString(296252);
        private object _text296320 = LookupString(296320);
        private object _text48664 = LookupString(48664);
        private object _text48824 = LookupString(48824);
        private object _text296516 = LookupString(296516);
        private object _text296584 = LookupString(296584);
        private object _text296652 = LookupString(296652);
        private object _text296720 = LookupString(296720);
        private object _text296788 = LookupString(296788);
        private object _text92910 = LookupString(92910);
        private object _text296856 = LookupString(296856);
        private object _text296924 = LookupString(296924);
        private object _text297016 = LookupString(297016);
        private object _text49820 = LookupString(49820);
        private object _text49956 = LookupString(49956);
        private object _text37636 = LookupString(37636);
        private object _text50008 = LookupString(50008);
        private object _text37688 = LookupString(37688);
        private object _text37740 = LookupString(37740);
        private object _text37792 = LookupString(37792);
        private object _text50088 = LookupString(50088);
        private object _text50156 = LookupString(50156);
        private object _text50224 = LookupString(50224);
        private object _text38012 = LookupString(38012);
        private object _text50316 = LookupString(50316);
        private object _text50368 = LookupString(50368);
        private object _text50436 = LookupString(50436);
        private object _text50488 = LookupString(50488);
        private object _text38424 = LookupString(38424);
        private object _text38540 = LookupString(38540);
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components;
        private ListBox _fileListBox;
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Its range is reset from progress reports that carry a maximum in their user state.
        /// </summary>
        private ProgressBar _progressBar;
        private object _uiElement01;
        private Button _processButton;
        private object _uiElement02;
        private object _uiElement03;
        private Control _settingControl01;
        private Control _settingControl02;
        private object _uiElement04;
        internal object _uiElement05;
        private object _uiElement06;
        private object _uiElement07;
        private object _uiElement08;
        private object _uiElement09;
        private object _uiElement10;
        private object _uiElement11;
        private object _uiElement12;
        private object _uiElement13;
        private object _uiElement14;
        private Control _settingControl12;
        private Control _settingControl13;
        private object _uiElement15;
        private object _uiElement16;
        private object _uiElement17;
        private object _uiElement18;
        private object _uiElement19;
        private object _uiElement20;
        private object _uiElement21;
        private object _uiElement22;
        private object _uiElement23;
        private object _uiElement24;
        private object _uiElement25;
        private object _uiElement26;
        private object _uiElement27;
        private object _uiElement28;
        private object _uiElement29;
        private object _uiElement30;
        /// <summary>
        /// Shown only while ProcessFileList runs, with a running count of processed files.
        /// </summary>
        private Control _statusLabel;
        private object _uiElement31;
        private Control _settingControl05;
        private Control _settingControl04;
        private Control _settingControl07;
        private Control _settingControl10;
        private object _uiElement32;
        private object _uiElement33;
        private object _uiElement34;
        private Control _settingControl06;
        private object _uiElement35;
        private object _uiElement36;
        private object _uiElement37;
        private object _uiElement38;
        private Control _settingControl09;
        private object _uiElement39;
        private object _uiElement40;
        private Control _settingControl08;
        private object _uiElement41;
        private object _uiElement42;
        private object _uiElement43;
        private Control _settingControl14;
        private Control _settingControl03;
        private object _uiElement44;
        private object _uiElement45;
        /// <summary>
        /// Gets the layout text from LayoutLink_LinkClicked and is saved in slot 10 of
        /// SettingControls.
        /// </summary>
        private Control _layoutTextBox;
        private object _uiElement46;
        private Control _settingControl15;
        private Control _settingControl16;
        private object _uiElement47;
        private object _uiElement48;

        /// <summary>
        /// Field initializers, including every LookupString call, have run by the time the body
        /// starts.
        /// </summary>
        internal MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True only when the current local time falls inside a fixed window with both ends
        /// included. A time before the start or after the end returns false.
        /// </summary>
        private bool IsWithinEvaluationPeriod()
        {
            DateTime start = new DateTime(2019, 5, 1);
            DateTime end = new DateTime(2019, 8, 1);
            DateTime now = DateTime.Now;

            if (now < start)
            {
                return false;
            }

            if (now > end)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the setting controls under a key read from the resources, taking them in the order
        /// SettingControls gives.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Interop2.AppSettings.SaveControlStates(SettingControls, LookupString(297108));
        }

        /// <summary>
        /// Builds a new 16-slot array on each get. The slot order is the order passed to
        /// SaveControlStates, so moving a control to another slot or adding one changes the saved
        /// layout. The layout text box sits in slot 10, between the tenth and eleventh numbered
        /// setting controls.
        /// </summary>
        private Control[] SettingControls
        {
            get
            {
                Control[] controls = new Control[16];
                controls[0] = _settingControl01;
                controls[1] = _settingControl02;
                controls[2] = _settingControl03;
                controls[3] = _settingControl04;
                controls[4] = _settingControl05;
                controls[5] = _settingControl06;
                controls[6] = _settingControl07;
                controls[7] = _settingControl08;
                controls[8] = _settingControl09;
                controls[9] = _settingControl10;
                controls[10] = _layoutTextBox;
                controls[11] = _settingControl12;
                controls[12] = _settingControl13;
                controls[13] = _settingControl14;
                controls[14] = _settingControl15;
                controls[15] = _settingControl16;
                return controls;
            }
        }

        /// <summary>
        /// Opens the item's drop-down on hover. The sender must be a ToolStripMenuItem, because the
        /// as-cast gives null for any other type and the call would then throw.
        /// </summary>
        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            (sender as ToolStripMenuItem).ShowDropDown();
        }

        /// <summary>
        /// Double-clicking the list behaves like pressing the process button; the event args are
        /// passed as null, so that handler must not read them.
        /// </summary>
        private void FileList_DoubleClick(object sender, EventArgs e)
        {
            ProcessButton_Click(_processButton, null);
        }

        /// <summary>
        /// Only the Delete key is handled, and it is sent to the remove handler with a null sender
        /// and null args.
        /// </summary>
        private void FileList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemoveButton_Click(null, null);
            }
        }

        /// <summary>
        /// Only file-drop data is accepted. For any other data the handler returns early, so the
        /// effect stays as set on entry and the cursor does not change.
        /// </summary>
        private void FileList_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                return;
            }

            e.Effect = DragDropEffects.All;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// A report with no user state only moves the bar. A report with user state sets a new
        /// range of 0 to that value, which Convert.ToInt32 must be able to parse. For example,
        /// ReportProgress(0, 25) sets the range to 0..25 with the value 0, and a later
        /// ReportProgress(3) moves it to 3. A value outside the current range makes ProgressBar
        /// throw.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                _progressBar.Value = e.ProgressPercentage;
                return;
            }

            _progressBar.Minimum = 0;
            _progressBar.Maximum = Convert.ToInt32(e.UserState);
            _progressBar.Value = e.ProgressPercentage;
        }

        private void ProcessFileList()
        {
            // The total shown comes from the list box's item count, while the loop below walks
            // _filePaths.
            string statusPrefix = string.Concat((string)LookupString(40208), _fileListBox.Items.Count.ToString(), (string)LookupString(8200));
            _statusLabel.Text = statusPrefix;
            _statusLabel.Visible = true;

            int processedCount = 0;

            foreach (string filePath in _filePaths)
            {
                // The row is added before the task runs, so every path gets a row even when its
                // task throws.
                DataRow row = _resultTable.NewRow();
                row[1] = filePath;
                _resultTable.Rows.Add(row);

                try
                {
                    string result = "";

                    if (_processingMode == 0)
                    {
                        result = RunStandardTask(filePath);
                    }
                    else
                    {
                        result = RunAlternateTask(filePath);
                    }

                    // An empty result or one starting with the failure marker counts as a failure.
                    // Replace removes every occurrence of the marker, not only the leading one.
                    // With marker M, the result "M bad file" is stored as " bad file", and an
                    // empty result is stored as an empty string.
                    if (result.Length == 0 || result.StartsWith((string)LookupString(58942)))
                    {
                        row[0] = result.Replace((string)LookupString(58942), "");
                        _failedFiles.Add(filePath);
                    }
                    else
                    {
                        row[0] = result;
                    }
                }
                catch (Exception ex)
                {
                    // An exception only records its message; the path is not added to
                    // _failedFiles.
                    row[0] = ex.Message;
                }

                processedCount++;
                // Updates the counter after each file. The two Refresh calls repaint the label and
                // the form during the loop, so progress shows before the run ends.
                _statusLabel.Text = string.Concat(statusPrefix, processedCount.ToString(), (string)LookupString(40214));
                _statusLabel.Refresh();
                this.Refresh();
            }

            // Record checks run only after all files are done, and the controls are re-enabled
            // last.
            CheckRecords();
            _statusLabel.Visible = false;
            SetControlsEnabled(true);
        }

        /// <summary>
        /// Skipped entirely in mode 1. In any other mode, every non-null entry in the shared record
        /// table is passed to IsRecordValid and the returned value is ignored.
        /// </summary>
        private void CheckRecords()
        {
            if (_processingMode == 1)
            {
                return;
            }

            foreach (object record in FileRecords.FileRecord.Records.Values)
            {
                if (record == null)
                {
                    continue;
                }

                IsRecordValid((FileRecords.FileRecord)record);
            }
        }

        /// <summary>
        /// The topic is the sender's Tag text. A null sender, a null Tag or a sender that is not a
        /// menu item leaves it empty, because the failed cast is swallowed. The string "7" is
        /// always put in front: Tag 12 gives "712", and no tag gives "7".
        /// </summary>
        private void HelpMenuItem_Click(object sender, EventArgs e)
        {
            string topic = "";

            if (sender != null)
            {
                try
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                    if (menuItem.Tag != null)
                    {
                        topic = menuItem.Tag.ToString();
                    }
                }
                catch
                {
                }
            }

            ExitService.HelpLauncher.ShowHelpTopic("7" + topic);
        }

        private void ItemsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the item dialog modally, built with argument 0; nothing is read back after it
            // closes.
            s6DAPfc6clp3JsHgJK9.ItemProvider itemForm = new s6DAPfc6clp3JsHgJK9.ItemProvider(0);
            itemForm.ShowDialog();
        }

        /// <summary>
        /// Splits the model's path into parts and needs at least two of them. The map file path is
        /// part 0 joined with a resource suffix, and the key prefix is part 1 lowercased plus a
        /// resource separator. Each property read from the manager is then written under prefix +
        /// name, so keys do not depend on the letter case of part 1.
        /// </summary>
        private void ExportCustomProperties(ModelDoc2 model, CustomPropertyManager propertyManager)
        {
            string[] pathParts = (string[])FileTextUtilities.FileHelper.SplitPathParts(model.GetPathName());
            string mapPath = string.Concat(pathParts[0], (string)LookupString(297296));
            MapFiles.ResourceMapLoader resourceMap = new MapFiles.ResourceMapLoader(mapPath);
            string keyPrefix = string.Concat(pathParts[1].ToLower(), (string)LookupString(7114));

            List<CustomPropertyRecords.PropertyEntry> properties = ModelActions.ModelActionInvoker.GetProperties(propertyManager);

            foreach (CustomPropertyRecords.PropertyEntry property in properties)
            {
                resourceMap.SetValue(string.Concat(keyPrefix, property.Name), property.Value);
            }
        }

        private void LayoutLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the layout dialog with argument 4. Only on OK is the text box replaced, with
            // each resource separator in the returned text turned into a line break so that every
            // item shows on its own line. Cancel leaves the current text unchanged.
            DrawingDimensionTools.DimensionLayoutForm layoutForm = new DrawingDimensionTools.DimensionLayoutForm(4);

            if (layoutForm.ShowDialog() == DialogResult.OK)
            {
                _layoutTextBox.Text = ((string)layoutForm.GetLayoutText()).Replace((string)LookupString(16614), Environment.NewLine);
            }
        }

        /// <summary>
        /// Releases the designer components only when called from Dispose() rather than from a
        /// finalizer, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the resource loader's value as object, so callers cast it to string before
        /// joining or comparing.
        /// </summary>
        internal static object LookupString(int id)
        {
            return ResourceProvider.ResourceLoader.GetString(id);
        }
    }
}
