using System;
using System.Data;
using System.IO;
using System.Text;
using TextFileTools;

namespace DataTableTextExport
{
    partial class TableExporter
    {
        private object resourceText;

        #region Constructors

        internal TableExporter()
        {
            resourceText = LookupString(457666);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Converts a DataTable to a delimited text string: first the column descriptions
        /// (name, data type, read-only flag), then the values of all rows
        /// </summary>
        /// <param name="thisTable">dataset table</param>
        /// <returns>The datatable as a text string</returns>
        internal string ExportTable(DataTable thisTable)
        {
            if (thisTable == null)
            {
                // A null table gives an empty string, not an exception.
                return "";
            }

            string separator = LookupString(147314);
            string result = "";

            foreach (DataColumn column in thisTable.Columns)
            {
                result = result + column.ColumnName + separator + column.DataType.ToString() + separator + column.ReadOnly.ToString() + separator;
            }
            // The header ends with a separator. This cuts from the last '♂' to the end, which
            // removes that trailing separator only if the separator is that single character.
            if (result.IndexOf(separator) != -1)
            {
                result = result.Remove(result.LastIndexOf('♂'));
            }
            result += LookupString(147320);

            // With no rows the header is returned as it is, with the text of 147320 added after
            // it.
            if (thisTable.Rows.Count <= 0)
            {
                return result;
            }

            foreach (DataRow thisDataRow in thisTable.Rows)
            {
                for (int i = 0; i < thisTable.Columns.Count; i++)
                {
                    // Values are written row after row with no break between rows. Splitting them
                    // back into rows needs the column count from the header. A null cell is a
                    // DBNull and comes out as an empty string.
                    result += thisDataRow[i].ToString() + separator;
                }
            }
            if (result.IndexOf(separator) != -1)
            {
                result = result.Remove(result.LastIndexOf('♂'));
            }
            return result;
        }

        /// <summary>
        /// Reads a text file with the given encoding and optionally decodes its content
        /// </summary>
        /// <param name="s">path of the file</param>
        /// <param name="enc">encoding to be used</param>
        /// <param name="decode">decode the content if true</param>
        /// <returns>file content, or an empty string if the file does not exist</returns>
        internal string ReadText(string s, Encoding enc, bool decode)
        {
            if (!File.Exists(s))
            {
                return "";
            }
            // Only called once the file exists.
            string text = TextHelpers2.ReadTextFileWithEncoding(s, enc);
            if (decode)
            {
                return ApplyCharShift(text);
            }
            return text;
        }

        internal bool MatchesText(string b, string sCheckString, Encoding enc)
        {
            return TextHelpers2.WriteTextWithEncoding(b, sCheckString, enc);
        }

        internal string ApplyCharShift(string b)
        {
            return DecodeText(b);
        }

        /// <summary>
        /// Converts an encoded string to a readable form
        /// </summary>
        /// <param name="str">Input string</param>
        /// <returns>Decoded string, or the input if it carries no known marker</returns>
        private string DecodeText(string str)
        {
            if (str == "")
            {
                return "";
            }
            // A string counts as encoded only if its first two characters are equal. That pair is
            // the marker, and its value picks the scheme.
            if (str.Length < 2 || str[0] != str[1])
            {
                return str;
            }
            if (str[0] == 1234)
            {
                return DecodeAlternate(str);
            }
            if (str[0] != 1111)
            {
                return str;
            }

            // The two marker characters are dropped before shifting. TrimEnd with an empty array
            // trims trailing white space.
            char[] strArr = str.TrimEnd(new char[0]).Substring(2).ToCharArray();
            int iCount = 1;
            for (int i = 0; i < strArr.Length; i++)
            {
                // Shift back by a counter that runs 1, 2, ... 100 and then restarts at 1. Example:
                // the third character is lowered by 3, the 101st by 1 again.
                strArr[i] = (char)(strArr[i] - iCount);
                iCount++;
                if (iCount == 101)
                {
                    iCount = 1;
                }
            }

            StringBuilder strRet = new StringBuilder();
            foreach (char letter in strArr)
            {
                strRet.Append(letter);
            }
            return strRet.ToString();
        }

        /// <summary>
        /// Decodes a string written with the alternate step sequence
        /// </summary>
        /// <param name="str">Input line</param>
        /// <returns>Decoded string</returns>
        private string DecodeAlternate(string str)
        {
            char[] strArr = str.TrimEnd(new char[0]).Substring(2).ToCharArray();
            int iEncrytStep = 5;
            for (int i = 0; i < strArr.Length; i++)
            {
                // The step starts at 5 and grows by 2 per character. Once it reaches 105 it
                // restarts at 6, so after the first cycle it takes even values, not odd ones.
                // Example: the first three characters are lowered by 5, 7 and 9.
                strArr[i] = (char)(strArr[i] - iEncrytStep);
                iEncrytStep += 2;
                if (iEncrytStep >= 105)
                {
                    iEncrytStep = 6;
                }
            }

            StringBuilder strRet = new StringBuilder();
            foreach (char letter in strArr)
            {
                strRet.Append(letter);
            }
            return strRet.ToString();
        }
        #endregion

        internal static string LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
    }
}
