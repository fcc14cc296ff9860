// Stand-in for a weldment cut-list table on a drawing view: one row per cut-list folder of the view's weldment part; the
// column titles are the first line of the template file (comma-separated; "ITEM NO.", "QTY." when there is none); a
// column takes the folder's custom property of its title ("ITEM NO." the row number, "QTY." the folder's body count).
using System.IO;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IWeldmentCutListAnnotation
    {
        WeldmentCutListFeature WeldmentCutListFeature { get; }
    }

    public partial interface IWeldmentCutListFeature
    {
        object GetFeature();
    }

    public partial interface WeldmentCutListFeature : IWeldmentCutListFeature { }

    public partial class SwWeldmentCutListAnnotation : SwTableAnnotation, WeldmentCutListAnnotation, WeldmentCutListFeature
    {
        public SwView View { get; }
        public string Configuration { get; }
        public WeldmentCutListFeature WeldmentCutListFeature => this;

        public SwWeldmentCutListAnnotation(SwView view, PartDocument part, string configuration, string[] titles) : base(4, titles)
        {
            View = view;
            Configuration = configuration ?? "";
            var folders = part.AllFeatures().Where(f => f.TypeName == "CutListFolder").ToList();
            for (int i = 0; i < folders.Count; i++)
            {
                string[] row = new string[titles.Length];
                for (int c = 0; c < titles.Length; c++)
                {
                    string title = titles[c].Trim();
                    if (title == "ITEM NO.") row[c] = (i + 1).ToString();
                    else if (title == "QTY.") row[c] = folders[i].Bodies.Count.ToString();
                    else { folders[i].CustomPropertyManager.Get5(title, false, out string value, out string resolved, out bool wasResolved); row[c] = resolved; }
                }
                Rows.Add(row);
            }
        }

        public object GetFeature() => this;

        internal static string[] ReadTitles(string template)
        {
            string first = File.Exists(template) ? File.ReadLines(template).FirstOrDefault() : null;
            return string.IsNullOrWhiteSpace(first) ? new[] { "ITEM NO.", "QTY." } : first.Split(',');
        }
    }
}
