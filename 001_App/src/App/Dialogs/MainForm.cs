/*
 * Shows a tabbed dialog tied to a caller's DataGridView and one of its columns. On load it lists
 * the grid's visible columns as targets and restores saved control values through
 * ArgumentFactory.PathProvider under a fixed resource key. It then applies any option passed by
 * the caller and selects the starting column. On closing it saves the same SettingControls set
 * under the same key, so loading and saving stay in step. Picking a target column retitles the
 * window with that column's header text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Loader;

namespace App.Dialogs
{
	internal partial class MainForm : Form
	{
		private IContainer components;
		private Button buttonPage1;
		private Label labelPage1Format;
		private Label labelPage1Path;
		internal TextBox textBoxPath;
		private ComboBox comboBoxPage3A;
		private Label labelPage3Unit;
		private ComboBox comboBoxPage3B;
		private RadioButton radioPage3B;
		private RadioButton radioPage3A;
		private Button buttonPage3;
		private Button buttonPage2;
		private CheckBox checkBoxPage3;
		private CheckBox checkBoxOption;
		private TabControl tabControlMain;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private Label labelPage3;
		private Label labelTarget;
		private TextBox textBoxPage2Info;
		private TabPage tabPage4;
		private Button buttonPage4;
		private NumericUpDown numericPage4;
		private TextBox textBoxPage4;
		private Label labelPage4Value;
		private Label labelPage4;
		private TextBox textBoxPage4Hint;
		private TextBox textBoxPage4Note;
		private TabPage tabPage5;
		private Label labelPage5B;
		private Label labelPage5A;
		private ComboBox comboBoxPage5A;
		private ComboBox comboBoxPage5B;
		private RadioButton radioPage5A;
		private RadioButton radioPage5B;
		private Button buttonPage5;
		private TextBox textBoxPage5Note;
		internal ComboBox comboBoxSource;
		internal ComboBox comboBoxTarget;
		private LinkLabel linkLabelHelp;
		private Button buttonGroup;
		private GroupBox groupBoxPage1;
		private Label labelGroupRight;
		private Label labelGroupLeft;
		private NumericUpDown numericGroupRight;
		private NumericUpDown numericGroupLeft;
		private ComboBox comboBoxPage1;
		private TabPage tabPage6;
		internal ComboBox comboBoxKind;
		private TextBox textBoxPage6Info;
		private Button buttonPage6;
		private DataGridView dataGridView;
		/// <summary>
		/// Name of the current target column, set by the constructor and kept current by
		/// SelectColumn; starts empty.
		/// </summary>
		private string selectedColumn = "";
		private bool optionFlag = true;
		/// <summary>
		/// Stays null unless the four-argument constructor ran, so only that caller's option
		/// overrides the value restored on load.
		/// </summary>
		private bool? optionValue;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Control names, captions and list items are looked up by numeric id.
		/// </summary>
		private static string GetResourceString(int id)
		{
			return StringTable.ResourceStrings.GetString(id);
		}

		/// <summary>
		/// Layout is suspended for every container before properties are set and resumed
		/// afterwards. numericPage4's minimum has the sign bit set in the decimal flags word, so it
		/// is -100; its value defaults to 1.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			this.buttonPage1 = new Button();
			this.labelPage1Format = new Label();
			this.labelPage1Path = new Label();
			this.textBoxPath = new TextBox();
			this.buttonPage2 = new Button();
			this.comboBoxPage3A = new ComboBox();
			this.comboBoxPage3B = new ComboBox();
			this.checkBoxPage3 = new CheckBox();
			this.buttonPage3 = new Button();
			this.labelPage3Unit = new Label();
			this.radioPage3B = new RadioButton();
			this.radioPage3A = new RadioButton();
			this.checkBoxOption = new CheckBox();
			this.tabControlMain = new TabControl();
			this.tabPage1 = new TabPage();
			this.comboBoxPage1 = new ComboBox();
			this.groupBoxPage1 = new GroupBox();
			this.labelGroupRight = new Label();
			this.labelGroupLeft = new Label();
			this.numericGroupRight = new NumericUpDown();
			this.numericGroupLeft = new NumericUpDown();
			this.buttonGroup = new Button();
			this.tabPage2 = new TabPage();
			this.comboBoxSource = new ComboBox();
			this.textBoxPage2Info = new TextBox();
			this.tabPage3 = new TabPage();
			this.labelPage3 = new Label();
			this.tabPage4 = new TabPage();
			this.textBoxPage4Hint = new TextBox();
			this.textBoxPage4Note = new TextBox();
			this.numericPage4 = new NumericUpDown();
			this.textBoxPage4 = new TextBox();
			this.labelPage4Value = new Label();
			this.labelPage4 = new Label();
			this.buttonPage4 = new Button();
			this.tabPage5 = new TabPage();
			this.textBoxPage5Note = new TextBox();
			this.labelPage5B = new Label();
			this.labelPage5A = new Label();
			this.comboBoxPage5A = new ComboBox();
			this.comboBoxPage5B = new ComboBox();
			this.radioPage5A = new RadioButton();
			this.radioPage5B = new RadioButton();
			this.buttonPage5 = new Button();
			this.tabPage6 = new TabPage();
			this.comboBoxKind = new ComboBox();
			this.textBoxPage6Info = new TextBox();
			this.buttonPage6 = new Button();
			this.labelTarget = new Label();
			this.comboBoxTarget = new ComboBox();
			this.linkLabelHelp = new LinkLabel();
			this.tabControlMain.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBoxPage1.SuspendLayout();
			((ISupportInitialize)this.numericGroupRight).BeginInit();
			((ISupportInitialize)this.numericGroupLeft).BeginInit();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			((ISupportInitialize)this.numericPage4).BeginInit();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.SuspendLayout();
			this.buttonPage1.BackColor = Color.FromArgb(180, 250, 180);
			this.buttonPage1.FlatStyle = FlatStyle.Flat;
			this.buttonPage1.Location = new Point(331, 37);
			this.buttonPage1.Name = GetResourceString(75528);
			this.buttonPage1.Size = new Size(75, 23);
			this.buttonPage1.TabIndex = 0;
			this.buttonPage1.Text = GetResourceString(5140);
			this.buttonPage1.UseVisualStyleBackColor = false;
			this.buttonPage1.Click += new EventHandler(this.buttonPage1_Click);
			this.labelPage1Format.AutoSize = true;
			this.labelPage1Format.Location = new Point(18, 18);
			this.labelPage1Format.Name = GetResourceString(2096);
			this.labelPage1Format.Size = new Size(65, 12);
			this.labelPage1Format.TabIndex = 2;
			this.labelPage1Format.Text = GetResourceString(75554);
			this.labelPage1Path.AutoSize = true;
			this.labelPage1Path.Location = new Point(191, 18);
			this.labelPage1Path.Name = GetResourceString(70);
			this.labelPage1Path.Size = new Size(101, 12);
			this.labelPage1Path.TabIndex = 3;
			this.labelPage1Path.Text = GetResourceString(75568);
			this.textBoxPath.Location = new Point(189, 38);
			this.textBoxPath.Name = GetResourceString(75588);
			this.textBoxPath.Size = new Size(131, 21);
			this.textBoxPath.TabIndex = 5;
			this.buttonPage2.BackColor = Color.FromArgb(180, 250, 180);
			this.buttonPage2.FlatStyle = FlatStyle.Flat;
			this.buttonPage2.Location = new Point(303, 24);
			this.buttonPage2.Name = GetResourceString(75610);
			this.buttonPage2.Size = new Size(86, 23);
			this.buttonPage2.TabIndex = 8;
			this.buttonPage2.Text = GetResourceString(75634);
			this.buttonPage2.UseVisualStyleBackColor = false;
			this.buttonPage2.Click += new EventHandler(this.buttonPage2_Click);
			this.comboBoxPage3A.DropDownWidth = 146;
			this.comboBoxPage3A.FormattingEnabled = true;
			this.comboBoxPage3A.Items.AddRange(new object[]
			{
				GetResourceString(75646),
				GetResourceString(75662),
				GetResourceString(75678),
				GetResourceString(75690),
				GetResourceString(75704),
				GetResourceString(75718)
			});
			this.comboBoxPage3A.Location = new Point(18, 49);
			this.comboBoxPage3A.Name = GetResourceString(75734);
			this.comboBoxPage3A.Size = new Size(95, 20);
			this.comboBoxPage3A.TabIndex = 0;
			this.comboBoxPage3A.Text = GetResourceString(75646);
			this.comboBoxPage3B.FormattingEnabled = true;
			this.comboBoxPage3B.Items.AddRange(new object[]
			{
				GetResourceString(1120),
				GetResourceString(10582),
				GetResourceString(12098),
				GetResourceString(9220),
				GetResourceString(16022),
				GetResourceString(16064),
				GetResourceString(41744)
			});
			this.comboBoxPage3B.Location = new Point(180, 49);
			this.comboBoxPage3B.Name = GetResourceString(36342);
			this.comboBoxPage3B.Size = new Size(80, 20);
			this.comboBoxPage3B.TabIndex = 4;
			this.comboBoxPage3B.Text = GetResourceString(41744);
			this.checkBoxPage3.AutoSize = true;
			this.checkBoxPage3.Checked = true;
			this.checkBoxPage3.CheckState = CheckState.Checked;
			this.checkBoxPage3.Location = new Point(19, 81);
			this.checkBoxPage3.Name = GetResourceString(75756);
			this.checkBoxPage3.Size = new Size(72, 16);
			this.checkBoxPage3.TabIndex = 7;
			this.checkBoxPage3.Text = GetResourceString(75784);
			this.checkBoxPage3.UseVisualStyleBackColor = true;
			this.buttonPage3.BackColor = Color.FromArgb(180, 250, 180);
			this.buttonPage3.FlatStyle = FlatStyle.Flat;
			this.buttonPage3.Location = new Point(297, 47);
			this.buttonPage3.Name = GetResourceString(75796);
			this.buttonPage3.Size = new Size(75, 23);
			this.buttonPage3.TabIndex = 6;
			this.buttonPage3.Text = GetResourceString(5140);
			this.buttonPage3.UseVisualStyleBackColor = false;
			this.buttonPage3.Click += new EventHandler(this.buttonPage3_Click);
			this.labelPage3Unit.AutoSize = true;
			this.labelPage3Unit.Location = new Point(268, 53);
			this.labelPage3Unit.Name = GetResourceString(2880);
			this.labelPage3Unit.Size = new Size(17, 12);
			this.labelPage3Unit.TabIndex = 5;
			this.labelPage3Unit.Text = GetResourceString(75820);
			this.radioPage3B.AutoSize = true;
			this.radioPage3B.Location = new Point(126, 79);
			this.radioPage3B.Name = GetResourceString(75826);
			this.radioPage3B.Size = new Size(47, 16);
			this.radioPage3B.TabIndex = 3;
			this.radioPage3B.TabStop = true;
			this.radioPage3B.Text = GetResourceString(75846);
			this.radioPage3B.UseVisualStyleBackColor = true;
			this.radioPage3A.AutoSize = true;
			this.radioPage3A.Location = new Point(126, 51);
			this.radioPage3A.Name = GetResourceString(75854);
			this.radioPage3A.Size = new Size(47, 16);
			this.radioPage3A.TabIndex = 2;
			this.radioPage3A.TabStop = true;
			this.radioPage3A.Text = GetResourceString(75876);
			this.radioPage3A.UseVisualStyleBackColor = true;
			this.checkBoxOption.AutoSize = true;
			this.checkBoxOption.Location = new Point(19, 17);
			this.checkBoxOption.Name = GetResourceString(75884);
			this.checkBoxOption.Size = new Size(108, 16);
			this.checkBoxOption.TabIndex = 67;
			this.checkBoxOption.Text = GetResourceString(75922);
			this.checkBoxOption.UseVisualStyleBackColor = true;
			this.tabControlMain.Controls.Add(this.tabPage1);
			this.tabControlMain.Controls.Add(this.tabPage2);
			this.tabControlMain.Controls.Add(this.tabPage3);
			this.tabControlMain.Controls.Add(this.tabPage4);
			this.tabControlMain.Controls.Add(this.tabPage5);
			this.tabControlMain.Controls.Add(this.tabPage6);
			this.tabControlMain.ItemSize = new Size(120, 26);
			this.tabControlMain.Location = new Point(0, 49);
			this.tabControlMain.Name = GetResourceString(568);
			this.tabControlMain.Padding = new Point(15, 3);
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new Size(494, 171);
			this.tabControlMain.TabIndex = 68;
			this.tabPage1.Controls.Add(this.comboBoxPage1);
			this.tabPage1.Controls.Add(this.groupBoxPage1);
			this.tabPage1.Controls.Add(this.labelPage1Format);
			this.tabPage1.Controls.Add(this.buttonPage1);
			this.tabPage1.Controls.Add(this.textBoxPath);
			this.tabPage1.Controls.Add(this.labelPage1Path);
			this.tabPage1.Location = new Point(4, 30);
			this.tabPage1.Name = GetResourceString(594);
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(486, 137);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = GetResourceString(75940);
			this.tabPage1.UseVisualStyleBackColor = true;
			this.comboBoxPage1.FormattingEnabled = true;
			this.comboBoxPage1.Items.AddRange(new object[]
			{
				GetResourceString(75954),
				GetResourceString(75976),
				"",
				GetResourceString(75986),
				GetResourceString(76004),
				"",
				GetResourceString(76040),
				GetResourceString(76056),
				"",
				GetResourceString(76064),
				GetResourceString(76082),
				"",
				GetResourceString(76098),
				GetResourceString(76116)
			});
			this.comboBoxPage1.Location = new Point(15, 38);
			this.comboBoxPage1.Name = GetResourceString(76134);
			this.comboBoxPage1.Size = new Size(168, 20);
			this.comboBoxPage1.TabIndex = 10;
			this.groupBoxPage1.Controls.Add(this.labelGroupRight);
			this.groupBoxPage1.Controls.Add(this.labelGroupLeft);
			this.groupBoxPage1.Controls.Add(this.numericGroupRight);
			this.groupBoxPage1.Controls.Add(this.numericGroupLeft);
			this.groupBoxPage1.Controls.Add(this.buttonGroup);
			this.groupBoxPage1.ForeColor = Color.Blue;
			this.groupBoxPage1.Location = new Point(8, 80);
			this.groupBoxPage1.Name = GetResourceString(1126);
			this.groupBoxPage1.Size = new Size(472, 51);
			this.groupBoxPage1.TabIndex = 9;
			this.groupBoxPage1.TabStop = false;
			this.groupBoxPage1.Text = GetResourceString(76156);
			this.labelGroupRight.AutoSize = true;
			this.labelGroupRight.Location = new Point(185, 25);
			this.labelGroupRight.Name = GetResourceString(1622);
			this.labelGroupRight.Size = new Size(65, 12);
			this.labelGroupRight.TabIndex = 12;
			this.labelGroupRight.Text = GetResourceString(76174);
			this.labelGroupLeft.AutoSize = true;
			this.labelGroupLeft.Location = new Point(34, 25);
			this.labelGroupLeft.Name = GetResourceString(230);
			this.labelGroupLeft.Size = new Size(65, 12);
			this.labelGroupLeft.TabIndex = 11;
			this.labelGroupLeft.Text = GetResourceString(76188);
			this.numericGroupRight.Location = new Point(256, 21);
			this.numericGroupRight.Name = GetResourceString(434);
			this.numericGroupRight.Size = new Size(56, 21);
			this.numericGroupRight.TabIndex = 10;
			this.numericGroupRight.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numericGroupLeft.Location = new Point(105, 21);
			this.numericGroupLeft.Name = GetResourceString(76202);
			this.numericGroupLeft.Size = new Size(41, 21);
			this.numericGroupLeft.TabIndex = 9;
			this.buttonGroup.BackColor = Color.FromArgb(180, 250, 180);
			this.buttonGroup.FlatStyle = FlatStyle.Flat;
			this.buttonGroup.Location = new Point(323, 20);
			this.buttonGroup.Name = GetResourceString(76222);
			this.buttonGroup.Size = new Size(75, 23);
			this.buttonGroup.TabIndex = 8;
			this.buttonGroup.Text = GetResourceString(5140);
			this.buttonGroup.UseVisualStyleBackColor = false;
			this.buttonGroup.Click += new EventHandler(this.buttonGroup_Click);
			this.tabPage2.Controls.Add(this.comboBoxSource);
			this.tabPage2.Controls.Add(this.textBoxPage2Info);
			this.tabPage2.Controls.Add(this.buttonPage2);
			this.tabPage2.Location = new Point(4, 30);
			this.tabPage2.Name = GetResourceString(1640);
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(486, 137);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = GetResourceString(76258);
			this.tabPage2.UseVisualStyleBackColor = true;
			this.comboBoxSource.FormattingEnabled = true;
			this.comboBoxSource.Items.AddRange(new object[]
			{
				GetResourceString(76272),
				"",
				GetResourceString(76292),
				"",
				GetResourceString(76314),
				"",
				GetResourceString(76334)
			});
			this.comboBoxSource.Location = new Point(18, 25);
			this.comboBoxSource.Name = GetResourceString(76360);
			this.comboBoxSource.Size = new Size(270, 20);
			this.comboBoxSource.TabIndex = 12;
			this.comboBoxSource.Text = GetResourceString(76388);
			this.textBoxPage2Info.BorderStyle = BorderStyle.None;
			this.textBoxPage2Info.Location = new Point(21, 64);
			this.textBoxPage2Info.Multiline = true;
			this.textBoxPage2Info.Name = GetResourceString(2174);
			this.textBoxPage2Info.Size = new Size(368, 61);
			this.textBoxPage2Info.TabIndex = 11;
			this.textBoxPage2Info.Text = GetResourceString(76400);
			this.tabPage3.Controls.Add(this.labelPage3);
			this.tabPage3.Controls.Add(this.comboBoxPage3A);
			this.tabPage3.Controls.Add(this.comboBoxPage3B);
			this.tabPage3.Controls.Add(this.radioPage3A);
			this.tabPage3.Controls.Add(this.checkBoxPage3);
			this.tabPage3.Controls.Add(this.radioPage3B);
			this.tabPage3.Controls.Add(this.buttonPage3);
			this.tabPage3.Controls.Add(this.labelPage3Unit);
			this.tabPage3.Location = new Point(4, 30);
			this.tabPage3.Name = GetResourceString(2124);
			this.tabPage3.Padding = new Padding(3);
			this.tabPage3.Size = new Size(486, 137);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = GetResourceString(76494);
			this.tabPage3.UseVisualStyleBackColor = true;
			this.labelPage3.AutoSize = true;
			this.labelPage3.Location = new Point(16, 20);
			this.labelPage3.Name = GetResourceString(1550);
			this.labelPage3.Size = new Size(89, 12);
			this.labelPage3.TabIndex = 8;
			this.labelPage3.Text = GetResourceString(76508);
			this.tabPage4.Controls.Add(this.textBoxPage4Hint);
			this.tabPage4.Controls.Add(this.textBoxPage4Note);
			this.tabPage4.Controls.Add(this.numericPage4);
			this.tabPage4.Controls.Add(this.textBoxPage4);
			this.tabPage4.Controls.Add(this.labelPage4Value);
			this.tabPage4.Controls.Add(this.labelPage4);
			this.tabPage4.Controls.Add(this.buttonPage4);
			this.tabPage4.Location = new Point(4, 30);
			this.tabPage4.Name = GetResourceString(8216);
			this.tabPage4.Padding = new Padding(3);
			this.tabPage4.Size = new Size(486, 137);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = GetResourceString(76526);
			this.tabPage4.UseVisualStyleBackColor = true;
			this.textBoxPage4Hint.BackColor = Color.White;
			this.textBoxPage4Hint.BorderStyle = BorderStyle.None;
			this.textBoxPage4Hint.ForeColor = Color.FromArgb(128, 128, 255);
			this.textBoxPage4Hint.Location = new Point(30, 97);
			this.textBoxPage4Hint.Name = GetResourceString(2660);
			this.textBoxPage4Hint.ReadOnly = true;
			this.textBoxPage4Hint.Size = new Size(225, 14);
			this.textBoxPage4Hint.TabIndex = 99;
			this.textBoxPage4Hint.Text = GetResourceString(76534);
			this.textBoxPage4Note.BackColor = Color.White;
			this.textBoxPage4Note.BorderStyle = BorderStyle.None;
			this.textBoxPage4Note.ForeColor = Color.FromArgb(128, 128, 255);
			this.textBoxPage4Note.Location = new Point(30, 77);
			this.textBoxPage4Note.Name = GetResourceString(1864);
			this.textBoxPage4Note.ReadOnly = true;
			this.textBoxPage4Note.Size = new Size(231, 14);
			this.textBoxPage4Note.TabIndex = 98;
			this.textBoxPage4Note.Text = GetResourceString(76574);
			this.numericPage4.Location = new Point(277, 40);
			this.numericPage4.Minimum = new decimal(new int[]
			{
				100,
				0,
				0,
				int.MinValue
			});
			this.numericPage4.Name = GetResourceString(76608);
			this.numericPage4.Size = new Size(101, 21);
			this.numericPage4.TabIndex = 96;
			this.numericPage4.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.textBoxPage4.Location = new Point(30, 40);
			this.textBoxPage4.Name = GetResourceString(76632);
			this.textBoxPage4.Size = new Size(231, 21);
			this.textBoxPage4.TabIndex = 93;
			this.labelPage4Value.AutoSize = true;
			this.labelPage4Value.Location = new Point(292, 21);
			this.labelPage4Value.Name = GetResourceString(138);
			this.labelPage4Value.Size = new Size(29, 12);
			this.labelPage4Value.TabIndex = 95;
			this.labelPage4Value.Text = GetResourceString(154);
			this.labelPage4.AutoSize = true;
			this.labelPage4.Location = new Point(30, 18);
			this.labelPage4.Name = GetResourceString(1352);
			this.labelPage4.Size = new Size(143, 12);
			this.labelPage4.TabIndex = 94;
			this.labelPage4.Text = GetResourceString(76654);
			this.buttonPage4.BackColor = Color.FromArgb(180, 250, 180);
			this.buttonPage4.FlatStyle = FlatStyle.Flat;
			this.buttonPage4.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonPage4.Location = new Point(277, 81);
			this.buttonPage4.Name = GetResourceString(76692);
			this.buttonPage4.Size = new Size(101, 23);
			this.buttonPage4.TabIndex = 7;
			this.buttonPage4.Text = GetResourceString(76718);
			this.buttonPage4.UseVisualStyleBackColor = false;
			this.buttonPage4.Click += new EventHandler(this.buttonPage4_Click);
			this.tabPage5.Controls.Add(this.textBoxPage5Note);
			this.tabPage5.Controls.Add(this.labelPage5B);
			this.tabPage5.Controls.Add(this.labelPage5A);
			this.tabPage5.Controls.Add(this.comboBoxPage5A);
			this.tabPage5.Controls.Add(this.comboBoxPage5B);
			this.tabPage5.Controls.Add(this.radioPage5A);
			this.tabPage5.Controls.Add(this.radioPage5B);
			this.tabPage5.Controls.Add(this.buttonPage5);
			this.tabPage5.Location = new Point(4, 30);
			this.tabPage5.Name = GetResourceString(9052);
			this.tabPage5.Padding = new Padding(3);
			this.tabPage5.Size = new Size(486, 137);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = GetResourceString(76732);
			this.tabPage5.UseVisualStyleBackColor = true;
			this.textBoxPage5Note.BackColor = Color.White;
			this.textBoxPage5Note.BorderStyle = BorderStyle.None;
			this.textBoxPage5Note.ForeColor = Color.FromArgb(128, 128, 255);
			this.textBoxPage5Note.Location = new Point(87, 110);
			this.textBoxPage5Note.Name = GetResourceString(42694);
			this.textBoxPage5Note.ReadOnly = true;
			this.textBoxPage5Note.Size = new Size(231, 14);
			this.textBoxPage5Note.TabIndex = 99;
			this.textBoxPage5Note.Text = GetResourceString(76744);
			this.labelPage5B.AutoSize = true;
			this.labelPage5B.Location = new Point(16, 80);
			this.labelPage5B.Name = GetResourceString(316);
			this.labelPage5B.Size = new Size(65, 12);
			this.labelPage5B.TabIndex = 13;
			this.labelPage5B.Text = GetResourceString(76786);
			this.labelPage5A.AutoSize = true;
			this.labelPage5A.Location = new Point(16, 28);
			this.labelPage5A.Name = GetResourceString(2914);
			this.labelPage5A.Size = new Size(65, 12);
			this.labelPage5A.TabIndex = 12;
			this.labelPage5A.Text = GetResourceString(76800);
			this.comboBoxPage5A.DropDownWidth = 146;
			this.comboBoxPage5A.FormattingEnabled = true;
			this.comboBoxPage5A.Items.AddRange(new object[]
			{
				GetResourceString(75646),
				GetResourceString(75662),
				GetResourceString(75678),
				GetResourceString(75690),
				GetResourceString(75704),
				GetResourceString(76814),
				GetResourceString(76826)
			});
			this.comboBoxPage5A.Location = new Point(87, 24);
			this.comboBoxPage5A.Name = GetResourceString(76838);
			this.comboBoxPage5A.Size = new Size(121, 20);
			this.comboBoxPage5A.TabIndex = 7;
			this.comboBoxPage5A.Text = GetResourceString(75646);
			this.comboBoxPage5B.FormattingEnabled = true;
			this.comboBoxPage5B.Items.AddRange(new object[]
			{
				GetResourceString(76866),
				GetResourceString(76882),
				GetResourceString(76892),
				"",
				GetResourceString(76902),
				GetResourceString(76922),
				GetResourceString(76938),
				GetResourceString(76950),
				"",
				GetResourceString(76968)
			});
			this.comboBoxPage5B.Location = new Point(87, 76);
			this.comboBoxPage5B.Name = GetResourceString(76988);
			this.comboBoxPage5B.Size = new Size(223, 20);
			this.comboBoxPage5B.TabIndex = 10;
			this.radioPage5A.AutoSize = true;
			this.radioPage5A.Checked = true;
			this.radioPage5A.Location = new Point(221, 26);
			this.radioPage5A.Name = GetResourceString(77024);
			this.radioPage5A.Size = new Size(47, 16);
			this.radioPage5A.TabIndex = 8;
			this.radioPage5A.TabStop = true;
			this.radioPage5A.Text = GetResourceString(75876);
			this.radioPage5A.UseVisualStyleBackColor = true;
			this.radioPage5B.AutoSize = true;
			this.radioPage5B.Location = new Point(274, 26);
			this.radioPage5B.Name = GetResourceString(77058);
			this.radioPage5B.Size = new Size(47, 16);
			this.radioPage5B.TabIndex = 9;
			this.radioPage5B.Text = GetResourceString(75846);
			this.radioPage5B.UseVisualStyleBackColor = true;
			this.buttonPage5.BackColor = Color.FromArgb(180, 250, 180);
			this.buttonPage5.FlatStyle = FlatStyle.Flat;
			this.buttonPage5.Location = new Point(324, 75);
			this.buttonPage5.Name = GetResourceString(77090);
			this.buttonPage5.Size = new Size(75, 23);
			this.buttonPage5.TabIndex = 11;
			this.buttonPage5.Text = GetResourceString(5140);
			this.buttonPage5.UseVisualStyleBackColor = false;
			this.buttonPage5.Click += new EventHandler(this.buttonPage5_Click);
			this.tabPage6.Controls.Add(this.comboBoxKind);
			this.tabPage6.Controls.Add(this.textBoxPage6Info);
			this.tabPage6.Controls.Add(this.buttonPage6);
			this.tabPage6.Location = new Point(4, 30);
			this.tabPage6.Name = GetResourceString(7298);
			this.tabPage6.Size = new Size(486, 137);
			this.tabPage6.TabIndex = 0;
			this.tabPage6.Text = GetResourceString(77114);
			this.tabPage6.UseVisualStyleBackColor = true;
			this.comboBoxKind.FormattingEnabled = true;
			this.comboBoxKind.Items.AddRange(new object[]
			{
				GetResourceString(77124),
				"",
				GetResourceString(77140),
				"",
				GetResourceString(77162),
				"",
				GetResourceString(77194)
			});
			this.comboBoxKind.Location = new Point(15, 19);
			this.comboBoxKind.Name = GetResourceString(77216);
			this.comboBoxKind.Size = new Size(270, 20);
			this.comboBoxKind.TabIndex = 15;
			this.comboBoxKind.Text = GetResourceString(76388);
			this.textBoxPage6Info.BorderStyle = BorderStyle.None;
			this.textBoxPage6Info.Location = new Point(18, 58);
			this.textBoxPage6Info.Multiline = true;
			this.textBoxPage6Info.Name = GetResourceString(42732);
			this.textBoxPage6Info.Size = new Size(368, 61);
			this.textBoxPage6Info.TabIndex = 14;
			this.textBoxPage6Info.Text = GetResourceString(77246);
			this.buttonPage6.BackColor = Color.FromArgb(180, 250, 180);
			this.buttonPage6.FlatStyle = FlatStyle.Flat;
			this.buttonPage6.Location = new Point(300, 18);
			this.buttonPage6.Name = GetResourceString(77340);
			this.buttonPage6.Size = new Size(86, 23);
			this.buttonPage6.TabIndex = 13;
			this.buttonPage6.Text = GetResourceString(77370);
			this.buttonPage6.UseVisualStyleBackColor = false;
			this.buttonPage6.Click += new EventHandler(this.buttonPage6_Click);
			this.labelTarget.AutoSize = true;
			this.labelTarget.ForeColor = Color.Red;
			this.labelTarget.Location = new Point(152, 18);
			this.labelTarget.Name = GetResourceString(77382);
			this.labelTarget.Size = new Size(77, 12);
			this.labelTarget.TabIndex = 69;
			this.labelTarget.Text = GetResourceString(77406);
			this.comboBoxTarget.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxTarget.FormattingEnabled = true;
			this.comboBoxTarget.Location = new Point(235, 15);
			this.comboBoxTarget.Name = GetResourceString(77422);
			this.comboBoxTarget.Size = new Size(96, 20);
			this.comboBoxTarget.TabIndex = 70;
			this.comboBoxTarget.TextChanged += new EventHandler(this.comboBoxTarget_TextChanged);
			this.linkLabelHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.linkLabelHelp.AutoSize = true;
			this.linkLabelHelp.Font = new Font(GetResourceString(490), 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.linkLabelHelp.Location = new Point(437, 19);
			this.linkLabelHelp.Name = GetResourceString(62520);
			this.linkLabelHelp.Size = new Size(35, 14);
			this.linkLabelHelp.TabIndex = 71;
			this.linkLabelHelp.TabStop = true;
			this.linkLabelHelp.Text = GetResourceString(77446);
			this.linkLabelHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelHelp_LinkClicked);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.AliceBlue;
			this.ClientSize = new Size(491, 215);
			this.Controls.Add(this.linkLabelHelp);
			this.Controls.Add(this.comboBoxTarget);
			this.Controls.Add(this.labelTarget);
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.checkBoxOption);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject(GetResourceString(18286));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = GetResourceString(77454);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = GetResourceString(77478);
			this.TopMost = true;
			this.Load += new EventHandler(this.MainForm_Load);
			this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
			this.tabControlMain.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBoxPage1.ResumeLayout(false);
			this.groupBoxPage1.PerformLayout();
			((ISupportInitialize)this.numericGroupRight).EndInit();
			((ISupportInitialize)this.numericGroupLeft).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((ISupportInitialize)this.numericPage4).EndInit();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal MainForm(DataGridView grid, string column)
		{
			this.InitializeComponent();
			this.dataGridView = grid;
			this.selectedColumn = column;
		}

		internal MainForm(DataGridView grid, string column, bool flag)
		{
			this.InitializeComponent();
			this.dataGridView = grid;
			this.selectedColumn = column;
			this.optionFlag = flag;
		}

		/// <summary>
		/// The checkbox is set here, but MainForm_Load may overwrite it when restoring settings, so
		/// the value is also kept in optionValue and applied again there.
		/// </summary>
		internal MainForm(DataGridView grid, string column, bool flag, bool option)
		{
			this.InitializeComponent();
			this.dataGridView = grid;
			this.selectedColumn = column;
			this.optionFlag = flag;
			this.checkBoxOption.Checked = option;
			this.optionValue = option;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Any exception while listing columns is swallowed, which can leave the target list
			// partly filled; loading continues.
			try
			{
				this.comboBoxTarget.Items.Clear();
				foreach (DataGridViewColumn column in this.dataGridView.Columns)
				{
					if (column.Visible)
					{
						this.comboBoxTarget.Items.Add(column.Name);
					}
				}
			}
			catch
			{
			}
			// Runs before the caller's option and the column selection are applied, so those two
			// take precedence over saved values.
			ArgumentFactory.PathProvider.LoadControls(this.SettingControls, GetResourceString(77498));
			if (this.optionValue.HasValue)
			{
				this.checkBoxOption.Checked = this.optionValue.Value;
			}
			this.SelectColumn(this.selectedColumn);
			this.labelTarget.Visible = this.comboBoxTarget.Visible;
			this.UpdateButtonState();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ArgumentFactory.PathProvider.SaveControls(this.SettingControls, GetResourceString(77498));
		}

		/// <summary>
		/// Builds a new array on each read; the same list is passed to both LoadControls and
		/// SaveControls.
		/// </summary>
		private object[] SettingControls
		{
			get
			{
				return new object[]
				{
					this.tabControlMain,
					this.checkBoxOption,
					this.comboBoxPage1,
					this.textBoxPath,
					this.comboBoxSource,
					this.comboBoxPage3A,
					this.checkBoxPage3,
					this.radioPage3A,
					this.radioPage3B,
					this.comboBoxPage3B,
					this.textBoxPage4,
					this.numericPage4,
					this.comboBoxPage5A,
					this.radioPage5B,
					this.radioPage5A,
					this.comboBoxPage5B,
					this.numericGroupLeft,
					this.numericGroupRight
				};
			}
		}

		private void comboBoxTarget_TextChanged(object sender, EventArgs e)
		{
			this.SelectColumn(this.comboBoxTarget.Text);
		}

		private void SelectColumn(string columnName)
		{
			this.comboBoxTarget.Text = columnName;
			this.selectedColumn = columnName;
			string header = columnName;
			// Falls back to the raw name when the grid has no such column. For example, a column
			// "Qty" with header "Quantity" puts "Quantity" in the title, while an unknown "Qty"
			// puts "Qty".
			if (this.dataGridView.Columns.Contains(columnName))
			{
				header = this.dataGridView.Columns[columnName].HeaderText;
			}
			this.Text = GetResourceString(77526) + header + GetResourceString(77538);
		}

		private void UpdateButtonState()
		{
			// When both checks pass, the buttons keep their designer state. Otherwise the chained
			// assignments disable all six page buttons, but buttonGroup is left enabled.
			if (HostStatus.CheckProvider.IsReady() && StartupLoader.IsInitialized())
			{
				return;
			}
			bool flag;
			this.buttonPage6.Enabled = flag = false;
			bool flag2;
			this.buttonPage5.Enabled = flag2 = flag;
			bool flag3;
			this.buttonPage4.Enabled = flag3 = flag2;
			bool flag4;
			this.buttonPage3.Enabled = flag4 = flag3;
			bool flag5;
			this.buttonPage2.Enabled = flag5 = flag4;
			this.buttonPage1.Enabled = flag5;
		}

		private string RemoveMarkers(string text)
		{
			// Removes every occurrence of the first looked-up string, then of the second.
			return text.Replace(GetResourceString(2564), "").Replace(GetResourceString(3410), "");
		}

		private void linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DebugChecker.AppHolder.OpenHelpTopic(1001);
		}
	}
}
