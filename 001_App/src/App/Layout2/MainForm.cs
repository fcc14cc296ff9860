/*
 * Builds a fixed-layout Windows Forms window with six combo boxes, three radio buttons, a check
 * box, a text box, a picture box and twelve labels. Every control name and caption comes from
 * LookupString by numeric id. The constructor runs InitializeComponent, and the click and load
 * handlers are wired but empty.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App.Layout2
{
	internal partial class MainForm : Form
	{
		private System.ComponentModel.IContainer components;

		private PictureBox pictureBox;

		private Label labelNotice;

		private ComboBox comboBox1;

		private ComboBox comboBox2;

		private ComboBox comboBox3;

		private ComboBox comboBox4;

		private ComboBox comboBox5;

		private ComboBox comboBox6;

		private TextBox textBox;

		private Label labelTitle;

		private RadioButton radioButton1;

		private RadioButton radioButton2;

		private RadioButton radioButton3;

		private CheckBox checkBox;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label9;

		private Label label10;

		private Label label11;

		private Label label12;

		protected override void Dispose(bool disposing)
		{
			// Disposes the container only on explicit disposal, not from the finalizer path.
			if (components != null && disposing)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Holding layout and the picture box's init until every property is set lets layout run
		/// once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			pictureBox = new PictureBox();
			labelNotice = new Label();
			comboBox1 = new ComboBox();
			comboBox2 = new ComboBox();
			comboBox3 = new ComboBox();
			comboBox4 = new ComboBox();
			comboBox5 = new ComboBox();
			comboBox6 = new ComboBox();
			textBox = new TextBox();
			labelTitle = new Label();
			radioButton1 = new RadioButton();
			radioButton2 = new RadioButton();
			radioButton3 = new RadioButton();
			checkBox = new CheckBox();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			label6 = new Label();
			label7 = new Label();
			label8 = new Label();
			label9 = new Label();
			label10 = new Label();
			label11 = new Label();
			label12 = new Label();
			((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
			SuspendLayout();
			pictureBox.BackColor = Color.White;
			pictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox.Location = new Point(246, 49);
			pictureBox.Name = LookupString(84110);
			pictureBox.Size = new Size(209, 141);
			pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureBox.TabIndex = 374;
			pictureBox.TabStop = false;
			pictureBox.Click += pictureBox_Click;
			labelNotice.AutoSize = true;
			labelNotice.ForeColor = Color.Red;
			labelNotice.Location = new Point(-39, 17);
			labelNotice.Name = LookupString(84124);
			labelNotice.Size = new Size(161, 14);
			labelNotice.TabIndex = 389;
			labelNotice.Text = LookupString(84154);
			labelNotice.Visible = false;
			comboBox1.Location = new Point(-41, 156);
			comboBox1.Name = LookupString(84180);
			comboBox1.Size = new Size(98, 20);
			comboBox1.TabIndex = 388;
			comboBox1.Text = LookupString(84198);
			comboBox2.Location = new Point(-41, 122);
			comboBox2.Name = LookupString(84208);
			comboBox2.Size = new Size(98, 20);
			comboBox2.TabIndex = 387;
			comboBox2.Text = LookupString(84228);
			comboBox3.Location = new Point(-41, 88);
			comboBox3.Name = LookupString(84238);
			comboBox3.Size = new Size(98, 20);
			comboBox3.TabIndex = 386;
			comboBox3.Text = LookupString(84256);
			comboBox4.Location = new Point(-41, 54);
			comboBox4.Name = LookupString(84274);
			comboBox4.Size = new Size(98, 20);
			comboBox4.TabIndex = 385;
			comboBox4.Text = LookupString(84292);
			comboBox5.Items.AddRange(new object[12]
			{
				LookupString(84306),
				LookupString(84316),
				LookupString(84326),
				LookupString(84336),
				LookupString(84346),
				LookupString(2684),
				LookupString(84356),
				LookupString(84366),
				LookupString(84376),
				LookupString(9398),
				LookupString(9404),
				LookupString(84386)
			});
			comboBox5.Location = new Point(-41, 225);
			comboBox5.Name = LookupString(84398);
			comboBox5.Size = new Size(98, 20);
			comboBox5.TabIndex = 384;
			comboBox5.Text = LookupString(2684);
			comboBox6.Items.AddRange(new object[7]
			{
				LookupString(9416),
				LookupString(9422),
				LookupString(62576),
				LookupString(62582),
				LookupString(62588),
				LookupString(62594),
				LookupString(84386)
			});
			comboBox6.Location = new Point(-41, 191);
			comboBox6.Name = LookupString(84416);
			comboBox6.Size = new Size(98, 20);
			comboBox6.TabIndex = 383;
			comboBox6.Text = LookupString(9422);
			textBox.Location = new Point(314, 116);
			textBox.Name = LookupString(10048);
			textBox.Size = new Size(10, 21);
			textBox.TabIndex = 382;
			labelTitle.AutoSize = true;
			labelTitle.ForeColor = Color.Blue;
			labelTitle.Location = new Point(-170, 17);
			labelTitle.Name = LookupString(9298);
			labelTitle.Size = new Size(105, 14);
			labelTitle.TabIndex = 381;
			labelTitle.Text = LookupString(84434);
			radioButton1.AutoSize = true;
			radioButton1.Location = new Point(152, 125);
			radioButton1.Name = LookupString(84452);
			radioButton1.Size = new Size(59, 16);
			radioButton1.TabIndex = 373;
			radioButton1.Text = LookupString(84472);
			radioButton1.UseVisualStyleBackColor = true;
			radioButton2.AutoSize = true;
			radioButton2.Checked = true;
			radioButton2.Location = new Point(152, 57);
			radioButton2.Name = LookupString(84482);
			radioButton2.Size = new Size(59, 16);
			radioButton2.TabIndex = 371;
			radioButton2.TabStop = true;
			radioButton2.Text = LookupString(84502);
			radioButton2.UseVisualStyleBackColor = true;
			radioButton3.AutoSize = true;
			radioButton3.Location = new Point(152, 91);
			radioButton3.Name = LookupString(84512);
			radioButton3.Size = new Size(59, 16);
			radioButton3.TabIndex = 372;
			radioButton3.Text = LookupString(84532);
			radioButton3.UseVisualStyleBackColor = true;
			checkBox.AutoSize = true;
			checkBox.Location = new Point(115, 160);
			checkBox.Name = LookupString(84542);
			checkBox.Size = new Size(96, 16);
			checkBox.TabIndex = 369;
			checkBox.Text = LookupString(84566);
			checkBox.UseVisualStyleBackColor = true;
			label1.AutoSize = true;
			label1.Location = new Point(63, 91);
			label1.Name = LookupString(74174);
			label1.Size = new Size(11, 12);
			label1.TabIndex = 375;
			label1.Text = LookupString(84582);
			label2.AutoSize = true;
			label2.Location = new Point(63, 159);
			label2.Name = LookupString(10114);
			label2.Size = new Size(17, 12);
			label2.TabIndex = 376;
			label2.Text = LookupString(84588);
			label3.AutoSize = true;
			label3.Location = new Point(63, 57);
			label3.Name = LookupString(74202);
			label3.Size = new Size(11, 12);
			label3.TabIndex = 377;
			label3.Text = LookupString(84582);
			label4.AutoSize = true;
			label4.Location = new Point(-157, 159);
			label4.Name = LookupString(71406);
			label4.Size = new Size(71, 12);
			label4.TabIndex = 368;
			label4.Text = LookupString(84596);
			label5.AutoSize = true;
			label5.Location = new Point(-157, 194);
			label5.Name = LookupString(72136);
			label5.Size = new Size(101, 12);
			label5.TabIndex = 367;
			label5.Text = LookupString(84614);
			label6.AutoSize = true;
			label6.Location = new Point(63, 125);
			label6.Name = LookupString(74118);
			label6.Size = new Size(17, 12);
			label6.TabIndex = 380;
			label6.Text = LookupString(84588);
			label7.AutoSize = true;
			label7.Location = new Point(63, 194);
			label7.Name = LookupString(74092);
			label7.Size = new Size(17, 12);
			label7.TabIndex = 379;
			label7.Text = LookupString(84588);
			label8.AutoSize = true;
			label8.Location = new Point(-157, 57);
			label8.Name = LookupString(72192);
			label8.Size = new Size(47, 12);
			label8.TabIndex = 365;
			label8.Text = LookupString(84638);
			label9.AutoSize = true;
			label9.Location = new Point(-157, 91);
			label9.Name = LookupString(72220);
			label9.Size = new Size(95, 12);
			label9.TabIndex = 364;
			label9.Text = LookupString(84652);
			label10.AutoSize = true;
			label10.Location = new Point(-157, 228);
			label10.Name = LookupString(72164);
			label10.Size = new Size(83, 12);
			label10.TabIndex = 370;
			label10.Text = LookupString(84674);
			label11.AutoSize = true;
			label11.Location = new Point(-157, 125);
			label11.Name = LookupString(71378);
			label11.Size = new Size(65, 12);
			label11.TabIndex = 366;
			label11.Text = LookupString(84694);
			label12.AutoSize = true;
			label12.Location = new Point(63, 228);
			label12.Name = LookupString(10212);
			label12.Size = new Size(17, 12);
			label12.TabIndex = 378;
			label12.Text = LookupString(84588);
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new Size(840, 555);
			base.Controls.Add(pictureBox);
			base.Controls.Add(labelNotice);
			base.Controls.Add(comboBox1);
			base.Controls.Add(comboBox2);
			base.Controls.Add(comboBox3);
			base.Controls.Add(comboBox4);
			base.Controls.Add(comboBox5);
			base.Controls.Add(comboBox6);
			base.Controls.Add(textBox);
			base.Controls.Add(labelTitle);
			base.Controls.Add(radioButton1);
			base.Controls.Add(radioButton2);
			base.Controls.Add(radioButton3);
			base.Controls.Add(checkBox);
			base.Controls.Add(label1);
			base.Controls.Add(label2);
			base.Controls.Add(label3);
			base.Controls.Add(label4);
			base.Controls.Add(label5);
			base.Controls.Add(label6);
			base.Controls.Add(label7);
			base.Controls.Add(label8);
			base.Controls.Add(label9);
			base.Controls.Add(label10);
			base.Controls.Add(label11);
			base.Controls.Add(label12);
			base.Name = LookupString(84712);
			Text = LookupString(84712);
			base.Load += MainForm_Load;
			((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal MainForm()
		{
			InitializeComponent();
		}

		private void pictureBox_Click(object sender, System.EventArgs e)
		{
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// All names and captions pass through here, and ids repeat where text is shared; for
		/// example, 84588 is used by four labels.
		/// </summary>
		internal static string LookupString(int id)
		{
			return global::Resources.ResourceLookup.GetString(id);
		}
	}
}
