// Stand-in: a part saves its selected bodies as a new part file (DrawingFeatureHelper.ExportBodiesToFiles).
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IPartDoc
    {
        bool SaveToFile3(string FileName, int SaveOptions, int CutListOptions, bool AutoLinkBodies, string Template, out int Errors, out int Warnings);
    }

    public partial class PartDocument
    {
        /// <summary>Writes a part holding copies of the selected bodies (all bodies when none is selected).</summary>
        public bool SaveToFile3(string FileName, int SaveOptions, int CutListOptions, bool AutoLinkBodies, string Template, out int Errors, out int Warnings)
        {
            Errors = 0; Warnings = 0;
            var part = new PartDocument(App, FileName);
            var picked = Selection.Objects.OfType<SwBody>().ToList();
            foreach (SwBody body in picked.Count > 0 ? picked : Bodies) part.AddBody(body.Name, (double[])body.Box.Clone()).SheetMetal = body.SheetMetal;
            if (!part.Write(FileName)) { Errors = 1; return false; }
            return true;
        }
    }
}

namespace SolidWorks.Interop.swconst
{
    // The cut-list transfer option of SaveToFile3; the helper passes the cut-list-properties one.
    public enum swCutListTransferOptions_e { swCutListTransferOptions_CutListProperties = 1 }
}
