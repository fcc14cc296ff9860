// Stand-in for SolidWorks table annotations: a grid of texts with a title row; row heights are kept.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ITableAnnotation
    {
        int RowCount { get; }
        int ColumnCount { get; }
        string get_Text(int Row, int Column);
        void set_Text(int Row, int Column, string Text);
        string get_DisplayedText(int Row, int Column);
        string GetColumnTitle(int Index);
        bool SetRowHeight(int Index, double Height, int Options);
        object GetAnnotation();
        int Type { get; }
    }

    public partial class SwTableAnnotation : TableAnnotation
    {
        public readonly List<string[]> Rows = new List<string[]>();
        public readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        public SwAnnotation Annotation { get; }
        /// <summary>The table type: 2 bill of materials, 3 bend table (distinct values).</summary>
        public int Type { get; }

        public SwTableAnnotation(int type, params string[] titles)
        {
            Type = type;
            Rows.Add(titles);
            Annotation = new SwAnnotation(this, 8);
        }

        public int RowCount => Rows.Count;
        public int ColumnCount => Rows[0].Length;
        public string get_Text(int Row, int Column) => Row >= 0 && Row < Rows.Count && Column >= 0 && Column < Rows[Row].Length ? Rows[Row][Column] ?? "" : "";
        public void set_Text(int Row, int Column, string Text) { if (Row >= 0 && Row < Rows.Count && Column >= 0 && Column < Rows[Row].Length) Rows[Row][Column] = Text; }
        public string get_DisplayedText(int Row, int Column) => get_Text(Row, Column);
        public string GetColumnTitle(int Index) => get_Text(0, Index);
        public bool SetRowHeight(int Index, double Height, int Options) { if (Index < 0 || Index >= Rows.Count) return false; RowHeights[Index] = Height; return true; }
        public object GetAnnotation() => Annotation;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface TableAnnotation : ITableAnnotation { }
}
