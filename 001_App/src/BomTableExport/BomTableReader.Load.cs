using System.Data;
using SolidWorks.Interop.sldworks;

namespace BomTableExport
{
    internal partial class BomTableReader
    {
        /// <summary>
        /// Takes the BOM feature selected in the active document (or the feature that holds it) and its first table,
        /// and starts the result table with one column for each table column, named by its header text. False when
        /// nothing such is selected.
        /// </summary>
        private bool TryLoadBomTable()
        {
            ModelDoc2 model = (ModelDoc2)((ISldWorks)GetActiveDoc()).ActiveDoc;
            if (model == null)
            {
                return false;
            }
            object selected = ((SelectionMgr)model.SelectionManager).GetSelectedObject6(1, -1);
            if (selected is Feature)
            {
                selected = ((Feature)selected).GetSpecificFeature2();
            }
            if (!(selected is IBomFeature))
            {
                return false;
            }
            object[] tables = (object[])((IBomFeature)selected).GetTableAnnotations();
            if (tables == null || tables.Length == 0)
            {
                return false;
            }
            tableAnnotation = tables[0];
            bomTableAnnotation = tables[0];
            DataTable table = new DataTable();
            ITableAnnotation annotation = (ITableAnnotation)tableAnnotation;
            for (int column = 0; column < annotation.ColumnCount; column++)
            {
                table.Columns.Add((string)ReplaceString(TrimString(annotation.GetColumnTitle(column)), "\n", " "));
            }
            resultTable = table;
            return true;
        }
    }
}
