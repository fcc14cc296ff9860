using System;

namespace GridMenuApp
{
    internal partial class GridMenuForm
    {
        // The grid's two context items (handlers in no file): the same two actions as the menu bar, export to Office and
        // send the rows to the other window (inferred).
        private void ExportContextItem_Click(object sender, EventArgs e) { ProcessMenuItem_Click(sender, e); }

        private void SendRowsContextItem_Click(object sender, EventArgs e) { LabelMenuItem_Click(sender, e); }
    }
}

namespace ImportModels
{
    // GridMenuApp's export of the table with its flagged cells: OfficeExporter.WriteTableWithHighlights under this name.
    internal partial class ColumnIndexParser
    {
        internal void WriteTableWithHighlights(System.Data.DataTable table, System.Collections.Generic.List<int> cells)
        {
            new ExcelExport.OfficeExporter().WriteTableWithHighlights(table, cells);
        }
    }
}

namespace GridRows
{
    internal partial class GridRowReader
    {
        /// <summary>The grid's shown rows as text (GridDataExporter.BuildCsvText, as GridReporting reads them).</summary>
        internal object ReadShownRowsText(object grid)
        {
            return new GridExport.GridDataExporter().BuildCsvText((System.Windows.Forms.DataGridView)grid);
        }
    }
}

namespace WindowTextTransfer
{
    // Sends the rows' text to the other window (ProcessAutomation.WindowAutomator.SendTextToWindow, as GridReporting does).
    internal partial class MenuItemLabelWriter
    {
        internal void SendTextToWindow(string text)
        {
            ProcessAutomation.WindowAutomator.SendTextToWindow(text);
        }
    }
}
