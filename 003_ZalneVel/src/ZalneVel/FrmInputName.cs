/*
 * Collects a display name and stores it in one user setting as the current Windows user name, a
 * separator and the typed text. On load, the setting fills the text box only when it was saved
 * under the same Windows user. The OK button trims the text and saves the setting.
 */
namespace ZalneVel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class FrmInputName : Form
    {
        private IContainer components = null;
        private Button button1;
        private Label label1;
        private Label lblID;
        internal TextBox textBox1;

        internal FrmInputName()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.lblID = new Label();
            base.SuspendLayout();
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(0x84, 0x92);
            this.button1.Name = RES.button1_Name;
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0;
            this.button1.Text = RES._50;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x16, 0x37);
            this.label1.Name = RES.label1_Name;
            this.label1.Size = new Size(0x89, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = RES._1425;
            this.textBox1.Font = new System.Drawing.Font(RES.textBox1_Font, 11f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.textBox1.Location = new Point(0x18, 0x55);
            this.textBox1.Name = RES.textBox1_Name;
            this.textBox1.Size = new Size(0x130, 0x18);
            this.textBox1.TabIndex = 2;
            this.lblID.AutoSize = true;
            this.lblID.Location = new Point(0x16, 20);
            this.lblID.Name = RES._53;
            this.lblID.Size = new Size(0x29, 12);
            this.lblID.TabIndex = 3;
            this.lblID.Text = RES._54;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x165, 0xc2);
            base.Controls.Add(this.lblID);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = RES._403_Name;
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = RES._148;
            base.Load += new EventHandler(this.FrmInputName_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        internal string UserID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Empty trim-char arrays make TrimStart and TrimEnd remove white space, the same
                // as Trim.
                string str = Environment.UserName.TrimStart(new char[0]).TrimEnd(new char[0]);
                // Each read also rewrites lblID, so the load check shows the user ID on the form.
                this.lblID.Text = RES._973 + str;
                return str;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmInputName_Load(object sender, EventArgs e)
        {
            string str = ZalneVel.Properties.Settings.Default.Z_UserName.ToString();
            // An entry saved by another Windows user fails this prefix test and leaves the box
            // empty.
            if (str.StartsWith(this.UserID + RES._965))
            {
                try
                {
                    // Takes everything after the first '='; with no '=', IndexOf gives -1, so the
                    // whole string is taken.
                    string str2 = str.Substring(str.IndexOf('=') + 1);
                    this.textBox1.Text = str2;
                    if (WelteVo.bDebug)
                    {
                        MessageBox.Show(RES._1020 + str2);
                    }
                }
                catch
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button1_Click(object sender, EventArgs e)
        {
            string str = this.textBox1.Text.Trim();
            // Overwrites the single setting, so only the latest user's name is kept; the button's
            // DialogResult OK closes a modal dialog after this runs.
            ZalneVel.Properties.Settings.Default.Z_UserName = this.UserID + RES._965 + str;
            ZalneVel.Properties.Settings.Default.Save();
        }
    }
}
