/*
 * Builds the form at run time by running the designer setup, then adding the controls, sizing and
 * naming the form, and wiring the load and button handlers.
 */
using System;
namespace GridRowCopy
{
    partial class RowCopyForm
    {
        private void init()
        {
            InitializeComponent();
            // Layout is suspended so the property changes below are applied in one pass by
            // ResumeLayout(false).
            this.SuspendLayout();
            // 
            // 比較Data画面
            // 
            this.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            // The controls are added here and not in InitializeComponent, so without these three
            // lines the form would show nothing.
            this.Controls.Add(this.button2);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.targetGrid);
            this.Name = "工程管理";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = null;
            this.Load += RowCopyForm_Load;
            ((System.ComponentModel.ISupportInitialize)(this.targetGrid)).EndInit();
            // EndInit closes the grid initialization opened by BeginInit in InitializeComponent.
            this.ResumeLayout(false);

            saveButton.Click += (object sender, EventArgs e) =>
            {
                // Setting the form's DialogResult closes a modal dialog with OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            // 
            // button2
            // 
            button2.Click += button2_Click;
        }
    }
}
