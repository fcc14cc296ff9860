// Stand-in for a bend table on a flat-pattern view (a table with the bend columns; its titles and bend rows: BendTableAnnotation.Rows.cs).
namespace SolidWorks.Interop.sldworks
{
    public partial interface IBendTableAnnotation { }
    public partial interface BendTableAnnotation : IBendTableAnnotation { }

    public partial class SwBendTableAnnotation : SwTableAnnotation, BendTableAnnotation
    {
        public SwView View { get; }
        public string Name { get; }
        public SwBendTableAnnotation(SwView view, string name) : base(3, "TAG", "DIRECTION", "ANGLE", "RADIUS") { View = view; Name = name ?? ""; }
    }
}
