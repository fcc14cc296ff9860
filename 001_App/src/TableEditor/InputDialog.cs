using System.Drawing;
using System.Windows.Forms;

namespace dxJmFkv7vsfbr3kR3x
{
    /// <summary>
    /// The name dialog of the table editor, written from its callers (TableEditorForm's
    /// InsertColumn_Click and RenameColumn_Click): a text box holding the given value (read back
    /// after OK) and a list of the given values to pick from, which the rename switches off.
    /// </summary>
    internal class hEhgGWaCUvcixPBiTM : Form
    {
        internal TextBox AHrOLx9Js9;
        internal ComboBox uu4ORu4TiK;

        internal hEhgGWaCUvcixPBiTM(string[] values)
        {
            AHrOLx9Js9 = new TextBox();
            uu4ORu4TiK = new ComboBox();
            Button okButton = new Button();
            Button cancelButton = new Button();
            SuspendLayout();
            AHrOLx9Js9.Name = "valueTextBox";
            AHrOLx9Js9.Location = new Point(8, 8);
            AHrOLx9Js9.Size = new Size(260, 21);
            AHrOLx9Js9.Text = values.Length > 0 ? values[0] : "";
            uu4ORu4TiK.Name = "valueComboBox";
            uu4ORu4TiK.DropDownStyle = ComboBoxStyle.DropDownList;
            uu4ORu4TiK.Location = new Point(8, 36);
            uu4ORu4TiK.Size = new Size(260, 21);
            uu4ORu4TiK.Items.AddRange(values);
            uu4ORu4TiK.SelectedIndexChanged += (sender, e) => AHrOLx9Js9.Text = (string)uu4ORu4TiK.SelectedItem;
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
            Controls.AddRange(new Control[] { AHrOLx9Js9, uu4ORu4TiK, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputDialog";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
