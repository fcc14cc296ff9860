/*
 * Reads a tab-separated text file into a DataTable whose columns are all strings, and turns two
 * columns of such a table into a key-to-value dictionary. ReadTable passes the path and UTF-8
 * through ReadTableWith to ReadDelimitedTable, which takes the first line as column names and each
 * later line as a row. Most framework calls go through small static helpers that take and return
 * object and cast inside, so each argument must really be the type the helper casts to. The reader
 * and stream are closed only after the whole file has been read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace CsvImport
{

    internal class CsvTableLoader
    {
        /// <summary>
        /// Returns null when the file does not exist, and also when it is empty, because the table
        /// is created only once a first line has been read. The encoding argument is cast to
        /// Encoding, so it must be one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static DataTable ReadDelimitedTable(object path
                                                          , object encoding)
        {
            // Only the tab character separates fields, so commas and quote marks stay part of the
            // field text.
            char[] separators = new char[] {'\t'};
            DataTable table = null;
            if (!FileExists(path))
            {
                return null;
            }

            // FileShare.ReadWrite lets other handles keep the file open for reading or writing
            // while it is read here.
            FileStream stream = (FileStream) OpenFile(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            System.IO.TextReader reader = new StreamReader(stream, (Encoding) encoding);
            string line = ((string) ReadLineFrom(reader));
            while (line != null)
            {
                // The first line read becomes the header and is never added as a data row; the
                // continue skips the row logic for it.
                if (table == null)
                {
                    table = new DataTable();
                    string[] names = (string[]) SplitLine(line, separators);
                    foreach (string name in names)
                    {
                        // DataColumnCollection.Add throws DuplicateNameException if two header
                        // fields have the same name.
                        DataColumn column = new DataColumn(name, typeof(string));
                        AddColumn(GetColumns(table), column);
                    }
                    line = ((string) ReadLineFrom(reader));
                    continue;
                }

                string[] fields = (string[]) SplitLine(line, separators);
                // Caps the copy at the shorter of header and line: with 3 columns, "a\tb" fills
                // two cells and leaves the third DBNull, while a line of 5 fields drops the last
                // two.
                int count = MinOf(GetCount(GetColumns(table)), fields.Length);
                DataRow row = (DataRow) CreateRow(table);
                for (int index = 0; index < count; index++)
                {
                    SetItem(row, index, fields[index]);
                }

                // A blank line splits into one empty string, so it still adds a row whose first
                // cell is empty.
                AddRow(GetRows(table), row);
                line = ((string) ReadLineFrom(reader));
            }

            // The reader is closed before the stream it wraps.
            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            return table;
        }

        /// <summary>
        /// The StreamReader still checks for a byte order mark, so a file with one is read in the
        /// marked encoding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static DataTable ReadTable(object path)
        {
            return ((DataTable) ReadTableWith(path, GetUtf8Encoding()));
        }

        /// <summary>
        /// Returns an empty dictionary when the table is null, has no rows, or lacks the key
        /// column. If the value column is missing, every key maps to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static Dictionary<string, string> BuildKeyValueMap(object table
                                                                        , object keyColumn
                                                                        , object valueColumn)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            if (table != null && ((DataTable) table).Rows.Count > 0 && ((DataTable) table).Columns.Contains((string) keyColumn))
            {
                // Ordinals are looked up once so each row is read by index instead of by name.
                int keyIndex = ((DataTable) table).Columns[(string) keyColumn].Ordinal;
                int valueIndex = -1;
                if (((DataTable) table).Columns.Contains((string) valueColumn))
                {
                    valueIndex = ((DataTable) table).Columns[(string) valueColumn].Ordinal;
                }

                foreach (DataRow row in ((DataTable) table).Rows)
                {
                    // A DBNull cell gives an empty string here, so rows with an unfilled key cell
                    // all share the key "".
                    var key = row[keyIndex].ToString();
                    // The first row with a given key wins; later duplicates are skipped rather
                    // than overwriting or throwing.
                    if (!map.ContainsKey(key))
                    {
                        string value = "";
                        if (valueIndex >= 0)
                        {
                            value = row[valueIndex].ToString();
                        }

                        map.Add(key, value);
                    }
                }
            }

            return map;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool FileExists(object path)
        {
            return File.Exists((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static object OpenFile(object path
                                                                 , System.IO.FileMode mode
                                                                 , System.IO.FileAccess access
                                                                 , System.IO.FileShare share)
        {
            return System.IO.File.Open((string) path
                                          , mode
                                          , access
                                          , share);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ReadLineFrom(object reader)
        {
            return ((TextReader) reader).ReadLine();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static object SplitLine(object line
                                                                , object separators)
        {
            return ((string) line).Split((char[]) separators);
        }

        /// <summary>
        /// Returns the Type for a runtime type handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static Type TypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetColumns(object table)
        {
            return ((DataTable) table).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddColumn(object columns
                                                          , object column)
        {
            ((DataColumnCollection) columns).Add((DataColumn) column);
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of both DataColumnCollection and
        /// DataRowCollection, so this counts either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int GetCount(object collection)
        {
            return ((InternalDataCollectionBase) collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static int MinOf(int first
                                                         , int second)
        {
            return Math.Min(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static object CreateRow(object table)
        {
            return ((DataTable) table).NewRow();
        }

        /// <summary>
        /// The index must be below the table's column count; ReadDelimitedTable keeps it there
        /// through MinOf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetItem(object row, int index, object value)
        {
            ((DataRow) row)[index] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetRows(object table)
        {
            return ((DataTable) table).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddRow(object rows
                                                             , object row)
        {
            ((DataRowCollection) rows).Add((DataRow) row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void CloseReader(object reader)
        {
            ((TextReader) reader).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void DisposeReader(object reader)
        {
            ((TextReader) reader).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void CloseStream(object stream)
        {
            ((Stream) stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void DisposeStream(object stream)
        {
            ((Stream) stream).Dispose();
        }

        /// <summary>
        /// Encoding.UTF8 is the shared UTF-8 instance from the framework.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        /// <summary>
        /// Only forwards to ReadDelimitedTable, which gives the same null results for a missing or
        /// empty file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ReadTableWith(object path
                                                              , object encoding)
        {
            return ReadDelimitedTable(path, encoding);
        }
    }
}
