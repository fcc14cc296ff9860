// Stand-in enum for the flat-pattern DWG/DXF export (ApiBridge): the export modes 1-3 of its menu; 1 exports the
// sheet-metal flat pattern, 3 the annotation views named in the view list.
namespace SolidWorks.Interop.swconst
{
    public enum swExportToDWG_e { swExportToDWG_ExportSheetMetal = 1, swExportToDWG_ExportSelectedFacesOrLoops = 2, swExportToDWG_ExportAnnotationViews = 3 }
}
