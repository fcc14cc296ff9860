// Stand-in for the SolidWorks model view (IModelView) member the preference tool calls: panning the view,
// kept as the view's running offset in model units (no display).
namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelView
    {
        void TranslateBy(double x, double y);
    }

    public partial class SwModelView
    {
        public double TranslationX { get; private set; }
        public double TranslationY { get; private set; }

        public void TranslateBy(double x, double y) { TranslationX += x; TranslationY += y; }
    }
}
