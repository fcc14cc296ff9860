/*
 * Keeps a process-wide key/value settings store backed by a database table, with a lazily filled
 * in-memory dictionary in front of it, plus a page text read once from a file beside the
 * executable. Reads go through FetchPageValue, which either consults the dictionary or runs a
 * scalar query, and ValidatePage turns the text into a bool; writes go through StorePageEntry,
 * which inserts or updates a row and keeps the dictionary in step. All state is static and is set
 * by the static constructor, and GetDatabase hands every caller one shared data access object
 * created on first use. The many one-line helpers cast their object arguments to the real types
 * and forward to string, file, data and ini-file calls, so a wrong argument type shows up as an
 * InvalidCastException inside that helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SiteCache
{
    internal partial class PageStore
    {
        /// <summary>
        /// Loaded once from the resource lookup by the static constructor; textValue2 through
        /// textValue8 below are set the same way.
        /// </summary>
        private static object textValue1;

        private static object textValue2;

        private static object textValue3;

        private static object textValue4;

        private static object textValue5;

        private static object textValue6;

        private static object textValue7;

        private static object textValue8;

        /// <summary>
        /// Starts as a lookup value from the static constructor and is replaced only by
        /// SetPagesDirectory, and only with a directory that exists.
        /// </summary>
        private static object pagesDirectory;

        /// <summary>
        /// Empty text means "not loaded yet"; ReadPageContent keeps trying the file on each call
        /// until this holds non-empty text.
        /// </summary>
        private static object pageContent;

        /// <summary>
        /// Null until GetDatabase first runs, then the single data access object shared by every
        /// query in this class.
        /// </summary>
        private static object database;

        /// <summary>
        /// Three states: -1 not yet checked, 0 unavailable, 1 available. IsDatabaseAvailable only
        /// probes while it is -1, and because the field is internal, setting it back to -1 makes
        /// the next call probe again.
        /// </summary>
        internal static int initState;

        internal static object dateFormat;

        internal static object cultureName;

        /// <summary>
        /// Passed as the table argument to the insert and update calls and spliced into the load
        /// and lookup queries, so it must be set before any settings access; the static constructor
        /// does that.
        /// </summary>
        internal static object tableSuffix;

        /// <summary>
        /// Null until the first settings read; after that it is reused for the life of the process
        /// and is never reloaded from the database.
        /// </summary>
        private static Dictionary<string, string> settingsCache;

        private static List<string> itemList;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPagesDirectory(object directory)
        {
            // A missing directory is ignored, leaving the previous value in place rather than
            // clearing it.
            if (DirectoryExists(directory))
            {
                pagesDirectory = directory;
            }
        }

        /// <summary>
        /// Returns the page text, reading it from a file next to the executable on first use and
        /// falling back to a fixed lookup text when there is none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ReadPageContent()
        {
            // Fast path: once non-empty text is cached, neither the file nor the flag below is
            // consulted again.
            if (GetStringLength(pageContent) > 0)
            {
                return (string)pageContent;
            }
            string path = (string)ConcatStrings(GetBasePath(), LookupString(431712));
            if (FileExists(path))
            {
                // An existing but empty file leaves pageContent empty, so the fallback below still
                // applies.
                pageContent = ResolveFilePath(path);
            }
            // When this flag is true the fallback text is returned without being cached, so the
            // next call checks the file again.
            if (HasNextRow())
            {
                return (string)LookupString(431740);
            }
            if (GetStringLength(pageContent) == 0)
            {
                // Caching the fallback means later calls return it at once even if the file
                // appears afterwards.
                pageContent = LookupString(431740);
            }
            return (string)pageContent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DataAccess.SqlDataAccess GetDatabase()
        {
            // No locking is done here; the first call creates the instance and every later call
            // returns that same object.
            if (database == null)
            {
                database = new DataAccess.SqlDataAccess();
            }
            return (DataAccess.SqlDataAccess)database;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDatabaseAvailable()
        {
            // The ini-file probe runs only while the state is unknown; its outcome is remembered
            // for every later call.
            if (initState == -1)
            {
                try
                {
                    // The ini path is the text from GetConnectionString with a lookup text
                    // appended.
                    IniFiles.IniFile iniFile = new IniFiles.IniFile((string)ConcatStrings(GetConnectionString(), LookupString(431828)));
                    if (TryOpenSource(iniFile, LookupString(431856)))
                    {
                        initState = 1;
                    }
                    else
                    {
                        initState = 0;
                    }
                }
                catch
                {
                    initState = 0;
                }
            }
            return initState == 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFeatureEnabled()
        {
            // Reads through the cache; a missing or empty value gives false.
            return GetBoolSetting(LookupString(431870), true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFeatureEnabled(bool enabled)
        {
            SetSetting(LookupString(431870), enabled.ToString());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveCurrentUserName()
        {
            // Stores the text from TimeKeeper.NowLongTimeText, not any user lookup, under the
            // lookup key.
            SetSetting(LookupString(431896), GetCurrentUser());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Dictionary<string, string> GetSettingsCache()
        {
            // Lazy load: the first caller fills the dictionary from one table query, and every
            // later call returns the same dictionary.
            if (settingsCache == null)
            {
                settingsCache = new Dictionary<string, string>();
                // The query text is two lookup texts with tableSuffix between them.
                System.Data.DataTable table = GetDatabase().GetDataTable(string.Concat(Resources.ResourceLookup.GetString(195900), (string)tableSuffix, Resources.ResourceLookup.GetString(431928)));
                // A null or empty result still leaves an empty dictionary in place, so the table
                // is not queried again and every cached read finds nothing.
                if (table != null && table.Rows.Count > 0)
                {
                    string key;
                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        key = row[Resources.ResourceLookup.GetString(2488)].ToString();
                        // With duplicate keys in the table the first row read wins; later rows for
                        // that key are skipped instead of throwing.
                        if (!settingsCache.ContainsKey(key))
                        {
                            settingsCache.Add(key, row[Resources.ResourceLookup.GetString(2476)].ToString());
                        }
                    }
                }
            }
            return settingsCache;
        }

        /// <summary>
        /// Writes one setting and returns the row count reported by the data layer, or 0 when the
        /// stored value is already equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int StorePageEntry(object key, object value)
        {
            // A key missing from the cache is treated as new and goes down the insert path.
            if (!GetSettingsCache().ContainsKey((string)key))
            {
                string[] insertColumns = new string[] { (string)LookupString(2488), (string)LookupString(2476) };
                object[] insertValues = new object[] { key, value };
                // The condition is a lookup prefix, the escaped key and a lookup suffix, so a key
                // like it's becomes it''s inside that text.
                int inserted = ExecuteUpdate(GetDatabaseInstance(), tableSuffix, insertColumns, insertValues, ConcatThree(LookupString(431962), EscapeSqlText(key), LookupString(3348)));
                // The cache is updated after the insert call, so an exception from the database
                // leaves the cache without the key.
                GetSettingsCache()[(string)key] = (string)value;
                return inserted;
            }
            // Ordinal comparison with the cached value; an equal value returns 0 and touches
            // neither the cache nor the database.
            if (StringEquals(GetSettingsCache()[(string)key], value))
            {
                return 0;
            }
            // Here the cache is changed before the update call, so if the update throws the cache
            // already holds the new value.
            GetSettingsCache()[(string)key] = (string)value;
            string[] updateColumns = new string[] { (string)LookupString(2476) };
            object[] updateValues = new object[] { value };
            return ExecuteWithParams(GetDatabaseInstance(), tableSuffix, updateColumns, updateValues, ConcatThree(LookupString(431962), EscapeSqlText(key), LookupString(3348)));
        }

        /// <summary>
        /// Turns a stored setting into a bool: false for empty text, true only for one of two
        /// lookup texts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ValidatePage(object key, bool useCache)
        {
            string value = (string)GetSettingValue(key, useCache);
            if (GetStringLength(value) <= 0)
            {
                return false;
            }
            // The first lookup text is matched case-insensitively via a culture-sensitive
            // lowercase of the value; the second needs an exact match.
            if (StringEquals(ToLowerText(value), LookupString(121796)))
            {
                return true;
            }
            if (StringEquals(value, LookupString(2684)))
            {
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FetchPageValue(object key, bool useCache)
        {
            // Starts empty so a key absent from the cache yields empty text.
            string value = "";
            if (useCache)
            {
                if (GetSettingsCache().ContainsKey((string)key))
                {
                    value = GetSettingsCache()[(string)key];
                }
            }
            else
            {
                // Bypasses the cache: the lookup text is used as a format with tableSuffix and the
                // escaped key as its two arguments, and the result is run as a scalar query.
                string query = (string)GetConfigValue(LookupString(431992), tableSuffix, EscapeSqlText(key));
                value = (string)QueryScalar(GetDatabaseInstance(), query);
            }
            // One particular lookup text is stored as a marker and comes back as empty text, so
            // callers see it the same as a missing value.
            if (StringEquals(value, LookupString(432104)))
            {
                return "";
            }
            return value;
        }

        /// <summary>
        /// Doubles each single quote so the key can sit inside a quoted SQL literal; null passes
        /// through as null.
        /// </summary>
        private static object EscapeSqlText(object value)
        {
            return value == null ? null : ((string)value).Replace("'", "''");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetSiteName()
        {
            return (string)GetSettingValue(LookupString(432122), true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDebugMode()
        {
            return GetBoolSetting(LookupString(432144), true);
        }

        /// <summary>
        /// Left-pads the decimal form of number with a lookup text until it is at least width long,
        /// then puts prefix in front.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string PadValue(object prefix, int number, int width)
        {
            string text = number.ToString();
            // Example: number 42 with width 4 and a one-character pad text adds two copies, giving
            // a length of 4; 12345 with width 3 is already long enough and gets no padding.
            while (GetStringLength(text) < width)
            {
                text = (string)ConcatStrings(LookupString(8932), text);
            }
            return (string)ConcatStrings(prefix, text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFileReadOnly(object path)
        {
            // An empty path returns false without touching the file system; a null path would
            // throw inside GetStringLength.
            if (GetStringLength(path) == 0)
            {
                return false;
            }
            System.IO.FileInfo fileInfo = new System.IO.FileInfo((string)path);
            return IsReadOnlyFile(fileInfo);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageStore()
        {
            // Each instance creation repeats the logger call; the static constructor has already
            // run before this.
            InitializeLogger();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PageStore()
        {
            // These two setup calls run before any field below is assigned, so they must not rely
            // on this class's fields.
            InitializeSettings();
            InitializeLogger();
            textValue1 = LookupString(432466);
            textValue2 = LookupString(432582);
            textValue3 = LookupString(432738);
            textValue4 = LookupString(432918);
            textValue5 = LookupString(433034);
            textValue6 = LookupString(433166);
            textValue7 = LookupString(433282);
            textValue8 = LookupString(433350);
            pagesDirectory = LookupString(433418);
            // Empty page text and a null cache, database and list make every lazy member load on
            // first use.
            pageContent = "";
            database = null;
            // -1 forces the first IsDatabaseAvailable call to run the ini-file probe.
            initState = -1;
            dateFormat = LookupString(2744);
            cultureName = LookupString(2782);
            tableSuffix = LookupString(2760);
            settingsCache = null;
            itemList = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasNextRow()
        {
            // Returns whatever StringLookup.ResourceStrings3.DisabledFlag reports; ReadPageContent
            // uses it to skip caching its fallback.
            return StringLookup.ResourceStrings3.DisabledFlag();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            // Throws NullReferenceException on null and InvalidCastException on a non-string.
            return ((string)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBasePath()
        {
            // Returns the folder from SettingsStore2.GetExecutableFolder; ReadPageContent appends
            // a file name to it directly, so any separator must come from the appended text.
            return Factories.SettingsStore2.GetExecutableFolder();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveFilePath(object path)
        {
            return ValueComparison.TextFileHelper.ReadTextFile(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConnectionString()
        {
            // Returns SettingsStore2.AhbLcMqIfpn as is; IsDatabaseAvailable appends a lookup text
            // to it to build the ini file path.
            return Factories.SettingsStore2.AhbLcMqIfpn();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TryOpenSource(object iniFile, object key)
        {
            // Asks the ini file whether the given key is enabled; IsDatabaseAvailable treats true
            // as database available.
            return ((IniFiles.IniFile)iniFile).IsKeyEnabled((string)key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TryExtractEntry(object iniFile, object key, object value)
        {
            // Writes the value under the key in the given ini file and returns that call's result.
            return ((IniFiles.IniFile)iniFile).SetValue((string)key, (string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLog(object first, object second)
        {
            // Passes both arguments through to ErrorLogger.ReportMessage unchanged.
            ErrorReporting.ErrorLogger.ReportMessage(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // Casts to Exception, so anything else throws InvalidCastException.
            return ((System.Exception)exception).Message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogException(object exception)
        {
            // Reports through ErrorLogger.ReportNoStack rather than ReportMessage.
            ErrorReporting.ErrorLogger.ReportNoStack(exception);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDatabaseReady()
        {
            // Same cached result as IsDatabaseAvailable, including its first-call probe.
            return IsDatabaseAvailable();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetBoolSetting(object key, bool useCache)
        {
            return ValidatePage(key, useCache);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int SetSetting(object key, object value)
        {
            return StorePageEntry(key, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentUser()
        {
            return TimeKeeping.TimeKeeper.NowLongTimeText();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            // String equality is ordinal and value-based; two nulls compare equal, while null
            // against empty text does not.
            return (string)first == (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDatabaseInstance()
        {
            return GetDatabase();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ExecuteWithParams(object db, object table, object columns, object values, object condition)
        {
            // Used for the update path of StorePageEntry: table, the columns to set, their values
            // and the where text.
            return ((DataAccess.SqlDataAccess)db).ExecuteDelimitedQuery((string)table, (string[])columns, (object[])values, (string)condition);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ExecuteUpdate(object db, object table, object columns, object values, object condition)
        {
            // Used for the insert path of StorePageEntry with both the key and value columns.
            return ((DataAccess.SqlDataAccess)db).ExecuteForEachResultRow((string)table, (string[])columns, (object[])values, (string)condition);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSettingValue(object key, bool useCache)
        {
            return FetchPageValue(key, useCache);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            // Uses the current culture's casing rules, so the result can differ between machines
            // with different culture settings.
            return ((string)text).ToLower();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigValue(object format, object first, object second)
        {
            // Fills the format's placeholders through TextFileHelper.FormatTextThree;
            // FetchPageValue builds its lookup query with it.
            return ValueComparison.TextFileHelper.FormatTextThree(format, first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QueryScalar(object db, object query)
        {
            // Returns the scalar text of the query; FetchPageValue passes it on unchanged apart
            // from the marker check.
            return ((DataAccess.SqlDataAccess)db).ExecuteScalarText((string)query);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveListItemAt(object list, int index)
        {
            ((List<string>)list).RemoveAt(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QueryTable(object db, object query)
        {
            return ((DataAccess.SqlDataAccess)db).GetDataTable((string)query);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object collection)
        {
            // Works for a DataRowCollection because it derives from InternalDataCollectionBase.
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnValue(object row, object column)
        {
            // Looks the column up by name; an unknown name throws ArgumentException.
            return ((System.Data.DataRow)row)[(string)column];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32Value(object value)
        {
            // Convert.ToInt32 returns 0 for null, throws InvalidCastException for DBNull and
            // rounds fractions to the nearest even integer.
            return System.Convert.ToInt32(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToInt16Value(object value)
        {
            // Same conversion rules as ToInt32Value, but values outside the short range throw
            // OverflowException.
            return System.Convert.ToInt16(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFieldIndex(object db, object command)
        {
            // Runs the text through ExecuteCommand and returns its integer result.
            return ((DataAccess.SqlDataAccess)db).ExecuteCommand((string)command);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PadValueLeft(object prefix, int number, int width)
        {
            // Same result as PadValue; for example prefix "A", number 5, width 3 with a
            // one-character pad text gives "A" plus two pad copies plus "5".
            return PadValue(prefix, number, width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ExecuteCommand(object db, object procedure, object names, object values)
        {
            // Calls the named stored procedure, pairing names with values by position.
            return ((DataAccess.SqlDataAccess)db).ExecuteStoredProcedure((string)procedure, (string[])names, (object[])values);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsReadOnlyFile(object fileInfo)
        {
            return ((System.IO.FileInfo)fileInfo).IsReadOnly;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowsEnumerator(object collection)
        {
            // Returns a non-generic enumerator; callers drive it with MoveNextItem and
            // GetCurrentItem and release it through DisposeObject where it is disposable.
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            // Uses the culture-sensitive StartsWith overload of string.
            return ((string)text).StartsWith((string)prefix);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeLogger()
        {
            // Calls EntryStub.DoNothing; both constructors call this.
            Bootstrap4.EntryStub.DoNothing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeSettings()
        {
            // Calls StaticInitializer.Initialize; the static constructor runs this first, before
            // any field is set.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
