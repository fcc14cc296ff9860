/*
 * Turns a comma-separated tag string into a list of lowercase tags, and builds filter strings from
 * such text using fragments fetched by numeric id from Resources.ResourceLookup. ParseTags sends
 * non-empty input through NormalizeInput, then lowercases it and splits on both ASCII and
 * full-width commas. It also reports whether either of two looked-up tags is present. FormatFilter
 * splits the same way and joins each part with looked-up fragments, producing a joined form, a
 * per-part form or both. Small static wrappers do the casts, replaces, splits and concatenations,
 * and the static constructor runs two external setup calls before filling the static text fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using System.Management;
using System.Net.Mail;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Imaging;
using ThoughtWorks.QRCode.Codec.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Win32;
using System.Drawing.Printing;
using Microsoft.VisualBasic;
using Xceed.Words.NET;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing.Text;
using Brushes = System.Drawing.Brushes;
using DataTable = System.Data.DataTable;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

namespace TextUtilities
{
    internal partial class TagParser
    {
        /// <summary>
        /// Private text values, each assigned once by the static constructor from the resource
        /// table.
        /// </summary>
        static object LabelText1;
        static object LabelText2;
        static object LabelText3;
        static object LabelText4;
        static object LabelText5;
        static object LabelText6;
        static object LabelText7;
        static object LabelText8;
        /// <summary>
        /// Assembly-visible text values, assigned by the static constructor after the private ones.
        /// </summary>
        internal static object SharedMarker;
        internal static object DefaultHeader;
        internal static object FallbackText;
        internal static object ResetText;

        /// <summary>
        /// Returns the tags and sets hasMarker through the ref parameter. A null input throws at
        /// the Length check, because the cast yields null. An empty input gives an empty list and
        /// sets hasMarker to false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<string> ParseTags(object input, ref bool hasMarker)
        {
            List<string> tags = new List<string>();
            if (((string)input).Length > 0)
            {
                input = NormalizeInput(input);
                string lowered = (((string)input)).ToLower();
                // Empty entries are kept, so "a,,b" yields a, an empty tag and b. For example, if
                // NormalizeInput returns "A,b，C", the list is a, b, c.
                string[] items = lowered.Split(new char[] { ',', '，' });
                tags.AddRange(items);
            }
            // The looked-up strings are compared as they are, so a match needs one of them to
            // equal a lowercased tag exactly.
            hasMarker = tags.Contains(Resources.ResourceLookup.GetString(19698)) || tags.Contains(Resources.ResourceLookup.GetString(443794));
            return tags;

        }

        /// <summary>
        /// When IsBlank reports false, the input comes back unchanged. Only when it reports true
        /// are the eight replacements and the prefix strip applied, in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NormalizeInput(object input)
        {
            if (!IsBlank(input))
            {
                return (string)input;
            }
            // AlwaysTrue returns true, so this block always runs. Each replacement works on the
            // result of the one before, so their order matters when one output contains a later
            // search text.
            if (AlwaysTrue())
            {
                input = ReplaceText(input, LookupString(2684), LookupString(465168));
                input = ReplaceText(input, LookupString(9398), LookupString(465188));
                input = ReplaceText(input, LookupString(9404), LookupString(465208));
                input = ReplaceText(input, LookupString(9410), LookupString(465228));
                input = ReplaceText(input, LookupString(9416), LookupString(465248));
                input = ReplaceText(input, LookupString(9422), LookupString(465268));
                input = ReplaceText(input, LookupString(62576), LookupString(465288));
                input = ReplaceText(input, LookupString(62582), LookupString(465308));
            }
            // If the text starts with the looked-up prefix, Substring(1) removes exactly one
            // leading character.
            if (StartsWithText(input, LookupString(4176)))
            {
                input = SubstringFrom(input, 1);
            }
            return (string)input;
        }

        /// <summary>
        /// Builds a filter string from comma-separated text. joinParts gives one combined entry,
        /// listParts gives one entry per part, and addSuffix appends a looked-up tail. The text is
        /// not lowercased here, and a null text throws in the split.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatFilter(object text, bool joinParts, bool listParts, bool addSuffix)
        {
            string[] parts = (string[])SplitByChars(text, new char[] { ',', '，' });
            string result = "";
            // For empty text, Split returns one empty part, so this check holds and the
            // single-part rule below applies.
            if (parts.Length > 0)
            {
                // A single part is never joined; the call falls back to per-part output. For
                // example, "x" with joinParts true and listParts false produces the per-part entry
                // for x.
                if (joinParts && parts.Length == 1)
                {
                    joinParts = false;
                    listParts = true;
                }
                // With two or more parts and both flags set, this joined entry comes first and the
                // per-part entries are appended after it.
                if (joinParts)
                {
                    string joined = "";
                    string conditions = "";
                    foreach (string part in parts)
                    {
                        // Each part is followed by the same looked-up string that NormalizeInput
                        // strips as a prefix, while conditions gets one wrapped entry per part.
                        joined = (string)JoinThree(joined, ToText(part), LookupString(4176));
                        conditions = (string)JoinFour(conditions, LookupString(23634), part, LookupString(8978));
                    }
                    // TrimEnd drops every trailing ';' or ',', not just one, so a last part ending
                    // in those characters loses them too.
                    conditions = (string)TrimEndChars(conditions, new char[] { ';' });
                    joined = (string)TrimEndChars(joined, new char[] { ',' });
                    // The entry runs in this order: the joined names, a fragment, the conditions,
                    // a fragment, the conditions again, and the closing fragment.
                    string[] pieces = new string[] { joined, (string)LookupString(59404), conditions, (string)LookupString(465346), conditions, (string)LookupString(269848) };
                    result = (string)JoinAll(pieces);
                }
                if (listParts)
                {
                    foreach (string part in parts)
                    {
                        // Each part adds one entry that contains the part three times and ends
                        // with the same closing fragment as the joined entry.
                        string[] pieces = new string[] { result, (string)ToText(part), (string)LookupString(465354), part, (string)LookupString(465362), part, (string)LookupString(269848) };
                        result = (string)JoinAll(pieces);
                    }
                }
            }
            if (addSuffix)
            {
                // The suffix is appended before the trim below, so any trailing '|' it ends with
                // is removed as well.
                result = (string)JoinTwo(result, LookupString(465372));
            }
            // All trailing '|' characters are removed, whichever branch produced them.
            result = (string)TrimEndChars(result, new char[] { '|' });
            return result;
        }

        #region 自动类
        /// <summary>
        /// Each new instance repeats the RunSetup call that the static constructor already made.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TagParser()
        {
            RunSetup();
        }

        /// <summary>
        /// Runs once, before the type is first used: RunCleanup, then RunSetup, then the field
        /// assignments. An exception here surfaces as a TypeInitializationException on every later
        /// use of the type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TagParser()
        {
            RunCleanup();
            RunSetup();
            LabelText1 = LookupString(465414);
            LabelText2 = LookupString(465466);
            LabelText3 = LookupString(465518);
            LabelText4 = LookupString(465586);
            // AlwaysTrue returns true, so LabelText5 to LabelText8 are always assigned.
            if (AlwaysTrue())
            {
                LabelText5 = LookupString(391204);
                LabelText6 = LookupString(232224);
                LabelText7 = LookupString(465638);
                LabelText8 = LookupString(232360);
            }
            SharedMarker = LookupString(306074);
            DefaultHeader = LookupString(465690);
            FallbackText = LookupString(465780);
            ResetText = LookupString(465910);
        }

        #region 自动调用函数
        /// <summary>
        /// Returns whatever ValueComparison.TextFileHelper.IsNumericText reports for the value.
        /// NormalizeInput rewrites text only when this is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBlank(object value)
        {
            return ValueComparison.TextFileHelper.IsNumericText(value);
        }


        /// <summary>
        /// Every looked-up string in this class comes through here typed as object, and callers
        /// cast it to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }


        /// <summary>
        /// Replaces every occurrence of the old value, case-sensitively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }


        /// <summary>
        /// StartsWith without a comparison argument uses the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }


        /// <summary>
        /// Returns the text from startIndex onward and throws when startIndex is past the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }


        /// <summary>
        /// Lowercases with the current culture, as ParseTags does inline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }


        /// <summary>
        /// The resulting string[] is returned as object, and FormatFilter casts it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitByChars(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }


        /// <summary>
        /// Uses the Visual Basic runtime conversion, so it accepts any object, not only strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToText(object value)
        {
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(value);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object trimChars)
        {
            return ((string)text).TrimEnd((char[])trimChars);
        }


        /// <summary>
        /// Concatenates a string array in order; FormatFilter builds each entry as such an array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinAll(object values)
        {
            return string.Concat((string[])values);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }


        /// <summary>
        /// Delegates to Bootstrap4.EntryStub.DoNothing and is called by both constructors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunSetup()
        {
            Bootstrap4.EntryStub.DoNothing();
        }


        /// <summary>
        /// Delegates to Startup5.StaticInitializer.Initialize and runs first in the static
        /// constructor, before RunSetup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunCleanup()
        {
            Startup5.StaticInitializer.Initialize();
        }
        #endregion 自动调用函数
        #endregion 自动类
    }

}
