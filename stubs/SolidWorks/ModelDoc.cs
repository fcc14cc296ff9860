// Stand-in for SolidWorks documents: a part, assembly or drawing held in memory and stored as plain XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        string GetPathName();
        string GetTitle();
        int GetType();
        bool Save();
        bool SaveAs(string newName);
        object MaterialPropertyValues { get; set; }
        ConfigurationManager ConfigurationManager { get; }
    }

    public partial interface ModelDoc2 : IModelDoc2 { }
    public partial interface IPartDoc { }
    public partial interface PartDoc : IPartDoc { }
    public partial interface IAssemblyDoc { }
    public partial interface AssemblyDoc : IAssemblyDoc { }
    public partial interface IDrawingDoc { }
    public partial interface DrawingDoc : IDrawingDoc { }

    /// <summary>
    /// A document. Its type follows the extension: 1 part (.sldprt), 2 assembly (.sldasm), 3 drawing (.slddrw).
    /// </summary>
    public partial class SwDocument : ModelDoc2
    {
        public SldWorksApplication App { get; }
        public string Path { get; set; }
        public int DocType { get; }
        public string Title => Path.Length == 0 ? "Untitled" : System.IO.Path.GetFileName(Path);
        public object MaterialPropertyValues { get; set; } = new double[] { 0.8, 0.8, 0.8, 1, 1, 0.5, 0.3, 0, 0 };
        public ConfigurationManager ConfigurationManager { get; }
        /// <summary>Configuration names, the first is active.</summary>
        public readonly List<string> Configurations = new List<string> { "Default" };
        /// <summary>Custom properties per configuration; "" is the document level.</summary>
        public readonly Dictionary<string, Dictionary<string, string>> Properties = new Dictionary<string, Dictionary<string, string>>();

        protected SwDocument(SldWorksApplication app, int type, string path)
        {
            App = app;
            DocType = type;
            Path = path ?? "";
            ConfigurationManager = new SwConfigurationManager(this);
        }

        public static int TypeOf(string path)
        {
            switch (System.IO.Path.GetExtension(path ?? "").ToLowerInvariant())
            {
                case ".sldprt": case ".prtdot": return 1;
                case ".sldasm": case ".asmdot": return 2;
                case ".slddrw": case ".drwdot": return 3;
                default: return 0;
            }
        }

        public static SwDocument Create(SldWorksApplication app, int type, string path)
        {
            switch (type)
            {
                case 1: return new PartDocument(app, path);
                case 2: return new AssemblyDocument(app, path);
                case 3: return new DrawingDocument(app, path);
                default: throw new ArgumentException("Unknown document type: " + path);
            }
        }

        /// <summary>Reads a document file; an empty file is a new document of its extension's type.</summary>
        public static SwDocument Load(SldWorksApplication app, string path)
        {
            XElement xml = new FileInfo(path).Length > 0 ? XElement.Load(path) : null;
            // A name without a document extension (a bundled file under a hidden name) is typed by its saved type.
            SwDocument doc = Create(app, TypeOf(path) == 0 && xml != null ? (int?)xml.Attribute("type") ?? 0 : TypeOf(path), path);
            if (xml != null)
            {
                doc.ReadXml(xml);
            }
            return doc;
        }

        public string GetPathName() => Path;
        public string GetTitle() => Title;
        int IModelDoc2.GetType() => DocType;

        public bool Save() => Path.Length > 0 && Write(Path);

        public bool SaveAs(string newName)
        {
            if (!Write(newName)) return false;
            // An image is an export: the document keeps its path.
            if (!SwImage.IsImage(newName)) Path = newName;
            return true;
        }

        public bool Write(string path)
        {
            try
            {
                if (SwImage.IsImage(path)) SwImage.Write(path); else WriteXml().Save(path);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public Dictionary<string, string> PropertiesOf(string configuration)
        {
            if (!Properties.TryGetValue(configuration ?? "", out Dictionary<string, string> table))
            {
                table = new Dictionary<string, string>();
                Properties[configuration ?? ""] = table;
            }
            return table;
        }

        protected virtual XElement WriteXml()
        {
            XElement root = new XElement("document", new XAttribute("type", DocType));
            foreach (string configuration in Configurations)
            {
                root.Add(new XElement("configuration", new XAttribute("name", configuration)));
            }
            foreach (KeyValuePair<string, Dictionary<string, string>> table in Properties)
            {
                foreach (KeyValuePair<string, string> property in table.Value)
                {
                    root.Add(new XElement("property", new XAttribute("configuration", table.Key),
                        new XAttribute("name", property.Key), new XAttribute("value", property.Value)));
                }
            }
            WriteContent(root);
            return root;
        }

        protected virtual void ReadXml(XElement root)
        {
            List<string> names = root.Elements("configuration").Select(e => (string)e.Attribute("name")).ToList();
            if (names.Count > 0)
            {
                Configurations.Clear();
                Configurations.AddRange(names);
            }
            foreach (XElement property in root.Elements("property"))
            {
                PropertiesOf((string)property.Attribute("configuration"))[(string)property.Attribute("name")] = (string)property.Attribute("value");
            }
            ReadContent(root);
        }
    }

    public partial class PartDocument : SwDocument, PartDoc
    {
        public PartDocument(SldWorksApplication app, string path) : base(app, 1, path) { }
    }

    public partial class AssemblyDocument : SwDocument, AssemblyDoc
    {
        public AssemblyDocument(SldWorksApplication app, string path) : base(app, 2, path) { }
    }

    public partial class DrawingDocument : SwDocument, DrawingDoc
    {
        public DrawingDocument(SldWorksApplication app, string path) : base(app, 3, path) { }
    }
}
