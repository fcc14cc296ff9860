/*
 * Keeps one ValueCache per key in a process-wide Hashtable that is created on the first lookup.
 * ResolveInstance returns the stored entry for a key, or builds a new one with zero Minimum and
 * Maximum, registers it and returns it.
 */
using System;
using System.Collections;

namespace App.Storage
{
    internal partial class ValueCache
    {
        internal static bool Enabled;

        internal static bool DebugMode;

        internal static double Epsilon;

        internal static double DefaultScale;

        internal static Hashtable SharedTable;

        internal object Key;

        internal double Minimum;

        internal double Maximum;

        internal double Offset;

        internal string Payload;

        internal string Buffer;

        internal string Footer;

        internal string Description;

        internal double Ratio;

        internal double Scale;

        internal ValueCache()
        {
            this.Key = "";
            this.Description = "";
        }

        /// <summary>
        /// Keys are matched with the Hashtable's Equals and GetHashCode, so equal keys share one
        /// instance. A null key makes ContainsKey throw ArgumentNullException.
        /// </summary>
        internal static ValueCache ResolveInstance(object c)
        {
            if (ValueCache.SharedTable == null)
            {
                ValueCache.SharedTable = new Hashtable();
            }
            if (ValueCache.SharedTable.ContainsKey(c))
            {
                return (ValueCache)ValueCache.SharedTable[c];
            }
            ValueCache d = new ValueCache();
            d.Key = c;
            d.Maximum = (d.Minimum = 0.0);
            ValueCache.SharedTable.Add(c, d);
            return d;
        }

        /// <summary>
        /// Epsilon starts at 0.001 and DefaultScale at 0.02. SharedTable stays null until
        /// ResolveInstance fills it.
        /// </summary>
        static ValueCache()
        {
            ValueCache.Enabled = false;
            ValueCache.DebugMode = false;
            ValueCache.Epsilon = 0.001;
            ValueCache.DefaultScale = 0.02;
            ValueCache.SharedTable = null;
        }
    }
}
