/*
 * Writes a DataTable to disk as UTF-8 text: a tab-separated line of column names, then one
 * tab-separated line per row, the same layout that LoadTable in the importer reads back. Before
 * writing, it clears the read-only flag on an existing target or creates a missing parent folder.
 * It then deletes and recreates the file. The constructor only loads seven fields from the string
 * table.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FileWorkflow
{
    internal class AppLauncher
    {
        private object text1;
        private object text2;
        private object text3;
        private object text4;
        private object text5;
        private object text6;
        private object text7;

        public AppLauncher()
        {
            text1 = StringResources.StringTable.GetString(323392);
            text2 = StringResources.StringTable.GetString(6136);
            text3 = StringResources.StringTable.GetString(323460);
            text4 = StringResources.StringTable.GetString(323704);
            text5 = StringResources.StringTable.GetString(323860);
            text6 = StringResources.StringTable.GetString(324040);
            text7 = StringResources.StringTable.GetString(324300);
        }

        public void exportDTToCSV(System.Data.DataTable dt, String savePath)
        {
            DialogResult dr;
            // An existing read-only file is made writable first, because the File.Delete below
            // would fail on it.
            if (File.Exists(savePath))
            {
                FileInfo fi = new FileInfo(savePath);
                if (fi.IsReadOnly)
                {
                    fi.IsReadOnly = false;
                }
                dr = DialogResult.Yes;
            }
            else
            {
                string folder = Path.GetDirectoryName(savePath);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                {
                    // GetDirectoryName gives an empty string for a bare file name; no folder is
                    // made then.
                    Directory.CreateDirectory(folder);
                }
                dr = DialogResult.Yes;
            }

            // Both branches above set dr to Yes, so this block runs whenever the preparation steps
            // did not throw.
            if (dr == DialogResult.Yes)
            {
                // Only a FileNotFoundException from the delete or the open is swallowed here; any
                // other exception raised outside the inner try reaches the caller.
                try
                {
                    if (File.Exists(savePath))
                    {
                        File.Delete(savePath);
                    }

                    FileStream objFileStream = new FileStream(savePath, FileMode.Create, FileAccess.Write);
                    // This matches the UTF-8 default used by the one-argument LoadTable.
                    StreamWriter objStreamWriter = new StreamWriter(objFileStream, System.Text.Encoding.GetEncoding("UTF-8"));

                    string strLData = "";
                    try
                    {
                        int i;
                        // A tab, character 9, goes between names but not after the last one, so
                        // columns A and B give the header A<tab>B.
                        for (i = 0; i <= dt.Columns.Count - 1; i++)
                        {
                            strLData += dt.Columns[i].ColumnName.ToString();
                            if (i < dt.Columns.Count - 1)
                            {
                                strLData += Convert.ToChar(9);
                            }
                        }

                        objStreamWriter.WriteLine(strLData);
                        foreach (System.Data.DataRow objRow in dt.Rows)
                        {
                            strLData = "";
                            // Each cell is written through ToString, so DBNull cells become empty
                            // fields, and the cell text is written as is, without quoting.
                            for (i = 0; i < dt.Columns.Count; i++)
                            {
                                strLData += objRow[i].ToString();
                                if (i < dt.Columns.Count - 1)
                                {
                                    strLData += Convert.ToChar(9);
                                }
                            }
                            objStreamWriter.WriteLine(strLData);
                        }
                        objStreamWriter.Close();
                        objFileStream.Close();
                    }
                    catch (Exception error)
                    {
                        // A failure while writing is shown in a message box and the streams are
                        // closed, and the exception is not passed on to the caller.
                        MessageBox.Show(error.Message);
                        objStreamWriter.Close();
                        objFileStream.Close();
                    }
                }
                catch (FileNotFoundException)
                {
                }
            }
        }
    }
}
