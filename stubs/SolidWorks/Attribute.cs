// Stand-in for SolidWorks attributes (a CAD system is not rebuilt): named as a type only.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IAttribute { }
    public partial interface Attribute : IAttribute { }
}
