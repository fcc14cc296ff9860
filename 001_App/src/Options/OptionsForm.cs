/*
 * Builds a fixed-layout options dialog from check boxes, two bordered panels, two labels, a link
 * label, a text box and a button, all created in InitializeComponent, which the constructor calls
 * once. Every control's name and caption, the form's own name and title, and the font family name
 * are fetched by integer id through LookupText instead of being written inline. Disposing the form
 * releases the component container before the base form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Options
{
    internal class OptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds non-control components. It stays null unless assigned, which is why Dispose checks
        /// it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox warningCheckBox2;
        private System.Windows.Forms.CheckBox hiddenCheckBox;
        private System.Windows.Forms.CheckBox warningCheckBox1;
        private System.Windows.Forms.CheckBox topCheckBox3;
        private System.Windows.Forms.CheckBox topCheckBox2;
        private System.Windows.Forms.LinkLabel topLinkLabel;
        private System.Windows.Forms.Label hiddenLabel;
        private System.Windows.Forms.Button actionButton;
        private System.Windows.Forms.Label rightGroupLabel;
        private System.Windows.Forms.Label leftGroupLabel;
        private System.Windows.Forms.Panel rightGroupPanel;
        private System.Windows.Forms.CheckBox rightCheckBox7;
        private System.Windows.Forms.TextBox rightTextBox;
        private System.Windows.Forms.CheckBox rightCheckBox1;
        private System.Windows.Forms.CheckBox rightCheckBox2;
        private System.Windows.Forms.CheckBox rightCheckBox9;
        private System.Windows.Forms.CheckBox rightCheckBox10;
        private System.Windows.Forms.CheckBox rightCheckBox3;
        private System.Windows.Forms.CheckBox rightCheckBox6;
        private System.Windows.Forms.CheckBox rightCheckBox4;
        private System.Windows.Forms.CheckBox rightCheckBox8;
        private System.Windows.Forms.CheckBox rightCheckBox5;
        private System.Windows.Forms.Panel leftGroupPanel;
        private System.Windows.Forms.CheckBox leftCheckBox1;
        private System.Windows.Forms.CheckBox leftCheckBox3;
        private System.Windows.Forms.CheckBox leftCheckBox2;
        private System.Windows.Forms.CheckBox topCheckBox1;

        /// <summary>
        /// The control fields are null until InitializeComponent runs, so any code that uses them
        /// must come after this call.
        /// </summary>
        internal OptionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void topCheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void topCheckBox2_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void topCheckBox3_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void topLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        private void warningCheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void warningCheckBox2_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void hiddenCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void rightCheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void rightCheckBox8_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void rightCheckBox6_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void actionButton_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// This runs in both paths so the base form can release its own resources and child
			// controls.
			base.Dispose( disposing );
		}

        /// <summary>
        /// Maps a numeric resource id to its string. For example, id 20820 supplies the font family
        /// for both the link label and the button, so changing that entry changes both.
        /// </summary>
        private static string LookupText(int id)
        {
            return ResourceProvider.ResourceLoader.GetString(id);
        }

        #region
        /// <summary>
        /// Creates every control, then suspends layout on the form and both panels while it sets
        /// position, size, anchor and tab order, and resumes layout last so positions are computed
        /// once. Each panel receives its check boxes before the panel itself is added to the form.
        /// hiddenCheckBox and hiddenLabel start invisible. leftCheckBox1 to leftCheckBox3,
        /// topCheckBox1 and rightCheckBox1 start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.warningCheckBox2 = new System.Windows.Forms.CheckBox();
            this.hiddenCheckBox = new System.Windows.Forms.CheckBox();
            this.warningCheckBox1 = new System.Windows.Forms.CheckBox();
            this.topCheckBox3 = new System.Windows.Forms.CheckBox();
            this.topCheckBox2 = new System.Windows.Forms.CheckBox();
            this.topLinkLabel = new System.Windows.Forms.LinkLabel();
            this.hiddenLabel = new System.Windows.Forms.Label();
            this.actionButton = new System.Windows.Forms.Button();
            this.rightGroupLabel = new System.Windows.Forms.Label();
            this.leftGroupLabel = new System.Windows.Forms.Label();
            this.rightGroupPanel = new System.Windows.Forms.Panel();
            this.rightCheckBox7 = new System.Windows.Forms.CheckBox();
            this.rightTextBox = new System.Windows.Forms.TextBox();
            this.rightCheckBox1 = new System.Windows.Forms.CheckBox();
            this.rightCheckBox2 = new System.Windows.Forms.CheckBox();
            this.rightCheckBox9 = new System.Windows.Forms.CheckBox();
            this.rightCheckBox10 = new System.Windows.Forms.CheckBox();
            this.rightCheckBox3 = new System.Windows.Forms.CheckBox();
            this.rightCheckBox6 = new System.Windows.Forms.CheckBox();
            this.rightCheckBox4 = new System.Windows.Forms.CheckBox();
            this.rightCheckBox8 = new System.Windows.Forms.CheckBox();
            this.rightCheckBox5 = new System.Windows.Forms.CheckBox();
            this.leftGroupPanel = new System.Windows.Forms.Panel();
            this.leftCheckBox1 = new System.Windows.Forms.CheckBox();
            this.leftCheckBox3 = new System.Windows.Forms.CheckBox();
            this.leftCheckBox2 = new System.Windows.Forms.CheckBox();
            this.topCheckBox1 = new System.Windows.Forms.CheckBox();
            this.rightGroupPanel.SuspendLayout();
            this.leftGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // warningCheckBox2
            // 
            this.warningCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.warningCheckBox2.AutoSize = true;
            this.warningCheckBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.warningCheckBox2.ForeColor = System.Drawing.Color.Red;
            this.warningCheckBox2.Location = new System.Drawing.Point(192, 80);
            this.warningCheckBox2.Name = LookupText(20588);
            this.warningCheckBox2.Size = new System.Drawing.Size(177, 16);
            this.warningCheckBox2.TabIndex = 76;
            this.warningCheckBox2.Text = LookupText(20614);
            this.warningCheckBox2.UseVisualStyleBackColor = true;
            this.warningCheckBox2.CheckedChanged += new System.EventHandler(this.warningCheckBox2_CheckedChanged);
            // 
            // hiddenCheckBox
            // 
            this.hiddenCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hiddenCheckBox.AutoSize = true;
            this.hiddenCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hiddenCheckBox.ForeColor = System.Drawing.Color.Blue;
            this.hiddenCheckBox.Location = new System.Drawing.Point(498, 80);
            this.hiddenCheckBox.Name = LookupText(20644);
            this.hiddenCheckBox.Size = new System.Drawing.Size(105, 16);
            this.hiddenCheckBox.TabIndex = 75;
            this.hiddenCheckBox.Text = LookupText(20668);
            this.hiddenCheckBox.UseVisualStyleBackColor = true;
            this.hiddenCheckBox.Visible = false;
            this.hiddenCheckBox.CheckedChanged += new System.EventHandler(this.hiddenCheckBox_CheckedChanged);
            // 
            // warningCheckBox1
            // 
            this.warningCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.warningCheckBox1.AutoSize = true;
            this.warningCheckBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.warningCheckBox1.ForeColor = System.Drawing.Color.Red;
            this.warningCheckBox1.Location = new System.Drawing.Point(32, 80);
            this.warningCheckBox1.Name = LookupText(20686);
            this.warningCheckBox1.Size = new System.Drawing.Size(129, 16);
            this.warningCheckBox1.TabIndex = 74;
            this.warningCheckBox1.Text = LookupText(20704);
            this.warningCheckBox1.UseVisualStyleBackColor = true;
            this.warningCheckBox1.CheckedChanged += new System.EventHandler(this.warningCheckBox1_CheckedChanged);
            // 
            // topCheckBox3
            // 
            this.topCheckBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.topCheckBox3.AutoSize = true;
            this.topCheckBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.topCheckBox3.Location = new System.Drawing.Point(328, 48);
            this.topCheckBox3.Name = LookupText(20736);
            this.topCheckBox3.Size = new System.Drawing.Size(117, 16);
            this.topCheckBox3.TabIndex = 73;
            this.topCheckBox3.Text = LookupText(20756);
            this.topCheckBox3.UseVisualStyleBackColor = true;
            this.topCheckBox3.CheckedChanged += new System.EventHandler(this.topCheckBox3_CheckedChanged);
            // 
            // topCheckBox2
            // 
            this.topCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.topCheckBox2.AutoSize = true;
            this.topCheckBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.topCheckBox2.Location = new System.Drawing.Point(192, 48);
            this.topCheckBox2.Name = LookupText(20776);
            this.topCheckBox2.Size = new System.Drawing.Size(93, 16);
            this.topCheckBox2.TabIndex = 72;
            this.topCheckBox2.Text = LookupText(20804);
            this.topCheckBox2.UseVisualStyleBackColor = true;
            this.topCheckBox2.CheckedChanged += new System.EventHandler(this.topCheckBox2_CheckedChanged);
            // 
            // topLinkLabel
            // 
            this.topLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.topLinkLabel.AutoSize = true;
            this.topLinkLabel.Font = new System.Drawing.Font(LookupText(20820), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.topLinkLabel.Location = new System.Drawing.Point(493, 50);
            this.topLinkLabel.Name = LookupText(20828);
            this.topLinkLabel.Size = new System.Drawing.Size(133, 14);
            this.topLinkLabel.TabIndex = 71;
            this.topLinkLabel.TabStop = true;
            this.topLinkLabel.Text = LookupText(20854);
            this.topLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.topLinkLabel_LinkClicked);
            // 
            // hiddenLabel
            // 
            this.hiddenLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hiddenLabel.AutoSize = true;
            this.hiddenLabel.ForeColor = System.Drawing.Color.Blue;
            this.hiddenLabel.Location = new System.Drawing.Point(528, 192);
            this.hiddenLabel.Name = LookupText(20876);
            this.hiddenLabel.Size = new System.Drawing.Size(65, 12);
            this.hiddenLabel.TabIndex = 70;
            this.hiddenLabel.Text = LookupText(20900);
            this.hiddenLabel.Visible = false;
            // 
            // actionButton
            // 
            this.actionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.actionButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(250)))), ((int)(((byte)(180)))));
            this.actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.actionButton.Font = new System.Drawing.Font(LookupText(20820), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.actionButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.actionButton.Location = new System.Drawing.Point(511, 207);
            this.actionButton.Name = LookupText(20914);
            this.actionButton.Size = new System.Drawing.Size(105, 24);
            this.actionButton.TabIndex = 65;
            this.actionButton.Text = LookupText(20928);
            this.actionButton.UseVisualStyleBackColor = false;
            this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
            // 
            // rightGroupLabel
            // 
            this.rightGroupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rightGroupLabel.AutoSize = true;
            this.rightGroupLabel.Location = new System.Drawing.Point(183, 119);
            this.rightGroupLabel.Name = LookupText(48);
            this.rightGroupLabel.Size = new System.Drawing.Size(77, 12);
            this.rightGroupLabel.TabIndex = 69;
            this.rightGroupLabel.Text = LookupText(20940);
            // 
            // leftGroupLabel
            // 
            this.leftGroupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.leftGroupLabel.AutoSize = true;
            this.leftGroupLabel.Location = new System.Drawing.Point(30, 119);
            this.leftGroupLabel.Name = LookupText(24);
            this.leftGroupLabel.Size = new System.Drawing.Size(77, 12);
            this.leftGroupLabel.TabIndex = 64;
            this.leftGroupLabel.Text = LookupText(20956);
            // 
            // rightGroupPanel
            // 
            this.rightGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rightGroupPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rightGroupPanel.Controls.Add(this.rightCheckBox7);
            this.rightGroupPanel.Controls.Add(this.rightTextBox);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox1);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox2);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox9);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox10);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox3);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox6);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox4);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox8);
            this.rightGroupPanel.Controls.Add(this.rightCheckBox5);
            this.rightGroupPanel.Location = new System.Drawing.Point(164, 124);
            this.rightGroupPanel.Name = LookupText(20972);
            this.rightGroupPanel.Size = new System.Drawing.Size(313, 114);
            this.rightGroupPanel.TabIndex = 67;
            // 
            // rightCheckBox7
            // 
            this.rightCheckBox7.AutoSize = true;
            this.rightCheckBox7.Location = new System.Drawing.Point(235, 52);
            this.rightCheckBox7.Name = LookupText(20994);
            this.rightCheckBox7.Size = new System.Drawing.Size(60, 16);
            this.rightCheckBox7.TabIndex = 55;
            this.rightCheckBox7.Text = LookupText(21014);
            this.rightCheckBox7.UseVisualStyleBackColor = true;
            // 
            // rightTextBox
            // 
            this.rightTextBox.Location = new System.Drawing.Point(235, 80);
            this.rightTextBox.Name = LookupText(21024);
            this.rightTextBox.Size = new System.Drawing.Size(60, 21);
            this.rightTextBox.TabIndex = 10;
            this.rightTextBox.Text = LookupText(21044);
            // 
            // rightCheckBox1
            // 
            this.rightCheckBox1.AutoSize = true;
            this.rightCheckBox1.Checked = true;
            this.rightCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rightCheckBox1.Location = new System.Drawing.Point(20, 22);
            this.rightCheckBox1.Name = LookupText(21056);
            this.rightCheckBox1.Size = new System.Drawing.Size(48, 16);
            this.rightCheckBox1.TabIndex = 47;
            this.rightCheckBox1.Text = LookupText(21074);
            this.rightCheckBox1.UseVisualStyleBackColor = true;
            this.rightCheckBox1.CheckedChanged += new System.EventHandler(this.rightCheckBox1_CheckedChanged);
            // 
            // rightCheckBox2
            // 
            this.rightCheckBox2.AutoSize = true;
            this.rightCheckBox2.Location = new System.Drawing.Point(90, 22);
            this.rightCheckBox2.Name = LookupText(21086);
            this.rightCheckBox2.Size = new System.Drawing.Size(60, 16);
            this.rightCheckBox2.TabIndex = 6;
            this.rightCheckBox2.Text = LookupText(21108);
            this.rightCheckBox2.UseVisualStyleBackColor = true;
            // 
            // rightCheckBox9
            // 
            this.rightCheckBox9.AutoSize = true;
            this.rightCheckBox9.Location = new System.Drawing.Point(90, 82);
            this.rightCheckBox9.Name = LookupText(21124);
            this.rightCheckBox9.Size = new System.Drawing.Size(48, 16);
            this.rightCheckBox9.TabIndex = 53;
            this.rightCheckBox9.Text = LookupText(21142);
            this.rightCheckBox9.UseVisualStyleBackColor = true;
            // 
            // rightCheckBox10
            // 
            this.rightCheckBox10.AutoSize = true;
            this.rightCheckBox10.Location = new System.Drawing.Point(163, 82);
            this.rightCheckBox10.Name = LookupText(21154);
            this.rightCheckBox10.Size = new System.Drawing.Size(54, 16);
            this.rightCheckBox10.TabIndex = 54;
            this.rightCheckBox10.Text = LookupText(21174);
            this.rightCheckBox10.UseVisualStyleBackColor = true;
            // 
            // rightCheckBox3
            // 
            this.rightCheckBox3.AutoSize = true;
            this.rightCheckBox3.Location = new System.Drawing.Point(163, 22);
            this.rightCheckBox3.Name = LookupText(21188);
            this.rightCheckBox3.Size = new System.Drawing.Size(48, 16);
            this.rightCheckBox3.TabIndex = 51;
            this.rightCheckBox3.Text = LookupText(21206);
            this.rightCheckBox3.UseVisualStyleBackColor = true;
            // 
            // rightCheckBox6
            // 
            this.rightCheckBox6.AutoSize = true;
            this.rightCheckBox6.Location = new System.Drawing.Point(163, 52);
            this.rightCheckBox6.Name = LookupText(21218);
            this.rightCheckBox6.Size = new System.Drawing.Size(48, 16);
            this.rightCheckBox6.TabIndex = 52;
            this.rightCheckBox6.Text = LookupText(21236);
            this.rightCheckBox6.UseVisualStyleBackColor = true;
            this.rightCheckBox6.CheckedChanged += new System.EventHandler(this.rightCheckBox6_CheckedChanged);
            // 
            // rightCheckBox4
            // 
            this.rightCheckBox4.AutoSize = true;
            this.rightCheckBox4.Location = new System.Drawing.Point(20, 52);
            this.rightCheckBox4.Name = LookupText(21248);
            this.rightCheckBox4.Size = new System.Drawing.Size(48, 16);
            this.rightCheckBox4.TabIndex = 48;
            this.rightCheckBox4.Text = LookupText(21266);
            this.rightCheckBox4.UseVisualStyleBackColor = true;
            // 
            // rightCheckBox8
            // 
            this.rightCheckBox8.AutoSize = true;
            this.rightCheckBox8.Location = new System.Drawing.Point(20, 82);
            this.rightCheckBox8.Name = LookupText(21278);
            this.rightCheckBox8.Size = new System.Drawing.Size(48, 16);
            this.rightCheckBox8.TabIndex = 49;
            this.rightCheckBox8.Text = LookupText(21296);
            this.rightCheckBox8.UseVisualStyleBackColor = true;
            this.rightCheckBox8.CheckedChanged += new System.EventHandler(this.rightCheckBox8_CheckedChanged);
            // 
            // rightCheckBox5
            // 
            this.rightCheckBox5.AutoSize = true;
            this.rightCheckBox5.Location = new System.Drawing.Point(90, 52);
            this.rightCheckBox5.Name = LookupText(21308);
            this.rightCheckBox5.Size = new System.Drawing.Size(48, 16);
            this.rightCheckBox5.TabIndex = 50;
            this.rightCheckBox5.Text = LookupText(21326);
            this.rightCheckBox5.UseVisualStyleBackColor = true;
            // 
            // leftGroupPanel
            // 
            this.leftGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.leftGroupPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.leftGroupPanel.Controls.Add(this.leftCheckBox1);
            this.leftGroupPanel.Controls.Add(this.leftCheckBox3);
            this.leftGroupPanel.Controls.Add(this.leftCheckBox2);
            this.leftGroupPanel.Location = new System.Drawing.Point(15, 124);
            this.leftGroupPanel.Name = LookupText(21338);
            this.leftGroupPanel.Size = new System.Drawing.Size(150, 114);
            this.leftGroupPanel.TabIndex = 66;
            // 
            // leftCheckBox1
            // 
            this.leftCheckBox1.AutoSize = true;
            this.leftCheckBox1.Checked = true;
            this.leftCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.leftCheckBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.leftCheckBox1.Location = new System.Drawing.Point(16, 22);
            this.leftCheckBox1.Name = LookupText(21358);
            this.leftCheckBox1.Size = new System.Drawing.Size(111, 16);
            this.leftCheckBox1.TabIndex = 28;
            this.leftCheckBox1.Text = LookupText(21380);
            this.leftCheckBox1.UseVisualStyleBackColor = true;
            // 
            // leftCheckBox3
            // 
            this.leftCheckBox3.AutoSize = true;
            this.leftCheckBox3.Checked = true;
            this.leftCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.leftCheckBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.leftCheckBox3.Location = new System.Drawing.Point(16, 78);
            this.leftCheckBox3.Name = LookupText(21406);
            this.leftCheckBox3.Size = new System.Drawing.Size(111, 16);
            this.leftCheckBox3.TabIndex = 30;
            this.leftCheckBox3.Text = LookupText(21428);
            this.leftCheckBox3.UseVisualStyleBackColor = true;
            // 
            // leftCheckBox2
            // 
            this.leftCheckBox2.AutoSize = true;
            this.leftCheckBox2.Checked = true;
            this.leftCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.leftCheckBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.leftCheckBox2.Location = new System.Drawing.Point(16, 50);
            this.leftCheckBox2.Name = LookupText(21454);
            this.leftCheckBox2.Size = new System.Drawing.Size(111, 16);
            this.leftCheckBox2.TabIndex = 29;
            this.leftCheckBox2.Text = LookupText(21476);
            this.leftCheckBox2.UseVisualStyleBackColor = true;
            // 
            // topCheckBox1
            // 
            this.topCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.topCheckBox1.AutoSize = true;
            this.topCheckBox1.Checked = true;
            this.topCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.topCheckBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.topCheckBox1.Location = new System.Drawing.Point(31, 48);
            this.topCheckBox1.Name = LookupText(21502);
            this.topCheckBox1.Size = new System.Drawing.Size(117, 16);
            this.topCheckBox1.TabIndex = 68;
            this.topCheckBox1.Text = LookupText(21528);
            this.topCheckBox1.UseVisualStyleBackColor = true;
            this.topCheckBox1.CheckedChanged += new System.EventHandler(this.topCheckBox1_CheckedChanged);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 517);
            this.Controls.Add(this.warningCheckBox2);
            this.Controls.Add(this.hiddenCheckBox);
            this.Controls.Add(this.warningCheckBox1);
            this.Controls.Add(this.topCheckBox3);
            this.Controls.Add(this.topCheckBox2);
            this.Controls.Add(this.topLinkLabel);
            this.Controls.Add(this.hiddenLabel);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.rightGroupLabel);
            this.Controls.Add(this.leftGroupLabel);
            this.Controls.Add(this.rightGroupPanel);
            this.Controls.Add(this.leftGroupPanel);
            this.Controls.Add(this.topCheckBox1);
            this.Name = LookupText(21548);
            this.Text = LookupText(21548);
            this.rightGroupPanel.ResumeLayout(false);
            this.rightGroupPanel.PerformLayout();
            this.leftGroupPanel.ResumeLayout(false);
            this.leftGroupPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
