namespace DocumentTools
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Convert = new System.Windows.Forms.Button();
            this.btn_Selector = new System.Windows.Forms.Button();
            this.lsDwgPath = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GB3 = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Font = new System.Drawing.Font("宋体", 10F);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 96);
            this.panel1.TabIndex = 31;
            // 
            // btn_Convert
            // 
            this.btn_Convert.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Convert.FlatAppearance.BorderSize = 0;
            this.btn_Convert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Convert.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_Convert.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btn_Convert.Location = new System.Drawing.Point(25, 20);
            this.btn_Convert.Name = "btn_Convert";
            this.btn_Convert.Size = new System.Drawing.Size(200, 42);
            this.btn_Convert.TabIndex = 33;
            this.btn_Convert.Text = "选择Excel[1]|保存[2]";
            this.btn_Convert.UseVisualStyleBackColor = false;
            this.btn_Convert.Click += new System.EventHandler(this.btn_DWGTemplate_Click);
            // 
            // btn_Selector
            // 
            this.btn_Selector.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Selector.FlatAppearance.BorderSize = 0;
            this.btn_Selector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Selector.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_Selector.ForeColor = System.Drawing.Color.Black;
            this.btn_Selector.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btn_Selector.Location = new System.Drawing.Point(25, 68);
            this.btn_Selector.Name = "btn_Selector";
            this.btn_Selector.Size = new System.Drawing.Size(200, 40);
            this.btn_Selector.TabIndex = 34;
            this.btn_Selector.Text = "选择表格|添加话筒";
            this.btn_Selector.UseVisualStyleBackColor = false;
            this.btn_Selector.Click += new System.EventHandler(this.btn_ReFind_Click);
            // 
            // lsDwgPath
            // 
            this.lsDwgPath.AllowDrop = true;
            this.lsDwgPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsDwgPath.Font = new System.Drawing.Font("宋体", 10F);
            this.lsDwgPath.FormattingEnabled = true;
            this.lsDwgPath.ItemHeight = 15;
            this.lsDwgPath.Location = new System.Drawing.Point(0, 0);
            this.lsDwgPath.Name = "lsDwgPath";
            this.lsDwgPath.Size = new System.Drawing.Size(278, 109);
            this.lsDwgPath.TabIndex = 32;
            this.lsDwgPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox1_DragDrop);
            this.lsDwgPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBox1_DragEnter);
            this.lsDwgPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Lsdwgpath_KeyDown);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.GB3);
            this.panel2.Controls.Add(this.lsDwgPath);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Font = new System.Drawing.Font("宋体", 10F);
            this.panel2.ForeColor = System.Drawing.Color.Blue;
            this.panel2.Location = new System.Drawing.Point(256, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(278, 109);
            this.panel2.TabIndex = 36;
            // 
            // GB3
            // 
            this.GB3.Font = new System.Drawing.Font("宋体", 10F);
            this.GB3.ForeColor = System.Drawing.Color.Blue;
            this.GB3.Location = new System.Drawing.Point(31, 55);
            this.GB3.Name = "GB3";
            this.GB3.Size = new System.Drawing.Size(209, 47);
            this.GB3.TabIndex = 3;
            this.GB3.Text = "[话筒倒带模式]";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5.965909F, 10.5F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(534, 109);
            this.Controls.Add(this.btn_Selector);
            this.Controls.Add(this.btn_Convert);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.convertTextToExcel_FormClosing);
            this.Load += new System.EventHandler(this.OnBrowseClicked);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Convert;
        private System.Windows.Forms.Button btn_Selector;
        private System.Windows.Forms.Label description;
        private System.Windows.Forms.ListBox lsDwgPath;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox GB3;
    }
}
