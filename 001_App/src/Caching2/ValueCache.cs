/*
 * Keeps a running integer total per key in a Hashtable created on first use, with thin helpers
 * that cast the untyped table for each lookup, add and update. Both constructors run runtime
 * setup, and the static constructor first ensures embedded resources are initialized.
 */
using System;
using System.Collections;

namespace Caching2
{
    internal class ValueCache
    {
        internal static int Counter;
        private static object counters;
        /// <summary>
        /// Returns the key's new total: a first call with 5 for key "a" stores and returns 5, and a
        /// later call with 3 for "a" returns 8.
        /// </summary>
        internal static int AddToCounter(int amount, object key)
        {
            if (counters == null)
            {
                counters = new Hashtable();
            }
            if (!ContainsKey2(counters, key))
            {
                AddItem(counters, key, amount);
                return amount;
            }
            int result;
            // If the stored value can't be converted to an int, the call returns 0 and the entry
            // is left as it was.
            try
            {
                int currentValue = ToInt(GetItem(counters, key));
                currentValue += amount;
                SetItem(counters, key, currentValue);
                result = currentValue;
            }
            catch
            {
                result = 0;
            }
            return result;
        }
        public ValueCache()
        {
            InitializeRuntime();
        }
        /// <summary>
        /// Module setup runs before runtime setup, once, before the type is first used.
        /// </summary>
        static ValueCache()
        {
            InitializeModules();
            InitializeRuntime();
        }
        internal static bool ContainsKey2(object table, object key)
        {
            return ((Hashtable)table).ContainsKey(key);
        }
        internal static object GetItem(object table, object key)
        {
            return ((Hashtable)table)[key];
        }
        internal static int ToInt(object value)
        {
            return Convert.ToInt32(value);
        }
        internal static void SetItem(object table, object key, object value)
        {
            ((Hashtable)table)[key] = value;
        }
        internal static void AddItem(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }
        internal static void InitializeRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static void InitializeModules()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
