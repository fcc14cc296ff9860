// Stand-in for SolidWorks surfaces (hole export): a box body's faces are planes or cylinders, never revolved or
// conical surfaces, so a revolved test is false and there are no cone values.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISurface
    {
        bool IsRevolved();
        object ConeParams2 { get; }
    }

    public partial class SwSurface
    {
        public bool IsRevolved() => false;
        public object ConeParams2 => IsCone() ? new double[8] : null;
    }
}
