// Stand-in for SolidWorks body folders (cut lists): a folder feature's bodies, the automatic cut-list flag.
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IBodyFolder
    {
        object GetBodies();
        int GetBodyCount();
        bool SetAutomaticCutList(bool Value);
        bool UpdateCutList();
        object GetFeature();
        int GetCutListType();
    }

    public partial class SwFeature : BodyFolder
    {
        public bool AutomaticCutList { get; set; }
        public object GetBodies() => Bodies.Count == 0 ? null : Bodies.Cast<object>().ToArray();
        public int GetBodyCount() => Bodies.Count;
        public bool SetAutomaticCutList(bool Value) { AutomaticCutList = Value; return true; }

        /// <summary>A cut-list folder's sub-folders take the part's bodies one each, by name order.</summary>
        public bool UpdateCutList()
        {
            if (!(Document is PartDocument part)) return false;
            foreach (SwFeature folder in SubFeatures.Where(f => f.TypeName == "CutListFolder")) folder.Bodies.Clear();
            var folders = SubFeatures.Where(f => f.TypeName == "CutListFolder").ToList();
            for (int i = 0; i < part.Bodies.Count && folders.Count > 0; i++) folders[i % folders.Count].Bodies.Add(part.Bodies[i]);
            return true;
        }

        public object GetFeature() => this;
        /// <summary>1 solid bodies, 2 sheet metal (by the folder's bodies).</summary>
        public int GetCutListType() => Bodies.Any(b => b.SheetMetal) ? 2 : 1;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface BodyFolder : IBodyFolder { }
}
