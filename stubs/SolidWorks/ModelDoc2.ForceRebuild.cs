// Stand-in for SolidWorks documents: a forced rebuild, counted like EditRebuild3.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        bool ForceRebuild3(bool TopOnly);
    }

    public partial class SwDocument
    {
        public bool ForceRebuild3(bool TopOnly) => EditRebuild3();
    }
}
