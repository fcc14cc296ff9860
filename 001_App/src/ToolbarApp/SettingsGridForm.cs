/*
 * Shows a settings table in a four-column grid and lets the user reload, edit and save it against
 * one of three files in the executable's folder: a default file, a user file and an alternate
 * file. The constructor builds all three paths and points settingsFilePath at one of them, based
 * on the mode string and on which files exist. BuildDataTable and SaveButton_Click both read that
 * field. The Load, Import and List buttons each end by calling LoadGrid with the button that was
 * clicked. The source combo box text is restored from application settings when the form loads and
 * written back when it closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace ToolbarApp
{
    internal partial class SettingsGridForm : Form
    {
        /// <summary>
        /// Owns the context menu, which is constructed with this container, so Dispose releases
        /// both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView settingsGrid;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label sourceLabel;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem clearValueMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setValueMenuItem;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripMenuItem secondMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firstMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        internal System.Windows.Forms.ComboBox SourceComboBox;
        internal System.Windows.Forms.ComboBox TargetComboBox;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Button listButton;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteUserFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAlternateFileMenuItem;
        /// <summary>
        /// The file BuildDataTable reads and SaveButton_Click writes. In this class only the
        /// constructor assigns it, so later deleting or copying files does not redirect it.
        /// </summary>
        private string settingsFilePath;
        private string defaultFilePath;
        private string userFilePath;
        private string alternateFilePath;
        /// <summary>
        /// Mode passed to the constructor. It is lowercased and compared with two resource strings
        /// to choose settingsFilePath.
        /// </summary>
        private string settingsMode;

        /// <summary>
        /// Releases the component container only when called through Dispose(), not from
        /// finalization, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the grid is inside BeginInit/EndInit, so none of these property
        /// changes cause a relayout until the end. The column Names use ids 7638, 31432, 31482 and
        /// 31514. BuildDataTable uses the same ids for its fallback columns, and the menu handlers
        /// find the value cell by 31514. The source list includes empty strings as blank entries
        /// between groups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.settingsGrid = new System.Windows.Forms.DataGridView();
            this.categoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.firstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearValueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setValueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUserFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAlternateFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.sourceLabel = new System.Windows.Forms.Label();
            this.SourceComboBox = new System.Windows.Forms.ComboBox();
            this.TargetComboBox = new System.Windows.Forms.ComboBox();
            this.loadButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.listButton = new System.Windows.Forms.Button();
            this.headerLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            this.settingsGrid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(255, 245, 255);
            this.settingsGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.settingsGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.settingsGrid.BackgroundColor = System.Drawing.Color.White;
            this.settingsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font(GetResourceString(490), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.settingsGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.settingsGrid.ColumnHeadersHeight = 30;
            this.settingsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.settingsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.categoryColumn, this.keyColumn, this.descriptionColumn, this.valueColumn });
            this.settingsGrid.ContextMenuStrip = this.gridContextMenu;
            this.settingsGrid.Cursor = System.Windows.Forms.Cursors.Default;
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font(GetResourceString(490), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            defaultStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.settingsGrid.DefaultCellStyle = defaultStyle;
            this.settingsGrid.GridColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.settingsGrid.Location = new System.Drawing.Point(0, 34);
            this.settingsGrid.Margin = new System.Windows.Forms.Padding(0);
            this.settingsGrid.MultiSelect = false;
            this.settingsGrid.Name = GetResourceString(10160);
            this.settingsGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.settingsGrid.RowHeadersVisible = false;
            this.settingsGrid.RowHeadersWidth = 5;
            rowsStyle.BackColor = System.Drawing.Color.AliceBlue;
            rowsStyle.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.settingsGrid.RowsDefaultCellStyle = rowsStyle;
            this.settingsGrid.RowTemplate.Height = 32;
            this.settingsGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.settingsGrid.Size = new System.Drawing.Size(697, 367);
            this.settingsGrid.TabIndex = 23;
            this.categoryColumn.HeaderText = GetResourceString(7626);
            this.categoryColumn.Name = GetResourceString(7638);
            this.keyColumn.HeaderText = GetResourceString(31418);
            this.keyColumn.Name = GetResourceString(31432);
            this.keyColumn.Width = 150;
            this.descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionColumn.FillWeight = 300F;
            this.descriptionColumn.HeaderText = GetResourceString(31458);
            this.descriptionColumn.Name = GetResourceString(31482);
            this.valueColumn.HeaderText = GetResourceString(31500);
            this.valueColumn.Name = GetResourceString(31514);
            this.valueColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.valueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valueColumn.Width = 90;
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.firstMenuItem, this.secondMenuItem, this.separator1, this.clearValueMenuItem, this.setValueMenuItem, this.separator2, this.openMenuItem, this.deleteUserFileMenuItem, this.deleteAlternateFileMenuItem });
            this.gridContextMenu.Name = GetResourceString(11882);
            this.gridContextMenu.Size = new System.Drawing.Size(185, 170);
            this.firstMenuItem.Name = GetResourceString(12452);
            this.firstMenuItem.Size = new System.Drawing.Size(184, 22);
            this.firstMenuItem.Text = GetResourceString(12496);
            this.firstMenuItem.Click += new System.EventHandler(this.FirstMenuItem_Click);
            this.secondMenuItem.Name = GetResourceString(12506);
            this.secondMenuItem.Size = new System.Drawing.Size(184, 22);
            this.secondMenuItem.Text = GetResourceString(10390);
            this.secondMenuItem.Click += new System.EventHandler(this.SecondMenuItem_Click);
            this.separator1.Name = GetResourceString(4540);
            this.separator1.Size = new System.Drawing.Size(181, 6);
            this.clearValueMenuItem.Name = GetResourceString(31530);
            this.clearValueMenuItem.Size = new System.Drawing.Size(184, 22);
            this.clearValueMenuItem.Text = GetResourceString(31584);
            this.clearValueMenuItem.Click += new System.EventHandler(this.ClearValueMenuItem_Click);
            this.setValueMenuItem.Name = GetResourceString(31600);
            this.setValueMenuItem.Size = new System.Drawing.Size(184, 22);
            this.setValueMenuItem.Text = GetResourceString(31652);
            this.setValueMenuItem.Click += new System.EventHandler(this.SetValueMenuItem_Click);
            this.separator2.Name = GetResourceString(4728);
            this.separator2.Size = new System.Drawing.Size(181, 6);
            this.openMenuItem.Name = GetResourceString(31666);
            this.openMenuItem.Size = new System.Drawing.Size(184, 22);
            this.openMenuItem.Text = GetResourceString(31712);
            this.openMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            this.deleteUserFileMenuItem.Name = GetResourceString(31724);
            this.deleteUserFileMenuItem.Size = new System.Drawing.Size(184, 22);
            this.deleteUserFileMenuItem.Text = GetResourceString(31780);
            this.deleteUserFileMenuItem.Click += new System.EventHandler(this.DeleteUserFileMenuItem_Click);
            this.deleteAlternateFileMenuItem.Name = GetResourceString(31802);
            this.deleteAlternateFileMenuItem.Size = new System.Drawing.Size(184, 22);
            this.deleteAlternateFileMenuItem.Text = GetResourceString(31858);
            this.deleteAlternateFileMenuItem.Click += new System.EventHandler(this.DeleteAlternateFileMenuItem_Click);
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.saveButton.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Location = new System.Drawing.Point(507, 411);
            this.saveButton.Name = GetResourceString(18634);
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 74;
            this.saveButton.Text = GetResourceString(10308);
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Location = new System.Drawing.Point(597, 411);
            this.closeButton.Name = GetResourceString(13736);
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 75;
            this.closeButton.Text = GetResourceString(13758);
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.sourceLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.sourceLabel.AutoSize = true;
            this.sourceLabel.Location = new System.Drawing.Point(12, 416);
            this.sourceLabel.Name = GetResourceString(2080);
            this.sourceLabel.Size = new System.Drawing.Size(89, 12);
            this.sourceLabel.TabIndex = 77;
            this.sourceLabel.Text = GetResourceString(31880);
            this.SourceComboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.SourceComboBox.DropDownHeight = 100;
            this.SourceComboBox.DropDownWidth = 160;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.IntegralHeight = false;
            this.SourceComboBox.ItemHeight = 12;
            this.SourceComboBox.Items.AddRange(new object[] {
                GetResourceString(31898),
                GetResourceString(31920),
                GetResourceString(31942),
                GetResourceString(31968),
                GetResourceString(31990),
                "",
                GetResourceString(32016),
                "",
                GetResourceString(32038),
                "",
                GetResourceString(32080) });
            this.SourceComboBox.Location = new System.Drawing.Point(98, 412);
            this.SourceComboBox.Name = GetResourceString(1308);
            this.SourceComboBox.Size = new System.Drawing.Size(132, 20);
            this.SourceComboBox.TabIndex = 80;
            this.SourceComboBox.Text = GetResourceString(31898);
            this.TargetComboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.TargetComboBox.DropDownHeight = 200;
            this.TargetComboBox.DropDownWidth = 180;
            this.TargetComboBox.FormattingEnabled = true;
            this.TargetComboBox.IntegralHeight = false;
            this.TargetComboBox.ItemHeight = 12;
            this.TargetComboBox.Items.AddRange(new object[] {
                GetResourceString(32108),
                GetResourceString(32126),
                GetResourceString(32152),
                GetResourceString(32174),
                "",
                GetResourceString(7108),
                GetResourceString(7128),
                GetResourceString(32206),
                GetResourceString(32222),
                GetResourceString(7148),
                GetResourceString(7160),
                GetResourceString(7184),
                GetResourceString(7214),
                GetResourceString(7226),
                GetResourceString(7240),
                GetResourceString(7254),
                GetResourceString(7266),
                GetResourceString(7278),
                GetResourceString(7332),
                GetResourceString(7392),
                GetResourceString(7428),
                GetResourceString(7462),
                GetResourceString(7510) });
            this.TargetComboBox.Location = new System.Drawing.Point(252, 412);
            this.TargetComboBox.Name = GetResourceString(28866);
            this.TargetComboBox.Size = new System.Drawing.Size(166, 20);
            this.TargetComboBox.TabIndex = 81;
            this.TargetComboBox.Text = GetResourceString(32234);
            this.loadButton.BackColor = System.Drawing.Color.FromArgb(255, 222, 222);
            this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadButton.Location = new System.Drawing.Point(14, 7);
            this.loadButton.Name = GetResourceString(32254);
            this.loadButton.Size = new System.Drawing.Size(97, 22);
            this.loadButton.TabIndex = 82;
            this.loadButton.Tag = GetResourceString(32272);
            this.loadButton.Text = GetResourceString(32298);
            this.loadButton.UseVisualStyleBackColor = false;
            this.loadButton.Click += new System.EventHandler(this.LoadButton_Click);
            this.importButton.BackColor = System.Drawing.Color.White;
            this.importButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.importButton.Location = new System.Drawing.Point(117, 7);
            this.importButton.Name = GetResourceString(32308);
            this.importButton.Size = new System.Drawing.Size(97, 22);
            this.importButton.TabIndex = 83;
            this.importButton.Tag = GetResourceString(32324);
            this.importButton.Text = GetResourceString(32358);
            this.importButton.UseVisualStyleBackColor = false;
            this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
            this.listButton.BackColor = System.Drawing.Color.White;
            this.listButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listButton.Location = new System.Drawing.Point(220, 7);
            this.listButton.Name = GetResourceString(32372);
            this.listButton.Size = new System.Drawing.Size(97, 22);
            this.listButton.TabIndex = 84;
            this.listButton.Tag = GetResourceString(32388);
            this.listButton.Text = GetResourceString(32422);
            this.listButton.UseVisualStyleBackColor = false;
            this.listButton.Click += new System.EventHandler(this.ListButton_Click);
            this.headerLabel.AutoSize = true;
            this.headerLabel.Location = new System.Drawing.Point(337, 12);
            this.headerLabel.Name = GetResourceString(32436);
            this.headerLabel.Size = new System.Drawing.Size(101, 12);
            this.headerLabel.TabIndex = 85;
            this.headerLabel.Text = GetResourceString(32460);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
            this.ClientSize = new System.Drawing.Size(697, 440);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.listButton);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.TargetComboBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.settingsGrid);
            this.Controls.Add(this.SourceComboBox);
            this.Controls.Add(this.sourceLabel);
            this.MaximizeBox = false;
            this.Name = GetResourceString(32480);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = GetResourceString(32510);
            this.Load += new System.EventHandler(this.SettingsGridForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsGridForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.settingsGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Mode must not be null, because it is lowercased without a check.
        /// </summary>
        internal SettingsGridForm(string mode)
        {
            // Gives every path and mode field a non-null value before PrepareForm and
            // InitializeComponent run.
            settingsFilePath = "";
            defaultFilePath = "";
            userFilePath = "";
            alternateFilePath = "";
            settingsMode = "";
            PrepareForm(this);
            this.InitializeComponent();

            settingsMode = mode;
            defaultFilePath = GetAppDataPath() + GetResourceString(32536);
            userFilePath = GetAppDataPath() + GetResourceString(32576);
            alternateFilePath = GetAppDataPath() + GetResourceString(32624);
            // The default file is the fallback whenever neither mode matches or the matching file
            // is missing. For example, a mode that matches 2920 but has no user file on disk still
            // uses the default path.
            settingsFilePath = defaultFilePath;

            if (settingsMode.ToLower() == GetResourceString(2920) && System.IO.File.Exists(userFilePath))
            {
                settingsFilePath = userFilePath;
                // The early return means the alternate check below is only reached when the user
                // case did not apply.
                return;
            }

            if (settingsMode.ToLower() == GetResourceString(15300) && System.IO.File.Exists(alternateFilePath))
            {
                settingsFilePath = alternateFilePath;
            }
        }

        /// <summary>
        /// Restores the last source selection, then fills the grid the same way the Load button
        /// does.
        /// </summary>
        private void SettingsGridForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                string lastSelection = swtoolbar.Properties.Settings.Default.AddPPT_NameStl2;

                // A stored value of one character or fewer is ignored, so the designer's default
                // text stays in place.
                if (lastSelection.Length > 1)
                {
                    SourceComboBox.Text = lastSelection;
                }
            }
            catch (Exception ex)
            {
                // A failure reading the setting is only reported, and the grid still loads.
                global::ComHelpers.ComObjectReleaser.Report(ex.Message);
            }

            LoadGrid(loadButton);
            global::CoreUtilities.ControlEnabler.nbTNVEEGNCa(this.FindForm(), true);
        }

        private void SettingsGridForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Only non-empty text is stored. Because the load side requires more than one
                // character, a one-character value is saved but not restored next time.
                if (SourceComboBox.Text.Length > 0)
                {
                    swtoolbar.Properties.Settings.Default.AddPPT_NameStl2 = SourceComboBox.Text;
                    swtoolbar.Properties.Settings.Default.Save();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs in two phases. First, values in the second column (index 1) that start with
        /// resource 3776, but not with 32222, are passed to bEQae6oBIZ. Second, the grid is written
        /// to settingsFilePath.
        /// </summary>
        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                foreach (System.Windows.Forms.DataGridViewRow row in settingsGrid.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }

                    if (row.Cells[1].Value == null)
                    {
                        continue;
                    }

                    string value = row.Cells[1].Value.ToString();
                    if (value.StartsWith(GetResourceString(32222)))
                    {
                        continue;
                    }

                    if (!value.StartsWith(GetResourceString(3776)))
                    {
                        continue;
                    }

                    global::ItemValidator.ValueChecker.bEQae6oBIZ(value);
                }
            }
            catch
            {
            }

            try
            {
                global::DataGridHelper gridHelper = new global::DataGridHelper();
                global::PartRowProcessor rowProcessor = new global::PartRowProcessor();
                System.Data.DataTable table = (System.Data.DataTable)gridHelper.GridToTable(this.settingsGrid);
                // The grid content is converted to a DataTable and passed through TrimRows before
                // it is saved.
                table = (System.Data.DataTable)rowProcessor.TrimRows(table);
                bool saved = global::TableLoader.SaveTable(settingsFilePath, table, false);

                // The form moves 5 pixels right and down on every save, whether or not the save
                // succeeded.
                this.Left = this.Left + 5;
                this.Top = this.Top + 5;

                if (saved)
                {
                    System.Windows.Forms.MessageBox.Show(GetResourceString(18272));
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(GetResourceString(32672));
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void LoadButton_Click(object sender, System.EventArgs e)
        {
            LoadGrid(loadButton);
        }

        private void ImportButton_Click(object sender, System.EventArgs e)
        {
            // Only when the user file is missing does this ask whether to create it. Answering No
            // returns without reloading.
            if (!System.IO.File.Exists(userFilePath))
            {
                if (System.Windows.Forms.MessageBox.Show(GetResourceString(32690), GetResourceString(2718), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // If the default file is also missing, a message is shown, but LoadGrid still
                // runs. File.Copy never overwrites here, because this branch is only reached when
                // the target is absent.
                if (!System.IO.File.Exists(defaultFilePath))
                {
                    System.Windows.Forms.MessageBox.Show(GetResourceString(32734), GetResourceString(32774));
                }
                else
                {
                    System.IO.File.Copy(defaultFilePath, userFilePath);
                }
            }

            LoadGrid(importButton);
        }

        private void ListButton_Click(object sender, System.EventArgs e)
        {
            // Same flow as ImportButton_Click, but for the alternate file. It ends with
            // LoadGrid(listButton).
            if (!System.IO.File.Exists(alternateFilePath))
            {
                if (System.Windows.Forms.MessageBox.Show(GetResourceString(32802), GetResourceString(2718), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                if (!System.IO.File.Exists(defaultFilePath))
                {
                    System.Windows.Forms.MessageBox.Show(GetResourceString(32734), GetResourceString(32774));
                }
                else
                {
                    System.IO.File.Copy(defaultFilePath, alternateFilePath);
                }
            }

            LoadGrid(listButton);
        }

        /// <summary>
        /// Returns the table stored in settingsFilePath. If that load yields null or zero rows, it
        /// builds a fallback table with the grid's four column names, each typed through
        /// GetTypeHandle(16777221).
        /// </summary>
        internal System.Data.DataTable BuildDataTable()
        {
            System.Data.DataTable table = (System.Data.DataTable)global::TableLoader.LoadTable(settingsFilePath, false);

            if (table != null && table.Rows.Count != 0)
            {
                return table;
            }

            // The fallback has eleven rows. Column 0 is set on every row and column 1 on all but
            // one. Column 2 is filled only in two rows and column 3 never, so those cells stay
            // DBNull. The final row is blank. Several column 1 values reuse ids from the target
            // combo list (7128, 32206, 32222, 7266). Rows whose second column starts with 32222
            // are the ones the save pass skips.
            table = new System.Data.DataTable();
            table.Columns.Add(GetResourceString(7638), System.Type.GetTypeFromHandle(GetTypeHandle(16777221)));
            table.Columns.Add(GetResourceString(31432), System.Type.GetTypeFromHandle(GetTypeHandle(16777221)));
            table.Columns.Add(GetResourceString(31482), System.Type.GetTypeFromHandle(GetTypeHandle(16777221)));
            table.Columns.Add(GetResourceString(31514), System.Type.GetTypeFromHandle(GetTypeHandle(16777221)));

            System.Data.DataRow row = table.NewRow();
            row[0] = GetResourceString(498);
            row[1] = GetResourceString(32206);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(1598);
            row[1] = GetResourceString(7128);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(32878);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(32890);
            row[1] = GetResourceString(32222);
            row[2] = GetResourceString(32898);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(32960);
            row[1] = GetResourceString(32968);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(32978);
            row[1] = GetResourceString(1104);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(26140);
            row[1] = GetResourceString(32986);
            row[2] = GetResourceString(32996);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(33038);
            row[1] = GetResourceString(7266);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(33050);
            row[1] = GetResourceString(32222);
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = GetResourceString(11068);
            row[1] = "";
            table.Rows.Add(row);

            row = table.NewRow();
            row[0] = "";
            row[1] = "";
            table.Rows.Add(row);

            return table;
        }

        /// <summary>
        /// With MultiSelect off, the first selected cell identifies the single current row. The
        /// value column cell is blanked in the grid only, and nothing is written to disk until Save
        /// is pressed.
        /// </summary>
        private void ClearValueMenuItem_Click(object sender, System.EventArgs e)
        {
            if (settingsGrid.SelectedCells.Count == 0)
            {
                return;
            }

            int rowIndex = settingsGrid.SelectedCells[0].RowIndex;
            settingsGrid.Rows[rowIndex].Cells[GetResourceString(31514)].Value = "";
        }

        /// <summary>
        /// Same row lookup as ClearValueMenuItem_Click, but it writes resource 33060 into the value
        /// column.
        /// </summary>
        private void SetValueMenuItem_Click(object sender, System.EventArgs e)
        {
            if (settingsGrid.SelectedCells.Count == 0)
            {
                return;
            }

            int rowIndex = settingsGrid.SelectedCells[0].RowIndex;
            settingsGrid.Rows[rowIndex].Cells[GetResourceString(31514)].Value = GetResourceString(33060);
        }

        /// <summary>
        /// Starts a process on the executable folder joined with resource 33066.
        /// </summary>
        private void OpenMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(GetAppDataPath() + GetResourceString(33066));
        }

        /// <summary>
        /// Deletes the user file if it exists and shows the same message either way. The grid and
        /// settingsFilePath are not refreshed.
        /// </summary>
        private void DeleteUserFileMenuItem_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(userFilePath))
            {
                System.IO.File.Delete(userFilePath);
            }

            System.Windows.Forms.MessageBox.Show(GetResourceString(33082));
        }

        /// <summary>
        /// Same as DeleteUserFileMenuItem_Click, applied to the alternate file.
        /// </summary>
        private void DeleteAlternateFileMenuItem_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(alternateFilePath))
            {
                System.IO.File.Delete(alternateFilePath);
            }

            System.Windows.Forms.MessageBox.Show(GetResourceString(33082));
        }

        /// <summary>
        /// Every caption, control name and file name in this form is fetched through this lookup by
        /// integer id.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return (string)global::ResourceLookup.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// Used only by BuildDataTable, which passes this handle to Type.GetTypeFromHandle to type
        /// its fallback columns.
        /// </summary>
        private static System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            return global::MetadataResolver.RuntimeHandleResolver.ibHGEFsOhpFiA(token);
        }

        /// <summary>
        /// Returns the folder from GetExecutableFolder. The three settings paths and the opened
        /// path are this value with a resource string appended.
        /// </summary>
        private static string GetAppDataPath()
        {
            return (string)global::DialogService.ConnectionProvider.GetExecutableFolder();
        }
    }
}
