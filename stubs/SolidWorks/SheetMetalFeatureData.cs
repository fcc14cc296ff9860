// Stand-in for the definition of a sheet-metal feature: thickness, bend radius, K-factor and bend allowance.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISheetMetalFeatureData
    {
        double Thickness { get; set; }
        double BendRadius { get; set; }
        double KFactor { get; set; }
        double BendAllowance { get; set; }
        CustomBendAllowance GetCustomBendAllowance();
    }

    public partial class SwSheetMetalFeatureData : SheetMetalFeatureData
    {
        private readonly SwCustomBendAllowance allowance = new SwCustomBendAllowance();
        public double Thickness { get; set; } = 0.002;
        public double BendRadius { get; set; } = 0.002;
        public double KFactor { get => allowance.KFactor; set => allowance.KFactor = value; }
        public double BendAllowance { get => allowance.BendAllowance; set => allowance.BendAllowance = value; }
        public CustomBendAllowance GetCustomBendAllowance() => allowance;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface SheetMetalFeatureData : ISheetMetalFeatureData { }
}
