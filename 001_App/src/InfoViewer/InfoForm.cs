/*
 * A dialog that turns a numeric input and a level into a looked-up result. The user picks one of
 * four option groups, which sets `mode`, and types a value and a level. Each change runs
 * `Calculate`, which loads the table file for the current mode from `basePath`. It finds the row
 * band that holds the value, reads the level's column, scales that number and shows it in the
 * read-only result box. The chosen level is saved to application settings on every edit and put
 * back when the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace InfoViewer
{
	internal partial class InfoForm : Form
	{
		private IContainer components;

		private Label valueLabel;

		private TextBox valueTextBox;

		internal Panel mainPanel;

		private Panel option1Panel;

		private Label option1Label2;

		private PictureBox option4PictureBox;

		private PictureBox option2PictureBox;

		private PictureBox option3PictureBox;

		private PictureBox option1PictureBox;

		private Panel option4Panel;

		private Panel option2Panel;

		private Panel option3Panel;

		private Panel contentPanel;

		private TextBox resultTextBox;

		private Label resultLabel;

		private ComboBox levelComboBox;

		private Label levelLabel;

		private Label option2Label1;

		private Label option2Label2;

		private Label option3Label1;

		private Label option3Label2;

		private Label option3Label3;

		private Label option1Label1;

		private Label option4Label1;

		private Label option4Label2;

		private Label option4Label3;

		private Label option4Label4;

		private Label option4Label5;

		private Label modeLabel;

		/// <summary>
		/// Picks which table file `Calculate` reads; it starts at 1, and `option1Panel` starts with
		/// the selected look (no border, form background).
		/// </summary>
		private int mode = 1;

		private ComHelpers.ComObjectReleaser formatter = new ComHelpers.ComObjectReleaser();

		private string basePath = "";

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(InfoForm));
			this.mainPanel = new Panel();
			this.contentPanel = new Panel();
			this.option4Panel = new Panel();
			this.option4Label1 = new Label();
			this.option4Label2 = new Label();
			this.option4Label3 = new Label();
			this.option4Label4 = new Label();
			this.option4Label5 = new Label();
			this.option4PictureBox = new PictureBox();
			this.modeLabel = new Label();
			this.option2Panel = new Panel();
			this.option2Label1 = new Label();
			this.option2PictureBox = new PictureBox();
			this.option2Label2 = new Label();
			this.resultTextBox = new TextBox();
			this.option3Panel = new Panel();
			this.option3Label1 = new Label();
			this.option3PictureBox = new PictureBox();
			this.option3Label2 = new Label();
			this.option3Label3 = new Label();
			this.resultLabel = new Label();
			this.option1Panel = new Panel();
			this.option1Label1 = new Label();
			this.option1PictureBox = new PictureBox();
			this.option1Label2 = new Label();
			this.levelComboBox = new ComboBox();
			this.levelLabel = new Label();
			this.valueLabel = new Label();
			this.valueTextBox = new TextBox();
			this.mainPanel.SuspendLayout();
			this.contentPanel.SuspendLayout();
			this.option4Panel.SuspendLayout();
			((ISupportInitialize)this.option4PictureBox).BeginInit();
			this.option2Panel.SuspendLayout();
			((ISupportInitialize)this.option2PictureBox).BeginInit();
			this.option3Panel.SuspendLayout();
			((ISupportInitialize)this.option3PictureBox).BeginInit();
			this.option1Panel.SuspendLayout();
			((ISupportInitialize)this.option1PictureBox).BeginInit();
			base.SuspendLayout();
			this.mainPanel.Controls.Add(this.contentPanel);
			this.mainPanel.Location = new Point(13, 19);
			this.mainPanel.Name = GetLocalizedString(418);
			this.mainPanel.Size = new Size(466, 298);
			this.mainPanel.TabIndex = 0;
			this.contentPanel.BorderStyle = BorderStyle.FixedSingle;
			this.contentPanel.Controls.Add(this.option4Panel);
			this.contentPanel.Controls.Add(this.modeLabel);
			this.contentPanel.Controls.Add(this.option2Panel);
			this.contentPanel.Controls.Add(this.resultTextBox);
			this.contentPanel.Controls.Add(this.option3Panel);
			this.contentPanel.Controls.Add(this.resultLabel);
			this.contentPanel.Controls.Add(this.option1Panel);
			this.contentPanel.Controls.Add(this.levelComboBox);
			this.contentPanel.Controls.Add(this.levelLabel);
			this.contentPanel.Controls.Add(this.valueLabel);
			this.contentPanel.Controls.Add(this.valueTextBox);
			this.contentPanel.Location = new Point(10, 10);
			this.contentPanel.Name = GetLocalizedString(108108);
			this.contentPanel.Size = new Size(446, 278);
			this.contentPanel.TabIndex = 799;
			this.option4Panel.BackColor = Color.FromArgb(220, 220, 255);
			this.option4Panel.BorderStyle = BorderStyle.FixedSingle;
			this.option4Panel.Controls.Add(this.option4Label1);
			this.option4Panel.Controls.Add(this.option4Label2);
			this.option4Panel.Controls.Add(this.option4Label3);
			this.option4Panel.Controls.Add(this.option4Label4);
			this.option4Panel.Controls.Add(this.option4Label5);
			this.option4Panel.Controls.Add(this.option4PictureBox);
			this.option4Panel.Location = new Point(-1, 189);
			this.option4Panel.Name = GetLocalizedString(108124);
			this.option4Panel.Size = new Size(177, 88);
			this.option4Panel.TabIndex = 798;
			this.option4Panel.Tag = GetLocalizedString(7796);
			this.option4Panel.Click += new EventHandler(this.OptionPanel_Click);
			this.option4Label1.AutoSize = true;
			this.option4Label1.ForeColor = Color.Blue;
			this.option4Label1.Location = new Point(130, 44);
			this.option4Label1.Name = GetLocalizedString(796);
			this.option4Label1.Size = new Size(17, 36);
			this.option4Label1.TabIndex = 805;
			this.option4Label1.Tag = GetLocalizedString(7796);
			this.option4Label1.Text = GetLocalizedString(108142);
			this.option4Label1.Click += new EventHandler(this.OptionPanel_Click);
			this.option4Label2.AutoSize = true;
			this.option4Label2.ForeColor = Color.Blue;
			this.option4Label2.Location = new Point(101, 44);
			this.option4Label2.Name = GetLocalizedString(952);
			this.option4Label2.Size = new Size(17, 36);
			this.option4Label2.TabIndex = 804;
			this.option4Label2.Tag = GetLocalizedString(7796);
			this.option4Label2.Text = GetLocalizedString(108160);
			this.option4Label2.Click += new EventHandler(this.OptionPanel_Click);
			this.option4Label3.AutoSize = true;
			this.option4Label3.ForeColor = Color.Blue;
			this.option4Label3.Location = new Point(72, 44);
			this.option4Label3.Name = GetLocalizedString(16266);
			this.option4Label3.Size = new Size(17, 24);
			this.option4Label3.TabIndex = 803;
			this.option4Label3.Tag = GetLocalizedString(7796);
			this.option4Label3.Text = GetLocalizedString(108178);
			this.option4Label3.Click += new EventHandler(this.OptionPanel_Click);
			this.option4Label4.AutoSize = true;
			this.option4Label4.ForeColor = Color.Blue;
			this.option4Label4.Location = new Point(43, 44);
			this.option4Label4.Name = GetLocalizedString(994);
			this.option4Label4.Size = new Size(17, 24);
			this.option4Label4.TabIndex = 802;
			this.option4Label4.Tag = GetLocalizedString(7796);
			this.option4Label4.Text = GetLocalizedString(108190);
			this.option4Label4.Click += new EventHandler(this.OptionPanel_Click);
			this.option4Label5.AutoSize = true;
			this.option4Label5.ForeColor = Color.Blue;
			this.option4Label5.Location = new Point(14, 44);
			this.option4Label5.Name = GetLocalizedString(1606);
			this.option4Label5.Size = new Size(17, 24);
			this.option4Label5.TabIndex = 801;
			this.option4Label5.Tag = GetLocalizedString(7796);
			this.option4Label5.Text = GetLocalizedString(108202);
			this.option4Label5.Click += new EventHandler(this.OptionPanel_Click);
			this.option4PictureBox.Image = (Image)resources.GetObject(GetLocalizedString(108214));
			this.option4PictureBox.Location = new Point(9, 6);
			this.option4PictureBox.Name = GetLocalizedString(108252);
			this.option4PictureBox.Size = new Size(161, 32);
			this.option4PictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.option4PictureBox.TabIndex = 795;
			this.option4PictureBox.TabStop = false;
			this.option4PictureBox.Tag = GetLocalizedString(7796);
			this.option4PictureBox.Click += new EventHandler(this.OptionPanel_Click);
			this.modeLabel.AutoSize = true;
			this.modeLabel.BackColor = Color.FromArgb(255, 224, 192);
			this.modeLabel.BorderStyle = BorderStyle.FixedSingle;
			this.modeLabel.Location = new Point(218, 23);
			this.modeLabel.Name = GetLocalizedString(77952);
			this.modeLabel.Padding = new Padding(4);
			this.modeLabel.Size = new Size(99, 22);
			this.modeLabel.TabIndex = 790;
			this.modeLabel.Text = GetLocalizedString(108278);
			this.option2Panel.BackColor = Color.FromArgb(220, 220, 255);
			this.option2Panel.BorderStyle = BorderStyle.FixedSingle;
			this.option2Panel.Controls.Add(this.option2Label1);
			this.option2Panel.Controls.Add(this.option2PictureBox);
			this.option2Panel.Controls.Add(this.option2Label2);
			this.option2Panel.Location = new Point(-1, 61);
			this.option2Panel.Name = GetLocalizedString(108296);
			this.option2Panel.Size = new Size(177, 65);
			this.option2Panel.TabIndex = 797;
			this.option2Panel.Tag = GetLocalizedString(9158);
			this.option2Panel.Click += new EventHandler(this.OptionPanel_Click);
			this.option2Label1.AutoSize = true;
			this.option2Label1.ForeColor = Color.Blue;
			this.option2Label1.Location = new Point(90, 43);
			this.option2Label1.Name = GetLocalizedString(316);
			this.option2Label1.Size = new Size(41, 12);
			this.option2Label1.TabIndex = 801;
			this.option2Label1.Tag = GetLocalizedString(9158);
			this.option2Label1.Text = GetLocalizedString(108314);
			this.option2Label1.Click += new EventHandler(this.OptionPanel_Click);
			this.option2PictureBox.Image = (Image)resources.GetObject(GetLocalizedString(108324));
			this.option2PictureBox.Location = new Point(43, 4);
			this.option2PictureBox.Name = GetLocalizedString(108362);
			this.option2PictureBox.Size = new Size(90, 36);
			this.option2PictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.option2PictureBox.TabIndex = 794;
			this.option2PictureBox.TabStop = false;
			this.option2PictureBox.Tag = GetLocalizedString(9158);
			this.option2PictureBox.Click += new EventHandler(this.OptionPanel_Click);
			this.option2Label2.AutoSize = true;
			this.option2Label2.ForeColor = Color.Blue;
			this.option2Label2.Location = new Point(48, 43);
			this.option2Label2.Name = GetLocalizedString(230);
			this.option2Label2.Size = new Size(29, 12);
			this.option2Label2.TabIndex = 800;
			this.option2Label2.Tag = GetLocalizedString(9158);
			this.option2Label2.Text = GetLocalizedString(108388);
			this.option2Label2.Click += new EventHandler(this.OptionPanel_Click);
			this.resultTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.resultTextBox.Location = new Point(287, 217);
			this.resultTextBox.Name = GetLocalizedString(108396);
			this.resultTextBox.ReadOnly = true;
			this.resultTextBox.Size = new Size(113, 21);
			this.resultTextBox.TabIndex = 789;
			this.option3Panel.BackColor = Color.FromArgb(220, 220, 255);
			this.option3Panel.BorderStyle = BorderStyle.FixedSingle;
			this.option3Panel.Controls.Add(this.option3Label1);
			this.option3Panel.Controls.Add(this.option3PictureBox);
			this.option3Panel.Controls.Add(this.option3Label2);
			this.option3Panel.Controls.Add(this.option3Label3);
			this.option3Panel.Location = new Point(-1, 125);
			this.option3Panel.Name = GetLocalizedString(108420);
			this.option3Panel.Size = new Size(177, 65);
			this.option3Panel.TabIndex = 796;
			this.option3Panel.Tag = GetLocalizedString(10674);
			this.option3Panel.Click += new EventHandler(this.OptionPanel_Click);
			this.option3Label1.AutoSize = true;
			this.option3Label1.ForeColor = Color.Blue;
			this.option3Label1.Location = new Point(114, 43);
			this.option3Label1.Name = GetLocalizedString(138);
			this.option3Label1.Size = new Size(41, 12);
			this.option3Label1.TabIndex = 800;
			this.option3Label1.Tag = GetLocalizedString(10674);
			this.option3Label1.Text = GetLocalizedString(108438);
			this.option3Label1.Click += new EventHandler(this.OptionPanel_Click);
			this.option3PictureBox.Image = (Image)resources.GetObject(GetLocalizedString(108448));
			this.option3PictureBox.Location = new Point(34, 7);
			this.option3PictureBox.Name = GetLocalizedString(108486);
			this.option3PictureBox.Size = new Size(107, 30);
			this.option3PictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.option3PictureBox.TabIndex = 793;
			this.option3PictureBox.TabStop = false;
			this.option3PictureBox.Tag = GetLocalizedString(10674);
			this.option3PictureBox.Click += new EventHandler(this.OptionPanel_Click);
			this.option3Label2.AutoSize = true;
			this.option3Label2.ForeColor = Color.Blue;
			this.option3Label2.Location = new Point(68, 43);
			this.option3Label2.Name = GetLocalizedString(5298);
			this.option3Label2.Size = new Size(41, 12);
			this.option3Label2.TabIndex = 799;
			this.option3Label2.Tag = GetLocalizedString(10674);
			this.option3Label2.Text = GetLocalizedString(108512);
			this.option3Label2.Click += new EventHandler(this.OptionPanel_Click);
			this.option3Label3.AutoSize = true;
			this.option3Label3.ForeColor = Color.Blue;
			this.option3Label3.Location = new Point(22, 43);
			this.option3Label3.Name = GetLocalizedString(6252);
			this.option3Label3.Size = new Size(41, 12);
			this.option3Label3.TabIndex = 798;
			this.option3Label3.Tag = GetLocalizedString(10674);
			this.option3Label3.Text = GetLocalizedString(108522);
			this.option3Label3.Click += new EventHandler(this.OptionPanel_Click);
			this.resultLabel.AutoSize = true;
			this.resultLabel.Location = new Point(227, 222);
			this.resultLabel.Name = GetLocalizedString(1534);
			this.resultLabel.Size = new Size(53, 12);
			this.resultLabel.TabIndex = 788;
			this.resultLabel.Text = GetLocalizedString(108532);
			this.option1Panel.BackColor = Color.FromArgb(240, 249, 255);
			this.option1Panel.Controls.Add(this.option1Label1);
			this.option1Panel.Controls.Add(this.option1PictureBox);
			this.option1Panel.Controls.Add(this.option1Label2);
			this.option1Panel.Location = new Point(-1, -1);
			this.option1Panel.Name = GetLocalizedString(108544);
			this.option1Panel.Size = new Size(177, 63);
			this.option1Panel.TabIndex = 791;
			this.option1Panel.Tag = GetLocalizedString(1104);
			this.option1Panel.Click += new EventHandler(this.OptionPanel_Click);
			this.option1Label1.AutoSize = true;
			this.option1Label1.ForeColor = Color.Blue;
			this.option1Label1.Location = new Point(96, 36);
			this.option1Label1.Name = GetLocalizedString(1336);
			this.option1Label1.Size = new Size(41, 12);
			this.option1Label1.TabIndex = 797;
			this.option1Label1.Tag = GetLocalizedString(1104);
			this.option1Label1.Text = GetLocalizedString(108562);
			this.option1Label1.Click += new EventHandler(this.OptionPanel_Click);
			this.option1PictureBox.Image = (Image)resources.GetObject(GetLocalizedString(108572));
			this.option1PictureBox.Location = new Point(41, 4);
			this.option1PictureBox.Name = GetLocalizedString(19764);
			this.option1PictureBox.Size = new Size(100, 26);
			this.option1PictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.option1PictureBox.TabIndex = 796;
			this.option1PictureBox.TabStop = false;
			this.option1PictureBox.Tag = GetLocalizedString(1104);
			this.option1PictureBox.Click += new EventHandler(this.OptionPanel_Click);
			this.option1Label2.AutoSize = true;
			this.option1Label2.ForeColor = Color.Blue;
			this.option1Label2.Location = new Point(41, 36);
			this.option1Label2.Name = GetLocalizedString(2080);
			this.option1Label2.Size = new Size(41, 12);
			this.option1Label2.TabIndex = 0;
			this.option1Label2.Tag = GetLocalizedString(1104);
			this.option1Label2.Text = GetLocalizedString(108610);
			this.option1Label2.Click += new EventHandler(this.OptionPanel_Click);
			this.levelComboBox.FormattingEnabled = true;
			this.levelComboBox.Items.AddRange(new object[]
			{
				GetLocalizedString(1104),
				GetLocalizedString(9158),
				GetLocalizedString(10674),
				GetLocalizedString(7796),
				GetLocalizedString(14598),
				GetLocalizedString(14640),
				GetLocalizedString(14306),
				GetLocalizedString(14350),
				GetLocalizedString(14402),
				GetLocalizedString(35804),
				GetLocalizedString(35812),
				GetLocalizedString(35422)
			});
			this.levelComboBox.Location = new Point(287, 153);
			this.levelComboBox.Name = GetLocalizedString(108620);
			this.levelComboBox.Size = new Size(113, 20);
			this.levelComboBox.TabIndex = 787;
			this.levelComboBox.Text = GetLocalizedString(1104);
			this.levelComboBox.TextChanged += new EventHandler(this.Input_TextChanged);
			this.levelLabel.AutoSize = true;
			this.levelLabel.Location = new Point(215, 157);
			this.levelLabel.Name = GetLocalizedString(70);
			this.levelLabel.Size = new Size(65, 12);
			this.levelLabel.TabIndex = 786;
			this.levelLabel.Text = GetLocalizedString(108640);
			this.valueLabel.AutoSize = true;
			this.valueLabel.Location = new Point(215, 93);
			this.valueLabel.Name = GetLocalizedString(58444);
			this.valueLabel.Size = new Size(65, 12);
			this.valueLabel.TabIndex = 782;
			this.valueLabel.Text = GetLocalizedString(108654);
			this.valueTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.valueTextBox.Location = new Point(287, 89);
			this.valueTextBox.Name = GetLocalizedString(58364);
			this.valueTextBox.Size = new Size(113, 21);
			this.valueTextBox.TabIndex = 785;
			this.valueTextBox.TextChanged += new EventHandler(this.Input_TextChanged);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(240, 249, 255);
			base.ClientSize = new Size(531, 363);
			base.Controls.Add(this.mainPanel);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.Name = GetLocalizedString(108668);
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = GetLocalizedString(66786);
			base.Load += new EventHandler(this.ShowSettingsCount);
			this.mainPanel.ResumeLayout(false);
			this.contentPanel.ResumeLayout(false);
			this.contentPanel.PerformLayout();
			this.option4Panel.ResumeLayout(false);
			this.option4Panel.PerformLayout();
			((ISupportInitialize)this.option4PictureBox).EndInit();
			this.option2Panel.ResumeLayout(false);
			this.option2Panel.PerformLayout();
			((ISupportInitialize)this.option2PictureBox).EndInit();
			this.option3Panel.ResumeLayout(false);
			this.option3Panel.PerformLayout();
			((ISupportInitialize)this.option3PictureBox).EndInit();
			this.option1Panel.ResumeLayout(false);
			this.option1Panel.PerformLayout();
			((ISupportInitialize)this.option1PictureBox).EndInit();
			base.ResumeLayout(false);
		}

		internal InfoForm()
		{
			this.InitializeComponent();
			// `LookupValues` puts this folder-based prefix in front of every table file name.
			this.basePath = DialogService.ConnectionProvider.GetExecutableFolder() + GetLocalizedString(58248);
		}

		/// <summary>
		/// Setting the combo text raises `Input_TextChanged`, so loading also recalculates and
		/// saves the level again; any failure here is swallowed so the form still opens.
		/// </summary>
		internal void ShowSettingsCount(object sender, EventArgs e)
		{
			try
			{
				this.levelComboBox.Text = swtoolbar.Properties.Settings.Default.GC_XingWeiJiBie.ToString();
			}
			catch
			{
			}
		}

		internal string GetStatusMessage()
		{
			return this.resultTextBox.Text;
		}

		internal void SetStatusMessage(string value)
		{
			this.resultTextBox.Text = value;
		}

		internal string GetPath()
		{
			return this.valueTextBox.Text;
		}

		internal void SetPath(string value)
		{
			this.valueTextBox.Text = value;
		}

		/// <summary>
		/// Shared by every panel, picture and label in the four groups, and each one's Tag holds
		/// its group's mode number. All four panels get the unselected look first, so only one ever
		/// looks selected. A Tag outside 1–4 leaves none selected, and `GetTableFilePath` then
		/// returns "", so `Calculate` does nothing.
		/// </summary>
		private void OptionPanel_Click(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			Color normalColor = Color.FromArgb(220, 220, 255);
			this.option4Panel.BackColor = normalColor;
			this.option3Panel.BackColor = normalColor;
			this.option2Panel.BackColor = normalColor;
			this.option1Panel.BackColor = normalColor;
			this.option4Panel.BorderStyle = BorderStyle.FixedSingle;
			this.option3Panel.BorderStyle = BorderStyle.FixedSingle;
			this.option2Panel.BorderStyle = BorderStyle.FixedSingle;
			this.option1Panel.BorderStyle = BorderStyle.FixedSingle;
			string tag = control.Tag.ToString();
			this.mode = Convert.ToInt16(tag);
			if (this.mode == 1)
			{
				this.option1Panel.BorderStyle = BorderStyle.None;
				this.option1Panel.BackColor = Color.FromArgb(240, 249, 255);
				this.option1Panel.SendToBack();
				this.modeLabel.Text = GetLocalizedString(108278);
			}
			else if (this.mode == 2)
			{
				this.option2Panel.BorderStyle = BorderStyle.None;
				this.option2Panel.BackColor = Color.FromArgb(240, 249, 255);
				this.option2Panel.SendToBack();
				this.modeLabel.Text = GetLocalizedString(108680);
			}
			else if (this.mode == 3)
			{
				this.option3Panel.BorderStyle = BorderStyle.None;
				this.option3Panel.BackColor = Color.FromArgb(240, 249, 255);
				this.option3Panel.SendToBack();
				this.modeLabel.Text = GetLocalizedString(108696);
			}
			else if (this.mode == 4)
			{
				this.option4Panel.BorderStyle = BorderStyle.None;
				this.option4Panel.BackColor = Color.FromArgb(240, 249, 255);
				this.option4Panel.SendToBack();
				this.modeLabel.Text = GetLocalizedString(108722);
			}
			this.Calculate();
		}

		/// <summary>
		/// Shared by the value box and the level combo. It recalculates first, then stores the
		/// level; level text that is not a whole number is reported through `Report` on each
		/// keystroke.
		/// </summary>
		private void Input_TextChanged(object sender, EventArgs e)
		{
			this.Calculate();
			try
			{
				swtoolbar.Properties.Settings.Default.GC_XingWeiJiBie = Convert.ToInt16(this.levelComboBox.Text);
				swtoolbar.Properties.Settings.Default.Save();
			}
			catch (Exception ex)
			{
				ComHelpers.ComObjectReleaser.Report(ex.Message);
			}
		}

		/// <summary>
		/// Any mode other than 1–4 gives "", which `Calculate` treats as nothing to compute.
		/// </summary>
		private string GetTableFilePath()
		{
			if (this.mode == 1)
			{
				return GetLocalizedString(108758);
			}
			if (this.mode == 2)
			{
				return GetLocalizedString(108770);
			}
			if (this.mode == 3)
			{
				return GetLocalizedString(108786);
			}
			if (this.mode == 4)
			{
				return GetLocalizedString(108806);
			}
			return "";
		}

		private void Calculate()
		{
			// If any guard below returns early, the previous result text stays as it was.
			if (this.valueTextBox.Text.Length == 0)
			{
				return;
			}
			if (this.GetTableFilePath() == "")
			{
				return;
			}
			if (this.levelComboBox.Text == "")
			{
				return;
			}
			try
			{
				string[] values = this.LookupValues(this.GetTableFilePath(), this.levelComboBox.Text);
				// The first looked-up value is divided by 1000. For example, 2500 gives 2.5, which
				// is then rounded to the configured number of decimals.
				double result = Convert.ToDouble(values[0]);
				Convert.ToDouble(values[1]);
				result /= 1000.0;
				if (result != 0.0)
				{
					this.resultTextBox.Text = (string)this.formatter.FormatRounded(result, DialogService.ConnectionProvider.GetDecimals());
				}
				else
				{
					this.resultTextBox.Text = GetLocalizedString(15156);
				}
			}
			catch (Exception ex)
			{
				ComHelpers.ComObjectReleaser.Report(GetLocalizedString(108824) + ex.Message);
				this.resultTextBox.Text = "";
			}
		}

		/// <summary>
		/// Returns null if the table is missing, has no rows or lacks the level's column. A slot
		/// stays null when no matching row has that kind.
		/// </summary>
		private string[] LookupValues(string tableFile, string level)
		{
			double value = Convert.ToDouble(this.valueTextBox.Text);
			DataTable table = (DataTable)TableStorage.TableLoader.LoadTable(this.basePath + tableFile + GetLocalizedString(40986), false);
			if (table == null)
			{
				return null;
			}
			if (table.Rows.Count <= 0)
			{
				return null;
			}
			// The level text is appended to a fixed prefix, so each level has its own column.
			string column = GetLocalizedString(45796) + level;
			if (!table.Columns.Contains(column))
			{
				return null;
			}
			string[] result = new string[2];
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow row = table.Rows[i];
				double lowerBound = Convert.ToDouble(row[GetLocalizedString(53142)]);
				double upperBound = Convert.ToDouble(row[GetLocalizedString(9940)]);
				// The lower bound is exclusive and the upper bound inclusive: a value of 10
				// matches a band of 5 to 10 but not one of 10 to 20. Later matching rows overwrite
				// earlier ones.
				if (value > lowerBound && value <= upperBound)
				{
					// The first column, trimmed and upper-cased, decides which of the two result
					// slots the row fills.
					string kind = row[0].ToString().Trim().ToUpper();
					if (kind == GetLocalizedString(58278))
					{
						result[0] = row[column].ToString();
					}
					else if (kind == GetLocalizedString(53142))
					{
						result[1] = row[column].ToString();
					}
				}
			}
			return result;
		}

		private static string GetLocalizedString(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}
	}
}
