// Stand-in for SolidWorks sketch and feature calls of the bend-model generator (App.Forms.BendModelForm): lines
// and arcs drawn into the open sketch, a helix and a composite curve as plain features, hidden sketches as a flag,
// sketch mode toggled through the sketch manager, and a file placed in the document as an inserted object (its path kept).
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        object CreateLine2(double XStart, double YStart, double ZStart, double XEnd, double YEnd, double ZEnd);
        object CreateArc2(double XC, double YC, double Zc, double Xp1, double Yp1, double Zp1, double Xp2, double Yp2, double Zp2, short Direction);
        void InsertHelix(bool Reversed, bool Clockwise, bool Tapered, bool Outward, int HelixDef, double Height, double Pitch, double Revolution, double TaperAngle, double StartAngle);
        bool InsertCompositeCurve();
        void BlankSketch();
    }

    public partial class SwDocument
    {
        /// <summary>True once BlankSketch hid the sketches.</summary>
        public bool SketchesHidden { get; private set; }

        /// <summary>A line in the open sketch (null without one).</summary>
        public object CreateLine2(double XStart, double YStart, double ZStart, double XEnd, double YEnd, double ZEnd)
        {
            if (OpenSketch == null) return null;
            object line = OpenSketch.AddSegment(SwCurve.Line(new[] { XStart, YStart, ZStart }, new[] { XEnd, YEnd, ZEnd }), false);
            Touch();
            return line;
        }

        /// <summary>An arc of centre C through the first point, in the open sketch (null without one).</summary>
        public object CreateArc2(double XC, double YC, double Zc, double Xp1, double Yp1, double Zp1, double Xp2, double Yp2, double Zp2, short Direction)
        {
            if (OpenSketch == null) return null;
            double radius = System.Math.Sqrt((Xp1 - XC) * (Xp1 - XC) + (Yp1 - YC) * (Yp1 - YC) + (Zp1 - Zc) * (Zp1 - Zc));
            SwSketchArc arc = new SwSketchArc(OpenSketch, new[] { XC, YC, Zc }, radius);
            OpenSketch.Segments.Add(arc);
            Touch();
            return arc;
        }

        /// <summary>A "Helix" feature; its height, pitch and revolutions are kept as D1..D3.</summary>
        public void InsertHelix(bool Reversed, bool Clockwise, bool Tapered, bool Outward, int HelixDef, double Height, double Pitch, double Revolution, double TaperAngle, double StartAngle)
        {
            HelixValues.Add(new[] { Height, Pitch, Revolution });
            AddFeature("Helix/Spiral" + HelixValues.Count, "Helix");
        }

        /// <summary>Height, pitch and revolutions of each helix inserted, in order.</summary>
        public readonly List<double[]> HelixValues = new List<double[]>();

        public bool InsertCompositeCurve()
        {
            AddFeature("CompositeCurve" + (System.Linq.Enumerable.Count(AllFeatures(), f => f.TypeName == "CompositeCurve") + 1), "CompositeCurve");
            return true;
        }

        public void BlankSketch() => SketchesHidden = true;
    }

    public partial interface ISketchManager
    {
        void InsertSketch(bool UpdateEditRebuild);
    }

    public partial class SwSketchManager
    {
        /// <summary>Opens a sketch, or closes the open one (as the document's InsertSketch).</summary>
        public void InsertSketch(bool UpdateEditRebuild) => document.InsertSketch();
    }

    public partial interface IModelDocExtension
    {
        bool InsertObjectFromFile(string FilePath, bool CreateLink, double XPos, double YPos, double ZPos);
    }

    public partial class SwModelDocExtension
    {
        /// <summary>Places an existing file in the document (its path joins InsertedObjects); false for a missing file.</summary>
        public bool InsertObjectFromFile(string FilePath, bool CreateLink, double XPos, double YPos, double ZPos)
        {
            if (string.IsNullOrEmpty(FilePath) || !System.IO.File.Exists(FilePath)) return false;
            Document.InsertedObjects.Add(FilePath);
            return true;
        }
    }

    public partial class SwDocument
    {
        /// <summary>Files placed in the document with InsertObjectFromFile.</summary>
        public readonly List<string> InsertedObjects = new List<string>();
    }
}
