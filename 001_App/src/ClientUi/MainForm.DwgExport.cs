/*
 * Exports the active part to DWG twice through ExportToDWG2, first its annotation views labelled
 * with two sheet names, then its sheet-metal data, both to a name built from the part's path.
 */
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.CompilerServices;

namespace ClientUi
{
    partial class MainForm : System.Windows.Forms.Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ConfigureExport()
        {
            ModelDoc2 doc = ((ModelDoc2)swApp.ActiveDoc);
            // If the active document is not a part, this cast throws; if no document is open, the
            // path call below fails.
            var docd = (PartDoc)doc;
            double[] retval = new double[12];
            string[] strobj = new string[2];
            string modelName = doc.GetPathName();
            string orifilename = doc.GetPathName();
            // Drops the last six characters, so "x.SLDPRT" becomes "x." before the suffix is
            // added.
            orifilename = orifilename.Substring(0, orifilename.Length - 6);
            orifilename = orifilename + "EXPORTEXTENSION";
            strobj[0] = "COMMONSHEETNAME";
            strobj[1] = "PARTTABNAME";
            var label = strobj;
            // Twelve values in three groups of four, each group ending in 1 at indexes 3, 7 and
            // 11.
            retval[0] = 0;
            retval[1] = 0;
            retval[2] = 0;
            retval[3] = 1;
            retval[4] = 0;
            retval[5] = 0;
            retval[6] = 0;
            retval[7] = 1;
            retval[8] = 0;
            retval[9] = 0;
            retval[10] = 0;
            retval[11] = 1;
            docd.ExportToDWG2(orifilename, modelName, (int)swExportToDWG_e.swExportToDWG_ExportAnnotationViews, false, retval, false, false, 0, label);
            // Reuses the same file name and alignment values, but passes 13 and no labels.
            docd.ExportToDWG2(orifilename, modelName, (int)swExportToDWG_e.swExportToDWG_ExportSheetMetal, true, retval, false, false, 13, null);
        }
    }
}
