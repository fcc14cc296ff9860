// Stand-in for SolidWorks drawing views: whether the view is shown flipped and whether it shows the
// sheet-metal bend notes, kept as plain state on the view.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        bool FlipView { get; set; }
        bool ShowSheetMetalBendNotes { get; set; }
    }

    public partial class SwView
    {
        public bool FlipView { get; set; }
        public bool ShowSheetMetalBendNotes { get; set; } = true;
    }
}
