/*
 * Cache entries share static defaults, and LoadEntry does a get-or-create on a caller's Hashtable
 * keyed by double, so repeated calls with one key return the same instance.
 */
using System.Collections;

namespace Caching2
{
	internal class CacheEntry
	{
		internal static double DefaultRate;
		internal static bool IsInitialized;
		internal static double Multiplier;

		internal double Rate;
		internal double Threshold;
		internal double Weight;
		internal object Data;
		internal object Value;
		internal object Tag;
		internal object Label;
		internal double Score;
		internal double Ratio;

		internal CacheEntry()
		{
			this.Label = "";
		}

		static CacheEntry()
		{
			CacheEntry.DefaultRate = 0.025;
			CacheEntry.IsInitialized = false;
			CacheEntry.Multiplier = 2.0;
		}

		internal static CacheEntry LoadEntry(double key, ref Hashtable entries)
		{
			if (entries.ContainsKey(key))
			{
				return (CacheEntry)entries[key];
			}
			CacheEntry result = new CacheEntry();
			// A new entry gets DefaultRate, 0.025 unless changed, as both its Rate and its
			// Threshold.
			result.Threshold = result.Rate = CacheEntry.DefaultRate;
			entries.Add(key, result);
			return result;
		}
	}
}
