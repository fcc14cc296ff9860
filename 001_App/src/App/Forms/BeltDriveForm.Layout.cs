/*
 * Builds one scrolling panel of controls, fills it, and wires their events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Forms
{
    partial class BeltDriveForm : Form
    {
        /// <summary>
        /// Layout stays suspended until every control is set up.
        /// </summary>
        void InitializeComponent()
        {
            var c = new System.ComponentModel.ComponentResourceManager(typeof(BeltDriveForm));
            SharedComponent = new Panel();
            ComponentSlot28 = new LinkLabel();
            ComponentSlot26 = new TextBox();
            ComponentSlot27 = new ComboBox();
            SettingsLink = new LinkLabel();
            StatusLabel = new Label();
            ComponentSlot23 = new Button();
            ComponentSlot17 = new Panel();
            ComponentSlot15 = new ComboBox();
            ComponentSlot16 = new Label();
            ComponentSlot14 = new TextBox();
            ComponentSlot12 = new Label();
            ComponentSlot13 = new ComboBox();
            ComponentSlot10 = new Label();
            ComponentSlot11 = new ComboBox();
            ComponentSlot09 = new Button();
            PrimaryButton = new Button();
            SecondaryButton = new Button();
            ComponentSlot05 = new ComboBox();
            ComponentSlot06 = new ComboBox();
            ComponentSlot01 = new ComboBox();
            ComponentSlot03 = new Label();
            ComponentSlot04 = new Label();
            ComponentSlot02 = new Label();
            ComponentSlot18 = new MenuStrip();
            ComponentSlot19 = new ToolStripMenuItem();
            ComponentSlot20 = new ToolStripMenuItem();
            ComponentSlot21 = new ToolStripMenuItem();

            SharedComponent.SuspendLayout();
            ComponentSlot18.SuspendLayout();
            SuspendLayout();

            // SharedComponent
            SharedComponent.AutoScroll = true;
            SharedComponent.BackColor = Color.FromArgb(240, 249, 255);
            SharedComponent.Controls.Add(ComponentSlot28);
            SharedComponent.Controls.Add(ComponentSlot26);
            SharedComponent.Controls.Add(ComponentSlot27);
            SharedComponent.Controls.Add(SettingsLink);
            SharedComponent.Controls.Add(StatusLabel);
            SharedComponent.Controls.Add(ComponentSlot23);
            SharedComponent.Controls.Add(ComponentSlot17);
            SharedComponent.Controls.Add(ComponentSlot15);
            SharedComponent.Controls.Add(ComponentSlot16);
            SharedComponent.Controls.Add(ComponentSlot14);
            SharedComponent.Controls.Add(ComponentSlot12);
            SharedComponent.Controls.Add(ComponentSlot13);
            SharedComponent.Controls.Add(ComponentSlot10);
            SharedComponent.Controls.Add(ComponentSlot11);
            SharedComponent.Controls.Add(ComponentSlot09);
            SharedComponent.Controls.Add(PrimaryButton);
            SharedComponent.Controls.Add(SecondaryButton);
            SharedComponent.Controls.Add(ComponentSlot05);
            SharedComponent.Controls.Add(ComponentSlot06);
            SharedComponent.Controls.Add(ComponentSlot01);
            SharedComponent.Controls.Add(ComponentSlot03);
            SharedComponent.Controls.Add(ComponentSlot04);
            SharedComponent.Controls.Add(ComponentSlot02);
            SharedComponent.Controls.Add(ComponentSlot18);
            SharedComponent.Dock = DockStyle.Fill;
            SharedComponent.Location = new Point(0, 0);
            SharedComponent.Name = "tabPage";
            SharedComponent.Size = new Size(621, 494);
            SharedComponent.TabIndex = 1;
            SharedComponent.Click += new EventHandler(HandlePrint);

            // ComponentSlot28
            ComponentSlot28.AutoSize = true;
            ComponentSlot28.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot28.Location = new Point(244, 104);
            ComponentSlot28.Name = "sendLink";
            ComponentSlot28.Size = new Size(53, 12);
            ComponentSlot28.TabIndex = 60;
            ComponentSlot28.TabStop = true;
            ComponentSlot28.Text = GetResourceString(42576);
            ComponentSlot28.Click += new EventHandler(OnExportClick);

            // ComponentSlot26
            ComponentSlot26.Location = new Point(356, 51);
            ComponentSlot26.Name = "heightText";
            ComponentSlot26.Size = new Size(70, 21);
            ComponentSlot26.TabIndex = 59;
            ComponentSlot26.Text = "165";
            ComponentSlot26.TextChanged += new EventHandler(OnRefreshDisplay);

            // ComponentSlot27
            ComponentSlot27.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot27.FormattingEnabled = true;
            ComponentSlot27.ItemHeight = 12;
            ComponentSlot27.Items.AddRange(new object[] {
            GetResourceString(48626),
                GetResourceString(48636),
                GetResourceString(48646),
                GetResourceString(48656),
                GetResourceString(48666),
                GetResourceString(48676),
                GetResourceString(48686),
                GetResourceString(48696),
                GetResourceString(48706),
                GetResourceString(48716),
                GetResourceString(48726),
                GetResourceString(48736),
                GetResourceString(48746),
                GetResourceString(48756),
                GetResourceString(48766),
                GetResourceString(48776),
                GetResourceString(48786),
                GetResourceString(48796),
                GetResourceString(48806),
                GetResourceString(48816),
                GetResourceString(48826),
                GetResourceString(48836),
                GetResourceString(48846),
                GetResourceString(48856),
                GetResourceString(48866),
                GetResourceString(48876),
                GetResourceString(48886),
                GetResourceString(48896),
                GetResourceString(48906),
                GetResourceString(48916),
                GetResourceString(48926),
                GetResourceString(48936),
                GetResourceString(48946),
                GetResourceString(48956),
                GetResourceString(48966),
                GetResourceString(48976),
                GetResourceString(48986),
                GetResourceString(48996),
                GetResourceString(49006),
                GetResourceString(49016),
                GetResourceString(49026)});
            ComponentSlot27.Location = new Point(303, 51);
            ComponentSlot27.Name = "backLightCombo";
            ComponentSlot27.Size = new Size(52, 20);
            ComponentSlot27.TabIndex = 58;
            ComponentSlot27.Text = GetResourceString(48676);
            ComponentSlot27.SelectedIndexChanged += new EventHandler(RecalculateResult);
            ComponentSlot27.TextChanged += new EventHandler(RecalculateResult);

            // SettingsLink
            SettingsLink.AutoSize = true;
            SettingsLink.Location = new Point(244, 54);
            SettingsLink.Name = "refleashLink";
            SettingsLink.Size = new Size(53, 12);
            SettingsLink.TabIndex = 57;
            SettingsLink.TabStop = true;
            SettingsLink.Text = GetResourceString(49066);
            SettingsLink.Click += new EventHandler(OnEditSettings);

            // StatusLabel
            StatusLabel.AutoSize = true;
            StatusLabel.Location = new Point(302, 125);
            StatusLabel.Name = "posLabel";
            StatusLabel.Size = new Size(53, 12);
            StatusLabel.TabIndex = 56;
            StatusLabel.Text = GetResourceString(49094);

            // ComponentSlot23
            ComponentSlot23.BackColor = Color.FromArgb(180, 250, 180);
            ComponentSlot23.FlatStyle = FlatStyle.Flat;
            ComponentSlot23.ImageAlign = ContentAlignment.MiddleRight;
            ComponentSlot23.Location = new Point(479, 98);
            ComponentSlot23.Name = "serialOpenButton";
            ComponentSlot23.Size = new Size(92, 23);
            ComponentSlot23.TabIndex = 55;
            ComponentSlot23.Text = "OPEN";
            ComponentSlot23.UseVisualStyleBackColor = false;
            ComponentSlot23.Click += new EventHandler(GenerateAssemblyClick);

            // ComponentSlot17
            ComponentSlot17.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ComponentSlot17.BackColor = Color.White;
            ComponentSlot17.Location = new Point(0, 248);
            ComponentSlot17.Name = "dataPanel";
            ComponentSlot17.Size = new Size(621, 246);
            ComponentSlot17.TabIndex = 53;
            ComponentSlot17.Paint += new PaintEventHandler(OnCanvasPaint);

            // ComponentSlot15
            ComponentSlot15.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot15.FormattingEnabled = true;
            ComponentSlot15.ItemHeight = 12;
            ComponentSlot15.Items.AddRange(new object[] {
            "SSCOM",
                "MX",
                "2DX"});
            ComponentSlot15.Location = new Point(88, 100);
            ComponentSlot15.Name = "portCombo";
            ComponentSlot15.Size = new Size(105, 20);
            ComponentSlot15.TabIndex = 52;
            ComponentSlot15.Text = "SSCOM";
            ComponentSlot15.TextChanged += new EventHandler(OnApplyClick);

            // ComponentSlot16
            ComponentSlot16.AutoSize = true;
            ComponentSlot16.Location = new Point(41, 104);
            ComponentSlot16.Name = "portLabel";
            ComponentSlot16.Size = new Size(41, 12);
            ComponentSlot16.TabIndex = 51;
            ComponentSlot16.Text = "ポート";

            // ComponentSlot14
            ComponentSlot14.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot14.Location = new Point(303, 100);
            ComponentSlot14.Name = "data";
            ComponentSlot14.ReadOnly = true;
            ComponentSlot14.Size = new Size(123, 21);
            ComponentSlot14.TabIndex = 50;

            // ComponentSlot12
            ComponentSlot12.AutoSize = true;
            ComponentSlot12.Location = new Point(250, 202);
            ComponentSlot12.Name = "dotLabel";
            ComponentSlot12.Size = new Size(47, 12);
            ComponentSlot12.TabIndex = 47;
            ComponentSlot12.Text = "小数点";

            // ComponentSlot13
            ComponentSlot13.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot13.FormattingEnabled = true;
            ComponentSlot13.ItemHeight = 12;
            ComponentSlot13.Items.AddRange(new object[] {
            GetResourceString(13622),
                GetResourceString(36418),
                GetResourceString(13638),
                GetResourceString(13646)});
            ComponentSlot13.Location = new Point(303, 198);
            ComponentSlot13.Name = "dotCombo";
            ComponentSlot13.Size = new Size(123, 20);
            ComponentSlot13.TabIndex = 46;
            ComponentSlot13.Text = "1";
            ComponentSlot13.TextChanged += new EventHandler(OnLimitChanged);

            // ComponentSlot10
            ComponentSlot10.AutoSize = true;
            ComponentSlot10.Location = new Point(35, 200);
            ComponentSlot10.Name = "comSpeedLabel";
            ComponentSlot10.Size = new Size(47, 12);
            ComponentSlot10.TabIndex = 45;
            ComponentSlot10.Text = "通信速度";

            // ComponentSlot11
            ComponentSlot11.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot11.FormattingEnabled = true;
            ComponentSlot11.ItemHeight = 12;
            ComponentSlot11.Items.AddRange(new object[] {
            GetResourceString(36362),
                GetResourceString(31312),
                GetResourceString(36394),
                GetResourceString(13622)});
            ComponentSlot11.Location = new Point(88, 199);
            ComponentSlot11.Name = "parityCombo";
            ComponentSlot11.Size = new Size(105, 20);
            ComponentSlot11.TabIndex = 43;
            ComponentSlot11.Text = "(なし)";
            ComponentSlot11.TextChanged += new EventHandler(OnLengthChanged);

            // ComponentSlot09
            ComponentSlot09.BackColor = Color.FromArgb(180, 250, 180);
            ComponentSlot09.FlatStyle = FlatStyle.Flat;
            ComponentSlot09.Location = new Point(479, 196);
            ComponentSlot09.Name = "serialCloseButton";
            ComponentSlot09.Size = new Size(92, 23);
            ComponentSlot09.TabIndex = 41;
            ComponentSlot09.Text = "CLOSE";
            ComponentSlot09.UseVisualStyleBackColor = false;
            ComponentSlot09.Click += new EventHandler(HandleSecondValueChanged);

            // PrimaryButton
            PrimaryButton.BackColor = Color.FromArgb(180, 250, 180);
            PrimaryButton.FlatStyle = FlatStyle.Flat;
            PrimaryButton.Location = new Point(479, 50);
            PrimaryButton.Name = "connectButton";
            PrimaryButton.Size = new Size(92, 23);
            PrimaryButton.TabIndex = 40;
            PrimaryButton.Text = "接続";
            PrimaryButton.UseVisualStyleBackColor = false;
            PrimaryButton.Click += new EventHandler(OnPrimaryButtonClick);

            // SecondaryButton
            SecondaryButton.BackColor = Color.FromArgb(180, 250, 180);
            SecondaryButton.FlatStyle = FlatStyle.Flat;
            SecondaryButton.Location = new Point(479, 151);
            SecondaryButton.Name = "serialSendButton";
            SecondaryButton.Size = new Size(92, 23);
            SecondaryButton.TabIndex = 37;
            SecondaryButton.Text = "送信";
            SecondaryButton.UseVisualStyleBackColor = false;
            SecondaryButton.Click += new EventHandler(HandleFirstValueChanged);

            // ComponentSlot05
            ComponentSlot05.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot05.FormattingEnabled = true;
            ComponentSlot05.ItemHeight = 12;
            ComponentSlot05.Items.AddRange(new object[] {
            "2400",
                "4800",
                "9600",
                "14400",
                "19200",
                "38400",
                "56000",
                "57600",
                "115200",
                "128000",
                "230400"});
            ComponentSlot05.Location = new Point(303, 154);
            ComponentSlot05.Name = "comSpeedCombo";
            ComponentSlot05.Size = new Size(123, 20);
            ComponentSlot05.TabIndex = 5;
            ComponentSlot05.Text = GetResourceString(49404);
            ComponentSlot05.TextChanged += new EventHandler(OnThresholdChanged);

            // ComponentSlot06
            ComponentSlot06.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot06.FormattingEnabled = true;
            ComponentSlot06.ItemHeight = 12;
            ComponentSlot06.Items.AddRange(new object[] {
            GetResourceString(36322),
                GetResourceString(30788),
                GetResourceString(36346),
                GetResourceString(36354),
                GetResourceString(49396),
                GetResourceString(49404),
                GetResourceString(36378),
                GetResourceString(49412),
                GetResourceString(49420),
                GetResourceString(49428),
                GetResourceString(49436),
                GetResourceString(49444),
                GetResourceString(49490)});
            ComponentSlot06.Location = new Point(88, 154);
            ComponentSlot06.Name = "bitCombo";
            ComponentSlot06.Size = new Size(105, 20);
            ComponentSlot06.TabIndex = 4;
            ComponentSlot06.Text = GetResourceString(36346);
            ComponentSlot06.TextChanged += new EventHandler(OnLowerBoundChanged);

            // ComponentSlot01
            ComponentSlot01.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ComponentSlot01.FormattingEnabled = true;
            ComponentSlot01.ItemHeight = 12;
            ComponentSlot01.Items.AddRange(new object[] {
            GetResourceString(49524),
                GetResourceString(49536),
                GetResourceString(49548),
                GetResourceString(49560),
                GetResourceString(49572),
                GetResourceString(49584),
                GetResourceString(49596),
                GetResourceString(49608),
                GetResourceString(49620),
                GetResourceString(49632),
                GetResourceString(49644),
                "",
                GetResourceString(49656),
                GetResourceString(49668),
                GetResourceString(49680),
                GetResourceString(49692),
                GetResourceString(49704),
                GetResourceString(49716),
                GetResourceString(49728),
                GetResourceString(49740),
                GetResourceString(49752),
                GetResourceString(49764),
                GetResourceString(49776),
                GetResourceString(49788),
                GetResourceString(49800),
                GetResourceString(49812),
                GetResourceString(49824)});
            ComponentSlot01.Location = new Point(88, 51);
            ComponentSlot01.Name = "deviceCombo";
            ComponentSlot01.Size = new Size(105, 20);
            ComponentSlot01.TabIndex = 2;
            ComponentSlot01.Text = GetResourceString(49584);
            ComponentSlot01.TextChanged += new EventHandler(OnSubmitClick);

            // ComponentSlot03
            ComponentSlot03.AutoSize = true;
            ComponentSlot03.Location = new Point(250, 158);
            ComponentSlot03.Name = "eccLabel";
            ComponentSlot03.Size = new Size(47, 12);
            ComponentSlot03.TabIndex = 7;
            ComponentSlot03.Text = "誤差訂正";

            // ComponentSlot04
            ComponentSlot04.AutoSize = true;
            ComponentSlot04.Location = new Point(35, 158);
            ComponentSlot04.Name = "bitLabel";
            ComponentSlot04.Size = new Size(47, 12);
            ComponentSlot04.TabIndex = 6;
            ComponentSlot04.Text = "ビット数";

            // ComponentSlot02
            ComponentSlot02.AutoSize = true;
            ComponentSlot02.Location = new Point(41, 55);
            ComponentSlot02.Name = "deviceLabel";
            ComponentSlot02.Size = new Size(41, 12);
            ComponentSlot02.TabIndex = 1;
            ComponentSlot02.Text = "デバイス";

            // ComponentSlot18
            ComponentSlot18.BackColor = Color.FromArgb(240, 249, 255);
            ComponentSlot18.Items.AddRange(new ToolStripItem[] { ComponentSlot19, ComponentSlot20, ComponentSlot21 });
            ComponentSlot18.Location = new Point(0, 0);
            ComponentSlot18.Name = "menuStrip";
            ComponentSlot18.Size = new Size(621, 25);
            ComponentSlot18.TabIndex = 54;
            ComponentSlot18.Text = "menuStrip";

            // ComponentSlot19
            ComponentSlot19.Image = (Image)c.GetObject(GetResourceString(49898));
            ComponentSlot19.Name = "printToolStripMenuItem";
            ComponentSlot19.Size = new Size(84, 21);
            ComponentSlot19.Text = "印刷";
            ComponentSlot19.Click += new EventHandler(PopulateTable);

            // ComponentSlot20
            ComponentSlot20.Image = (Image)c.GetObject(GetResourceString(49966));
            ComponentSlot20.Name = "paperToolStripMenuItem";
            ComponentSlot20.Size = new Size(84, 21);
            ComponentSlot20.Text = GetResourceString(50026);
            ComponentSlot20.Click += new EventHandler(HandleExport);

            // ComponentSlot21
            ComponentSlot21.Image = (Image)c.GetObject(GetResourceString(29276));
            ComponentSlot21.Name = "exitToolStripMenuItem";
            ComponentSlot21.Size = new Size(84, 21);
            ComponentSlot21.Text = "終了";
            ComponentSlot21.Click += new EventHandler(HandleExit);

            // BeltDriveForm
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(621, 494);
            Controls.Add(SharedComponent);
            Name = "MainForm";
            Text = "２次元工具";
            Load += new EventHandler(HandleRefresh);

            SharedComponent.ResumeLayout(false);
            SharedComponent.PerformLayout();
            ComponentSlot18.ResumeLayout(false);
            ComponentSlot18.PerformLayout();
            ResumeLayout(false);
        }
    }
}
