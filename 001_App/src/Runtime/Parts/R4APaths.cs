// R4-A: PathUtilities.OutputPathBuilder (absent): the output-path choice that SheetConfigTools.SheetConfigForm mirrors
// its "default directory" checkbox into. Only the member its callers use.
namespace PathUtilities
{
    internal class OutputPathBuilder
    {
        /// <summary>True while the form's default-directory checkbox is ticked.</summary>
        internal bool useDefaultDirectory;
    }
}
