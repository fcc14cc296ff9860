using System.Collections.Generic;
using System.Windows.Forms;

namespace GridRowCopy
{
    partial class RowCopyForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.targetGrid = new System.Windows.Forms.DataGridView();
            this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.compare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveButton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.targetGrid)).BeginInit();
            // 
            // targetGrid
            // 
            this.targetGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.targetGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.result,
            this.compare});
            this.targetGrid.Location = new System.Drawing.Point(12, 12);
            this.targetGrid.Name = "dataGridView1";
            this.targetGrid.RowTemplate.Height = 23;
            this.targetGrid.Size = new System.Drawing.Size(491, 321);
            this.targetGrid.TabIndex = 0;
            // 
            // result
            // 
            this.result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.result.HeaderText = "修正データ:";
            this.result.Name = "result";
            this.result.ReadOnly = true;
            // 
            // compare
            // 
            this.compare.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.compare.HeaderText = "原本サーバ最新:";
            this.compare.Name = "compare";
            this.compare.ReadOnly = true;
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.SystemColors.Control;
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.saveButton.Location = new System.Drawing.Point(347, 354);
            this.saveButton.Name = "button1";
            this.saveButton.Size = new System.Drawing.Size(75, 20);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "保存(&S)";
            this.saveButton.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.button2.Location = new System.Drawing.Point(428, 354);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 20);
            this.button2.TabIndex = 2;
            this.button2.Text = "Excel出力(&O)";
            this.button2.UseVisualStyleBackColor = true;
        }

        #endregion

        internal System.Windows.Forms.DataGridView targetGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn result;
        private System.Windows.Forms.DataGridViewTextBoxColumn compare;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button button2;
    }
}
