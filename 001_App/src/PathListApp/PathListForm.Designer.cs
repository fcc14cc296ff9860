using System.Drawing;
using System.Windows.Forms;

namespace PathListApp
{
    internal partial class PathListForm
    {
        // Layout written from the form's fields and handlers: the multi-line list box (file drops land in it), the
        // numbering check box, OK (writes the lines back to the caller's control) and Cancel.
        private void InitializeComponent()
        {
            TextBox list = new TextBox();
            CheckBox numbering = new CheckBox();
            Button ok = new Button();
            Button cancel = new Button();
            targetControl = list;
            numberingCheckBox = numbering;
            okButton = ok;
            cancelButton = cancel;
            SuspendLayout();
            list.Name = "targetControl";
            list.Multiline = true;
            list.ScrollBars = ScrollBars.Both;
            list.WordWrap = false;
            list.AllowDrop = true;
            list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            list.Location = new Point(12, 12);
            list.Size = new Size(460, 300);
            list.DragDrop += PathListForm_DragDrop;
            list.DragEnter += PathListForm_DragEnter;
            numbering.Name = "numberingCheckBox";
            numbering.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            numbering.Location = new Point(12, 324);
            numbering.Size = new Size(200, 20);
            numbering.Text = (string)uiText2;
            numbering.CheckedChanged += NumberingCheckBox_CheckedChanged;
            ok.Name = "okButton";
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(316, 322);
            ok.Size = new Size(75, 23);
            ok.Text = (string)uiText3;
            ok.Click += OkButton_Click;
            cancel.Name = "cancelButton";
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(397, 322);
            cancel.Size = new Size(75, 23);
            cancel.Text = (string)uiText4;
            AcceptButton = ok;
            CancelButton = cancel;
            AllowDrop = true;
            ClientSize = new Size(484, 356);
            Controls.Add(list);
            Controls.Add(numbering);
            Controls.Add(ok);
            Controls.Add(cancel);
            Name = "PathListForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = (string)uiText1;
            Load += PathListForm_Load;
            FormClosing += PathListForm_FormClosing;
            DragDrop += PathListForm_DragDrop;
            DragEnter += PathListForm_DragEnter;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
