// Stand-in for SolidWorks documents: a dimension found by its full name ("D1@Sketch1"), the way
// ModelDoc2.Parameter names it.
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        object Parameter(string stringIn);
    }

    public partial class SwDocument
    {
        /// <summary>The dimension named "name@feature" (null when there is none).</summary>
        public object Parameter(string stringIn)
        {
            string name = stringIn ?? "";
            int at = name.IndexOf('@');
            string head = at < 0 ? name : name.Substring(0, at), tail = at < 0 ? "" : name.Substring(at + 1);
            return AllFeatures().Where(f => at < 0 || f.Name == tail)
                .SelectMany(f => f.Dimensions).Select(d => d.Dimension).FirstOrDefault(d => d.Name == head);
        }
    }
}
