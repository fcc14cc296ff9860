/*
 * Converts a DataTable to and from a text format: a header of column name, type name and read-only
 * flag triples joined by '♂', followed by every cell value, also joined by '♂', with rows told
 * apart only by the column count. ToCsv builds that text, and WriteAllText can save text to disk.
 * ReadCsv loads a file through ReadAllText, which can pass it through Decode, splits header from
 * body at the first '≮', rebuilds the columns and refills rows one column count of values at a
 * time. Decode returns text unchanged unless it starts with a doubled marker character; otherwise
 * it shifts each later character down by a cycling amount.
 */
using System;
using System.IO;
using System.Text;
using System.Data;


namespace CsvTools
{
    internal class CsvConverter
    {
        /// <summary>
        /// Returns an empty string for a null table. Example: columns Id (Int32, writable) and Name
        /// (String, read-only) with one row 7, Bob give
        /// "Id♂System.Int32♂False♂Name♂System.String♂True", then the looked-up string, then
        /// "7♂Bob".
        /// </summary>
        internal string ToCsv(DataTable table)
        {
            string result;
            int columnIndex;
            if (table == null)
                return "";
            result = "";
            foreach (DataColumn column in table.Columns)
            {
                string[] parts = new string[7];
                parts[0] = result;
                parts[1] = column.ColumnName;
                parts[2] = "♂";
                parts[3] = column.DataType.ToString();
                parts[4] = "♂";
                parts[5] = column.ReadOnly.ToString();
                parts[6] = "♂";
                result = string.Concat(parts);
            }
            // Drops the trailing '♂' after the last column. With no columns there is nothing to
            // drop.
            if (result.Length > 0)
                result = result.Remove(result.LastIndexOf('♂'));
            result += LookupString(112400);
            // Both counts are checked because with no rows or no columns no values are written,
            // and the Remove below would otherwise cut into the header.
            if (table.Rows.Count > 0 && table.Columns.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    for (columnIndex = 0; columnIndex < table.Columns.Count; columnIndex++)
                    {
                        // A DBNull cell writes as empty text, which ReadCsv leaves unset when
                        // reading it back.
                        result += row[columnIndex].ToString() + "♂";
                    }
                }
                result = result.Remove(result.LastIndexOf('♂'));
            }
            return result;
        }

