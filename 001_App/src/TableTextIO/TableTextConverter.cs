/*
 * Turns a DataTable into one delimited text string and rebuilds a DataTable from such text read
 * from a file. The header holds name, type and read-only flag for each column, all joined by '♂'.
 * A '≮' mark follows the header, then every cell value in row order, joined by the same separator.
 * ParseTableText reads its file through ReadTxt with decoding on, so the file's content first goes
 * through DecodeText. That step can undo either of two character-shift encodings when the first
 * two characters are an equal marker pair. WriteTxt is the matching writer for the raw text.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.IO;
using System.Data;
using System.Text;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ThoughtWorks.QRCode.Codec;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;


namespace TableTextIO
{
    internal class TableTextConverter
    {
        internal string BuildTableText(DataTable Datatable)
        {
            if (Datatable == null)
            {
                return "";
            }
            string dataStr = "";
            foreach (DataColumn item in Datatable.Columns)
            {
                // DataType is written through its ToString, the full type name such as
                // "System.Int32", which is what Type.GetType needs when the text is parsed back.
                dataStr += item.ColumnName + "♂" + item.DataType + "♂" + item.ReadOnly + "♂";
            }
            // Drops the last separator and ends the header with '≮', the mark ParseTableText splits
            // header from cells at. With no columns the result is just "≮".
            if (dataStr.IndexOf("♂") != -1)
            {
                dataStr = dataStr.Remove(dataStr.LastIndexOf("♂"));
            }
            dataStr += "≮";
            if (Datatable.Rows.Count <= 0)
            {
                return dataStr;
            }
            // Cells go out row by row with no row mark, so the reader splits rows again by
            // counting columns. A DBNull or null cell turns into an empty string here.
            foreach (DataRow row in Datatable.Rows)
            {
                int i = 0;
                for (i = 0; i < Datatable.Columns.Count; i++)
                {
                    dataStr += row[i] + "♂";
                }
            }
            if (dataStr.IndexOf("♂") != -1)
            {
                dataStr = dataStr.Remove(dataStr.LastIndexOf("♂"));
            }
            return dataStr;
        }

        internal DataTable ParseTableText(string DataTableStr, ref bool logon)
        {
            string[] lineData;
            // An absent file yields "", which after the trim below makes this method return null.
            string Header, Body, DA = ReadTxt(DataTableStr, System.Text.Encoding.UTF8, true);
            DataTable table;
            DA = DA.Trim();
            if (DA.Length == 0)
            {
                return null;
            }
            // With no '≮' the whole text is taken as header and the table gets columns but no
            // rows.
            int split = DA.IndexOf('≮');
            if (split == -1)
            {
                Header = DA;
                Body = "";
            }
            else
            {
                Header = DA.Remove(split);
                Body = DA.Substring(split + 1);
            }
            table = new DataTable();
            lineData = Header.Split('♂');
            // Header fields come in triples, for example "Name♂System.String♂False" gives one
            // writable string column.
            for (int i = 0; i < lineData.Length; i += 3)
            {
                string ColumnName = lineData[i].Trim();
                string TypeName = lineData[i + 1];
                string LoCo = lineData[i + 2];
                Type DataType = Type.GetType(TypeName);
                // Columns stored as object come back as string columns.
                if (DataType == typeof(object))
                {
                    DataType = typeof(string);
                }
                DataColumn column = new DataColumn(ColumnName, DataType);
                column.ReadOnly = Convert.ToBoolean(LoCo);
                // A repeated column name is skipped, so colNum can be smaller than the number of
                // header triples.
                if (!table.Columns.Contains(ColumnName))
                {
                    table.Columns.Add(column);
                }
            }
            int colNum = table.Columns.Count;
            try
            {
                string[] str = Body.Split('♂');
                int RowNum = str.Length % colNum;
                for (int position = 0; position < str.Length; position += colNum)
                {
                    DataRow row = table.NewRow();
                    for (int j = 0; j < colNum; j++)
                    {
                        // An empty field leaves the cell at its default, so null cells written by
                        // BuildTableText come back as DBNull rather than "". Non-empty text is
                        // converted to the column's type by the DataRow.
                        if (str[position + j] != "")
                        {
                            row[j] = str[position + j];
                        }
                    }
                    table.Rows.Add(row);
                }
            }
            catch (Exception err)
            {
                ComHelpers.ComObjectReleaser.Report("No Path - " + "," + err.Message);
            }
            return table;
        }

        internal string DecodeText(string path)
        {
            return ReadTxt1(path);
        }

        /// <summary>
        /// Returns the text unchanged unless its first two characters are equal and are one of the
        /// two marker values checked below. Those two marker characters are removed before the
        /// shift is undone.
        /// </summary>
        private string ReadTxt1(string path)
        {
            char[] txt;
            int k;
            StringBuilder txtPath;
            char txtStr;
            int i;
            if (path == "")
            {
                return "";
            }
            else if (path.Length < 2 || path[0] != path[1])
            {
                return path;
            }
            else if (path[0] == 1234)
            {
                return ReadTxt2(path);
            }
            else if (path[0] != 1111)
            {
                return path;
            }
            // TrimEnd with an empty array trims trailing whitespace before the two marker
            // characters are dropped.
            txt = path.TrimEnd(new char[] { }).Substring(2).ToCharArray();
            k = 1;
            for (i = 0; i < txt.Length; i++)
            {
                // The offset runs 1, 2, … 100 and then starts again at 1, because 'e' is 101. For
                // example, the first character after the marker, stored as 'B' (66), becomes 'A'
                // (65).
                txt[i] = (char)(txt[i] - k);
                k++;
                if (k == 'e')
                {
                    k = 1;
                }
            }
            txtPath = new StringBuilder();
            for (i = 0; i < txt.Length; i++)
            {
                txtStr = txt[i];
                txtPath.Append(txtStr);
            }
            return txtPath.ToString();
        }

        private string ReadTxt2(string path)
        {
            char[] txt;
            int n;
            StringBuilder txtPath;
            char txtStr;
            int i;
            txt = path.TrimEnd(new char[] { }).Substring(2).ToCharArray();
            n = 5;
            for (i = 0; i < txt.Length; i++)
            {
                // The offset runs 5, 7, … 103, then resets to 6 when it reaches 105. After that it
                // cycles through the even values 6 … 104.
                txt[i] = (char)(txt[i] - n);
                n += 2;
                if (n >= 105)
                {
                    n = 6;
                }
            }
            txtPath = new StringBuilder();
            for (i = 0; i < txt.Length; i++)
            {
                txtStr = txt[i];
                txtPath.Append(txtStr);
            }
            return txtPath.ToString();
        }

        //<summary>
        //讀Txt文本
        // </summary>
        internal string ReadTxt(string path, Encoding encoding, bool decode)
        {
            FileStream Opath;
            TextReader TRpath;
            string text;
            if (File.Exists(path))
            {
                // FileShare.ReadWrite allows reading a file that another writer still holds open.
                Opath = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                TRpath = new StreamReader(Opath, encoding);
                text = TRpath.ReadToEnd();
                TRpath.Close();
                TRpath.Dispose();
                Opath.Close();
                Opath.Dispose();
                if (!decode)
                {
                    return text;
                }
                // The whole file content goes to DecodeText. Plain text without a marker pair
                // comes back unchanged.
                return DecodeText(text);
            }
            else
            {
                return "";
            }
        }

        internal bool WriteTxt(string path, string str, Encoding encoding)
        {
            string tmp = Path.GetDirectoryName(path);
            FileStream Opath;
            TextWriter TRpath;
            if (!string.IsNullOrEmpty(tmp) && !Directory.Exists(tmp))
            {
                Directory.CreateDirectory(tmp);
            }
            // FileMode.Create replaces any existing file, so the previous content is lost.
            Opath = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            if (encoding != null)
            {
                TRpath = new StreamWriter(Opath, encoding);
            }
            else
            {
                TRpath = new StreamWriter(Opath);
            }
            // WriteLine adds a trailing newline; ParseTableText's Trim removes it when the text is
            // read back.
            TRpath.WriteLine(str);
            TRpath.Close();
            TRpath.Dispose();
            Opath.Close();
            Opath.Dispose();
            // The only return is true; a failure to open or write the file surfaces as an
            // exception instead.
            return true;
        }
    }
}
