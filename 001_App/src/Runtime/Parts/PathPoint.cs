// The point record SketchGeometry.SketchPointMath and HoleWizardExport.HoleWizardExporter pass around (in no file):
// three coordinates and the index of the point it was matched to.
namespace BmMPKKSQtf0WUJ0tkF7
{
    internal struct PathPoint
    {
        internal double lIOL4P2nUbK;
        internal double HGJL41LpMuu;
        internal double iF7L4Wxa741;
        internal int xmyL4sX5HKC;
    }
}
