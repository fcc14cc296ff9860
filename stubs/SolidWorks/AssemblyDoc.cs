// Stand-in for SolidWorks assemblies: the components (with their children) of an assembly document, kept in its XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IAssemblyDoc
    {
        object GetComponents(bool ToplevelOnly);
        int GetComponentCount(bool ToplevelOnly);
        int GetLightWeightComponentCount();
        bool ResolveAllLightWeightComponents(bool WarnUser);
        object GetBox(int Options);
        object GetComponentByName(string CompName);
        Component2 AddComponent4(string CompName, string ConfigName, double X, double Y, double Z);
    }

    public partial class AssemblyDocument
    {
        /// <summary>The top-level components.</summary>
        public readonly List<SwComponent> Components = new List<SwComponent>();

        public IEnumerable<SwComponent> AllComponents() => Components.SelectMany(c => new[] { c }.Concat(c.AllChildren()));

        public object GetComponents(bool ToplevelOnly) => (ToplevelOnly ? Components : AllComponents()).Cast<object>().ToArray();
        public int GetComponentCount(bool ToplevelOnly) => (ToplevelOnly ? Components : AllComponents()).Count();
        public int GetLightWeightComponentCount() => AllComponents().Count(c => c.Suppression == 1);

        public bool ResolveAllLightWeightComponents(bool WarnUser)
        {
            foreach (SwComponent component in AllComponents().Where(c => c.Suppression == 1)) component.Suppression = 2;
            return true;
        }

        /// <summary>The union of the boxes of the resolved parts' bodies: xmin, ymin, zmin, xmax, ymax, zmax.</summary>
        public object GetBox(int Options)
        {
            double[] box = null;
            foreach (SwComponent component in AllComponents())
            {
                if (component.GetModelDoc2() is PartDocument part && part.GetPartBox(true) is double[] partBox)
                {
                    box = box == null ? (double[])partBox.Clone() : SwBody.Union(box, partBox);
                }
            }
            return box ?? new double[6];
        }

        public object GetComponentByName(string CompName) => AllComponents().FirstOrDefault(c => string.Equals(c.Name2, CompName, StringComparison.OrdinalIgnoreCase));

        /// <summary>Adds a component of the given file; its name is the file name with the next free instance number.</summary>
        public Component2 AddComponent4(string CompName, string ConfigName, double X, double Y, double Z)
        {
            string baseName = System.IO.Path.GetFileNameWithoutExtension(CompName);
            int instance = Components.Count(c => c.Name2.StartsWith(baseName + "-")) + 1;
            SwComponent component = new SwComponent(this, null, baseName + "-" + instance, CompName, string.IsNullOrEmpty(ConfigName) ? "Default" : ConfigName);
            component.Transform2 = new SwMathTransform { Translation = new[] { X, Y, Z } };
            Components.Add(component);
            Touch();
            return component;
        }

        protected override void WriteTypeContent(XElement root)
        {
            foreach (SwComponent component in Components) root.Add(component.ToXml());
        }

        protected override void ReadTypeContent(XElement root)
        {
            foreach (XElement e in root.Elements("component")) Components.Add(SwComponent.FromXml(this, null, e));
            foreach (SwFeature feature in Features.Where(f => f.ComponentName != null)) feature.Component = (Component2)GetComponentByName(feature.ComponentName);
        }
    }
}
