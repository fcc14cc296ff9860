// Stand-in for SolidWorks documents (model export): hiding all reference geometry of the model is a document flag
// the caller can read back.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        void BlankRefGeom();
    }

    public partial class SwDocument
    {
        /// <summary>True once the reference geometry (planes, axes, points) was hidden.</summary>
        public bool RefGeomHidden { get; set; }
        public void BlankRefGeom() => RefGeomHidden = true;
    }
}
