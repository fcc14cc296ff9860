/*
 * Builds a settings window of labels, three radio buttons, combo boxes, text boxes and two
 * buttons, each placed at absolute coordinates in InitializeComponent. Every control name,
 * caption, tag and combo box item comes from GetResourceText by integer key, which reads
 * StringResources.StringTable. The static constructor initializes the embedded resource loader
 * before any instance builds its controls. Control events are wired to handler methods of this
 * class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
namespace Settings.Ui
{
    internal partial class SettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        internal System.Windows.Forms.RadioButton RadioOptionB;
        internal System.Windows.Forms.Label LabelFirst;
        internal System.Windows.Forms.Label LabelStatus;
        internal System.Windows.Forms.Label LabelMiddle;
        internal System.Windows.Forms.RadioButton RadioOptionA;
        internal System.Windows.Forms.Label LabelTop;
        /// <summary>
        /// The three radio buttons share the form as container, so they form one group;
        /// InitializeComponent checks RadioDefault at start and gives all three the same Tag.
        /// </summary>
        internal System.Windows.Forms.RadioButton RadioDefault;
        internal System.Windows.Forms.Label LabelRight;
        internal System.Windows.Forms.Label LabelSecond;
        /// <summary>
        /// Text set on a combo box is only a starting value: with the default drop-down style the
        /// user may type text that matches no item. ComboBoxSource's first twenty items use the
        /// same keys as ComboBoxFirst's first twenty.
        /// </summary>
        internal System.Windows.Forms.ComboBox ComboBoxFirst;
        internal System.Windows.Forms.Label LabelBottom;
        internal System.Windows.Forms.Label LabelLeft;
        internal System.Windows.Forms.ComboBox ComboBoxSource;
        internal System.Windows.Forms.Label LabelMode;
        internal System.Windows.Forms.ComboBox ComboBoxCategory;
        internal System.Windows.Forms.TextBox TextBoxValue;
        internal System.Windows.Forms.ComboBox ComboBoxFilter;
        internal System.Windows.Forms.TextBox TextBoxFilter;
        internal System.Windows.Forms.ComboBox ComboBoxChoice;
        internal System.Windows.Forms.TextBox TextBoxName;
        internal System.Windows.Forms.ComboBox ComboBoxPath;
        internal System.Windows.Forms.TextBox TextBoxPath;
        internal System.Windows.Forms.ComboBox ComboBoxOutput;
        internal System.Windows.Forms.ComboBox ComboBoxDest;
        private System.Windows.Forms.Button ButtonQuery;
        private System.Windows.Forms.Button ButtonExit;

        /// <summary>
        /// Runs once, before the first instance is created, so the loader is ready before
        /// InitializeComponent calls GetResourceText.
        /// </summary>
        static SettingsForm()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }

        internal SettingsForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose passes true; nothing assigns components, hence the null
            // check.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RadioOptionB = new System.Windows.Forms.RadioButton();
            this.LabelFirst = new System.Windows.Forms.Label();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.LabelMiddle = new System.Windows.Forms.Label();
            this.RadioOptionA = new System.Windows.Forms.RadioButton();
            this.LabelTop = new System.Windows.Forms.Label();
            this.RadioDefault = new System.Windows.Forms.RadioButton();
            this.LabelRight = new System.Windows.Forms.Label();
            this.LabelSecond = new System.Windows.Forms.Label();
            this.ComboBoxFirst = new System.Windows.Forms.ComboBox();
            this.LabelBottom = new System.Windows.Forms.Label();
            this.LabelLeft = new System.Windows.Forms.Label();
            this.ComboBoxSource = new System.Windows.Forms.ComboBox();
            this.LabelMode = new System.Windows.Forms.Label();
            this.ComboBoxCategory = new System.Windows.Forms.ComboBox();
            this.TextBoxValue = new System.Windows.Forms.TextBox();
            this.ComboBoxFilter = new System.Windows.Forms.ComboBox();
            this.TextBoxFilter = new System.Windows.Forms.TextBox();
            this.ComboBoxChoice = new System.Windows.Forms.ComboBox();
            this.TextBoxName = new System.Windows.Forms.TextBox();
            this.ComboBoxPath = new System.Windows.Forms.ComboBox();
            this.TextBoxPath = new System.Windows.Forms.TextBox();
            this.ComboBoxOutput = new System.Windows.Forms.ComboBox();
            this.ComboBoxDest = new System.Windows.Forms.ComboBox();
            this.ButtonQuery = new System.Windows.Forms.Button();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RadioOptionB
            // 
            this.RadioOptionB.Location = new System.Drawing.Point(540, 160);
            this.RadioOptionB.Name = (string)GetResourceText(47192);
            this.RadioOptionB.Size = new System.Drawing.Size(79, 24);
            this.RadioOptionB.TabIndex = 98;
            this.RadioOptionB.Tag = GetResourceText(324368);
            this.RadioOptionB.Text = (string)GetResourceText(324388);
            this.RadioOptionB.CheckedChanged += new System.EventHandler(this.RadioOptionB_CheckedChanged);
            // 
            // LabelFirst
            // 
            this.LabelFirst.Location = new System.Drawing.Point(17, 46);
            this.LabelFirst.Name = (string)GetResourceText(46616);
            this.LabelFirst.Size = new System.Drawing.Size(72, 17);
            this.LabelFirst.TabIndex = 77;
            this.LabelFirst.Text = (string)GetResourceText(324400);
            // 
            // LabelStatus
            // 
            this.LabelStatus.Location = new System.Drawing.Point(540, 46);
            this.LabelStatus.Name = (string)GetResourceText(6796);
            this.LabelStatus.Size = new System.Drawing.Size(56, 15);
            this.LabelStatus.TabIndex = 97;
            this.LabelStatus.Text = (string)GetResourceText(324414);
            this.LabelStatus.Click += new System.EventHandler(this.LabelStatus_Click);
            // 
            // LabelMiddle
            // 
            this.LabelMiddle.Location = new System.Drawing.Point(314, 86);
            this.LabelMiddle.Name = (string)GetResourceText(46600);
            this.LabelMiddle.Size = new System.Drawing.Size(90, 15);
            this.LabelMiddle.TabIndex = 78;
            this.LabelMiddle.Text = (string)GetResourceText(324426);
            // 
            // RadioOptionA
            // 
            this.RadioOptionA.Location = new System.Drawing.Point(540, 119);
            this.RadioOptionA.Name = (string)GetResourceText(46950);
            this.RadioOptionA.Size = new System.Drawing.Size(64, 24);
            this.RadioOptionA.TabIndex = 76;
            this.RadioOptionA.Tag = GetResourceText(324368);
            this.RadioOptionA.Text = (string)GetResourceText(324442);
            this.RadioOptionA.CheckedChanged += new System.EventHandler(this.RadioOptionA_CheckedChanged);
            // 
            // LabelTop
            // 
            this.LabelTop.Location = new System.Drawing.Point(16, 86);
            this.LabelTop.Name = (string)GetResourceText(46584);
            this.LabelTop.Size = new System.Drawing.Size(70, 15);
            this.LabelTop.TabIndex = 79;
            this.LabelTop.Text = (string)GetResourceText(324452);
            // 
            // RadioDefault
            // 
            this.RadioDefault.Checked = true;
            this.RadioDefault.Location = new System.Drawing.Point(540, 80);
            this.RadioDefault.Name = (string)GetResourceText(46976);
            this.RadioDefault.Size = new System.Drawing.Size(64, 21);
            this.RadioDefault.TabIndex = 75;
            this.RadioDefault.TabStop = true;
            this.RadioDefault.Tag = GetResourceText(324368);
            this.RadioDefault.Text = (string)GetResourceText(324468);
            this.RadioDefault.CheckedChanged += new System.EventHandler(this.RadioDefault_CheckedChanged);
            // 
            // LabelRight
            // 
            this.LabelRight.Location = new System.Drawing.Point(314, 47);
            this.LabelRight.Name = (string)GetResourceText(46568);
            this.LabelRight.Size = new System.Drawing.Size(72, 15);
            this.LabelRight.TabIndex = 80;
            this.LabelRight.Text = (string)GetResourceText(324478);
            // 
            // LabelSecond
            // 
            this.LabelSecond.Location = new System.Drawing.Point(314, 126);
            this.LabelSecond.Name = (string)GetResourceText(46718);
            this.LabelSecond.Size = new System.Drawing.Size(100, 15);
            this.LabelSecond.TabIndex = 85;
            this.LabelSecond.Text = (string)GetResourceText(324492);
            // 
            // ComboBoxFirst
            // 
            this.ComboBoxFirst.Items.AddRange(new object[] {
            GetResourceText(12484),
            GetResourceText(46848),
            GetResourceText(12492),
            GetResourceText(12332),
            GetResourceText(12500),
            GetResourceText(46856),
            GetResourceText(12508),
            GetResourceText(46864),
            GetResourceText(12516),
            GetResourceText(46872),
            GetResourceText(46880),
            GetResourceText(46888),
            GetResourceText(46896),
            GetResourceText(12340),
            GetResourceText(46904),
            GetResourceText(46408),
            GetResourceText(46912),
            GetResourceText(46920),
            GetResourceText(46494),
            GetResourceText(46928),
            GetResourceText(47016),
            GetResourceText(12524),
            GetResourceText(47024),
            GetResourceText(12348),
            GetResourceText(47032),
            GetResourceText(47040),
            GetResourceText(47048),
            GetResourceText(47056),
            GetResourceText(47064),
            GetResourceText(47072),
            GetResourceText(47080),
            GetResourceText(47088),
            GetResourceText(47096),
            GetResourceText(12268),
            GetResourceText(47104),
            GetResourceText(12276),
            GetResourceText(47112),
            GetResourceText(12284),
            GetResourceText(47120),
            GetResourceText(12292),
            GetResourceText(47128),
            GetResourceText(47136),
            GetResourceText(12548),
            GetResourceText(14194),
            GetResourceText(47144),
            GetResourceText(47154),
            GetResourceText(324514)});
            this.ComboBoxFirst.Location = new System.Drawing.Point(184, 44);
            this.ComboBoxFirst.Name = (string)GetResourceText(47164);
            this.ComboBoxFirst.Size = new System.Drawing.Size(72, 20);
            this.ComboBoxFirst.TabIndex = 96;
            this.ComboBoxFirst.Text = (string)GetResourceText(46920);
            this.ComboBoxFirst.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFirst_SelectedIndexChanged);
            // 
            // LabelBottom
            // 
            this.LabelBottom.Location = new System.Drawing.Point(314, 166);
            this.LabelBottom.Name = (string)GetResourceText(46700);
            this.LabelBottom.Size = new System.Drawing.Size(100, 15);
            this.LabelBottom.TabIndex = 86;
            this.LabelBottom.Text = (string)GetResourceText(324532);
            // 
            // LabelLeft
            // 
            this.LabelLeft.Location = new System.Drawing.Point(16, 166);
            this.LabelLeft.Name = (string)GetResourceText(46764);
            this.LabelLeft.Size = new System.Drawing.Size(56, 15);
            this.LabelLeft.TabIndex = 89;
            this.LabelLeft.Text = (string)GetResourceText(324552);
            // 
            // ComboBoxSource
            // 
            this.ComboBoxSource.Items.AddRange(new object[] {
            GetResourceText(12484),
            GetResourceText(46848),
            GetResourceText(12492),
            GetResourceText(12332),
            GetResourceText(12500),
            GetResourceText(46856),
            GetResourceText(12508),
            GetResourceText(46864),
            GetResourceText(12516),
            GetResourceText(46872),
            GetResourceText(46880),
            GetResourceText(46888),
            GetResourceText(46896),
            GetResourceText(12340),
            GetResourceText(46904),
            GetResourceText(46408),
            GetResourceText(46912),
            GetResourceText(46920),
            GetResourceText(46494),
            GetResourceText(46928),
            GetResourceText(324564)});
            this.ComboBoxSource.Location = new System.Drawing.Point(106, 44);
            this.ComboBoxSource.Name = (string)GetResourceText(46936);
            this.ComboBoxSource.Size = new System.Drawing.Size(72, 20);
            this.ComboBoxSource.TabIndex = 95;
            this.ComboBoxSource.Text = (string)GetResourceText(12508);
            // 
            // LabelMode
            // 
            this.LabelMode.Location = new System.Drawing.Point(16, 126);
            this.LabelMode.Name = (string)GetResourceText(46810);
            this.LabelMode.Size = new System.Drawing.Size(72, 15);
            this.LabelMode.TabIndex = 92;
            this.LabelMode.Text = (string)GetResourceText(324578);
            // 
            // ComboBoxCategory
            // 
            this.ComboBoxCategory.Items.AddRange(new object[] {
            GetResourceText(46520),
            GetResourceText(46532),
            GetResourceText(12332),
            GetResourceText(46544),
            GetResourceText(12516),
            GetResourceText(12340)});
            this.ComboBoxCategory.Location = new System.Drawing.Point(415, 83);
            this.ComboBoxCategory.Name = (string)GetResourceText(46556);
            this.ComboBoxCategory.Size = new System.Drawing.Size(72, 20);
            this.ComboBoxCategory.TabIndex = 81;
            this.ComboBoxCategory.Text = (string)GetResourceText(12332);
            this.ComboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCategory_SelectedIndexChanged);
            // 
            // TextBoxValue
            // 
            this.TextBoxValue.Location = new System.Drawing.Point(184, 123);
            this.TextBoxValue.Name = (string)GetResourceText(46782);
            this.TextBoxValue.Size = new System.Drawing.Size(72, 21);
            this.TextBoxValue.TabIndex = 94;
            this.TextBoxValue.Text = (string)GetResourceText(12340);
            // 
            // ComboBoxFilter
            // 
            this.ComboBoxFilter.Items.AddRange(new object[] {
            GetResourceText(18348),
            GetResourceText(11050),
            GetResourceText(11062),
            GetResourceText(11074),
            GetResourceText(33126),
            GetResourceText(12610),
            GetResourceText(12332),
            GetResourceText(12516),
            GetResourceText(12340),
            GetResourceText(46494),
            GetResourceText(12348)});
            this.ComboBoxFilter.Location = new System.Drawing.Point(106, 83);
            this.ComboBoxFilter.Name = (string)GetResourceText(46502);
            this.ComboBoxFilter.Size = new System.Drawing.Size(72, 20);
            this.ComboBoxFilter.TabIndex = 82;
            this.ComboBoxFilter.Text = (string)GetResourceText(18348);
            // 
            // TextBoxFilter
            // 
            this.TextBoxFilter.Location = new System.Drawing.Point(106, 123);
            this.TextBoxFilter.Name = (string)GetResourceText(46796);
            this.TextBoxFilter.Size = new System.Drawing.Size(72, 21);
            this.TextBoxFilter.TabIndex = 93;
            this.TextBoxFilter.Text = (string)GetResourceText(12340);
            // 
            // ComboBoxChoice
            // 
            this.ComboBoxChoice.Items.AddRange(new object[] {
            GetResourceText(324594),
            GetResourceText(324602)});
            this.ComboBoxChoice.Location = new System.Drawing.Point(184, 83);
            this.ComboBoxChoice.Name = (string)GetResourceText(46478);
            this.ComboBoxChoice.Size = new System.Drawing.Size(72, 20);
            this.ComboBoxChoice.TabIndex = 83;
            this.ComboBoxChoice.Text = (string)GetResourceText(324594);
            this.ComboBoxChoice.SelectedIndexChanged += new System.EventHandler(this.ComboBoxChoice_SelectedIndexChanged);
            // 
            // TextBoxName
            // 
            this.TextBoxName.Location = new System.Drawing.Point(184, 163);
            this.TextBoxName.Name = (string)GetResourceText(46736);
            this.TextBoxName.Size = new System.Drawing.Size(72, 21);
            this.TextBoxName.TabIndex = 91;
            this.TextBoxName.Text = (string)GetResourceText(18348);
            this.TextBoxName.TextChanged += new System.EventHandler(this.TextBoxName_TextChanged);
            // 
            // ComboBoxPath
            // 
            this.ComboBoxPath.Items.AddRange(new object[] {
            GetResourceText(45910),
            GetResourceText(45922),
            GetResourceText(45938),
            GetResourceText(45950),
            GetResourceText(45964),
            GetResourceText(45976),
            GetResourceText(45990),
            GetResourceText(46000),
            GetResourceText(46014),
            GetResourceText(46026),
            GetResourceText(46040),
            GetResourceText(46052),
            GetResourceText(46066),
            GetResourceText(46076),
            GetResourceText(46090),
            GetResourceText(46102),
            GetResourceText(46116),
            GetResourceText(46126),
            GetResourceText(46140),
            GetResourceText(46150),
            GetResourceText(10934),
            GetResourceText(46164),
            GetResourceText(10944),
            GetResourceText(46178),
            GetResourceText(10964),
            GetResourceText(46190),
            GetResourceText(488),
            GetResourceText(46202),
            GetResourceText(46218),
            GetResourceText(46230),
            GetResourceText(11004),
            GetResourceText(46246),
            GetResourceText(508),
            GetResourceText(46260),
            GetResourceText(46274),
            GetResourceText(46284),
            GetResourceText(528),
            GetResourceText(46298),
            GetResourceText(550),
            GetResourceText(46310),
            GetResourceText(11044),
            GetResourceText(46322),
            GetResourceText(11050),
            GetResourceText(46334),
            GetResourceText(11062),
            GetResourceText(46342),
            GetResourceText(11074),
            GetResourceText(46350),
            GetResourceText(33126),
            GetResourceText(46360),
            GetResourceText(46370),
            GetResourceText(46378),
            GetResourceText(12332),
            GetResourceText(46388),
            GetResourceText(12516),
            GetResourceText(46398),
            GetResourceText(46408),
            GetResourceText(46416),
            GetResourceText(12348),
            GetResourceText(46426),
            GetResourceText(12268),
            GetResourceText(46436),
            GetResourceText(12276),
            GetResourceText(46446),
            GetResourceText(12292),
            GetResourceText(46456),
            GetResourceText(14194)});
            this.ComboBoxPath.Location = new System.Drawing.Point(415, 44);
            this.ComboBoxPath.Name = (string)GetResourceText(46466);
            this.ComboBoxPath.Size = new System.Drawing.Size(72, 20);
            this.ComboBoxPath.TabIndex = 84;
            this.ComboBoxPath.Text = (string)GetResourceText(508);
            // 
            // TextBoxPath
            // 
            this.TextBoxPath.Location = new System.Drawing.Point(106, 163);
            this.TextBoxPath.Name = (string)GetResourceText(46750);
            this.TextBoxPath.Size = new System.Drawing.Size(72, 21);
            this.TextBoxPath.TabIndex = 90;
            this.TextBoxPath.Text = (string)GetResourceText(18348);
            // 
            // ComboBoxOutput
            // 
            this.ComboBoxOutput.Items.AddRange(new object[] {
            GetResourceText(10964),
            GetResourceText(488),
            GetResourceText(10994)});
            this.ComboBoxOutput.Location = new System.Drawing.Point(415, 123);
            this.ComboBoxOutput.Name = (string)GetResourceText(46684);
            this.ComboBoxOutput.Size = new System.Drawing.Size(72, 20);
            this.ComboBoxOutput.TabIndex = 87;
            this.ComboBoxOutput.Text = (string)GetResourceText(488);
            // 
            // ComboBoxDest
            // 
            this.ComboBoxDest.Items.AddRange(new object[] {
            GetResourceText(46632),
            GetResourceText(46066),
            GetResourceText(46090),
            GetResourceText(46116),
            GetResourceText(46646),
            GetResourceText(46658)});
            this.ComboBoxDest.Location = new System.Drawing.Point(415, 163);
            this.ComboBoxDest.Name = (string)GetResourceText(46670);
            this.ComboBoxDest.Size = new System.Drawing.Size(72, 20);
            this.ComboBoxDest.TabIndex = 88;
            this.ComboBoxDest.Text = (string)GetResourceText(46090);
            // 
            // ButtonQuery
            // 
            this.ButtonQuery.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonQuery.BackColor = System.Drawing.Color.FromArgb(180, 250, 180);
            this.ButtonQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonQuery.Location = new System.Drawing.Point(544, 443);
            this.ButtonQuery.Name = (string)GetResourceText(46828);
            this.ButtonQuery.Size = new System.Drawing.Size(75, 23);
            this.ButtonQuery.TabIndex = 99;
            this.ButtonQuery.Text = (string)GetResourceText(324610);
            this.ButtonQuery.UseVisualStyleBackColor = false;
            this.ButtonQuery.Click += new System.EventHandler(this.ButtonQuery_Click);
            // 
            // ButtonExit
            // 
            this.ButtonExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonExit.BackColor = System.Drawing.Color.FromArgb(180, 250, 180);
            this.ButtonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonExit.Location = new System.Drawing.Point(544, 483);
            this.ButtonExit.Name = (string)GetResourceText(46996);
            this.ButtonExit.Size = new System.Drawing.Size(75, 23);
            this.ButtonExit.TabIndex = 100;
            this.ButtonExit.Text = (string)GetResourceText(324624);
            this.ButtonExit.UseVisualStyleBackColor = false;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 549);
            this.Controls.Add(this.ButtonQuery);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.RadioOptionB);
            this.Controls.Add(this.LabelFirst);
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.LabelMiddle);
            this.Controls.Add(this.RadioOptionA);
            this.Controls.Add(this.LabelTop);
            this.Controls.Add(this.RadioDefault);
            this.Controls.Add(this.LabelRight);
            this.Controls.Add(this.LabelSecond);
            this.Controls.Add(this.ComboBoxFirst);
            this.Controls.Add(this.LabelBottom);
            this.Controls.Add(this.LabelLeft);
            this.Controls.Add(this.ComboBoxSource);
            this.Controls.Add(this.LabelMode);
            this.Controls.Add(this.ComboBoxCategory);
            this.Controls.Add(this.TextBoxValue);
            this.Controls.Add(this.ComboBoxFilter);
            this.Controls.Add(this.TextBoxFilter);
            this.Controls.Add(this.ComboBoxChoice);
            this.Controls.Add(this.TextBoxName);
            this.Controls.Add(this.ComboBoxPath);
            this.Controls.Add(this.TextBoxPath);
            this.Controls.Add(this.ComboBoxOutput);
            this.Controls.Add(this.ComboBoxDest);
            this.Name = (string)GetResourceText(324638);
            this.Text = (string)GetResourceText(324638);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private void ButtonQuery_Click(System.Object sender, System.EventArgs e)
        {
        }
        private void ButtonExit_Click(System.Object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Fires for both the radio that becomes checked and the one that becomes unchecked.
        /// </summary>
        private void RadioOptionB_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }
        private void RadioOptionA_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }
        private void RadioDefault_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }
        private void LabelStatus_Click(System.Object sender, System.EventArgs e)
        {
        }
        private void ComboBoxCategory_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
        }
        private void ComboBoxChoice_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// The initial Text is assigned before this handler is attached, so only later changes
        /// raise it.
        /// </summary>
        private void TextBoxName_TextChanged(System.Object sender, System.EventArgs e)
        {
        }
        private void ComboBoxFirst_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Returns object: Name and Text callers cast to string, while Tag and Items store it as
        /// is.
        /// </summary>
        internal static object GetResourceText(int c)
        {
            return StringResources.StringTable.GetString(c);
        }
    }
}
