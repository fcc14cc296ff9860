/*
 * Event handlers for the bend model form: report export, panel toggling, cancel forwarding,
 * recalculation on a mouse event and a focus-driven status text. ExportModel recalculates, then
 * either writes the report text into the open model or shows the report table in a column-mapping
 * dialog.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.Forms
{
    internal partial class BendModelForm : Form
    {
        internal void ExportModel(bool c, IModelDoc2 d)
        {
            // Tag is cleared before and after the recalculation, so the report cell never keeps a
            // tag once export ends.
            reportCell.Tag = null;
            Recalculate(true);
            DataTable e = (DataTable)connectionManager.GetData(reportCell);
            e.Columns[0].Caption = "";
            e.Columns[1].Caption = "";
            e.Columns[2].Caption = "";
            reportCell.Tag = null;
            // Both conditions must hold; a null document falls back to the dialog even when c is
            // true.
            if (c && d != null)
            {
                string o = (string)swtoolbar.Properties.Resources.ResourceManager.GetObject("");
                string text = (string)connectionManager.GetText(reportCell);
                ModelWriter writer = new ModelWriter();
                writer.Write(o, text, Encoding.Default);
                // Inserts the file just written at path o, so Write must finish first.
                d.Extension.InsertObjectFromFile(o, false, 0.0, 0.0, 0.0);
                return;
            }
            ImportHelper.ColumnMapper mapper = new ImportHelper.ColumnMapper(e, null);
            mapper.Text = "";
            mapper.ShowDialog();
        }

        private void OnUseSelectionChanged(object sender, EventArgs e)
        {
            // The two panels always have opposite enabled states.
            activePanel.Enabled = printerBox.Checked;
            inactivePanel.Enabled = !printerBox.Checked;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Cancel runs whatever handles actionButton's click.
            actionButton.PerformClick();
        }

        private void OnHoverEnd(object sender, MouseEventArgs e)
        {
            Recalculate(false);
        }

        private void RefreshStatus(object sender, EventArgs e)
        {
            // The first focused control wins; with none focused, commandObject.Text stays
            // unchanged.
            if (cancelButton.Focused)
            {
                commandObject.Text = (string)swtoolbar.Properties.Resources.ResourceManager.GetObject("");
                return;
            }
            if (cutterBody.Focused)
            {
                commandObject.Text = (string)swtoolbar.Properties.Resources.ResourceManager.GetObject("");
                return;
            }
            if (altTextBox.Focused)
            {
                commandObject.Text = (string)swtoolbar.Properties.Resources.ResourceManager.GetObject("");
            }
        }

        protected override void Dispose(bool c)
        {
            if (c && components != null)
            {
                components.Dispose();
            }
            base.Dispose(c);
        }
    }
}
