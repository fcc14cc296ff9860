/*
 * Builds a fixed options window. Check boxes, labels, a link and a button sit directly on the
 * form, and more check boxes and a text box sit in two bordered panels. The constructor runs
 * InitializeComponent, which creates each control, sets its layout and wires change and click
 * events to handler methods in this class. Every control name, caption and font face is looked up
 * by integer id through GetString. Layout is suspended on both panels and the form while controls
 * are configured, then resumed panel by panel before the form itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Localization;

namespace App.Settings
{
    internal class OptionsForm : Form
    {
        private IContainer components;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private LinkLabel linkLabel1;
        private Label label1;
        private Button button1;
        private Label label2;
        private Label label3;
        private Panel panel1;
        private CheckBox checkBox6;
        private TextBox textBox1;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private CheckBox checkBox15;
        private Panel panel2;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private CheckBox checkBox18;
        private CheckBox checkBox19;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call (disposing true),
            // not on the finalizer path, and base disposal always runs afterward.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All controls are created before any is configured or added to a parent. Controls inside
        /// panel1 and panel2 use coordinates relative to their panel: checkBox16 at (16, 22) in
        /// panel2 at (15, 124) lands at (31, 146) on the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.linkLabel1 = new LinkLabel();
            this.label1 = new Label();
            this.button1 = new Button();
            this.label2 = new Label();
            this.label3 = new Label();
            this.panel1 = new Panel();
            this.checkBox6 = new CheckBox();
            this.textBox1 = new TextBox();
            this.checkBox7 = new CheckBox();
            this.checkBox8 = new CheckBox();
            this.checkBox9 = new CheckBox();
            this.checkBox10 = new CheckBox();
            this.checkBox11 = new CheckBox();
            this.checkBox12 = new CheckBox();
            this.checkBox13 = new CheckBox();
            this.checkBox14 = new CheckBox();
            this.checkBox15 = new CheckBox();
            this.panel2 = new Panel();
            this.checkBox16 = new CheckBox();
            this.checkBox17 = new CheckBox();
            this.checkBox18 = new CheckBox();
            this.checkBox19 = new CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            this.checkBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox1.AutoSize = true;
            this.checkBox1.FlatStyle = FlatStyle.Flat;
            this.checkBox1.ForeColor = Color.Red;
            this.checkBox1.Location = new Point(192, 80);
            this.checkBox1.Name = GetString(114912);
            this.checkBox1.Size = new Size(177, 16);
            this.checkBox1.TabIndex = 76;
            this.checkBox1.Text = GetString(114938);
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);

            this.checkBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox2.AutoSize = true;
            this.checkBox2.FlatStyle = FlatStyle.Flat;
            this.checkBox2.ForeColor = Color.Blue;
            this.checkBox2.Location = new Point(498, 80);
            this.checkBox2.Name = GetString(114968);
            this.checkBox2.Size = new Size(105, 16);
            this.checkBox2.TabIndex = 75;
            this.checkBox2.Text = GetString(114992);
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);

            this.checkBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox3.AutoSize = true;
            this.checkBox3.FlatStyle = FlatStyle.Flat;
            this.checkBox3.ForeColor = Color.Red;
            this.checkBox3.Location = new Point(32, 80);
            this.checkBox3.Name = GetString(115010);
            this.checkBox3.Size = new Size(129, 16);
            this.checkBox3.TabIndex = 74;
            this.checkBox3.Text = GetString(115028);
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);

            this.checkBox4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox4.AutoSize = true;
            this.checkBox4.FlatStyle = FlatStyle.Flat;
            this.checkBox4.Location = new Point(328, 48);
            this.checkBox4.Name = GetString(115060);
            this.checkBox4.Size = new Size(117, 16);
            this.checkBox4.TabIndex = 73;
            this.checkBox4.Text = GetString(115080);
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new EventHandler(this.checkBox4_CheckedChanged);

            this.checkBox5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox5.AutoSize = true;
            this.checkBox5.FlatStyle = FlatStyle.Flat;
            this.checkBox5.Location = new Point(192, 48);
            this.checkBox5.Name = GetString(115100);
            this.checkBox5.Size = new Size(93, 16);
            this.checkBox5.TabIndex = 72;
            this.checkBox5.Text = GetString(115128);
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new EventHandler(this.checkBox5_CheckedChanged);

            this.linkLabel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font(GetString(490), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.linkLabel1.Location = new Point(493, 50);
            this.linkLabel1.Name = GetString(30750);
            this.linkLabel1.Size = new Size(133, 14);
            this.linkLabel1.TabIndex = 71;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = GetString(48332);
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);

            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(528, 192);
            this.label1.Name = GetString(5260);
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 70;
            this.label1.Text = GetString(5284);
            this.label1.Visible = false;

            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.BackColor = Color.FromArgb(180, 250, 180);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font(GetString(490), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(511, 207);
            this.button1.Name = GetString(7760);
            this.button1.Size = new Size(105, 24);
            this.button1.TabIndex = 65;
            this.button1.Text = GetString(102982);
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);

            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(183, 119);
            this.label2.Name = GetString(70);
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 69;
            this.label2.Text = GetString(115144);

            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(30, 119);
            this.label3.Name = GetString(2080);
            this.label3.Size = new Size(77, 12);
            this.label3.TabIndex = 64;
            this.label3.Text = GetString(115160);

            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBox6);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.checkBox7);
            this.panel1.Controls.Add(this.checkBox8);
            this.panel1.Controls.Add(this.checkBox9);
            this.panel1.Controls.Add(this.checkBox10);
            this.panel1.Controls.Add(this.checkBox11);
            this.panel1.Controls.Add(this.checkBox12);
            this.panel1.Controls.Add(this.checkBox13);
            this.panel1.Controls.Add(this.checkBox14);
            this.panel1.Controls.Add(this.checkBox15);
            this.panel1.Location = new Point(164, 124);
            this.panel1.Name = GetString(105372);
            this.panel1.Size = new Size(313, 114);
            this.panel1.TabIndex = 67;

            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new Point(235, 52);
            this.checkBox6.Name = GetString(115176);
            this.checkBox6.Size = new Size(60, 16);
            this.checkBox6.TabIndex = 55;
            this.checkBox6.Text = GetString(22902);
            this.checkBox6.UseVisualStyleBackColor = true;

            this.textBox1.Location = new Point(235, 80);
            this.textBox1.Name = GetString(115196);
            this.textBox1.Size = new Size(60, 21);
            this.textBox1.TabIndex = 10;
            this.textBox1.Text = GetString(115216);

            this.checkBox7.AutoSize = true;
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = CheckState.Checked;
            this.checkBox7.Location = new Point(20, 22);
            this.checkBox7.Name = GetString(115228);
            this.checkBox7.Size = new Size(48, 16);
            this.checkBox7.TabIndex = 47;
            this.checkBox7.Text = GetString(115246);
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new EventHandler(this.checkBox7_CheckedChanged);

            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new Point(90, 22);
            this.checkBox8.Name = GetString(115258);
            this.checkBox8.Size = new Size(60, 16);
            this.checkBox8.TabIndex = 6;
            this.checkBox8.Text = GetString(115280);
            this.checkBox8.UseVisualStyleBackColor = true;

            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new Point(90, 82);
            this.checkBox9.Name = GetString(115296);
            this.checkBox9.Size = new Size(48, 16);
            this.checkBox9.TabIndex = 53;
            this.checkBox9.Text = GetString(115314);
            this.checkBox9.UseVisualStyleBackColor = true;

            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new Point(163, 82);
            this.checkBox10.Name = GetString(115326);
            this.checkBox10.Size = new Size(54, 16);
            this.checkBox10.TabIndex = 54;
            this.checkBox10.Text = GetString(115346);
            this.checkBox10.UseVisualStyleBackColor = true;

            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new Point(163, 22);
            this.checkBox11.Name = GetString(115360);
            this.checkBox11.Size = new Size(48, 16);
            this.checkBox11.TabIndex = 51;
            this.checkBox11.Text = GetString(115378);
            this.checkBox11.UseVisualStyleBackColor = true;

            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new Point(163, 52);
            this.checkBox12.Name = GetString(115390);
            this.checkBox12.Size = new Size(48, 16);
            this.checkBox12.TabIndex = 52;
            this.checkBox12.Text = GetString(115408);
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new EventHandler(this.checkBox12_CheckedChanged);

            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new Point(20, 52);
            this.checkBox13.Name = GetString(115420);
            this.checkBox13.Size = new Size(48, 16);
            this.checkBox13.TabIndex = 48;
            this.checkBox13.Text = GetString(103308);
            this.checkBox13.UseVisualStyleBackColor = true;

            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new Point(20, 82);
            this.checkBox14.Name = GetString(115438);
            this.checkBox14.Size = new Size(48, 16);
            this.checkBox14.TabIndex = 49;
            this.checkBox14.Text = GetString(102046);
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.CheckedChanged += new EventHandler(this.checkBox14_CheckedChanged);

            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new Point(90, 52);
            this.checkBox15.Name = GetString(115456);
            this.checkBox15.Size = new Size(48, 16);
            this.checkBox15.TabIndex = 50;
            this.checkBox15.Text = GetString(115474);
            this.checkBox15.UseVisualStyleBackColor = true;

            this.panel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.checkBox16);
            this.panel2.Controls.Add(this.checkBox17);
            this.panel2.Controls.Add(this.checkBox18);
            this.panel2.Location = new Point(15, 124);
            this.panel2.Name = GetString(115486);
            this.panel2.Size = new Size(150, 114);
            this.panel2.TabIndex = 66;

            this.checkBox16.AutoSize = true;
            this.checkBox16.Checked = true;
            this.checkBox16.CheckState = CheckState.Checked;
            this.checkBox16.FlatStyle = FlatStyle.Flat;
            this.checkBox16.Location = new Point(16, 22);
            this.checkBox16.Name = GetString(115506);
            this.checkBox16.Size = new Size(111, 16);
            this.checkBox16.TabIndex = 28;
            this.checkBox16.Text = GetString(115528);
            this.checkBox16.UseVisualStyleBackColor = true;

            this.checkBox17.AutoSize = true;
            this.checkBox17.Checked = true;
            this.checkBox17.CheckState = CheckState.Checked;
            this.checkBox17.FlatStyle = FlatStyle.Flat;
            this.checkBox17.Location = new Point(16, 78);
            this.checkBox17.Name = GetString(115554);
            this.checkBox17.Size = new Size(111, 16);
            this.checkBox17.TabIndex = 30;
            this.checkBox17.Text = GetString(115576);
            this.checkBox17.UseVisualStyleBackColor = true;

            this.checkBox18.AutoSize = true;
            this.checkBox18.Checked = true;
            this.checkBox18.CheckState = CheckState.Checked;
            this.checkBox18.FlatStyle = FlatStyle.Flat;
            this.checkBox18.Location = new Point(16, 50);
            this.checkBox18.Name = GetString(115602);
            this.checkBox18.Size = new Size(111, 16);
            this.checkBox18.TabIndex = 29;
            this.checkBox18.Text = GetString(115624);
            this.checkBox18.UseVisualStyleBackColor = true;

            this.checkBox19.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox19.AutoSize = true;
            this.checkBox19.Checked = true;
            this.checkBox19.CheckState = CheckState.Checked;
            this.checkBox19.FlatStyle = FlatStyle.Flat;
            this.checkBox19.Location = new Point(31, 48);
            this.checkBox19.Name = GetString(115650);
            this.checkBox19.Size = new Size(117, 16);
            this.checkBox19.TabIndex = 68;
            this.checkBox19.Text = GetString(115676);
            this.checkBox19.UseVisualStyleBackColor = true;
            this.checkBox19.CheckedChanged += new EventHandler(this.checkBox19_CheckedChanged);

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(676, 517);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.checkBox19);
            this.Name = GetString(115696);
            this.Text = GetString(115696);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OptionsForm()
        {
            // Every control field is null until this call, so it must run before the form is shown
            // or any handler fires.
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox19_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each call site passes only an integer id, and this returns whatever
        /// Localization.StringTable gives for it, so a change here affects every caption and name
        /// on the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetString(int id)
        {
            return Localization.StringTable.GetString(id);
        }
    }
}
