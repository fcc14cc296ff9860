// Stand-in for SolidWorks callouts (a CAD system is not rebuilt): named as a type only.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ICallout { }
    public partial interface Callout : ICallout { }
}
