/*
 * Gives the midpoint and the axis-aligned X and Y extents of two points held as double arrays,
 * with index 0 as X and index 1 as Y. The constructor stores the entity and leaves both points
 * null. StartPoint and EndPoint must therefore be set to arrays of at least two elements before
 * any coordinate member is read; otherwise the casts yield null and indexing throws. The static
 * constructor initializes the embedded resource loader before the class is first used.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;






namespace GeometryBounds
{
    internal partial class BoundingBox
    {
        /// <summary>
        /// Starts at 0 from the constructor and is not read by the members here.
        /// </summary>
        internal int StartIndex;

        internal object SourceEntity;

        /// <summary>
        /// Starts at 0.0 from the constructor and is not used by the coordinate members.
        /// </summary>
        internal double ScaleFactor;

        /// <summary>
        /// Holds a double[] of at least two elements once assigned, as does EndPoint.
        /// </summary>
        internal object StartPoint;

        internal object EndPoint;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal BoundingBox(SolidWorks.Interop.sldworks.Entity entity)
        {
            ExecuteStub();
            SourceEntity = entity;
            StartIndex = 0;
            ScaleFactor = 0.0;
            // Both points start as null, so reading any coordinate member before they are assigned
            // throws.
            double[] point = null;
            EndPoint = null;
            StartPoint = point;
        }

        /// <summary>
        /// The X midpoint. For example, a start of [2, 5] and an end of [6, 1] give (2 + 6) * 0.5 =
        /// 4.
        /// </summary>
        internal double AverageX
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return
                    ((((double[])StartPoint)[0]
                                  +
                                  ((double[])EndPoint)[0]) * 0.5);
            }
        }

        /// <summary>
        /// The Y midpoint. With the points [2, 5] and [6, 1], this gives (5 + 1) * 0.5 = 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double AverageY()
        {
            return
                    ((((double[])StartPoint)[1]
                      +
                      ((double[])EndPoint)[1]) * 0.5);
        }

        /// <summary>
        /// The order of the two points does not matter. For [2, 5] and [6, 1], MinX is 2, MaxX is
        /// 6, MinY is 1 and MaxY is 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double MinX()
        {
            return
                MinOf(((double[])StartPoint)[0], ((double[])EndPoint)[0]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double MaxX()
        {
            return
                MaxOf(((double[])StartPoint)[0], ((double[])EndPoint)[0]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double MinY()
        {
            return
                MinOf(((double[])StartPoint)[1], ((double[])EndPoint)[1]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double MaxY()
        {
            return
                MaxOf(((double[])StartPoint)[1], ((double[])EndPoint)[1]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BoundingBox()
        {
            InitializeTypes();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExecuteStub()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// Math.Min returns NaN if either argument is NaN, so one NaN coordinate makes the extent
        /// NaN. MaxOf behaves the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MinOf(double first, double second)
        {
            return System.Math.Min(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MaxOf(double first, double second)
        {
            return System.Math.Max(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeTypes()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
