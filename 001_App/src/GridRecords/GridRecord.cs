/*
 * Turns the rows of a DataGridView into key/value records, keeping only rows whose first two
 * strings are both non-empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using App.GridHelpers;

namespace GridRecords
{
	internal class GridRecord
	{
		internal object Key;

		internal object Value;

		internal static List<GridRecord> ReadRows(object grid)
		{
			List<GridRecord> records = new List<GridRecord>();
			// The grid argument must be a DataGridView, otherwise this cast throws.
			foreach (DataGridViewRow row in ((DataGridView)grid).Rows)
			{
				string[] values = GridHelper.ReadItemStrings(row, true);
				if (values != null && values.Length >= 2)
				{
					GridRecord record = new GridRecord();
					record.Key = values[0];
					record.Value = values[1];
					// Rows with an empty key or value are skipped, and any strings after the
					// second are ignored.
					if (((string)record.Key).Length > 0 && ((string)record.Value).Length > 0)
					{
						records.Add(record);
					}
				}
			}
			return records;
		}

		public GridRecord()
		{
			Key = "";
			Value = "";
		}
	}
}
