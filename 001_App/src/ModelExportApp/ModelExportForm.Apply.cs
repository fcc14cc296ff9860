using System;
using System.Globalization;
using System.Windows.Forms;

namespace ModelExportApp
{
    // The apply and export handlers (in no file), written from the wrappers the form keeps for them, in their order, as
    // the model wizard's (ModelWizard/MainForm.Apply.cs): the application and its active document, the model report's
    // value push per grid row (SaveModelDocument reaches ModelReport.ApplyEquation, the inspector's equation push), zoom
    // to fit, the reference geometry hidden; the grid as aligned text written in UTF-8 next to the program. As in the
    // wizard, the version radios take no part in either, and the calculation that fills the grid from the five preset
    // values is in no file: the grid holds the rows it is given.
    internal partial class ModelExportForm
    {
        /// <summary>Pushes each grid row ("name", value) into the active model as an equation, then fits the view and hides the reference geometry.</summary>
        private void OnApplyClick(object sender, EventArgs e)
        {
            object doc = GetObjectMarshalValue(GetDefaultBinderObject());
            if (doc == null)
            {
                ShowMessageBox(this.text24);
                return;
            }
            foreach (DataGridViewRow row in (DataGridViewRowCollection)GetGridRows(this.PublicDataSource))
            {
                object cells = GetRowCells(row);
                string equation = string.Format(CultureInfo.InvariantCulture, "\"{0}\" = {1}", ((DataGridViewCell)GetCellAt(cells, 0)).Value, ((DataGridViewCell)GetCellAt(cells, 1)).Value);
                if (!SaveModelDocument(this.modelReport, doc, equation, true, -1))
                {
                    ShowMessageBox(ConcatStrings(this.text25, equation));
                    return;
                }
            }
            ZoomToFitModel(doc);
            ClearReferenceGeometry(doc);
        }

        /// <summary>Writes the grid as aligned text (UTF-8) to the program folder's file of that name.</summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            CompareValues(ConcatStrings(GetActiveModelDocument(), this.text29), InvokeGridHeaderFormatter(this.gridHelper, this.PublicDataSource), GetUtf8Encoding());
        }
    }
}
