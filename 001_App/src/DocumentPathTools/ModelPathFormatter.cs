/*
 * Reads one resource string, splits it into a list and assigns its twelve entries by index to int,
 * short and bool settings on four converter types. It also builds a short key from the current
 * minute plus either the current second or a piece of the given document's lowercased path. It can
 * strip a trailing run of non-numeric characters from text. Most members are thin wrappers that
 * take object, cast to string and call the framework or another helper. The static constructor
 * runs two setup calls before it loads the resource field.
 */
using System;

namespace DocumentPathTools
{
    internal partial class ModelPathFormatter
    {
        /// <summary>
        /// Set once by the static constructor from a resource entry; no method in this class reads
        /// it.
        /// </summary>
        private static object resourceText;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BuildModelReport()
        {
            string[] c = default;
            // The helper's result is cast to string[], so any other return type throws
            // InvalidCastException here, before any setting is assigned.
            c = (string[])WrapAsArray(LoadResourceString(227948));
            // Slots 0–3 feed the int digit fields, 4–7 the short unit/mode fields and 8–11 the
            // bool flags, each block in the same converter order, so the stored list must keep
            // this twelve-slot layout.
            SettingsPersistence.SettingsManager.AssignIntFromArray(ref Conversion.UnitConverter.DefaultDigits, c, 0);
            SettingsPersistence.SettingsManager.AssignIntFromArray(ref UnitConversion.UnitConverter.DefaultDigits, c, 1);
            SettingsPersistence.SettingsManager.AssignIntFromArray(ref App.Conversion.ValueConverter.RoundingDigits, c, 2);
            SettingsPersistence.SettingsManager.AssignIntFromArray(ref Conversions.NumericFormatter.DefaultDigits, c, 3);
            SettingsPersistence.SettingsManager.AssignShortFromArray(ref Conversion.UnitConverter.DefaultUnit, c, 4);
            SettingsPersistence.SettingsManager.AssignShortFromArray(ref UnitConversion.UnitConverter.UnitCode, c, 5);
            SettingsPersistence.SettingsManager.AssignShortFromArray(ref App.Conversion.ValueConverter.DefaultMode, c, 6);
            SettingsPersistence.SettingsManager.AssignShortFromArray(ref Conversions.NumericFormatter.ActiveMode, c, 7);
            SettingsPersistence.SettingsManager.AssignBoolFromArray(ref Conversion.UnitConverter.UseCachedLabels, c, 8);
            SettingsPersistence.SettingsManager.AssignBoolFromArray(ref UnitConversion.UnitConverter.UseFallback, c, 9);
            SettingsPersistence.SettingsManager.AssignBoolFromArray(ref App.Conversion.ValueConverter.IsEnabled, c, 10);
            SettingsPersistence.SettingsManager.AssignBoolFromArray(ref Conversions.NumericFormatter.IsVerbose, c, 11);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetModelTimestamp(object c)
        {
            string d = default;
            string e = default;
            System.DateTime o = default;
            int @as = default;
            // Only the minute of this reading is used; the null branch reads the clock again for
            // the second, so the two parts can come from different moments.
            o = GetCurrentTime();
            @as = o.Minute;
            // No zero padding, so minute 5 gives "5" and minute 45 gives "45", and keys of
            // different lengths can run together once the suffix is appended.
            d = @as.ToString();
            if (c == null)
            {
                // With no document, the key is minute then second, e.g. 5:07 gives "5" + "7" =
                // "57".
                d = (string)ConcatStrings(d, GetCurrentTime().Second.ToString());
            }
            else
            {
                // A non-null argument must be an IModelDoc2, otherwise the cast throws; the path
                // is lowercased with the current culture before it is split on a resource-supplied
                // separator.
                e = (string)SplitText(ToLowerCase(((SolidWorks.Interop.sldworks.IModelDoc2)c).GetPathName()), LoadResourceString(20140), true);
                d = (string)ConcatStrings(d, e);
            }
            return d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NormalizeText(object c)
        {
            string d = default;
            // A null argument throws in TrimText, while whitespace-only text returns "" instead of
            // the original spaces.
            if (AreEqualStrings(TrimText(c), ""))
            {
                return "";
            }
            d = (string)ExtractTrailingPart(c);
            // An empty suffix means the text ends in a numeric character, so it is returned
            // untouched and untrimmed.
            if (GetLength(d) <= 0)
            {
                return (string)c;
            }
            // Replace removes every occurrence of the suffix, not just the trailing one: "ab12ab"
            // has suffix "ab" and becomes "12", and "abc" has suffix "abc" and becomes "".
            return (string)ReplaceText(c, d, "");
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetTrailingNumberPart(object c)
        {
            int d = default;
            int e = default;
            char o = default;
            if (AreEqualStrings(TrimText(c), ""))
            {
                // Blanking whitespace-only input gives length 0, so the loop never runs and the
                // method returns "".
                c = "";
            }
            // -1 marks "no trailing non-numeric character found"; otherwise it ends up as the
            // start index of that suffix.
            d = -1;
            e = GetLength(c) - 1;
            // Walks backward from the last character and stops at the first numeric one, moving
            // the start index left on each non-numeric one; for "part12ab" it visits 'b' (index 7)
            // and 'a' (index 6), stops at '2' and returns "ab".
            while (e >= 0)
            {
                o = GetCharAt(c, e);
                if (IsDigitChar(o))
                {
                    break;
                }
                d = e;
                e--;
            }
            if (d == -1)
            {
                return "";
            }
            // If no character is numeric, the index reaches 0 and the whole string comes back.
            return (string)SubstringFrom(c, d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResolveWithModeOne(object c, object d)
        {
            // Fixes the mode argument to 1 and passes both objects through InvokeWithMode
            // unchanged.
            return (string)InvokeWithMode(c, d, 1);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModelPathFormatter()
        {
            // InitializeServices already ran in the static constructor; each new instance calls it
            // again.
            InitializeServices();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ModelPathFormatter()
        {
            // Runs before InitializeServices and before the resource string is read, so the
            // resource field is only loaded after both setup calls have finished.
            ReleaseResources();
            InitializeServices();
            resourceText = LoadResourceString(227966);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadResourceString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WrapAsArray(object c)
        {
            return SettingsPersistence.SettingsManager.SplitSettingList(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetCurrentTime()
        {
            return System.DateTime.Now;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerCase(object c)
        {
            // ToLower uses the current culture, so the result can differ between machine locales.
            return ((string)c).ToLower();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitText(object c, object d, bool e)
        {
            return StringUtilities.TextSplitter.SplitPart(c, d, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return ((string)c) + ((string)d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            return ((string)c).Trim();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreEqualStrings(object c, object d)
        {
            // The == operator compares string contents ordinally and case-sensitively, and two
            // nulls compare equal.
            return ((string)c) == ((string)d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExtractTrailingPart(object c)
        {
            return GetTrailingNumberPart(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            return (((string)c).Replace(((string)d), ((string)e)));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object c, int d)
        {
            return ((string)c)[d];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDigitChar(char c)
        {
            // char.IsNumber accepts any Unicode number category, including superscripts and vulgar
            // fractions, which is wider than ASCII 0–9.
            return char.IsNumber(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            // Substring(d) returns everything from index d to the end; an index equal to the
            // length gives "".
            return ((string)c).Substring(d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeWithMode(object c, object d, int e)
        {
            return (ResolveWithMode(c, d, e));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreDifferentStrings(object c, object d)
        {
            return (((string)c) != ((string)d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NormalizeTextObject(object c)
        {
            return (NormalizeText(c));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ParseFloat(object c)
        {
            // Convert.ToSingle parses with the current culture, so the decimal separator depends
            // on locale; a null string yields 0 rather than throwing.
            return System.Convert.ToSingle(((string)c));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogMessage(int c, object d)
        {
            DiagnosticsLogging.DiagnosticLogger.Log(c, d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeServices()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseResources()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
