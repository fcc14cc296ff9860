/*
 * Fills a ComboBox from a filtered file listing and reads a bounded integer from a control's text.
 * PopulateComboBox lists the files, reduces the list to its second elements, tags the combo with
 * the folder and then appends the names. Each step goes through a small one-line wrapper that
 * casts its object argument back to the WinForms type it needs. The static constructor calls
 * EmbeddedResourceLoader.EnsureInitialized before any of these static methods is first used.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ControlHelpers
{
    internal partial class ComboBoxHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComboBoxHelper()
        {
            WarmUpComboRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ComboBoxHelper()
        {
            RunComboStartup();
        }

        /// <summary>
        /// The combo is passed by ref but never reassigned. Items are appended with AddRange and
        /// nothing is cleared, so calling this twice on the same combo lists every name twice. The
        /// Tag is set to the folder before the items arrive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PopulateComboBox(ref ComboBox comboBox, object folder, object filter)
        {
            List<string> files = FileTools.FileHelper.ListFilesFiltered(folder, true, "", filter);
            List<string> names = FileTools.FileHelper.GetSecondElements(files);
            SetControlTag(comboBox, folder);
            AddComboItems(GetComboItems(comboBox), ToStringArray(names));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseClampedInt(object control, int minimum, int maximum, int fallback)
        {
            try
            {
                // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
                // outside -32768..32767, and both land in the catch. So "40000" returns fallback
                // rather than maximum. With minimum 1 and maximum 100, "250" becomes 100, "-5"
                // becomes 1 and "abc" gives fallback. Because maximum is tested first, a minimum
                // above maximum always yields minimum.
                int value = ToInt16Value(GetControlText(control));
                if (value > maximum)
                {
                    value = maximum;
                }
                if (value < minimum)
                {
                    value = minimum;
                }
                return value;
            }
            catch
            {
                // A control argument that is not a Control also ends up here, through the
                // InvalidCastException raised in GetControlText.
                return fallback;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object list)
        {
            // List<string>.ToArray yields a string[], which AddComboItems can then cast to
            // object[] through array covariance.
            return ((List<string>)list).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToInt16Value(object text)
        {
            return System.Convert.ToInt16((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WarmUpComboRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunComboStartup()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
