namespace FolderSorter
{
    partial class FolderSorterForm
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnRename = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.cbFrom = new System.Windows.Forms.ComboBox();
            this.cbTo = new System.Windows.Forms.ComboBox();
            this.gbRename = new System.Windows.Forms.GroupBox();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnMergeTables = new System.Windows.Forms.Button();
            this.btnFlatten = new System.Windows.Forms.Button();
            this.btnConvertFormat = new System.Windows.Forms.Button();
            this.btnConvertFiles = new System.Windows.Forms.Button();
            this.btnCheckFiles = new System.Windows.Forms.Button();
            this.btnCheckByType = new System.Windows.Forms.Button();
            this.btnMarkRows = new System.Windows.Forms.Button();
            this.gbRename.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(262, 52);
            this.btnRename.Name = GetResourceString(7826);
            this.btnRename.Size = new System.Drawing.Size(75, 23);
            this.btnRename.TabIndex = 0;
            this.btnRename.Text = GetResourceString(64758);
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(45, 29);
            this.lblFrom.Name = GetResourceString(2080);
            this.lblFrom.Size = new System.Drawing.Size(59, 12);
            this.lblFrom.TabIndex = 3;
            this.lblFrom.Text = GetResourceString(64770);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(9, 57);
            this.lblTo.Name = GetResourceString(70);
            this.lblTo.Size = new System.Drawing.Size(95, 12);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = GetResourceString(64784);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(13, 12);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(471, 21);
            this.txtPath.TabIndex = 8;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(490, 11);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 9;
            this.btnFind.Text = "Folder";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // cbFrom
            // 
            this.cbFrom.FormattingEnabled = true;
            this.cbFrom.Items.AddRange(new object[] {
            GetResourceString(64834),
            GetResourceString(64846)});
            this.cbFrom.Location = new System.Drawing.Point(119, 21);
            this.cbFrom.Name = GetResourceString(1848);
            this.cbFrom.Size = new System.Drawing.Size(137, 20);
            this.cbFrom.TabIndex = 11;
            // 
            // cbTo
            // 
            this.cbTo.FormattingEnabled = true;
            this.cbTo.Items.AddRange(new object[] {
            GetResourceString(64846),
            GetResourceString(64834)});
            this.cbTo.Location = new System.Drawing.Point(119, 52);
            this.cbTo.Name = GetResourceString(16594);
            this.cbTo.Size = new System.Drawing.Size(137, 20);
            this.cbTo.TabIndex = 12;
            // 
            // gbRename
            // 
            this.gbRename.Controls.Add(this.lblFrom);
            this.gbRename.Controls.Add(this.btnRename);
            this.gbRename.Controls.Add(this.lblTo);
            this.gbRename.Controls.Add(this.cbTo);
            this.gbRename.Controls.Add(this.cbFrom);
            this.gbRename.Location = new System.Drawing.Point(13, 61);
            this.gbRename.Name = GetResourceString(1110);
            this.gbRename.Size = new System.Drawing.Size(552, 89);
            this.gbRename.TabIndex = 14;
            this.gbRename.TabStop = false;
            this.gbRename.Text = GetResourceString(64858);
            // 
            // btnSort
            // 
            this.btnSort.Location = new System.Drawing.Point(13, 238);
            this.btnSort.Name = GetResourceString(64872);
            this.btnSort.Size = new System.Drawing.Size(340, 31);
            this.btnSort.TabIndex = 19;
            this.btnSort.Text = GetResourceString(64900);
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnMergeTables
            // 
            this.btnMergeTables.Location = new System.Drawing.Point(13, 291);
            this.btnMergeTables.Name = GetResourceString(7860);
            this.btnMergeTables.Size = new System.Drawing.Size(340, 31);
            this.btnMergeTables.TabIndex = 20;
            this.btnMergeTables.Text = GetResourceString(64936);
            this.btnMergeTables.UseVisualStyleBackColor = true;
            this.btnMergeTables.Click += new System.EventHandler(this.btnMergeTables_Click);
            // 
            // btnFlatten
            // 
            this.btnFlatten.Location = new System.Drawing.Point(13, 178);
            this.btnFlatten.Name = GetResourceString(64984);
            this.btnFlatten.Size = new System.Drawing.Size(340, 31);
            this.btnFlatten.TabIndex = 21;
            this.btnFlatten.Text = GetResourceString(65020);
            this.btnFlatten.UseVisualStyleBackColor = true;
            this.btnFlatten.Click += new System.EventHandler(this.btnFlatten_Click);
            // 
            // btnConvertFormat
            // 
            this.btnConvertFormat.Location = new System.Drawing.Point(190, 344);
            this.btnConvertFormat.Name = GetResourceString(65070);
            this.btnConvertFormat.Size = new System.Drawing.Size(163, 23);
            this.btnConvertFormat.TabIndex = 23;
            this.btnConvertFormat.Text = GetResourceString(65092);
            this.btnConvertFormat.UseVisualStyleBackColor = true;
            this.btnConvertFormat.Click += new System.EventHandler(this.btnConvertFormat_Click);
            // 
            // btnConvertFiles
            // 
            this.btnConvertFiles.Location = new System.Drawing.Point(13, 344);
            this.btnConvertFiles.Name = GetResourceString(65110);
            this.btnConvertFiles.Size = new System.Drawing.Size(163, 23);
            this.btnConvertFiles.TabIndex = 22;
            this.btnConvertFiles.Text = GetResourceString(65132);
            this.btnConvertFiles.UseVisualStyleBackColor = true;
            this.btnConvertFiles.Click += new System.EventHandler(this.btnConvertFiles_Click);
            // 
            // btnCheckFiles
            // 
            this.btnCheckFiles.Location = new System.Drawing.Point(191, 394);
            this.btnCheckFiles.Name = GetResourceString(13346);
            this.btnCheckFiles.Size = new System.Drawing.Size(163, 23);
            this.btnCheckFiles.TabIndex = 24;
            this.btnCheckFiles.Text = GetResourceString(65150);
            this.btnCheckFiles.UseVisualStyleBackColor = true;
            this.btnCheckFiles.Click += new System.EventHandler(this.btnCheckFiles_Click);
            // 
            // btnCheckByType
            // 
            this.btnCheckByType.Location = new System.Drawing.Point(13, 394);
            this.btnCheckByType.Name = GetResourceString(20722);
            this.btnCheckByType.Size = new System.Drawing.Size(163, 23);
            this.btnCheckByType.TabIndex = 25;
            this.btnCheckByType.Text = GetResourceString(65162);
            this.btnCheckByType.UseVisualStyleBackColor = true;
            this.btnCheckByType.Click += new System.EventHandler(this.btnCheckByType_Click);
            // 
            // btnMarkRows
            // 
            this.btnMarkRows.Location = new System.Drawing.Point(399, 291);
            this.btnMarkRows.Name = GetResourceString(21138);
            this.btnMarkRows.Size = new System.Drawing.Size(154, 31);
            this.btnMarkRows.TabIndex = 26;
            this.btnMarkRows.Text = GetResourceString(65174);
            this.btnMarkRows.UseVisualStyleBackColor = true;
            this.btnMarkRows.Click += new System.EventHandler(this.btnMarkRows_Click);
            // 
            // FolderSorterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 506);
            this.Controls.Add(this.btnMarkRows);
            this.Controls.Add(this.btnCheckByType);
            this.Controls.Add(this.btnCheckFiles);
            this.Controls.Add(this.btnConvertFormat);
            this.Controls.Add(this.btnConvertFiles);
            this.Controls.Add(this.btnFlatten);
            this.Controls.Add(this.btnMergeTables);
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.gbRename);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.txtPath);
            this.Name = GetResourceString(65194);
            this.Text = GetResourceString(65194);
            this.gbRename.ResumeLayout(false);
            this.gbRename.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.ComboBox cbFrom;
        private System.Windows.Forms.ComboBox cbTo;
        private System.Windows.Forms.GroupBox gbRename;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Button btnMergeTables;
        private System.Windows.Forms.Button btnFlatten;
        private System.Windows.Forms.Button btnConvertFormat;
        private System.Windows.Forms.Button btnConvertFiles;
        private System.Windows.Forms.Button btnCheckFiles;
        private System.Windows.Forms.Button btnCheckByType;
        private System.Windows.Forms.Button btnMarkRows;
    }
}
