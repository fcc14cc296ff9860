// Stand-in for SolidWorks custom bend allowances: the type (2 K-factor, the code's default) and its values.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ICustomBendAllowance
    {
        int Type { get; set; }
        double KFactor { get; set; }
        double BendAllowance { get; set; }
        double BendDeduction { get; set; }
    }

    public partial interface CustomBendAllowance : ICustomBendAllowance { }

    public partial class SwCustomBendAllowance : CustomBendAllowance
    {
        public int Type { get; set; } = 2;
        public double KFactor { get; set; } = 0.5;
        public double BendAllowance { get; set; }
        public double BendDeduction { get; set; }
    }
}
