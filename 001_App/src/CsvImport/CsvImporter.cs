/*
 * Parses a tab-separated text file into a DataTable of string columns, naming the columns from the
 * first line and adding one row for each later line. It also turns two named columns of such a
 * table into a key-to-value dictionary. The one-argument LoadTable reads the file as UTF-8.
 * BuildLookup accepts the null that LoadTable returns and treats it as an empty table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace CsvImport
{
    /// <summary>
    /// Reads tab-separated files into a DataTable.
    /// </summary>
    internal class CsvImporter
    {
        internal DataTable LoadTable(string csvPath, System.Text.Encoding enc)
        {
            // This stays null when the file is missing or holds no lines, so callers get null
            // rather than an empty table.
            DataTable dt = null;

            if (File.Exists(csvPath))
            {
                FileStream objFileStream = new FileStream(csvPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader objReader = new StreamReader(objFileStream, enc);
                char[] objSppArr = { '\t' };
                string strLine = objReader.ReadLine();
                if (strLine != null)
                {
                    string[] strArray = strLine.Split(objSppArr);
                    dt = new DataTable();
                    foreach (string header in strArray)
                    {
                        // Every column is typed string, and the header line fixes the column count
                        // for all later rows.
                        dt.Columns.Add(new DataColumn(header, System.Type.GetType("System.String")));
                    }

                    while ((strLine = objReader.ReadLine()) != null)
                    {
                        string[] strValues = strLine.Split(objSppArr);
                        int intCol = 0;
                        // A short line fills only its leading columns and leaves the rest DBNull,
                        // and any extra fields are dropped; with three headers, the line a<tab>b
                        // gives columnCount 2 and an empty third cell.
                        int columnCount = Math.Min(dt.Columns.Count, strValues.Length);
                        DataRow newRow = dt.NewRow();
                        while (intCol < columnCount)
                        {
                            newRow[intCol] = strValues[intCol];
                            intCol++;
                        }
                        dt.Rows.Add(newRow);
                    }
                }

                objReader.Close();
                objReader.Dispose();
                objFileStream.Close();
                objFileStream.Dispose();
            }

            return dt;
        }

        internal DataTable LoadTable(String csvPath)
        {
            return LoadTable(csvPath, System.Text.Encoding.UTF8);
        }

        internal Dictionary<string,string> BuildLookup(DataTable ds,string colNameKey,string colNameValue)
        {
            Dictionary<string, string> values=new Dictionary<string, string>();
            if (ds != null && ds.Rows.Count > 0 && ds.Columns.Contains(colNameKey))
            {
                int colOrdinalKey = ds.Columns[colNameKey].Ordinal;
                // This stays -1 when the value column is absent, so every key then maps to an
                // empty string.
                int colOrdinalValue = -1;
                if (ds.Columns.Contains(colNameValue))
                {
                    colOrdinalValue = ds.Columns[colNameValue].Ordinal;
                }
                foreach (DataRow dr in ds.Rows)
                {
                    string key = dr[colOrdinalKey].ToString();
                    // For a repeated key the first row wins and later rows are skipped; a DBNull
                    // key cell becomes the empty-string key.
                    if (!values.ContainsKey(key))
                    {
                        string value = "";
                        if(colOrdinalValue>=0)
                        {
                            value = dr[colOrdinalValue].ToString();
                        }
                        values.Add(key, value);
                    }
                }
            }
            return values;
        }
    }
}
