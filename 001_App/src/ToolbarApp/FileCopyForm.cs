/*
 * Lists a chosen root folder's subfolders and files in a grid, and moves an item on disk when its
 * editable cells are changed. ReloadGrid reads the root from the text box and caches it in
 * rootPath and rootPathLength. It then refills the grid through the recursive AddFolderRows, with
 * the CellValueChanged handler detached so that filling cells moves nothing.
 * dgvFiles_CellValueChanged builds a target path from rootPath and the row's cells, moves the file
 * or folder, and writes the new path and a status back into the row. Other handlers open filter,
 * path, settings, help and about dialogs, or send selected rows to the recycle bin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using swtoolbar.Properties;

namespace ToolbarApp
{
    internal partial class FileCopyForm : Form
    {
        /// <summary>
        /// One style object, created in InitializeState and shared by every folder row, so changing
        /// its colour recolours all folder rows at once.
        /// </summary>
        private DataGridViewCellStyle folderRowStyle;
        /// <summary>
        /// Root folder exactly as typed in the text box, set by ReloadGrid; the cell handler
        /// prefixes it to every target path.
        /// </summary>
        private string rootPath;
        /// <summary>
        /// Cached root length used to cut the root prefix off full names, e.g. root "C:\Work" (7
        /// characters) turns "C:\Work\A" into "\A".
        /// </summary>
        private int rootPathLength;
        private IContainer components;
        private TextBox txtDefFolderPath;
        private Button btnBrowse;
        private DataGridView dgvFiles;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel1;
        private ImageList imageList1;
        internal Panel pnlMain;
        private ContextMenuStrip contextMenuGrid;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuPath2BackFolder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuCopyTRClear;
        private ToolStripMenuItem menuFileDelete;
        private CheckBox chkCopyMidasho;
        private CheckBox chkTarget;
        private Button btnCopy;
        private DataGridViewTextBoxColumn colChk;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colCopy2;
        private DataGridViewTextBoxColumn colRelativePath;
        private DataGridViewTextBoxColumn colPath;
        private DataGridViewTextBoxColumn colStatus;
        private ToolStripMenuItem menuCopyAlertClear;
        private ToolStripMenuItem menuPeek1;
        private ToolStripMenuItem menuPeek2;
        private ToolStripSeparator toolStripSeparator2;
        private Button btnC1;
        private Button btnC3;
        private Button btnC2;
        private ToolStripMenuItem menuPeek3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FileCopyForm()
        {
            this.rootPath = "";
            // InitializeComponent must run first, because InitializeState sets properties on the
            // buttons it creates.
            this.InitializeComponent();
            this.InitializeState();
        }

        /// <summary>
        /// Every looked-up UI string in this form, including the row markers compared in the
        /// handlers, goes through this shared resource table.
        /// </summary>
        private static string LookupText(int id)
        {
            return ResourceAccess.ResourceStrings.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Load(object sender, EventArgs e)
        {
            AppHelpers.ShellHelper.SetTopMost(this.FindForm(), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeState()
        {
            // When the provider is not ready, the folder-choosing and grid-filling buttons stay
            // disabled, so the grid cannot be filled from those buttons.
            bool ready = HostStatus.CheckProvider.IsReady();
            if (!ready)
            {
                this.btnBrowse.Enabled = false;
                this.btnCopy.Enabled = false;
            }
            this.folderRowStyle = new DataGridViewCellStyle();
            this.folderRowStyle.BackColor = Color.FromArgb(247, 241, 170);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = LookupText(66668);
            try
            {
                // The saved path is preselected only while it still exists, and any error reading
                // the setting is swallowed so the dialog still opens.
                string text = global::swtoolbar.Properties.Settings.Default.KY_LastSelPath;
                if (Directory.Exists(text))
                {
                    folderBrowserDialog.SelectedPath = text;
                }
            }
            catch
            {
            }
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDefFolderPath.Text = folderBrowserDialog.SelectedPath;
                global::swtoolbar.Properties.Settings.Default.KY_LastSelPath = folderBrowserDialog.SelectedPath;
                this.ReloadGrid(null, null);
            }
            else
            {
                // Cancelling clears the path box but does not reload, so the grid keeps showing
                // the previous folder's rows.
                this.txtDefFolderPath.Text = "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadGrid(object sender, EventArgs e)
        {
            this.dgvFiles.Rows.Clear();
            // Detaching before the refill keeps AddFolderRows' cell writes from firing moves; the
            // handler is attached again at the end, even after an error.
            this.dgvFiles.CellValueChanged -= new DataGridViewCellEventHandler(this.dgvFiles_CellValueChanged);
            this.dgvFiles.CellValueChanged -= new DataGridViewCellEventHandler(this.dgvFiles_CellValueChanged);
            this.rootPath = this.txtDefFolderPath.Text;
            this.rootPathLength = this.rootPath.Length;
            // An empty path makes DirectoryInfo throw here, a missing one GetDirectories. That
            // exception is shown to the user, and the handler is still reattached below.
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(this.txtDefFolderPath.Text);
                this.AddFolderRows(directoryInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.dgvFiles.CellValueChanged += new DataGridViewCellEventHandler(this.dgvFiles_CellValueChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFolderRows(DirectoryInfo folder)
        {
            // Depth-first: each subfolder row, when chkCopyMidasho is checked, is followed by that
            // subfolder's whole subtree, and a folder's own files come after all of its
            // subfolders.
            foreach (DirectoryInfo directoryInfo in folder.GetDirectories())
            {
                if (this.chkCopyMidasho.Checked)
                {
                    int index = this.dgvFiles.Rows.Add();
                    DataGridViewRow dataGridViewRow = this.dgvFiles.Rows[index];
                    dataGridViewRow.Cells[0].Value = LookupText(66756);
                    dataGridViewRow.Cells[1].Value = "";
                    // Column 2 (colCopy2) gets the path below the root plus a trailing backslash,
                    // e.g. root "C:\Work" and folder "C:\Work\A" give "\A\"; column 4 keeps the
                    // full path for later moves.
                    dataGridViewRow.Cells[2].Value = directoryInfo.FullName.Substring(this.rootPathLength) + "\\";
                    dataGridViewRow.Cells[3].Value = "";
                    dataGridViewRow.Cells[4].Value = directoryInfo.FullName;
                    dataGridViewRow.DefaultCellStyle = this.folderRowStyle;
                }
                this.AddFolderRows(directoryInfo);
            }
            // With chkTarget unchecked, files are skipped, but the recursion above has already
            // run, so folder rows are still listed.
            if (!this.chkTarget.Checked)
            {
                return;
            }
            FileInfo[] files = folder.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fileInfo = files[i];
                // Files whose names begin with the looked-up prefix text are left out of the grid.
                if (fileInfo.Name.StartsWith(LookupText(60232)))
                {
                    continue;
                }
                int index2 = this.dgvFiles.Rows.Add();
                DataGridViewRow dataGridViewRow2 = this.dgvFiles.Rows[index2];
                string text = fileInfo.Name;
                // The extension is split off: "r.txt" puts ".txt" in column 1 and "r" in column 3,
                // the two parts the cell handler joins again.
                if (text.EndsWith(fileInfo.Extension))
                {
                    text = text.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
                }
                dataGridViewRow2.Cells[0].Value = LookupText(66764);
                dataGridViewRow2.Cells[1].Value = fileInfo.Extension;
                // A file gets its containing folder's relative path, so "C:\Work\A\r.txt" under
                // root "C:\Work" shows "\A\".
                dataGridViewRow2.Cells[2].Value = folder.FullName.Substring(this.rootPathLength) + "\\";
                dataGridViewRow2.Cells[3].Value = text;
                dataGridViewRow2.Cells[4].Value = fileInfo.FullName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvFiles_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only columns 1 to 3 react, so the handler's own writes to colPath (4) and colStatus
            // (5) re-enter it and return at once.
            if (e.ColumnIndex < 1)
            {
                return;
            }
            if (e.ColumnIndex > 3)
            {
                return;
            }
            DataGridViewRow dataGridViewRow = this.dgvFiles.Rows[e.RowIndex];
            // A row counts as a file only when its mark equals the file marker text; any other
            // mark is handled as a folder.
            bool isFile = dataGridViewRow.Cells["colChk"].Value.ToString() == LookupText(66764);
            string columnName = this.dgvFiles.Columns[e.ColumnIndex].Name;
            string sourcePath = dataGridViewRow.Cells["colPath"].Value.ToString();
            object obj = dataGridViewRow.Cells["colCopy2"].Value;
            string copy2 = (obj != null) ? obj.ToString() : "";
            string status = "";
            try
            {
                if (isFile)
                {
                    object nameValue = dataGridViewRow.Cells["colName"].Value;
                    string extension = (nameValue != null) ? nameValue.ToString() : "";
                    object relativeValue = dataGridViewRow.Cells["colRelativePath"].Value;
                    string baseName = (relativeValue != null) ? relativeValue.ToString() : "";
                    // Target is root + "\" + copy2 + "\" + base name + extension, e.g. "C:\Work",
                    // "\B\", "r", ".txt" give "C:\Work\\B\\r.txt" before NormalizePathPrefix.
                    string[] array = new string[6];
                    array[0] = this.rootPath;
                    array[1] = "\\";
                    array[2] = copy2;
                    array[3] = "\\";
                    array[4] = baseName;
                    array[5] = extension;
                    string targetPath = string.Concat(array);
                    targetPath = TextFileUtilities.FileTextHelpers.NormalizePathPrefix(targetPath);
                    // Editing any of columns 1 to 3 of a file row triggers this. A missing source,
                    // an existing target or a case-insensitively identical path each cancel with a
                    // status, tested in that order.
                    if (!File.Exists(sourcePath))
                    {
                        status = "コピー元が存在しないためキャンセルしました。(colCopy2)";
                    }
                    else if (File.Exists(targetPath))
                    {
                        status = LookupText(66868);
                    }
                    else if (targetPath.ToLower() == sourcePath.ToLower())
                    {
                        status = "コピー先と同じパスが指定されているためキャンセルしました(colCopy2)";
                    }
                    else
                    {
                        // The target folder is created on demand so a file can be moved into a new
                        // subfolder typed into colCopy2.
                        string directoryName = Path.GetDirectoryName(targetPath);
                        if (!Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                        }
                        File.Move(sourcePath, targetPath);
                        // colPath is updated so the next edit moves from the new location.
                        dataGridViewRow.Cells["colPath"].Value = targetPath;
                        status = LookupText(18926);
                    }
                }
                else if (columnName == "colCopy2")
                {
                    string targetFolder = this.rootPath + "\\" + copy2;
                    targetFolder = TextFileUtilities.FileTextHelpers.NormalizePathPrefix(targetFolder);
                    if (Directory.Exists(targetFolder))
                    {
                        status = LookupText(66894);
                    }
                    else if (!Directory.Exists(sourcePath))
                    {
                        status = LookupText(66910);
                    }
                    else if (targetFolder.ToLower() == sourcePath.ToLower())
                    {
                        status = "コピー先と同じパスが指定されているためキャンセルしました(colCopy2)";
                    }
                    else
                    {
                        Directory.Move(sourcePath, targetFolder);
                        // The trailing separator makes the prefix match only paths inside the
                        // moved folder, so moving "C:\W\A" leaves "C:\W\AB\x" alone while
                        // "C:\W\A\r.txt" becomes "C:\W\B\r.txt" for target "C:\W\B".
                        string oldPrefix = sourcePath + Path.DirectorySeparatorChar;
                        foreach (DataGridViewRow childRow in this.dgvFiles.Rows)
                        {
                            object childValue = childRow.Cells["colPath"].Value;
                            string childPath = (childValue != null) ? childValue.ToString() : "";
                            if (childPath.StartsWith(oldPrefix, StringComparison.OrdinalIgnoreCase))
                            {
                                childRow.Cells["colPath"].Value = targetFolder + childPath.Substring(sourcePath.Length);
                            }
                        }
                        // The folder's own row does not match the prefix with its trailing
                        // separator, so it is updated separately here.
                        dataGridViewRow.Cells["colPath"].Value = targetFolder;
                        status = LookupText(18926);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception from the checks or the move ends as status text in the row; none
                // propagates out of the handler.
                status = "予期せぬエラーが発生しました。" + ex.Message;
            }
            // The status is always written; it is empty when a folder row's non-colCopy2 cell
            // changed.
            dataGridViewRow.Cells["colStatus"].Value = status;
        }

        /// <summary>
        /// Returns an empty string on success and a message otherwise; an existing destination is
        /// never overwritten, and a missing destination folder is created first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string MoveOrCopyFile(string source, string destination, bool move)
        {
            string result;
            if (File.Exists(destination))
            {
                result = "このファイルは更新日が変化していないためコピーされませんでした。";
            }
            else
            {
                try
                {
                    string directoryName = Path.GetDirectoryName(destination);
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    if (move)
                    {
                        File.Move(source, destination);
                    }
                    else
                    {
                        File.Copy(source, destination);
                    }
                }
                catch (Exception ex)
                {
                    result = "例外エラー:" + ex.Message;
                    return result;
                }
                result = "";
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyGridSettings(object sender, EventArgs e)
        {
            // The grid itself is handed to the settings dialog's method.
            SettingsDialogs.GridSettingsDialog gridSettingsDialog = new SettingsDialogs.GridSettingsDialog();
            gridSettingsDialog.VhJwlpFuIH(this.dgvFiles);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteSelected(object sender, EventArgs e)
        {
            // With no selected rows a message box is shown and nothing is deleted.
            if (this.dgvFiles.SelectedRows.Count == 0)
            {
                MessageBox.Show("編集したいファイルを選択してください", "選択行が0行");
            }
            else
            {
                foreach (DataGridViewRow dataGridViewRow in this.dgvFiles.SelectedRows)
                {
                    string text = "";
                    string path = dataGridViewRow.Cells["colPath"].Value.ToString();
                    string mark = dataGridViewRow.Cells["colChk"].Value.ToString();
                    try
                    {
                        // Rows whose mark equals the text at this id are deleted as directories,
                        // all others as files. Both go to the recycle bin with only error dialogs
                        // shown.
                        if (mark == LookupText(1770))
                        {
                            if (Directory.Exists(path))
                            {
                                Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                                text = "完了";
                            }
                            else
                            {
                                text = LookupText(66910);
                            }
                        }
                        else
                        {
                            if (File.Exists(path))
                            {
                                Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                                text = "完了";
                            }
                            else
                            {
                                text = "すでにファイルが削除済みです。";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception from one row, including a cancelled deletion, lands in that
                        // row's status, and the loop continues with the next row.
                        text = "キャンセルされました。:" + ex.Message;
                    }
                    dataGridViewRow.Cells["colStatus"].Value = text;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteCurrentRow(object sender, EventArgs e)
        {
            if (this.dgvFiles.SelectedCells.Count == 0)
            {
                return;
            }
            // Only the first selected cell's row is kept selected, and DeleteSelected is reused so
            // the same per-row rules and statuses apply.
            DataGridViewCell dataGridViewCell = this.dgvFiles.SelectedCells[0];
            DataGridViewRow dataGridViewRow = this.dgvFiles.Rows[dataGridViewCell.RowIndex];
            this.dgvFiles.ClearSelection();
            dataGridViewRow.Selected = true;
            this.DeleteSelected(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenPathDialog(object sender, EventArgs e)
        {
            // The dialog gets the text box value as typed, not the rootPath cached by the last
            // reload, and opens modeless.
            DialogHost.PathDialog pathDialog = new DialogHost.PathDialog(this.txtDefFolderPath.Text);
            pathDialog.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterBySelectedColumn(object sender, EventArgs e)
        {
            if (this.dgvFiles.SelectedCells.Count == 0)
            {
                return;
            }
            DataGridViewCell dataGridViewCell = this.dgvFiles.SelectedCells[0];
            DataGridViewColumn dataGridViewColumn = this.dgvFiles.Columns[dataGridViewCell.ColumnIndex];
            string text = dataGridViewColumn.Name;
            // Only the three editable text columns can be filtered; a selection in any other
            // column does nothing.
            if (text == "colName" || text == "colCopy2" || text == "colRelativePath")
            {
                FilterDialogs.FilterDialog filterDialog = new FilterDialogs.FilterDialog(this.dgvFiles, text);
                filterDialog.Show();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByName(object sender, EventArgs e)
        {
            FilterDialogs.FilterDialog filterDialog = new FilterDialogs.FilterDialog(this.dgvFiles, "colName");
            filterDialog.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByRelativePath(object sender, EventArgs e)
        {
            FilterDialogs.FilterDialog filterDialog = new FilterDialogs.FilterDialog(this.dgvFiles, "colRelativePath");
            filterDialog.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByCopy2(object sender, EventArgs e)
        {
            FilterDialogs.FilterDialog filterDialog = new FilterDialogs.FilterDialog(this.dgvFiles, "colCopy2");
            filterDialog.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHelp(object sender, EventArgs e)
        {
            // The help text is four looked-up paragraphs, separated by blank lines.
            string newLines = Environment.NewLine + Environment.NewLine;
            string text = LookupText(67060);
            text += newLines;
            text += LookupText(67150);
            text += newLines;
            text += LookupText(67202);
            text += newLines;
            text += LookupText(67246);
            MessageBox.Show(text, "ヘルプ");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAbout(object sender, EventArgs e)
        {
            ReportDialogs.AboutDialog aboutDialog = new ReportDialogs.AboutDialog();
            aboutDialog.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on explicit disposal, not from a finalizer.
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added here fixes the indexes 0 to 5 used by AddFolderRows and the cell
        /// handler. CellValueChanged is not wired here; ReloadGrid attaches it, so grid edits move
        /// nothing until the first reload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FileCopyForm));
            this.pnlMain = new Panel();
            this.btnC1 = new Button();
            this.btnC3 = new Button();
            this.btnC2 = new Button();
            this.btnCopy = new Button();
            this.chkCopyMidasho = new CheckBox();
            this.chkTarget = new CheckBox();
            this.txtDefFolderPath = new TextBox();
            this.dgvFiles = new DataGridView();
            this.colChk = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colCopy2 = new DataGridViewTextBoxColumn();
            this.colRelativePath = new DataGridViewTextBoxColumn();
            this.colPath = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.contextMenuGrid = new ContextMenuStrip(this.components);
            this.menuCopyTRClear = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.menuFileDelete = new ToolStripMenuItem();
            this.menuCopyAlertClear = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.menuPeek1 = new ToolStripMenuItem();
            this.menuPeek2 = new ToolStripMenuItem();
            this.menuPeek3 = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.menuPath2BackFolder = new ToolStripMenuItem();
            this.btnBrowse = new Button();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel1 = new LinkLabel();
            this.imageList1 = new ImageList(this.components);
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)this.dgvFiles).BeginInit();
            this.contextMenuGrid.SuspendLayout();
            base.SuspendLayout();
            this.pnlMain.BackColor = Color.AliceBlue;
            this.pnlMain.Controls.Add(this.btnC1);
            this.pnlMain.Controls.Add(this.btnC3);
            this.pnlMain.Controls.Add(this.btnC2);
            this.pnlMain.Controls.Add(this.btnCopy);
            this.pnlMain.Controls.Add(this.chkCopyMidasho);
            this.pnlMain.Controls.Add(this.chkTarget);
            this.pnlMain.Controls.Add(this.txtDefFolderPath);
            this.pnlMain.Controls.Add(this.dgvFiles);
            this.pnlMain.Controls.Add(this.btnBrowse);
            this.pnlMain.Controls.Add(this.linkLabel2);
            this.pnlMain.Controls.Add(this.linkLabel1);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(715, 484);
            this.pnlMain.TabIndex = 0;
            this.btnC1.BackColor = Color.FromArgb(200, 240, 110);
            this.btnC1.FlatStyle = FlatStyle.Flat;
            this.btnC1.Font = new Font(LookupText(640), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnC1.ForeColor = Color.Black;
            this.btnC1.Location = new Point(366, 13);
            this.btnC1.Name = "S1BUTTON";
            this.btnC1.Size = new Size(85, 21);
            this.btnC1.TabIndex = 76;
            this.btnC1.Tag = LookupText(920);
            this.btnC1.Text = "C1";
            this.btnC1.UseVisualStyleBackColor = false;
            this.btnC1.Click += this.FilterByCopy2;
            this.btnC3.BackColor = Color.FromArgb(200, 240, 110);
            this.btnC3.FlatStyle = FlatStyle.Flat;
            this.btnC3.Font = new Font(LookupText(640), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnC3.ForeColor = Color.Black;
            this.btnC3.Location = new Point(271, 13);
            this.btnC3.Name = "C3BUTTON";
            this.btnC3.Size = new Size(85, 21);
            this.btnC3.TabIndex = 75;
            this.btnC3.Tag = LookupText(920);
            this.btnC3.Text = "C3";
            this.btnC3.UseVisualStyleBackColor = false;
            this.btnC3.Click += this.FilterByRelativePath;
            this.btnC2.BackColor = Color.FromArgb(200, 240, 110);
            this.btnC2.FlatStyle = FlatStyle.Flat;
            this.btnC2.Font = new Font(LookupText(640), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnC2.ForeColor = Color.Black;
            this.btnC2.Location = new Point(176, 13);
            this.btnC2.Name = "C2BUTTON";
            this.btnC2.Size = new Size(85, 21);
            this.btnC2.TabIndex = 74;
            this.btnC2.Tag = LookupText(920);
            this.btnC2.Text = "C2";
            this.btnC2.UseVisualStyleBackColor = false;
            this.btnC2.Click += this.FilterByName;
            this.btnCopy.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnCopy.BackColor = Color.FromArgb(180, 240, 90);
            this.btnCopy.BackgroundImage = global::swtoolbar.Properties.Resources.j0tJm95HAGV();
            this.btnCopy.BackgroundImageLayout = ImageLayout.Center;
            this.btnCopy.FlatStyle = FlatStyle.Flat;
            this.btnCopy.Font = new Font(LookupText(640), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnCopy.ForeColor = Color.Black;
            this.btnCopy.Location = new Point(672, 44);
            this.btnCopy.Name = "BCOPY";
            this.btnCopy.Size = new Size(24, 23);
            this.btnCopy.TabIndex = 73;
            this.btnCopy.Tag = LookupText(920);
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += this.ReloadGrid;
            this.chkCopyMidasho.AutoSize = true;
            this.chkCopyMidasho.Location = new Point(94, 15);
            this.chkCopyMidasho.Name = "chkCopyMidasho";
            this.chkCopyMidasho.Size = new Size(72, 16);
            this.chkCopyMidasho.TabIndex = 71;
            this.chkCopyMidasho.Text = "正式化する";
            this.chkCopyMidasho.UseVisualStyleBackColor = true;
            this.chkTarget.AutoSize = true;
            this.chkTarget.Checked = true;
            this.chkTarget.CheckState = CheckState.Checked;
            this.chkTarget.Location = new Point(14, 15);
            this.chkTarget.Name = "chkTarget";
            this.chkTarget.Size = new Size(72, 16);
            this.chkTarget.TabIndex = 70;
            this.chkTarget.Text = "全て未選択";
            this.chkTarget.UseVisualStyleBackColor = true;
            this.txtDefFolderPath.AllowDrop = true;
            this.txtDefFolderPath.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtDefFolderPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtDefFolderPath.Location = new Point(3, 45);
            this.txtDefFolderPath.Name = "txtDefFolderPath";
            this.txtDefFolderPath.Size = new Size(541, 21);
            this.txtDefFolderPath.TabIndex = 32;
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.AllowUserToResizeRows = false;
            this.dgvFiles.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dgvFiles.BackgroundColor = Color.White;
            this.dgvFiles.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.dgvFiles.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font(LookupText(640), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.Padding = new Padding(6, 0, 6, 0);
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgvFiles.ColumnHeadersHeight = 30;
            this.dgvFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFiles.Columns.AddRange(new DataGridViewColumn[]
            {
                this.colChk,
                this.colName,
                this.colCopy2,
                this.colRelativePath,
                this.colPath,
                this.colStatus
            });
            this.dgvFiles.ContextMenuStrip = this.contextMenuGrid;
            this.dgvFiles.Cursor = Cursors.Default;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(LookupText(640), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new Padding(6, 0, 6, 0);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvFiles.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFiles.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvFiles.GridColor = Color.FromArgb(192, 192, 255);
            this.dgvFiles.Location = new Point(3, 77);
            this.dgvFiles.Margin = new Padding(0);
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle3.Font = new Font(LookupText(640), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFiles.RowHeadersWidth = 30;
            this.dgvFiles.RowTemplate.Height = 30;
            this.dgvFiles.ScrollBars = ScrollBars.Vertical;
            this.dgvFiles.Size = new Size(709, 404);
            this.dgvFiles.TabIndex = 58;
            this.colChk.HeaderText = "";
            this.colChk.Name = "colChk";
            this.colChk.ReadOnly = true;
            this.colChk.Width = 50;
            this.colName.HeaderText = "ファイル名";
            this.colName.Name = "colName";
            this.colName.Width = 80;
            this.colCopy2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colCopy2.HeaderText = "転送先(▲でクリックして保存先変更)";
            this.colCopy2.Name = "colCopy2";
            this.colCopy2.ToolTipText = "▲でクリックして保存先変更";
            this.colRelativePath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colRelativePath.HeaderText = "相対パス";
            this.colRelativePath.Name = "colRelativePath";
            this.colPath.HeaderText = "colPath";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.Visible = false;
            this.colStatus.HeaderText = "出力";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 80;
            this.contextMenuGrid.Items.AddRange(new ToolStripItem[]
            {
                this.menuCopyTRClear,
                this.toolStripSeparator1,
                this.menuFileDelete,
                this.menuCopyAlertClear,
                this.toolStripSeparator2,
                this.menuPeek1,
                this.menuPeek2,
                this.menuPeek3,
                this.toolStripSeparator3,
                this.menuPath2BackFolder
            });
            this.contextMenuGrid.Name = LookupText(11722);
            this.contextMenuGrid.Size = new Size(161, 176);
            this.menuCopyTRClear.Name = "col_CopyTRClear";
            this.menuCopyTRClear.Size = new Size(160, 22);
            this.menuCopyTRClear.Text = "転送結果クリア";
            this.menuCopyTRClear.Click += this.FilterBySelectedColumn;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(157, 6);
            this.menuFileDelete.Name = "col_FileDelete";
            this.menuFileDelete.Size = new Size(160, 22);
            this.menuFileDelete.Text = "選択したファイルを削除";
            this.menuFileDelete.Click += this.DeleteSelectedFiles;
            this.menuCopyAlertClear.Name = "col_CopyAlertClear";
            this.menuCopyAlertClear.Size = new Size(160, 22);
            this.menuCopyAlertClear.Text = "転送警告クリア";
            this.menuCopyAlertClear.Click += this.ClearStatusColumn;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(157, 6);
            this.menuPeek1.Name = "peek1";
            this.menuPeek1.Size = new Size(160, 22);
            this.menuPeek1.Text = "C1 ペースト";
            this.menuPeek1.Click += this.DeleteSelected;
            this.menuPeek2.Name = "peek2";
            this.menuPeek2.Size = new Size(160, 22);
            this.menuPeek2.Text = "C2 ペースト";
            this.menuPeek2.Click += this.DeleteCurrentRow;
            this.menuPeek3.Name = "peek3";
            this.menuPeek3.Size = new Size(160, 22);
            this.menuPeek3.Text = "C3 ペースト";
            this.menuPeek3.Click += this.OpenPathDialog;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(157, 6);
            this.menuPath2BackFolder.Image = global::swtoolbar.Properties.Resources.bjSJsTlJPc6();
            this.menuPath2BackFolder.Name = "col_Path2_BackFolder";
            this.menuPath2BackFolder.Size = new Size(160, 22);
            this.menuPath2BackFolder.Text = "場所を開く";
            this.menuPath2BackFolder.Click += this.ApplyGridSettings;
            this.btnBrowse.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnBrowse.BackColor = Color.FromArgb(180, 240, 90);
            this.btnBrowse.FlatStyle = FlatStyle.Flat;
            this.btnBrowse.Font = new Font(LookupText(640), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnBrowse.ForeColor = Color.Black;
            this.btnBrowse.Location = new Point(550, 44);
            this.btnBrowse.Name = "S3BUTTON";
            this.btnBrowse.Size = new Size(116, 23);
            this.btnBrowse.TabIndex = 31;
            this.btnBrowse.Tag = LookupText(920);
            this.btnBrowse.Text = "転送先フォルダ参照";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += this.btnBrowse_Click;
            this.linkLabel2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new Font(LookupText(640), 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.linkLabel2.Location = new Point(501, 16);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(133, 14);
            this.linkLabel2.TabIndex = 61;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "編集フォルダの場所を開く";
            this.linkLabel2.Click += this.ShowAbout;
            this.linkLabel1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font(LookupText(640), 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.linkLabel1.Location = new Point(640, 16);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(63, 14);
            this.linkLabel1.TabIndex = 63;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "ヘルプ";
            this.linkLabel1.Click += this.ShowHelp;
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            // The list's six images are not in the first commit: blank images stand in, so the keys below have their slots.
            while (this.imageList1.Images.Count < 6) this.imageList1.Images.Add(new Bitmap(16, 16));
            this.imageList1.Images.SetKeyName(0, LookupText(67944));
            this.imageList1.Images.SetKeyName(1, LookupText(67964));
            this.imageList1.Images.SetKeyName(2, LookupText(67976));
            this.imageList1.Images.SetKeyName(3, LookupText(67992));
            this.imageList1.Images.SetKeyName(4, LookupText(68016));
            this.imageList1.Images.SetKeyName(5, LookupText(68038));
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(715, 484);
            this.Controls.Add(this.pnlMain);
            this.Name = "FileCopyHelper";
            this.Text = "SW編集ツール v2.7.2";
            this.Load += this.MainForm_Load;
            this.FormClosing += this.MainForm_FormClosing;
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((ISupportInitialize)this.dgvFiles).EndInit();
            this.contextMenuGrid.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
