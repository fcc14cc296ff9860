using System;
using System.Windows.Forms;

namespace DialogForms
{
    partial class SelectionDialog
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.frame = new System.Windows.Forms.GroupBox();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // frame
            //
            this.frame.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.frame.Location = new System.Drawing.Point(13, 25);
            this.frame.Name = (string)LookupText(1110);
            this.frame.Size = new System.Drawing.Size(477, 214);
            this.frame.TabIndex = 0;
            this.frame.TabStop = false;
            this.frame.Text = (string)LookupText(15808);
            //
            // ok
            //
            this.ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ok.BackColor = System.Drawing.Color.FromArgb(180, 250, 180);
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ok.Location = new System.Drawing.Point(155, 266);
            this.ok.Name = (string)LookupText(7760);
            this.ok.Size = new System.Drawing.Size(71, 23);
            this.ok.TabIndex = 53;
            this.ok.Text = (string)LookupText(15842);
            this.ok.UseVisualStyleBackColor = false;
            this.ok.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // cancel
            //
            this.cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancel.BackColor = System.Drawing.Color.FromArgb(180, 250, 180);
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancel.Location = new System.Drawing.Point(251, 266);
            this.cancel.Name = (string)LookupText(13736);
            this.cancel.Size = new System.Drawing.Size(71, 23);
            this.cancel.TabIndex = 54;
            this.cancel.Text = (string)LookupText(13758);
            this.cancel.UseVisualStyleBackColor = false;
            //
            // SelectionDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
            this.ClientSize = new System.Drawing.Size(505, 317);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.frame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = (string)LookupText(15850);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = (string)LookupText(15868);
            this.Load += new System.EventHandler(this.SelectionDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox frame;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button ok;
    }
}
