using System.Drawing;
using System.Windows.Forms;

namespace TableEditor
{
    /// <summary>
    /// The name dialog of the table editor, written from its callers (TableEditorForm's
    /// InsertColumn_Click and RenameColumn_Click): a text box holding the given value (read back
    /// after OK) and a list of the given values to pick from, which the rename switches off.
    /// </summary>
    internal class InputDialog : Form
    {
        internal TextBox ValueTextBox;
        internal ComboBox ValueComboBox;

        internal InputDialog(string[] values)
        {
            ValueTextBox = new TextBox();
            ValueComboBox = new ComboBox();
            Button okButton = new Button();
            Button cancelButton = new Button();
            SuspendLayout();
            ValueTextBox.Name = "valueTextBox";
            ValueTextBox.Location = new Point(8, 8);
            ValueTextBox.Size = new Size(260, 21);
            ValueTextBox.Text = values.Length > 0 ? values[0] : "";
            ValueComboBox.Name = "valueComboBox";
            ValueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ValueComboBox.Location = new Point(8, 36);
            ValueComboBox.Size = new Size(260, 21);
            ValueComboBox.Items.AddRange(values);
            ValueComboBox.SelectedIndexChanged += (sender, e) => ValueTextBox.Text = (string)ValueComboBox.SelectedItem;
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(112, 66);
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(193, 66);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(276, 98);
            Controls.AddRange(new Control[] { ValueTextBox, ValueComboBox, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputDialog";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
