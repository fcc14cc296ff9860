/*
 * Shows a topmost dialog with four result buttons, two links and a pair of radio options, and
 * fetches every control name and caption by numeric id through LookupText. Each result button
 * carries a DialogResult for modal use and also stores its own number in
 * SolidWorksAuthorWriter.SeparatorIndex, so callers can read either. The links and the radio
 * buttons write settings through SettingsStore at once, not when the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ChoiceDialogs
{
	internal partial class ChoiceDialog : Form
	{
		private IContainer components;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Button yesButton;
		private System.Windows.Forms.Button noButton;
		private System.Windows.Forms.LinkLabel enableLinkLabel;
		private System.Windows.Forms.LinkLabel disableLinkLabel;
		private System.Windows.Forms.Label promptLabel;
		private System.Windows.Forms.Label hintLabel;
		private System.Windows.Forms.RadioButton firstOptionRadioButton;
		private System.Windows.Forms.RadioButton secondOptionRadioButton;

		internal ChoiceDialog()
		{
			StartupHelper.StartupHelper.Initialize();
			InitializeComponent();
			// Runs after InitializeComponent so the stored choice overrides the designer default,
			// which checks the first option. The two radios are set to opposite values, so exactly
			// one starts checked.
			bool setting = WindowLayoutTools.SettingsStore.GetOpenAndSaveChoice();
			firstOptionRadioButton.Checked = setting;
			secondOptionRadioButton.Checked = !setting;
		}

		protected override void Dispose(bool disposing)
		{
		    if (disposing)
		    {
		        if (components != null)
		        {
		            components.Dispose();
		        }
		    }
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            titleLabel = new System.Windows.Forms.Label();
            yesButton = new System.Windows.Forms.Button();
            noButton = new System.Windows.Forms.Button();
            enableLinkLabel = new System.Windows.Forms.LinkLabel();
            disableLinkLabel = new System.Windows.Forms.LinkLabel();
            promptLabel = new System.Windows.Forms.Label();
            hintLabel = new System.Windows.Forms.Label();
            firstOptionRadioButton = new System.Windows.Forms.RadioButton();
            secondOptionRadioButton = new System.Windows.Forms.RadioButton();
            SuspendLayout();
            okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            okButton.BackColor = System.Drawing.Color.FromArgb(180, 250, 180);
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            okButton.Location = new System.Drawing.Point(27, 106);
            okButton.Name = LookupText(2292);
            okButton.Size = new System.Drawing.Size(74, 22);
            okButton.TabIndex = 17;
            okButton.Text = LookupText(2352);
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += new System.EventHandler(OkButton_Click);
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cancelButton.Location = new System.Drawing.Point(107, 106);
            cancelButton.Name = LookupText(2358);
            cancelButton.Size = new System.Drawing.Size(74, 22);
            cancelButton.TabIndex = 16;
            cancelButton.Text = LookupText(2380);
            cancelButton.UseVisualStyleBackColor = false;
            cancelButton.Click += new System.EventHandler(CancelButton_Click);
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font(LookupText(2386), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            titleLabel.Location = new System.Drawing.Point(23, 17);
            titleLabel.Name = LookupText(2398);
            titleLabel.Size = new System.Drawing.Size(184, 20);
            titleLabel.TabIndex = 14;
            titleLabel.Text = LookupText(2410);
            yesButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            yesButton.BackColor = System.Drawing.Color.FromArgb(180, 250, 180);
            yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            yesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            yesButton.Location = new System.Drawing.Point(187, 106);
            yesButton.Name = LookupText(2440);
            yesButton.Size = new System.Drawing.Size(74, 22);
            yesButton.TabIndex = 13;
            yesButton.Text = LookupText(2456);
            yesButton.UseVisualStyleBackColor = false;
            yesButton.Click += new System.EventHandler(YesButton_Click);
            noButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            noButton.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            noButton.DialogResult = System.Windows.Forms.DialogResult.No;
            noButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            noButton.Location = new System.Drawing.Point(267, 106);
            noButton.Name = LookupText(2466);
            noButton.Size = new System.Drawing.Size(74, 22);
            noButton.TabIndex = 18;
            noButton.Text = LookupText(2480);
            noButton.UseVisualStyleBackColor = false;
            noButton.Click += new System.EventHandler(NoButton_Click);
            enableLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            enableLinkLabel.AutoSize = true;
            enableLinkLabel.Location = new System.Drawing.Point(323, 17);
            enableLinkLabel.Name = LookupText(2490);
            enableLinkLabel.Size = new System.Drawing.Size(29, 12);
            enableLinkLabel.TabIndex = 19;
            enableLinkLabel.TabStop = true;
            enableLinkLabel.Text = LookupText(2510);
            enableLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(EnableLinkLabel_LinkClicked);
            disableLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            disableLinkLabel.AutoSize = true;
            disableLinkLabel.Location = new System.Drawing.Point(323, 40);
            disableLinkLabel.Name = LookupText(2518);
            disableLinkLabel.Size = new System.Drawing.Size(29, 12);
            disableLinkLabel.TabIndex = 20;
            disableLinkLabel.TabStop = true;
            disableLinkLabel.Text = LookupText(2540);
            disableLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(DisableLinkLabel_LinkClicked);
            promptLabel.AutoSize = true;
            promptLabel.Font = new System.Drawing.Font(LookupText(2386), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            promptLabel.Location = new System.Drawing.Point(25, 54);
            promptLabel.Name = LookupText(1770);
            promptLabel.Size = new System.Drawing.Size(79, 20);
            promptLabel.TabIndex = 21;
            promptLabel.Text = LookupText(2548);
            hintLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            hintLabel.AutoSize = true;
            hintLabel.ForeColor = System.Drawing.Color.Silver;
            hintLabel.Location = new System.Drawing.Point(194, 89);
            hintLabel.Name = LookupText(1854);
            hintLabel.Size = new System.Drawing.Size(143, 12);
            hintLabel.TabIndex = 22;
            hintLabel.Text = LookupText(2562);
            firstOptionRadioButton.AutoSize = true;
            firstOptionRadioButton.Checked = true;
            firstOptionRadioButton.Location = new System.Drawing.Point(444, 12);
            firstOptionRadioButton.Name = LookupText(2590);
            firstOptionRadioButton.Size = new System.Drawing.Size(95, 16);
            firstOptionRadioButton.TabIndex = 23;
            firstOptionRadioButton.TabStop = true;
            firstOptionRadioButton.Text = LookupText(2610);
            firstOptionRadioButton.UseVisualStyleBackColor = true;
            firstOptionRadioButton.CheckedChanged += new System.EventHandler(FirstOptionRadioButton_CheckedChanged);
            firstOptionRadioButton.MouseClick += new System.Windows.Forms.MouseEventHandler(OptionRadioButton_MouseClick);
            secondOptionRadioButton.AutoSize = true;
            secondOptionRadioButton.Location = new System.Drawing.Point(444, 38);
            secondOptionRadioButton.Name = LookupText(2626);
            secondOptionRadioButton.Size = new System.Drawing.Size(179, 16);
            secondOptionRadioButton.TabIndex = 24;
            secondOptionRadioButton.Text = LookupText(2648);
            secondOptionRadioButton.UseVisualStyleBackColor = true;
            secondOptionRadioButton.MouseClick += new System.Windows.Forms.MouseEventHandler(OptionRadioButton_MouseClick);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
            ClientSize = new System.Drawing.Size(371, 144);
            Controls.Add(secondOptionRadioButton);
            Controls.Add(firstOptionRadioButton);
            Controls.Add(promptLabel);
            Controls.Add(disableLinkLabel);
            Controls.Add(enableLinkLabel);
            Controls.Add(noButton);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Controls.Add(titleLabel);
            Controls.Add(yesButton);
            Controls.Add(hintLabel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = LookupText(2678);
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = LookupText(2706);
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// OK, Cancel, Yes and No store 1, 2, 3 and 4 respectively.
			SolidWorksAuthorTagging.SolidWorksAuthorWriter.SeparatorIndex = 1;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			SolidWorksAuthorTagging.SolidWorksAuthorWriter.SeparatorIndex = 2;
		}

		private void YesButton_Click(object sender, EventArgs e)
		{
			SolidWorksAuthorTagging.SolidWorksAuthorWriter.SeparatorIndex = 3;
		}

		private void NoButton_Click(object sender, EventArgs e)
		{
			SolidWorksAuthorTagging.SolidWorksAuthorWriter.SeparatorIndex = 4;
		}

		private void EnableLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            WindowLayoutTools.SettingsStore.SetAutoSaveAsDrawing(true);
            // TopMost is turned off while the message box is open so this dialog does not hold it
            // behind, then turned back on.
            TopMost = false;
            MessageBox.Show(LookupText(2728));
            TopMost = true;
		}

		private void DisableLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            WindowLayoutTools.SettingsStore.SetAutoSaveAsDrawing(false);
            TopMost = false;
            MessageBox.Show(LookupText(2750));
            TopMost = true;
		}

		private void FirstOptionRadioButton_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void OptionRadioButton_MouseClick(object sender, MouseEventArgs e)
		{
            // Both radio buttons share this handler, which saves whether the first option is
            // checked.
            WindowLayoutTools.SettingsStore.SetStatusBarVisible(firstOptionRadioButton.Checked);
		}

	    private static string LookupText(int id)
	    {
	        return Localization.ResourceLookup.GetString(id);
	    }
	}
}
