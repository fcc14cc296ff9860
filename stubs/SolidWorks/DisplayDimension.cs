// Stand-in for SolidWorks display dimensions: a dimension shown in a feature or a drawing view.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IDisplayDimension
    {
        object GetDimension();
        Dimension GetDimension2(int Index);
        object GetAnnotation();
        DisplayDimension GetNext5();
        object GetNext3();
        bool MarkedForDrawing { get; set; }
        string GetNameForSelection();
        int GetType();
        int SetPrecision2(int Primary, int Dual, int PrimaryTol, int DualTol);
    }

    public partial class SwDisplayDimension : DisplayDimension
    {
        private readonly List<SwDisplayDimension> owner;
        public SwDimension Dimension { get; }
        public SwAnnotation Annotation { get; }
        public bool MarkedForDrawing { get; set; }
        public bool Hidden { get; set; }
        public int Precision { get; set; } = 2;

        public SwDisplayDimension(List<SwDisplayDimension> owner, SwDimension dimension)
        {
            this.owner = owner;
            Dimension = dimension;
            Annotation = new SwAnnotation(this, 4);
        }

        public object GetDimension() => Dimension;
        public Dimension GetDimension2(int Index) => Dimension;
        public object GetAnnotation() => Annotation;

        public DisplayDimension GetNext5()
        {
            int index = owner.IndexOf(this);
            return index >= 0 && index + 1 < owner.Count ? owner[index + 1] : null;
        }

        public object GetNext3() => GetNext5();
        public string GetNameForSelection() => Dimension.FullName;
        /// <summary>The dimension type: 2 linear (the only kind the stand-in keeps).</summary>
        public int GetType() => 2;
        public int SetPrecision2(int Primary, int Dual, int PrimaryTol, int DualTol) { Precision = Primary; return 0; }
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface DisplayDimension : IDisplayDimension { }
}
