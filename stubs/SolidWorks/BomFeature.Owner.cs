// Stand-in: the feature a BOM table's feature object belongs to (set by whoever places it in a feature tree).
namespace SolidWorks.Interop.sldworks
{
    public partial interface IBomFeature
    {
        Feature GetFeature();
    }

    public partial class SwBomFeature
    {
        public Feature Feature { get; set; }
        public Feature GetFeature() => Feature;
    }
}
