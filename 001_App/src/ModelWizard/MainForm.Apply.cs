using System;
using System.Globalization;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace ModelWizard
{
    // The apply and export handlers (in no file), written from the wrappers the form keeps for them, in their order:
    // the application and its active document, the inspector's value push per grid row, zoom to fit, the reference
    // geometry hidden; the grid as aligned text written in UTF-8 next to the program. The calculation that fills the
    // grid from the six inputs is in no file either (its formula is not in the code): the grid holds the rows it is given.
    internal partial class MainForm
    {
        /// <summary>Pushes each grid row ("name", value) into the active model as an equation, then fits the view and hides the reference geometry.</summary>
        private void OnApplyClick(object sender, EventArgs e)
        {
            object app = CreateInteropObject();
            object doc = app == null ? null : WrapInteropObject(app);
            if (doc == null)
            {
                ShowMessage(text24);
                return;
            }
            foreach (DataGridViewRow row in (DataGridViewRowCollection)GetDataGridRows(control01))
            {
                object cells = GetRowCells(row);
                string equation = string.Format(CultureInfo.InvariantCulture, "\"{0}\" = {1}", ((DataGridViewCell)GetCellAt(cells, 0)).Value, ((DataGridViewCell)GetCellAt(cells, 1)).Value);
                if (!ApplyModelCommand(modelInspector, doc, equation, true, -1))
                {
                    ShowMessage(ConcatStrings(text25, equation));
                    return;
                }
            }
            ZoomToFit(doc);
            ClearReferenceGeometry(doc);
        }

        /// <summary>Writes the grid as aligned text (UTF-8) to the program folder's file of that name.</summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            CompareWithRule(ConcatStrings(GetRuntimeValue(), text29), GetDataGridColumnValue(gridExporter, control01), GetUtf8Encoding());
        }
    }
}
