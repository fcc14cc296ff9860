// Stand-in for SolidWorks sketch creation: a corner rectangle drawn as four lines in the document's
// free sketch.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketchManager
    {
        object CreateCornerRectangle(double X1, double Y1, double Z1, double X2, double Y2, double Z2);
    }

    public partial class SwSketchManager
    {
        /// <summary>The sketch that lines drawn outside a feature go to.</summary>
        public readonly SwSketch Sketch = new SwSketch();

        /// <summary>Four lines from corner (X1, Y1) to corner (X2, Y2); the segments come back as an array.</summary>
        public object CreateCornerRectangle(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            double[][] corners = { new[] { X1, Y1, Z1 }, new[] { X2, Y1, Z1 }, new[] { X2, Y2, Z2 }, new[] { X1, Y2, Z2 } };
            object[] segments = new object[4];
            for (int i = 0; i < 4; i++)
            {
                segments[i] = Sketch.AddSegment(SwCurve.Line(corners[i], corners[(i + 1) % 4]), false);
            }
            return segments;
        }
    }
}
