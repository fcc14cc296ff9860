using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataGridEditor
{
    // The form's layout (its InitializeComponent), written from its fields and handlers: a tool strip with reload
    // (button1_Click), add row (AddNewRow) and save (btnsave, SaveChanges), and the grid bound through bindingSource.
    internal partial class TableEditorForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new DataGridView();
            this.toolStrip1 = new ToolStrip();
            this.bindingSource = new BindingSource(this.components);
            this.toolStripItem1 = new ToolStripButton();
            this.toolStripItem2 = new ToolStripSeparator();
            this.toolStripItem3 = new ToolStripButton();
            this.toolStripItem4 = new ToolStripSeparator();
            this.btnsave = new ToolStripButton();
            this.toolStripItem5 = new ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            this.toolStripItem1.Name = "toolStripItem1";
            this.toolStripItem1.Text = this.resourceText2;
            this.toolStripItem1.Click += new EventHandler(this.button1_Click);
            this.toolStripItem2.Name = "toolStripItem2";
            this.toolStripItem3.Name = "toolStripItem3";
            this.toolStripItem3.Text = this.resourceText3;
            this.toolStripItem3.Click += new EventHandler(this.AddNewRow);
            this.toolStripItem4.Name = "toolStripItem4";
            this.btnsave.Name = "btnsave";
            this.btnsave.Text = this.resourceText4;
            this.btnsave.Click += new EventHandler(this.SaveChanges);
            this.toolStripItem5.Name = "toolStripItem5";
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripItem1, this.toolStripItem2, this.toolStripItem3,
                this.toolStripItem4, this.btnsave, this.toolStripItem5 });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = DockStyle.Top;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            this.ClientSize = new Size(700, 450);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TableEditorForm";
            this.Text = this.resourceText1;
            this.Load += new EventHandler(this.TableEditorForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