        /// <summary>
        /// Returns null when the file is missing or holds only whitespace, because ReadAllText
        /// gives an empty string for a missing file.
        /// </summary>
        internal DataTable ReadCsv(string path, ref bool flag)
        {
            string text;
            int separatorIndex;
            string header;
            string body;
            DataTable table;
            string[] headerParts;
            int partIndex;
            string columnName;
            string typeName;
            string readOnlyText;
            System.Type columnType;
            System.Data.DataColumn column;
            int columnCount;
            string[] values;

            text = ReadAllText(path, System.Text.Encoding.UTF8, true);
            text = text.Trim();
            if (text.Length == 0)
            {
                return null;
            }
            // Only the first '≮' splits the text, and any later one stays inside the body.
            separatorIndex = text.IndexOf('≮');
            if (separatorIndex == -1)
            {
                header = text;
            }
            else
            {
                header = text.Remove(separatorIndex);
            }
            if (separatorIndex == -1)
            {
                body = "";
            }
            else
            {
                body = text.Substring(separatorIndex + 1);
            }
            table = new System.Data.DataTable();
            // The header is read as name, type name and read-only text triples. Names are trimmed,
            // but type and flag text are not.
            headerParts = header.Split('♂');
            for (partIndex = 0; partIndex < headerParts.Length; partIndex += 3)
            {
                columnName = headerParts[partIndex].Trim();
                typeName = headerParts[partIndex + 1];
                readOnlyText = headerParts[partIndex + 2];
                columnType = Type.GetType(typeName);
                // Columns typed as object are rebuilt as string columns.
                if (columnType == typeof(object))
                {
                    columnType = typeof(string);
                }
                column = new System.Data.DataColumn(columnName, columnType);
                column.ReadOnly = Convert.ToBoolean(readOnlyText);
                // A repeated name keeps only its first column, so columnCount can be smaller than
                // the number of triples.
                if (!table.Columns.Contains(columnName))
                {
                    table.Columns.Add(column);
                }
            }
            columnCount = table.Columns.Count;
            values = body.Split('♂');
            try
            {
                int rowStart = 0;
                // The length check is needed because splitting an empty body still yields one
                // empty value, which would otherwise start a row.
                while (body.Length != 0 && rowStart < values.Length)
                {
                    System.Data.DataRow row = table.NewRow();
                    for (int valueIndex = 0; valueIndex < columnCount; valueIndex++)
                    {
                        // Empty values are skipped, so the cell keeps its default. Other text is
                        // assigned as a string and left to the column type to convert.
                        if (values[rowStart + valueIndex] != "")
                            row[valueIndex] = values[rowStart + valueIndex];
                    }
                    table.Rows.Add(row);
                    rowStart += columnCount;
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling rows, such as a short last row or a value its column
                // type rejects, is shown as a message, and the rows added so far are kept.
                TextFileUtilities.FileTextHelpers.ShowDebugMessage(LookupString(129022) + ex.Message);
            }
            return table;

        }

        internal string ReadAllText(string path, Encoding encoding, bool decode)
        {
            if (System.IO.File.Exists(path) == false)
                return "";
            // FileShare.ReadWrite lets the file be read while another process holds it open for
            // writing.
            System.IO.FileStream stream = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            System.IO.TextReader reader = new System.IO.StreamReader(stream, encoding);
            string content = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            if (decode)
            {
                return Decode(content);
            }
            else
                return content;
        }

        /// <summary>
        /// Creates or truncates the file and writes the content plus a line break, which ReadCsv's
        /// Trim removes again. Errors are thrown, not returned, so the result is true whenever the
        /// method returns.
        /// </summary>
        internal bool WriteAllText(string path, string content, Encoding encoding)
        {
            string directory = System.IO.Path.GetDirectoryName(path);
            System.IO.FileStream stream;
            System.IO.TextWriter writer;
            // Creates any missing folders first, because FileMode.Create fails on a missing
            // directory. A bare file name gives an empty directory, which is skipped.
            if (string.IsNullOrEmpty(directory) == false && System.IO.Directory.Exists(directory) == false)
                System.IO.Directory.CreateDirectory(directory);
            stream = System.IO.File.Open(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            // A null encoding falls back to StreamWriter's default UTF-8 without a byte order
            // mark.
            if (encoding == null)
                writer = new System.IO.StreamWriter(stream);
            else
                writer = new System.IO.StreamWriter(stream, encoding);
            writer.WriteLine(content);
            writer.Close();
            writer.Dispose();
            stream.Close();
            stream.Dispose();
            return true;
        }

        internal string Decode(string text)
        {
            return DecodeCore(text);
        }

        private string DecodeCore(string text)
        {
            char[] chars;
            int shift;
            int length;
            int index;
            System.Text.StringBuilder builder;
            if (text == "")
            {
                return "";
            }
            // Text whose first two characters differ is returned as is, so only a doubled marker
            // at the start selects a decoding.
            if (text[0] != text[1])
            {
                return text;
            }
            if (text[0] == 1234)
            {
                return DecodeAlternate(text);
            }
            if (text[0] != 1111)
            {
                return text;
            }

            // Drops trailing whitespace and the two marker characters. The first remaining
            // character is lowered by 1, the second by 2, and so on up to 100 for the hundredth,
            // after which the amount starts again at 1.
            chars = text.TrimEnd(new char[] { }).Substring(2).ToCharArray();
            shift = 1;
            length = chars.Length;
            for (index = 0; index < length; index++)
            {
                chars[index] = (char)(chars[index] - shift);
                shift++;
                if (shift == 101)
                    shift = 1;
            }

            builder = new System.Text.StringBuilder();
            foreach (char ch in chars)
            {
                builder.Append(ch);
            }
            return builder.ToString();

        }

        private string DecodeAlternate(string text)
        {
            char[] chars;
            int shift;
            int length;
            int index;
            System.Text.StringBuilder builder;

            chars = text.TrimEnd(new char[] { }).Substring(2).ToCharArray();
            // The shift runs 5, 7, 9 up to 103. The next step gives 105, which resets it to 6, and
            // from then on it runs 6, 8 up to 104 before resetting to 6 again.
            shift = 5;
            length = chars.Length;
            for (index = 0; index < length; index++)
            {
                chars[index] = (char)(chars[index] - shift);
                shift += 2;
                if (shift >= 105)
                    shift = 6;
            }

            builder = new System.Text.StringBuilder();
            foreach (char ch in chars)
            {
                builder.Append(ch);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Fetches a message from the resource string table by numeric id.
        /// </summary>
        private static string LookupString(int id)
        {
            return ResourceAccess.ResourceStrings.GetString(id);
        }
    }
}
