using System;
using System.IO;
using System.Text;

namespace ValueComparison
{
    // The core methods that the wrappers of TextFileHelper forward to.
    internal partial class TextFileHelper
    {
        /// <summary>
        /// Writes the content and a line break, appending only when append is set and the file
        /// exists; otherwise the file is overwritten. A missing folder is created, and a null
        /// encoding means DefaultEncoding. Failures are logged with the path and give false.
        /// </summary>
        internal static bool SaveText(object path, object content, object encoding, bool append)
        {
            try
            {
                object folder = GetDirectoryName(path);
                if (GetLength(folder ?? "") > 0 && !DirectoryExists(folder))
                {
                    CreateDirectory(folder);
                }
                FileMode mode = FileMode.Create;
                if (append && FileExists(path))
                {
                    mode = FileMode.Append;
                }
                if (encoding == null)
                {
                    encoding = DefaultEncoding;
                }
                FileStream stream = (FileStream)OpenFile(path, mode, FileAccess.Write, FileShare.ReadWrite);
                TextWriter writer = new StreamWriter(stream, (Encoding)encoding);
                WriteLineText(writer, content);
                CloseWriter(writer);
                DisposeWriter(writer);
                CloseStream(stream);
                DisposeStream(stream);
                return true;
            }
            catch (Exception ex)
            {
                RecordMessage(GetExceptionMessage(ex), path);
                return false;
            }
        }

        /// <summary>
        /// The text from index to its end.
        /// </summary>
        internal static object SubstringFromIndexCore(object text, int index)
        {
            return ((string)text).Substring(index);
        }
    }
}
