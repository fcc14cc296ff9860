// Stand-in for SolidWorks annotations: the sheet position and type of a note, dimension or table.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IAnnotation
    {
        object GetPosition();
        bool SetPosition(double X, double Y, double Z);
        bool SetPosition2(double X, double Y, double Z);
        int GetType();
        int OwnerType { get; }
        object Owner { get; }
        bool Select2(bool AllowMultiSelect, int Mark);
        string Layer { get; set; }
    }

    public partial class SwAnnotation : Annotation
    {
        public object Owner { get; }
        /// <summary>The annotation type: 3 note, 4 display dimension, 8 table (distinct values; the code names them only).</summary>
        public int Type { get; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public string Layer { get; set; } = "";

        public SwAnnotation(object owner, int type) { Owner = owner; Type = type; }

        public object GetPosition() => new double[] { X, Y, Z };
        public bool SetPosition(double X, double Y, double Z) { this.X = X; this.Y = Y; this.Z = Z; return true; }
        public bool SetPosition2(double X, double Y, double Z) => SetPosition(X, Y, Z);
        public int GetType() => Type;
        public int OwnerType => 1;

        public bool Select2(bool AllowMultiSelect, int Mark)
        {
            SwDocument doc = Owner is SwNote note ? note.View.Sheet.Drawing : null;
            return doc != null && doc.Selection.Select(Owner, AllowMultiSelect, Mark);
        }
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface Annotation : IAnnotation { }
}
