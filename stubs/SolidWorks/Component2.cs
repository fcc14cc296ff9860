// Stand-in for SolidWorks assembly components: a component is a name, the path of its model file, the configuration
// it uses, its suppression state (0 suppressed, 1 lightweight, 2 resolved) and its children (sub-assembly components).
// GetModelDoc2 opens the model file through the application, as SolidWorks loads a resolved component.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IComponent2
    {
        string Name2 { get; set; }
        string ReferencedConfiguration { get; set; }
        bool ExcludeFromBOM { get; set; }
        string GetPathName();
        object GetChildren();
        object GetModelDoc2();
        int GetSuppression();
        bool IsSuppressed();
        int SetSuppression2(int State);
        bool IsRoot();
        bool IsEnvelope();
        bool IsVirtual();
        object GetBody();
        string GetSelectByIDString();
        bool Select4(bool Append, SelectData Data, bool ShowPopup);
        object FirstFeature();
    }

    public partial class SwComponent : Component2
    {
        public AssemblyDocument Assembly { get; }
        public SwComponent Parent { get; }
        public string Name2 { get; set; }
        public string Path { get; set; }
        public string ReferencedConfiguration { get; set; }
        private int suppression = 2;
        /// <summary>Its suppression state; a change raises its assembly's component events (ModelDoc.AddinEvents.cs).</summary>
        public int Suppression
        {
            get => suppression;
            set { int old = suppression; suppression = value; if (old != value) Assembly?.ComponentStateChanged(this, old); }
        }
        public bool ExcludeFromBOM { get; set; }
        public bool Envelope { get; set; }
        public readonly List<SwComponent> Children = new List<SwComponent>();

        public SwComponent(AssemblyDocument assembly, SwComponent parent, string name, string path, string configuration)
        {
            Assembly = assembly;
            Parent = parent;
            Name2 = name;
            Path = path ?? "";
            ReferencedConfiguration = configuration ?? "Default";
        }

        public SwComponent AddChild(string name, string path, string configuration)
        {
            SwComponent child = new SwComponent(Assembly, this, name, path, configuration);
            Children.Add(child);
            return child;
        }

        public void Remove()
        {
            if (Parent == null) Assembly.Components.Remove(this);
            else Parent.Children.Remove(this);
        }

        public IEnumerable<SwComponent> AllChildren()
        {
            foreach (SwComponent child in Children)
            {
                yield return child;
                foreach (SwComponent deeper in child.AllChildren()) yield return deeper;
            }
        }

        public string GetPathName() => Path;
        public object GetChildren() => Children.Cast<object>().ToArray();

        /// <summary>The component's model, opened (or found open) through the application; null when suppressed or missing.</summary>
        public object GetModelDoc2()
        {
            if (Suppression == 0 || Path.Length == 0) return null;
            SwDocument open = (SwDocument)Assembly.App.GetOpenDocument(Path);
            if (open != null) return open;
            if (!File.Exists(Path)) return null;
            SwDocument doc = SwDocument.Load(Assembly.App, Path);
            doc.Visible = false;
            Assembly.App.Documents.Add(doc);
            return doc;
        }

        public object GetModelDoc() => GetModelDoc2();
        public int GetSuppression() => Suppression;
        public bool IsSuppressed() => Suppression == 0;

        /// <summary>Sets the suppression state; answers 2 (swSuppressionChangeOk), the value its callers take for done.</summary>
        public int SetSuppression2(int State)
        {
            Suppression = State;
            Assembly.Touch();
            return 2;
        }

        public bool IsRoot() => false;
        public bool IsEnvelope() => Envelope;
        public bool IsVirtual() => Name2.Contains("^");
        public object GetBody() => GetModelDoc2() is PartDocument part && part.Bodies.Count > 0 ? part.Bodies[0] : null;

        public string GetSelectByIDString()
        {
            string assemblyName = System.IO.Path.GetFileNameWithoutExtension(Assembly.Path);
            return Name2 + "@" + assemblyName;
        }

        public bool Select4(bool Append, SelectData Data, bool ShowPopup) => Assembly.Selection.Select(this, Append, 0);

        public object FirstFeature() => GetModelDoc2() is SwDocument doc ? doc.FirstFeature() : null;

        internal XElement ToXml()
        {
            XElement e = new XElement("component", new XAttribute("name", Name2), new XAttribute("path", Path),
                new XAttribute("configuration", ReferencedConfiguration), new XAttribute("suppression", Suppression));
            if (ExcludeFromBOM) e.Add(new XAttribute("excludeFromBom", true));
            foreach (SwComponent child in Children) e.Add(child.ToXml());
            return e;
        }

        internal static SwComponent FromXml(AssemblyDocument assembly, SwComponent parent, XElement e)
        {
            SwComponent component = new SwComponent(assembly, parent, (string)e.Attribute("name"), (string)e.Attribute("path"), (string)e.Attribute("configuration"));
            component.Suppression = (int?)e.Attribute("suppression") ?? 2;
            component.ExcludeFromBOM = (bool?)e.Attribute("excludeFromBom") ?? false;
            foreach (XElement c in e.Elements("component")) component.Children.Add(FromXml(assembly, component, c));
            return component;
        }
    }

    /// <summary>The root component of an assembly configuration: its children are the assembly's top-level components.</summary>
    public partial class SwRootComponent : SwComponent
    {
        public SwRootComponent(AssemblyDocument assembly, string configuration)
            : base(assembly, null, System.IO.Path.GetFileNameWithoutExtension(assembly.Path), assembly.Path, configuration)
        {
            Children.AddRange(assembly.Components);
        }
    }
}
