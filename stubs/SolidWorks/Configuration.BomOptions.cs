// Stand-in: the BOM display options of a configuration, kept in memory.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IConfiguration
    {
        int ChildComponentDisplayInBOM { get; set; }
        bool ShowChildComponentsInBOM { get; set; }
    }

    public partial class SwConfiguration
    {
        public int ChildComponentDisplayInBOM { get; set; } = 1;
        public bool ShowChildComponentsInBOM { get; set; } = true;
    }
}
