/*
 * Builds a fixed-size window of flat buttons laid out in a grid, plus two labels. The constructor
 * runs InitializeComponent, which creates each control, sets its position, size and colour, and
 * takes its Name and Text from GetResourceString by numeric id. Several buttons have their Click
 * events wired to handler methods on this form. Dispose releases the designer component container
 * before the base Form cleans up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Toolbar2
{
    /// <summary>
    /// 常用菜单
    /// </summary>
    class ToolbarForm : Form
    {
        internal ToolbarForm()
        {
            // The controls exist only after this call, so nothing may touch the button fields
            // before it.
            InitializeComponent();
        }

        private void websiteButton_Click(object sender, EventArgs e)
        {
        }

        private void previewButton_Click(object sender, EventArgs e)
        {
        }

        private void commandButton1_Click(object sender, EventArgs e)
        {
        }

        private void drawingButton1_Click(object sender, EventArgs e)
        {
        }

        private void printButton_Click(object sender, EventArgs e)
        {
        }

        private void drawingButton2_Click(object sender, EventArgs e)
        {
        }

        private void drawingButton3_Click(object sender, EventArgs e)
        {
        }

        private void layoutButton_Click(object sender, EventArgs e)
        {
        }

        private void linkButton_Click(object sender, EventArgs e)
        {
        }

        private void commandButton2_Click(object sender, EventArgs e)
        {
        }

        private void qrCodeButton_Click(object sender, EventArgs e)
        {
        }

        private void commandButton3_Click(object sender, EventArgs e)
        {
        }

        private void commandButton4_Click(object sender, EventArgs e)
        {
        }

        private void commandButton5_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                // The field starts as null, so this check keeps Dispose from failing when no
                // container was assigned.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Forwards the integer id to the external lookup; every control name and caption, and the
        /// font family name, come through here.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return global::Resources.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// Buttons are 134 wide on columns at x 4, 137, 270 and 403, so neighbours share one pixel.
        /// The cyan rows sit at y 36, 90, 141 and 190, and the green rows at 281, 333 and 383.
        /// Layout is suspended while properties are set, then resumed and performed once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolbarForm));
            this.commandButton5 = new System.Windows.Forms.Button();
            this.commandButton4 = new System.Windows.Forms.Button();
            this.commandButton3 = new System.Windows.Forms.Button();
            this.qrCodeButton = new System.Windows.Forms.Button();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.linkButton = new System.Windows.Forms.Button();
            this.websiteButton = new System.Windows.Forms.Button();
            this.infoLabel = new System.Windows.Forms.Label();
            this.toolButton3 = new System.Windows.Forms.Button();
            this.layoutButton = new System.Windows.Forms.Button();
            this.toolButton1 = new System.Windows.Forms.Button();
            this.drawingButton2 = new System.Windows.Forms.Button();
            this.toolButton11 = new System.Windows.Forms.Button();
            this.drawingButton3 = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.toolButton9 = new System.Windows.Forms.Button();
            this.drawingButton1 = new System.Windows.Forms.Button();
            this.toolButton8 = new System.Windows.Forms.Button();
            this.commandButton1 = new System.Windows.Forms.Button();
            this.toolButton7 = new System.Windows.Forms.Button();
            this.toolButton10 = new System.Windows.Forms.Button();
            this.toolButton2 = new System.Windows.Forms.Button();
            this.previewButton = new System.Windows.Forms.Button();
            this.toolButton5 = new System.Windows.Forms.Button();
            this.commandButton2 = new System.Windows.Forms.Button();
            this.toolButton6 = new System.Windows.Forms.Button();
            this.toolButton4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // commandButton5
            // 
            this.commandButton5.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.commandButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.commandButton5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.commandButton5.Location = new System.Drawing.Point(137, 190);
            this.commandButton5.Name = GetResourceString(17042);
            this.commandButton5.Size = new System.Drawing.Size(134, 30);
            this.commandButton5.TabIndex = 129;
            this.commandButton5.Text = GetResourceString(392958);
            this.commandButton5.UseVisualStyleBackColor = false;
            this.commandButton5.Click += new System.EventHandler(this.commandButton5_Click);
            // 
            // commandButton4
            // 
            this.commandButton4.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.commandButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.commandButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.commandButton4.Location = new System.Drawing.Point(4, 190);
            this.commandButton4.Name = GetResourceString(193530);
            this.commandButton4.Size = new System.Drawing.Size(134, 30);
            this.commandButton4.TabIndex = 128;
            this.commandButton4.Text = GetResourceString(392974);
            this.commandButton4.UseVisualStyleBackColor = false;
            this.commandButton4.Click += new System.EventHandler(this.commandButton4_Click);
            // 
            // commandButton3
            // 
            this.commandButton3.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.commandButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.commandButton3.Font = new System.Drawing.Font(GetResourceString(21134), 9F);
            this.commandButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.commandButton3.Location = new System.Drawing.Point(403, 141);
            this.commandButton3.Name = GetResourceString(392990);
            this.commandButton3.Size = new System.Drawing.Size(134, 30);
            this.commandButton3.TabIndex = 127;
            this.commandButton3.Text = GetResourceString(393002);
            this.commandButton3.UseVisualStyleBackColor = false;
            this.commandButton3.Click += new System.EventHandler(this.commandButton3_Click);
            // 
            // qrCodeButton
            // 
            this.qrCodeButton.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.qrCodeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.qrCodeButton.Image = global::swtoolbar.Properties.Resources.QRCode;
            this.qrCodeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.qrCodeButton.Location = new System.Drawing.Point(270, 141);
            this.qrCodeButton.Name = GetResourceString(393018);
            this.qrCodeButton.Size = new System.Drawing.Size(134, 30);
            this.qrCodeButton.TabIndex = 126;
            this.qrCodeButton.Text = GetResourceString(393030);
            this.qrCodeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.qrCodeButton.UseVisualStyleBackColor = false;
            this.qrCodeButton.Click += new System.EventHandler(this.qrCodeButton_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(451, 392);
            this.linkLabel.Name = GetResourceString(24228);
            this.linkLabel.Size = new System.Drawing.Size(53, 12);
            this.linkLabel.TabIndex = 125;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = GetResourceString(393050);
            // 
            // linkButton
            // 
            this.linkButton.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.linkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.linkButton.Image = (System.Drawing.Image)global::swtoolbar.Properties.Resources.zGbLcCT3KHB();
            this.linkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkButton.Location = new System.Drawing.Point(4, 141);
            this.linkButton.Name = GetResourceString(393062);
            this.linkButton.Size = new System.Drawing.Size(134, 30);
            this.linkButton.TabIndex = 124;
            this.linkButton.Text = GetResourceString(393074);
            this.linkButton.UseVisualStyleBackColor = false;
            this.linkButton.Click += new System.EventHandler(this.linkButton_Click);
            // 
            // websiteButton
            // 
            this.websiteButton.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.websiteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.websiteButton.Font = new System.Drawing.Font(GetResourceString(21134), 9F);
            this.websiteButton.Image = (System.Drawing.Image)global::swtoolbar.Properties.Resources.eGbLESkKxCx();
            this.websiteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.websiteButton.Location = new System.Drawing.Point(4, 36);
            this.websiteButton.Name = GetResourceString(393088);
            this.websiteButton.Size = new System.Drawing.Size(134, 30);
            this.websiteButton.TabIndex = 110;
            this.websiteButton.Text = GetResourceString(393098);
            this.websiteButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.websiteButton.UseVisualStyleBackColor = false;
            this.websiteButton.Click += new System.EventHandler(this.websiteButton_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(0, 240);
            this.infoLabel.Name = GetResourceString(9298);
            this.infoLabel.Size = new System.Drawing.Size(330, 21);
            this.infoLabel.TabIndex = 123;
            this.infoLabel.Text = GetResourceString(393118);
            // 
            // toolButton3
            // 
            this.toolButton3.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton3.Location = new System.Drawing.Point(270, 281);
            this.toolButton3.Name = GetResourceString(99308);
            this.toolButton3.Size = new System.Drawing.Size(134, 30);
            this.toolButton3.TabIndex = 103;
            this.toolButton3.Text = GetResourceString(393162);
            this.toolButton3.UseVisualStyleBackColor = false;
            // 
            // layoutButton
            // 
            this.layoutButton.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.layoutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.layoutButton.Image = (System.Drawing.Image)global::swtoolbar.Properties.Resources.ss8LEymXDrq();
            this.layoutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutButton.Location = new System.Drawing.Point(403, 90);
            this.layoutButton.Name = GetResourceString(393178);
            this.layoutButton.Size = new System.Drawing.Size(134, 30);
            this.layoutButton.TabIndex = 122;
            this.layoutButton.Text = GetResourceString(393190);
            this.layoutButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutButton.UseVisualStyleBackColor = false;
            this.layoutButton.Click += new System.EventHandler(this.layoutButton_Click);
            // 
            // toolButton1
            // 
            this.toolButton1.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton1.Location = new System.Drawing.Point(4, 281);
            this.toolButton1.Name = GetResourceString(17014);
            this.toolButton1.Size = new System.Drawing.Size(134, 30);
            this.toolButton1.TabIndex = 104;
            this.toolButton1.Text = GetResourceString(393210);
            this.toolButton1.UseVisualStyleBackColor = false;
            // 
            // drawingButton2
            // 
            this.drawingButton2.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.drawingButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.drawingButton2.Image = global::swtoolbar.Properties.Resources.slddrw;
            this.drawingButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.drawingButton2.Location = new System.Drawing.Point(137, 90);
            this.drawingButton2.Name = GetResourceString(393224);
            this.drawingButton2.Size = new System.Drawing.Size(134, 30);
            this.drawingButton2.TabIndex = 121;
            this.drawingButton2.Text = GetResourceString(393236);
            this.drawingButton2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.drawingButton2.UseVisualStyleBackColor = false;
            this.drawingButton2.Click += new System.EventHandler(this.drawingButton2_Click);
            // 
            // toolButton11
            // 
            this.toolButton11.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton11.Location = new System.Drawing.Point(270, 383);
            this.toolButton11.Name = GetResourceString(17104);
            this.toolButton11.Size = new System.Drawing.Size(134, 30);
            this.toolButton11.TabIndex = 105;
            this.toolButton11.Text = GetResourceString(393256);
            this.toolButton11.UseVisualStyleBackColor = false;
            // 
            // drawingButton3
            // 
            this.drawingButton3.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.drawingButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.drawingButton3.Image = global::swtoolbar.Properties.Resources.slddrw;
            this.drawingButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.drawingButton3.Location = new System.Drawing.Point(270, 90);
            this.drawingButton3.Name = GetResourceString(393272);
            this.drawingButton3.Size = new System.Drawing.Size(134, 30);
            this.drawingButton3.TabIndex = 120;
            this.drawingButton3.Text = GetResourceString(393284);
            this.drawingButton3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.drawingButton3.UseVisualStyleBackColor = false;
            this.drawingButton3.Click += new System.EventHandler(this.drawingButton3_Click);
            // 
            // printButton
            // 
            this.printButton.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printButton.Image = (System.Drawing.Image)global::swtoolbar.Properties.Resources.mPLLEKQHM39();
            this.printButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.printButton.Location = new System.Drawing.Point(4, 90);
            this.printButton.Name = GetResourceString(393304);
            this.printButton.Size = new System.Drawing.Size(134, 30);
            this.printButton.TabIndex = 119;
            this.printButton.Text = GetResourceString(393316);
            this.printButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // toolButton9
            // 
            this.toolButton9.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton9.Location = new System.Drawing.Point(4, 383);
            this.toolButton9.Name = GetResourceString(17194);
            this.toolButton9.Size = new System.Drawing.Size(134, 30);
            this.toolButton9.TabIndex = 106;
            this.toolButton9.Text = GetResourceString(393336);
            this.toolButton9.UseVisualStyleBackColor = false;
            // 
            // drawingButton1
            // 
            this.drawingButton1.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.drawingButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.drawingButton1.Image = global::swtoolbar.Properties.Resources.slddrw;
            this.drawingButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.drawingButton1.Location = new System.Drawing.Point(403, 36);
            this.drawingButton1.Name = GetResourceString(393352);
            this.drawingButton1.Size = new System.Drawing.Size(134, 30);
            this.drawingButton1.TabIndex = 118;
            this.drawingButton1.Text = GetResourceString(393364);
            this.drawingButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.drawingButton1.UseVisualStyleBackColor = false;
            this.drawingButton1.Click += new System.EventHandler(this.drawingButton1_Click);
            // 
            // toolButton8
            // 
            this.toolButton8.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton8.Location = new System.Drawing.Point(403, 333);
            this.toolButton8.Name = GetResourceString(17204);
            this.toolButton8.Size = new System.Drawing.Size(134, 30);
            this.toolButton8.TabIndex = 107;
            this.toolButton8.Text = GetResourceString(393384);
            this.toolButton8.UseVisualStyleBackColor = false;
            // 
            // commandButton1
            // 
            this.commandButton1.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.commandButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.commandButton1.Location = new System.Drawing.Point(270, 36);
            this.commandButton1.Name = GetResourceString(393398);
            this.commandButton1.Size = new System.Drawing.Size(134, 30);
            this.commandButton1.TabIndex = 117;
            this.commandButton1.Text = GetResourceString(393410);
            this.commandButton1.UseVisualStyleBackColor = false;
            this.commandButton1.Click += new System.EventHandler(this.commandButton1_Click);
            // 
            // toolButton7
            // 
            this.toolButton7.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton7.Location = new System.Drawing.Point(270, 333);
            this.toolButton7.Name = GetResourceString(17214);
            this.toolButton7.Size = new System.Drawing.Size(134, 30);
            this.toolButton7.TabIndex = 108;
            this.toolButton7.Text = GetResourceString(393430);
            this.toolButton7.UseVisualStyleBackColor = false;
            // 
            // toolButton10
            // 
            this.toolButton10.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton10.Location = new System.Drawing.Point(137, 383);
            this.toolButton10.Name = GetResourceString(393440);
            this.toolButton10.Size = new System.Drawing.Size(134, 30);
            this.toolButton10.TabIndex = 116;
            this.toolButton10.Text = GetResourceString(393452);
            this.toolButton10.UseVisualStyleBackColor = false;
            // 
            // toolButton2
            // 
            this.toolButton2.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton2.Location = new System.Drawing.Point(137, 281);
            this.toolButton2.Name = GetResourceString(393470);
            this.toolButton2.Size = new System.Drawing.Size(134, 30);
            this.toolButton2.TabIndex = 115;
            this.toolButton2.Text = GetResourceString(393482);
            this.toolButton2.UseVisualStyleBackColor = false;
            // 
            // previewButton
            // 
            this.previewButton.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.previewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.previewButton.Image = (System.Drawing.Image)global::swtoolbar.Properties.Resources.QDYLEiVB7Wq();
            this.previewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.previewButton.Location = new System.Drawing.Point(137, 36);
            this.previewButton.Name = GetResourceString(193562);
            this.previewButton.Size = new System.Drawing.Size(134, 30);
            this.previewButton.TabIndex = 109;
            this.previewButton.Text = GetResourceString(393492);
            this.previewButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.previewButton.UseVisualStyleBackColor = false;
            this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
            // 
            // toolButton5
            // 
            this.toolButton5.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton5.Location = new System.Drawing.Point(4, 333);
            this.toolButton5.Name = GetResourceString(393512);
            this.toolButton5.Size = new System.Drawing.Size(134, 30);
            this.toolButton5.TabIndex = 114;
            this.toolButton5.Text = GetResourceString(393524);
            this.toolButton5.UseVisualStyleBackColor = false;
            // 
            // commandButton2
            // 
            this.commandButton2.BackColor = System.Drawing.Color.FromArgb(40, 222, 222);
            this.commandButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.commandButton2.Location = new System.Drawing.Point(137, 141);
            this.commandButton2.Name = GetResourceString(393536);
            this.commandButton2.Size = new System.Drawing.Size(134, 30);
            this.commandButton2.TabIndex = 111;
            this.commandButton2.Text = GetResourceString(393548);
            this.commandButton2.UseVisualStyleBackColor = false;
            this.commandButton2.Click += new System.EventHandler(this.commandButton2_Click);
            // 
            // toolButton6
            // 
            this.toolButton6.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton6.Location = new System.Drawing.Point(137, 333);
            this.toolButton6.Name = GetResourceString(393564);
            this.toolButton6.Size = new System.Drawing.Size(134, 30);
            this.toolButton6.TabIndex = 113;
            this.toolButton6.Text = GetResourceString(393576);
            this.toolButton6.UseVisualStyleBackColor = false;
            // 
            // toolButton4
            // 
            this.toolButton4.BackColor = System.Drawing.Color.FromArgb(190, 250, 190);
            this.toolButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolButton4.Location = new System.Drawing.Point(403, 281);
            this.toolButton4.Name = GetResourceString(393586);
            this.toolButton4.Size = new System.Drawing.Size(134, 30);
            this.toolButton4.TabIndex = 112;
            this.toolButton4.Text = GetResourceString(393598);
            this.toolButton4.UseVisualStyleBackColor = false;
            // 
            // ToolbarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 449);
            this.Controls.Add(this.commandButton5);
            this.Controls.Add(this.commandButton4);
            this.Controls.Add(this.commandButton3);
            this.Controls.Add(this.qrCodeButton);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.linkButton);
            this.Controls.Add(this.websiteButton);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.toolButton3);
            this.Controls.Add(this.layoutButton);
            this.Controls.Add(this.toolButton1);
            this.Controls.Add(this.drawingButton2);
            this.Controls.Add(this.toolButton11);
            this.Controls.Add(this.drawingButton3);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.toolButton9);
            this.Controls.Add(this.drawingButton1);
            this.Controls.Add(this.toolButton8);
            this.Controls.Add(this.commandButton1);
            this.Controls.Add(this.toolButton7);
            this.Controls.Add(this.toolButton10);
            this.Controls.Add(this.toolButton2);
            this.Controls.Add(this.previewButton);
            this.Controls.Add(this.toolButton5);
            this.Controls.Add(this.commandButton2);
            this.Controls.Add(this.toolButton6);
            this.Controls.Add(this.toolButton4);
            this.Name = GetResourceString(393612);
            this.Text = GetResourceString(393612);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button commandButton5;
        private System.Windows.Forms.Button commandButton4;
        private System.Windows.Forms.Button commandButton3;
        private System.Windows.Forms.Button qrCodeButton;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Button linkButton;
        private System.Windows.Forms.Button websiteButton;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button toolButton3;
        private System.Windows.Forms.Button layoutButton;
        private System.Windows.Forms.Button toolButton1;
        private System.Windows.Forms.Button drawingButton2;
        private System.Windows.Forms.Button toolButton11;
        private System.Windows.Forms.Button drawingButton3;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button toolButton9;
        private System.Windows.Forms.Button drawingButton1;
        private System.Windows.Forms.Button toolButton8;
        private System.Windows.Forms.Button commandButton1;
        private System.Windows.Forms.Button toolButton7;
        private System.Windows.Forms.Button toolButton10;
        private System.Windows.Forms.Button toolButton2;
        private System.Windows.Forms.Button previewButton;
        private System.Windows.Forms.Button toolButton5;
        private System.Windows.Forms.Button commandButton2;
        private System.Windows.Forms.Button toolButton6;
        private System.Windows.Forms.Button toolButton4;
    }
}
