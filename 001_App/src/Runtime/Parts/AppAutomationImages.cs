// Image members of swtoolbar.Properties.Resources that App/Automation's ConfigurationForm reads (toolbar buttons and
// icons): blank placeholders, as every image here (no .resx).
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap ToolbarImage01() { return Placeholder(); }
        internal static Bitmap ToolbarImage02() { return Placeholder(); }
        internal static Bitmap ToolbarImage03() { return Placeholder(); }
        internal static Bitmap ToolbarImage04() { return Placeholder(); }
        internal static Bitmap ToolbarImage05() { return Placeholder(); }
        internal static Bitmap ToolbarImage06() { return Placeholder(); }
        internal static Bitmap ToolbarImage07() { return Placeholder(); }
        internal static Bitmap ToolbarImage08() { return Placeholder(); }
        internal static Bitmap ToolbarImage09() { return Placeholder(); }
        internal static Bitmap ToolbarImage10() { return Placeholder(); }
        internal static Bitmap ToolbarImage11() { return Placeholder(); }
        internal static Bitmap ToolbarImage12() { return Placeholder(); }
        internal static Bitmap ToolbarImage13() { return Placeholder(); }
        internal static Bitmap ToolbarImage14() { return Placeholder(); }
        internal static Bitmap xlbLE0UsmrG() { return Placeholder(); }
        internal static Bitmap hSlLELbwhwI() { return Placeholder(); }
        internal static Bitmap Hg8LRVoovat() { return Placeholder(); }
    }
}
