/*
 * Window showing two auto-sized labels stacked 35 pixels apart at left 29, with maximizing
 * disabled. Layout is suspended while the controls are set and resumed afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace App.Ui2
{
    partial class MainForm : Form
    {
        private IContainer components;

        private Label label0;

        private Label label1;

        /// <summary>
        /// Only a true argument disposes the component container; the base Form is disposed either
        /// way.
        /// </summary>
        protected override void Dispose(bool c)
        {
            if (c)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(c);
        }

        private void InitializeComponent()
        {
            this.label0 = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.label0.AutoSize = true;
            this.label1.AutoSize = true;
            this.label0.Location = new Point(29, 33);
            this.label1.Location = new Point(29, 68);
            this.label1.Text = "label1";
            this.label1.Name = "label1";
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(41, 12);
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label0.TabIndex = 0;
            this.label0.Text = "label0";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
            this.ClientSize = new System.Drawing.Size(584, 227);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label0);
            this.MaximizeBox = false;
            this.label1.TabIndex = 1;
            this.Name = "iVhc29qJQfzmOgqAAwk";
            this.Text = "Behandle Bestilling";
            this.Load += new EventHandler(this.MainForm_Load);
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal MainForm()
        {
            this.InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }
    }
}
