/*
 * Formats the current local time with format strings fetched from the string table by number, and
 * gates repeated work by seconds since midnight. IsIntervalElapsed compares the current count with
 * the last count at which it fired.
 */
using System;

namespace CodeProvider
{
    class IntervalGate
    {
        internal static string FullTimestamp()
        {
            return TextFormatting.MessageTemplates.FormatPair(StringResources.StringTable.GetString(75198), DateTime.Now.ToString(StringResources.StringTable.GetString(75212)));
        }
        internal static string ShortTime()
		{
			return DateTime.Now.ToString(StringResources.StringTable.GetString(75222));
		}
		internal static string DateOnlyText()
		{
			return DateTime.Now.ToString(StringResources.StringTable.GetString(75246));
		}
		internal static string TimestampText()
		{
			return DateTime.Now.ToString(StringResources.StringTable.GetString(75266));
		}
		internal static string IsoDateText()
		{
			return DateTime.Now.ToString(StringResources.StringTable.GetString(75298));
		}
		internal static int ClockUnits()
		{
			DateTime serverTime = DateTime.Now;
			// Seconds since midnight, for example 10:05:30 gives 36000 + 300 + 30 = 36330.
			int len = (serverTime.Hour * 3600) + (DateTime.Now.Minute * 60) + DateTime.Now.Second;
			return len;
		}
		internal bool IsIntervalElapsed(int interval)
        {
            int cTick = ClockUnits();
            // Across midnight the difference is large, so the gate fires.
            int timeRunning = Math.Abs(cTick - lastTick);
            if (timeRunning <= interval)
            {
                return false;
            }
            // The tick moves only when the gate fires, so the next interval is measured from the
            // last firing.
            lastTick = cTick;
            return true;
        }
        /// <summary>
        /// Starts at 0, so the first call fires unless it comes within the interval after midnight.
        /// </summary>
        private int lastTick;
    }
}
