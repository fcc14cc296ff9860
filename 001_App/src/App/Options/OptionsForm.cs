using System;
using System.Windows.Forms;
using System.Drawing;

namespace App.Options
{
    internal partial class OptionsForm : Form
    {
        private System.ComponentModel.IContainer components;
        internal RadioButton RadioSingle;
        internal Label LabelSource;
        internal Label LabelStatus;
        internal Label LabelHost;
        internal RadioButton RadioDefault;
        internal Label LabelUser;
        internal RadioButton RadioEnabled;
        internal Label LabelTimeout;
        internal Label LabelServer;
        internal ComboBox ComboBoxPrimary;
        internal Label LabelCaption;
        internal Label LabelExtra;
        internal ComboBox ComboBoxTheme;
        internal Label LabelDescription;
        internal ComboBox ComboBoxMode;
        internal TextBox TextBoxDetail;
        internal ComboBox ComboBoxSize;
        internal TextBox TextBoxName;
        internal ComboBox ComboBoxLocale;
        internal TextBox TextBoxPath;
        internal ComboBox ComboBoxFormat;
        internal TextBox TextBoxAddress;
        internal ComboBox ComboBoxTarget;
        internal ComboBox ComboBoxKind;
        private Button ButtonApply;
        private Button ButtonClose;

