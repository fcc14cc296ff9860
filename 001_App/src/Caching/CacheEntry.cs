/*
 * Keeps one CacheEntry per double level in a caller-supplied Hashtable, building an entry on the
 * first request for a level and returning that same entry afterwards.
 */
using System.Collections;

namespace Caching
{
    internal class CacheEntry
    {
        internal static double ShortRate = 0.025;
        internal static double LongRate = 0.05;
        internal static bool IsReady = false;
        internal static double Multiplier = 2.0;
        internal double Threshold;
        internal double Level;
        internal double Weight;
        internal object Payload;
        internal object Tag;
        internal object Source;
        internal object Label;
        internal double Offset;
        internal double Factor;

        internal CacheEntry()
        {
            this.Label = "";
        }

        internal static CacheEntry GetOrCreate(double level, ref Hashtable entries)
        {
            // Boxed double keys compare by value, so a second call with an equal level returns the
            // stored entry.
            if (entries.ContainsKey(level))
            {
                return (CacheEntry)entries[level];
            }
            CacheEntry entry = new CacheEntry();
            // A new entry takes ShortRate for both Level and Threshold, not the level argument.
            entry.Level = entry.Threshold = ShortRate;
            entries.Add(level, entry);
            return entry;
        }
    }
}
