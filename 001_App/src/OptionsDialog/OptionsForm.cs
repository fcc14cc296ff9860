/*
 * Builds a four-row dialog whose captions, control names, list items and font face all come from
 * StringResources.StringTable by numeric id. The constructor runs InitializeComponent, which
 * creates each control, sets its layout and starting text, wires its events to the row handlers
 * below, then adds it to the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StringResources;

namespace OptionsDialog
{
	internal class OptionsForm : Form
	{
		/// <summary>
		/// Stays null here because nothing assigns it, so Dispose then runs only the base cleanup.
		/// </summary>
		private IContainer components;

		private LinkLabel row2LinkLabel;

		private TextBox row1TextBox;

		private ComboBox row1SecondComboBox;

		private LinkLabel row1LinkLabel;

		private Label row2NoteLabel;

		private Button row2Button;

		private ComboBox row2ComboBox;

		private Label row2Label;

		private TextBox row2TextBox;

		private Label row4SecondLabel;

		private ComboBox row4SecondComboBox;

		private Label row4Label;

		private ComboBox row4ComboBox;

		private Button row4Button;

		private Button row1Button;

		private Button row3Button;

		private ComboBox row3SecondComboBox;

		private ComboBox row3ComboBox;

		private ComboBox row1ComboBox;

		private Label row3SecondLabel;

		private Label row3Label;

		private Label row1Label;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static string LookupText(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// Builds a new 9-point Font on each call, so no two controls share one instance.
		/// </summary>
		private static Font CreateListFont()
		{
			return new Font(LookupText(11588), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
		}

		/// <summary>
		/// Layout is suspended until all controls are added, then done in one PerformLayout pass.
		/// </summary>
		private void InitializeComponent()
		{
			row2LinkLabel = new LinkLabel();
			row1TextBox = new TextBox();
			row1SecondComboBox = new ComboBox();
			row1LinkLabel = new LinkLabel();
			row2NoteLabel = new Label();
			row2Button = new Button();
			row2ComboBox = new ComboBox();
			row2Label = new Label();
			row2TextBox = new TextBox();
			row4SecondLabel = new Label();
			row4SecondComboBox = new ComboBox();
			row4Label = new Label();
			row4ComboBox = new ComboBox();
			row4Button = new Button();
			row1Button = new Button();
			row3Button = new Button();
			row3SecondComboBox = new ComboBox();
			row3ComboBox = new ComboBox();
			row1ComboBox = new ComboBox();
			row3SecondLabel = new Label();
			row3Label = new Label();
			row1Label = new Label();
			SuspendLayout();

			row2LinkLabel.AutoSize = true;
			row2LinkLabel.Font = CreateListFont();
			row2LinkLabel.Location = new Point(226, 75);
			row2LinkLabel.Name = LookupText(11596);
			row2LinkLabel.Size = new Size(53, 12);
			row2LinkLabel.TabIndex = 82;
			row2LinkLabel.TabStop = true;
			row2LinkLabel.Text = LookupText(11612);

			row1TextBox.Location = new Point(338, 22);
			row1TextBox.Name = LookupText(11624);
			row1TextBox.Size = new Size(70, 21);
			row1TextBox.TabIndex = 81;
			row1TextBox.Text = LookupText(11646);
			row1TextBox.TextChanged += new EventHandler(row1TextBox_TextChanged);

			row1SecondComboBox.Font = CreateListFont();
			row1SecondComboBox.FormattingEnabled = true;
			row1SecondComboBox.ItemHeight = 12;
			row1SecondComboBox.Items.AddRange(new object[]
			{
				LookupText(11656),
				LookupText(11666),
				LookupText(11676),
				LookupText(11686),
				LookupText(11696),
				LookupText(11706),
				LookupText(11716),
				LookupText(11726),
				LookupText(11736),
				LookupText(11746),
				LookupText(11756),
				LookupText(11766),
				LookupText(11776),
				LookupText(11786),
				LookupText(11796),
				LookupText(11806),
				LookupText(11816),
				LookupText(11826),
				LookupText(11836),
				LookupText(11846),
				LookupText(11856),
				LookupText(11866),
				LookupText(11876),
				LookupText(11886),
				LookupText(11896),
				LookupText(11906),
				LookupText(11916),
				LookupText(11926),
				LookupText(11936),
				LookupText(11946),
				LookupText(11956),
				LookupText(11966),
				LookupText(11976),
				LookupText(11986),
				LookupText(11996),
				LookupText(12006),
				LookupText(12016),
				LookupText(12026),
				LookupText(12036),
				LookupText(12046),
				LookupText(12056)
			});
			row1SecondComboBox.Location = new Point(285, 22);
			row1SecondComboBox.Name = LookupText(12066);
			row1SecondComboBox.Size = new Size(52, 20);
			row1SecondComboBox.TabIndex = 80;
			row1SecondComboBox.Text = LookupText(11706);

			row1LinkLabel.AutoSize = true;
			row1LinkLabel.Location = new Point(226, 25);
			row1LinkLabel.Name = LookupText(12082);
			row1LinkLabel.Size = new Size(53, 12);
			row1LinkLabel.TabIndex = 79;
			row1LinkLabel.TabStop = true;
			row1LinkLabel.Text = LookupText(12096);

			row2NoteLabel.AutoSize = true;
			row2NoteLabel.Location = new Point(284, 96);
			row2NoteLabel.Name = LookupText(12108);
			row2NoteLabel.Size = new Size(53, 12);
			row2NoteLabel.TabIndex = 78;
			row2NoteLabel.Text = LookupText(12124);

			row2Button.BackColor = Color.FromArgb(180, 250, 180);
			row2Button.FlatStyle = FlatStyle.Flat;
			row2Button.ImageAlign = ContentAlignment.MiddleRight;
			row2Button.Location = new Point(461, 69);
			row2Button.Name = LookupText(12136);
			row2Button.Size = new Size(92, 23);
			row2Button.TabIndex = 77;
			row2Button.Text = LookupText(12160);
			row2Button.UseVisualStyleBackColor = false;
			row2Button.Click += new EventHandler(row2Button_Click);

			row2ComboBox.Font = CreateListFont();
			row2ComboBox.FormattingEnabled = true;
			row2ComboBox.ItemHeight = 12;
			row2ComboBox.Items.AddRange(new object[]
			{
				LookupText(12172),
				LookupText(12180),
				LookupText(12188)
			});
			row2ComboBox.Location = new Point(70, 71);
			row2ComboBox.Name = LookupText(12196);
			row2ComboBox.Size = new Size(105, 20);
			row2ComboBox.TabIndex = 76;
			row2ComboBox.Text = LookupText(12172);
			row2ComboBox.SelectedIndexChanged += new EventHandler(row2ComboBox_SelectedIndexChanged);

			row2Label.AutoSize = true;
			row2Label.Location = new Point(23, 75);
			row2Label.Name = LookupText(12214);
			row2Label.Size = new Size(41, 12);
			row2Label.TabIndex = 75;
			row2Label.Text = LookupText(12230);

			row2TextBox.Font = CreateListFont();
			row2TextBox.Location = new Point(285, 71);
			row2TextBox.Name = LookupText(12240);
			row2TextBox.ReadOnly = true;
			row2TextBox.Size = new Size(123, 21);
			row2TextBox.TabIndex = 74;
			row2TextBox.TextChanged += new EventHandler(row2TextBox_TextChanged);

			row4SecondLabel.AutoSize = true;
			row4SecondLabel.Location = new Point(232, 173);
			row4SecondLabel.Name = LookupText(4878);
			row4SecondLabel.Size = new Size(47, 12);
			row4SecondLabel.TabIndex = 73;
			row4SecondLabel.Text = LookupText(12256);

			row4SecondComboBox.Font = CreateListFont();
			row4SecondComboBox.FormattingEnabled = true;
			row4SecondComboBox.ItemHeight = 12;
			row4SecondComboBox.Items.AddRange(new object[]
			{
				LookupText(12268),
				LookupText(12276),
				LookupText(12284),
				LookupText(12292)
			});
			row4SecondComboBox.Location = new Point(285, 169);
			row4SecondComboBox.Name = LookupText(12300);
			row4SecondComboBox.Size = new Size(123, 20);
			row4SecondComboBox.TabIndex = 72;
			row4SecondComboBox.Text = LookupText(12268);
			row4SecondComboBox.SelectedIndexChanged += new EventHandler(row4SecondComboBox_SelectedIndexChanged);

			row4Label.AutoSize = true;
			row4Label.Location = new Point(17, 171);
			row4Label.Name = LookupText(9710);
			row4Label.Size = new Size(47, 12);
			row4Label.TabIndex = 71;
			row4Label.Text = LookupText(12320);

			row4ComboBox.Font = CreateListFont();
			row4ComboBox.FormattingEnabled = true;
			row4ComboBox.ItemHeight = 12;
			row4ComboBox.Items.AddRange(new object[]
			{
				LookupText(12332),
				LookupText(12340),
				LookupText(12348),
				LookupText(12268)
			});
			row4ComboBox.Location = new Point(70, 170);
			row4ComboBox.Name = LookupText(12356);
			row4ComboBox.Size = new Size(105, 20);
			row4ComboBox.TabIndex = 70;
			row4ComboBox.Text = LookupText(12340);
			row4ComboBox.SelectedIndexChanged += new EventHandler(row4ComboBox_SelectedIndexChanged);

			row4Button.BackColor = Color.FromArgb(180, 250, 180);
			row4Button.FlatStyle = FlatStyle.Flat;
			row4Button.Location = new Point(461, 167);
			row4Button.Name = LookupText(12376);
			row4Button.Size = new Size(92, 23);
			row4Button.TabIndex = 69;
			row4Button.Text = LookupText(12400);
			row4Button.UseVisualStyleBackColor = false;
			row4Button.Click += new EventHandler(row4Button_Click);

			row1Button.BackColor = Color.FromArgb(180, 250, 180);
			row1Button.FlatStyle = FlatStyle.Flat;
			row1Button.Location = new Point(461, 21);
			row1Button.Name = LookupText(12414);
			row1Button.Size = new Size(92, 23);
			row1Button.TabIndex = 68;
			row1Button.Text = LookupText(12434);
			row1Button.UseVisualStyleBackColor = false;
			row1Button.Click += new EventHandler(row1Button_Click);

			row3Button.BackColor = Color.FromArgb(180, 250, 180);
			row3Button.FlatStyle = FlatStyle.Flat;
			row3Button.Location = new Point(461, 122);
			row3Button.Name = LookupText(12446);
			row3Button.Size = new Size(92, 23);
			row3Button.TabIndex = 67;
			row3Button.Text = LookupText(12470);
			row3Button.UseVisualStyleBackColor = false;
			row3Button.Click += new EventHandler(row3Button_Click);

			row3SecondComboBox.Font = CreateListFont();
			row3SecondComboBox.FormattingEnabled = true;
			row3SecondComboBox.ItemHeight = 12;
			row3SecondComboBox.Items.AddRange(new object[]
			{
				LookupText(12484),
				LookupText(12492),
				LookupText(12500),
				LookupText(12508),
				LookupText(12516),
				LookupText(12524),
				LookupText(12532),
				LookupText(12540),
				LookupText(12548),
				LookupText(12556),
				LookupText(12566)
			});
			row3SecondComboBox.Location = new Point(285, 125);
			row3SecondComboBox.Name = LookupText(12586);
			row3SecondComboBox.Size = new Size(123, 20);
			row3SecondComboBox.TabIndex = 64;
			row3SecondComboBox.Text = LookupText(12508);
			row3SecondComboBox.SelectedIndexChanged += new EventHandler(row3SecondComboBox_SelectedIndexChanged);

			row3ComboBox.Font = CreateListFont();
			row3ComboBox.FormattingEnabled = true;
			row3ComboBox.ItemHeight = 12;
			row3ComboBox.Items.AddRange(new object[]
			{
				LookupText(12602),
				LookupText(12610),
				LookupText(12484),
				LookupText(12492),
				LookupText(12500),
				LookupText(12508),
				LookupText(12516),
				LookupText(12524),
				LookupText(12532),
				LookupText(12540),
				LookupText(12548),
				LookupText(12556),
				LookupText(12618)
			});
			row3ComboBox.Location = new Point(70, 125);
			row3ComboBox.Name = LookupText(12636);
			row3ComboBox.Size = new Size(105, 20);
			row3ComboBox.TabIndex = 63;
			row3ComboBox.Text = LookupText(12484);
			row3ComboBox.SelectedIndexChanged += new EventHandler(row3ComboBox_SelectedIndexChanged);

			row1ComboBox.Font = CreateListFont();
			row1ComboBox.FormattingEnabled = true;
			row1ComboBox.ItemHeight = 12;
			row1ComboBox.Items.AddRange(new object[]
			{
				LookupText(12652),
				LookupText(12664),
				LookupText(12676),
				LookupText(12688),
				LookupText(12700),
				LookupText(12712),
				LookupText(12724),
				LookupText(12736),
				LookupText(12748),
				LookupText(12760),
				LookupText(12772),
				"",
				LookupText(12784),
				LookupText(12796),
				LookupText(12808),
				LookupText(12820),
				LookupText(12832),
				LookupText(12844),
				LookupText(12856),
				LookupText(12868),
				LookupText(12880),
				LookupText(12892),
				LookupText(12904),
				LookupText(12916),
				LookupText(12928),
				LookupText(12940),
				LookupText(12952),
				LookupText(12964),
				LookupText(12976)
			});
			row1ComboBox.Location = new Point(70, 22);
			row1ComboBox.Name = LookupText(12988);
			row1ComboBox.Size = new Size(105, 20);
			row1ComboBox.TabIndex = 62;
			row1ComboBox.Text = LookupText(12712);
			row1ComboBox.SelectedIndexChanged += new EventHandler(row1ComboBox_SelectedIndexChanged);

			row3SecondLabel.AutoSize = true;
			row3SecondLabel.Location = new Point(232, 129);
			row3SecondLabel.Name = LookupText(4770);
			row3SecondLabel.Size = new Size(47, 12);
			row3SecondLabel.TabIndex = 66;
			row3SecondLabel.Text = LookupText(13016);

			row3Label.AutoSize = true;
			row3Label.Location = new Point(17, 129);
			row3Label.Name = LookupText(4734);
			row3Label.Size = new Size(47, 12);
			row3Label.TabIndex = 65;
			row3Label.Text = LookupText(13028);

			row1Label.AutoSize = true;
			row1Label.Location = new Point(23, 26);
			row1Label.Name = LookupText(4674);
			row1Label.Size = new Size(41, 12);
			row1Label.TabIndex = 61;
			row1Label.Text = LookupText(13040);

			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(659, 216);
			Controls.Add(row2LinkLabel);
			Controls.Add(row1TextBox);
			Controls.Add(row1SecondComboBox);
			Controls.Add(row1LinkLabel);
			Controls.Add(row2NoteLabel);
			Controls.Add(row2Button);
			Controls.Add(row2ComboBox);
			Controls.Add(row2Label);
			Controls.Add(row2TextBox);
			Controls.Add(row4SecondLabel);
			Controls.Add(row4SecondComboBox);
			Controls.Add(row4Label);
			Controls.Add(row4ComboBox);
			Controls.Add(row4Button);
			Controls.Add(row1Button);
			Controls.Add(row3Button);
			Controls.Add(row3SecondComboBox);
			Controls.Add(row3ComboBox);
			Controls.Add(row1ComboBox);
			Controls.Add(row3SecondLabel);
			Controls.Add(row3Label);
			Controls.Add(row1Label);
			Name = LookupText(13050);
			Text = LookupText(13050);
			ResumeLayout(false);
			PerformLayout();
		}

		internal OptionsForm()
		{
			InitializeComponent();
		}

		private void row1Button_Click(object sender, EventArgs e)
		{
		}

		private void row2Button_Click(object sender, EventArgs e)
		{
		}

		private void row3Button_Click(object sender, EventArgs e)
		{
		}

		private void row4Button_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each handler is attached after its box's starting Text is set, so that value reaches
		/// none of them.
		/// </summary>
		private void row1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void row2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void row3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void row4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void row1TextBox_TextChanged(object sender, EventArgs e)
		{
		}

		private void row2TextBox_TextChanged(object sender, EventArgs e)
		{
		}

		private void row3SecondComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void row4SecondComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
