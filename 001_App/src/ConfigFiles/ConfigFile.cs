/*
 * Reads and writes plain key=value text configuration files line by line in UTF-8, with a default
 * file path held per instance. Every public operation first passes its path through ResolvePath.
 * There, an empty path means the instance's FilePath, and a short bare file name is placed under
 * the executable's folder. Lookups take the first line whose text before the first '=' matches the
 * key exactly. Writes read the whole file into a string, close it, and recreate the file with the
 * new content. MergeLists builds a de-duplicated list that RemoveListItem and RemoveListItemInFile
 * store back under a key.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace ConfigFiles
{
    /// <summary>
    /// 系统参数类，从配置文件中读取系统参数。
    /// </summary>
    internal class ConfigFile
    {
        /// <summary>
        /// Default path used by ReadValue, SetValue and RemoveListItem, and by any call that passes
        /// an empty path; it still goes through ResolvePath, so a short bare name here also gets
        /// the executable-folder prefix.
        /// </summary>
        internal string FilePath = GetResourceString(132946);//配置文件地址

        /// <summary>
        /// 无参构造函数
        /// </summary>
        internal ConfigFile()
        {
        }

        /// <summary>
        /// 初始化带有configPath加载参数的构造函数
        /// </summary>
        /// <param name="configPath">填写configPath路径</param>
        internal ConfigFile(string configPath)
        {
            this.FilePath = configPath;
        }

        /// <summary>
        /// 解析配置文件路径
        /// </summary>
        /// <param name="path">path文件路径</param>
        private string ResolvePath(string path)
        {
            // An empty string selects FilePath; a null path is not handled here and throws on
            // Length.
            if (path.Length == 0)
            {
                path = this.FilePath;
            }

            // Only a name with no backslash and under 20 characters is taken as relative to the
            // executable folder: "app.cfg" (7 characters) gets the prefix, while "C:\cfg\app.cfg"
            // or a bare 25-character name is returned unchanged.
            if (path.IndexOf('\\') == -1 && path.Length < 20)
            {
                path = GetAppDirectory() + GetResourceString(2422) + path;
            }

            return path;
        }

        /// <summary>
        /// 从默认配置文件中读取指定Key的值
        /// </summary>
        /// <param name="key">Key值</param>
        internal string ReadValue(string key)
        {
            return ReadValueFromFile(key, this.FilePath);
        }

        /// <summary>
        /// 读取配置文件返回配置数据
        /// </summary>
        /// <param name="key">Key值</param>
        /// <param name="pathNew">配置文件的路径</param>
        internal string ReadValueFromFile(string key, string pathNew)
        {
            pathNew = this.ResolvePath(pathNew);

            // A missing file gives "" just like a missing key, so callers cannot tell the two
            // apart.
            if (!File.Exists(pathNew))
            {
                return "";
            }

            string value = "";

            System.IO.FileStream fs = null;
            // FileShare.ReadWrite lets the file be opened while other handles, including writers,
            // still hold it.
            fs = System.IO.File.Open(pathNew, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            System.IO.TextReader tr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8);

            string str = tr.ReadLine();
            while (str != null)
            {
                if (str.IndexOf('=') != -1)
                {
                    // The key is the text before the first '=' and the value is everything after
                    // it, with no trimming: "port=80=x" gives key "port" and value "80=x", and "
                    // port=80" does not match "port".
                    string configKey = str.Remove(str.IndexOf('='));
                    string configValue = str.Substring(str.IndexOf('=') + 1);
                    if (key == configKey)
                    {
                        value = configValue;
                        // Stops at the first match, so with duplicate keys the earliest line wins.
                        break;
                    }
                }
                str = tr.ReadLine();
            }

            tr.Close();
            tr.Dispose();
            fs.Close();
            fs.Dispose();
            return value;
        }

        /// <summary>
        /// 读取配置文件中所有参数，返回实例化后的哈希表
        /// </summary>
        /// <param name="pathNew">配置文件的路径</param>
        internal Hashtable LoadSettings(string pathNew)
        {
            pathNew = this.ResolvePath(pathNew);
            Hashtable hashtable = new Hashtable();

            if (!File.Exists(pathNew))
            {
                return hashtable;
            }

            System.IO.FileStream fs = null;
            fs = System.IO.File.Open(pathNew, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            System.IO.TextReader tr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8);

            string str = tr.ReadLine();
            while (str != null)
            {
                // Lines starting with the looked-up string are skipped here; ReadValueFromFile has
                // no such check, so such a line can be returned by it yet be absent from this
                // table.
                if (str.IndexOf('=') != -1 && !str.StartsWith(GetResourceString(63270)))
                {
                    string configKey;
                    string configValue;
                    configKey = str.Remove(str.IndexOf('='));
                    configValue = str.Substring(str.IndexOf('=') + 1);
                    // Duplicate keys keep their first value, matching ReadValueFromFile;
                    // Hashtable.Add would throw on a repeated key without this check.
                    if (!hashtable.ContainsKey(configKey))
                    {
                        hashtable.Add(configKey, configValue);
                    }
                }
                str = tr.ReadLine();
            }

            tr.Close();
            tr.Dispose();
            fs.Close();
            fs.Dispose();

            return hashtable;
        }

        /// <summary>
        /// 在默认配置文件中设置参数
        /// </summary>
        /// <param name="key">Key值</param>
        /// <param name="value">value值</param>
        internal bool SetValue(string key, string value)
        {
            return SetValueInFile(key, value, this.FilePath);
        }

        /// <summary>
        /// 在指定配置文件中设置参数，不存在时追加
        /// </summary>
        /// <param name="key">Key值</param>
        /// <param name="value">value值</param>
        /// <param name="pathNew">配置文件的路径</param>
        internal bool SetValueInFile(string key, string value, string pathNew)
        {
            pathNew = this.ResolvePath(pathNew);
            bool exists = File.Exists(pathNew);

            // The directory is created only when the file is missing, so the Create open below can
            // succeed.
            if (!exists)
            {
                string directioryPath = Path.GetDirectoryName(pathNew);
                if (!string.IsNullOrEmpty(directioryPath) && !Directory.Exists(directioryPath))
                {
                    Directory.CreateDirectory(directioryPath);
                }
            }

            System.IO.FileStream fs = null;
            // A new file is created empty, so the loop reads nothing and only the appended line is
            // written.
            fs = System.IO.File.Open(pathNew, exists ? System.IO.FileMode.Open : System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            System.IO.TextReader tr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8);
            string content = "";
            bool m_bool = false;

            string str = tr.ReadLine();
            while (str != null)
            {
                if (str.IndexOf('=') != -1)
                {
                    string configKey = str.Remove(str.IndexOf('='));
                    // There is no break, so every line with this exact key is rewritten and
                    // duplicates all get the new value; lines without '=' and other keys are
                    // copied as they are.
                    if (key == configKey)
                    {
                        str = key + "=" + value;
                        m_bool = true;
                    }
                }
                // Each line is rejoined with Environment.NewLine, so original line endings are
                // normalized and the rewritten file always ends with a newline.
                content = content + str + Environment.NewLine;
                str = tr.ReadLine();
            }

            // A key found on no line is appended at the end.
            if (!m_bool)
            {
                content = content + key + "=" + value + Environment.NewLine;
            }

            tr.Close();
            tr.Dispose();
            fs.Close();
            fs.Dispose();

            // The file is reopened with Create, which truncates it, only after the reader is
            // closed; the whole content is then written at once. Encoding.UTF8 writes a byte order
            // mark, which the UTF-8 reader skips on the next read.
            fs = System.IO.File.Open(pathNew, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            TextWriter m_sw = new StreamWriter(fs, Encoding.UTF8);
            m_sw.Write(content);
            m_sw.Close();
            m_sw.Dispose();
            fs.Close();
            fs.Dispose();

            return true;
        }

        /// <summary>
        /// 从指定配置文件中删除Key所在的行
        /// </summary>
        /// <param name="key">Key值</param>
        /// <param name="pathNew">配置文件的路径</param>
        internal bool CopyConfigFile(string key, string pathNew)
        {
            pathNew = this.ResolvePath(pathNew);

            // Returns false only when the file does not exist; otherwise the file is rewritten and
            // true is returned.
            if (!File.Exists(pathNew))
            {
                return false;
            }

            System.IO.FileStream fs = null;
            fs = System.IO.File.Open(pathNew, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            System.IO.TextReader tr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8);
            string content = "";

            string str = tr.ReadLine();
            while (str != null)
            {
                // Leading whitespace is ignored here, unlike in the lookups: " port=1" is removed
                // by this call though ReadValueFromFile would not match it. Every matching line is
                // dropped, not only the first.
                if (!str.TrimStart().StartsWith(key + "="))
                {
                    content = content + str + Environment.NewLine;
                }
                str = tr.ReadLine();
            }

            tr.Close();
            tr.Dispose();
            fs.Close();
            fs.Dispose();

            // As in SetValueInFile, truncation happens only after the reader has been closed.
            fs = System.IO.File.Open(pathNew, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            TextWriter m_sw = new StreamWriter(fs, Encoding.UTF8);
            m_sw.Write(content);
            m_sw.Close();
            m_sw.Dispose();
            fs.Close();
            fs.Dispose();

            return true;
        }

        /// <summary>
        /// 将哈希表中的所有参数写入配置文件
        /// </summary>
        /// <param name="settings">参数哈希表</param>
        /// <param name="pathNew">配置文件的路径</param>
        internal bool SaveSettings(Hashtable settings, string pathNew)
        {
            bool result = true;
            // Each key triggers a separate full read and rewrite of the file through
            // SetValueInFile, in the Hashtable's enumeration order; keys and values are stored
            // through ToString().
            foreach (object key in settings.Keys)
            {
                if (!SetValueInFile(key.ToString(), settings[key].ToString(), pathNew))
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 将列表项合并到默认配置文件中Key的值
        /// </summary>
        /// <param name="key">Key值</param>
        /// <param name="items">以逗号分隔的列表项</param>
        internal bool RemoveListItem(string key, string items)
        {
            // ReadValue yields "" for a missing file or key, so MergeLists then starts from an
            // empty list; the result goes to FilePath, which is created if needed.
            string current = ReadValue(key);
            string merged = MergeLists(current, items);
            return SetValueInFile(key, merged, this.FilePath);
        }

        /// <summary>
        /// 将列表项合并到指定配置文件中Key的值
        /// </summary>
        /// <param name="key">Key值</param>
        /// <param name="items">以逗号分隔的列表项</param>
        /// <param name="pathNew">配置文件的路径</param>
        internal bool RemoveListItemInFile(string key, string items, string pathNew)
        {
            // Same read, merge and write sequence against pathNew, which both calls resolve the
            // same way.
            string current = ReadValueFromFile(key, pathNew);
            string merged = MergeLists(current, items);
            return SetValueInFile(key, merged, pathNew);
        }

        /// <summary>
        /// 合并两个以逗号分隔的列表并去除重复项
        /// </summary>
        /// <param name="list">原列表</param>
        /// <param name="items">新列表项</param>
        internal string MergeLists(string list, string items)
        {
            // Both the ASCII comma and the full-width comma separate items.
            string[] listItems = list.Length == 0 ? new string[0] : list.Split(new char[] { ',', '，' });
            // An empty current list gives no items, but an empty items string still splits into
            // one empty item, so merging "a" with "" adds an empty entry.
            string[] newItems = items.Split(new char[] { ',', '，' });
            ArrayList merged = new ArrayList();

            // Existing items keep their order first, followed by new ones not yet present;
            // comparison is exact and case-sensitive, so "a,b" merged with "b，c" gives a, b, c.
            foreach (string item in listItems)
            {
                if (!merged.Contains(item))
                {
                    merged.Add(item);
                }
            }

            foreach (string item in newItems)
            {
                if (!merged.Contains(item))
                {
                    merged.Add(item);
                }
            }

            string result = "";
            foreach (object item in merged)
            {
                // Every item, including the last, is followed by the separator from the resource
                // lookup.
                result = result + item.ToString() + GetResourceString(23238);
            }

            if (result.Length > 0)
            {
                // Drops the last character of the joined string, which ends the trailing
                // separator; an empty merge leaves "".
                result = result.Remove(result.Length - 1);
            }

            return result;
        }

        private static string GetResourceString(int id)
        {
            // The default path, the text placed between folder and file name, the skipped-line
            // prefix and the list separator all come from this lookup by numeric id.
            return Resources.ResourceLookup.GetString(id);
        }

        private static string GetAppDirectory()
        {
            // Base folder that ResolvePath puts in front of short bare file names.
            return AppStorage.UserDataStore.GetExecutableFolder();
        }
    }
}
