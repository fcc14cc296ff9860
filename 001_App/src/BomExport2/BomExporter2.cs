/*
 * Decides per assembly component whether the exporter takes it, and gathers full-width-colon
 * "key：value" lines into a settings accumulator that it can turn back into text. The constructor
 * calls ResetState, loads 32 string-table entries into fields, sets the defaults, applies the
 * caller's mode and then calls LoadModeOptions. TryExportComponent tries
 * TryKeepBackHiddenComponent first and falls back to TryCountComponent only when counting is
 * enabled. ParseKeyValue and BuildOutput share SettingsTable: while it is null, both do nothing,
 * and BuildOutput(true) sets it back to null. The static one-line wrappers cast object arguments
 * to concrete types and forward to one library or helper call, so an argument of the wrong type
 * fails with InvalidCastException inside the wrapper.
 */
using System;
using SolidWorks.Interop.sldworks;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using Microsoft.CSharp.RuntimeBinder;
namespace BomExport2
{
    internal partial class BomExporter2
        {
        /// <summary>
        /// Each of the 32 resourceText fields gets one string-table entry in the constructor. They
        /// are typed object, so any reader must cast them to string.
        /// </summary>
        private object resourceText01;
        private object resourceText02;
        private object resourceText03;
        private object resourceText04;
        private object resourceText05;
        private object resourceText06;
        private object resourceText07;
        private object resourceText08;
        private object resourceText09;
        private object resourceText10;
        private object resourceText11;
        private object resourceText12;
        private object resourceText13;
        private object resourceText14;
        private object resourceText15;
        private object resourceText16;
        private object resourceText17;
        private object resourceText18;
        private object resourceText19;
        private object resourceText20;
        private object resourceText21;
        private object resourceText22;
        private object resourceText23;
        private object resourceText24;
        private object resourceText25;
        private object resourceText26;
        private object resourceText27;
        private object resourceText28;
        private object resourceText29;
        private object resourceText30;
        private object resourceText31;
        private object resourceText32;
        /// <summary>
        /// Nested holder for a dynamic call site that converts an object to a SolidWorks
        /// Configuration. Its static constructor runs once, before the field is first accessed.
        /// </summary>
        private static class ConfigLookupSiteA
            {
            /// <summary>
            /// Starts null and stays null until it is assigned. ConvertValue returns a
            /// Binder.Convert binder, which is the kind of binder such a site is built from.
            /// </summary>
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.Configuration>> ConfigSiteCallSiteA;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ConfigLookupSiteA()
                {
                // Initializes the embedded resource loader before the call site field can be used.
                InitializeLookupSite();
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeLookupSite()
                {
                EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
                }
            }

        /// <summary>
        /// Same shape as ConfigLookupSiteA but with its own field and its own static constructor,
        /// so each site triggers loader initialization independently on first use.
        /// </summary>
        private static class ConfigLookupSiteB
            {
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.Configuration>> ConfigSiteCallSiteB;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ConfigLookupSiteB()
                {
                InitializeOtherSite();
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeOtherSite()
                {
                EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
                }
            }

