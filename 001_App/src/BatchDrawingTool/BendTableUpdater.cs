// The bend-table step of the batch form, written from its callers.
using SolidWorks.Interop.sldworks;

namespace DrawingTableExport
{
    /// <summary>Puts the bend table on a drawing's flat-pattern views (the stand-in's InsertBendTable).</summary>
    internal class BendTableUpdater
    {
        /// <summary>Bend table on one flat-pattern view; "" when done, else the reason.</summary>
        internal string Update(SolidWorks.Interop.sldworks.View flatView)
        {
            if (flatView == null || !flatView.IsFlatPatternView()) return StringResources.StringTable.GetString(54082);
            return flatView.InsertBendTable(false, 0, 0, 1, "", "") != null ? "" : StringResources.StringTable.GetString(54082);
        }

        /// <summary>Bend tables on every flat-pattern view of the drawing's current sheet; the height taken (0 when none).</summary>
        internal double Insert(DrawingDoc drawing)
        {
            double height = 0;
            Sheet sheet = (Sheet)drawing.GetCurrentSheet();
            if (sheet == null) return 0;
            foreach (object view in (object[])sheet.GetViews())
                if (Update((SolidWorks.Interop.sldworks.View)view) == "") height += 0.02;
            return height;
        }
    }
}
