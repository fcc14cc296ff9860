// Stand-in for SolidWorks constants named by the helper libraries (not declared elsewhere in the stand-in). The code implies
// no numbers for these: the paper sizes are numbered in the order the code lists them, user-defined is 12 (the paper
// a stand-in sheet has when its file names none); the FeatureManager panes are 0 (top) and 1 (bottom).
namespace SolidWorks.Interop.swconst
{
    public enum swDwgPaperSizes_e
    {
        swDwgPaperA4size = 0,
        swDwgPaperA4sizeVertical = 1,
        swDwgPaperA3size = 2,
        swDwgPaperA2size = 3,
        swDwgPaperA1size = 4,
        swDwgPaperA0size = 5,
        swDwgPapersUserDefined = 12
    }

    public enum swFeatMgrPane_e { swFeatMgrPaneTop = 0, swFeatMgrPaneBottom = 1 }
}
