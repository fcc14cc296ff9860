using System.ComponentModel;
using System.Windows.Forms;

namespace swtoolbar
{
    public partial class ToolbarSettingsForm : Form
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolbarSettingsForm));
            this.selectionTimer = new System.Windows.Forms.Timer(this.components);
            this.edgeButton = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.edgeGroupBox = new System.Windows.Forms.GroupBox();
            this.valueUpDown = new System.Windows.Forms.NumericUpDown();
            this.swCheckBox = new System.Windows.Forms.CheckBox();
            this.topPartCheckBox = new System.Windows.Forms.CheckBox();
            this.edgeUnitLabel = new System.Windows.Forms.Label();
            this.signLabel = new System.Windows.Forms.Label();
            this.componentGroupBox = new System.Windows.Forms.GroupBox();
            this.resultLabel = new System.Windows.Forms.Label();
            this.componentButton = new System.Windows.Forms.Button();
            this.componentNameLabel = new System.Windows.Forms.Label();
            this.faceGroupBox = new System.Windows.Forms.GroupBox();
            this.statusButton = new System.Windows.Forms.Button();
            this.replaceCheckBox = new System.Windows.Forms.CheckBox();
            this.faceUnitLabel = new System.Windows.Forms.Label();
            this.faceButton = new System.Windows.Forms.Button();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.equalsLabel = new System.Windows.Forms.Label();
            this.nextSelectionButton = new System.Windows.Forms.Button();
            this.previousSelectionButton = new System.Windows.Forms.Button();
            this.driveButton = new System.Windows.Forms.Button();
            this.edgeGroupBox.SuspendLayout();
            this.valueUpDown.BeginInit();
            this.componentGroupBox.SuspendLayout();
            this.faceGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.selectionTimer.Enabled = true;
            this.selectionTimer.Interval = 200;
            this.selectionTimer.Tick += new System.EventHandler(this.SelectionTimer_Tick);
            this.edgeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.edgeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.edgeButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.edgeButton.FlatAppearance.BorderSize = 0;
            this.edgeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.edgeButton.ImageIndex = 2;
            this.edgeButton.ImageList = this.imageList;
            this.edgeButton.Location = new System.Drawing.Point(196, 12);
            this.edgeButton.Name = "edgeButton";
            this.edgeButton.Size = new System.Drawing.Size(20, 18);
            this.edgeButton.TabIndex = 1;
            this.edgeButton.UseVisualStyleBackColor = true;
            this.edgeButton.Click += new System.EventHandler(this.EdgeButton_Click);
            // The list's image stream is not in the first commit: six blank images stand in for it.
            for (int i = 0; i < 6; i++) this.imageList.Images.Add(swtoolbar.Properties.Resources.Placeholder());
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "tick_circle_grey.bmp");
            this.imageList.Images.SetKeyName(1, "checkbox_checked.png");
            this.imageList.Images.SetKeyName(2, "x_mark.png");
            this.imageList.Images.SetKeyName(3, "refresh_grey.bmp");
            this.imageList.Images.SetKeyName(4, "refresh_grey.bmp");
            this.imageList.Images.SetKeyName(5, "pencil_grey.bmp");
            this.edgeGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edgeGroupBox.Controls.Add(this.valueUpDown);
            this.edgeGroupBox.Controls.Add(this.swCheckBox);
            this.edgeGroupBox.Controls.Add(this.topPartCheckBox);
            this.edgeGroupBox.Controls.Add(this.edgeUnitLabel);
            this.edgeGroupBox.Controls.Add(this.edgeButton);
            this.edgeGroupBox.Controls.Add(this.signLabel);
            this.edgeGroupBox.Location = new System.Drawing.Point(26, -3);
            this.edgeGroupBox.Name = "edgeGroupBox";
            this.edgeGroupBox.Size = new System.Drawing.Size(226, 35);
            this.edgeGroupBox.TabIndex = 2;
            this.edgeGroupBox.TabStop = false;
            this.valueUpDown.Location = new System.Drawing.Point(114, 11);
            this.valueUpDown.Name = "valueUpDown";
            this.valueUpDown.Size = new System.Drawing.Size(49, 21);
            this.valueUpDown.TabIndex = 5;
            this.swCheckBox.AutoSize = true;
            this.swCheckBox.Location = new System.Drawing.Point(55, 13);
            this.swCheckBox.Name = "swCheckBox";
            this.swCheckBox.Size = new System.Drawing.Size(48, 16);
            this.swCheckBox.TabIndex = 3;
            this.swCheckBox.Text = StringDecoder.Reference.Resolve(ref this.frontLeftText);
            this.swCheckBox.UseVisualStyleBackColor = true;
            this.topPartCheckBox.AutoSize = true;
            this.topPartCheckBox.Location = new System.Drawing.Point(7, 13);
            this.topPartCheckBox.Name = "topPartCheckBox";
            this.topPartCheckBox.Size = new System.Drawing.Size(48, 16);
            this.topPartCheckBox.TabIndex = 2;
            this.topPartCheckBox.Text = StringDecoder.Reference.Resolve(ref this.overwriteText);
            this.topPartCheckBox.UseVisualStyleBackColor = true;
            this.edgeUnitLabel.AutoSize = true;
            this.edgeUnitLabel.Location = new System.Drawing.Point(166, 15);
            this.edgeUnitLabel.Name = "edgeUnitLabel";
            this.edgeUnitLabel.Size = new System.Drawing.Size(17, 12);
            this.edgeUnitLabel.TabIndex = 11;
            this.edgeUnitLabel.Text = "mm";
            this.signLabel.AutoSize = true;
            this.signLabel.Font = new System.Drawing.Font(StringDecoder.Reference.Resolve(ref this.fontName), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.signLabel.Location = new System.Drawing.Point(101, 15);
            this.signLabel.Name = "signLabel";
            this.signLabel.Size = new System.Drawing.Size(12, 12);
            this.signLabel.TabIndex = 7;
            this.signLabel.Text = "+";
            this.componentGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.componentGroupBox.Controls.Add(this.resultLabel);
            this.componentGroupBox.Controls.Add(this.componentButton);
            this.componentGroupBox.Controls.Add(this.componentNameLabel);
            this.componentGroupBox.Location = new System.Drawing.Point(26, 27);
            this.componentGroupBox.Name = "componentGroupBox";
            this.componentGroupBox.Size = new System.Drawing.Size(226, 35);
            this.componentGroupBox.TabIndex = 3;
            this.componentGroupBox.TabStop = false;
            this.resultLabel.Location = new System.Drawing.Point(93, 15);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(81, 16);
            this.resultLabel.TabIndex = 4;
            this.resultLabel.Text = "结果:0-mm";
            this.resultLabel.Visible = false;
            this.componentButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.componentButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.componentButton.FlatAppearance.BorderSize = 0;
            this.componentButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.componentButton.ImageIndex = 2;
            this.componentButton.ImageList = this.imageList;
            this.componentButton.Location = new System.Drawing.Point(196, 12);
            this.componentButton.Name = "componentButton";
            this.componentButton.Size = new System.Drawing.Size(20, 18);
            this.componentButton.TabIndex = 2;
            this.componentButton.UseVisualStyleBackColor = true;
            this.componentButton.Click += new System.EventHandler(this.ComponentButton_Click);
            this.componentNameLabel.Location = new System.Drawing.Point(6, 15);
            this.componentNameLabel.Name = "componentNameLabel";
            this.componentNameLabel.Size = new System.Drawing.Size(81, 16);
            this.componentNameLabel.TabIndex = 3;
            this.componentNameLabel.Text = "结果:0-mm";
            this.componentNameLabel.Visible = false;
            this.faceGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.faceGroupBox.Controls.Add(this.statusButton);
            this.faceGroupBox.Controls.Add(this.replaceCheckBox);
            this.faceGroupBox.Controls.Add(this.faceUnitLabel);
            this.faceGroupBox.Controls.Add(this.faceButton);
            this.faceGroupBox.Controls.Add(this.pathTextBox);
            this.faceGroupBox.Controls.Add(this.equalsLabel);
            this.faceGroupBox.Location = new System.Drawing.Point(26, 58);
            this.faceGroupBox.Name = "faceGroupBox";
            this.faceGroupBox.Size = new System.Drawing.Size(226, 35);
            this.faceGroupBox.TabIndex = 4;
            this.faceGroupBox.TabStop = false;
            this.statusButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.statusButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.statusButton.FlatAppearance.BorderSize = 0;
            this.statusButton.ImageIndex = 1;
            this.statusButton.Location = new System.Drawing.Point(149, 11);
            this.statusButton.Name = "statusButton";
            this.statusButton.Size = new System.Drawing.Size(45, 20);
            this.statusButton.TabIndex = 14;
            this.statusButton.Text = StringDecoder.Reference.Resolve(ref this.singleDimensionStatusText);
            this.statusButton.UseVisualStyleBackColor = true;
            this.statusButton.Click += new System.EventHandler(this.StatusButton_Click);
            this.replaceCheckBox.AutoSize = true;
            this.replaceCheckBox.Location = new System.Drawing.Point(7, 13);
            this.replaceCheckBox.Name = "replaceCheckBox";
            this.replaceCheckBox.Size = new System.Drawing.Size(48, 16);
            this.replaceCheckBox.TabIndex = 13;
            this.replaceCheckBox.Text = StringDecoder.Reference.Resolve(ref this.replaceText);
            this.replaceCheckBox.UseVisualStyleBackColor = true;
            this.faceUnitLabel.AutoSize = true;
            this.faceUnitLabel.Location = new System.Drawing.Point(125, 15);
            this.faceUnitLabel.Name = "faceUnitLabel";
            this.faceUnitLabel.Size = new System.Drawing.Size(17, 12);
            this.faceUnitLabel.TabIndex = 12;
            this.faceUnitLabel.Text = "mm";
            this.faceButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.faceButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.faceButton.FlatAppearance.BorderSize = 0;
            this.faceButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.faceButton.ImageIndex = 0;
            this.faceButton.ImageList = this.imageList;
            this.faceButton.Location = new System.Drawing.Point(196, 12);
            this.faceButton.Name = "faceButton";
            this.faceButton.Size = new System.Drawing.Size(20, 18);
            this.faceButton.TabIndex = 3;
            this.faceButton.UseVisualStyleBackColor = true;
            this.faceButton.Click += new System.EventHandler(this.FaceButton_Click);
            this.pathTextBox.Location = new System.Drawing.Point(71, 11);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.ReadOnly = true;
            this.pathTextBox.Size = new System.Drawing.Size(50, 21);
            this.pathTextBox.TabIndex = 10;
            this.pathTextBox.Text = "";
            this.equalsLabel.AutoSize = true;
            this.equalsLabel.Font = new System.Drawing.Font(StringDecoder.Reference.Resolve(ref this.fontName), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.equalsLabel.Location = new System.Drawing.Point(58, 15);
            this.equalsLabel.Name = "equalsLabel";
            this.equalsLabel.Size = new System.Drawing.Size(12, 12);
            this.equalsLabel.TabIndex = 8;
            this.equalsLabel.Text = "=";
            this.nextSelectionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.nextSelectionButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.nextSelectionButton.FlatAppearance.BorderSize = 0;
            this.nextSelectionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextSelectionButton.ImageIndex = 4;
            this.nextSelectionButton.ImageList = this.imageList;
            this.nextSelectionButton.Location = new System.Drawing.Point(2, 7);
            this.nextSelectionButton.Name = "nextSelectionButton";
            this.nextSelectionButton.Size = new System.Drawing.Size(20, 18);
            this.nextSelectionButton.TabIndex = 5;
            this.nextSelectionButton.UseVisualStyleBackColor = true;
            this.previousSelectionButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.previousSelectionButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.previousSelectionButton.FlatAppearance.BorderSize = 0;
            this.previousSelectionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.previousSelectionButton.ImageIndex = 3;
            this.previousSelectionButton.ImageList = this.imageList;
            this.previousSelectionButton.Location = new System.Drawing.Point(2, 39);
            this.previousSelectionButton.Name = "previousSelectionButton";
            this.previousSelectionButton.Size = new System.Drawing.Size(20, 18);
            this.previousSelectionButton.TabIndex = 6;
            this.previousSelectionButton.UseVisualStyleBackColor = true;
            this.driveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.driveButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.driveButton.FlatAppearance.BorderSize = 0;
            this.driveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.driveButton.ImageIndex = 5;
            this.driveButton.ImageList = this.imageList;
            this.driveButton.Location = new System.Drawing.Point(2, 69);
            this.driveButton.Name = "driveButton";
            this.driveButton.Size = new System.Drawing.Size(20, 18);
            this.driveButton.TabIndex = 7;
            this.driveButton.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 95);
            this.Controls.Add(this.driveButton);
            this.Controls.Add(this.previousSelectionButton);
            this.Controls.Add(this.nextSelectionButton);
            this.Controls.Add(this.edgeGroupBox);
            this.Controls.Add(this.componentGroupBox);
            this.Controls.Add(this.faceGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToolbarSettingsForm";
            this.Opacity = 0.9;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "尺寸驱动";
            this.Text = StringDecoder.Reference.Resolve(ref this.formTitle);
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ToolbarSettingsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ToolbarSettingsForm_FormClosing);
            this.edgeGroupBox.ResumeLayout(false);
            this.edgeGroupBox.PerformLayout();
            this.valueUpDown.EndInit();
            this.componentGroupBox.ResumeLayout(false);
            this.faceGroupBox.ResumeLayout(false);
            this.faceGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components;

        private Timer selectionTimer;

        private Button edgeButton;

        private GroupBox edgeGroupBox;

        private GroupBox componentGroupBox;

        private Button componentButton;

        private GroupBox faceGroupBox;

        private Button faceButton;

        private Label faceUnitLabel;

        internal TextBox pathTextBox;

        private Label edgeUnitLabel;

        private Label equalsLabel;

        private Label signLabel;

        private NumericUpDown valueUpDown;

        private CheckBox topPartCheckBox;

        private CheckBox swCheckBox;

        private Label componentNameLabel;

        private CheckBox replaceCheckBox;

        private ImageList imageList;

        private Button statusButton;

        private Label resultLabel;

        private Button nextSelectionButton;

        private Button previousSelectionButton;

        private Button driveButton;
    }
}
