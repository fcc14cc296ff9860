// Stand-in for SolidWorks sketches: the sketch's lines packed 12 doubles each (6-8 start, 9-11 end).
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketch
    {
        object GetLines2(short CRFlag);
    }

    public partial class SwSketch
    {
        public object GetLines2(short CRFlag)
        {
            List<double> data = new List<double>();
            foreach (SwSketchSegment s in Segments)
            {
                if (!s.Curve.IsLine() || (CRFlag != 1 && s.ConstructionGeometry)) continue;
                data.AddRange(new double[6]);
                data.AddRange(s.Curve.Start);
                data.AddRange(s.Curve.End);
            }
            return data.ToArray();
        }
    }
}
