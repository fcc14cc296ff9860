/*
 * Keeps the add-in's settings as name-to-text pairs in an XML file under a Config folder beside
 * the assembly, creating that file with an empty KYAllCfg section when it is missing. The
 * htAllCfgs getter loads the file once into a static Hashtable and keeps the parsed XmlDocument,
 * and later writes go first to that table and then, when asked, into the same XmlDocument before
 * it is saved back. Reads and the boolean flag properties go through ReadOneCfg, which answers
 * from the table and never touches the file again after the first load.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections;
using SolidWorks.Interop.sldworks;
using ZalneVel;

namespace ZalneVel
{
    internal class WelteVo
    {
        /// <summary>
        /// Cache of setting name to value, filled lazily by htAllCfgs; values are strings from the
        /// file or whatever object SaveOneCfg was given.
        /// </summary>
        private static Hashtable z_htallcfgs;
        /// <summary>
        /// The document parsed by htAllCfgs, kept so saves can edit existing nodes instead of
        /// rebuilding the file; it stays null until htAllCfgs is first read.
        /// </summary>
        private static XmlDocument xmlDoc;

        internal static string baseUrl
        {
            get
            {
                return "https://tool.example/";
            }
        }

        /// <summary>
        /// 插件所在目录
        /// </summary>
        internal static string StartUpPath
        {
            get
            {
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }

        /// <summary>
        /// 配置文件路径，不存在时新建
        /// </summary>
        internal static string cfgXmlPath
        {
            // Each access checks the disk, so a missing file is recreated on whichever call comes
            // next.
            get
            {
                string xmlPath = StartUpPath + "\\Config\\KYCfg.xml";
                if (File.Exists(xmlPath))
                {
                    return xmlPath;
                }
                if (bDebug)
                {
                    MessageBox.Show("配置文件不存在，将新建配置文件");
                }
                string content = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                content = content + Environment.NewLine;
                content = content + "<KYCfg><KYAllCfg></KYAllCfg></KYCfg>";
                string dir = Path.GetDirectoryName(xmlPath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // FileMode.Create truncates, and the writer and stream are closed before returning
                // so the path can be loaded right after.
                FileStream fs = File.Open(xmlPath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                TextWriter writer = new StreamWriter(fs, Encoding.UTF8);
                writer.WriteLine(content);
                writer.Close();
                writer.Dispose();
                fs.Close();
                fs.Dispose();
                return xmlPath;
            }
        }

        /// <summary>
        /// 所有cfg
        /// </summary>
        internal static Hashtable htAllCfgs
        {
            get
            {
                // Loading happens only once per process; later edits to the file on disk are not
                // seen.
                if (z_htallcfgs == null)
                {
                    z_htallcfgs = new Hashtable();
                    xmlDoc = new XmlDocument();
                    // Clearing the resolver stops the loader from fetching external DTDs or
                    // entities referenced by the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(cfgXmlPath);
                    XmlElement root = xmlDoc.DocumentElement;
                    XmlNode node = root.SelectSingleNode("KYAllCfg");
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        string name = child.Name;
                        // When an element name repeats, the first occurrence wins and later ones
                        // are skipped.
                        if (z_htallcfgs.ContainsKey(name))
                        {
                            if (bDebug)
                            {
                                MessageBox.Show("配置项重复");
                            }
                            continue;
                        }
                        z_htallcfgs.Add(name, child.InnerText);
                    }
                }
                return z_htallcfgs;
            }
        }

        /// <summary>
        /// 写所有cfg到xml
        /// </summary>
        /// <returns></returns>
        internal static bool SaveAllCfg()
        {
            // Uses xmlDoc directly, so htAllCfgs must already have been read, otherwise xmlDoc is
            // still null here.
            XmlElement root = xmlDoc.DocumentElement;
            XmlNode node = root.SelectSingleNode("KYAllCfg");
            // Every cached entry is written, updating a matching child element or appending a new
            // one, then the whole document is saved.
            foreach (object key in htAllCfgs.Keys)
            {
                string name = key.ToString();
                XmlNode cfgNode = node.SelectSingleNode(name);
                if (cfgNode != null)
                {
                    cfgNode.InnerText = z_htallcfgs[key].ToString();
                }
                else
                {
                    XmlElement nodeNeedToBeAdded = xmlDoc.CreateElement(name);
                    nodeNeedToBeAdded.InnerText = z_htallcfgs[key].ToString();
                    node.AppendChild(nodeNeedToBeAdded);
                }
            }
            xmlDoc.Save(cfgXmlPath);
            return true;
        }

        /// <summary>
        /// 写kycfg到内存
        /// </summary>
        /// <param name="enumName"></param>
        /// <param name="cfgValue"></param>
        /// <returns></returns>
        internal static bool SaveOneCfg(cfgNames enumName, object cfgValue, bool bSaveToXml)
        {
            return SaveOneCfg(enumName.ToString(), cfgValue, bSaveToXml);
        }

        /// <summary>
        /// 写kycfg到内存
        /// </summary>
        /// <param name="cfgName"></param>
        /// <param name="cfgValue"></param>
        /// <returns></returns>
        internal static bool SaveOneCfg(string cfgName, object cfgValue, bool bSaveToXml)
        {
            // Names starting with a digit get an underscore prefix, for example "3D" becomes
            // "_3D", since XML element names cannot start with a digit. An empty name makes
            // char.IsNumber throw.
            if (char.IsNumber(cfgName, 0))
            {
                cfgName = "_" + cfgName;
            }
            if (htAllCfgs.ContainsKey(cfgName))
            {
                htAllCfgs[cfgName] = cfgValue;
            }
            else
            {
                htAllCfgs.Add(cfgName, cfgValue);
            }
            // With bSaveToXml false the change lives only in memory until a later save writes the
            // whole table.
            if (!bSaveToXml)
            {
                return true;
            }

            XmlElement root = xmlDoc.DocumentElement;
            XmlNode node = root.SelectSingleNode("KYAllCfg");
            XmlNode cfgNode = node.SelectSingleNode(cfgName);
            if (cfgNode != null)
            {
                // The value is written as its ToString text, so a bool is stored as "True" or
                // "False".
                cfgNode.InnerText = z_htallcfgs[cfgName].ToString();
            }
            else
            {
                XmlElement nodeNeedToBeAdded = xmlDoc.CreateElement(cfgName);
                nodeNeedToBeAdded.InnerText = z_htallcfgs[cfgName].ToString();
                node.AppendChild(nodeNeedToBeAdded);
            }
            xmlDoc.Save(cfgXmlPath);
            return true;
        }

        /// <summary>
        /// 读取cfg
        /// </summary>
        /// <param name="enumName"></param>
        /// <returns></returns>
        internal static string ReadOneCfg(cfgNames enumName)
        {
            return ReadOneCfg(enumName.ToString());
        }
        /// <summary>
        /// 读取cfg
        /// </summary>
        /// <param name="cfgName"></param>
        /// <returns></returns>
        internal static string ReadOneCfg(string cfgName)
        {
            // Applies the same digit prefix as SaveOneCfg so reads find the key it wrote.
            if (char.IsNumber(cfgName, 0))
            {
                cfgName = "_" + cfgName;
            }
            if (!htAllCfgs.ContainsKey(cfgName))
            {
                // Unknown names yield an empty string rather than null, so callers can call
                // ToLower without a null check.
                return "";
            }
            return z_htallcfgs[cfgName].ToString();
        }
        /// <summary>
        /// b调试模式
        /// </summary>
        internal static bool bDebug
        {
            get
            {
                // True only when the stored text is "0"; the setter keeps the value in memory
                // only, never in the file.
                return "0".Equals(ReadOneCfg(cfgNames.Debug).ToLower());
            }
            set
            {
                SaveOneCfg(cfgNames.Debug, value, false);
            }
        }
        /// <summary>
        /// b保存图纸
        /// </summary>
        internal static bool bAutoSaveAsDrawing
        {
            get
            {
                // Accepts both "0" and "true", so a value written by the setter reads back as
                // true: true is stored, ReadOneCfg returns "True", and lowering gives "true".
                return "0".Equals(ReadOneCfg(cfgNames.autoSaveAsDrawing).ToLower()) || "true".Equals(ReadOneCfg(cfgNames.autoSaveAsDrawing).ToLower());
            }
            set
            {
                SaveOneCfg(cfgNames.autoSaveAsDrawing, value, true);
            }
        }
        /// <summary>
        /// b添加作者名
        /// </summary>
        internal static bool bAutoAddAuthor
        {
            get
            {
                // Only the text "0" counts as true here; the setter stores the bool itself, whose
                // text is "True" or "False".
                return "0" == ReadOneCfg(cfgNames.autoAddAuthor).ToLower();
            }
            set
            {
                SaveOneCfg(cfgNames.autoAddAuthor, value, true);
            }
        }
        /// <summary>
        /// b装配体内整理重命名
        /// </summary>
        internal static bool bReNameInAsm
        {
            get
            {
                // Same rule as bAutoAddAuthor: only a stored "0" reads as true, and the setter
                // saves straight to the file.
                return "0".Equals(ReadOneCfg(cfgNames.ReNameInAsm).ToLower());
            }
            set
            {
                SaveOneCfg(cfgNames.ReNameInAsm, value, true);
            }
        }
    }
}
