// Stand-in for the SolidWorks constants AnnotationTools.DrawingNoteWriter names, valued as the code's own numbers imply
// (its twin DrawingAnnotations.AnnotationBuilder passes SetBalloon(0, 0) and GetUserPreferenceTextFormat(0)).
namespace SolidWorks.Interop.swconst
{
    public enum swBalloonStyle_e { swBS_None = 0 }
    public enum swBalloonFit_e { swBF_Tightest = 0 }
    public enum swUserPreferenceTextFormat_e { swDetailingNoteTextFormat = 0 }
}
