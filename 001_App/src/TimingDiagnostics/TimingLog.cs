/*
 * Collects timestamped messages into a shared static DataTable and shows that table in a
 * ResultsForm. Each AppendRow call creates the table on first use and stamps the message with
 * milliseconds since startTime and since the previous call. The static constructor sets all of
 * this state to empty before any call.
 */
using GridReporting;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace TimingDiagnostics
{
    internal partial class TimingLog
    {
        private static object columnName1;

        private static object columnName2;

        private static object columnName3;

        private static object table;

        private static long startTime;

        private static long lastTime;

        [MethodImpl(NoInlining)]
        internal static void AppendRow(object c)
        {
            if (table == null)
            {
                CreateTable();
            }
            DateTime now = DateTime.Now;
            // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds; for example,
            // 25,000,000 ticks is 2,500 ms.
            long milliseconds = now.Ticks / 10000L;
            long sinceLast = milliseconds - lastTime;
            long sinceStart = milliseconds - startTime;
            // Updating lastTime after computing sinceLast makes each row's gap value measure from
            // the previous row.
            lastTime = milliseconds;
            DataRow row = ((DataTable)table).NewRow();
            // Column 0 holds the time since start, column 1 the gap since the last row, and column
            // 2 the message.
            row[0] = Convert.ToInt32(sinceStart);
            row[1] = Convert.ToInt32(sinceLast);
            row[2] = c;
            ((DataTable)table).Rows.Add(row);
        }

        [MethodImpl(NoInlining)]
        internal static void ShowTable()
        {
            ResultsForm resultsForm = new ResultsForm((DataTable)table, null);
            resultsForm.Show();
        }

		[MethodImpl(NoInlining)]
		static TimingLog()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
			columnName1 = StringResources.StringTable.GetString(3518);
			columnName2 = StringResources.StringTable.GetString(428936);
			columnName3 = StringResources.StringTable.GetString(429004);
			table = null;
			startTime = 0L;
			lastTime = 0L;
		}
    }
}
