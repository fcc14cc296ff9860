/*
 * Builds an options dialog of four mutually exclusive radio buttons and ten check boxes, whose
 * names and captions come from a string table by numeric id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace OptionsUi
{
	internal partial class OptionsForm : Form
	{
		private IContainer components;

		private RadioButton radioButton1;

		private RadioButton radioButton2;

		private RadioButton radioButton3;

		private RadioButton radioButton4;

		private CheckBox checkBox1;

		private CheckBox checkBox2;

		private CheckBox checkBox3;

		private CheckBox checkBox4;

		private CheckBox checkBox5;

		private CheckBox checkBox6;

		private CheckBox checkBox7;

		private CheckBox checkBox8;

		private CheckBox checkBox9;

		private CheckBox checkBox10;

		/// <summary>
		/// Child components are released only on an explicit dispose (c true), not from a
		/// finalizer, while the base form is always disposed.
		/// </summary>
		protected override void Dispose(bool c)
		{
			if (c && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(c);
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void OptionsForm_Load(object sender, EventArgs e)
		{
		}

		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void checkBox5_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void checkBox7_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void checkBox9_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Layout is suspended while the controls are created and placed, then resumed once all
		/// fourteen are added; the radio buttons share the form as parent, so checking one clears
		/// the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.radioButton3 = new RadioButton();
			this.checkBox1 = new CheckBox();
			this.checkBox7 = new CheckBox();
			this.checkBox2 = new CheckBox();
			this.checkBox9 = new CheckBox();
			this.checkBox3 = new CheckBox();
			this.checkBox8 = new CheckBox();
			this.checkBox6 = new CheckBox();
			this.checkBox4 = new CheckBox();
			this.checkBox5 = new CheckBox();
			this.radioButton1 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.radioButton4 = new RadioButton();
			this.checkBox10 = new CheckBox();
			base.SuspendLayout();
			this.radioButton3.AutoSize = true;
			this.radioButton3.ForeColor = Color.Blue;
			this.radioButton3.Location = new Point(33, 88);
			this.radioButton3.Name = GetLocalizedText(109754);
			this.radioButton3.Size = new Size(143, 16);
			this.radioButton3.TabIndex = 53;
			this.radioButton3.Text = GetLocalizedText(109776);
			this.radioButton3.UseVisualStyleBackColor = true;
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(205, 21);
			this.checkBox1.Name = GetLocalizedText(85834);
			this.checkBox1.Size = new Size(84, 16);
			this.checkBox1.TabIndex = 43;
			this.checkBox1.Text = GetLocalizedText(109800);
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox7.AutoSize = true;
			this.checkBox7.Location = new Point(205, 213);
			this.checkBox7.Name = GetLocalizedText(85862);
			this.checkBox7.Size = new Size(132, 16);
			this.checkBox7.TabIndex = 51;
			this.checkBox7.Text = GetLocalizedText(109814);
			this.checkBox7.UseVisualStyleBackColor = true;
			this.checkBox7.CheckedChanged += new EventHandler(this.checkBox7_CheckedChanged);
			this.checkBox2.AutoSize = true;
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = CheckState.Checked;
			this.checkBox2.Location = new Point(205, 53);
			this.checkBox2.Name = GetLocalizedText(85896);
			this.checkBox2.Size = new Size(108, 16);
			this.checkBox2.TabIndex = 44;
			this.checkBox2.Text = GetLocalizedText(109836);
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox9.AutoSize = true;
			this.checkBox9.Checked = true;
			this.checkBox9.CheckState = CheckState.Checked;
			this.checkBox9.Location = new Point(205, 277);
			this.checkBox9.Name = GetLocalizedText(109854);
			this.checkBox9.Size = new Size(132, 16);
			this.checkBox9.TabIndex = 50;
			this.checkBox9.Text = GetLocalizedText(109894);
			this.checkBox9.UseVisualStyleBackColor = true;
			this.checkBox9.CheckedChanged += new EventHandler(this.checkBox9_CheckedChanged);
			this.checkBox3.AutoSize = true;
			this.checkBox3.Checked = true;
			this.checkBox3.CheckState = CheckState.Checked;
			this.checkBox3.Location = new Point(205, 85);
			this.checkBox3.Name = GetLocalizedText(85938);
			this.checkBox3.Size = new Size(120, 16);
			this.checkBox3.TabIndex = 46;
			this.checkBox3.Text = GetLocalizedText(109916);
			this.checkBox3.UseVisualStyleBackColor = true;
			this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
			this.checkBox8.AutoSize = true;
			this.checkBox8.Location = new Point(205, 245);
			this.checkBox8.Name = GetLocalizedText(109944);
			this.checkBox8.Size = new Size(144, 16);
			this.checkBox8.TabIndex = 45;
			this.checkBox8.Text = GetLocalizedText(109974);
			this.checkBox8.UseVisualStyleBackColor = true;
			this.checkBox6.AutoSize = true;
			this.checkBox6.Checked = true;
			this.checkBox6.CheckState = CheckState.Checked;
			this.checkBox6.Location = new Point(205, 181);
			this.checkBox6.Name = GetLocalizedText(85976);
			this.checkBox6.Size = new Size(144, 16);
			this.checkBox6.TabIndex = 48;
			this.checkBox6.Text = GetLocalizedText(109998);
			this.checkBox6.UseVisualStyleBackColor = true;
			this.checkBox4.AutoSize = true;
			this.checkBox4.Checked = true;
			this.checkBox4.CheckState = CheckState.Checked;
			this.checkBox4.Location = new Point(205, 117);
			this.checkBox4.Name = GetLocalizedText(86014);
			this.checkBox4.Size = new Size(108, 16);
			this.checkBox4.TabIndex = 47;
			this.checkBox4.Text = GetLocalizedText(110022);
			this.checkBox4.UseVisualStyleBackColor = true;
			this.checkBox5.AutoSize = true;
			this.checkBox5.Checked = true;
			this.checkBox5.CheckState = CheckState.Checked;
			this.checkBox5.Location = new Point(205, 149);
			this.checkBox5.Name = GetLocalizedText(86050);
			this.checkBox5.Size = new Size(108, 16);
			this.checkBox5.TabIndex = 49;
			this.checkBox5.Text = GetLocalizedText(110040);
			this.checkBox5.UseVisualStyleBackColor = true;
			this.checkBox5.CheckedChanged += new EventHandler(this.checkBox5_CheckedChanged);
			this.radioButton1.AutoSize = true;
			this.radioButton1.ForeColor = Color.Blue;
			this.radioButton1.Location = new Point(33, 20);
			this.radioButton1.Name = GetLocalizedText(110058);
			this.radioButton1.Size = new Size(131, 16);
			this.radioButton1.TabIndex = 42;
			this.radioButton1.Text = GetLocalizedText(110082);
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
			this.radioButton2.AutoSize = true;
			this.radioButton2.Checked = true;
			this.radioButton2.ForeColor = Color.Blue;
			this.radioButton2.Location = new Point(33, 54);
			this.radioButton2.Name = GetLocalizedText(110104);
			this.radioButton2.Size = new Size(131, 16);
			this.radioButton2.TabIndex = 40;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = GetLocalizedText(110126);
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
			this.radioButton4.AutoSize = true;
			this.radioButton4.ForeColor = Color.Blue;
			this.radioButton4.Location = new Point(33, 122);
			this.radioButton4.Name = GetLocalizedText(110148);
			this.radioButton4.Size = new Size(125, 16);
			this.radioButton4.TabIndex = 41;
			this.radioButton4.Text = GetLocalizedText(110170);
			this.radioButton4.UseVisualStyleBackColor = true;
			this.checkBox10.AutoSize = true;
			this.checkBox10.Image = swtoolbar.Properties.Resources.GetOptionImage();
			this.checkBox10.Location = new Point(205, 312);
			this.checkBox10.Name = GetLocalizedText(110192);
			this.checkBox10.Size = new Size(124, 16);
			this.checkBox10.TabIndex = 52;
			this.checkBox10.Text = GetLocalizedText(110210);
			this.checkBox10.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.checkBox10.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(578, 363);
			base.Controls.Add(this.radioButton3);
			base.Controls.Add(this.checkBox1);
			base.Controls.Add(this.checkBox7);
			base.Controls.Add(this.checkBox2);
			base.Controls.Add(this.checkBox9);
			base.Controls.Add(this.checkBox3);
			base.Controls.Add(this.checkBox8);
			base.Controls.Add(this.checkBox6);
			base.Controls.Add(this.checkBox4);
			base.Controls.Add(this.checkBox5);
			base.Controls.Add(this.radioButton1);
			base.Controls.Add(this.radioButton2);
			base.Controls.Add(this.radioButton4);
			base.Controls.Add(this.checkBox10);
			base.Name = GetLocalizedText(110228);
			this.Text = GetLocalizedText(110228);
			base.Load += new EventHandler(this.OptionsForm_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OptionsForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Both control names and visible captions pass through this lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText(int id)
		{
			return StringResources.StringTable.GetString(id);
		}
	}
}
