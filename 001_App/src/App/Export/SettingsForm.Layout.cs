using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.Export
{
    // The property-writing dialog's layout and the members its code calls that the first commit lacks, written from
    // those calls: the property name box, the value from the tree picker or a text box (two radios), the linked
    // expression option (to the configuration or to the file), two saved options with select all/none links, the
    // info check box, and OK / apply-and-close / cancel.
    internal partial class SettingsForm
    {
        private Button okButton;

        private void RunInitializeComponent(Form form)
        {
            SuspendLayout();
            components = new System.ComponentModel.Container();
            Label nameLabel = new Label { Location = new Point(12, 15), AutoSize = true, Text = (string)caption01 };
            savedControl1 = new ComboBox { Location = new Point(130, 12), Size = new Size(260, 21) };
            selectionRadioButton = new RadioButton { Location = new Point(12, 44), Size = new Size(115, 20), Text = (string)caption02, Checked = true };
            selectionControl = new ComboBox { Location = new Point(130, 43), Size = new Size(260, 21) };
            secondaryRadioButton = new RadioButton { Location = new Point(12, 72), Size = new Size(115, 20), Text = (string)caption03 };
            secondaryControl = new TextBox { Location = new Point(130, 71), Size = new Size(260, 21), Enabled = false };
            optionsCheckBox = new CheckBox { Location = new Point(12, 102), Size = new Size(300, 20), Text = (string)caption04 };
            dependentControl3 = new Label { Location = new Point(30, 128), AutoSize = true, Text = (string)caption05, Enabled = false };
            dependentControl1 = new RadioButton { Location = new Point(130, 126), Size = new Size(120, 20), Text = (string)caption06, Checked = true, Enabled = false };
            dependentControl2 = new RadioButton { Location = new Point(260, 126), Size = new Size(120, 20), Text = (string)caption07, Enabled = false };
            dependentControl4 = new Label { Location = new Point(30, 150), AutoSize = true, Text = (string)caption08, Enabled = false };
            savedControl2 = new CheckBox { Location = new Point(12, 176), Size = new Size(300, 20), Text = (string)caption09 };
            savedControl3 = new CheckBox { Location = new Point(12, 198), Size = new Size(300, 20), Text = (string)caption10 };
            LinkLabel allLink = new LinkLabel { Location = new Point(320, 178), AutoSize = true, Text = (string)caption11 };
            LinkLabel noneLink = new LinkLabel { Location = new Point(320, 200), AutoSize = true, Text = (string)caption12 };
            showInfoCheckBox = new CheckBox { Location = new Point(12, 232), Size = new Size(200, 20), Text = (string)caption13 };
            LinkLabel mainLink = new LinkLabel { Location = new Point(12, 262), AutoSize = true, Text = (string)caption14 };
            okButton = new Button { Location = new Point(140, 258), Size = new Size(80, 24), Text = (string)caption15 };
            Button applyButton = new Button { Location = new Point(226, 258), Size = new Size(80, 24), Text = (string)caption16 };
            Button cancelButton = new Button { Location = new Point(312, 258), Size = new Size(80, 24), Text = (string)caption17, DialogResult = DialogResult.Cancel };
            ((ComboBox)selectionControl).Click += SelectionControl_Click;
            ((RadioButton)selectionRadioButton).CheckedChanged += SourceRadioButton_CheckedChanged;
            ((RadioButton)secondaryRadioButton).CheckedChanged += SourceRadioButton_CheckedChanged;
            ((CheckBox)optionsCheckBox).CheckedChanged += OptionsCheckBox_CheckedChanged;
            ((CheckBox)showInfoCheckBox).CheckedChanged += ShowInfoCheckBox_CheckedChanged;
            allLink.LinkClicked += SelectAllLink_LinkClicked;
            noneLink.LinkClicked += SelectNoneLink_LinkClicked;
            mainLink.LinkClicked += OpenMainLink_LinkClicked;
            okButton.Click += OkButton_Click;
            applyButton.Click += ApplyAndCloseButton_Click;
            FormClosing += SettingsForm_FormClosing;
            Controls.AddRange(new Control[] { nameLabel, (Control)savedControl1, (Control)selectionRadioButton, (Control)selectionControl,
                (Control)secondaryRadioButton, (Control)secondaryControl, (Control)optionsCheckBox, (Control)dependentControl3,
                (Control)dependentControl1, (Control)dependentControl2, (Control)dependentControl4, (Control)savedControl2,
                (Control)savedControl3, allLink, noneLink, (Control)showInfoCheckBox, mainLink, okButton, applyButton, cancelButton });
            CancelButton = cancelButton;
            ClientSize = new Size(404, 294);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = (string)caption18;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>Offers the columns of nothing yet: the property names come from the history of the name box.</summary>
        private void PrepareControls()
        {
            SourceRadioButton_CheckedChanged(null, null);
            OptionsCheckBox_CheckedChanged(null, null);
        }

        /// <summary>Checks or clears the two saved options (the select all / none links).</summary>
        private void SetAllOptions(bool value)
        {
            ((CheckBox)savedControl2).Checked = value;
            ((CheckBox)savedControl3).Checked = value;
        }

        /// <summary>
        /// Writes the property named in the name box, with the value of the chosen source, to each model listed in the
        /// caller's grid (its path column), on the active configuration or on the file, as a linked expression when the
        /// option is on; the model is saved after the write. Apply-and-close closes the dialog afterwards.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            propertyName = TrimText(GetControlText(savedControl1));
            if (GetStringLength(propertyName) <= 0 || dataGridView == null)
            {
                LogError(message01);
                return;
            }
            string value = (string)GetControlText(IsRadioChecked(selectionRadioButton) ? selectionControl : secondaryControl);
            useLinkedExpression = IsCheckBoxChecked(optionsCheckBox);
            clearDirectValue = useLinkedExpression && IsRadioChecked(dependentControl2);
            string pathColumn = (string)GetLocalizedText(16100);
            DataGridView grid = (DataGridView)dataGridView;
            if (!ContainsColumn(grid.Columns, pathColumn))
            {
                LogError(message02);
                return;
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                object path = GetCellValue(GetCellByName(GetRowCells(row), pathColumn));
                if (row.IsNewRow || path == null || !File.Exists(path.ToString()))
                {
                    continue;
                }
                ModelDoc2 document = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path.ToString());
                if (document == null)
                {
                    LogError(ConcatStrings(message03, path.ToString()));
                    continue;
                }
                string configuration = useLinkedExpression && clearDirectValue ? "" : ((IModelDoc2)document).ConfigurationManager.ActiveConfiguration.Name;
                if (!WriteLinkedProperty(document, configuration, null, configuration, value))
                {
                    LogError(ConcatStrings(message04, path.ToString()));
                }
                SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseDocument(document, false, IsCheckBoxChecked(savedControl3));
            }
            if (applyRequested)
            {
                applyRequested = false;
                Close();
            }
        }
    }

    /// <summary>The help text the info check box shows (inferred: the program's help folder).</summary>
    internal class ResourceLoader
    {
        internal object ResourceText = Path.Combine(AppStorage.UserDataStore.GetExecutableFolder(), "help");
    }
}
