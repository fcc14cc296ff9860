// The layout of BomImportForm and its start step, written from the fields its code uses (the
// number and field boxes, the check box, the in-configuration option, the help link) and from its closing handler,
// whose saved settings InitializeData reads back; the write button runs btnWritePPT_Click in BomImportForm.Write.cs.
namespace BomTools
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class BomImportForm
    {
        private void InitializeComponent(BomImportForm form)
        {
            this.components = new System.ComponentModel.Container();
            Label numberLabel = new Label { Text = (string)LookupString(66624), Location = new Point(12, 15), AutoSize = true };
            this.txtNumberReg = new TextBox { Name = "txtNumberReg", Location = new Point(120, 12), Size = new Size(220, 21), TabIndex = 0 };
            Label fieldLabel = new Label { Text = (string)LookupString(69396), Location = new Point(12, 42), AutoSize = true };
            this.txtFieldBhPpt = new TextBox { Name = "txtFieldBhPpt", Location = new Point(120, 39), Size = new Size(220, 21), TabIndex = 1 };
            this.chkCPI = new CheckBox { Name = "chkCPI", Text = (string)LookupString(24446), Location = new Point(12, 68), AutoSize = true, TabIndex = 2 };
            this.radInConfig = new RadioButton { Name = "radInConfig", Text = (string)LookupString(67936), Location = new Point(12, 94), AutoSize = true, TabIndex = 3 };
            this.radPPTCustom = new RadioButton { Name = "radPPTCustom", Text = (string)LookupString(23064), Location = new Point(180, 94), AutoSize = true, TabIndex = 4, Checked = true };
            LinkLabel help = new LinkLabel { Name = "linkCPI", Text = "?", Location = new Point(320, 124), AutoSize = true, TabIndex = 6 };
            help.LinkClicked += this.HelpLink_LinkClicked;
            this.linkCPI = help;
            Button exit = new Button { Name = "cmdExit", Text = (string)LookupString(70548), Location = new Point(12, 120), Size = new Size(90, 25), TabIndex = 5 };
            exit.Click += (s, e) => form.Close();
            this.cmdExit = exit;
            Button write = new Button { Name = "btnWritePPT", Text = (string)LookupString(67232), Location = new Point(110, 120), Size = new Size(120, 25), TabIndex = 7 };
            write.Click += this.btnWritePPT_Click;
            this.btnWritePPT = write;
            form.AutoScaleDimensions = new SizeF(6f, 12f);
            form.AutoScaleMode = AutoScaleMode.Font;
            form.ClientSize = new Size(352, 156);
            form.Controls.AddRange(new Control[] { numberLabel, (Control)this.txtNumberReg, fieldLabel, (Control)this.txtFieldBhPpt, (Control)this.chkCPI,
                (Control)this.radInConfig, (Control)this.radPPTCustom, help, exit, write });
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.Name = "BomImportForm";
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormClosing += this.BomImportForm_FormClosing;
        }

        /// <summary>Restores what the closing handler saved: the in-configuration option, then the number text, check flag,
        /// precision and field text from the one joined setting (parts missing or unreadable are skipped).</summary>
        private void InitializeData()
        {
            SetRadioChecked(this.radInConfig, GetPptInConfigFlag(GetSettings()));
            SetRadioChecked(this.radPPTCustom, !GetPptInConfigFlag(GetSettings()));
            string saved = (string)GetBomWritePath(GetSettings()) ?? "";
            if (saved.Length == 0) return;
            string[] parts = saved.Split(new[] { (string)LookupString(7370) }, StringSplitOptions.None);
            SetControlText(this.txtNumberReg, parts[0]);
            try
            {
                if (parts.Length > 1) SetCheckBoxChecked(this.chkCPI, ParseBool(parts[1]));
                if (parts.Length > 2) this.precision = ParseDouble(parts[2]);
            }
            catch (FormatException)
            {
            }
            if (parts.Length > 3) SetControlText(this.txtFieldBhPpt, parts[3]);
        }
    }
}