        /// <summary>
        /// Starts at 2, and the constructor replaces it with the caller's mode before
        /// LoadModeOptions runs.
        /// </summary>
        private int exportMode;
        /// <summary>
        /// Defaults to true. While it is true, TryExportComponent first gives
        /// TryKeepBackHiddenComponent a chance to handle the component.
        /// </summary>
        internal bool IsHeaderWritten;
        /// <summary>
        /// Defaults to false. While it is false, TryExportComponent returns false whenever the
        /// first step did not succeed.
        /// </summary>
        internal bool IsCountEnabled;
        internal bool IsDetailed;
        internal bool IsSorted;
        internal bool IsGrouped;
        private bool optionFlag1;
        private bool optionFlag2;
        internal bool ShowQuantities;
        private bool optionFlag3;
        private bool optionFlag4;
        private bool optionFlag5;
        private bool optionFlag6;
        private bool optionFlag7;
        private bool optionFlag8;
        /// <summary>
        /// Set to an empty string in the constructor rather than left null.
        /// </summary>
        private object pendingText;
        private System.Collections.Generic.List<string> nameList1;
        private bool optionFlag9;
        private System.Collections.Generic.List<string> nameList2;
        private System.Collections.Generic.List<string> nameList3;
        /// <summary>
        /// When non-null, must hold a StringCache.StringAccumulator, because ParseKeyValue,
        /// AddSetting and BuildOutput cast it to that type. The constructor leaves it null.
        /// </summary>
        internal object SettingsTable;
        /// <summary>
        /// The constructor sets this to an empty Hashtable. HasKey, GetHashValue and AddToTable all
        /// cast their table argument to Hashtable.
        /// </summary>
        internal object ValueTable;
        /// <summary>
        /// Each resource id is passed unchanged to StringTable.GetString. The entries are fetched
        /// in field order before any default is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal BomExporter2(int mode)
            {
            // Runs before any resource lookup, so the loader it touches is reached first on each
            // construction.
            ResetState();
            resourceText01 = GetResourceString(450950);
            resourceText02 = GetResourceString(451018);
            resourceText03 = GetResourceString(451086);
            resourceText04 = GetResourceString(451138);
            resourceText05 = GetResourceString(451190);
            resourceText06 = GetResourceString(451258);
            resourceText07 = GetResourceString(451310);
            resourceText08 = GetResourceString(451402);
            resourceText09 = GetResourceString(451454);
            resourceText10 = GetResourceString(451506);
            resourceText11 = GetResourceString(451574);
            resourceText12 = GetResourceString(451626);
            resourceText13 = GetResourceString(451678);
            resourceText14 = GetResourceString(451746);
            resourceText15 = GetResourceString(451990);
            resourceText16 = GetResourceString(452234);
            resourceText17 = GetResourceString(452478);
            resourceText18 = GetResourceString(452546);
            resourceText19 = GetResourceString(452726);
            resourceText20 = GetResourceString(452906);
            resourceText21 = GetResourceString(452958);
            resourceText22 = GetResourceString(453010);
            resourceText23 = GetResourceString(453062);
            resourceText24 = GetResourceString(453154);
            resourceText25 = GetResourceString(453270);
            resourceText26 = GetResourceString(453338);
            resourceText27 = GetResourceString(453406);
            resourceText28 = GetResourceString(453474);
            resourceText29 = GetResourceString(453542);
            resourceText30 = GetResourceString(453610);
            resourceText31 = GetResourceString(453678);
            resourceText32 = GetResourceString(453794);
            exportMode = 2;
            // Only these two flags start true here. Every other bool field keeps the language
            // default of false.
            IsHeaderWritten = true;
            optionFlag7 = true;
            pendingText = "";
            // Gives a new instance an empty table, so the Hashtable helpers get a table and not
            // null. SettingsTable gets no matching allocation.
            ValueTable = new System.Collections.Hashtable();
            // This runs after the defaults above are set and before exportMode takes the caller's
            // value.
            // The caller's mode takes effect only after the call above has run.
            exportMode = mode;
            // Runs last, so it sees the caller's exportMode and all the defaults set above.
            LoadModeOptions();
            }
        /// <summary>
        /// Returns true as soon as one step handles the component. Trace: with the defaults
        /// (IsHeaderWritten true, IsCountEnabled false), a component that
        /// TryKeepBackHiddenComponent rejects gives false. If IsCountEnabled is also true, the
        /// result is whatever TryCountComponent returns. Output is passed by reference to both
        /// steps, so either one may set it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool TryExportComponent(SolidWorks.Interop.sldworks.Component2 component, ref string output)
            {
            if (IsHeaderWritten)
                {
                // A false result is not final here; control drops through to the counting check
                // below.
                bool exported = TryKeepBackHiddenComponent(component, ref output);
                if (exported)
                    {
                    return true;
                    }
                }

            // With counting off, nothing else can claim the component.
            if (!IsCountEnabled)
                {
                return false;
                }

            // The second argument is always null on this path.
            return TryCountComponent(component, null, ref output);
            }
        /// <summary>
        /// Ignores the line when no accumulator is attached. A null line fails inside IndexOfChar
        /// with NullReferenceException, after SettingsTable has been checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ParseKeyValue(string line)
            {
            if (SettingsTable == null)
                {
                return;
                }

            // Looks only for the full-width colon U+FF1A, so an ASCII ':' does not split the line.
            // If the colon is absent, the result is -1, which the next check rejects.
            int separator = IndexOfChar(line, '：');
            // Requires at least three characters before the first separator and at least two after
            // it. Example: "abc：de" (length 6, separator at 3) is accepted. "ab：cd" is rejected
            // because the separator is at 2. "abc：d" (length 5) is rejected because 3 >= 3.
            if (separator <= 2 || separator >= GetStringLength(line) - 2)
                {
                return;
                }

            // The key is everything before the separator, and the value is everything after it.
            // For "abc：de" these are "abc" and "de". Any later colons stay inside the value.
            string key = (string)RemoveFrom(line, separator);
            string value = (string)SubstringFrom(line, separator + 1);
            AddSetting(SettingsTable, key, value);
            }
        /// <summary>
        /// Returns an empty string when nothing is attached. Otherwise it writes one line per key,
        /// in the order the accumulator's entries enumerate their keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string BuildOutput(bool clear)
            {
            if (SettingsTable == null)
                {
                return "";
                }

            StringBuilder builder = new StringBuilder();
            var accumulator = (StringCache.StringAccumulator)SettingsTable;
            foreach (string key in accumulator.entries.Keys)
                {
                // The key and value are joined with no separator, so key "abc" with value "de"
                // becomes the line "abcde" followed by Environment.NewLine.
                AppendLineTo(builder, ConcatStrings(key, accumulator.entries[key]));
                }

            if (clear)
                {
                // After clearing, ParseKeyValue and BuildOutput are no-ops until SettingsTable is
                // assigned again.
                SettingsTable = null;
                }

            return builder.ToString();
            }
        /// <summary>
        /// Runs once per type, before the first instance or static member is used, and initializes
        /// the embedded resource loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BomExporter2()
            {
            InitializeStatics();
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetState()
            {
            Bootstrap2.Loader2.DoNothing();
            }
        /// <summary>
        /// Passes the id straight through and returns the table's result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
            {
            return StringResources.StringTable.GetString(id);
            }
        /// <summary>
        /// Returns the constant true, regardless of state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
            {
            return true;
            }
        /// <summary>
        /// Returns the constant false, regardless of state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
            {
            return false;
            }
        /// <summary>
        /// string.Concat treats null as empty, so ConcatStrings("ab", null) returns "ab". A
        /// non-string argument throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
            {
            return string.Concat((string)first, (string)second);
            }
        /// <summary>
        /// Returns SettingsManager.SplitSettingList's result unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object value)
            {
            return SettingsPersistence.SettingsManager.SplitSettingList(value);
            }
        /// <summary>
        /// Gives the first occurrence, or -1 when the character is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char ch)
            {
            return ((string)text).IndexOf(ch);
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
            {
            return ((string)text).Length;
            }
        /// <summary>
        /// Keeps only the characters before index: "abc：de" with index 3 gives "abc". A negative
        /// index or one past the end throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int index)
            {
            return ((string)text).Remove(index);
            }
        /// <summary>
        /// Returns from index to the end. An index equal to the length gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int index)
            {
            return ((string)text).Substring(index);
            }
        /// <summary>
        /// Casts the table to StringAccumulator and passes the key and value to its AddOrAppend.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSetting(object table, object key, object value)
            {
            ((StringCache.StringAccumulator)table).AddOrAppend((string)key, (string)value);
            }
        /// <summary>
        /// Returns the same builder, so calls can be chained.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendLineTo(object builder, object line)
            {
            return ((System.Text.StringBuilder)builder).AppendLine((string)line);
            }
        /// <summary>
        /// This wrapper and the four component wrappers after it cast to IComponent2, so any object
        /// that is not a component throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsComponentMirrored(object component)
            {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).IsMirrored();
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsExcludedFromBom(object component)
            {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).ExcludeFromBOM;
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsVirtualComponent(object component)
            {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).IsVirtual();
            }
        /// <summary>
        /// Returns the suppression state as the raw int that GetSuppression gives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSuppressionState(object component)
            {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).GetSuppression();
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEnvelopeComponent(object component)
            {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).IsEnvelope();
            }
        /// <summary>
        /// String.ToLower() uses the current culture's casing rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
            {
            return ((string)text).ToLower();
            }
        /// <summary>
        /// Uses a culture-sensitive comparison. An empty value returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
            {
            return ((string)text).IndexOf((string)value);
            }
        /// <summary>
        /// Returns ComponentSuppressor.GetComponentModelDoc's result for the component as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WrapObject(object component)
            {
            return ComponentSuppression.ComponentSuppressor.GetComponentModelDoc(component);
            }
        /// <summary>
        /// The argument must implement IModelDocExtension, not the model document itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetToolboxPartType(object extension)
            {
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).ToolboxPartType;
            }
        /// <summary>
        /// Forwards the value to DiagnosticLogger.ClearReport.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeHandle(object value)
            {
            DiagnosticsLogging.DiagnosticLogger.ClearReport(value);
            }
        /// <summary>
        /// Works only for List&lt;string&gt;; other list types throw InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
            {
            return ((List<string>)list).Count;
            }
        /// <summary>
        /// Returns FileHelper.ParseDirectorySpec's result unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WrapValue(object value)
            {
            return FileTools.FileHelper.ParseDirectorySpec(value);
            }
        /// <summary>
        /// Null parts count as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
            {
            return string.Concat((string)first, (string)second, (string)third);
            }
        /// <summary>
        /// Replaces every ordinal occurrence. A null or empty oldValue throws, and a null newValue
        /// deletes the matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
            {
            return ((string)text).Replace((string)oldValue, (string)newValue);
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
            {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
            }
        /// <summary>
        /// A null key throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasKey(object table, object key)
            {
            return ((Hashtable)table).ContainsKey(key);
            }
        /// <summary>
        /// Returns null both for a missing key and for a stored null, so call HasKey when the
        /// difference matters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashValue(object table, object key)
            {
            return ((Hashtable)table)[key];
            }
        /// <summary>
        /// Convert.ToBoolean maps null to false, parses "true" or "False" without regard to case,
        /// treats any nonzero number as true, and throws FormatException for other strings such as
        /// "yes".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ToBool(object value)
            {
            return Convert.ToBoolean(value);
            }
        /// <summary>
        /// Returns ComponentSuppressor.ApplySuppression's int result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
            {
            return ComponentSuppression.ComponentSuppressor.ApplySuppression(value);
            }
        /// <summary>
        /// Returns CustomPropertyReader.GetResolvedValue(first, second) unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ApplyOperator(object first, object second)
            {
            return App.CustomProperties.CustomPropertyReader.GetResolvedValue(first, second);
            }
        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key, so check HasKey first when
        /// repeats are possible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToTable(object table, object key, object value)
            {
            ((Hashtable)table).Add(key, value);
            }
        /// <summary>
        /// Casts to Exception, so any other object throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
            {
            return ((Exception)exception).Message;
            }
        /// <summary>
        /// Passes the code and both values through to DiagnosticLogger.LogFormattedCode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogEntry(int code, object first, object second)
            {
            DiagnosticsLogging.DiagnosticLogger.LogFormattedCode(code, first, second);
            }
        /// <summary>
        /// Turns a runtime type handle back into its Type object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle handle)
            {
            return Type.GetTypeFromHandle(handle);
            }
        /// <summary>
        /// Returns the runtime binder that Binder.Convert builds for the given flags, target type
        /// and context type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertValue(CSharpBinderFlags flags, Type type, Type context)
            {
            return Binder.Convert(flags, type, context);
            }
        /// <summary>
        /// Returns SolidWorksLauncher.GetMajorVersion's value unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPendingCount()
            {
            return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
            }
        /// <summary>
        /// Reads the configuration's ChildComponentDisplayInBOM as a raw int. The argument must
        /// implement IConfiguration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetChildDisplayInBom(object configuration)
            {
            return ((SolidWorks.Interop.sldworks.IConfiguration)configuration).ChildComponentDisplayInBOM;
            }
        /// <summary>
        /// Reads ShowChildComponentsInBOM from the same kind of configuration object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowChildrenInBom(object configuration)
            {
            return ((SolidWorks.Interop.sldworks.IConfiguration)configuration).ShowChildComponentsInBOM;
            }
        /// <summary>
        /// Passes the value to WindowAutomator.AddEntry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FlushOutput(object value)
            {
            ProcessAutomation.WindowAutomator.AddEntry(value);
            }
        /// <summary>
        /// The argument must be a string[]. Null elements count as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object parts)
            {
            return string.Concat((string[])parts);
            }
        /// <summary>
        /// Returns MessageTemplates.NormalizeLineBreaks's result unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WrapSqlValue(object value)
            {
            return TextFormatting.MessageTemplates.NormalizeLineBreaks(value);
            }
        /// <summary>
        /// Shared by the type's static constructor, so the loader is initialized before the class
        /// is first used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
            {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            }
        }
    }
