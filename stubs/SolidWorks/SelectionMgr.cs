// Stand-in for the SolidWorks selection: the objects selected in a document, in order, each with its mark.
// Indexes are 1-based as in SolidWorks; a mark of -1 means any mark.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISelectionMgr
    {
        int GetSelectedObjectCount();
        int GetSelectedObjectCount2(int Mark);
        object GetSelectedObject5(int Index);
        object GetSelectedObject6(int Index, int Mark);
        int GetSelectedObjectType3(int Index, int Mark);
        object GetSelectedObjectsComponent2(int Index);
        object GetSelectedObjectsComponent(int Index);
        SelectData CreateSelectData();
        bool EnableContourSelection { get; set; }
    }

    public partial interface ISelectData
    {
        int Mark { get; set; }
        object View { get; set; }
    }

    public partial class SwSelectData : SelectData
    {
        public int Mark { get; set; }
        public object View { get; set; }
    }

    public partial class SwSelectionMgr : SelectionMgr
    {
        private readonly List<KeyValuePair<object, int>> items = new List<KeyValuePair<object, int>>();
        public SwDocument Document { get; }
        public bool EnableContourSelection { get; set; }
        public SwSelectionMgr(SwDocument document) { Document = document; }

        public IEnumerable<object> Objects => items.Select(i => i.Key);

        public bool Select(object item, bool append, int mark)
        {
            if (item == null) return false;
            if (!append) items.Clear();
            items.RemoveAll(i => i.Key == item);
            items.Add(new KeyValuePair<object, int>(item, mark));
            Document.NotifySelection();
            return true;
        }

        public void Clear() => items.Clear();

        private List<KeyValuePair<object, int>> Marked(int mark) => mark == -1 ? items : items.Where(i => i.Value == mark).ToList();

        public int GetSelectedObjectCount() => items.Count;
        public int GetSelectedObjectCount2(int Mark) => Marked(Mark).Count;
        public object GetSelectedObject5(int Index) => GetSelectedObject6(Index, -1);

        public object GetSelectedObject6(int Index, int Mark)
        {
            List<KeyValuePair<object, int>> marked = Marked(Mark);
            return Index >= 1 && Index <= marked.Count ? marked[Index - 1].Key : null;
        }

        /// <summary>The selection type as swSelectType_e numbers: 20 component, 22 feature, 15 note, 14 dimension, 2 face, 1 edge, 0 other.</summary>
        public int GetSelectedObjectType3(int Index, int Mark)
        {
            switch (GetSelectedObject6(Index, Mark))
            {
                case null: return -1;
                case SwComponent _: return 20;
                case SwFeature _: return 22;
                case SwNote _: return 15;
                case SwDisplayDimension _: return 14;
                case SwFace _: return 2;
                case SwBody _: return 76;
                default: return 0;
            }
        }

        /// <summary>The component the selected object belongs to (the object itself when a component is selected).</summary>
        public object GetSelectedObjectsComponent2(int Index) => GetSelectedObject6(Index, -1) as SwComponent;
        public object GetSelectedObjectsComponent(int Index) => GetSelectedObjectsComponent2(Index);
        public SelectData CreateSelectData() => new SwSelectData();
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface SelectionMgr : ISelectionMgr { }
}
