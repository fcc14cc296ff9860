/*
 * Adds one to an integer held in a label's text and disables up to two buttons once the count
 * reaches a limit. If anything throws, the label text is replaced with a message from the string
 * table. Control access goes through small helpers that cast object arguments to Control or
 * string. The static constructor runs InitializeHost, and each instance runs InitializeRuntime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Ui
{
    partial class ControlHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunCountdown(ref Label label, int limit, ref Button firstButton, ref Button secondButton)
        {
            try
            {
                // Empty-free null text parses as 0. Non-numeric text throws and falls to the
                // catch.
                int num = ParseInt(GetControlText(label));
                ++num;
                SetControlText(label, num.ToString());
                // Example: label "4" with limit 5 becomes "5", and since 5 >= 5 both buttons are
                // disabled. The check repeats on every later call.
                if (num >= limit)
                {
                    // Either button may be null, so a caller can pass one button or none.
                    if (firstButton != null)
                        SetControlEnabled(firstButton, false);
                    if (secondButton != null)
                        SetControlEnabled(secondButton, false);
                }
            }
            catch
            {
                // Overwrites the label, so the next call will fail to parse again unless the text
                // is reset.
                SetControlText(label, LookupMessage(18348));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlHelper()
        {
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ControlHelper()
        {
            InitializeHost();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupMessage(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHost()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
