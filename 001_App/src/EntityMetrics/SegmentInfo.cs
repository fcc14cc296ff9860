/*
 * Pairs a SolidWorks entity with start and end offsets that both begin at 0.0. The constructor
 * runs the loader stub before storing the entity. The static constructor initializes the embedded
 * resource loader before the class is first used, and GetTrueFlag and GetFalseFlag return fixed
 * values.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;



namespace EntityMetrics
{
    internal partial class SegmentInfo
    {
        internal object EntityRef;

        internal double StartOffset;

        internal double EndOffset;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SegmentInfo(SolidWorks.Interop.sldworks.Entity entity)
        {
            // Runs before any field is assigned, matching the order the other constructors in this
            // program follow.
            RunStub();
            EntityRef = entity;
            // A chained assignment: EndOffset is set to 0.0 and that result is then assigned to
            // StartOffset.
            StartOffset =
                EndOffset = 0.0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SegmentInfo()
        {
            InitializeEntityInfo();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStub()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetTrueFlag()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetFalseFlag()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeEntityInfo()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
