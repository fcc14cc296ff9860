/*
 * Loads four settings from a numbered string table when constructed, then passes the instance to
 * LoadSettings. ReadAndNormalizeFile decodes a text file by trying several encodings in turn until
 * IsValidText accepts one. It then applies one fixed substitution and writes the text back in the
 * system default encoding. The other static members are thin object-typed wrappers that cast their
 * arguments and forward to framework, CSV, file and SolidWorks interop calls.
 */
using System; using System.Data; using System.Text; using System.Linq; using System.Xml; using System.Collections; using System.Collections.Generic; using System.IO; using SolidWorks.Interop.sldworks; using SolidWorks.Interop.swconst; using System.Runtime.InteropServices; using System.Reflection; using System.Collections.Specialized; using System.Drawing; using System.Windows.Forms; using System.Data.OleDb; using System.Data.SqlClient; using System.Text.RegularExpressions; using System.Diagnostics; using CsvImport; using StringResources;

namespace SolidWorksTools
{
internal partial class ConfigLoader
{
    object firstSetting;
    object secondSetting;
    object thirdSetting;
    object fourthSetting;
    /// <summary>
    /// The four fields are assigned before LoadSettings receives this, so that call sees them
    /// already set.
    /// </summary>
    internal ConfigLoader() {
        firstSetting = LookupString(20224);
        secondSetting = LookupString(20356);
        thirdSetting = LookupString(20408);
        fourthSetting = LookupString(20436);
        LoadSettings(this);
    }

    string ReadAndNormalizeFile(string path)
    {
        // Encodings are tried in order: system default, ASCII, UTF-8, UTF-16 little-endian, then a
        // named encoding. Each later attempt runs only when IsValidText rejects the previous
        // result.
        string text = (string)DecodeWithEncoding(path, GetDefaultEncoding());
        if (!IsValidText(text))
        {
            text = (string)DecodeWithEncoding(path, GetAsciiEncoding());
            if (!IsValidText(text))
            {
                text = (string)DecodeWithEncoding(path, GetUtf8Encoding());
                if (!IsValidText(text))
                {
                    text = (string)DecodeWithEncoding(path, GetUnicodeEncoding());
                    if (!IsValidText(text))
                    {
                        // The last attempt is kept whether or not it passes IsValidText.
                        // GetEncoding throws if the looked-up name is not a known encoding.
                        text = (string)DecodeWithEncoding(path, GetNamedEncoding(LookupString(20464)));
                    }
                }
            }
        }
        // Replace changes every occurrence, and the result is written back in the default
        // encoding. On the next read the first attempt already matches, so the fallbacks are
        // skipped.
        text = (string)ReplaceText(text, LookupString(20480), LookupString(20504));
        // The write result is ignored, so the normalized text is returned even when saving fails.
        TryWriteText(path, text, GetDefaultEncoding());
        return text;
    }

    internal static object LookupString(int c)
    {
        
         return StringResources.StringTable.GetString(c);
        
    }

    internal static object GetDefaultEncoding()
    {
        
         return System.Text.Encoding.Default;
        
    }

    internal static object DecodeWithEncoding(object c, object d)
    {
        
         return TextFileTools.TextHelpers2.ReadTextFileWithEncoding(c, d);
        
    }

    internal static object GetAsciiEncoding()
    {
        
         return System.Text.Encoding.ASCII;
        
    }

    internal static object GetUtf8Encoding()
    {
        
         return System.Text.Encoding.UTF8;
        
    }

    internal static object GetUnicodeEncoding()
    {
        
         return System.Text.Encoding.Unicode;
        
    }

    internal static object GetNamedEncoding(object c)
    {
        
         return System.Text.Encoding.GetEncoding((string)c);
        
    }

    internal static object ReplaceText(object c, object d, object e)
    {
        
         return ((string)c).Replace((string)d, (string)e);
        
    }

    internal static bool TryWriteText(object c, object d, object e)
    {
        
         return TextFileTools.TextHelpers2.WriteTextWithEncoding(c, d, e);
        
    }

    internal static int IndexOfText(object c, object d)
    {
        
         return ((string)c).IndexOf((string)d);
        
    }

    internal static int GetTextLength(object c)
    {
        
         return ((string)c).Length;
        
    }

    internal static object UnwrapValue(object c)
    {
        
         return FileTools.FileHelper.ParseDirectorySpec(c);
        
    }

    internal static object ToLowerText(object c)
    {
        
         // ToLower uses the current culture, so the result can differ between machines.
         return ((string)c).ToLower();
        
    }

    internal static bool EndsWithText(object c, object d)
    {
        
         return ((string)c).EndsWith((string)d);
        
    }

    internal static object ConcatFourParts(object c, object d, object e, object o)
    {
        
         // string.Concat treats a null part as empty, so ("a", null, "b", "c") gives "abc".
         return string.Concat((string)c,(string)d,(string)e,(string)o);
        
    }

    internal static bool FileExists(object c)
    {
        
         return System.IO.File.Exists((string)c);
        
    }

    internal static DateTime GetLastWriteTime(object c)
    {
        
         return System.IO.File.GetLastWriteTime((string)c);
        
    }

    internal static bool IsNewerThan(DateTime c, DateTime d)
    {
        
         // Strictly later only. Equal timestamps give false, so a file written at the same instant
         // does not count as newer.
         return c > d;
        
    }

    internal static object ReadTextWithEncoding(object c, object d, object e)
    {
        
         return ((CsvImport.CsvImporter)c).LoadTable((string)d,(System.Text.Encoding)e);
        
    }

    internal static object GetRows(object c)
    {
        
         return ((System.Data.DataTable)c).Rows;
        
    }

    internal static int GetCount(object c)
    {
        
         // The cast works for a DataTable's Rows because DataRowCollection derives from
         // InternalDataCollectionBase.
         return ((System.Data.InternalDataCollectionBase)c).Count;
        
    }

    internal static object BindMember(object c, object d)
    {
        
         return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(c,d);
        
    }

    internal static int GetDocumentType(object c)
    {
        
         // This is IModelDoc2's own GetType, which returns the SolidWorks document type as an int.
         // It is not object.GetType.
         return ((SolidWorks.Interop.sldworks.IModelDoc2)c).GetType();
        
    }

    internal static bool AreEqualStrings(object c, object d)
    {
        
         // String == compares values ordinally. Two nulls are equal, and a non-string argument
         // throws InvalidCastException.
         return (string)c == (string)d;
        
    }

    internal static int GetTableType(object c)
    {
        
         return ((SolidWorks.Interop.sldworks.ITableAnnotation)c).Type;
        
    }

    internal static object JoinThreeStrings(object c, object d, object e)
    {
        
         return string.Concat((string)c,(string)d,(string)e);
        
    }

    internal static void ReleaseComObject(object c)
    {
        
         ProcessAutomation.WindowAutomator.ReleaseComObject(c);
        
    }
}
}
