// SolidWorks stand-in (not the real API): deleting the selection including drawing display dimensions, which
// DrawingLayoutForm removes when a value repeats.
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        bool DeleteSelection(bool Confirm);
    }

    public partial class SwDocument
    {
        /// <summary>Deletes the selected display dimensions, then the other selected items (EditDelete); false with nothing selected.</summary>
        public bool DeleteSelection(bool Confirm)
        {
            if (!Selection.Objects.Any()) return false;
            foreach (SwDisplayDimension dimension in Selection.Objects.OfType<SwDisplayDimension>().ToList()) dimension.Delete();
            EditDelete();
            return true;
        }
    }

    public partial class SwDisplayDimension
    {
        public void Delete() => owner.Remove(this);
    }
}
