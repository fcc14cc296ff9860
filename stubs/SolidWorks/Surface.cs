// Stand-in for SolidWorks surfaces: a box body's faces are planes.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISurface
    {
        bool IsPlane();
        bool IsCylinder();
        bool IsCone();
        object CylinderParams { get; }
        object PlaneParams { get; }
    }

    public partial interface Surface : ISurface { }

    public partial class SwSurface : Surface
    {
        public bool Plane { get; }
        public SwSurface(bool plane) { Plane = plane; }
        public bool IsPlane() => Plane;
        public bool IsCylinder() => !Plane;
        public bool IsCone() => false;
        public object CylinderParams => Plane ? null : new double[7];
        public object PlaneParams => Plane ? new double[6] : null;
    }
}
