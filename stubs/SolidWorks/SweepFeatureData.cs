// Stand-in for the definition of a sweep: profile and path sketches, wall thickness; selections are opened/closed.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISweepFeatureData
    {
        object Path { get; set; }
        object Profile { get; set; }
        double GetWallThickness(bool Forward);
        bool AccessSelections(object TopDoc, object Component);
        void ReleaseSelectionAccess();
    }

    public partial class SwSweepFeatureData : SweepFeatureData
    {
        public object Path { get; set; } = new SwSketch();
        public object Profile { get; set; } = new SwSketch();
        public double WallThickness { get; set; }
        public bool Accessing { get; private set; }
        public double GetWallThickness(bool Forward) => WallThickness;
        public bool AccessSelections(object TopDoc, object Component) { Accessing = TopDoc != null; return Accessing; }
        public void ReleaseSelectionAccess() => Accessing = false;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface SweepFeatureData : ISweepFeatureData { }
}
