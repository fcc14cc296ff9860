// Stand-in: the suppression-change result its callers compare against (the value SetSuppression2 answers for done).
namespace SolidWorks.Interop.swconst
{
    public enum swSuppressionError_e { swSuppressionChangeOk = 2 }
}
