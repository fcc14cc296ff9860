using System;
using System.Globalization;
using System.Windows.Forms;

namespace SketchAutomation
{
   // The apply and export handlers (in no file), written from the wrappers the form keeps for them, in their order: the
   // application and its active model, zoom to fit, the inspector's value push per grid row, the composite curve, the
   // sketches and reference geometry hidden, the licence gate and the rebuild; the grid as aligned text written in UTF-8
   // next to the program. The calculation that fills the grid (reference-table row, atan/sqrt geometry) is in no file and
   // its formula is not in the code: the grid holds the rows it is given.
   internal partial class MainForm
   {
      /// <summary>Pushes each grid row ("name", value) into the active model as an equation, then builds the composite curve, hides sketches and reference geometry and rebuilds.</summary>
      private void ApplyButton_Click(object sender, EventArgs e)
      {
         object app = GetActiveDocument();
         object model = app == null ? null : GetActiveModel(app);
         if (model == null)
         {
            ReleaseComObject(this.textValue60);
            return;
         }
         ZoomToFitModel(model);
         foreach (DataGridViewRow row in (DataGridViewRowCollection)GetGridRows(this.control01))
         {
            object cells = GetRowCells(row);
            string equation = string.Format(CultureInfo.InvariantCulture, "\"{0}\" = {1}", ((DataGridViewCell)GetCellAt(cells, 0)).Value, ((DataGridViewCell)GetCellAt(cells, 1)).Value);
            if (!InspectModel(this.modelInspector, model, equation, true, -1))
            {
               ReleaseComObject(ConcatStrings(this.textValue61, equation));
               return;
            }
         }
         InsertCompositeCurve2(model);
         BlankSketch2(model);
         BlankRefGeometry(model);
         if (IsSessionReady())
         {
            return;
         }
         RebuildModel(model);
      }

      /// <summary>Writes the grid as aligned text (UTF-8) to the program folder's file of that name.</summary>
      private void ExportButton_Click(object sender, EventArgs e)
      {
         IsFeatureMatch(ConcatStrings(GetApplicationInstance(), this.textValue66), BuildCsvText(this.gridExporter, this.control01), GetUtf8Encoding());
      }
   }
}
