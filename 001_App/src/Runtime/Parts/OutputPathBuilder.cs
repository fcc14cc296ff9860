// PathUtilities.OutputPathBuilder (absent): the output-path choice of SheetConfigTools.SheetConfigForm and
// PresentationAuthorTools.MainForm (their "default directory" checkbox, BuildOutputPath). It is DrawingSetupTool's
// PathUtilities.OutputPathOptions under another name.
namespace PathUtilities
{
    internal class OutputPathBuilder : OutputPathOptions
    {
    }
}
