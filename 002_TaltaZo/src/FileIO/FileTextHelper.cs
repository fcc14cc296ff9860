/*
 * Provides file reading and writing, encoding conversion, character-width splitting,
 * numeric-string incrementing, delimiter extraction and placeholder replacement for the rest of
 * the program. Readers and writers that receive a null encoding fall back to the shared
 * DefaultEncoding field, which the static constructor sets to UTF-8. Built-in patterns,
 * separators, labels and log messages are not literals but texts fetched from
 * ResourceHost.StringTable by numeric id through LookupStringById. Most methods route through the
 * thin object-typed wrappers at the end, which cast their arguments, so a value of the wrong type
 * fails there with an InvalidCastException. Write failures are reported through
 * TraceLogging.LogWriter, and the methods return false rather than throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace FileIO
{
/// <summary>
/// 文件与字符串操作
/// </summary>
    partial class FileTextHelper
    {
        /// <summary>
        /// Encoding used wherever a caller passes null. The static constructor assigns
        /// Encoding.UTF8 before any member can run, so every defaulted read and write is UTF-8.
        /// Writers using it emit a byte order mark at the start of a file, because Encoding.UTF8
        /// carries a preamble and StreamWriter writes it at stream position 0.
        /// </summary>
        internal static object DefaultEncoding;

        internal FileTextHelper()
        {
            // Each new instance repeats the startup call the static constructor already made, so
            // InitializeDependencies runs once for the type and again for every instance.
            InitializeDependencies();
        }

        static FileTextHelper()
        {
            // Startup initialization runs before DefaultEncoding is assigned, so it completes
            // before any code can read the default encoding.
            InitializeDependencies();
            DefaultEncoding = GetUtf8Encoding();
        }

        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="path">路径,文件名</param>
        /// <param name="bytes"></param>
        /// <returns>成功true,失败false</returns>
internal bool TrySaveBytes(string path,byte[] bytes)
		{
			// FileMode.Create truncates an existing file, so the bytes replace its whole content.
			// Any exception, such as a null array, a bad path or a sharing conflict, is swallowed,
			// and the method returns false.
			try
			{
				Stream stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
				stream.Write(bytes, 0, bytes.Length);
				stream.Flush();
				stream.Dispose();
				return true;
			}catch{
                return false;
            }
		}

        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="path">路径,文件名</param>
        /// <param name="bytes"></param>
        /// <param name="length"></param>
        /// <returns>成功true,失败false</returns>
internal bool TrySaveBytes(string path,byte[] bytes,int length)
		{
			// Writes only the first length bytes of the array. A length larger than the array
			// makes Write throw, and the method then returns false.
			try
			{
				Stream stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
				stream.Write(bytes, 0, length);
				stream.Flush();
				stream.Dispose();
				return true;
			}catch{
                return false;
            }
		}

        /// <summary>
        /// 读取文件到byte[]
        /// </summary>
        /// <param name="path">路径,文件名</param>
        /// <returns>byte[]</returns>
internal byte[] ReadFileBytes(string path)
		{
            byte[] bytes;
			try
			{
                // A missing file gives null. Any exception raised later gives a one-element array
                // instead. For example, a file over int.MaxValue bytes makes Convert.ToInt32
                // overflow. Callers can therefore tell the missing-file case apart from a read
                // failure only by the null.
                FileInfo fileInfo = new FileInfo(path);
                if(fileInfo.Exists==false){
                    return null;
                }
                int length = Convert.ToInt32(fileInfo.Length);
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                bytes = new byte[length];
                length = fs.Read(bytes, 0, bytes.Length);
                fs.Dispose();
			}catch{
                byte[] buffer = new byte[(1)];
                bytes = buffer;
            }
			return bytes;
		}

        /// <summary>
        /// 字符串转码
        /// </summary>
        /// <param name="text"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
internal string ConvertEncoding(string text,Encoding from,Encoding to)
		{
            // The text is encoded with from, the bytes are converted to to, and then decoded with
            // to. Characters that either encoding cannot represent come back as that encoding's
            // replacement fallback, so the result is the text filtered through both character
            // sets.
            byte[] sourceBytes = from.GetBytes(text.ToCharArray());
            byte[] buffer = Encoding.Convert(from, to, sourceBytes);
            return to.GetString(buffer);
		}

        /// <summary>
        /// 读取文件到字符串
        /// </summary>
        /// <param name="path">文件路径,文件名</param>
        /// <returns>文件内容</returns>
internal static string ReadFileText(object path)
		{
	        // A missing file reads as an empty string, which is the same result an empty file
	        // gives.
	        FileInfo fileInfo = new FileInfo((string)path);
			if(fileInfo.Exists==false)
			{
			    return "";
			}
            FileStream fileStream = File.Open((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Reads with Encoding.Default rather than the UTF-8 DefaultEncoding field. This
            // StreamReader constructor still detects a byte order mark at the start of the file
            // and prefers it.
            StreamReader reader = new StreamReader(fileStream, Encoding.Default);
            string content = reader.ReadToEnd();
		        reader.Close();
			    reader.Dispose();
			    fileStream.Close();
			    fileStream.Dispose();
			return content;
		}

		/// <summary>
		/// 读取文件到字符串
		/// </summary>
		/// <param name="path">文件路径,文件名</param>
		/// <param name="encoding">编码方式</param>
		/// <returns>文件内容</returns>
internal static string ReadTextWithEncoding(object path, object encoding)
		{
			// A missing file gives an empty string before any stream is opened.
			FileInfo fileInfo = new FileInfo((string)path);
		    if(fileInfo.Exists==false)
			{
			    return "";
			}
			FileStream fileStream = File.Open((string) path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		    // A null encoding falls back to DefaultEncoding (UTF-8). A byte order mark in the file
		    // still overrides the chosen encoding, because this StreamReader constructor detects
		    // marks.
		    if (encoding == null) 
			{
		        encoding = DefaultEncoding;
		    }
			StreamReader reader = new StreamReader(fileStream, (Encoding) encoding);
		    string content = reader.ReadToEnd();
			reader.Close();
			reader.Dispose();
			fileStream.Close();
			fileStream.Dispose();
			return content;
		}

		/// <summary>
		/// 读取文件到List string
		/// </summary>
		/// <param name="path">文件路径,文件名</param>
		/// <param name="encoding">编码方式</param>
		/// <param name="allowBlank">允许存在空白行</param>
		/// <returns>文件内容</returns>
internal static List<string> ReadLines(object path, object encoding, bool allowBlank)
		{
			List<string> contents = new List<string>();
			// A missing file gives one empty entry. Lines read from an existing file start at
			// index 0.
			contents.Add("");
			FileInfo fileInfo = new FileInfo((string)path);
			if (!fileInfo.Exists)
			{
				return contents;
			}
			// Once the file is known to exist, the placeholder entry is removed, so an existing
			// empty file yields an empty list rather than one empty entry.
			contents.Clear();
			if (encoding == null)
			{
				encoding = DefaultEncoding;
			}
			FileStream fileStream = File.Open((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			StreamReader reader = new StreamReader(fileStream, (Encoding)encoding);
			// ReadLine splits on \n, \r and \r\n and strips the terminators, so the list holds
			// bare line texts.
			string line = reader.ReadLine();
			while (line != null)
			{
				// Only zero-length lines count as blank, and a line holding just spaces is always
				// kept. With allowBlank false, the lines "a", "" and " " give ["a", " "].
				if (line.Length == 0)
				{
					if (allowBlank)
					{
						contents.Add(line);
					}
				}else{
					contents.Add(line);
				}
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
			fileStream.Close();
			fileStream.Dispose();
			return contents;
		}

        /// <summary>
        /// 读取文件到字符串(UTF8)
        /// </summary>
        /// <param name="path">文件路径,文件名</param>
        /// <returns>文件内容</returns>
internal static string ReadFileDecoded(object path)
		{
			// A missing file returns an empty string before its length is read.
			if(FileExists(path)==false)
			{
			    return "";
			}
			FileInfo fileInfo = new FileInfo((string)path);
			// The length conversion sits outside the try. A file longer than int.MaxValue bytes
			// therefore throws an OverflowException to the caller, while read errors return an
			// empty string.
			int length = Convert.ToInt32(fileInfo.Length);
			byte[] bytes = new byte[length];
			try{
				FileStream fileStream = new FileStream((string)path,FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				length = fileStream.Read(bytes, 0, bytes.Length);
                fileStream.Dispose();
			}catch{
				return "";
			}
			// The raw bytes are decoded with Encoding.UTF8.GetString, which does no
			// byte-order-mark detection, so a leading mark stays in the result as U+FEFF.
			return Encoding.UTF8.GetString(bytes);
		}
		
		/// <summary>
		/// 覆盖写入文件(按行)
		/// </summary>
		/// <param name="path">路径,文件名</param>
		/// <param name="list">行内容</param>
		/// <param name="encoding">编码,null时使用默认编码</param>
		/// <returns>成功true,失败false</returns>
internal static bool WriteListToFile(object path,List<string> list,object encoding)
		{
			// Each line gets AppendLine, and WriteTextFile then writes the whole text with
			// WriteLine. The file therefore ends with one extra line terminator: ["a","b"] becomes
			// a, newline, b, newline, newline.
			StringBuilder stringBuilder = new StringBuilder();
			foreach(string line in list){
				stringBuilder.AppendLine(line);
			}
			return WriteTextFile(path,stringBuilder.ToString(),encoding);
		}

        /// <summary>
        /// 覆盖写入文件(默认编码)
        /// </summary>
        /// <param name="path">路径,文件名</param>
        /// <param name="data">文件内容</param>
        /// <returns>成功true,失败false</returns>
internal static bool WriteText(object path,object data)
		{
			// Passes a null encoding through WriteTextEncoded to WriteTextFile, which substitutes
			// the UTF-8 DefaultEncoding.
			return WriteTextEncoded(path,data,null);
		}

		/// <summary>
		/// 覆盖写入文件
		/// </summary>
		/// <param name="path">路径,文件名</param>
		/// <param name="data">文件内容</param>
		/// <param name="encoding">编码,null时使用默认编码</param>
		/// <returns>成功true,失败false</returns>
internal static bool WriteTextFile(object path,object data,object encoding)
		{
			try
			{
		        // A missing parent directory is created first. A bare file name has an empty
		        // directory name, so this step is skipped and the file goes in the current
		        // directory.
		        string directoryPath = Path.GetDirectoryName((string)path);
                if(!string.IsNullOrEmpty(directoryPath) && Directory.Exists(directoryPath)==false){
		            Directory.CreateDirectory(directoryPath);
                }
	            // FileMode.Create truncates any existing file. WriteLine then adds
	            // Environment.NewLine after data, so the file always ends with a line terminator.
	            FileStream fileStream = File.Open((string)path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
	            if(encoding==null){
		            encoding = DefaultEncoding;
		        }
	            StreamWriter writer = new StreamWriter(fileStream, (Encoding)encoding);
	            writer.WriteLine((string)data);
	            writer.Close();
	            writer.Dispose();
	            fileStream.Close();
	            fileStream.Dispose();
		    }catch(Exception ex){
				// Any exception, including a failed directory creation or a null path, is logged.
				// The message is the text at id 4718, the exception message, the text at id 106
				// and the path. The method then reports false.
				TraceLogging.LogWriter.LogPlain(ResourceHost.StringTable.GetString(4718) + ex.Message + ResourceHost.StringTable.GetString(106) + path);
	            return false;
			}
			return true;
		}
		
		/// <summary>
		/// 追加写入文件
		/// </summary>
		/// <param name="path">路径,文件名</param>
		/// <param name="data">文件内容</param>
		/// <param name="encoding">编码,null时使用默认编码</param>
		/// <returns>成功true,失败false</returns>
internal static bool AppendTextFile(object path,object data,object encoding)
		{
			try
			{
				// An existing file is opened for appending, and a missing one is created. Unlike
				// WriteTextFile, this method does not create a missing parent directory, so that
				// case is logged and returns false.
				FileMode fileMode = FileMode.Append;
				if(FileExists(path)==false){
					fileMode = FileMode.Create;
				}
				FileStream fileStream = File.Open((string)path, fileMode, FileAccess.Write, FileShare.Write);
				if(encoding==null){
					encoding = DefaultEncoding;
				}
				StreamWriter streamWriter = new StreamWriter(fileStream, (Encoding)encoding);
				// The data is followed by a line terminator. A byte order mark from a UTF-8
				// default is written only when the file starts empty, because StreamWriter writes
				// the preamble only at stream position 0.
				streamWriter.WriteLine((string)data);
				streamWriter.Close();
			    streamWriter.Dispose();
				fileStream.Close();
				fileStream.Dispose();
			}catch(Exception ex){
				// The failure is logged with the texts at ids 4736 and 106 around the exception
				// message, followed by the path.
				TraceLogging.LogWriter.LogPlain(ResourceHost.StringTable.GetString(4736)+ex.Message + ResourceHost.StringTable.GetString(106) +path);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// 写入文件
		/// </summary>
		/// <param name="path">路径,文件名</param>
		/// <param name="data">文件内容</param>
		/// <param name="isAppend">是否追加</param>
		/// <param name="encoding">编码</param>
internal void WriteTextMode(string path,string data,bool isAppend,System.Text.Encoding encoding){
			try
			{
				// Append mode is used only when isAppend is set and the file exists. Otherwise
				// FileMode.Create truncates or creates the file.
				FileMode fileMode = FileMode.Append;
				if(isAppend==false || File.Exists(path)==false){
					fileMode = FileMode.Create;
				}
				// FileMode.Append is accepted only with write-only access, so ReadWrite is
				// requested just for the Create case.
				FileAccess fileAccess = fileMode == FileMode.Append ? FileAccess.Write : FileAccess.ReadWrite;
				FileStream fileStream = File.Open(path, fileMode, fileAccess, FileShare.ReadWrite);
				// The encoding is used exactly as passed, with no fallback to DefaultEncoding. A
				// null encoding makes StreamWriter throw ArgumentNullException, which is caught
				// and logged like any other failure.
				StreamWriter streamWriter = new StreamWriter(fileStream, encoding);
				streamWriter.WriteLine(data);
				streamWriter.Close();
				streamWriter.Dispose();
				fileStream.Close();
				fileStream.Dispose();
			}catch(Exception ex){
				// Uses the same log texts as AppendTextFile. Because the method returns nothing,
				// callers cannot detect a failed write.
				TraceLogging.LogWriter.LogPlain(ResourceHost.StringTable.GetString(4736)+ex.Message + ResourceHost.StringTable.GetString(106) +path);
			}
}

		/// <summary>
		/// 字符串转码
		/// </summary>
		/// <param name="code">字符内容</param>
		/// <returns>转码后的字符串</returns>
internal string ReencodeText(string code){
			// Both code page names are fetched from the string table (ids 4782 and 4798) on every
			// call. Encoding.GetEncoding throws for an unknown name, and that exception reaches
			// the caller.
			System.Text.Encoding fromCodePage = System.Text.Encoding.GetEncoding(ResourceHost.StringTable.GetString(4782));
			byte[] sourceBytes = fromCodePage.GetBytes(code);
			System.Text.Encoding toCodePage = System.Text.Encoding.GetEncoding(ResourceHost.StringTable.GetString(4798));
			byte[] buffer = System.Text.Encoding.Convert(fromCodePage, toCodePage, sourceBytes);
			return toCodePage.GetString(buffer);
		}
		
		/// <summary>
		/// 字符串反向转码
		/// </summary>
		/// <param name="code">字符内容</param>
		/// <returns>转码后的字符串</returns>
internal string ReencodeTextVariant(string code){
			// Uses the same two code pages as ReencodeText, in the opposite order.
			System.Text.Encoding fromCodePage = System.Text.Encoding.GetEncoding(ResourceHost.StringTable.GetString(4798));
			byte[] sourceBytes = fromCodePage.GetBytes(code);
			System.Text.Encoding toCodePage = System.Text.Encoding.GetEncoding(ResourceHost.StringTable.GetString(4782));
			byte[] buffer = System.Text.Encoding.Convert(fromCodePage, toCodePage, sourceBytes);
			return toCodePage.GetString(buffer);
		}

		/// <summary>
		/// 计算字符串长度(英文1,汉字2)该方法未解决全角字符问题
		/// </summary>
		/// <param name="str">字符串</param>
		/// <returns>长度</returns>
internal static int CountCharWidth(object str)
		{
            // A character code below 255 counts as 1 and anything else as 2, so code 255 itself
            // counts as 2. For example, "a中b" has width 4, and a character outside the Basic
            // Multilingual Plane (two UTF-16 units) counts as 4.
            int length = 0;
        	char[] array = ((string)str).ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                int code = CharToInt(array[i]);
                if (code < 255)
                {
                    length = length + 1;
                }else{
                    length = length + 2;
                }
            }
			return length;
		}

		/// <summary>
		/// 数字补位
		/// </summary>
		/// <param name="number">数</param>
		/// <param name="significant">有效位数</param>
		/// <returns>字符串</returns>
internal string FormatNumber(double number,int significant){
			// Math.Round with a digit count defaults to round-half-to-even, and the rounded
			// value's default ToString supplies the text that is padded.
			number = RoundDouble(number,significant);
			string str = number.ToString();
			int positionPoint = IndexOfChar(str,'.');
			// A whole number has no '.' in its text. The text at id 4812 is appended, followed by
			// significant copies of the text at id 596.
			if(positionPoint < 0){
				str = (string)ConcatStrings(str,LookupStringById(4812));
				for(int j=0;j<significant;j++){
					str = (string)ConcatStrings(str,LookupStringById(596));
				}
				return str;
			}
			// Otherwise the fractional digits are padded with the text at id 596 up to
			// significant. For 1.5 with significant 3, the fraction "5" has length 1, so two
			// copies are appended.
			string str2=((string)SubstringFrom(str,positionPoint+1));
			int p = GetLength(str2);
			for(int i=p;i<significant;i++){
				str = (string)ConcatStrings(str,LookupStringById(596));
			}
			return str;
		}

		/// <summary>
		/// 设置数字位数问题
		/// </summary>
		/// <param name="number">数</param>
		/// <param name="significant">有效位数</param>
		/// <returns>字符串</returns>
internal string RoundDecimalString(string number,int significant){
			try
			{
				float o;
				// For two places, the parsed value is nudged 0.00499999 away from zero, and its
				// text is cut two characters after the '.'. This approximates half-up rounding by
				// truncation. If Remove throws, the inner catch returns the nudged text uncut.
				if(significant == 2){
					o=ParseFloat(number);
					o+=o < 0 ? -0.00499999f : 0.00499999f;
				    string str=o.ToString();
				    try
				    {
				        str = (string)RemoveFrom(str,IndexOfChar(str,'.')+3);
				    }
				    catch
				    {
				    }
				    return str;
				}else if(significant == 1){
					// For one place, the nudge 0.04999999 is always added, whatever the sign, and
					// the text is cut one character after the '.'.
					o=ParseFloat(number);
					o+=0.04999999f;
				    string str=o.ToString();
				    try
				    {
				        str = (string)RemoveFrom(str,IndexOfChar(str,'.')+2);
				    }
				    catch
				    {
				    }
				    return str;
				}
			}
			catch
			{
			}
			// Any significant value other than 1 or 2, or a number that fails to parse, returns
			// the input unchanged.
			return number;
		}

		/// <summary>
		/// 字符串分包
		/// </summary>
		/// <param name="str">字符串</param>
		/// <param name="rowLength">行长度(大于等于1)</param>
		/// <returns>string[]</returns>
internal string[] SplitByWidthMarker(string str,int rowLength){
			// Uses the same width rule as CountCharWidth. Whenever the running width reaches
			// rowLength, the text at id 4818 is appended and the width resets. The result is then
			// split on '∴', so any '∴' already in str also starts a new element.
			int length = 0;
        	char[] chars = (char[])ToCharArray2(str);
			string r = "";
            for (int i = 0; i < chars.Length; i++)
            {
                int code = CharToInt(chars[i]);
                if (code < 255)
                {
                    length = length + 1;
                }else{
                    length = length + 2;
                }
				r = (string)ConcatStrings(r,chars[i].ToString());
                if (length >= rowLength)
                {
					r = (string)ConcatStrings(r,LookupStringById(4818));
                    length=0;
                }
            }
			return (string[])SplitByChars(r,new char[]{'∴'});
		}

		/// <summary>
		/// 字符串分包
		/// </summary>
		/// <param name="str">字符串</param>
		/// <param name="rowLength">行长度(大于等于1)</param>
		/// <returns>List string</returns>
internal static List<string> SplitByWidth(object str,int rowLength)
		{
			// Rows close as soon as their width reaches rowLength, so a wide character can
			// overshoot: "ab中" with rowLength 3 stays one row of width 4. With rowLength 3,
			// "abcd中" gives "abc" and "d中". An empty input gives an empty list.
			List<string> list = new List<string>();
			int length = 0;
			string r = "";
			char[] chars = ((string)str).ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int code = Convert.ToInt32(chars[i]);
                if (code < 255)
                {
                    length = length + 1;
                }else{
                    length = length + 2;
                }
				r = r+chars[i];
				if (length >= rowLength)
				{
					length=0;
					list.Add(r);
					r="";
                }else if(i == chars.Length - 1){
					list.Add(r);
				}
            }
			return list;
		}

		/// <summary>
		/// 连接
		/// </summary>
		/// <param name="arr">连接对象集</param>
		/// <param name="split">分隔符</param>
		/// <param name="leadingSplit">开头加分隔符</param>
		/// <param name="keepTrailingSplit">保留末尾分隔符</param>
		/// <returns>连接后的字符串</returns>
internal static string JoinValues(object arr,object split,bool leadingSplit,bool keepTrailingSplit)
		{
			// Null and zero-length arrays give an empty string. Each element is cast to string by
			// ConcatThree, so a non-string element throws InvalidCastException.
			if(arr==null){
				return "";
			}
			if(((object[])arr).Length == 0){
				return "";
			}
			string r = "";
			if(leadingSplit){
				r = (string)ConcatStrings(r,split);
			}
			// Each element is followed by split: ["a","b"] with "," builds "a,b,". With
			// leadingSplit it builds ",a,b,".
			for(int i=0;i<((object[])arr).Length;i++){
				r =(string)ConcatThree(r,((object[])arr)[i],split);
			}
			if(keepTrailingSplit){
				return r;
			}
			// Unless the trailing separator is kept, everything from the last occurrence of split
			// is removed, which turns "a,b," into "a,b".
			if(IndexOfText(r,split) != -1){
				r = (string)RemoveFrom(r,LastIndexOfText(r,split));
			}
			return r;
		}

		/// <summary>
		/// 按内置正则去除字符
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
internal static string RemoveSpecialChars(object str){
			// Removes every match of the pattern stored at id 4824.
			return (string)ReplaceRegex(str,LookupStringById(4824),"");
		}

		/// <summary>
		/// 取末尾数字
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
internal static string GetTrailingDigits(object str){
			// Scans from the end, and each digit moves the start of the result one character left.
			// The first non-digit stops the scan. "abc123" gives "123", and a string without
			// trailing digits gives "".
			string result = "";
			for(int i = GetLength(str)-1;i>=0;i--){
				char c = GetCharAt(str,i);
				if(IsDigitChar(c) == false){
					break;
				}
				result = (string)SubstringFrom(str,i);
			}
			return result;
		}

		/// <summary>
		/// 去末尾数字
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
internal static string RemoveTrailingDigits(object str){
			// start ends at the leftmost index of the trailing digit run. "abc123" gives start 3
			// and returns "abc". An all-digit string gives 0 and returns "", and no trailing digit
			// leaves -1 and returns the input.
			int start = -1;
			for(int i = (GetLength(str)-1);i>=0;i--){
				char c = GetCharAt(str,i);
				if(IsDigitChar(c) == false){
					break;
				}
				start = i;
			}
			if(start == 0){
				return "";
			}
			if(start > 0){
				return (string)RemoveFrom(str,start);
			}
			return (string)str;
		}

		/// <summary>
		/// 字符串分离
		/// </summary>
		/// <param name="str"></param>
		/// <param name="withDotWord">数字中的'.'号是否用于分段(小数点)</param>
		/// <returns></returns>
internal static List<string> SplitDigitRuns(object str,bool withDotWord)
		{
			List<string> list = new List<string>();
			// Strings of length 0 or 1 come back as a single-element list holding the input.
			if(((string)str).Length <= 1){
				list.Add((string)str);
				return list;
			}
			bool isNumberRun = false;
			string current = "";
			char w;
			bool value;
			// Each character is classed as numeric or not, and withDotWord also counts '.' as
			// numeric. "v1.5a" gives "v","1.5","a" with the flag set, and "v","1",".","5","a"
			// without it.
			for(int i=0;i<((string)str).Length;i++){
				w = ((string)str)[i];
				value = char.IsNumber(w);
				if(value == false){
					if(withDotWord){
						if(w == '.'){
							value = true;
						}
					}
				}
				// The first character seeds the current run. Each change of class closes the run,
				// so the list alternates between numeric and non-numeric runs.
				if(i==0){
					isNumberRun = value;
					current = ((string)str).Substring(0,1);
				}else if(value == isNumberRun){
					current = current +((string)str).Substring(i,1);
				}else{
					list.Add(current);
					current = ((string)str).Substring(i,1);
					isNumberRun = value;
				}
			}
			list.Add(current);
			return list;
		}

        /// <summary>
        /// 按内置正则过滤字符
        /// </summary>
        /// <param name="source">来源字符串</param>
internal static string SanitizeFileName(object source){
			// The pattern at id 4832 also shapes the sort keys in SortByFileName and the digit
			// extraction in EvaluateTemplateValue, so changing it affects those methods too.
			return (string)ReplaceRegex(source,LookupStringById(4832),"");
		}

        /// <summary>
        /// 按内置正则取第一个匹配(不区分大小写)
        /// </summary>
        /// <param name="source">来源字符串</param>
internal static string FindFirstMatch(object source){
			// Matching ignores case, and ^ and $ match at line boundaries. With no match, the
			// failed Match's Value is an empty string.
			string regexStr = (string)LookupStringById(4848);
			Match m = (Match)MatchRegex(source,regexStr,RegexOptions.IgnoreCase|RegexOptions.Multiline);
			return (string)GetCaptureValue(m);
		}

        /// <summary>
        /// 按内置正则去除匹配内容
        /// </summary>
        /// <param name="source">来源字符串</param>
internal static string ReplaceByPattern(object source){
			// Uses the same pattern text as FindFirstMatch but with default options, so matching
			// is case-sensitive and ^ and $ anchor to the whole string. Every match is removed,
			// not just the first.
			string regexStr = (string)LookupStringById(4848);
			Regex regex = new Regex(regexStr);
			return (string)ReplaceWithRegex(regex,source,"");
		}

		/// <summary>
		/// 保留字母和数字
		/// </summary>
		/// <param name="str"></param>
		/// <returns>字符串</returns>
internal static string KeepLetters(object str){
			char[] array;
			List<char> chars = new List<char>();
			// Keeps characters for which char.IsUpper, char.IsNumber or char.IsLower is true:
			// cased letters of any script and Unicode numeric characters. Uncased letters such as
			// CJK ideographs are dropped, so "A-b_1中" gives "Ab1".
			array = (char[])ToCharArray2(str);
			for(int i=0;i<array.Length;i++){
				if(IsUpperChar(array[i])){
					chars.Add(array[i]);
				}else if(IsDigitChar(array[i])){
					chars.Add(array[i]);
				}else if(IsLowerChar(array[i])){
					chars.Add(array[i]);
				}
			}
			if(GetCharCount(chars) > 0){
				return new string((char[])CharListToArray(chars));
			}
			return "";
		}

        /// <summary>
        /// 是否只有大写,数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns>bool</returns>
internal static bool IsUpperCaseText(object str)
		{
			// True when ToUpper, under the current culture, changes nothing. Digits, punctuation,
			// uncased letters and the empty string pass, so "AB-1中" is true and "Ab" is false.
			return EqualsText(str, ToUpperText(str));
		}

        /// <summary>
        /// 判断是否匹配内置数字模式
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="def">true逐字符全部匹配,false整体匹配</param>
        /// <returns>bool</returns>
internal static bool MatchesNumericPattern(object str,bool def){
            // With def set, each single character must match the pattern at id 4884, and an empty
            // string passes. Without def, Regex.IsMatch tests the whole string and succeeds on a
            // match anywhere unless the pattern is anchored.
            string regx = (string)LookupStringById(4884);
            if(def){
                for(int i=0;i<GetLength(str);i++){
                    if(RegexIsMatch(SubstringRange(str,i,1),regx) == false){
                        return false;
                    }
                }
				return true;
            }else{
				return RegexIsMatch(str,regx);
            }
		}

		/// <summary>
		/// 统计逐字符匹配内置模式的次数
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
internal static int CountMatches(object str)
		{
            // Counts the single characters that match the same pattern as MatchesNumericPattern.
            int num = 0;
            string regx = (string)LookupStringById(4884);
            for(int i=0;i<GetLength(str);i++){
				if(RegexIsMatch(SubstringRange(str,i,1),regx)){
					num = num + 1;
				}
            }
			return num;
		}


		/// <summary>
		/// 统计字符串中属于指定字符集的字符数
		/// </summary>
		/// <param name="str"></param>
		/// <param name="regx">字符集</param>
		/// <returns></returns>
internal static int CountCharsNotIn(object str,object regx){
			// regx is treated as a plain set of characters via IndexOf, not as a regex. The result
			// counts characters of str found in it, so "a1b2" against "12" gives 2.
			int num = 0;
			char c;
			string s = (string)str;
			for(int i=0;i<GetLength(s);i++){
				c = GetCharAt(s,i);
				if(IndexOfChar(regx,c) != -1){
					num++;
				}
			}
			return num;
		}

        /// <summary>
        /// 文件名排序，类似Windows图片查看器里的排序（非字母排序即Dir）
        /// </summary>
        /// <param name="strArr"></param>
        /// <returns></returns>
internal System.Collections.Generic.List<string> SortByFileName(System.Collections.Generic.List<string>strArr)
     {
         // The Hashtable maps each built key back to the path it came from.
         Hashtable hashtable = new Hashtable();
         List<string> l = new List<string>();
         foreach (string filePath in strArr)
         {
             string fileName = filePath;
             // Only a backslash is treated as a folder separator when taking the file name.
             if (filePath.IndexOf('\\') != -1)
             {
                 fileName = filePath.Substring(filePath.LastIndexOf('\\') + 1);
             }
             // The key is the file name with matches of the pattern at id 4832 removed. It is
             // left-padded with the text at id 596 until it is at least 10 characters long, and
             // longer keys are left as they are.
             string key = SanitizeFileName(fileName);
             for (; key.Length < 10; key = ResourceHost.StringTable.GetString(596) + key)
             {
             }
             // A key already taken gets a space appended so each path keeps its own entry.
             while (hashtable.ContainsKey(key))
             {
                 key += " ";
             }
             l.Add(key);
             hashtable.Add(key, filePath);
         }
         List<string> list2 = new List<string>();
         // List.Sort uses the default culture-sensitive string comparison. Paths that share a key
         // sort in input order, because each later duplicate carries one more trailing space. The
         // output holds exactly as many paths as the input.
         l.Sort();
         int index = 0;
         while (index < l.Count)
         {
             string key = l[index];
             string str3 = hashtable[key].ToString();
             list2.Add(str3);
             index++;
         }
         return list2;
     }
 
		/// <summary>
		/// 是否含有双字节字符
		/// </summary>
		/// <param name="str">判断的字符串</param>
		/// <returns>含有编码大于255的字符时为true</returns>
internal static bool IsSingleByteText(object str)
		{
			char[] chs;
			char ch;
			bool j = false;
			// Returns true at the first character whose code exceeds 255. Strings made only of
			// codes 0–255, and the empty string, give false.
			chs = (char[])ToCharArray2(str);
			for(int i=0;i<chs.Length;i++){
				ch = chs[i];
				if(ch > 255){
					j = true;
					break;
				}
			}
			return j;
		}

		/// <summary>
		/// 是否全为数字
		/// </summary>
		/// <param name="str">判断的字符串</param>
		/// <returns></returns>
internal static bool ContainsDigit(object str){
			// Every character must pass char.IsNumber. The empty string gives true and "12a" gives
			// false. IsNumberLike delegates here.
			string x = (string)str;
			char c;
			for(int i=0;i<GetLength(x);i++){
				c = GetCharAt(x,i);
				if(IsDigitChar(c) == false){
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 是否数值
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
internal static bool IsNumericValue(object str){
			string val;
			// An input that equals the text at id 4918 alone, or the text at id 4812 alone, is
			// rejected.
			if(EqualsText(str,LookupStringById(4918))){
				return false;
			}
			if(EqualsText(str,LookupStringById(4812))){
				return false;
			}
			// A '-' anywhere requires the string to start with the text at id 4918. Removing every
			// occurrence of that text must also shorten the string by fewer than two characters.
			if(IndexOfChar(str,'-') != -1){
				if(StartsWithText(str,LookupStringById(4918)) == false){
					return false;
				}
				val = (string)ReplaceText(str,LookupStringById(4918),"");
				if(GetLength(str) - GetLength(val) >= 2){
					return false;
				}
			}
			// The same length check applies to the text at id 4812 when a '.' is present.
			if(IndexOfChar(str,'.') != -1){
				val = (string)ReplaceText(str,LookupStringById(4812),"");
				if(GetLength(str) - GetLength(val) >= 2){
					return false;
				}
			}
			// The remaining test allows only '.', '-' and char.IsNumber digits.
			string x = (string)str;
			for (int i = 0; i < GetLength(x); i++)
			{
			    char ch = GetCharAt(x,i);
			    if (ch == '.' || ch == '-')
			    {
			        continue;
			    }
			    if (IsDigitChar(ch) == false)
			    {
			        return false;
			    }
			}
			return true;
		}

		/// <summary>
		/// 是否负数
		/// </summary>
		/// <param name="str">判断的字符串</param>
		/// <returns></returns>
internal static bool StartsWithDecimalPoint(object str){
			// Requires the text at id 4918 as a prefix, and every character after the first one
			// must be a digit. A one-character input that passes the prefix test is accepted,
			// because an empty remainder passes ContainsDigit.
			return StartsWithText(str,LookupStringById(4918)) && IsNumberLike(SubstringFrom(str,1));
		}

		/// <summary>
		/// 是否匹配内置模式
		/// </summary>
		/// <param name="source"></param>
		/// <returns>bool</returns>
internal static bool IsPatternMatch(object source){
			// Regex.IsMatch with the pattern at id 4924 succeeds on a match anywhere unless the
			// pattern is anchored.
			if(RegexIsMatch(source,LookupStringById(4924))){
				return true;
			}
			return false;
		}

		/// <summary>
		/// 构造一个字符数组，主要依据dwSplitLeft和dwSplitRight来构造。结果数组中，不含dwSplitLeft和dwSplitRight的内容。
		/// </summary>
		/// <param name="dwSource">源字符串</param>
		/// <param name="dwSplitLeft">区间左分隔符。区间中不含这个字符。</param>
		/// <param name="dwSplitRight">区间右分隔符。区间中不含这个字符。</param>
		/// <returns>List &lt; string &gt;</returns>
internal static System.Collections.Generic.List<string> SplitEnclosedItems(object dwSource,char dwSplitLeft,char dwSplitRight)
		{
			string[] parts;
			List<string> items;
		    // Splits on both delimiters, then keeps each part that appears somewhere in the source
		    // wrapped as left+part+right. "a[b]c[d]" gives "b","d" and "[x][x]" gives "x" twice.
		    // Because membership is a substring test, "x[x]" also gives "x" twice.
		    parts = ((string)dwSource).Split(new char[] { dwSplitLeft,dwSplitRight});
		    items = new List<string>();
		    foreach (string each in parts)
		    {
		        String enclosed = dwSplitLeft.ToString() + each + dwSplitRight.ToString();
		        if (((string)dwSource).IndexOf(enclosed)!=-1)
		        {
		            items.Add(each);
		        }
		    }
		    return items;
		}

		/// <summary>
		/// [x]*
		/// </summary>
		/// <param name="dwSource"></param>
		/// <returns></returns>
internal static System.Collections.Generic.List<string> GetSquareBracketItems(object dwSource)
		{
			return SplitEnclosedItems(dwSource,'[',']');
		}

		/// <summary>
		/// 【x】*
		/// </summary>
		/// <param name="dwSource"></param>
		/// <returns></returns>
internal static System.Collections.Generic.List<string> GetFullWidthBracketItems(object dwSource)
		{
			return SplitEnclosedItems(dwSource,'【','】');
		}

		/// <summary>
		/// {x}*
		/// </summary>
		/// <param name="dwSource"></param>
		/// <returns></returns>
internal static System.Collections.Generic.List<string> GetBraceItems(object dwSource)
		{
			return SplitEnclosedItems(dwSource,'{','}');
		}

		/// <summary>
		/// &lt;x&gt;*
		/// </summary>
		/// <param name="dwSource"></param>
		/// <returns></returns>
internal static System.Collections.Generic.List<string> GetAngleBracketItems(object dwSource)
		{
			return SplitEnclosedItems(dwSource,'<','>');
		}

		/// <summary>
		/// "x"
		/// </summary>
		/// <param name="dwSource"></param>
		/// <returns></returns>
internal static System.Collections.Generic.List<string> GetQuotedItems(object dwSource){
			char c = '"';
			List<string> strs = new List<string>();
			// Takes the text between the first two quotes, then recurses on the rest while another
			// quote remains. 'a"b"c"d"e' gives "b","d", an empty pair gives "", and an unpaired
			// final quote is ignored.
			int p = ((string)dwSource).IndexOf(c);
			if(p >= 0 && p < ((string)dwSource).Length){
				string str2 = ((string)dwSource).Substring(p+1);
				p = str2.IndexOf(c);
				if(p >= 0 && p < str2.Length){
					string str = str2.Remove(p);
					strs.Add(str);
					str2 = str2.Substring(p+1);
					if(str2.IndexOf(c) >= 0){
						List<string> dw = GetQuotedItems(str2);
						if(dw != null && dw.Count>0){
							strs.AddRange(dw.ToArray());
						}
					}
				}
			}
			return strs;
		}

        /// <summary>
        /// 分离
        /// </summary>
        /// <param name="file">源字符串</param>
        /// <param name="pattern">分隔符</param>
        /// <param name="readArrayNumber">输出数组索引（从1开始，负数为从反方向计算）</param>
        /// <returns>字符串</returns>
internal static string GetFieldByIndex(object file,object pattern,object readArrayNumber)
		{
			string[] strs;
			int index;
			char[] cc;
			// The split character defaults to the first character of pattern.
			cc = new char[1];
			cc[0] = GetCharAt(pattern,0);
			// When the pattern has more than one character and the text holds no '∴', each
			// occurrence of the pattern is replaced with the text at id 4818 and the text is split
			// on '∴'. If '∴' is already present, only the pattern's first character splits.
			if (GetLength(pattern) > 1 && IndexOfChar(file, '∴') == -1)
			{
				file = ReplaceText(file, pattern, LookupStringById(4818));
			    cc[0] = '∴';
			}
		    strs = (string[])SplitByChars(file, cc);
			index = 1;
			try{
				// A non-numeric index makes ParseInt throw, which is caught and leaves the index
				// at 1. A null index converts to 0, which is then treated as 1.
				index = ParseInt(readArrayNumber);
			}catch{
			}
			if(index == 0){
				index = 1;
			}
			// Positive indices are 1-based: "a,b,c" with "," and 2 gives "b".
			if(index >= 1 && index <= strs.Length){
				return strs[index-1];
			}
			// Negative indices count from the end: -1 becomes 2 and gives "c", and -3 gives "a".
			// Indices out of range in either direction, such as 4 or -4, give "".
			if(index < 0){
				index = strs.Length+index;
				if(index >= 0 && index < strs.Length){
					return strs[index];
				}
			}
			return "";
		}

        /// <summary>
        /// 在允许时显示调试消息
        /// </summary>
internal static void ShowDebugMessage(object str)
        {
            // The message box appears only when the settings flag read by CanShowMessage is on.
            // Its text is the text at id 5062 followed by str.
            if (CanShowMessage())
            {
                ShowMessageBox(ConcatStrings(LookupStringById(5062), str));
            }
        }

		/// <summary>
		/// 记录log
		/// </summary>
		/// <param name="logFilePath">log文件路径</param>
		/// <param name="logContent">log内容，一个数组</param>
		/// <returns>bool</returns>
internal static bool WriteLogLines(object logFilePath,object logContent)
		{
			// An empty path falls back to the assembly directory joined with the text at id 5084.
			if(GetLength(logFilePath) == 0){
				logFilePath = ConcatStrings(GetHostContext(),LookupStringById(5084));
			}
			FileMode fileMode = FileMode.Append;
			if(FileExists(logFilePath) == false){
				fileMode = FileMode.Create;
			}
			// FileMode.Append accepts only write-only access, so ReadWrite is used just when
			// creating the file.
			FileAccess fileAccess = fileMode == FileMode.Append ? FileAccess.Write : FileAccess.ReadWrite;
			// Opening happens outside the try, so a failure to open throws to the caller rather
			// than returning false.
			FileStream fsLog = (FileStream)OpenFile(logFilePath,fileMode,fileAccess, FileShare.ReadWrite);
			// A StreamWriter without an explicit encoding writes UTF-8 without a byte order mark.
			StreamWriter swLog = new StreamWriter(fsLog);
			// A failed cast or write is swallowed, and lines written before it stay in the file.
			// Once the file opens, the method always returns true.
			try{
				string[] array=(string[])logContent;
				for (int i = 0; i < array.Length; i++)
				{
					WriteLine2(swLog,array[i]);
				}
			}
			catch  { }
			CloseWriter(swLog);
			DisposeWriter(swLog);
			CloseStream(fsLog);
			DisposeStream(fsLog);
			return true;
		}

        /// <summary>
        /// 写入一行log
        /// </summary>
        /// <param name="path">log文件路径</param>
        /// <param name="line">log内容</param>
        /// <returns>bool</returns>
internal static bool WriteSingleLine(object path,object line)
		{
		    // Wraps the line in a one-element array and sends it through WriteLinesInternal to
		    // WriteLogLines.
		    string[] lines = new string[1];
		    lines[0] = (string)line;
            return WriteLinesInternal(path,lines);
		}

		/// <summary>
		/// 字符串数字累加(支持{}区段与前导零)
		/// </summary>
		/// <param name="source">字符串数字</param>
		/// <param name="increment">增量</param>
		/// <returns>字符串数字累加后</returns>
internal static string EvaluateTemplateValue(object source,int increment)
		{
			// An empty string is returned unchanged, before any parsing.
			if(GetLength(source) == 0){
				return (string)source;
			}
			// Full-width braces only trigger a log entry (the text at id 5108), and processing
			// continues.
			if(IndexOfChar(source,'｛') != -1 || IndexOfChar(source,'｝') != -1){
				LogError(LookupStringById(5108));
			}
			int openIndex = IndexOfText(source,LookupStringById(5216));
			int closeIndex = IndexOfText(source,LookupStringById(1596));
			// When both marker texts are present in order and splitting on '{' and '}' yields
			// exactly three parts, only the middle part is incremented, by recursion, and the two
			// markers are put back around it.
			if(openIndex >= 0 && closeIndex > 0 && closeIndex > openIndex){
				string[] parts = (string[])SplitByChars(source,new char[]{'{','}'});
				if(parts.Length == 3){
					parts[1] = (string)EvaluateTemplateCall(parts[1],increment);
					string[] pieces = new string[5];
					pieces[0] = parts[0];
					pieces[1] = (string)LookupStringById(5216);
					pieces[2] = parts[1];
					pieces[3] = (string)LookupStringById(1596);
					pieces[4] = parts[2];
					return (string)ConcatStringArray(pieces);
				}
			}
			try{
				if(IsNumberLike(source)){
					// An all-digit input is parsed and incremented directly when it equals the
					// text at id 596 or its first character differs from that text. Overflow or
					// parse errors are swallowed, and the general path below then runs.
					if(EqualsText(source,LookupStringById(596)) || NotEqualsText(SubstringRange(source,0,1),LookupStringById(596))){
						long n = ParseLong(source) + increment;
						return n.ToString();
					}
				}
			}catch{}

			string result;
			try{
				// Digits are gathered by removing matches of the pattern at id 4832 from the
				// source.
				string digits = (string)SanitizeFileNameCall(source);
				bool hasLeadingZero = false;
				// When the gathered digits start with the text at id 596, the text at id 5222 is
				// placed in front before parsing. The first two characters of the sum's text are
				// then dropped.
				if(StartsWithText(digits,LookupStringById(596))){
					hasLeadingZero = true;
					digits = (string)ConcatStrings(LookupStringById(5222),digits);
				}
				long sum = ParseLong(digits) + increment;
				string number = sum.ToString();
				if(hasLeadingZero){
					number = (string)SubstringFrom(number,2);
				}
				char[] numberChars = (char[])ToCharArray2(number);
				char[] sourceChars = (char[])ToCharArray2(source);
				int used = 0;
				// The sum's digits overwrite the source's digit characters from right to left, and
				// non-digits stay in place. A sum text of "105" on the source "a1b04" gives
				// "a1b05".
				for (int i = sourceChars.Length - 1; i >= 0; i--)
				{
					if(IsDigitChar(sourceChars[i]) == false){
						continue;
					}
					used++;
					// When the sum has fewer digits than the source has digit positions, the
					// leftmost source digits keep their old values. Extra sum digits beyond the
					// available positions are dropped.
					if(numberChars.Length - used < 0){
						continue;
					}
					sourceChars[i] = numberChars[numberChars.Length - used];
				}
				result = new string(sourceChars);
			}catch(Exception e){
				// A failure logs the source, the increment and the exception message between the
				// texts at ids 5230, 5250 and 5256, and the source is returned unchanged.
				LogMessage(ConcatStringArray(new string[]{(string)LookupStringById(5230),(string)source,(string)LookupStringById(5250),increment.ToString(),(string)LookupStringById(5256),(string)GetExceptionMessage(e)}));
				result = (string)source;
			}
			return result;
		}

        /// <summary>
        /// 字符串数字累加(保留前导零)
        /// </summary>
        /// <param name="source">字符串数字</param>
        /// <param name="increment">增量</param>
        /// <returns>字符串数字累加后</returns>
internal static string IncrementNumericString(object source,int increment)
		{
			// An empty source yields the increment itself as text.
			if(EqualsText(source,"")){
				return increment.ToString();
			}
			int sourceLength = GetLength(source.ToString());
			int incrementLength = GetLength(increment.ToString());
			// ParseLong throws a FormatException for non-digit text, and nothing here catches it.
			long n = ParseLong(source) + increment;
			// When the increment's text is at least as long as the source, the plain sum is
			// returned: "5" plus 10 gives "15".
			if(incrementLength >= sourceLength){
				return n.ToString();
			}
			int resultLength = GetLength(n.ToString());
			// Leading characters are restored by copying as many leading source characters as the
			// sum is shorter. "007" plus 1 gives 8 and then "00"+"8" = "008", while "099" plus 1
			// gives "100".
			if(resultLength < sourceLength){
				return (string)ConcatStrings(SubstringRange(source,0,sourceLength - resultLength),n.ToString());
			}
			return n.ToString();
		}

        /// <summary>
        /// 按增量生成序列(支持{}区段)
        /// </summary>
        /// <param name="source">起始字符串</param>
        /// <param name="increment">增量</param>
        /// <param name="count">生成数量</param>
        /// <returns>起始字符串及生成的序列</returns>
internal static List<string> ExpandBraceRange(object source,int increment,int count)
		{
			int openIndex = ((string)source).IndexOf(ResourceHost.StringTable.GetString(5216));
			int closeIndex = ((string)source).IndexOf(ResourceHost.StringTable.GetString(1596));
			// When both marker texts are present in order and splitting on '{' and '}' gives three
			// parts, the middle part is expanded recursively and each result is wrapped in the
			// outer text. The first item is therefore the source itself.
			if(openIndex >= 0 && closeIndex > 0 && closeIndex > openIndex){
				string[] parts = ((string)source).Split(new char[]{'{','}'});
				if(parts.Length == 3){
					List<string> inner = ExpandBraceRange(parts[1],increment,count);
					string[] items = inner.ToArray();
					for(int i=0;i<items.Length;i++){
						items[i] = string.Concat(parts[0],items[i],parts[2]);
					}
					inner.Clear();
					inner.AddRange(items);
					return inner;
				}
			}
			// values holds count generated items, and result starts with the source, so the list
			// has count+1 entries. A negative count makes the array allocation throw.
			string[] values = new string[count];
			List<string> result = new List<string>();
			result.Add((string)source);
			// The last all-digit run, searched from the right, becomes the number. Everything
			// before it is the head and everything after it the tail: "img9x" gives head "img",
			// number "9", tail "x".
			List<string> runs = SplitDigitRuns(source,false);
			int numberIndex = -1;
			string number = "";
			for(int i=runs.Count-1;i>=0;i--){
				if(ContainsDigit(runs[i])){
					number = runs[i];
					numberIndex = i;
					break;
				}
			}
			// Without any digit run, each value is the previous one with its last character
			// advanced by IncrementAlphanumeric, and increment is ignored. "ab" with count 2 gives
			// "ab","ac","ad".
			if(numberIndex == -1){
				for(int i=0;i<count;i++){
					values[i] = IncrementAlphanumeric(source);
					source = values[i];
				}
			}else{
				string head = "";
				string tail = "";
				for(int i=0;i<runs.Count;i++){
					if(i < numberIndex){
						head += runs[i];
					}else if(i > numberIndex){
						tail += runs[i];
					}
				}
				// A number of two or more characters that starts with the text at id 596 goes
				// through IncrementNumericString, which keeps its width. Otherwise Int64
				// arithmetic is used: "img9x" with increment 1 and count 2 gives
				// "img9x","img10x","img11x".
				if(number.StartsWith(ResourceHost.StringTable.GetString(596)) && number.Length >= 2){
					for(int i=0;i<count;i++){
						number = IncrementNumericString(number,increment);
						values[i] = string.Concat(head,number,tail);
					}
				}else{
					long value = Convert.ToInt64(number);
					for(int i=0;i<count;i++){
						value += increment;
						values[i] = string.Concat(head,value.ToString(),tail);
					}
				}
			}
			result.AddRange(values);
			return result;
		}

        /// <summary>
        /// 末位字母或数字累加
        /// </summary>
        /// <param name="source">字符串</param>
        /// <returns>累加后的字符串</returns>
internal static string IncrementAlphanumeric(object source)
		{
			// An empty source makes GetCharAt read index -1 and throw.
			int code = GetCharAt(source,GetLength(source)-1);
			string suffix = "";
			string head = (string)SubstringRange(source,0,GetLength(source)-1);
			// 'A'–'Y' and 'a'–'y' advance one letter. 'Z' and 'z' stay as they are and get the
			// text at id 5272 or 5278 appended. '0'–'8' advance and '9' becomes 'A', and any other
			// character is kept. "x5" gives "x6" and "ab9" gives "abA".
			if(code >= 65 && code <= 90){
				if(code == 90){
					suffix = (string)LookupStringById(5272);
				}else{
					code++;
				}
			}else if(code >= 97 && code <= 122){
				if(code == 122){
					suffix = (string)LookupStringById(5278);
				}else{
					code++;
				}
			}else if(code >= 48 && code <= 57){
				if(code == 57){
					code = 65;
				}else{
					code++;
				}
			}
			char last = (char)code;
			return (string)ConcatThree(head,last.ToString(),suffix);
		}

        /// <summary>
        /// 左侧补位至指定长度
        /// </summary>
        /// <param name="source">字符串</param>
        /// <param name="length">长度</param>
        /// <returns>补位后的字符串</returns>
internal static string PadLeftTo(object source,int length)
		{
			// Prepends the text at id 596 until the length reaches the target. Strings already
			// long enough are returned unchanged.
			for (; GetLength(source) < length; source = ConcatStrings(LookupStringById(596), source)) {
			}
			return (string)source;
		}

        /// <summary>
        /// 按位扣减
        /// </summary>
        /// <param name="value">数</param>
        /// <param name="divisor">除数</param>
        /// <returns>结果</returns>
internal static double DivideToPrecision(double value,double divisor)
		{
			try{
				// The decimal conversion throws OverflowException for NaN, infinity or
				// out-of-range values. The catch below then returns the value unchanged.
				decimal decimalValue = DoubleToDecimal(value);
				string text = decimalValue.ToString();
				int pointIndex = IndexOfChar(text,'.');
				// Suffixes of the value's decimal text are tried from longest to shortest, and the
				// first one smaller than the divisor is subtracted. With 1234 and 10, "234" and
				// "34" are too large, "4" fits, and the result is 1230. Past the decimal point, a
				// suffix gets the text at id 5284 and zeros for the skipped digits. If nothing
				// fits or parsing fails, the value returns unchanged.
				for(int i=1;i<GetLength(text);i++){
					string tail = (string)SubstringFrom(text,i);
					if(pointIndex >= 0 && i > pointIndex){
						string prefix = (string)LookupStringById(5284);
						int zeros = i - pointIndex - 1;
						for(int j=0;j<zeros;j++){
							prefix = (string)ConcatStrings(prefix,LookupStringById(596));
						}
						tail = (string)ConcatStrings(prefix,tail);
					}
					double part = ParseDouble(tail);
					if(part < divisor){
						value -= part;
						return value;
					}
				}
				return value;
			}catch{
				return value;
			}
		}

        /// <summary>
        /// 去除首尾包裹符
        /// </summary>
        /// <param name="source">字符串</param>
        /// <param name="delimiters">包裹符(首字符与末字符)</param>
        /// <returns>字符串</returns>
internal static string UnwrapDelimiters(object source,object delimiters)
		{
			// The first and last characters of delimiters act as the left and right wrappers, so a
			// one-character delimiters string uses the same character for both. "[x]" with "[]"
			// gives "x", and "(x]" stays as it is.
			string left = (string)SubstringRange(delimiters,0,1);
			string right = (string)SubstringFrom(delimiters,GetLength(delimiters)-1);
			if(StartsWithText(source,left) && EndsWithText(source,right)){
				return (string)SubstringRange(source,1,GetLength(source)-2);
			}
			return (string)source;
		}

        /// <summary>
        /// 以指定前缀开头时取分隔符之后的内容
        /// </summary>
        /// <param name="source">字符串</param>
        /// <param name="prefix">前缀</param>
        /// <param name="separator">分隔符</param>
        /// <returns>字符串</returns>
internal static string TextAfterFirst(object source,object prefix,object separator)
		{
			// TrimStart with an empty array removes leading whitespace. A source that does not
			// then start with prefix is returned trimmed.
			source = TrimStartChars(source,new char[0]);
			if(StartsWithText(source,prefix) == false){
				return (string)source;
			}
			try{
				int index = IndexOfText(source,separator);
				// Only a separator after position 0 counts, and the cut skips exactly one
				// character past its start. "key=value" with prefix "key" and separator "=" gives
				// "value", and any exception leaves the trimmed source.
				if(index > 0){
					source = SubstringFrom(source,index + 1);
				}
			}catch{
			}
			return (string)source;
		}

        /// <summary>
        /// 以指定前缀开头时取分隔符之后的内容(分隔符位置不超过maxIndex)
        /// </summary>
        /// <param name="source">字符串</param>
        /// <param name="prefix">前缀</param>
        /// <param name="separator">分隔符</param>
        /// <param name="maxIndex">分隔符最大位置</param>
        /// <returns>字符串</returns>
internal static string TextAfterFirstBounded(object source,object prefix,object separator,int maxIndex)
		{
			source = TrimStartChars(source,new char[0]);
			if(StartsWithText(source,prefix) == false){
				return (string)source;
			}
			try{
				int index = IndexOfText(source,separator);
				// Same as TextAfterFirst, but the separator must sit at or before maxIndex.
				// "key=value" with maxIndex 2 finds "=" at 3 and returns the trimmed source
				// unchanged.
				if(index > 0 && index <= maxIndex){
					source = SubstringFrom(source,index + 1);
				}
			}catch{
			}
			return (string)source;
		}

		/// <summary>
        /// 转换bool至字符串
		/// </summary>
		/// <param name="o">bool</param>
		/// <returns>string</returns>
internal static string BoolToLabel(bool o){
			// Returns the text at id 5292 for true and at id 5300 for false. The template methods
			// use these labels for their boolean arguments.
			if(o){
				return (string)LookupStringById(5292);
			}
			return (string)LookupStringById(5300);
		}

		/// <summary>
        /// 转换bool至字符串(另一组文字)
		/// </summary>
		/// <param name="o">bool</param>
		/// <returns>string</returns>
internal static string BoolToAltLabel(bool o){
			// Returns the text at id 1042 for true and at id 1070 for false.
			if(o){
				return (string)LookupStringById(1042);
			}
			return (string)LookupStringById(1070);
		}

		/// <summary>
		/// 换行标记替换为系统换行符
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
internal static string NormalizeNewLines(object o)
		{
			// Every occurrence of the marker text at id 5308 becomes Environment.NewLine.
			return (string)ReplaceText(o,LookupStringById(5308),GetNewLine());
		}

		/// <summary>
		/// 替换模板占位符
		/// </summary>
		/// <param name="che">模板</param>
		/// <param name="fence">第一个占位符的值</param>
		/// <returns>替换后的字符串</returns>
internal static string ReplaceTemplatePair(object che,object fence)
		{
			// The placeholders without a value get empty strings, so they are removed from the
			// template.
			return (string)ReplaceTemplateTokensCore(che,fence,"","","");
		}

		/// <summary>
		/// 替换模板占位符
		/// </summary>
		/// <param name="che">模板</param>
		/// <param name="fence">第一个占位符的值</param>
		/// <param name="logic">第二个占位符的值</param>
		/// <returns>替换后的字符串</returns>
internal static string ReplaceTemplateWithFlag(object che,object fence,bool logic)
		{
			// The flag is turned into the text from BoolToLabel before it fills the second
			// placeholder.
			string s1=(string)BoolToLabelCall(logic);
			return (string)ReplaceTemplateTokensCore(che,fence,s1,"","");
		}

		/// <summary>
		/// 替换模板占位符
		/// </summary>
		/// <param name="che">模板</param>
		/// <param name="value1">第一个占位符的值</param>
		/// <param name="logic">第二个占位符的值</param>
		/// <returns>替换后的字符串</returns>
internal static string ReplaceTemplateWithFlags(object che,bool value1,bool logic)
		{
			string s1=(string)BoolToLabelCall(value1);
			string s2=(string)BoolToLabelCall(logic);
			return (string)ReplaceTemplateTokensCore(che,s1,s2,"","");
		}

		/// <summary>
		/// 替换模板占位符
		/// </summary>
		/// <param name="che">模板</param>
		/// <param name="fence">第一个占位符的值</param>
		/// <param name="logic">第二个占位符的值</param>
		/// <returns>替换后的字符串</returns>
internal static string ReplaceTemplateTriple(object che,object fence,object logic)
		{
			return (string)ReplaceTemplateTokensCore(che,fence,logic,"","");
		}
		/// <summary>
		/// 替换模板占位符
		/// </summary>
		/// <param name="che">模板</param>
		/// <param name="fence">第一个占位符的值</param>
		/// <param name="logic">第二个占位符的值</param>
		/// <param name="wrap">第三个占位符的值</param>
		/// <returns>替换后的字符串</returns>
internal static string ReplaceTemplateQuad(object che,object fence,object logic,object wrap)
		{
			return (string)ReplaceTemplateTokensCore(che,fence,logic,wrap,"");
		}

		/// <summary>
		/// 替换模板占位符并替换换行标记
		/// </summary>
		/// <param name="che">模板</param>
		/// <param name="fence">第一个占位符的值</param>
		/// <param name="logic">第二个占位符的值</param>
		/// <param name="wrap">第三个占位符的值</param>
		/// <param name="appending">第四个占位符的值</param>
		/// <returns>替换后的字符串</returns>
internal static string ReplaceTemplateTokens(object che,object fence,object logic,object wrap,object appending)
		{
			// Placeholders are replaced in a fixed order: ids 5320, 5330, 5340 and 5350, then the
			// newline marker at id 5308. A value inserted early is scanned by the later
			// replacements, so a value holding a later placeholder or the marker is itself
			// changed.
			return (string)ReplaceText(ReplaceText(ReplaceText(ReplaceText(ReplaceText(che,LookupStringById(5320),fence),LookupStringById(5330),logic),LookupStringById(5340),wrap),LookupStringById(5350),appending),LookupStringById(5308),GetNewLine());
		}

		internal static void InitializeDependencies() {
			// Startup hook shared by the static and instance constructors.
			StartupHelpers.AppStarter.Initialize();
		}

		/// <summary>
		/// The wrappers from here on cast their object parameters. A wrong type throws
		/// InvalidCastException, and a null string reaching a member call throws
		/// NullReferenceException.
		/// </summary>
		internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share) {
			return File.Open((string)path, mode, access, share);
		}

		internal static void WriteBytes(object stream, object bytes, int offset, int count) {
			((Stream)stream).Write((byte[])bytes, offset, count);
		}

		internal static void FlushStream(object stream) {
			((Stream)stream).Flush();
		}

		internal static void DisposeStream(object stream) {
			((Stream)stream).Dispose();
		}

		internal static bool FileInfoExists(object info) {
			return ((FileSystemInfo)info).Exists;
		}

		internal static long GetFileLength(object info) {
			return ((FileInfo)info).Length;
		}

		internal static int LongToInt(long value) {
			// Convert.ToInt32 throws OverflowException for values outside the int range.
			return Convert.ToInt32(value);
		}

		internal static int ReadBytes(object stream, object buffer, int offset, int count) {
			return ((Stream)stream).Read((byte[])buffer, offset, count);
		}

		internal static object ToCharArray2(object str) {
			return ((string)str).ToCharArray();
		}

		internal static object GetBytesFromChars(object encoding, object chars) {
			return ((Encoding)encoding).GetBytes((char[])chars);
		}

		internal static object ConvertBytes(object from, object to, object bytes) {
			return Encoding.Convert((Encoding)from, (Encoding)to, (byte[])bytes);
		}

		internal static object DecodeBytes(object encoding, object bytes) {
			return ((Encoding)encoding).GetString((byte[])bytes);
		}

		internal static object GetDefaultEncoding() {
			// Returns Encoding.Default, which is distinct from the DefaultEncoding field (UTF-8).
			return Encoding.Default;
		}

		internal static object ReadAllText(object reader) {
			return ((TextReader)reader).ReadToEnd();
		}

		internal static void CloseReader(object reader) {
			((TextReader)reader).Close();
		}

		internal static void DisposeReader(object reader) {
			((TextReader)reader).Dispose();
		}

		internal static void CloseStream(object stream) {
			((Stream)stream).Close();
		}

		internal static bool FileExists(object path) {
			return File.Exists((string)path);
		}

		internal static object GetUtf8Encoding() {
			return Encoding.UTF8;
		}

		internal static bool WriteTextEncoded(object path, object data, object encoding) {
			return WriteTextFile(path, data, encoding);
		}

		internal static object GetDirectoryName(object path) {
			return Path.GetDirectoryName((string)path);
		}

		internal static bool DirectoryExists(object path) {
			return Directory.Exists((string)path);
		}

		internal static object CreateDirectory(object path) {
			return Directory.CreateDirectory((string)path);
		}

		internal static void WriteLine2(object writer, object line) {
			((TextWriter)writer).WriteLine((string)line);
		}

		internal static void CloseWriter(object writer) {
			((TextWriter)writer).Close();
		}

		internal static void DisposeWriter(object writer) {
			((TextWriter)writer).Dispose();
		}

		internal static object LookupStringById(int id) {
			// Every built-in text in this class comes from ResourceHost.StringTable by id, and
			// callers cast the result to string.
			return ResourceHost.StringTable.GetString(id);
		}

		internal static object GetExceptionMessage(object exception) {
			return ((Exception)exception).Message;
		}

		internal static object ConcatFour(object a, object b, object c, object d) {
			return string.Concat((string)a, (string)b, (string)c, (string)d);
		}

		internal static void LogError(object message) {
			TraceLogging.LogWriter.LogPlain(message);
		}

		internal static object GetEncodingByName(object name) {
			return Encoding.GetEncoding((string)name);
		}

		internal static object GetBytesFromString(object encoding, object text) {
			return ((Encoding)encoding).GetBytes((string)text);
		}

		internal static int CharToInt(char c) {
			// Returns the UTF-16 code unit, so each half of a surrogate pair is measured
			// separately and is above 255.
			return Convert.ToInt32(c);
		}

		internal static double RoundDouble(double value, int digits) {
			// Math.Round with a digit count uses round-half-to-even by default.
			return Math.Round(value, digits);
		}

		internal static int IndexOfChar(object str, char c) {
			return ((string)str).IndexOf(c);
		}

		internal static object SubstringFrom(object str, int start) {
			return ((string)str).Substring(start);
		}

		internal static int GetLength(object str) {
			return ((string)str).Length;
		}

		internal static object ConcatStrings(object a, object b) {
			return string.Concat((string)a, (string)b);
		}

		internal static float ParseFloat(object str) {
			return Convert.ToSingle((string)str);
		}

		internal static object RemoveFrom(object str, int start) {
			return ((string)str).Remove(start);
		}

		internal static object SplitByChars(object str, object separators) {
			return ((string)str).Split((char[])separators);
		}

		internal static object ConcatThree(object a, object b, object c) {
			return string.Concat((string)a, (string)b, (string)c);
		}

		internal static int IndexOfText(object str, object value) {
			return ((string)str).IndexOf((string)value);
		}

		internal static int LastIndexOfText(object str, object value) {
			return ((string)str).LastIndexOf((string)value);
		}

		internal static object ReplaceRegex(object input, object pattern, object replacement) {
			return Regex.Replace((string)input, (string)pattern, (string)replacement);
		}

		internal static char GetCharAt(object str, int index) {
			return ((string)str)[index];
		}

		internal static bool IsDigitChar(char c) {
			// char.IsNumber accepts every Unicode numeric category, including characters such as
			// '²' or '½', not just '0'–'9'.
			return char.IsNumber(c);
		}

		internal static object MatchRegex(object input, object pattern, RegexOptions options) {
			return Regex.Match((string)input, (string)pattern, options);
		}

		internal static object GetCaptureValue(object capture) {
			return ((Capture)capture).Value;
		}

		internal static object ReplaceWithRegex(object regex, object input, object replacement) {
			return ((Regex)regex).Replace((string)input, (string)replacement);
		}

		internal static bool IsUpperChar(char c) {
			return char.IsUpper(c);
		}

		internal static bool IsLowerChar(char c) {
			return char.IsLower(c);
		}

		internal static int GetCharCount(object list) {
			return ((List<char>)list).Count;
		}

		internal static object CharListToArray(object list) {
			return ((List<char>)list).ToArray();
		}

		internal static object ToUpperText(object str) {
			// ToUpper follows the current culture.
			return ((string)str).ToUpper();
		}

		internal static bool EqualsText(object a, object b) {
			// The string == operator compares ordinally, and two nulls count as equal.
			return (string)a == (string)b;
		}

		internal static object SubstringRange(object str, int start, int length) {
			return ((string)str).Substring(start, length);
		}

		internal static bool RegexIsMatch(object input, object pattern) {
			// Regex.IsMatch succeeds on a match anywhere in the input unless the pattern itself is
			// anchored.
			return Regex.IsMatch((string)input, (string)pattern);
		}

		internal static bool StartsWithText(object str, object value) {
			// StartsWith(string) compares using the current culture.
			return ((string)str).StartsWith((string)value);
		}

		internal static object ReplaceText(object str, object oldValue, object newValue) {
			return ((string)str).Replace((string)oldValue, (string)newValue);
		}

		internal static bool IsNumberLike(object str) {
			// Forwards to ContainsDigit, so this is an all-digit test that returns true for an
			// empty string.
			return ContainsDigit(str);
		}

		internal static int ParseInt(object str) {
			// Convert.ToInt32 returns 0 for a null string and throws FormatException for
			// non-numeric text.
			return Convert.ToInt32((string)str);
		}

		internal static bool CanShowMessage() {
			// Gates ShowDebugMessage on a flag from PathSettings.SettingsStore.
			return PathSettings.SettingsStore.IsLogChannelEightEnabled();
		}

		internal static DialogResult ShowMessageBox(object text) {
			return MessageBox.Show((string)text);
		}

		internal static object GetHostContext() {
			// The assembly directory is the default folder for WriteLogLines.
			return PathSettings.SettingsStore.GetAssemblyDirectory();
		}

		internal static bool WriteLinesInternal(object path, object lines) {
			return WriteLogLines(path, lines);
		}

		internal static object EvaluateTemplateCall(object source, int increment) {
			return EvaluateTemplateValue(source, increment);
		}

		internal static object ConcatStringArray(object values) {
			return string.Concat((string[])values);
		}

		internal static bool NotEqualsText(object a, object b) {
			return (string)a != (string)b;
		}

		internal static long ParseLong(object str) {
			return Convert.ToInt64((string)str);
		}

		internal static object SanitizeFileNameCall(object str) {
			return SanitizeFileName(str);
		}

		internal static void LogMessage(object message) {
			// Logs through LogIfEnabled, whereas LogError and the write failures call LogPlain.
			TraceLogging.LogWriter.LogIfEnabled(message);
		}

		internal static decimal DoubleToDecimal(double value) {
			// The explicit decimal cast throws OverflowException for NaN, infinity or magnitudes
			// beyond decimal's range.
			return (decimal)value;
		}

		internal static double ParseDouble(object str) {
			return Convert.ToDouble((string)str);
		}

		internal static bool EndsWithText(object str, object value) {
			// EndsWith(string) compares using the current culture.
			return ((string)str).EndsWith((string)value);
		}

		internal static object TrimStartChars(object str, object chars) {
			// An empty character array makes TrimStart remove leading whitespace.
			return ((string)str).TrimStart((char[])chars);
		}

		internal static object GetNewLine() {
			return Environment.NewLine;
		}

		internal static object ReplaceTemplateTokensCore(object che, object fence, object logic, object wrap, object appending) {
			// All the template overloads funnel through this wrapper into ReplaceTemplateTokens.
			return ReplaceTemplateTokens(che, fence, logic, wrap, appending);
		}

		internal static object BoolToLabelCall(bool value) {
			return BoolToLabel(value);
		}
    }
}
