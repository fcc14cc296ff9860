using SolidWorks.Interop.sldworks;

namespace NKH7m6dzqQJh0ZmKPd1
{
    /// <summary>
    /// One hole found by HoleCheck: the component it sits in (null for a feature of the top-level model) and its hole
    /// feature. The hole runs from its first placement point down its depth (the placement sketch lies in the XY plane,
    /// so the hole goes along -Z); HoleCheck fills the transformed and offset points.
    /// </summary>
    internal class ComponentFeaturePair
    {
        internal Component2 Component;
        internal Feature Feature;
        /// <summary>Hole start and end in the component's own space.</summary>
        internal Geometry.Point3D ELyEpco0nEY, W8DEp8CFF2S;
        /// <summary>The component's transform (null without a component).</summary>
        internal object VfeEpZNM8EN;
        /// <summary>Hole start and end in assembly space.</summary>
        internal Geometry.Point3D DPcEpdpHJIZ, GhLEpw6FyA6;
        /// <summary>Where the cylinders go: beyond the start, and (for a through hole) beyond the end.</summary>
        internal Geometry.Point3D lbEEpztTPKO, z4wEiDwPRPc;
        /// <summary>Hole diameter.</summary>
        internal double uoyEpCjAUxl;
        /// <summary>The hole's end condition; 1 = through all, which gets a cylinder at both ends.</summary>
        internal int KlSEij9QjEW;

        internal ComponentFeaturePair(Component2 component, Feature feature)
        {
            Component = component;
            Feature = feature;
            VfeEpZNM8EN = component?.Transform2;
            if (feature.GetDefinition() is WizardHoleFeatureData2 data)
            {
                uoyEpCjAUxl = data.Diameter;
                KlSEij9QjEW = data.EndCondition;
                object[] points = (object[])data.GetSketchPoints();
                if (points != null && points.Length > 0)
                {
                    var point = (SketchPoint)points[0];
                    ELyEpco0nEY = new Geometry.Point3D { X = point.X, Y = point.Y, Z = point.Z };
                    W8DEp8CFF2S = new Geometry.Point3D { X = point.X, Y = point.Y, Z = point.Z - data.Depth };
                }
            }
        }
    }
}
