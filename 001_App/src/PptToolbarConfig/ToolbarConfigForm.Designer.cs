using System.Drawing;
using System.Windows.Forms;

namespace PptToolbarConfig
{
    partial class ToolbarConfigForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvList;
        private Button btnSave;
        private Button btnCancel;
        private Label lblMsg;
        private DataGridViewTextBoxColumn MaterialCode;
        private DataGridViewTextBoxColumn MaterialName;
        private DataGridViewTextBoxColumn Custom1;
        private DataGridViewTextBoxColumn Custom2;
        private ContextMenuStrip cms;
        private ToolStripMenuItem tmi_gv_1;
        private ToolStripMenuItem tmi_gv_2;
        private ToolStripSeparator tmiSeparator1;
        private ToolStripMenuItem tmiClear;
        private ToolStripMenuItem tmiSetValue;
        private ToolStripSeparator tmiSeparator2;
        private ToolStripMenuItem tmiOpen;
        private ToolStripMenuItem tmiDel;
        private ToolStripMenuItem tmiDel2;
        internal ComboBox fileComboBox;
        internal ComboBox pathComboBox;
        private Button btnFindPPT;
        private Button btnStlPath;
        private Button btnCopyPath;
        private Label lblPath;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dgvList = new DataGridView();
            this.MaterialCode = new DataGridViewTextBoxColumn();
            this.MaterialName = new DataGridViewTextBoxColumn();
            this.Custom1 = new DataGridViewTextBoxColumn();
            this.Custom2 = new DataGridViewTextBoxColumn();
            this.cms = new ContextMenuStrip(this.components);
            this.tmi_gv_1 = new ToolStripMenuItem();
            this.tmi_gv_2 = new ToolStripMenuItem();
            this.tmiSeparator1 = new ToolStripSeparator();
            this.tmiClear = new ToolStripMenuItem();
            this.tmiSetValue = new ToolStripMenuItem();
            this.tmiSeparator2 = new ToolStripSeparator();
            this.tmiOpen = new ToolStripMenuItem();
            this.tmiDel = new ToolStripMenuItem();
            this.tmiDel2 = new ToolStripMenuItem();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.lblMsg = new Label();
            this.fileComboBox = new ComboBox();
            this.pathComboBox = new ComboBox();
            this.btnFindPPT = new Button();
            this.btnStlPath = new Button();
            this.btnCopyPath = new Button();
            this.lblPath = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 245, 255);
            this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvList.BackgroundColor = Color.White;
            this.dgvList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font(LookupText(640), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new Padding(6, 0, 6, 0);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.ColumnHeadersHeight = 30;
            this.dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.Columns.AddRange(new DataGridViewColumn[] { this.MaterialCode, this.MaterialName, this.Custom1, this.Custom2 });
            this.dgvList.ContextMenuStrip = this.cms;
            this.dgvList.Cursor = Cursors.Default;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font(LookupText(640), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new Padding(6, 0, 6, 0);
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.GridColor = Color.FromArgb(192, 192, 255);
            this.dgvList.Location = new Point(0, 34);
            this.dgvList.Margin = new Padding(0);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = LookupText(10000);
            this.dgvList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowHeadersWidth = 5;
            dataGridViewCellStyle4.BackColor = Color.AliceBlue;
            dataGridViewCellStyle4.Padding = new Padding(6, 0, 6, 0);
            this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvList.RowTemplate.Height = 32;
            this.dgvList.ScrollBars = ScrollBars.Vertical;
            this.dgvList.Size = new Size(697, 367);
            this.dgvList.TabIndex = 23;
            // 
            // MaterialCode
            // 
            this.MaterialCode.HeaderText = LookupText(7064);
            this.MaterialCode.Name = LookupText(7076);
            // 
            // MaterialName
            // 
            this.MaterialName.HeaderText = LookupText(32056);
            this.MaterialName.Name = LookupText(32070);
            this.MaterialName.Width = 150;
            // 
            // Custom1
            // 
            this.Custom1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Custom1.FillWeight = 300F;
            this.Custom1.HeaderText = LookupText(32096);
            this.Custom1.Name = LookupText(32120);
            // 
            // Custom2
            // 
            this.Custom2.HeaderText = LookupText(32138);
            this.Custom2.Name = LookupText(32152);
            this.Custom2.Resizable = DataGridViewTriState.True;
            this.Custom2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Custom2.Width = 90;
            // 
            // cms
            // 
            this.cms.Items.AddRange(new ToolStripItem[] { this.tmi_gv_1, this.tmi_gv_2, this.tmiSeparator1, this.tmiClear, this.tmiSetValue, this.tmiSeparator2, this.tmiOpen, this.tmiDel, this.tmiDel2 });
            this.cms.Name = LookupText(11722);
            this.cms.Size = new Size(185, 170);
            // 
            // tmi_gv_1
            // 
            this.tmi_gv_1.Name = LookupText(23702);
            this.tmi_gv_1.Size = new Size(184, 22);
            this.tmi_gv_1.Text = LookupText(23746);
            this.tmi_gv_1.Click += new System.EventHandler(this.tmi_gv_1_Click);
            // 
            // tmi_gv_2
            // 
            this.tmi_gv_2.Name = LookupText(23658);
            this.tmi_gv_2.Size = new Size(184, 22);
            this.tmi_gv_2.Text = LookupText(10230);
            this.tmi_gv_2.Click += new System.EventHandler(this.tmi_gv_2_Click);
            // 
            // tmiSeparator1
            // 
            this.tmiSeparator1.Name = LookupText(4210);
            this.tmiSeparator1.Size = new Size(181, 6);
            // 
            // tmiClear
            // 
            this.tmiClear.Name = LookupText(32168);
            this.tmiClear.Size = new Size(184, 22);
            this.tmiClear.Text = LookupText(32222);
            this.tmiClear.Click += new System.EventHandler(this.tmiClear_Click);
            // 
            // tmiSetValue
            // 
            this.tmiSetValue.Name = LookupText(32238);
            this.tmiSetValue.Size = new Size(184, 22);
            this.tmiSetValue.Text = LookupText(32290);
            this.tmiSetValue.Click += new System.EventHandler(this.tmiSetValue_Click);
            // 
            // tmiSeparator2
            // 
            this.tmiSeparator2.Name = LookupText(4398);
            this.tmiSeparator2.Size = new Size(181, 6);
            // 
            // tmiOpen
            // 
            this.tmiOpen.Name = LookupText(32304);
            this.tmiOpen.Size = new Size(184, 22);
            this.tmiOpen.Text = LookupText(32350);
            this.tmiOpen.Click += new System.EventHandler(this.tmiOpen_Click);
            // 
            // tmiDel
            // 
            this.tmiDel.Name = LookupText(32362);
            this.tmiDel.Size = new Size(184, 22);
            this.tmiDel.Text = LookupText(32418);
            this.tmiDel.Click += new System.EventHandler(this.tmiDel_Click);
            // 
            // tmiDel2
            // 
            this.tmiDel2.Name = LookupText(32440);
            this.tmiDel2.Size = new Size(184, 22);
            this.tmiDel2.Text = LookupText(32496);
            this.tmiDel2.Click += new System.EventHandler(this.tmiDel2_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.BackColor = Color.FromArgb(180, 240, 180);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Location = new Point(507, 411);
            this.btnSave.Name = LookupText(32518);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 74;
            this.btnSave.Text = LookupText(10148);
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.FromArgb(180, 240, 180);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(597, 411);
            this.btnCancel.Name = LookupText(13162);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 75;
            this.btnCancel.Text = LookupText(13184);
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new Point(12, 416);
            this.lblMsg.Name = LookupText(502);
            this.lblMsg.Size = new Size(89, 12);
            this.lblMsg.TabIndex = 77;
            this.lblMsg.Text = LookupText(32536);
            // 
            // fileComboBox
            // 
            this.fileComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.fileComboBox.DropDownHeight = 100;
            this.fileComboBox.DropDownWidth = 160;
            this.fileComboBox.FormattingEnabled = true;
            this.fileComboBox.IntegralHeight = false;
            this.fileComboBox.ItemHeight = 12;
            this.fileComboBox.Items.AddRange(new object[] {
                LookupText(32554), LookupText(32576), LookupText(32598), LookupText(32624), LookupText(32646), "",
                LookupText(32672), "", LookupText(32694), "", LookupText(32736) });
            this.fileComboBox.Location = new Point(98, 412);
            this.fileComboBox.Name = LookupText(1116);
            this.fileComboBox.Size = new Size(132, 20);
            this.fileComboBox.TabIndex = 80;
            this.fileComboBox.Text = LookupText(32554);
            // 
            // pathComboBox
            // 
            this.pathComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pathComboBox.DropDownHeight = 200;
            this.pathComboBox.DropDownWidth = 180;
            this.pathComboBox.FormattingEnabled = true;
            this.pathComboBox.IntegralHeight = false;
            this.pathComboBox.ItemHeight = 12;
            this.pathComboBox.Items.AddRange(new object[] {
                LookupText(32764), LookupText(32782), LookupText(32808), LookupText(32830), "",
                LookupText(6600), LookupText(6620), LookupText(32862), LookupText(32878), LookupText(6640),
                LookupText(6652), LookupText(6664), LookupText(6678), LookupText(6692), LookupText(6704),
                LookupText(6716), LookupText(6770), LookupText(6830), LookupText(6866), LookupText(6900),
                LookupText(6948) });
            this.pathComboBox.Location = new Point(252, 412);
            this.pathComboBox.Name = LookupText(25974);
            this.pathComboBox.Size = new Size(166, 20);
            this.pathComboBox.TabIndex = 81;
            this.pathComboBox.Text = LookupText(32890);
            // 
            // btnFindPPT
            // 
            this.btnFindPPT.BackColor = Color.FromArgb(255, 222, 222);
            this.btnFindPPT.FlatStyle = FlatStyle.Flat;
            this.btnFindPPT.Location = new Point(14, 7);
            this.btnFindPPT.Name = LookupText(32910);
            this.btnFindPPT.Size = new Size(97, 22);
            this.btnFindPPT.TabIndex = 82;
            this.btnFindPPT.Tag = LookupText(32928);
            this.btnFindPPT.Text = LookupText(32954);
            this.btnFindPPT.UseVisualStyleBackColor = false;
            this.btnFindPPT.Click += new System.EventHandler(this.btnFindPPT_Click);
            // 
            // btnStlPath
            // 
            this.btnStlPath.BackColor = Color.White;
            this.btnStlPath.FlatStyle = FlatStyle.Flat;
            this.btnStlPath.Location = new Point(117, 7);
            this.btnStlPath.Name = LookupText(32964);
            this.btnStlPath.Size = new Size(97, 22);
            this.btnStlPath.TabIndex = 83;
            this.btnStlPath.Tag = LookupText(32980);
            this.btnStlPath.Text = LookupText(33014);
            this.btnStlPath.UseVisualStyleBackColor = false;
            this.btnStlPath.Click += new System.EventHandler(this.btnStlPath_Click);
            // 
            // btnCopyPath
            // 
            this.btnCopyPath.BackColor = Color.White;
            this.btnCopyPath.FlatStyle = FlatStyle.Flat;
            this.btnCopyPath.Location = new Point(220, 7);
            this.btnCopyPath.Name = LookupText(33028);
            this.btnCopyPath.Size = new Size(97, 22);
            this.btnCopyPath.TabIndex = 84;
            this.btnCopyPath.Tag = LookupText(33044);
            this.btnCopyPath.Text = LookupText(33078);
            this.btnCopyPath.UseVisualStyleBackColor = false;
            this.btnCopyPath.Click += new System.EventHandler(this.btnCopyPath_Click);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(337, 12);
            this.lblPath.Name = LookupText(33092);
            this.lblPath.Size = new Size(101, 12);
            this.lblPath.TabIndex = 85;
            this.lblPath.Text = LookupText(33116);
            // 
            // ToolbarConfigForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 249, 255);
            this.ClientSize = new Size(697, 440);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnCopyPath);
            this.Controls.Add(this.btnStlPath);
            this.Controls.Add(this.btnFindPPT);
            this.Controls.Add(this.pathComboBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.fileComboBox);
            this.Controls.Add(this.lblMsg);
            this.MaximizeBox = false;
            this.Name = LookupText(33136);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = LookupText(33166);
            this.Load += new System.EventHandler(this.ToolbarConfigForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.ToolbarConfigForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
