// Stand-in: the toolbox type of a document (0: not a toolbox part), kept in memory.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDocExtension
    {
        int ToolboxPartType { get; set; }
    }

    public partial class SwModelDocExtension
    {
        public int ToolboxPartType { get; set; }
    }
}
