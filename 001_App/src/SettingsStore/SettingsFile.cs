/*
 * Reads and writes line-based key=value settings files in UTF-8. Every file method first passes
 * its path through ResolvePath, so an empty path falls back to StoredValue and a short bare name
 * is placed under the executable folder. Lookups return the first matching line. Writes read the
 * whole file into a string, replace or append the key's line, then recreate the file with the new
 * text. UpdateValue and UpdateValueInFile chain a read, MergeList and a write to grow a
 * comma-separated list stored under one key.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;

namespace SettingsStore
{
	internal class SettingsFile
	{
		/// <summary>
		/// Default path used by the key-only methods, and by ResolvePath when it is given an empty
		/// path.
		/// </summary>
		internal object StoredValue;

		/// <summary>
		/// The default path comes from a string table entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SettingsFile()
		{
			StoredValue = ResourceProvider.StringTable.GetString(427384);
		}

		/// <summary>
		/// Sets the default path used by ReadValue, WriteValue and UpdateValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SettingsFile(string path)
		{
			// config file path
			StoredValue = path;
		}

		/// <summary>
		/// 把不含路径的短文件名补全为程序目录下的完整路径，空路径用默认配置文件
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ResolvePath(string path)
		{
			if (path.Length == 0) path = (string)StoredValue;
			// A name with no backslash and under 20 characters counts as bare. For example,
			// "app.ini" is joined to the executable folder with the string-table text in between,
			// while "C:\cfg\app.ini" is kept as is.
			if (path.IndexOf('\\') == -1 && path.Length < 20)
			{
				path = string.Concat(AddInHost.AppInstance.GetExecutableFolder(), ResourceProvider.StringTable.GetString(7498), path);
			}

			return path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadValue(string key)
		{
			string path = StoredValue as string;

			return ReadKeyFromFile(key, path);
		}

		/// <summary>
		/// 从配置文件里读取指定值
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadKeyFromFile(string key, string path)
		{
			string result = "";
			path = ResolvePath(path);
			// A missing file gives the same empty result as a missing key.
			if (!File.Exists(path)) return "";
			FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			TextReader reader = new StreamReader(stream, Encoding.UTF8);
			string line;
			string lineKey;
			string lineValue;
			while ((line = reader.ReadLine()) != null)
			{
				// Comment lines and lines without '=' are skipped. Only the first '=' splits, so
				// "url=a=b" gives key "url" and value "a=b".
				if (line.IndexOf('=') >= 0 && line.StartsWith("#") == false)
				{
					lineKey = line.Remove(line.IndexOf('='));
					lineValue = line.Substring(line.IndexOf('=') + 1);
					// Keys compare exactly, including case and surrounding spaces, and the loop
					// stops at the first match.
					if (lineKey == key)
					{
						result = lineValue;
						break;
					}
				}
			}
			reader.Close();
			reader.Dispose();
			stream.Close();
			stream.Dispose();

			return result;
		}

		/// <summary>
		/// 从配置文件里读取变量并以Dictionary<string, string>的形式返回
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Dictionary<string, string> ReadPairs(string path)
		{
			Dictionary<string, string> pairs = new Dictionary<string, string>();
			path = ResolvePath(path);
			if (File.Exists(path) == false) return pairs;
			List<string> lines = Formatting2.NumberFormatter.ReadAllLines(path, Encoding.UTF8, false);
			int index;
			string key, value;
			foreach(string line in lines)
			{
				index = line.IndexOf('=');
				if (index != -1 && !line.StartsWith("#"))
				{
					key = line.Remove(index);
					value = line.Substring(index + 1);
					// When a key repeats, the first line wins, matching what ReadKeyFromFile
					// returns.
					if (!pairs.ContainsKey(key)) pairs.Add(key, value);
				}
			}

			return pairs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool WriteValue(string key, string value)
		{
			return WriteValueToFile(key, value, StoredValue as string);
		}

		/// <summary>
		/// 写入配置文件
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool WriteValueToFile(string key, string value, string path)
		{
			path = ResolvePath(path);
			bool exists = File.Exists(path);
			if (!exists)
			{
				string folder = Path.GetDirectoryName(path);
				// Missing folders are created so that opening a new nested path can succeed.
				if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
			}
			// A new file starts empty, so the read loop adds nothing and the key is appended
			// below.
			FileMode mode = exists ? FileMode.Open : FileMode.Create;
			FileStream stream = File.Open(path, mode, FileAccess.ReadWrite, FileShare.ReadWrite);
			TextReader reader = new StreamReader(stream, Encoding.UTF8);
			string content = "";
			bool found = false;
			string line, current, lineKey;
			while ((line = reader.ReadLine()) != null)
			{
				current = line;
				// Every line with this key is replaced, not only the first; all other lines,
				// comments included, keep their order.
				if (current.IndexOf('=') != -1)
				{
					lineKey = current.Remove(current.IndexOf('='));
					if (lineKey == key)
					{
						line = key + "=" + value;
						found = true;
					}
				}
				content = content + line + Environment.NewLine;
			}
			if (!found)
			{
				content = content + key + "=" + value + Environment.NewLine;
			}
			reader.Close();
			reader.Dispose();
			stream.Close();
			stream.Dispose();
			// Create truncates the file, so the new text fully replaces the old even when it is
			// shorter.
			stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
			TextWriter writer = new StreamWriter(stream, Encoding.UTF8);
			writer.Write(content);
			writer.Close();
			writer.Dispose();
			stream.Close();
			stream.Dispose();

			return true;
		}

		/// <summary>
		/// 从配置文件里删除以指定键开头的行
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool EnsureFileContains(string key, string path)
		{
			path = ResolvePath(path);
			bool exists = File.Exists(path);
			// Returns false only when the file is missing; otherwise the file is rewritten even if
			// nothing was removed.
			if (!exists) return false;
			FileStream stream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			TextReader reader = new StreamReader(stream, Encoding.UTF8);
			string content = "";
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				// TrimStart with no characters strips leading whitespace, so "  key=1" is removed
				// while "#key=1" and "keyx=1" are kept.
				if (!line.TrimStart(new char[] { }).StartsWith(key + "="))
				{
					content = content + line + Environment.NewLine;
				}
			}
			reader.Close();
			reader.Dispose();
			stream.Close();
			stream.Dispose();
			stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
			TextWriter writer = new StreamWriter(stream, Encoding.UTF8);
			writer.Write(content);
			writer.Close();
			writer.Dispose();
			stream.Close();
			stream.Dispose();

			return true;
		}

		/// <summary>
		/// 把hashtable里的key和value，键值对形式写入config，一个键对应一行
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool SaveTable(Hashtable table, string path)
		{
			bool success = true;

			// Each key goes through WriteValueToFile, so a table of n keys reads and rewrites the
			// file n times, in the Hashtable's enumeration order.
			foreach (object key in table.Keys)
			{
				if (WriteValueToFile(key.ToString(), table[key].ToString(), path) == false)
				{
					success = false;
				}
			}

			return success;
		}

		/// <summary>
		/// 把新列表合并进config里的一行
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool UpdateValue(string key, string value)
		{
			// Reads the current list from the default path, merges the new value into it and
			// writes the result back.
			string oldValue = ReadValue(key);
			string merged = MergeList(oldValue, value);

			return WriteValueToFile(key, merged, StoredValue as string);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool UpdateValueInFile(string key, string value, string path)
		{
			string oldValue = ReadKeyFromFile(key, path);
			string merged = MergeList(oldValue, value);

			return WriteValueToFile(key, merged, path);
		}

		/// <summary>
		/// 合并两个以逗号分隔的列表，去掉重复项，逗号为分隔符
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string MergeList(string first, string second)
		{
			// An empty stored value contributes no items; both ASCII and full-width commas split
			// items.
			string[] firstItems = first.Length == 0 ? new string[0] : first.Split(new char[] {',', '，'});
			string[] secondItems = second.Split(new char[] {',', '，'});
			ArrayList items = new ArrayList();
			string result = "";
			// The first list is added before the second, so stored items keep their position and
			// new items go at the end.
			foreach (string item in firstItems)
			{
				// Duplicates are dropped by exact string match, including repeats within one list.
				if (items.Contains(item) == false)
				{
					items.Add(item);
				}
			}
			foreach (string item in secondItems)
			{
				if (items.Contains(item) == false)
				{
					items.Add(item);
				}
			}
			foreach (object item in items)
			{
				// Items are always joined with a full-width comma, whatever the input used, so
				// "a,b" merged with "b，c" gives "a，b，c".
				result += (item.ToString() + "，");
			}
			// Removes the trailing separator left by the loop.
			if (result.Length > 0) result = result.Substring(0, result.Length - 1);

			return result;
		}
	}
}
