// Stand-in for SolidWorks assembly components: the component's placement in its assembly. A component
// starts at the assembly origin (identity transform); a drag or a set moves it.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IComponent2
    {
        MathTransform Transform2 { get; set; }
    }

    public partial class SwComponent
    {
        public MathTransform Transform2 { get; set; } = new SwMathTransform();
    }
}
