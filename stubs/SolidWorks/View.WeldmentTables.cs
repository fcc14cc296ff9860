// Stand-in for SolidWorks drawing views: the weldment cut-list table (WeldmentCutListAnnotation.Rows.cs), the view's tables.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        WeldmentCutListAnnotation InsertWeldmentTable(bool UseAnchorPoint, double X, double Y, int AnchorType, string Configuration, string TableTemplate);
        object GetTableAnnotations();
    }

    public partial class SwView
    {
        /// <summary>A cut-list table of the referenced weldment part (null when the view shows no weldment part).</summary>
        public WeldmentCutListAnnotation InsertWeldmentTable(bool UseAnchorPoint, double X, double Y, int AnchorType, string Configuration, string TableTemplate)
        {
            if (!(ReferencedDocument is PartDocument part) || !part.IsWeldment()) return null;
            SwWeldmentCutListAnnotation table = new SwWeldmentCutListAnnotation(this, part, string.IsNullOrEmpty(Configuration) ? ReferencedConfiguration : Configuration, SwWeldmentCutListAnnotation.ReadTitles(TableTemplate));
            Tables.Add(table);
            return table;
        }

        /// <summary>The tables placed on this view (null when there is none).</summary>
        public object GetTableAnnotations() => Tables.Count == 0 ? null : Tables.ToArray();
    }
}
