// The layout of ListEditorForm (its designer part is not in the first commit), written from the
// form's own fields, handlers and layout setters.
using System.Drawing;
using System.Windows.Forms;

namespace FileListEditor
{
    internal partial class ListEditorForm
    {
        private void InitializeComponent()
        {
            textBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            numberingCheckBox = new CheckBox();
            SuspendControlLayout(this);
            SetAllowDrop(textBox, true);
            SetAnchor(textBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetHideSelection(textBox, false);
            SetLocation(textBox, new Point(12, 12));
            SetMultiline(textBox, true);
            SetControlName(textBox, "textBox");
            SetScrollBars(textBox, ScrollBars.Both);
            SetSize(textBox, new Size(460, 300));
            SetTabIndex(textBox, 0);
            SetWordWrap(textBox, false);
            AddDragDropHandler(textBox, new DragEventHandler(textBox_DragDrop));
            AddDragEnterHandler(textBox, new DragEventHandler(textBox_DragEnter));
            SetAnchor(numberingCheckBox, AnchorStyles.Bottom | AnchorStyles.Left);
            SetAutoSize(numberingCheckBox, true);
            SetLocation(numberingCheckBox, new Point(12, 324));
            SetControlName(numberingCheckBox, "numberingCheckBox");
            SetTabIndex(numberingCheckBox, 1);
            SetControlText(numberingCheckBox, checkBoxText);
            AddCheckedChangedHandler(numberingCheckBox, new System.EventHandler(numberingCheckBox_CheckedChanged));
            SetAnchor(okButton, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(okButton, DialogResult.OK);
            SetLocation(okButton, new Point(316, 320));
            SetControlName(okButton, "okButton");
            SetSize(okButton, new Size(75, 25));
            SetTabIndex(okButton, 2);
            SetControlText(okButton, okText);
            SetUseVisualStyleBackColor(okButton, true);
            AddClickHandler(okButton, new System.EventHandler(okButton_Click));
            SetAnchor(cancelButton, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(cancelButton, DialogResult.Cancel);
            SetLocation(cancelButton, new Point(397, 320));
            SetControlName(cancelButton, "cancelButton");
            SetSize(cancelButton, new Size(75, 25));
            SetTabIndex(cancelButton, 3);
            SetControlText(cancelButton, cancelText);
            SetUseVisualStyleBackColor(cancelButton, true);
            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(484, 357));
            AddControl(GetControls(this), textBox);
            AddControl(GetControls(this), numberingCheckBox);
            AddControl(GetControls(this), okButton);
            AddControl(GetControls(this), cancelButton);
            SetControlTitle(this, "ListEditorForm");
            SetShowIcon(this, false);
            SetControlText(this, formTitle);
            AddLoadHandler(this, new System.EventHandler(ListEditorForm_Load));
            AddFormClosingHandler(this, new FormClosingEventHandler(ListEditorForm_FormClosing));
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
