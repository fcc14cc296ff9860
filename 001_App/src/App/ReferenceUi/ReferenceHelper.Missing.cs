using System;
using System.Data;

namespace App.ReferenceUi
{
    // The lookup behind LookupRow, in no file; written from its callers (DataGridApp's reference form reads the
    // value of a name in the shared reference table, LastSelected holds the row it found).
    partial class ReferenceHelper
    {
        /// <summary>
        /// The second-column value of the reference row whose first column is <paramref name="row"/>, or "" when
        /// the table or the row is missing. The row found is kept in LastSelected.
        /// </summary>
        private static object LookupReferenceValue(object row, object key, object distinctList, bool useDistinct)
        {
            if (ReferenceTable == null)
            {
                return "";
            }
            DataRow found = (DataRow)FindRow(row, StringResources.StringTable.GetString(16100), ReferenceTable);
            LastSelected = found;
            return found == null ? "" : Convert.ToString(found[1]);
        }
    }
}
