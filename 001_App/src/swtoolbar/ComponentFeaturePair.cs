using SolidWorks.Interop.sldworks;

namespace swtoolbar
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
        internal Geometry.Point3D LocalStart, LocalEnd;
        /// <summary>The component's transform (null without a component).</summary>
        internal object Transform;
        /// <summary>Hole start and end in assembly space.</summary>
        internal Geometry.Point3D Start, End;
        /// <summary>Where the cylinders go: beyond the start, and (for a through hole) beyond the end.</summary>
        internal Geometry.Point3D StartCylinderPoint, EndCylinderPoint;
        /// <summary>Hole diameter.</summary>
        internal double Diameter;
        /// <summary>The hole's end condition; 1 = through all, which gets a cylinder at both ends.</summary>
        internal int EndCondition;

        internal ComponentFeaturePair(Component2 component, Feature feature)
        {
            Component = component;
            Feature = feature;
            Transform = component?.Transform2;
            if (feature.GetDefinition() is WizardHoleFeatureData2 data)
            {
                Diameter = data.Diameter;
                EndCondition = data.EndCondition;
                object[] points = (object[])data.GetSketchPoints();
                if (points != null && points.Length > 0)
                {
                    var point = (SketchPoint)points[0];
                    LocalStart = new Geometry.Point3D { X = point.X, Y = point.Y, Z = point.Z };
                    LocalEnd = new Geometry.Point3D { X = point.X, Y = point.Y, Z = point.Z - data.Depth };
                }
            }
        }
    }
}
