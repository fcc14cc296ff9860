using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataGridApp
{
    // The layout of MainForm.cs's table window (its InitializeComponents), written from its fields and handlers: a menu
    // strip of four items over a grid that shows the given table, the grid's context menu, the load/closing handlers.
    // The items have no handler in the code.
    partial class MainForm
    {
        private void InitializeComponents()
        {
            this.__Fluent_Integer_Names__ = new System.ComponentModel.Container();
            this.toolStrip1 = new MenuStrip();
            this.toolStripButton1 = new ToolStripMenuItem();
            this.toolStripButton2 = new ToolStripMenuItem();
            this.toolStripButton3 = new ToolStripMenuItem();
            this.toolStripButton4 = new ToolStripMenuItem();
            this.dataGridView1 = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.__Fluent_Integer_Names__);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = this.text2;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = this.text3;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = this.text4;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = this.text5;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripButton4 });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = DockStyle.Top;

            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;

            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.MainMenuStrip = this.toolStrip1;
            this.Name = "MainForm";
            this.Text = this.text1;
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
