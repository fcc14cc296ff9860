// Stand-in for a bend table's contents: the column titles are the template file's first line
// (tab-separated) when the template exists, and each bend of the referenced part gives a row whose first cell is the
// bend's number (1, 2, ...). A bend is a sub-feature of type "Bend" in the stand-in's part file.
using System.IO;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial class SwBendTableAnnotation
    {
        internal void Fill(string template)
        {
            if (!string.IsNullOrEmpty(template) && File.Exists(template))
            {
                string first = File.ReadLines(template).FirstOrDefault();
                if (!string.IsNullOrEmpty(first)) Rows[0] = first.Split('\t');
            }
            if (!(View.ReferencedDocument is SwDocument part)) return;
            int number = 0;
            foreach (SwFeature bend in part.AllFeatures().Where(f => f.Parent != null && f.TypeName == "Bend"))
            {
                string[] row = new string[ColumnCount];
                row[0] = (++number).ToString();
                Rows.Add(row);
            }
        }
    }
}