        internal OptionsForm()
        {
            // Runs before InitializeComponent, so every control field is still null here and must
            // not be used.
            PrepareForm(this);
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the lookup returns a non-string; a null result
        /// passes through as null.
        /// </summary>
        private static string GetText(int id)
        {
            return (string)global::Resources.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// The three radio buttons share one container, so Windows Forms keeps only one checked;
        /// RadioEnabled starts checked. Layout stays suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            RadioSingle = new RadioButton();
            LabelSource = new Label();
            LabelStatus = new Label();
            LabelHost = new Label();
            RadioDefault = new RadioButton();
            LabelUser = new Label();
            RadioEnabled = new RadioButton();
            LabelTimeout = new Label();
            LabelServer = new Label();
            ComboBoxPrimary = new ComboBox();
            LabelCaption = new Label();
            LabelExtra = new Label();
            ComboBoxTheme = new ComboBox();
            LabelDescription = new Label();
            ComboBoxMode = new ComboBox();
            TextBoxDetail = new TextBox();
            ComboBoxSize = new ComboBox();
            TextBoxName = new TextBox();
            ComboBoxLocale = new ComboBox();
            TextBoxPath = new TextBox();
            ComboBoxFormat = new ComboBox();
            TextBoxAddress = new TextBox();
            ComboBoxTarget = new ComboBox();
            ComboBoxKind = new ComboBox();
            ButtonApply = new Button();
            ButtonClose = new Button();
            SuspendLayout();

            RadioSingle.Location = new Point(540, 160);
            RadioSingle.Name = GetText(84730);
            RadioSingle.Size = new Size(79, 24);
            RadioSingle.TabIndex = 98;
            RadioSingle.Tag = GetText(84754);
            RadioSingle.Text = GetText(84774);
            RadioSingle.CheckedChanged += new EventHandler(RadioSingle_CheckedChanged);

            LabelSource.Location = new Point(17, 46);
            LabelSource.Name = GetText(84786);
            LabelSource.Size = new Size(72, 17);
            LabelSource.TabIndex = 77;
            LabelSource.Text = GetText(84802);

            LabelStatus.Location = new Point(540, 46);
            LabelStatus.Name = GetText(9298);
            LabelStatus.Size = new Size(56, 15);
            LabelStatus.TabIndex = 97;
            LabelStatus.Text = GetText(84816);
            LabelStatus.Click += new EventHandler(LabelStatus_Click);

            LabelHost.Location = new Point(314, 86);
            LabelHost.Name = GetText(84828);
            LabelHost.Size = new Size(90, 15);
            LabelHost.TabIndex = 78;
            LabelHost.Text = GetText(84844);

            RadioDefault.Location = new Point(540, 119);
            RadioDefault.Name = GetText(84860);
            RadioDefault.Size = new Size(64, 24);
            RadioDefault.TabIndex = 76;
            RadioDefault.Tag = GetText(84754);
            RadioDefault.Text = GetText(84886);
            RadioDefault.CheckedChanged += new EventHandler(RadioDefault_CheckedChanged);

            LabelUser.Location = new Point(16, 86);
            LabelUser.Name = GetText(84896);
            LabelUser.Size = new Size(70, 15);
            LabelUser.TabIndex = 79;
            LabelUser.Text = GetText(84912);

            RadioEnabled.Checked = true;
            RadioEnabled.Location = new Point(540, 80);
            RadioEnabled.Name = GetText(84928);
            RadioEnabled.Size = new Size(64, 21);
            RadioEnabled.TabIndex = 75;
            RadioEnabled.TabStop = true;
            RadioEnabled.Tag = GetText(84754);
            RadioEnabled.Text = GetText(84948);
            RadioEnabled.CheckedChanged += new EventHandler(RadioEnabled_CheckedChanged);

            LabelTimeout.Location = new Point(314, 47);
            LabelTimeout.Name = GetText(84958);
            LabelTimeout.Size = new Size(72, 15);
            LabelTimeout.TabIndex = 80;
            LabelTimeout.Text = GetText(84974);

            LabelServer.Location = new Point(314, 126);
            LabelServer.Name = GetText(84988);
            LabelServer.Size = new Size(100, 15);
            LabelServer.TabIndex = 85;
            LabelServer.Text = GetText(85006);

            ComboBoxPrimary.Items.AddRange(new object[] {
                GetText(22014), GetText(85028), GetText(22022), GetText(21862), GetText(22030),
                GetText(85036), GetText(22038), GetText(85044), GetText(22046), GetText(85052),
                GetText(85060), GetText(85068), GetText(85076), GetText(21870), GetText(85084),
                GetText(77920), GetText(85092), GetText(85100), GetText(85108), GetText(85116),
                GetText(85124), GetText(22054), GetText(85132), GetText(21878), GetText(85140),
                GetText(85148), GetText(85156), GetText(85164), GetText(85172), GetText(63142),
                GetText(85180), GetText(85188), GetText(63108), GetText(21798), GetText(85196),
                GetText(21806), GetText(85204), GetText(21814), GetText(85212), GetText(21822),
                GetText(85220), GetText(85228), GetText(22078), GetText(9428), GetText(85236),
                GetText(85246), GetText(85256) });
            ComboBoxPrimary.Location = new Point(184, 44);
            ComboBoxPrimary.Name = GetText(85274);
            ComboBoxPrimary.Size = new Size(72, 20);
            ComboBoxPrimary.TabIndex = 96;
            ComboBoxPrimary.Text = GetText(85100);
            ComboBoxPrimary.SelectedIndexChanged += new EventHandler(ComboBoxPrimary_SelectedIndexChanged);

            LabelCaption.Location = new Point(314, 166);
            LabelCaption.Name = GetText(85288);
            LabelCaption.Size = new Size(100, 15);
            LabelCaption.TabIndex = 86;
            LabelCaption.Text = GetText(85306);

            LabelExtra.Location = new Point(16, 166);
            LabelExtra.Name = GetText(85326);
            LabelExtra.Size = new Size(56, 15);
            LabelExtra.TabIndex = 89;
            LabelExtra.Text = GetText(85344);

            ComboBoxTheme.Items.AddRange(new object[] {
                GetText(22014), GetText(85028), GetText(22022), GetText(21862), GetText(22030),
                GetText(85036), GetText(22038), GetText(85044), GetText(22046), GetText(85052),
                GetText(85060), GetText(85068), GetText(85076), GetText(21870), GetText(85084),
                GetText(77920), GetText(85092), GetText(85100), GetText(85108), GetText(85116),
                GetText(85356) });
            ComboBoxTheme.Location = new Point(106, 44);
            ComboBoxTheme.Name = GetText(85370);
            ComboBoxTheme.Size = new Size(72, 20);
            ComboBoxTheme.TabIndex = 95;
            ComboBoxTheme.Text = GetText(22038);

            LabelDescription.Location = new Point(16, 126);
            LabelDescription.Name = GetText(85384);
            LabelDescription.Size = new Size(72, 15);
            LabelDescription.TabIndex = 92;
            LabelDescription.Text = GetText(85402);

            ComboBoxMode.Items.AddRange(new object[] {
                GetText(85418), GetText(85430), GetText(21862), GetText(85442), GetText(22046),
                GetText(21870) });
            ComboBoxMode.Location = new Point(415, 83);
            ComboBoxMode.Name = GetText(85454);
            ComboBoxMode.Size = new Size(72, 20);
            ComboBoxMode.TabIndex = 81;
            ComboBoxMode.Text = GetText(21862);
            ComboBoxMode.SelectedIndexChanged += new EventHandler(ComboBoxMode_SelectedIndexChanged);

            TextBoxDetail.Location = new Point(184, 123);
            TextBoxDetail.Name = GetText(85466);
            TextBoxDetail.Size = new Size(72, 21);
            TextBoxDetail.TabIndex = 94;
            TextBoxDetail.Text = GetText(21870);

            ComboBoxSize.Items.AddRange(new object[] {
                GetText(8932), GetText(9422), GetText(62582), GetText(62594), GetText(62610),
                GetText(22140), GetText(21862), GetText(22046), GetText(21870), GetText(85108),
                GetText(21878) });
            ComboBoxSize.Location = new Point(106, 83);
            ComboBoxSize.Name = GetText(85480);
            ComboBoxSize.Size = new Size(72, 20);
            ComboBoxSize.TabIndex = 82;
            ComboBoxSize.Text = GetText(8932);

            TextBoxName.Location = new Point(106, 123);
            TextBoxName.Name = GetText(85498);
            TextBoxName.Size = new Size(72, 21);
            TextBoxName.TabIndex = 93;
            TextBoxName.Text = GetText(21870);

            ComboBoxLocale.Items.AddRange(new object[] {
                GetText(85512), GetText(85520) });
            ComboBoxLocale.Location = new Point(184, 83);
            ComboBoxLocale.Name = GetText(85528);
            ComboBoxLocale.Size = new Size(72, 20);
            ComboBoxLocale.TabIndex = 83;
            ComboBoxLocale.Text = GetText(85512);
            ComboBoxLocale.SelectedIndexChanged += new EventHandler(ComboBoxLocale_SelectedIndexChanged);

            TextBoxPath.Location = new Point(184, 163);
            TextBoxPath.Name = GetText(85544);
            TextBoxPath.Size = new Size(72, 21);
            TextBoxPath.TabIndex = 91;
            TextBoxPath.Text = GetText(8932);
            TextBoxPath.TextChanged += new EventHandler(TextBoxPath_TextChanged);

            ComboBoxFormat.Items.AddRange(new object[] {
                GetText(85558), GetText(85570), GetText(85586), GetText(85598), GetText(85612),
                GetText(85624), GetText(85638), GetText(85648), GetText(85662), GetText(85674),
                GetText(85688), GetText(85700), GetText(85714), GetText(85724), GetText(85738),
                GetText(85750), GetText(85764), GetText(85774), GetText(85788), GetText(85798),
                GetText(84306), GetText(85812), GetText(84316), GetText(85826), GetText(84336),
                GetText(85838), GetText(2684), GetText(85850), GetText(85866), GetText(85878),
                GetText(84376), GetText(85894), GetText(9398), GetText(85908), GetText(85922),
                GetText(85932), GetText(9404), GetText(85946), GetText(9410), GetText(85958),
                GetText(9416), GetText(85970), GetText(9422), GetText(85982), GetText(62582),
                GetText(85990), GetText(62594), GetText(85998), GetText(62610), GetText(86008),
                GetText(77842), GetText(86018), GetText(21862), GetText(86028), GetText(22046),
                GetText(86038), GetText(77920), GetText(86048), GetText(21878), GetText(86058),
                GetText(21798), GetText(86068), GetText(21806), GetText(86078), GetText(21822),
                GetText(86088), GetText(9428) });
            ComboBoxFormat.Location = new Point(415, 44);
            ComboBoxFormat.Name = GetText(86098);
            ComboBoxFormat.Size = new Size(72, 20);
            ComboBoxFormat.TabIndex = 84;
            ComboBoxFormat.Text = GetText(9398);

            TextBoxAddress.Location = new Point(106, 163);
            TextBoxAddress.Name = GetText(86110);
            TextBoxAddress.Size = new Size(72, 21);
            TextBoxAddress.TabIndex = 90;
            TextBoxAddress.Text = GetText(8932);

            ComboBoxTarget.Items.AddRange(new object[] {
                GetText(84336), GetText(2684), GetText(84366) });
            ComboBoxTarget.Location = new Point(415, 123);
            ComboBoxTarget.Name = GetText(86124);
            ComboBoxTarget.Size = new Size(72, 20);
            ComboBoxTarget.TabIndex = 87;
            ComboBoxTarget.Text = GetText(2684);

            ComboBoxKind.Items.AddRange(new object[] {
                GetText(86140), GetText(85714), GetText(85738), GetText(85764), GetText(86154),
                GetText(86166) });
            ComboBoxKind.Location = new Point(415, 163);
            ComboBoxKind.Name = GetText(86178);
            ComboBoxKind.Size = new Size(72, 20);
            ComboBoxKind.TabIndex = 88;
            ComboBoxKind.Text = GetText(85738);

            ButtonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonApply.BackColor = Color.FromArgb(180, 250, 180);
            ButtonApply.FlatStyle = FlatStyle.Flat;
            ButtonApply.Location = new Point(544, 443);
            ButtonApply.Name = GetText(86192);
            ButtonApply.Size = new Size(75, 23);
            ButtonApply.TabIndex = 99;
            ButtonApply.Text = GetText(86212);
            ButtonApply.UseVisualStyleBackColor = false;
            ButtonApply.Click += new EventHandler(ButtonApply_Click);

            ButtonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonClose.BackColor = Color.FromArgb(180, 250, 180);
            ButtonClose.FlatStyle = FlatStyle.Flat;
            ButtonClose.Location = new Point(544, 483);
            ButtonClose.Name = GetText(86226);
            ButtonClose.Size = new Size(75, 23);
            ButtonClose.TabIndex = 100;
            ButtonClose.Text = GetText(86246);
            ButtonClose.UseVisualStyleBackColor = false;
            ButtonClose.Click += new EventHandler(ButtonClose_Click);

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(655, 549);
            Controls.Add(ButtonApply);
            Controls.Add(ButtonClose);
            Controls.Add(RadioSingle);
            Controls.Add(LabelSource);
            Controls.Add(LabelStatus);
            Controls.Add(LabelHost);
            Controls.Add(RadioDefault);
            Controls.Add(LabelUser);
            Controls.Add(RadioEnabled);
            Controls.Add(LabelTimeout);
            Controls.Add(LabelServer);
            Controls.Add(ComboBoxPrimary);
            Controls.Add(LabelCaption);
            Controls.Add(LabelExtra);
            Controls.Add(ComboBoxTheme);
            Controls.Add(LabelDescription);
            Controls.Add(ComboBoxMode);
            Controls.Add(TextBoxDetail);
            Controls.Add(ComboBoxSize);
            Controls.Add(TextBoxName);
            Controls.Add(ComboBoxLocale);
            Controls.Add(TextBoxPath);
            Controls.Add(ComboBoxFormat);
            Controls.Add(TextBoxAddress);
            Controls.Add(ComboBoxTarget);
            Controls.Add(ComboBoxKind);
            Name = GetText(86260);
            Text = GetText(86260);
            ResumeLayout(false);
            PerformLayout();
        }

        private void ButtonApply_Click(object sender, EventArgs e) {}

        private void ButtonClose_Click(object sender, EventArgs e) {}

        private void RadioSingle_CheckedChanged(object sender, EventArgs e) {}

        private void RadioDefault_CheckedChanged(object sender, EventArgs e) {}

        private void RadioEnabled_CheckedChanged(object sender, EventArgs e) {}

        private void LabelStatus_Click(object sender, EventArgs e) {}

        private void ComboBoxMode_SelectedIndexChanged(object sender, EventArgs e) {}

        private void ComboBoxLocale_SelectedIndexChanged(object sender, EventArgs e) {}

        private void TextBoxPath_TextChanged(object sender, EventArgs e) {}

        private void ComboBoxPrimary_SelectedIndexChanged(object sender, EventArgs e) {}

        /// <summary>
        /// Owned components are released only when k is true; otherwise only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool k)
        {
            if (k)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(k);
        }
    }
}
