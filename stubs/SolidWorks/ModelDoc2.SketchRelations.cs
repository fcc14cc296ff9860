// SolidWorks stand-in (not the real API): deleting all sketch relations, which the chain-drive calculator does
// before it rewrites a model's dimensions.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        int DeleteAllRelations();
    }

    public partial class SwDocument
    {
        /// <summary>Removes the relations of the open sketch; returns how many were removed.</summary>
        public int DeleteAllRelations()
        {
            if (OpenSketch == null) return 0;
            int count = OpenSketch.Relations.Count;
            OpenSketch.Relations.Clear();
            return count;
        }
    }
}
