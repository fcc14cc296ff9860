/*
 * Builds a fixed-size white dialog of brown labels and borderless text boxes, grouped in two
 * bordered panels, and sets every control's name and text from a string table by numeric id. The
 * only behavior is a button that closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoginForms
{
    internal partial class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox infoTextBox3;
        private TextBox infoTextBox2;
        private TextBox infoTextBox4;
        private Button closeButton;
        private Panel infoPanel;
        private Panel headerPanel;
        private TextBox headerTextBox;
        private TextBox infoTextBox1;
        private Label footerLabel;
        private Label captionLabel1;
        private Label captionLabel2;
        private Label captionLabel3;
        private Label headerLabel;

        internal MainForm()
        {
            Bootstrap2.Loader2.DoNothing();
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, before the first MainForm constructor body executes.
        /// </summary>
        static MainForm()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }

        protected override void Dispose(bool c)
        {
            // Releases the components only when c is true, which is disposal by a direct call
            // rather than by a finalizer.
            if (c && components != null)
            {
                components.Dispose();
            }

            base.Dispose(c);
        }

        void InitializeComponent()
        {
            infoTextBox3 = new TextBox();
            infoTextBox2 = new TextBox();
            infoTextBox4 = new TextBox();
            closeButton = new Button();
            infoPanel = new Panel();
            infoTextBox1 = new TextBox();
            headerPanel = new Panel();
            headerLabel = new Label();
            headerTextBox = new TextBox();
            footerLabel = new Label();
            captionLabel1 = new Label();
            captionLabel2 = new Label();
            captionLabel3 = new Label();
            infoPanel.SuspendLayout();
            headerPanel.SuspendLayout();
            SuspendLayout();

            infoTextBox3.BackColor = Color.White;
            infoTextBox3.BorderStyle = BorderStyle.None;
            infoTextBox3.Location = new Point(16, 95);
            infoTextBox3.Name = StringResources.StringTable.GetString(5344);
            infoTextBox3.Size = new Size(361, 14);
            infoTextBox3.TabIndex = 74;
            infoTextBox3.Text = StringResources.StringTable.GetString(348332);

            infoTextBox2.BackColor = Color.White;
            infoTextBox2.BorderStyle = BorderStyle.None;
            infoTextBox2.Location = new Point(16, 57);
            infoTextBox2.Name = StringResources.StringTable.GetString(5398);
            infoTextBox2.Size = new Size(361, 14);
            infoTextBox2.TabIndex = 73;
            infoTextBox2.Text = StringResources.StringTable.GetString(348392);

            infoTextBox4.BackColor = Color.White;
            infoTextBox4.BorderStyle = BorderStyle.None;
            infoTextBox4.Location = new Point(16, 133);
            infoTextBox4.Name = StringResources.StringTable.GetString(142680);
            infoTextBox4.Size = new Size(361, 14);
            infoTextBox4.TabIndex = 75;
            infoTextBox4.Text = StringResources.StringTable.GetString(348420);

            closeButton.BackColor = Color.FromArgb(255, 224, 192);
            closeButton.FlatStyle = FlatStyle.Flat;
            closeButton.Location = new Point(422, 446);
            closeButton.Name = StringResources.StringTable.GetString(10406);
            closeButton.Size = new Size(104, 23);
            closeButton.TabIndex = 76;
            closeButton.Text = StringResources.StringTable.GetString(348436);
            closeButton.UseVisualStyleBackColor = false;
            closeButton.Click += new EventHandler(closeButton_Click);

            infoPanel.BorderStyle = BorderStyle.FixedSingle;
            infoPanel.Controls.Add(infoTextBox1);
            infoPanel.Controls.Add(infoTextBox2);
            infoPanel.Controls.Add(infoTextBox3);
            infoPanel.Controls.Add(infoTextBox4);
            infoPanel.Location = new Point(24, 239);
            infoPanel.Name = StringResources.StringTable.GetString(5034);
            infoPanel.Size = new Size(502, 177);
            infoPanel.TabIndex = 78;

            infoTextBox1.BackColor = Color.White;
            infoTextBox1.BorderStyle = BorderStyle.None;
            infoTextBox1.Location = new Point(16, 19);
            infoTextBox1.Name = StringResources.StringTable.GetString(5650);
            infoTextBox1.Size = new Size(361, 14);
            infoTextBox1.TabIndex = 76;
            infoTextBox1.Text = StringResources.StringTable.GetString(348448);

            headerPanel.BorderStyle = BorderStyle.FixedSingle;
            headerPanel.Controls.Add(headerLabel);
            headerPanel.Controls.Add(headerTextBox);
            headerPanel.Location = new Point(24, 169);
            headerPanel.Name = StringResources.StringTable.GetString(16622);
            headerPanel.Size = new Size(502, 71);
            headerPanel.TabIndex = 79;

            headerLabel.AutoSize = true;
            headerLabel.BackColor = Color.White;
            headerLabel.ForeColor = Color.Brown;
            headerLabel.Location = new Point(365, 26);
            headerLabel.Name = StringResources.StringTable.GetString(4770);
            headerLabel.Size = new Size(89, 12);
            headerLabel.TabIndex = 85;
            headerLabel.Text = StringResources.StringTable.GetString(348464);

            headerTextBox.BackColor = Color.White;
            headerTextBox.BorderStyle = BorderStyle.None;
            headerTextBox.Location = new Point(16, 23);
            headerTextBox.Name = StringResources.StringTable.GetString(142774);
            headerTextBox.Size = new Size(300, 14);
            headerTextBox.TabIndex = 74;
            headerTextBox.Text = StringResources.StringTable.GetString(348482);

            footerLabel.AutoSize = true;
            footerLabel.BackColor = Color.White;
            footerLabel.ForeColor = Color.Brown;
            footerLabel.Location = new Point(36, 448);
            footerLabel.Name = StringResources.StringTable.GetString(5080);
            footerLabel.Size = new Size(173, 12);
            footerLabel.TabIndex = 84;
            footerLabel.Text = StringResources.StringTable.GetString(348520);

            captionLabel1.AutoSize = true;
            captionLabel1.BackColor = Color.White;
            captionLabel1.ForeColor = Color.Brown;
            captionLabel1.Location = new Point(38, 29);
            captionLabel1.Name = StringResources.StringTable.GetString(6796);
            captionLabel1.Size = new Size(305, 12);
            captionLabel1.TabIndex = 85;
            captionLabel1.Text = StringResources.StringTable.GetString(348552);

            captionLabel2.AutoSize = true;
            captionLabel2.BackColor = Color.White;
            captionLabel2.ForeColor = Color.Brown;
            captionLabel2.Location = new Point(38, 71);
            captionLabel2.Name = StringResources.StringTable.GetString(4674);
            captionLabel2.Size = new Size(353, 12);
            captionLabel2.TabIndex = 86;
            captionLabel2.Text = StringResources.StringTable.GetString(348610);

            captionLabel3.AutoSize = true;
            captionLabel3.BackColor = Color.White;
            captionLabel3.ForeColor = Color.Brown;
            captionLabel3.Location = new Point(38, 113);
            captionLabel3.Name = StringResources.StringTable.GetString(4734);
            captionLabel3.Size = new Size(227, 12);
            captionLabel3.TabIndex = 87;
            captionLabel3.Text = StringResources.StringTable.GetString(348672);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(551, 489);
            Controls.Add(captionLabel3);
            Controls.Add(captionLabel2);
            Controls.Add(captionLabel1);
            Controls.Add(footerLabel);
            Controls.Add(headerPanel);
            Controls.Add(infoPanel);
            Controls.Add(closeButton);
            MaximizeBox = false;
            Name = StringResources.StringTable.GetString(348714);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = StringResources.StringTable.GetString(348734);
            infoPanel.ResumeLayout(false);
            infoPanel.PerformLayout();
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
