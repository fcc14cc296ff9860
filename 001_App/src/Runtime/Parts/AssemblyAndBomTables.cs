namespace DataTableTools
{
    internal partial class TableUtilities
    {
        /// <summary>Puts the value in the row's cell at the column index; false when the row has no such column.</summary>
        internal bool E5gNbhsl0Sl(System.Data.DataRow row, int column, object value)
        {
            if (column < 0 || column >= row.Table.Columns.Count)
            {
                return false;
            }
            row[column] = value;
            return true;
        }
    }
}
