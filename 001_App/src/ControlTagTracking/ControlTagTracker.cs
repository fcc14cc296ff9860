/*
 * Rate-limits actions by remembering when each ToolStripItem, Control or integer key last allowed
 * one, using the value from NextIndex. An action is allowed again only once at least the given
 * interval has passed. TrySyncTags makes the decision: it checks the item first, then the control,
 * and falls back to a static Hashtable keyed by the integer only when both are null. A true result
 * also records the new time, so the caller should perform the action every time true comes back.
 * ShowIfTagged builds on this to show a control at most once per interval for a given key.
 */
namespace ControlTagTracking
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class ControlTagTracker
    {
        /// <summary>
        /// Created lazily on the first keyed call, it maps each key to the boxed time of its last
        /// allowed action. All callers in the process share it, so keys must be unique across them.
        /// </summary>
        private static object tagTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TrySyncTags(int key, int interval, object control, object item)
        {
            // Read once so that every branch compares against and stores the same time.
            int now = NextIndex();
            if (item != null)
            {
                // A missing tag means the item was never seen, so the time is stored and the
                // action is allowed at once. The Tag is overwritten with an int, so the item's Tag
                // must not carry other data.
                if (GetItemTag(item) == null)
                {
                    SetItemTag(item, now);
                    return true;
                }
                try
                {
                    int elapsed = now - ToInt32Value(GetItemTag(item));
                    // Example with interval 60: a stored 100 and now 130 give 30, so the result is
                    // false and the tag stays. Now 170 gives 70, so the result is true and the tag
                    // becomes 170. A negative difference, where the current value is below the
                    // stored one, is also allowed and restarts the count.
                    if (elapsed >= interval || elapsed < 0)
                    {
                        SetItemTag(item, now);
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // If the tag cannot be converted to an int, the action is allowed but the tag
                    // is left unchanged, so the same thing happens on every call.
                    return true;
                }
            }
            // Reached only when item is null; the control's Tag follows the same rules as the
            // item's.
            if (control != null)
            {
                if (GetControlTag(control) == null)
                {
                    SetControlTag(control, now);
                    return true;
                }
                try
                {
                    int elapsed = now - ToInt32Value(GetControlTag(control));
                    if (elapsed >= interval || elapsed < 0)
                    {
                        SetControlTag(control, now);
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return true;
                }
            }
            // Both item and control are null here, so the integer key alone identifies the action.
            if (tagTable == null)
            {
                tagTable = new System.Collections.Hashtable();
            }
            if (!HasTableKey(tagTable, key))
            {
                AddTableEntry(tagTable, key, now);
                return true;
            }
            try
            {
                int elapsed = now - ToInt32Value(GetTableValue(tagTable, key));
                if (elapsed >= interval || elapsed < 0)
                {
                    SetTableValue(tagTable, key, now);
                    return true;
                }
                return false;
            }
            catch
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowIfTagged(int key, int interval, object control)
        {
            // Control and item are both passed as null, so the decision rests on the key in the
            // shared table and not on the control's own Tag.
            bool allowed = ForwardTrySync(key, interval, null, null);
            if (allowed)
            {
                ShowControl(control);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextIndex()
        {
            // Source of every stored time value, so interval must be in the same units as the
            // values returned by TimeKeeper.SecondsOfDay.
            return TimeKeeping.TimeKeeper.SecondsOfDay();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object item)
        {
            // Throws InvalidCastException if item is not a ToolStripItem. The first call from
            // TrySyncTags is outside its try block, so that exception reaches the caller.
            return ((System.Windows.Forms.ToolStripItem)item).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object item, object value)
        {
            ((System.Windows.Forms.ToolStripItem)item).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32Value(object value)
        {
            // Accepts the boxed int stored by TrySyncTags; other tag contents may throw, which the
            // try blocks there catch.
            return System.Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasTableKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableValue(object table, object key)
        {
            return ((System.Collections.Hashtable)table)[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableValue(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table)[key] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTableEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ForwardTrySync(int key, int interval, object control, object item)
        {
            return TrySyncTags(key, interval, control, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }
    }
}
