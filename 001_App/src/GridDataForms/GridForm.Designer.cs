using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GridDataForms
{
    internal partial class GridForm
    {
        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            _dgvTDX = new DataGridView();
            col_strProductName = new DataGridViewTextBoxColumn();
            col_strShortDescription = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)_dgvTDX).BeginInit();
            SuspendLayout();
            // 
            // _dgvTDX
            // 
            _dgvTDX.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 245, 255);
            _dgvTDX.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            _dgvTDX.BackgroundColor = Color.White;
            _dgvTDX.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font(StringResources.StringTable.GetString(11588), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new Padding(6, 0, 6, 0);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            _dgvTDX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            _dgvTDX.ColumnHeadersHeight = 30;
            _dgvTDX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _dgvTDX.Columns.AddRange(new DataGridViewColumn[] { col_strProductName, col_strShortDescription });
            _dgvTDX.Cursor = Cursors.Default;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font(StringResources.StringTable.GetString(11588), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new Padding(6, 0, 6, 0);
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            _dgvTDX.DefaultCellStyle = dataGridViewCellStyle3;
            _dgvTDX.Dock = DockStyle.Fill;
            _dgvTDX.GridColor = Color.FromArgb(192, 192, 255);
            _dgvTDX.Location = new Point(0, 0);
            _dgvTDX.Margin = new Padding(0);
            _dgvTDX.MultiSelect = false;
            _dgvTDX.Name = StringResources.StringTable.GetString(0);
            _dgvTDX.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            _dgvTDX.RowHeadersVisible = false;
            _dgvTDX.RowHeadersWidth = 5;
            dataGridViewCellStyle4.BackColor = Color.AliceBlue;
            dataGridViewCellStyle4.Padding = new Padding(6, 0, 6, 0);
            _dgvTDX.RowsDefaultCellStyle = dataGridViewCellStyle4;
            _dgvTDX.RowTemplate.Height = 32;
            _dgvTDX.ScrollBars = ScrollBars.Vertical;
            _dgvTDX.Size = new Size(612, 299);
            _dgvTDX.TabIndex = 24;
            // 
            // col_strProductName
            // 
            col_strProductName.FillWeight = 200f;
            col_strProductName.HeaderText = StringResources.StringTable.GetString(176236);
            col_strProductName.Name = StringResources.StringTable.GetString(176246);
            col_strProductName.Width = 200;
            // 
            // col_strShortDescription
            // 
            col_strShortDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col_strShortDescription.FillWeight = 300f;
            col_strShortDescription.HeaderText = StringResources.StringTable.GetString(176258);
            col_strShortDescription.Name = StringResources.StringTable.GetString(176266);
            // 
            // GridForm
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(612, 299);
            Controls.Add(_dgvTDX);
            Name = StringResources.StringTable.GetString(176278);
            Text = StringResources.StringTable.GetString(176302);
            Load += new System.EventHandler(GridForm_Load);
            ((System.ComponentModel.ISupportInitialize)_dgvTDX).EndInit();
            ResumeLayout(false);
        }

        private DataGridView _dgvTDX;
        private DataGridViewTextBoxColumn col_strProductName;
        private DataGridViewTextBoxColumn col_strShortDescription;
    }
}
