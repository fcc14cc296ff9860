// The point record SketchGeometry.SketchPointMath and HoleWizardExport.HoleWizardExporter pass around (in no file):
// three coordinates and the index of the point it was matched to.
namespace SketchPoints
{
    internal struct PathPoint
    {
        internal double X;
        internal double Y;
        internal double Z;
        internal int MatchIndex;
    }
}
