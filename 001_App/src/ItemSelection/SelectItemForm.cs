/*
 * Shows a modal dialog that lists strings as radio buttons, with a shared leading prefix cut from
 * each label, and hands back the full string of the chosen one in result. The constructor stores
 * the list and prefix, and the Load handler builds the buttons. The OK handler reads the checked
 * button. FormClosing copies the checkbox into the static NoAsk so the next instance starts from
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ItemSelection
{
    /// <summary>
    /// Modal picker that shows items without the shared prefix; result holds the full chosen string
    /// after OK.
    /// </summary>
    internal class SelectItemForm : Form
    {
        /// <summary>
        /// Static, so every instance shares it; it stays true until a dialog closes.
        /// </summary>
        internal static bool NoAsk = true;

        private object prefix;

        private List<string> items;

        internal object result;

        private IContainer components;

        private Button okButton;

        private Button cancelButton;

        private Panel optionsPanel;

        private Label titleLabel;

        private Label prefixLabel;

        private CheckBox noAskCheckBox;

        internal SelectItemForm(List<string> itemList, string prefixText)
        {
            prefix = "";
            // Starts empty, so a caller sees "" after Cancel or when the list is empty.
            result = "";
            InitializeComponent();
            items = itemList;
            prefix = prefixText;
            // Overwrites the resource text that InitializeComponent put on this label.
            prefixLabel.Text = prefixText;
            // The checkbox starts from the value saved at the last close, so the choice carries
            // over between openings of the dialog.
            noAskCheckBox.Checked = NoAsk;
        }

        private void SelectItemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved on every close, Cancel included, so the next dialog starts from this state.
            NoAsk = noAskCheckBox.Checked;
        }

        private void SelectItemForm_Load(object sender, EventArgs e)
        {
            // Buttons stack downward from (16,16) in 32-pixel rows, so the third item sits at y =
            // 16 + 2*32 = 80.
            int x = 16;
            int y = 16;
            int step = 32;
            bool anyChecked = false;
            foreach (string item in items)
            {
                RadioButton radioButton = new RadioButton();
                radioButton.AutoSize = true;
                radioButton.Location = new Point(x, y);
                radioButton.TabStop = true;
                // Assumes every item starts with the prefix; an item shorter than the prefix
                // throws ArgumentOutOfRangeException. With prefix "Part_" and item "Part_A", the
                // button shows "A".
                radioButton.Text = item.Substring(((string)prefix).Length);
                // The full value is kept in Tag so OK can return it unchanged, even though the
                // button text was cut.
                radioButton.Tag = item;
                radioButton.UseVisualStyleBackColor = true;
                // Only the first button starts checked, so OK has a choice even if the user
                // touches nothing.
                if (!anyChecked)
                {
                    radioButton.Checked = true;
                    anyChecked = true;
                }
                optionsPanel.Controls.Add(radioButton);
                y += step;
            }
            // FindForm returns this form itself, so the dialog is the one passed.
            AppState.ControlFlagHelper.SetTopMost(FindForm(), true);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            string first = "";
            foreach (Control control in optionsPanel.Controls)
            {
                // The cast is valid only while the panel holds nothing but the radio buttons added
                // on load.
                RadioButton radioButton = (RadioButton)control;
                // Radio buttons in one panel uncheck each other, so at most one should match; if
                // several were checked, the last one would win.
                if (radioButton.Checked)
                {
                    result = radioButton.Tag.ToString();
                }
                if (first.Length == 0)
                {
                    first = radioButton.Tag.ToString();
                }
            }
            // Falls back to the first option if none is checked; with an empty list, result stays
            // "".
            if (((string)result).Length == 0)
            {
                result = first;
            }
        }

        /// <summary>
        /// Nothing is needed here, because the button's DialogResult of Cancel closes the dialog
        /// and result keeps its earlier value.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static string GetLocalizedString(int id)
        {
            return ResourceAccess.ResourceStrings.GetString(id);
        }

        /// <summary>
        /// Control names and captions come from resource strings by id, and the constructor later
        /// replaces the prefix label's text.
        /// </summary>
        private void InitializeComponent()
        {
            okButton = new Button();
            cancelButton = new Button();
            optionsPanel = new Panel();
            titleLabel = new Label();
            prefixLabel = new Label();
            noAskCheckBox = new CheckBox();
            SuspendLayout();

            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.BackColor = Color.FromArgb(180, 240, 180);
            okButton.DialogResult = DialogResult.OK;
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.Location = new Point(263, 228);
            okButton.Name = GetLocalizedString(32518);
            okButton.Size = new Size(99, 23);
            okButton.TabIndex = 74;
            okButton.Text = GetLocalizedString(55472);
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += OkButton_Click;

            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.BackColor = Color.FromArgb(180, 240, 180);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.FlatStyle = FlatStyle.Flat;
            cancelButton.Location = new Point(378, 228);
            cancelButton.Name = GetLocalizedString(13162);
            cancelButton.Size = new Size(99, 23);
            cancelButton.TabIndex = 75;
            cancelButton.Text = GetLocalizedString(55486);
            cancelButton.UseVisualStyleBackColor = false;
            cancelButton.Click += CancelButton_Click;

            optionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            optionsPanel.AutoScroll = true;
            optionsPanel.BackColor = Color.White;
            optionsPanel.BorderStyle = BorderStyle.FixedSingle;
            optionsPanel.Location = new Point(3, 60);
            optionsPanel.Name = GetLocalizedString(588);
            optionsPanel.Size = new Size(504, 151);
            optionsPanel.TabIndex = 76;

            titleLabel.AutoSize = true;
            titleLabel.Location = new Point(13, 13);
            titleLabel.Name = GetLocalizedString(502);
            titleLabel.Size = new Size(173, 12);
            titleLabel.TabIndex = 77;
            titleLabel.Text = GetLocalizedString(55500);

            prefixLabel.AutoSize = true;
            prefixLabel.Location = new Point(13, 37);
            prefixLabel.Name = GetLocalizedString(70);
            prefixLabel.Size = new Size(77, 12);
            prefixLabel.TabIndex = 78;
            prefixLabel.Text = GetLocalizedString(55532);

            noAskCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            noAskCheckBox.AutoSize = true;
            noAskCheckBox.Checked = true;
            noAskCheckBox.CheckState = CheckState.Checked;
            noAskCheckBox.Location = new Point(15, 231);
            noAskCheckBox.Name = GetLocalizedString(55548);
            noAskCheckBox.Size = new Size(180, 16);
            noAskCheckBox.TabIndex = 79;
            noAskCheckBox.Text = GetLocalizedString(55582);
            noAskCheckBox.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 249, 255);
            ClientSize = new Size(509, 265);
            Controls.Add(noAskCheckBox);
            Controls.Add(prefixLabel);
            Controls.Add(titleLabel);
            Controls.Add(optionsPanel);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            MaximizeBox = false;
            Name = GetLocalizedString(55612);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = GetLocalizedString(55636);
            Load += SelectItemForm_Load;
            FormClosing += SelectItemForm_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
