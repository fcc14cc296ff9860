/*
 * Builds a fixed window with a message list, a one-column grid, two groups of radio buttons,
 * several check boxes and a convert button. The constructor calls InitializeComponent, which
 * creates and configures every control. Layout is suspended while the controls are configured and
 * resumed once at the end, so positions are worked out in one pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RadioGridDemo
{
    // -- form class
    class MainForm : Form
    {
        // -- constructor
        internal MainForm()
        {
            // call the function that is responsible for initializing 
            // the components that are visible on the form
            InitializeComponent();
        }

        // -- dispose
        protected override void Dispose(Boolean disposing)
        {
            // disposing is true only for an explicit Dispose call, so the container is released
            // then and not from a finalizer; the null check skips it when nothing was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // -- call the base class Dispose method
            base.Dispose(disposing);
        }

        // -- initialize compoent
        private void InitializeComponent()
        {
            // create each instance and store in variable
            this.hexCodeCheckBox = new System.Windows.Forms.CheckBox();
            this.oldLogicCheckBox = new System.Windows.Forms.CheckBox();
            this.typePanel = new System.Windows.Forms.Panel();
            this.minorBenchRadioButton = new System.Windows.Forms.RadioButton();
            this.tankTruckRadioButton = new System.Windows.Forms.RadioButton();
            this.majorBenchRadioButton = new System.Windows.Forms.RadioButton();
            this.minorVesselRadioButton = new System.Windows.Forms.RadioButton();
            this.versionLabel = new System.Windows.Forms.Label();
            this.convertButton = new System.Windows.Forms.Button();
            this.fuelGrid = new System.Windows.Forms.DataGridView();
            this.fuelNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileCheckBox = new System.Windows.Forms.CheckBox();
            this.messageListBox = new System.Windows.Forms.ListBox();
            this.optionCheckBox = new System.Windows.Forms.CheckBox();
            this.formatPanel = new System.Windows.Forms.Panel();
            this.csvFormatRadioButton = new System.Windows.Forms.RadioButton();
            this.tabFormatRadioButton = new System.Windows.Forms.RadioButton();
            this.typePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fuelGrid)).BeginInit();
            this.formatPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // hexCodeCheckBox
            // 
            this.hexCodeCheckBox.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hexCodeCheckBox.AutoSize = true;
            this.hexCodeCheckBox.Checked = true;
            this.hexCodeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hexCodeCheckBox.CheckedChanged += new System.EventHandler(this.hexCodeCheckBox_CheckedChanged);
            this.hexCodeCheckBox.Location = new System.Drawing.Point(161, 257);
            this.hexCodeCheckBox.Name = "z8Bgw3iPe6x4dYBkO45S";
            this.hexCodeCheckBox.Size = new System.Drawing.Size(108, 16);
            this.hexCodeCheckBox.TabIndex = 53;
            this.hexCodeCheckBox.Text = "Display hex code";
            this.hexCodeCheckBox.UseVisualStyleBackColor = true;
            // 
            // oldLogicCheckBox
            // 
            this.oldLogicCheckBox.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.oldLogicCheckBox.AutoSize = true;
            this.oldLogicCheckBox.Checked = true;
            this.oldLogicCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oldLogicCheckBox.Location = new System.Drawing.Point(291, 257);
            this.oldLogicCheckBox.Name = "y0Zgxjib9j5KdIT9gFvX";
            this.oldLogicCheckBox.Size = new System.Drawing.Size(132, 16);
            this.oldLogicCheckBox.TabIndex = 50;
            this.oldLogicCheckBox.Text = "Convert using old logic";
            this.oldLogicCheckBox.UseVisualStyleBackColor = true;
            // 
            // typePanel
            // 
            this.typePanel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.typePanel.Controls.Add(this.minorBenchRadioButton);
            this.typePanel.Controls.Add(this.tankTruckRadioButton);
            this.typePanel.Controls.Add(this.majorBenchRadioButton);
            this.typePanel.Controls.Add(this.minorVesselRadioButton);
            this.typePanel.Location = new System.Drawing.Point(150, 184);
            this.typePanel.Name = "Pxf2Rcijwds4l6aGyZet";
            this.typePanel.Size = new System.Drawing.Size(405, 50);
            this.typePanel.TabIndex = 51;
            // 
            // minorBenchRadioButton
            // 
            this.minorBenchRadioButton.AutoSize = true;
            this.minorBenchRadioButton.ForeColor = System.Drawing.Color.Blue;
            this.minorBenchRadioButton.Location = new System.Drawing.Point(11, 15);
            this.minorBenchRadioButton.Name = "XxkQAfUu8a1rcqX8UOCx";
            this.minorBenchRadioButton.Size = new System.Drawing.Size(83, 16);
            this.minorBenchRadioButton.TabIndex = 6;
            this.minorBenchRadioButton.Text = "minor bench";
            this.minorBenchRadioButton.UseVisualStyleBackColor = true;
            this.minorBenchRadioButton.CheckedChanged += new System.EventHandler(this.minorBenchRadioButton_CheckedChanged);
            // 
            // tankTruckRadioButton
            // 
            this.tankTruckRadioButton.AutoSize = true;
            this.tankTruckRadioButton.ForeColor = System.Drawing.Color.Blue;
            this.tankTruckRadioButton.Location = new System.Drawing.Point(311, 15);
            this.tankTruckRadioButton.Name = "KVS7ZYsQ3gNaiqUAe45P";
            this.tankTruckRadioButton.Size = new System.Drawing.Size(71, 16);
            this.tankTruckRadioButton.TabIndex = 3;
            this.tankTruckRadioButton.Text = "tank truck";
            this.tankTruckRadioButton.UseVisualStyleBackColor = true;
            // 
            // majorBenchRadioButton
            // 
            this.majorBenchRadioButton.AutoSize = true;
            this.majorBenchRadioButton.ForeColor = System.Drawing.Color.Blue;
            this.majorBenchRadioButton.Location = new System.Drawing.Point(210, 15);
            this.majorBenchRadioButton.Name = "QhHQTcilfLarziwbA93F";
            this.majorBenchRadioButton.Size = new System.Drawing.Size(83, 16);
            this.majorBenchRadioButton.TabIndex = 4;
            this.majorBenchRadioButton.Text = "major bench";
            this.majorBenchRadioButton.UseVisualStyleBackColor = true;
            // 
            // minorVesselRadioButton
            // 
            this.minorVesselRadioButton.AutoSize = true;
            this.minorVesselRadioButton.Checked = true;
            this.minorVesselRadioButton.ForeColor = System.Drawing.Color.Blue;
            this.minorVesselRadioButton.Location = new System.Drawing.Point(109, 15);
            this.minorVesselRadioButton.Name = "vCvrBAndAK8YC3fvQU3V";
            this.minorVesselRadioButton.Size = new System.Drawing.Size(83, 16);
            this.minorVesselRadioButton.TabIndex = 5;
            this.minorVesselRadioButton.TabStop = true;
            this.minorVesselRadioButton.Text = "minor vessel";
            this.minorVesselRadioButton.UseVisualStyleBackColor = true;
            this.minorVesselRadioButton.CheckedChanged += new System.EventHandler(this.minorVesselRadioButton_CheckedChanged);
            // 
            // versionLabel
            // 
            this.versionLabel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.versionLabel.AutoSize = true;
            this.versionLabel.ForeColor = System.Drawing.Color.Blue;
            this.versionLabel.Location = new System.Drawing.Point(467, 323);
            this.versionLabel.Name = "ybF4EHi80bzWuKbF038J";
            this.versionLabel.Size = new System.Drawing.Size(65, 12);
            this.versionLabel.TabIndex = 57;
            this.versionLabel.Text = "v1.7(2013-08)";
            this.versionLabel.Visible = false;
            // 
            // convertButton
            // 
            this.convertButton.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.convertButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(250)))), ((int)(((byte)(180)))));
            this.convertButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.convertButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.convertButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.convertButton.Location = new System.Drawing.Point(451, 350);
            this.convertButton.Name = "bvqVD5jBJqNdmYDiVCkC";
            this.convertButton.Size = new System.Drawing.Size(92, 24);
            this.convertButton.TabIndex = 49;
            this.convertButton.Text = "convert";
            this.convertButton.UseVisualStyleBackColor = false;
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            // 
            // fuelGrid
            // 
            this.fuelGrid.AllowUserToResizeRows = false;
            this.fuelGrid.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fuelGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.fuelGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fuelGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.fuelGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.fuelGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fuelGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.fuelNameColumn});
            this.fuelGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.fuelGrid.Location = new System.Drawing.Point(-9, 184);
            this.fuelGrid.MultiSelect = false;
            this.fuelGrid.Name = "sSj5ciCibs1UilPCrWTV";
            this.fuelGrid.RowHeadersVisible = false;
            this.fuelGrid.RowTemplate.Height = 23;
            this.fuelGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fuelGrid.Size = new System.Drawing.Size(153, 209);
            this.fuelGrid.TabIndex = 54;
            this.fuelGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fuelGrid_CellContentClick);
            // 
            // fuelNameColumn
            // 
            this.fuelNameColumn.HeaderText = "tab format";
            this.fuelNameColumn.Name = "ol9ZOTpxE1NYOUJjYRnI";
            this.fuelNameColumn.Width = 130;
            // 
            // openFileCheckBox
            // 
            this.openFileCheckBox.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.openFileCheckBox.AutoSize = true;
            this.openFileCheckBox.Location = new System.Drawing.Point(371, 357);
            this.openFileCheckBox.Name = "eBdyACipy4hgTEz335r8";
            this.openFileCheckBox.Size = new System.Drawing.Size(72, 16);
            this.openFileCheckBox.TabIndex = 56;
            this.openFileCheckBox.Text = "Open file";
            this.openFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // messageListBox
            // 
            this.messageListBox.AllowDrop = true;
            this.messageListBox.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.messageListBox.ItemHeight = 12;
            this.messageListBox.Location = new System.Drawing.Point(-9, 6);
            this.messageListBox.Name = "aratskLMHAJzMnHsbiL1";
            this.messageListBox.Size = new System.Drawing.Size(563, 172);
            this.messageListBox.TabIndex = 48;
            this.messageListBox.FormattingEnabled = true;
            this.messageListBox.SelectedIndexChanged += new System.EventHandler(this.messageListBox_SelectedIndexChanged);
            // 
            // optionCheckBox
            // 
            this.optionCheckBox.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.optionCheckBox.AutoSize = true;
            this.optionCheckBox.Location = new System.Drawing.Point(285, 357);
            this.optionCheckBox.Name = "B74OxlieoENjZeOgBemM";
            this.optionCheckBox.Size = new System.Drawing.Size(72, 16);
            this.optionCheckBox.TabIndex = 55;
            this.optionCheckBox.Text = "Open file";
            this.optionCheckBox.UseVisualStyleBackColor = true;
            this.optionCheckBox.CheckedChanged += new System.EventHandler(this.optionCheckBox_CheckedChanged);
            // 
            // formatPanel
            // 
            this.formatPanel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formatPanel.Controls.Add(this.csvFormatRadioButton);
            this.formatPanel.Controls.Add(this.tabFormatRadioButton);
            this.formatPanel.Location = new System.Drawing.Point(150, 295);
            this.formatPanel.Name = "PKcO2nioNwF8leOuC8IS";
            this.formatPanel.Size = new System.Drawing.Size(94, 82);
            this.formatPanel.TabIndex = 52;
            // 
            // csvFormatRadioButton
            // 
            this.csvFormatRadioButton.AutoSize = true;
            this.csvFormatRadioButton.Checked = true;
            this.csvFormatRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.csvFormatRadioButton.Location = new System.Drawing.Point(11, 59);
            this.csvFormatRadioButton.Name = "tUDxc4iXKt01DqvP7eQu";
            this.csvFormatRadioButton.Size = new System.Drawing.Size(70, 16);
            this.csvFormatRadioButton.TabIndex = 8;
            this.csvFormatRadioButton.TabStop = true;
            this.csvFormatRadioButton.Text = "csv format";
            this.csvFormatRadioButton.UseVisualStyleBackColor = true;
            // 
            // tabFormatRadioButton
            // 
            this.tabFormatRadioButton.AutoSize = true;
            this.tabFormatRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tabFormatRadioButton.Location = new System.Drawing.Point(11, 15);
            this.tabFormatRadioButton.Name = "zka6xgi7Sq8DybTVD2KP";
            this.tabFormatRadioButton.Size = new System.Drawing.Size(70, 16);
            this.tabFormatRadioButton.TabIndex = 7;
            this.tabFormatRadioButton.Text = "tab format";
            this.tabFormatRadioButton.UseVisualStyleBackColor = true;
            this.tabFormatRadioButton.CheckedChanged += new System.EventHandler(this.tabFormatRadioButton_CheckedChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 399);
            this.Controls.Add(this.hexCodeCheckBox);
            this.Controls.Add(this.oldLogicCheckBox);
            this.Controls.Add(this.typePanel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.convertButton);
            this.Controls.Add(this.fuelGrid);
            this.Controls.Add(this.openFileCheckBox);
            this.Controls.Add(this.messageListBox);
            this.Controls.Add(this.optionCheckBox);
            this.Controls.Add(this.formatPanel);
            this.Name = "STARBUG Conversion Toolbar";
            this.Text = "STARBUG Conversion Toolbar";
            this.typePanel.ResumeLayout(false);
            this.typePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fuelGrid)).EndInit();
            this.formatPanel.ResumeLayout(false);
            this.formatPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // -- event handlers
        private void messageListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each handler below is attached by a += line in InitializeComponent, so renaming a
        /// handler means changing that line too.
        /// </summary>
        private void fuelGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void minorVesselRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void minorBenchRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void hexCodeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tabFormatRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void optionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void convertButton_Click(object sender, EventArgs e)
        {
        }

        // -- declare controls
        private System.ComponentModel.IContainer components;
        private CheckBox hexCodeCheckBox;
        private CheckBox oldLogicCheckBox;
        /// <summary>
        /// Each panel is a separate radio group, so checking a type button clears only the other
        /// type buttons and never the format buttons.
        /// </summary>
        private Panel typePanel;
        private RadioButton minorBenchRadioButton;
        private RadioButton tankTruckRadioButton;
        private RadioButton majorBenchRadioButton;
        private RadioButton minorVesselRadioButton;
        private Label versionLabel;
        private Button convertButton;
        private DataGridView fuelGrid;
        private DataGridViewTextBoxColumn fuelNameColumn;

        private CheckBox openFileCheckBox;
        /// <summary>
        /// The only control anchored on all four sides, so it alone grows with the window while the
        /// others follow the bottom edge.
        /// </summary>
        private ListBox messageListBox;
        private CheckBox optionCheckBox;
        private Panel formatPanel;
        private RadioButton csvFormatRadioButton;
        private RadioButton tabFormatRadioButton;
    }
}
