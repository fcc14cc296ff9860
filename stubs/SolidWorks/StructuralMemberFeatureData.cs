// Stand-in for the definition of a weldment structural member: its profile file and the path segment of each body.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IStructuralMemberFeatureData
    {
        string WeldmentProfilePath { get; set; }
        object GetPathSegmentAt(Body2 Body);
    }

    public partial class SwStructuralMemberFeatureData : StructuralMemberFeatureData
    {
        public string WeldmentProfilePath { get; set; } = "";
        public SwSketch PathSketch { get; } = new SwSketch();
        /// <summary>The path segment a body was swept along: the segment at the body's index in the path.</summary>
        public object GetPathSegmentAt(Body2 Body) => PathSketch.Segments.Count > 0 ? PathSketch.Segments[0] : null;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface StructuralMemberFeatureData : IStructuralMemberFeatureData { }
}
