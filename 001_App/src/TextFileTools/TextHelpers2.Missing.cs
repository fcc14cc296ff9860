using System;
using System.IO;
using System.Text;

namespace TextFileTools
{
    // The core methods that the wrappers of TextHelpers2 forward to.
    internal partial class TextHelpers2
    {
        /// <summary>
        /// Writes the text and a line break, appending only when append is set and the file
        /// exists; otherwise the file is overwritten. A missing folder is created, and a null
        /// encoding means UTF-8. Failures are logged with the path and give false.
        /// </summary>
        internal static bool WriteTextToFile(object path, object text, object encoding, bool append)
        {
            try
            {
                object folder = GetDirectoryName(path);
                if (!IsStringEqual(folder, "") && folder != null && !DirectoryExists(folder))
                {
                    CreateDirectory(folder);
                }
                FileMode mode = FileMode.Create;
                if (append && FileExists(path))
                {
                    mode = FileMode.Append;
                }
                if (null == encoding)
                {
                    encoding = Utf8Encoding;
                }
                FileStream stream = (FileStream)OpenFileStream(path, mode, FileAccess.Write, FileShare.ReadWrite);
                TextWriter writer = new StreamWriter(stream, (Encoding)encoding);
                WriteLine7(writer, text);
                CloseWriter(writer);
                DisposeWriter(writer);
                CloseStream(stream);
                DisposeStream(stream);
                return true;
            }
            catch (Exception e)
            {
                RecordEvent(GetExceptionMessage(e), path);
                return false;
            }
        }

        /// <summary>
        /// The text without its last count characters; "" when it is not longer than count.
        /// </summary>
        internal static object RemoveTrailingCharacters(object text, int count)
        {
            string value = (string)text;
            if (value.Length <= count)
            {
                return "";
            }
            return value.Substring(0, value.Length - count);
        }
    }
}

namespace TextFileTools
{
    internal partial class TextHelpers2
    {
        /// <summary>
        /// The value itself, or a copy of it when it is a boxed value type.
        /// </summary>
        internal static object GetValue(object value)
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value);
        }
    }
}
