namespace FormsApp
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The layout, written from the fields and handlers of MainForm.cs: the notice in a label on a
    /// panel, a button, a picture and two lists. The label is the one its handlers name label2. Its
    /// EnabledChanged handler stays unhooked: under Mono a modal message box disables the form, which
    /// would raise it (and its message box) again from the button's own message box.
    /// </summary>
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            Panel panel = new Panel();
            Button button = new Button();
            PictureBox picture = new PictureBox();
            Label label = new Label();
            ListBox list = new ListBox();
            CheckedListBox checkedList = new CheckedListBox();
            transparentPanel1 = panel;
            button1 = button;
            pictureBox1 = picture;
            label1 = label;
            listBox1 = list;
            checkedListBox1 = checkedList;
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picture).BeginInit();
            SuspendLayout();

            panel.BackColor = Color.Transparent;
            panel.Controls.Add(label);
            panel.Controls.Add(picture);
            panel.Location = new Point(12, 12);
            panel.Name = "transparentPanel1";
            panel.Size = new Size(360, 80);
            panel.TabIndex = 0;

            picture.Location = new Point(8, 8);
            picture.Name = "pictureBox1";
            picture.Size = new Size(64, 64);
            picture.TabIndex = 0;
            picture.TabStop = false;

            label.AutoSize = true;
            label.Location = new Point(84, 8);
            label.Name = "label2";
            label.TabIndex = 1;
            label.Text = (string)notice;
            label.Click += new EventHandler(label2_Click);

            list.Location = new Point(12, 100);
            list.Name = "listBox1";
            list.Size = new Size(176, 88);
            list.TabIndex = 1;

            checkedList.Location = new Point(196, 100);
            checkedList.Name = "checkedListBox1";
            checkedList.Size = new Size(176, 88);
            checkedList.TabIndex = 2;

            button.Location = new Point(272, 196);
            button.Name = "button1";
            button.Size = new Size(100, 23);
            button.TabIndex = 3;
            button.Click += new EventHandler(button1_Click);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 231);
            Controls.Add(button);
            Controls.Add(checkedList);
            Controls.Add(list);
            Controls.Add(panel);
            Name = "MainForm";
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picture).EndInit();
            ResumeLayout(false);
        }
    }
}
