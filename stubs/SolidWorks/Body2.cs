// Stand-in for SolidWorks bodies (more of the family): name, visibility, the box, faces, the features that made the
// body, a mass estimate from the box, sheet-metal flag. No geometry kernel: a body is a box (see Geometry.cs).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IBody2
    {
        string Name { get; set; }
        bool Visible { get; set; }
        object GetBodyBox();
        object GetFaces();
        object GetEdges();
        int GetEdgeCount();
        int GetVertexCount();
        object GetFeatures();
        int GetFeatureCount();
        object GetMassProperties(double Density);
        bool IsSheetMetal();
        bool Select2(bool Append, SelectData Data);
        object MaterialPropertyValues2 { get; set; }
        bool RemoveMaterialProperty(int Config_opt, object Config_names);
    }

    public partial interface IPartDoc
    {
        object GetPartBox(bool Exact);
        bool IsMirrored();
        bool IsWeldment();
    }

    public partial class SwBody
    {
        public bool Visible { get; set; } = true;
        public bool SheetMetal { get; set; }
        public PartDocument Part { get; set; }
        public object MaterialPropertyValues2 { get; set; }
        /// <summary>The features that made the body, in tree order.</summary>
        public readonly List<SwFeature> Features = new List<SwFeature>();

        public object GetBodyBox() => Box.Clone();
        public object GetFaces() => Faces.Cast<object>().ToArray();
        public object GetEdges() => new object[0];
        public int GetEdgeCount() => 12;
        public int GetVertexCount() => 8;
        public object GetFeatures() => Features.Cast<object>().ToArray();
        public int GetFeatureCount() => Features.Count;

        public double Volume => Math.Abs((Box[3] - Box[0]) * (Box[4] - Box[1]) * (Box[5] - Box[2]));

        /// <summary>centre x, y, z, volume, area, mass, then zeros for the moments (as the mass-property array is laid out).</summary>
        public object GetMassProperties(double Density)
        {
            double dx = Box[3] - Box[0], dy = Box[4] - Box[1], dz = Box[5] - Box[2];
            double area = 2 * (dx * dy + dy * dz + dz * dx);
            return new double[] { (Box[0] + Box[3]) / 2, (Box[1] + Box[4]) / 2, (Box[2] + Box[5]) / 2, Volume, area, Volume * Density, 0, 0, 0, 0, 0, 0 };
        }

        public bool IsSheetMetal() => SheetMetal;
        public bool Select2(bool Append, SelectData Data) => Part != null && Part.Selection.Select(this, Append, Data is SwSelectData d ? d.Mark : 0);
        public bool RemoveMaterialProperty(int Config_opt, object Config_names) { MaterialPropertyValues2 = null; return true; }

        public static double[] Union(double[] a, double[] b) => new[]
        {
            Math.Min(a[0], b[0]), Math.Min(a[1], b[1]), Math.Min(a[2], b[2]), Math.Max(a[3], b[3]), Math.Max(a[4], b[4]), Math.Max(a[5], b[5])
        };
    }

    public partial class PartDocument
    {
        public bool Mirrored { get; set; }

        public SwBody AddBody(string name, double[] box)
        {
            SwBody body = new SwBody(name) { Box = box, Part = this };
            Bodies.Add(body);
            return body;
        }

        /// <summary>The union of the bodies' boxes.</summary>
        public object GetPartBox(bool Exact)
        {
            double[] box = null;
            foreach (SwBody body in Bodies) box = box == null ? (double[])body.Box.Clone() : SwBody.Union(box, body.Box);
            return box ?? new double[6];
        }

        public bool IsMirrored() => Mirrored;
        public bool IsWeldment() => AllFeatures().Any(f => f.TypeName == "WeldMemberFeat" || f.TypeName == "WeldmentFeature");

        protected override void WriteTypeContent(System.Xml.Linq.XElement root)
        {
            foreach (SwBody body in Bodies)
            {
                root.Add(new System.Xml.Linq.XElement("body", new System.Xml.Linq.XAttribute("name", body.Name),
                    new System.Xml.Linq.XAttribute("box", string.Join(" ", body.Box.Select(System.Xml.XmlConvert.ToString))),
                    new System.Xml.Linq.XAttribute("sheetMetal", body.SheetMetal)));
            }
        }

        protected override void ReadTypeContent(System.Xml.Linq.XElement root)
        {
            foreach (System.Xml.Linq.XElement e in root.Elements("body"))
            {
                SwBody body = AddBody((string)e.Attribute("name"), ((string)e.Attribute("box")).Split(' ').Select(System.Xml.XmlConvert.ToDouble).ToArray());
                body.SheetMetal = (bool?)e.Attribute("sheetMetal") ?? false;
            }
        }
    }
}
