// Stand-in for SolidWorks sketches and sketch points: a sketch point knows the sketch it lies in, and a
// sketch carries the transform from model to sketch space (identity unless set).
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketchPoint
    {
        Sketch GetSketch();
    }

    public partial class SwSketchPoint
    {
        /// <summary>The sketch the point lies in (null for a loose point).</summary>
        public SwSketch OwnerSketch { get; set; }
        public Sketch GetSketch() => OwnerSketch;
    }

    public partial interface ISketch
    {
        MathTransform ModelToSketchTransform { get; set; }
    }

    public partial class SwSketch
    {
        private MathTransform modelToSketch = new SwMathTransform();
        public MathTransform ModelToSketchTransform { get => modelToSketch; set => modelToSketch = value; }
    }
}
