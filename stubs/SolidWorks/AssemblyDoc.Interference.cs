// Stand-in for SolidWorks assemblies: the interference check, done on the boxes of the given components'
// part bodies, moved by each component's transform. Boxes that only touch do not interfere.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IAssemblyDoc
    {
        void ToolsCheckInterference2(int NumComponents, object LpComponents, bool CoincidentInterference, out object PComp, out object PFace);
    }

    public partial class AssemblyDocument
    {
        /// <summary>PComp: the components that overlap another of the list (null when none); PFace: null (no faces).</summary>
        public void ToolsCheckInterference2(int NumComponents, object LpComponents, bool CoincidentInterference, out object PComp, out object PFace)
        {
            object[] given = (object[])LpComponents;
            var boxes = new List<KeyValuePair<SwComponent, double[]>>();
            for (int i = 0; i < NumComponents && i < given.Length; i++)
            {
                var component = (SwComponent)given[i];
                if (component.GetModelDoc2() is PartDocument part && part.GetPartBox(true) is double[] box)
                {
                    var transform = (SwMathTransform)component.Transform2 ?? new SwMathTransform();
                    double[] a = transform.Apply(new[] { box[0], box[1], box[2] }), b = transform.Apply(new[] { box[3], box[4], box[5] });
                    boxes.Add(new KeyValuePair<SwComponent, double[]>(component, new[]
                    {
                        System.Math.Min(a[0], b[0]), System.Math.Min(a[1], b[1]), System.Math.Min(a[2], b[2]),
                        System.Math.Max(a[0], b[0]), System.Math.Max(a[1], b[1]), System.Math.Max(a[2], b[2]),
                    }));
                }
            }
            var found = new List<object>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    double[] p = boxes[i].Value, q = boxes[j].Value;
                    bool overlap = true;
                    for (int k = 0; k < 3; k++) overlap &= p[k] < q[k + 3] && q[k] < p[k + 3];
                    if (!overlap) continue;
                    if (!found.Contains(boxes[i].Key)) found.Add(boxes[i].Key);
                    if (!found.Contains(boxes[j].Key)) found.Add(boxes[j].Key);
                }
            }
            PComp = found.Count > 0 ? found.ToArray() : null;
            PFace = null;
        }
    }
}
