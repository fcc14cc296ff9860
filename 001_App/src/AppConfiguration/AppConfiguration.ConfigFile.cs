/*
 * Reads and edits a line-based key/value text file that is held in memory as a list of lines. The
 * lines are loaded once as UTF-8. A lookup matches a line that starts with the key followed by a
 * separator string from the string table. The three write entry points all go through ApplyChange,
 * which edits the list and rewrites the whole file when the mode calls for it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using TextFileTools;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace AppConfiguration
{
    internal class ConfigFile
    {
		internal object path = "";

		internal List<string> lines;


		[MethodImpl(NoInlining)]
		internal ConfigFile(string c)
		{
			path = c;
			LoadLines();
		}

		[MethodImpl(NoInlining)]
		private void LoadLines()
		{
			// The file is read only on first use, so later calls reuse the cached list and never
			// see changes made to the file on disk.
			if (lines == null)
			{
				lines = TextHelpers2.ReadAllLines(path, Encoding.UTF8, false);
			}
		}

		[MethodImpl(NoInlining)]
		internal string GetValue(string c)
		{
			LoadLines();
			string result = "";
			string prefix = c + StringResources.StringTable.GetString(20218);
			// Every matching line overwrites result, so when a key appears more than once the last
			// occurrence wins; no match returns the empty string.
			foreach (string item in lines)
			{
				if (item.StartsWith(prefix))
				{
					result = item.Substring(prefix.Length);
				}
			}
			return result;
		}

		[MethodImpl(NoInlining)]
		internal int GetInt(string c)
		{
			string text = GetValue(c);
			// A missing key or empty value gives 0, and so does any text Convert.ToInt32 rejects,
			// such as "12a"; "42" gives 42.
			if (text.Length <= 0)
			{
				return 0;
			}
			try
			{
				return Convert.ToInt32(text);
			}
			catch
			{
				return 0;
			}
		}

		[MethodImpl(NoInlining)]
		internal Dictionary<string, string> GetAllPairs()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			foreach (string item in lines)
			{
				// Splits at the first '=', so "a=b=c" gives key "a" and value "b=c"; lines
				// starting with the string-table prefix are skipped, and for duplicate keys the
				// first occurrence is kept, unlike GetValue.
				int num2 = item.IndexOf('=');
				if (num2 != -1 && !item.StartsWith(StringResources.StringTable.GetString(154814)))
				{
					string key = item.Remove(num2);
					string value = item.Substring(num2 + 1);
					if (!dictionary.ContainsKey(key))
					{
						dictionary.Add(key, value);
					}
				}
			}
			return dictionary;
		}

		[MethodImpl(NoInlining)]
		internal bool Update(string c, string d)
		{
			return ApplyChange(c, d, 1);
		}

		[MethodImpl(NoInlining)]
		internal bool Insert(string c, string d)
		{
			return ApplyChange(c, d, 2);
		}

		[MethodImpl(NoInlining)]
		internal bool Upsert(string c, string d)
		{
			return ApplyChange(c, d, 0);
		}

		[MethodImpl(NoInlining)]
		internal bool ApplyChange(string c, string d, int e)
		{
			LoadLines();
			string prefix = c + StringResources.StringTable.GetString(20218);
			bool changed = true;
			bool found = false;
			for (int i = 0; i < lines.Count; i++)
			{
				// Every matching line is rewritten, and changed reflects only the last match.
				if (lines[i].StartsWith(prefix))
				{
					found = true;
					string current = lines[i].Substring(prefix.Length);
					if (current == d)
					{
						changed = false;
					}
					else
					{
						lines[i] = prefix + d;
						changed = true;
					}
				}
			}
			// An absent key is appended and leaves changed true.
			if (!found)
			{
				lines.Add(prefix + d);
			}
			// Mode 0 writes only when a value differed or the key was added; mode 1 never writes
			// and leaves the edits in memory; mode 2 always writes. The method returns true in
			// every case.
			if (e == 1)
			{
				changed = false;
			}
			if (e == 2)
			{
				changed = true;
			}
			if (changed)
			{
				TextHelpers2.WriteLines(path, lines, Encoding.UTF8);
			}
			return true;
		}

		[MethodImpl(NoInlining)]
		static ConfigFile()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
