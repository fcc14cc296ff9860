/*
 * Turns a DataTable into one delimited string, and reads or writes text files, optionally undoing
 * a character-shift encoding on what is read. SerializeTable writes a header with each column's
 * name, data type and read-only flag, then the GetResource(4212) text, then every cell of every
 * row in order, with GetResource(4206) after each item. LoadText reads through ReadFileText and
 * can pass the text to Decrypt, which picks one of two rolling shift schemes from a two-character
 * marker at the start. Most work goes through small static wrappers that cast their object
 * arguments to the expected type, so a wrong type fails with InvalidCastException inside the
 * wrapper. The static constructor runs RunStartup before any member is used.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;

namespace TableExport
{
    internal partial class TableExporter
    {
        /// <summary>
        /// Set once in the constructor from GetResource(19806).
        /// </summary>
        private object instanceResource;

        /// <summary>
        /// Both steps run after the static constructor has already called RunStartup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TableExporter()
        {
            Initialize();
            // Initialize runs first, then the lookup; keep that order when adding setup steps.
            instanceResource = GetResource(19806);
        }

        /// <summary>
        /// A null table gives "". Otherwise the result is the header section, the 4212 text, and
        /// then, only if there are rows, the cell section.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string SerializeTable(DataTable c)
        {
            if (c == null)
            {
                return "";
            }
            string d = "";
            // The finally block disposes the enumerator only if it implements IDisposable, so an
            // exception inside the loop still releases it.
            IEnumerator by = (IEnumerator)GetCollectionEnumerator(GetColumns(c));
            try
            {
                while (AdvanceEnumerator(by))
                {
                    DataColumn e = (DataColumn)GetCurrent(by);
                    // Seven pieces are the text so far, the column name, a separator, the full
                    // type name from Type.ToString, a separator, the read-only flag as True or
                    // False, and a separator. Example: a writable int column named Id adds Id,
                    // sep, System.Int32, sep, False, sep.
                    string[] parts = new string[7];
                    parts[0] = d;
                    parts[1] = (string)GetColumnName(e);
                    parts[2] = (string)GetResource(4206);
                    parts[3] = GetColumnType(e).ToString();
                    parts[4] = (string)GetResource(4206);
                    parts[5] = IsColumnReadOnly(e).ToString();
                    parts[6] = (string)GetResource(4206);
                    d = (string)JoinStrings(parts);
                }
            }
            finally
            {
                IDisposable disposable = by as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // The cut runs only when a separator was written, which needs at least one column. The
            // text is cut at the last '♂' character, discarding that character and everything
            // after it.
            if (IndexOfText(d, GetResource(4206)) != -1)
            {
                d = (string)RemoveFrom(d, LastIndexOfChar(d, '♂'));
            }
            // A table with no rows returns here, so its output ends with this appended text.
            d = (string)AppendText(d, GetResource(4212));
            if (GetCount(GetRows(c)) <= 0)
            {
                return d;
            }
            IEnumerator on = (IEnumerator)GetCollectionEnumerator(GetRows(c));
            try
            {
                while (AdvanceEnumerator(on))
                {
                    DataRow o = (DataRow)GetCurrent(on);
                    // The column count is read again on every inner pass. Cells of all rows follow
                    // one another with no row marker, so a reader needs the header's column count
                    // to split rows. Example: 2 columns and 2 rows give four value-and-separator
                    // pairs in row order.
                    for (int i = 0; i < GetCount(GetColumns(c)); i++)
                    {
                        // Values go through ToString, so a DBNull cell becomes an empty string and
                        // numbers use the current culture's format.
                        d = (string)ConcatThree(d, GetRowValue(o, i).ToString(), GetResource(4206));
                    }
                }
            }
            finally
            {
                IDisposable disposable = on as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // The same trailing cut as after the header, applied to the cell section.
            if (IndexOfText(d, GetResource(4206)) != -1)
            {
                d = (string)RemoveFrom(d, LastIndexOfChar(d, '♂'));
            }
            return d;
        }

        /// <summary>
        /// Returns "" when the path does not exist. Otherwise it reads with the given encoding and,
        /// only when e is true, passes the text through Decrypt. Text without a recognised marker
        /// comes back from Decrypt unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string LoadText(string c, Encoding d, bool e)
        {
            if (!FileExists(c))
            {
                return "";
            }
            string o = (string)ReadFileText(c, d);
            if (!e)
            {
                return o;
            }
            return Decrypt(o);
        }

        /// <summary>
        /// Forwards to TextFileHelper.WriteTextWithEncoding and returns its result unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool SaveText(string c, string d, Encoding e)
        {
            return WriteFileText(c, d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string Decrypt(string c)
        {
            return DecryptShifted(c);
        }

        /// <summary>
        /// Decodes text whose first two characters are the same marker: 1234 selects
        /// DecryptStepped, and 1111 selects the scheme below. Empty text gives "". Text shorter
        /// than two characters, text whose first two characters differ, and any other marker all
        /// return the input unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string DecryptShifted(string c)
        {
            if (IsEqualText(c, ""))
            {
                return "";
            }
            if (GetLength(c) < 2 || GetCharAt(c, 0) != GetCharAt(c, 1))
            {
                return c;
            }
            if (GetCharAt(c, 0) == 1234)
            {
                return DecryptStepped(c);
            }
            if (GetCharAt(c, 0) != 1111)
            {
                return c;
            }
            // TrimEnd with an empty array strips trailing whitespace, and the two marker
            // characters are then dropped.
            char[] d = (char[])ToCharBuffer(SubstringFrom(TrimEndChars(c, new char[0]), 2));
            // The key runs 1, 2, ..., 100 and back to 1, and is subtracted from each character in
            // turn. Example: after the markers, "BDF" (66, 68, 70) minus 1, 2 and 3 gives "ABC". A
            // result below zero wraps around, since the char cast is unchecked by default.
            int e = 1;
            int o = d.Length;
            for (int i = 0; i < o; i++)
            {
                d[i] = (char)(d[i] - e);
                e++;
                if (e == 101)
                {
                    e = 1;
                }
            }
            // Rebuilds the string one char at a time, so the result has the same characters as the
            // shifted buffer.
            StringBuilder by = new StringBuilder();
            foreach (char ch in d)
            {
                AppendChar(by, ch);
            }
            return by.ToString();
        }

        /// <summary>
        /// Uses the same framing as DecryptShifted, which has already checked the 1234 marker. Here
        /// the key starts at 5 and rises by 2, and once it reaches 105 it restarts at 6. After a
        /// first cycle of odd keys 5 to 103, it repeats the even keys 6 to 104. Example: "HK" (72,
        /// 75) minus 5 and 7 gives "CD".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string DecryptStepped(string c)
        {
            char[] d = (char[])ToCharBuffer(SubstringFrom(TrimEndChars(c, new char[0]), 2));
            int o = 5;
            int length = d.Length;
            for (int i = 0; i < length; i++)
            {
                d[i] = (char)(d[i] - o);
                o += 2;
                if (o >= 105)
                {
                    o = 6;
                }
            }
            StringBuilder by = new StringBuilder();
            foreach (char ch in d)
            {
                AppendChar(by, ch);
            }
            return by.ToString();
        }

        /// <summary>
        /// Runs RunStartup once, before the first instance is built or any static member is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TableExporter()
        {
            RunStartup();
        }

        /// <summary>
        /// Forwards to Bootstrap4.EntryStub.DoNothing; the instance constructor calls this first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        /// <summary>
        /// Looks up a string by numeric id through Resources.ResourceLookup.GetString.
        /// SerializeTable uses 4206 after each item and appends 4212 after the header.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResource(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }

        /// <summary>
        /// Returns a constant and has no side effects.
        /// </summary>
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
        /// The wrappers from here on cast their object arguments to the named type and call one
        /// framework member. A wrong argument type throws InvalidCastException before the member
        /// runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c)
        {
            return ((DataTable)c).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object c)
        {
            // InternalDataCollectionBase is the shared base of DataColumnCollection and
            // DataRowCollection, so this method and GetCount serve both.
            return ((InternalDataCollectionBase)c).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object c)
        {
            return ((DataColumn)c).ColumnName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetColumnType(object c)
        {
            return ((DataColumn)c).DataType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsColumnReadOnly(object c)
        {
            return ((DataColumn)c).ReadOnly;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object c)
        {
            return string.Concat((string[])c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        /// <summary>
        /// IndexOf(string) compares using the current culture and returns -1 when the text is not
        /// found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object c, char d)
        {
            return ((string)c).LastIndexOf(d);
        }

        /// <summary>
        /// Remove(int) keeps only the characters before the index. An index outside the string
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object c, int d)
        {
            return ((string)c).Remove(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendText(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object c)
        {
            return ((DataTable)c).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object c)
        {
            return ((InternalDataCollectionBase)c).Count;
        }

        /// <summary>
        /// Reads the cell by column position; an index at or past the column count throws
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object c, int d)
        {
            return ((DataRow)c)[d];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            return ((string)c).Trim();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object c, char d)
        {
            return ((string)c).IndexOf(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitText(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }

        /// <summary>
        /// Type.GetType(string) returns null when the name cannot be resolved, rather than
        /// throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeByName(object c)
        {
            return Type.GetType((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type TypeFromHandle(System.RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreSameType(Type c, Type d)
        {
            return c == d;
        }

        /// <summary>
        /// Convert.ToBoolean accepts True or False in any case, returns false for null, and throws
        /// FormatException for any other text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ParseBool(object c)
        {
            return Convert.ToBoolean((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnReadOnly(object c, bool d)
        {
            ((DataColumn)c).ReadOnly = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ColumnsContain(object c, object d)
        {
            return ((DataColumnCollection)c).Contains((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddColumn(object c, object d)
        {
            ((DataColumnCollection)c).Add((DataColumn)d);
        }

        /// <summary>
        /// NewRow gives a row shaped like the table's columns but not yet part of it. AddRow must
        /// be called to put it in the Rows collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateRow(object c)
        {
            return ((DataTable)c).NewRow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRow(object c, object d)
        {
            ((DataRowCollection)c).Add((DataRow)d);
        }

        /// <summary>
        /// Both text comparisons use the string operators, which compare ordinally and treat two
        /// nulls as equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNotEqualText(object c, object d)
        {
            return (string)c != (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object c, int d, object e)
        {
            ((System.Data.DataRow)c)[d] = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        /// <summary>
        /// Passes the object to ErrorReporting.ErrorLogger.Log; nothing is disposed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object c)
        {
            ErrorReporting.ErrorLogger.Log(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }

        /// <summary>
        /// Both file wrappers forward to ValueComparison.TextFileHelper and return its result as it
        /// is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadFileText(object c, object d)
        {
            return ValueComparison.TextFileHelper.ReadTextFileWithEncoding(c, d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool WriteFileText(object c, object d, object e)
        {
            return ValueComparison.TextFileHelper.WriteTextWithEncoding(c, d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEqualText(object c, object d)
        {
            return (string)c == (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object c, int d)
        {
            return ((string)c)[d];
        }

        /// <summary>
        /// Given an empty array, TrimEnd removes trailing whitespace, which DecryptShifted and
        /// DecryptStepped rely on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object c, object d)
        {
            return ((string)c).TrimEnd((char[])d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToCharBuffer(object c)
        {
            return ((string)c).ToCharArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendChar(object c, char d)
        {
            return ((System.Text.StringBuilder)c).Append(d);
        }

        /// <summary>
        /// The static constructor calls this, so it runs before the class is first used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStartup()
        {
            Startup5.StaticInitializer.Run();
        }
    }
}
