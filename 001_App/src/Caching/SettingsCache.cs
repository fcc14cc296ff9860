/*
 * Keeps one SettingsCache entry per key in a shared Hashtable held in the static Cache field, and
 * sets static defaults once for the type. The static constructor calls two external initializers
 * before it assigns those defaults, and each new instance calls one of them again. Lookups go
 * through small helpers that cast the untyped table back to Hashtable.
 */
using System.Collections;

namespace Caching
{
    internal partial class SettingsCache
    {
        internal static bool IsLoaded;
        internal static bool IsCalibrated;
        internal static double Tolerance;
        internal static double Threshold;
        internal static object Cache;
        internal object Key;
        internal double Minimum;
        internal double Maximum;
        internal double Step;
        internal object Owner;
        internal object Source;
        internal object Tag;
        internal object Title;
        internal double Ratio;
        internal double Weight;

        static SettingsCache()
        {
            // This is called before Initialize, and both calls come before the static fields below
            // are assigned.
            ResetDependencies();
            Initialize();
            IsLoaded = false;
            IsCalibrated = false;
            Tolerance = 0.001;
            Threshold = 0.02;
            Cache = null;
        }

        internal SettingsCache()
        {
            Initialize();
            Key = "";
            Title = "";
        }

        /// <summary>
        /// Returns the cached entry for the given key, creating it with zeroed limits on first use.
        /// </summary>
        internal static SettingsCache GetOrCreate(object key)
        {
            // Cache starts null, so the table is created on the first lookup and not in the static
            // constructor.
            if (Cache == null)
            {
                Cache = new Hashtable();
            }
            // Checking first keeps AddToCache from hitting the duplicate-key exception of
            // Hashtable.Add. A null key makes ContainsKey throw ArgumentNullException.
            if (HasCachedEntry(Cache, key))
            {
                return (SettingsCache)GetCachedValue(Cache, key);
            }
            SettingsCache entry = new SettingsCache();
            entry.Key = key;
            entry.Maximum = entry.Minimum = 0d;
            AddToCache(Cache, key, entry);
            return entry;
        }

        internal static void Initialize()
        {
            BinderInitializer.Initializer.Initialize();
        }

        internal static bool IsAlwaysTrue()
        {
            return true;
        }

        internal static bool IsAlwaysFalse()
        {
            return false;
        }

        internal static bool HasCachedEntry(object table, object key)
        {
            // The cast assumes table is a Hashtable, and any other object throws
            // InvalidCastException.
            return ((Hashtable)table).ContainsKey(key);
        }

        internal static object GetCachedValue(object table, object key)
        {
            return ((Hashtable)table)[key];
        }

        internal static void AddToCache(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        internal static void ResetDependencies()
        {
            Bootstrap3.BootstrapLoader.Initialize();
        }
    }
}
