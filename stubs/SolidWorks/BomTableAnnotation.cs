// Stand-in for a bill-of-materials table: one row per component file of the assembly (item, part number, quantity).
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IBomTableAnnotation
    {
        BomFeature BomFeature { get; }
        object GetModelPathNames(int RowIndex, out string ItemNumber, out string PartNumber);
    }

    public partial class SwBomTableAnnotation : SwTableAnnotation, BomTableAnnotation
    {
        public SwView View { get; }
        public BomFeature BomFeature { get; }
        private readonly string[] paths;

        public SwBomTableAnnotation(SwView view, AssemblyDocument assembly, string configuration) : base(2, "ITEM NO.", "PART NUMBER", "QTY.")
        {
            View = view;
            BomFeature = new SwBomFeature(this, configuration);
            var groups = assembly.AllComponents().Where(c => c.Suppression != 0 && !c.ExcludeFromBOM).GroupBy(c => c.Path.ToLowerInvariant()).ToList();
            paths = new string[groups.Count + 1];
            for (int i = 0; i < groups.Count; i++)
            {
                SwComponent first = groups[i].First();
                paths[i + 1] = first.Path;
                Rows.Add(new[] { (i + 1).ToString(), System.IO.Path.GetFileNameWithoutExtension(first.Path), groups[i].Count().ToString() });
            }
        }

        public object GetModelPathNames(int RowIndex, out string ItemNumber, out string PartNumber)
        {
            ItemNumber = get_Text(RowIndex, 0);
            PartNumber = get_Text(RowIndex, 1);
            return RowIndex >= 1 && RowIndex < paths.Length ? new[] { paths[RowIndex] } : null;
        }
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface BomTableAnnotation : IBomTableAnnotation { }
}
