// Stand-in for the part's DWG/DXF export (ExportToDWG, ExportToDWG2): writes a plain DXF text file at the given path
// naming the source model, the export mode and options, and (for the flat-pattern mode) the part's features.
using System.IO;
using System.Text;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IPartDoc
    {
        bool ExportToDWG(string FilePath, string ModelName, int Action, bool ExportToSingleFile, object Alignment, bool IsXDirFlipped, bool IsYDirFlipped, int SheetMetalOptions, object Views);
        bool ExportToDWG2(string FilePath, string ModelName, int Action, bool ExportToSingleFile, object Alignment, bool IsXDirFlipped, bool IsYDirFlipped, int SheetMetalOptions, object Views);
    }

    public partial class PartDocument
    {
        public bool ExportToDWG2(string FilePath, string ModelName, int Action, bool ExportToSingleFile, object Alignment, bool IsXDirFlipped, bool IsYDirFlipped, int SheetMetalOptions, object Views)
            => ExportToDWG(FilePath, ModelName, Action, ExportToSingleFile, Alignment, IsXDirFlipped, IsYDirFlipped, SheetMetalOptions, Views);

        public bool ExportToDWG(string FilePath, string ModelName, int Action, bool ExportToSingleFile, object Alignment, bool IsXDirFlipped, bool IsYDirFlipped, int SheetMetalOptions, object Views)
        {
            if (string.IsNullOrEmpty(FilePath) || !File.Exists(ModelName ?? "")) return false;
            StringBuilder dxf = new StringBuilder();
            dxf.Append("999\n").Append(ModelName).Append("\n999\nACTION ").Append(Action).Append(" OPTIONS ").Append(SheetMetalOptions).Append('\n');
            if (Views is string[] names) foreach (string name in names) dxf.Append("999\nVIEW ").Append(name).Append('\n');
            for (object f = FirstFeature(); f != null; f = ((Feature)f).GetNextFeature()) dxf.Append("999\nFEATURE ").Append(((Feature)f).Name).Append('\n');
            dxf.Append("0\nEOF\n");
            File.WriteAllText(FilePath, dxf.ToString());
            return true;
        }
    }
}
