// Stand-in for the document extension: loading a drafting standard file into the document.
// The stand-in keeps the path of the standard last loaded; a missing file is refused as the host would.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDocExtension
    {
        bool LoadDraftingStandard(string FilePath);
    }

    public partial class SwModelDocExtension
    {
        public bool LoadDraftingStandard(string FilePath)
        {
            if (string.IsNullOrEmpty(FilePath) || !System.IO.File.Exists(FilePath)) return false;
            Document.DraftingStandardFile = FilePath;
            return true;
        }
    }

    public partial class SwDocument
    {
        /// <summary>Path of the drafting standard file last loaded through the extension.</summary>
        public string DraftingStandardFile { get; set; }
    }
}
