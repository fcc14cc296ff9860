/*
 * Builds the form's input controls, drawing panel and menu, and wires their events to handlers.
 */
using System.Windows.Forms;

namespace App.Resources
{
	internal partial class CanvasForm : Form
	{
        /// <summary>
        /// Layout stays suspended until every control is added, so docking and sizing run only once
        /// all children exist.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CanvasForm));
            SpeedSource = new System.Windows.Forms.ComboBox();
            StatusText = new System.Windows.Forms.ComboBox();
            DateText = new System.Windows.Forms.ComboBox();
            DualToleranceText = new System.Windows.Forms.ComboBox();
            spareSlotB = new System.Windows.Forms.Label();
            spareSlotC = new System.Windows.Forms.Label();
            spareSlotD = new System.Windows.Forms.Label();
            spareSlotE = new System.Windows.Forms.Label();
            CustomerName = new System.Windows.Forms.ComboBox();
            AltitudeSource = new System.Windows.Forms.ComboBox();
            spareSlotF = new System.Windows.Forms.Label();
            spareSlotG = new System.Windows.Forms.Label();
            AddressLine = new System.Windows.Forms.TextBox();
            PhoneNumber = new System.Windows.Forms.TextBox();
            spareSlotH = new System.Windows.Forms.Label();
            EmailAddress = new System.Windows.Forms.TextBox();
            CompanyName = new System.Windows.Forms.TextBox();
            spareSlotI = new System.Windows.Forms.Label();
            spareSlotJ = new System.Windows.Forms.Button();
            ProductCode = new System.Windows.Forms.ComboBox();
            spareSlotK = new System.Windows.Forms.RadioButton();
            ModeSource = new System.Windows.Forms.RadioButton();
            spareSlotL = new System.Windows.Forms.Button();
            SecondCountSource = new System.Windows.Forms.ComboBox();
            drawPanel = new System.Windows.Forms.Panel();
            spareSlotN = new System.Windows.Forms.Label();
            spareSlotO = new System.Windows.Forms.SplitContainer();
            GateSource = new System.Windows.Forms.RadioButton();
            spareSlotP = new System.Windows.Forms.Panel();
            spareSlotQ = new System.Windows.Forms.MenuStrip();
            spareSlotR = new System.Windows.Forms.ToolStripMenuItem();
            spareSlotS = new System.Windows.Forms.ToolStripMenuItem();
            panelControl = new System.Windows.Forms.ToolStripMenuItem();
            drawPanel.SuspendLayout();
            spareSlotO.Panel1.SuspendLayout();
            spareSlotO.Panel2.SuspendLayout();
            spareSlotO.SuspendLayout();
            spareSlotP.SuspendLayout();
            spareSlotQ.SuspendLayout();
            SuspendLayout();
            // 
            // SpeedSource
            // 
            SpeedSource.Items.AddRange(new object[] {
            GetString(117308), GetString(117320), GetString(117336), GetString(117348), GetString(117362),
            GetString(117374), GetString(117388), GetString(117398), GetString(117412), GetString(117424),
            GetString(117438), GetString(117450), GetString(117464), GetString(117474), GetString(117488),
            GetString(117500), GetString(117514), GetString(117524), GetString(117538), GetString(117548),
            GetString(58358), GetString(117562), GetString(60104), GetString(117576), GetString(60124),
            GetString(117588), GetString(1104), GetString(117600), GetString(117616), GetString(117628),
            GetString(60164), GetString(117644), GetString(9158), GetString(117658), GetString(117672),
            GetString(117682), GetString(10674), GetString(117696), GetString(7796), GetString(117708),
            GetString(14598), GetString(117720), GetString(14640), GetString(117732), GetString(14350),
            GetString(117740), GetString(21014), GetString(117748), GetString(20342), GetString(117758),
            GetString(39058), GetString(117768), GetString(39082), GetString(117778), GetString(39098),
            GetString(117788), GetString(20418), GetString(117798), GetString(39114), GetString(117808),
            GetString(14196), GetString(117818), GetString(39138), GetString(117828), GetString(14220),
            GetString(117838), GetString(39146) });
            SpeedSource.Location = new System.Drawing.Point(427, 26);
            SpeedSource.Name = GetString(117848);
            SpeedSource.Size = new System.Drawing.Size(72, 20);
            SpeedSource.TabIndex = 50;
            SpeedSource.Text = GetString(9158);
            SpeedSource.TextChanged += new System.EventHandler(HandleSpeedChanged);
            // 
            // StatusText
            // 
            StatusText.Items.AddRange(new object[] { GetString(38964), GetString(38938) });
            StatusText.Location = new System.Drawing.Point(196, 65);
            StatusText.Name = GetString(117860);
            StatusText.Size = new System.Drawing.Size(72, 20);
            StatusText.TabIndex = 49;
            StatusText.Text = GetString(38964);
            StatusText.TextChanged += new System.EventHandler(OnModeChanged);
            // 
            // DateText
            // 
            DateText.Items.AddRange(new object[] {
            GetString(15156), GetString(14640), GetString(14350), GetString(21014), GetString(20342),
            GetString(21230), GetString(39082), GetString(39098), GetString(19922), GetString(21156),
            GetString(39114) });
            DateText.Location = new System.Drawing.Point(118, 65);
            DateText.Name = GetString(117876);
            DateText.Size = new System.Drawing.Size(72, 20);
            DateText.TabIndex = 48;
            DateText.Text = GetString(15156);
            DateText.SelectedIndexChanged += new System.EventHandler(OnBlankEvent);
            DateText.TextChanged += new System.EventHandler(OnAngleChanged);
            // 
            // DualToleranceText
            // 
            DualToleranceText.Items.AddRange(new object[] {
            GetString(117894), GetString(117906), GetString(39082), GetString(117918), GetString(39098),
            GetString(19922) });
            DualToleranceText.Location = new System.Drawing.Point(427, 65);
            DualToleranceText.Name = GetString(117930);
            DualToleranceText.Size = new System.Drawing.Size(72, 20);
            DualToleranceText.TabIndex = 46;
            DualToleranceText.Text = GetString(39082);
            DualToleranceText.TextChanged += new System.EventHandler(HandleHeadingChanged);
            // 
            // spareSlotB
            // 
            spareSlotB.Location = new System.Drawing.Point(326, 29);
            spareSlotB.Name = GetString(117942);
            spareSlotB.Size = new System.Drawing.Size(72, 15);
            spareSlotB.TabIndex = 44;
            spareSlotB.Text = GetString(117958);
            // 
            // spareSlotC
            // 
            spareSlotC.Location = new System.Drawing.Point(28, 68);
            spareSlotC.Name = GetString(117972);
            spareSlotC.Size = new System.Drawing.Size(70, 15);
            spareSlotC.TabIndex = 43;
            spareSlotC.Text = GetString(117988);
            // 
            // spareSlotD
            // 
            spareSlotD.Location = new System.Drawing.Point(326, 68);
            spareSlotD.Name = GetString(118004);
            spareSlotD.Size = new System.Drawing.Size(90, 15);
            spareSlotD.TabIndex = 42;
            spareSlotD.Text = GetString(118020);
            // 
            // spareSlotE
            // 
            spareSlotE.Location = new System.Drawing.Point(29, 28);
            spareSlotE.Name = GetString(118036);
            spareSlotE.Size = new System.Drawing.Size(72, 17);
            spareSlotE.TabIndex = 41;
            spareSlotE.Text = GetString(118052);
            // 
            // CustomerName
            // 
            CustomerName.Items.AddRange(new object[] {
            GetString(118066), GetString(117464), GetString(117488), GetString(117514), GetString(118080),
            GetString(118092) });
            CustomerName.Location = new System.Drawing.Point(427, 145);
            CustomerName.Name = GetString(118104);
            CustomerName.Size = new System.Drawing.Size(72, 20);
            CustomerName.TabIndex = 59;
            CustomerName.Text = GetString(117488);
            CustomerName.TextChanged += new System.EventHandler(HandleOffsetChanged);
            // 
            // AltitudeSource
            // 
            AltitudeSource.Items.AddRange(new object[] { GetString(60124), GetString(1104), GetString(60154) });
            AltitudeSource.Location = new System.Drawing.Point(427, 105);
            AltitudeSource.Name = GetString(118118);
            AltitudeSource.Size = new System.Drawing.Size(72, 20);
            AltitudeSource.TabIndex = 58;
            AltitudeSource.Text = GetString(1104);
            AltitudeSource.TextChanged += new System.EventHandler(HandleAltitudeChanged);
            // 
            // spareSlotF
            // 
            spareSlotF.Location = new System.Drawing.Point(326, 148);
            spareSlotF.Name = GetString(118134);
            spareSlotF.Size = new System.Drawing.Size(100, 15);
            spareSlotF.TabIndex = 55;
            spareSlotF.Text = GetString(118152);
            // 
            // spareSlotG
            // 
            spareSlotG.Location = new System.Drawing.Point(326, 108);
            spareSlotG.Name = GetString(118172);
            spareSlotG.Size = new System.Drawing.Size(100, 15);
            spareSlotG.TabIndex = 54;
            spareSlotG.Text = GetString(118190);
            // 
            // AddressLine
            // 
            AddressLine.Location = new System.Drawing.Point(196, 145);
            AddressLine.Name = GetString(118212);
            AddressLine.Size = new System.Drawing.Size(72, 21);
            AddressLine.TabIndex = 62;
            AddressLine.Text = GetString(15156);
            AddressLine.TextChanged += new System.EventHandler(OnStiffnessChanged);
            // 
            // PhoneNumber
            // 
            PhoneNumber.Location = new System.Drawing.Point(118, 145);
            PhoneNumber.Name = GetString(118226);
            PhoneNumber.Size = new System.Drawing.Size(72, 21);
            PhoneNumber.TabIndex = 61;
            PhoneNumber.Text = GetString(15156);
            PhoneNumber.TextChanged += new System.EventHandler(OnDampingChanged);
            // 
            // spareSlotH
            // 
            spareSlotH.Location = new System.Drawing.Point(28, 148);
            spareSlotH.Name = GetString(118240);
            spareSlotH.Size = new System.Drawing.Size(56, 15);
            spareSlotH.TabIndex = 60;
            spareSlotH.Text = GetString(116572);
            // 
            // EmailAddress
            // 
            EmailAddress.Location = new System.Drawing.Point(196, 105);
            EmailAddress.Name = GetString(118258);
            EmailAddress.Size = new System.Drawing.Size(72, 21);
            EmailAddress.TabIndex = 65;
            EmailAddress.Text = GetString(19922);
            EmailAddress.TextChanged += new System.EventHandler(OnSecondMassChanged);
            // 
            // CompanyName
            // 
            CompanyName.Location = new System.Drawing.Point(118, 105);
            CompanyName.Name = GetString(118272);
            CompanyName.Size = new System.Drawing.Size(72, 21);
            CompanyName.TabIndex = 64;
            CompanyName.Text = GetString(19922);
            CompanyName.TextChanged += new System.EventHandler(OnMassChanged);
            // 
            // spareSlotI
            // 
            spareSlotI.Location = new System.Drawing.Point(28, 108);
            spareSlotI.Name = GetString(118286);
            spareSlotI.Size = new System.Drawing.Size(72, 15);
            spareSlotI.TabIndex = 63;
            spareSlotI.Text = GetString(118304);
            // 
            // spareSlotJ
            // 
            spareSlotJ.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            spareSlotJ.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
            spareSlotJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            spareSlotJ.Location = new System.Drawing.Point(602, 210);
            spareSlotJ.Name = GetString(118320);
            spareSlotJ.Size = new System.Drawing.Size(75, 23);
            spareSlotJ.TabIndex = 66;
            spareSlotJ.Text = GetString(118340);
            spareSlotJ.UseVisualStyleBackColor = false;
            spareSlotJ.Click += new System.EventHandler(HandleResetRequested);
            // 
            // ProductCode
            // 
            ProductCode.Items.AddRange(new object[] {
            GetString(39066), GetString(38870), GetString(39074), GetString(39082), GetString(53554),
            GetString(39090), GetString(53562), GetString(118354), GetString(39098), GetString(118362),
            GetString(118370), GetString(39106), GetString(118378), GetString(19922), GetString(20158),
            GetString(20418), GetString(20674), GetString(20944), GetString(21156), GetString(118386),
            GetString(118394) });
            ProductCode.Location = new System.Drawing.Point(118, 26);
            ProductCode.Name = GetString(118408);
            ProductCode.Size = new System.Drawing.Size(72, 20);
            ProductCode.TabIndex = 67;
            ProductCode.Text = GetString(53562);
            ProductCode.TextChanged += new System.EventHandler(OnCountChanged);
            // 
            // spareSlotK
            // 
            spareSlotK.Location = new System.Drawing.Point(552, 101);
            spareSlotK.Name = GetString(118422);
            spareSlotK.Size = new System.Drawing.Size(64, 24);
            spareSlotK.TabIndex = 21;
            spareSlotK.Tag = GetString(118448);
            spareSlotK.Text = GetString(118468);
            spareSlotK.CheckedChanged += new System.EventHandler(HandleModeChanged);
            // 
            // ModeSource
            // 
            ModeSource.Checked = true;
            ModeSource.Location = new System.Drawing.Point(552, 62);
            ModeSource.Name = GetString(118478);
            ModeSource.Size = new System.Drawing.Size(64, 21);
            ModeSource.TabIndex = 20;
            ModeSource.TabStop = true;
            ModeSource.Tag = GetString(118448);
            ModeSource.Text = GetString(118498);
            ModeSource.CheckedChanged += new System.EventHandler(HandleModeChanged);
            // 
            // spareSlotL
            // 
            spareSlotL.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            spareSlotL.BackColor = System.Drawing.Color.FromArgb(180, 240, 180);
            spareSlotL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            spareSlotL.Location = new System.Drawing.Point(602, 250);
            spareSlotL.Name = GetString(118508);
            spareSlotL.Size = new System.Drawing.Size(75, 23);
            spareSlotL.TabIndex = 69;
            spareSlotL.Text = GetString(116242);
            spareSlotL.UseVisualStyleBackColor = false;
            spareSlotL.Click += new System.EventHandler(HandleBuildRequested);
            // 
            // SecondCountSource
            // 
            SecondCountSource.Items.AddRange(new object[] {
            GetString(39066), GetString(38870), GetString(39074), GetString(39082), GetString(53554),
            GetString(39090), GetString(53562), GetString(118354), GetString(39098), GetString(118362),
            GetString(118370), GetString(39106), GetString(118378), GetString(19922), GetString(20158),
            GetString(20418), GetString(20674), GetString(20944), GetString(21156), GetString(118386),
            GetString(118528), GetString(53570), GetString(118536), GetString(39114), GetString(20602),
            GetString(21374), GetString(20872), GetString(21512), GetString(39122), GetString(21582),
            GetString(118544), GetString(118552), GetString(21088), GetString(14196), GetString(39130),
            GetString(39138), GetString(118560), GetString(14212), GetString(113842), GetString(14220),
            GetString(113850), GetString(14228), GetString(53594), GetString(39146), GetString(118568),
            GetString(118578), GetString(118588) });
            SecondCountSource.Location = new System.Drawing.Point(196, 26);
            SecondCountSource.Name = GetString(118606);
            SecondCountSource.Size = new System.Drawing.Size(72, 20);
            SecondCountSource.TabIndex = 70;
            SecondCountSource.Text = GetString(20944);
            SecondCountSource.TextChanged += new System.EventHandler(OnSecondCountChanged);
            // 
            // drawPanel
            // 
            drawPanel.BackColor = GetCanvasColor();
            drawPanel.Controls.Add(spareSlotJ);
            drawPanel.Controls.Add(spareSlotL);
            drawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            drawPanel.Location = new System.Drawing.Point(0, 0);
            drawPanel.Margin = new System.Windows.Forms.Padding(0);
            drawPanel.Name = GetString(53300);
            drawPanel.Size = new System.Drawing.Size(690, 286);
            drawPanel.TabIndex = 72;
            drawPanel.Paint += new System.Windows.Forms.PaintEventHandler(HandlePaint);
            // 
            // spareSlotN
            // 
            spareSlotN.Location = new System.Drawing.Point(552, 28);
            spareSlotN.Name = GetString(2080);
            spareSlotN.Size = new System.Drawing.Size(56, 15);
            spareSlotN.TabIndex = 73;
            spareSlotN.Text = GetString(118620);
            // 
            // spareSlotO
            // 
            spareSlotO.Dock = System.Windows.Forms.DockStyle.Fill;
            spareSlotO.Location = new System.Drawing.Point(0, 25);
            spareSlotO.Margin = new System.Windows.Forms.Padding(0);
            spareSlotO.Name = GetString(79200);
            spareSlotO.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spareSlotO.Panel1
            // 
            spareSlotO.Panel1.AutoScroll = true;
            spareSlotO.Panel1.Controls.Add(GateSource);
            spareSlotO.Panel1.Controls.Add(spareSlotE);
            spareSlotO.Panel1.Controls.Add(spareSlotN);
            spareSlotO.Panel1.Controls.Add(spareSlotD);
            spareSlotO.Panel1.Controls.Add(spareSlotK);
            spareSlotO.Panel1.Controls.Add(spareSlotC);
            spareSlotO.Panel1.Controls.Add(ModeSource);
            spareSlotO.Panel1.Controls.Add(spareSlotB);
            spareSlotO.Panel1.Controls.Add(spareSlotG);
            spareSlotO.Panel1.Controls.Add(SecondCountSource);
            spareSlotO.Panel1.Controls.Add(spareSlotF);
            spareSlotO.Panel1.Controls.Add(spareSlotH);
            spareSlotO.Panel1.Controls.Add(ProductCode);
            spareSlotO.Panel1.Controls.Add(spareSlotI);
            spareSlotO.Panel1.Controls.Add(DualToleranceText);
            spareSlotO.Panel1.Controls.Add(EmailAddress);
            spareSlotO.Panel1.Controls.Add(DateText);
            spareSlotO.Panel1.Controls.Add(CompanyName);
            spareSlotO.Panel1.Controls.Add(StatusText);
            spareSlotO.Panel1.Controls.Add(AddressLine);
            spareSlotO.Panel1.Controls.Add(SpeedSource);
            spareSlotO.Panel1.Controls.Add(PhoneNumber);
            spareSlotO.Panel1.Controls.Add(AltitudeSource);
            spareSlotO.Panel1.Controls.Add(CustomerName);
            spareSlotO.Panel1.Click += new System.EventHandler(OnStartClick);
            // 
            // spareSlotO.Panel2
            // 
            spareSlotO.Panel2.Controls.Add(drawPanel);
            spareSlotO.Size = new System.Drawing.Size(690, 489);
            spareSlotO.SplitterDistance = 202;
            spareSlotO.SplitterWidth = 1;
            spareSlotO.TabIndex = 74;
            // 
            // GateSource
            // 
            GateSource.Location = new System.Drawing.Point(552, 142);
            GateSource.Name = GetString(118632);
            GateSource.Size = new System.Drawing.Size(79, 24);
            GateSource.TabIndex = 74;
            GateSource.Tag = GetString(118448);
            GateSource.Text = GetString(118656);
            GateSource.CheckedChanged += new System.EventHandler(HandleModeChanged);
            // 
            // spareSlotP
            // 
            spareSlotP.Controls.Add(spareSlotO);
            spareSlotP.Controls.Add(spareSlotQ);
            spareSlotP.Dock = System.Windows.Forms.DockStyle.Fill;
            spareSlotP.Location = new System.Drawing.Point(0, 0);
            spareSlotP.Name = GetString(418);
            spareSlotP.Size = new System.Drawing.Size(690, 514);
            spareSlotP.TabIndex = 75;
            // 
            // spareSlotQ
            // 
            spareSlotQ.BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
            spareSlotQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { spareSlotR, spareSlotS, panelControl });
            spareSlotQ.Location = new System.Drawing.Point(0, 0);
            spareSlotQ.Name = GetString(4334);
            spareSlotQ.Size = new System.Drawing.Size(690, 25);
            spareSlotQ.TabIndex = 72;
            spareSlotQ.Text = GetString(4334);
            // 
            // spareSlotR
            // 
            spareSlotR.Image = (System.Drawing.Image)resources.GetObject(GetString(54080));
            spareSlotR.Name = GetString(54114);
            spareSlotR.Size = new System.Drawing.Size(84, 21);
            spareSlotR.Text = GetString(54136);
            spareSlotR.Click += new System.EventHandler(ExportRows);
            // 
            // spareSlotS
            // 
            spareSlotS.Image = GetResource();
            spareSlotS.Name = GetString(118668);
            spareSlotS.Size = new System.Drawing.Size(96, 21);
            spareSlotS.Text = GetString(118716);
            spareSlotS.Click += new System.EventHandler(OnStartClicked);
            // 
            // panelControl
            // 
            panelControl.Image = (System.Drawing.Image)resources.GetObject(GetString(54220));
            panelControl.Name = GetString(18732);
            panelControl.Size = new System.Drawing.Size(84, 21);
            panelControl.Text = GetString(5248);
            panelControl.Click += new System.EventHandler(OnCloseClicked);
            // 
            // CanvasForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
            ClientSize = new System.Drawing.Size(690, 514);
            Controls.Add(spareSlotP);
            Icon = (System.Drawing.Icon)resources.GetObject(GetString(16920));
            Name = GetString(118730);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Tag = GetString(21774);
            Text = GetString(118744);
            Load += new System.EventHandler(HandleLoad);
            drawPanel.ResumeLayout(false);
            spareSlotO.Panel1.ResumeLayout(false);
            spareSlotO.Panel1.PerformLayout();
            spareSlotO.Panel2.ResumeLayout(false);
            spareSlotO.ResumeLayout(false);
            spareSlotP.ResumeLayout(false);
            spareSlotP.PerformLayout();
            spareSlotQ.ResumeLayout(false);
            spareSlotQ.PerformLayout();
            ResumeLayout(false);
        }
    }
}
