/*
 * Lets the user edit a two-column table of part names and configuration text and three option
 * settings, keeping the table in a data file beside the executable. The constructor fixes that
 * file path, and both the Load handler and the OK handler use it. On load, the saved settings fill
 * the radio buttons, combo box and checkbox, and the grid is bound to the table from the file, or
 * to built-in sample rows when the file gives nothing. OK copies the grid back to a table, trims
 * it with PartRowProcessor, saves it to the same file, stores the settings and closes. Cancel
 * closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;

using System.Runtime.CompilerServices;
using swtoolbar.Properties;

namespace PartsManagement
{
    /// <summary>
    /// Selector for parts in cfgs
    /// </summary>
    class PartsForm : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The child components are released only when disposing is true, while the base class
            // is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartsForm));
            this.PartDataGridView = new System.Windows.Forms.DataGridView();
            this.PartName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InCfgs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPartsOK = new System.Windows.Forms.Button();
            this.btnPartsCancel = new System.Windows.Forms.Button();
            this.txtPartText = new System.Windows.Forms.TextBox();
            this.lblPartSample = new System.Windows.Forms.Label();
            this.rbTaskPaneCfg = new System.Windows.Forms.RadioButton();
            this.rbFixedCfg = new System.Windows.Forms.RadioButton();
            this.cboPartNameStyle = new System.Windows.Forms.ComboBox();
            this.chkAutoClose = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PartDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // PartDataGridView
            // 
            this.PartDataGridView.AllowUserToResizeColumns = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.PartDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.PartDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PartDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.PartDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PartDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.PartDataGridView.ColumnHeadersHeight = 30;
            this.PartDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.PartDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PartName,
            this.InCfgs});
            this.PartDataGridView.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.PartDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.PartDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PartDataGridView.Location = new System.Drawing.Point(1, 51);
            this.PartDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.PartDataGridView.MultiSelect = false;
            this.PartDataGridView.Name = "PartDataGridView";
            this.PartDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.PartDataGridView.RowHeadersVisible = false;
            this.PartDataGridView.RowHeadersWidth = 5;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.PartDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.PartDataGridView.RowTemplate.Height = 30;
            this.PartDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.PartDataGridView.Size = new System.Drawing.Size(426, 342);
            this.PartDataGridView.TabIndex = 23;
            // 
            // PartName
            // 
            this.PartName.HeaderText = "Part";
            this.PartName.Name = "PartName";
            // 
            // InCfgs
            // 
            this.InCfgs.HeaderText = "InCfgs";
            this.InCfgs.Name = "InCfgs";
            // 
            // btnPartsOK
            // 
            this.btnPartsOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPartsOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(240)))), ((int)(((byte)(180)))));
            this.btnPartsOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPartsOK.Location = new System.Drawing.Point(455, 350);
            this.btnPartsOK.Name = "btnPartsOK";
            this.btnPartsOK.Size = new System.Drawing.Size(75, 23);
            this.btnPartsOK.TabIndex = 74;
            this.btnPartsOK.Text = "&OK";
            this.btnPartsOK.UseVisualStyleBackColor = false;
            this.btnPartsOK.Click += new System.EventHandler(this.btnPartsOK_Click);
            // 
            // btnPartsCancel
            // 
            this.btnPartsCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPartsCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(240)))), ((int)(((byte)(180)))));
            this.btnPartsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPartsCancel.Location = new System.Drawing.Point(536, 350);
            this.btnPartsCancel.Name = "btnPartsCancel";
            this.btnPartsCancel.Size = new System.Drawing.Size(75, 23);
            this.btnPartsCancel.TabIndex = 75;
            this.btnPartsCancel.Text = "&Cancel";
            this.btnPartsCancel.UseVisualStyleBackColor = false;
            this.btnPartsCancel.Click += new System.EventHandler(this.btnPartsCancel_Click);
            // 
            // txtPartText
            // 
            this.txtPartText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPartText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPartText.Location = new System.Drawing.Point(430, 51);
            this.txtPartText.Multiline = true;
            this.txtPartText.Name = "txtPartText";
            this.txtPartText.ReadOnly = true;
            this.txtPartText.Size = new System.Drawing.Size(204, 262);
            this.txtPartText.TabIndex = 76;
            this.txtPartText.Text = resources.GetString("txtPartText.Text");
            // 
            // lblPartSample
            // 
            this.lblPartSample.AutoSize = true;
            this.lblPartSample.Location = new System.Drawing.Point(338, 21);
            this.lblPartSample.Name = "lblPartSample";
            this.lblPartSample.Size = new System.Drawing.Size(89, 12);
            this.lblPartSample.TabIndex = 77;
            this.lblPartSample.Text = "Part Name Semple";
            // 
            // rbTaskPaneCfg
            // 
            this.rbTaskPaneCfg.AutoSize = true;
            this.rbTaskPaneCfg.Checked = true;
            this.rbTaskPaneCfg.Location = new System.Drawing.Point(12, 19);
            this.rbTaskPaneCfg.Name = "rbTaskPaneCfg";
            this.rbTaskPaneCfg.Size = new System.Drawing.Size(143, 16);
            this.rbTaskPaneCfg.TabIndex = 78;
            this.rbTaskPaneCfg.TabStop = true;
            this.rbTaskPaneCfg.Text = "Configure by TaskPane";
            this.rbTaskPaneCfg.UseVisualStyleBackColor = true;
            // 
            // rbFixedCfg
            // 
            this.rbFixedCfg.AutoSize = true;
            this.rbFixedCfg.Location = new System.Drawing.Point(170, 19);
            this.rbFixedCfg.Name = "rbFixedCfg";
            this.rbFixedCfg.Size = new System.Drawing.Size(131, 16);
            this.rbFixedCfg.TabIndex = 79;
            this.rbFixedCfg.Text = "Configures containing ";
            this.rbFixedCfg.UseVisualStyleBackColor = true;
            // 
            // cboPartNameStyle
            // 
            this.cboPartNameStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPartNameStyle.FormattingEnabled = true;
            this.cboPartNameStyle.ItemHeight = 12;
            this.cboPartNameStyle.Items.AddRange(new object[] {
            "Name style 1",
            "Name style 2",
            "",
            "Name style 3",
            "",
            "Name style 4",
            "",
            "Name style 5",
            "",
            "Name style 6"});
            this.cboPartNameStyle.Location = new System.Drawing.Point(430, 17);
            this.cboPartNameStyle.Name = "cboPartNameStyle";
            this.cboPartNameStyle.Size = new System.Drawing.Size(204, 20);
            this.cboPartNameStyle.TabIndex = 80;
            // 
            // chkAutoClose
            // 
            this.chkAutoClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutoClose.AutoSize = true;
            this.chkAutoClose.Location = new System.Drawing.Point(455, 319);
            this.chkAutoClose.Name = "chkAutoClose";
            this.chkAutoClose.Size = new System.Drawing.Size(132, 16);
            this.chkAutoClose.TabIndex = 81;
            this.chkAutoClose.Text = "Close after copy";
            this.chkAutoClose.UseVisualStyleBackColor = true;
            // 
            // PartsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(636, 394);
            this.Controls.Add(this.chkAutoClose);
            this.Controls.Add(this.cboPartNameStyle);
            this.Controls.Add(this.rbFixedCfg);
            this.Controls.Add(this.rbTaskPaneCfg);
            this.Controls.Add(this.lblPartSample);
            this.Controls.Add(this.txtPartText);
            this.Controls.Add(this.btnPartsCancel);
            this.Controls.Add(this.btnPartsOK);
            this.Controls.Add(this.PartDataGridView);
            this.MaximizeBox = false;
            this.Name = "PartsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Part and Configure Selector";
            this.Load += new System.EventHandler(this.PartsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PartDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region Constructors

        /// <summary>
        /// Default Constructor, initializes child controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal PartsForm()
        {
            // This must run first, because it creates the controls and attaches the Load and Click
            // handlers that use them.
            InitializeComponent();

            // string.Concat adds no path separator, so the folder value must already end with one
            // for the file to sit inside that folder.
            dataFilePath = string.Concat(DialogService.ConnectionProvider.GetExecutableFolder(), "PartsInCfg.dat");
        }

        #endregion

        #region Private Methods..

        #region form event handling methods

        /// <summary>
        /// Returns the loaded table only when it is non-null and has at least one row. Otherwise it
        /// builds a fresh table with ten sample rows. For example, if an empty grid was saved, the
        /// next open finds zero rows and shows the samples again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DataTable BuildPartsTable()
        {
            DataTable isCfgdata;

            isCfgdata = (DataTable)TableLoader.LoadTable(dataFilePath, false);
            if (isCfgdata != null && isCfgdata.Rows.Count != 0)
            {
                return isCfgdata;
            }

            isCfgdata = new DataTable();

            DataRow isCfgdata_r;

            // The rows below are filled by index, and the Load handler renames headers through
            // Columns[0] and Columns[1], so this column order must stay the same.
            isCfgdata.Columns.Add("Part", typeof(string));
            isCfgdata.Columns.Add("InCfgs", typeof(string));

            // 1
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample1";
            isCfgdata_r[1] = "Not Selected All";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 2
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample2";
            isCfgdata_r[1] = "Not Selected Part";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 3
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample3_W2";
            isCfgdata_r[1] = "InCfgs3";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 4
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample4_W3";
            isCfgdata_r[1] = "InCfgs4";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 5
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample5_WEA";
            isCfgdata_r[1] = "In 2 cfgs";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 6
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample6-WEB-W";
            isCfgdata_r[1] = "InCfgs6";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 7
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample7";
            isCfgdata_r[1] = "InCfgs7";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 8
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample8";
            isCfgdata_r[1] = "InCfgs8";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 9
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "Sample9";
            isCfgdata_r[1] = "";
            isCfgdata.Rows.Add(isCfgdata_r);

            // 10
            isCfgdata_r = isCfgdata.NewRow();
            isCfgdata_r[0] = "";
            isCfgdata_r[1] = "";
            isCfgdata.Rows.Add(isCfgdata_r);

            return isCfgdata;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PartsForm_Load(object sender, EventArgs e)
        {
            DataTable consts = null;

            try
            {
                // If any setting read throws, the lines after it are skipped and the designer
                // defaults remain, with rbTaskPaneCfg checked and auto-close off.
                rbTaskPaneCfg.Checked = global::swtoolbar.Properties.Settings.Default.Part_InCfg;
                // Both buttons are set from the same flag, so exactly one of them ends up checked.
                rbFixedCfg.Checked = !global::swtoolbar.Properties.Settings.Default.Part_InCfg;
                cboPartNameStyle.Text = global::swtoolbar.Properties.Settings.Default.Part_NameStyle;
                chkAutoClose.Checked = global::swtoolbar.Properties.Settings.Default.Part_AutoClose;
            }
            catch
            {
            }

            consts = BuildPartsTable();
            if (consts != null)
            {
                // Clearing removes the designer-defined columns, so after binding the grid shows
                // only the columns generated from the DataTable, and those are renamed just below.
                PartDataGridView.Columns.Clear();
                PartDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                PartDataGridView.DataSource = consts;
                PartDataGridView.Columns[0].HeaderText = "Part";
                PartDataGridView.Columns[1].HeaderText = "InCfgs";
            }
            // Fill is applied only after binding, so it sizes the generated columns rather than
            // the designer ones.
            PartDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Runs after the grid is bound, passing the containing form and true.
            CoreUtilities.ControlEnabler.nbTNVEEGNCa(FindForm(), true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPartsOK_Click(object sender, EventArgs e)
        {
            DataGridTools.DataGridHelper Allower = new DataGridTools.DataGridHelper();
            PartRowProcessor TableTwist = new PartRowProcessor();
            DataTable dt = null;

            // The grid is converted, trimmed and saved before the settings. Because the save sits
            // outside the try, an exception there skips the settings and leaves the form open.
            dt = (DataTable)Allower.GridToTable(PartDataGridView);
            dt = (DataTable)TableTwist.TrimRows(dt);
            TableLoader.SaveTable(dataFilePath, dt, false);

            try
            {
                // Only the TaskPane choice is stored, and on load rbFixedCfg is restored as its
                // negation.
                global::swtoolbar.Properties.Settings.Default.Part_InCfg = rbTaskPaneCfg.Checked;
                // The combo box text is stored as typed or selected, and on load it is written
                // straight back to the Text property.
                global::swtoolbar.Properties.Settings.Default.Part_NameStyle = cboPartNameStyle.Text;
                global::swtoolbar.Properties.Settings.Default.Part_AutoClose = chkAutoClose.Checked;
                global::swtoolbar.Properties.Settings.Default.Save();
            }
            catch
            {
            }
            // The form closes even if saving the settings failed, because that failure is
            // swallowed above.
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPartsCancel_Click(object sender, EventArgs e)
        {
            // Neither the table file nor the settings are written, so grid edits and option
            // changes made in this session are discarded.
            Close();
        }

        #endregion

        #endregion

        #region Private Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView PartDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InCfgs;
        private System.Windows.Forms.Button btnPartsOK;
        private System.Windows.Forms.Button btnPartsCancel;
        private System.Windows.Forms.TextBox txtPartText;
        private System.Windows.Forms.Label lblPartSample;
        private System.Windows.Forms.RadioButton rbTaskPaneCfg;
        private System.Windows.Forms.RadioButton rbFixedCfg;
        private System.Windows.Forms.ComboBox cboPartNameStyle;
        private System.Windows.Forms.CheckBox chkAutoClose;
        /// <summary>
        /// This value is replaced in the constructor, so the Load and OK handlers always see the
        /// full file path.
        /// </summary>
        private string dataFilePath = "";

        #endregion
    }
}
