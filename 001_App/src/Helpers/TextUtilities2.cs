/*
 * Text and settings helpers. LoadSettings splits one looked-up resource into a string list and
 * copies its twelve elements into static fields of four formatter classes: indexes 0–3 as ints,
 * 4–7 as shorts and 8–11 as bools. BuildTimestampedName starts from the current minute and adds
 * either the current second or a segment taken from the model's lower-cased path. NormalizePath
 * and GetTrailingDigits find the non-digit characters at the end of a string and remove them. The
 * other members are thin wrappers over string, conversion and logging calls.
 */
using System;
using SolidWorks.Interop.sldworks;

namespace Helpers
{
    internal partial class TextUtilities2
    {
        private static object cachedResource;

        internal static void LoadSettings()
        {String[] settings;

            // Each group of four indexes covers the same four classes in the same order, so the
            // list must keep this element order.
            settings = (string[])DecodeValue(LookupResource(277888));

            SettingsStore.SettingsManager.ReadIntElement(ref CultureProvider.UnitFormatter.DefaultPrecision, settings, 0);
            SettingsStore.SettingsManager.ReadIntElement(ref App.Units.UnitConverter.decimalPlaces, settings, 1);
            SettingsStore.SettingsManager.ReadIntElement(ref NumericFormatting.ValueFormatter.DefaultDigits, settings, 2);
            SettingsStore.SettingsManager.ReadIntElement(ref Calculator.NumericFormatter.DefaultDigits, settings, 3);
            SettingsStore.SettingsManager.ReadShortElement(ref CultureProvider.UnitFormatter.DefaultUnitCode, settings, 4);
            SettingsStore.SettingsManager.ReadShortElement(ref App.Units.UnitConverter.defaultUnit, settings, 5);
            SettingsStore.SettingsManager.ReadShortElement(ref NumericFormatting.ValueFormatter.DefaultKind, settings, 6);
            SettingsStore.SettingsManager.ReadShortElement(ref Calculator.NumericFormatter.DefaultMode, settings, 7);
            SettingsStore.SettingsManager.ReadBoolElement(ref CultureProvider.UnitFormatter.ShowUnits, settings, 8);
            SettingsStore.SettingsManager.ReadBoolElement(ref App.Units.UnitConverter.useImperial, settings, 9);
            SettingsStore.SettingsManager.ReadBoolElement(ref NumericFormatting.ValueFormatter.SkipLookup, settings, 10);
            SettingsStore.SettingsManager.ReadBoolElement(ref Calculator.NumericFormatter.UseDefaultMode, settings, 11);
        }

        internal static string BuildTimestampedName(object model)
        {
            string name;
            string segment;
            DateTime now;

            now = GetCurrentTime();
            // Minute.ToString() adds no padding, so minute 7 gives "7". With a null model at
            // 14:07:35, the result is "7" + "35" = "735".
            name = now.Minute.ToString();

            if (model == null)
            {
                // GetCurrentTime is called a second time here, so the second may come from a later
                // clock reading than the minute.
                name = (string)ConcatenateText(name, GetCurrentTime().Second.ToString());
            }
            else
            {
                // The path is lower-cased before the segment is taken, so the result does not
                // depend on the case of the path.
                segment = (string)ExtractSegment(ToLowerText(((IModelDoc2)model).GetPathName()), LookupResource(2712), true);
                name = (string)ConcatenateText(name, segment);
            }

            return name;
        }

        internal static string NormalizePath(object text)
        {
            string suffix;

            // Empty or whitespace-only text returns "" at once; other text goes on untrimmed.
            if (TextEquals(TrimText(text), ""))
            {
                return "";
            }

            suffix = (string)ReadTrailingDigits(text);
            if (GetTextLength(suffix) > 0)
            {
                // Replace removes every copy of the suffix, not only the one at the end. For
                // example, "ab1ab" has suffix "ab" and becomes "1", and "abc" (no digits) becomes
                // "".
                return (string)ReplaceText(text, suffix, "");
            }

            return (string)text;
        }

        internal static string GetTrailingDigits(object text)
        {
            int start;
            char current;

            if (TextEquals(TrimText(text), ""))
            {
                text = "";
            }

            // The backward scan stops at the first digit and leaves start on the earliest
            // non-digit after it. For example, "12ab" returns "ab", "ab12" returns "" because the
            // last character is a digit, and "abc" returns the whole string.
            start = -1;
            for (int index = GetTextLength(text) - 1; index >= 0; index--)
            {
                current = GetCharAt(text, index);
                if (IsDigitChar(current))
                {
                    break;
                }
                start = index;
            }

            if (start == -1)
            {
                return "";
            }

            return (string)SubstringFrom(text, start);
        }

        internal static string JoinValues(object first, object second)
        {
            // Passes fixed mode 1 to CombineValues.
            return (string)JoinWithMode(first, second, 1);
        }

        public TextUtilities2()
        {
            RunBootstrap();
        }

        static TextUtilities2()
        {
            ReleaseResources();
            RunBootstrap();
            // cachedResource is filled once per process, after the initializer and bootstrap calls
            // above.
            cachedResource = LookupResource(369206);
        }

        internal static object LookupResource(int id)
        {
            return Resources.ResourceLookup.Lookup(id);
        }

        internal static object DecodeValue(object value)
        {
            return SettingsStore.SettingsManager.SplitSettingList(value);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static object ExtractSegment(object text, object delimiter, bool fromEnd)
        {
            return BindingUtils.StringHelper.ExtractAfterDelimiter(text, delimiter, fromEnd);
        }

        internal static object ConcatenateText(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static bool TextEquals(object first, object second)
        {
            // The string == operator compares ordinally and accepts nulls.
            return (string)first == (string)second;
        }

        internal static object ReadTrailingDigits(object text)
        {
            return GetTrailingDigits(text);
        }

        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static char GetCharAt(object text, int index)
        {
            return ((string)text)[index];
        }

        internal static bool IsDigitChar(char value)
        {
            // char.IsNumber also accepts non-ASCII numeric characters such as superscripts and
            // fractions, not only 0–9.
            return char.IsNumber(value);
        }

        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        internal static object JoinWithMode(object first, object second, int mode)
        {
            return CombineValues(first, second, mode);
        }

        internal static bool TextNotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static object NormalizePathText(object text)
        {
            return NormalizePath(text);
        }

        internal static float ParseFloat(object text)
        {
            // Convert.ToSingle uses the current culture's number format, and a null string gives
            // 0.
            return Convert.ToSingle((string)text);
        }

        internal static void LogWithCode(int code, object message)
        {
            ErrorReporting.ErrorLogger.LogWithCode(code, message);
        }

        internal static void RunBootstrap()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        internal static void ReleaseResources()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
