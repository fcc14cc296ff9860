/*
 * A Windows Forms window with one flat button, whose caption is taken from a field and whose image
 * comes from the form's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace swtoolbar
{
    public class FormOld : Form
    {
        private string buttonText;

        private IContainer components;

        private Button button1;

        public FormOld()
        {
            // This must come before InitializeComponent, which copies the value into button1.Text
            // once, so later changes to the field leave the caption unchanged.
            this.buttonText = "QR-Code";
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IContainer iContainers = this.components;
                if (iContainers != null)
                {
                    iContainers.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormOld));
            this.button1 = new Button();
            base.SuspendLayout();
            this.button1.BackColor = Color.FromArgb(255, 224, 192);
            this.button1.Cursor = Cursors.Hand;
            this.button1.FlatAppearance.BorderColor = Color.Gray;
            this.button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 224, 192);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.FromArgb(0, 0, 192);
            this.button1.Image = (Image)componentResourceManager.GetObject("button1.Image");
            this.button1.ImageAlign = ContentAlignment.TopCenter;
            this.button1.Location = new Point(80, 40);
            this.button1.Name = "button1";
            this.button1.Padding = new Padding(0, 6, 0, 10);
            this.button1.Size = new System.Drawing.Size(95, 95);
            this.button1.TabIndex = 311;
            this.button1.Tag = "";
            this.button1.Text = this.buttonText;
            this.button1.TextAlign = ContentAlignment.BottomCenter;
            this.button1.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(288, 212);
            base.Controls.Add(this.button1);
            base.Name = "FormOld";
            this.Text = "FormOld";
            base.ResumeLayout(false);
        }
    }
}
