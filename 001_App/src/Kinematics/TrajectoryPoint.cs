/*
 * Reads trajectory samples from grid rows and derives each sample's height, velocity or position
 * from the sample before it. The constructor reads five named cells of a DataGridViewRow through
 * small static helpers: each column name comes from a resource string id, and each cell value is
 * converted to a double. Samples are chained through the object-typed Previous and Next fields.
 * When the static list All is assigned, FindStart and FindEnd search it for the ends of the chain.
 * Each Update method does one trapezoid step from Previous, so walking the chain from its start
 * lets every step use a predecessor that is already updated.
 */
namespace Kinematics
{
    internal partial class TrajectoryPoint
    {
        /// <summary>
        /// Divisor for ScaledPosition; the static constructor sets it to 0, so it must be given a
        /// nonzero value before ScaledPosition is called.
        /// </summary>
        internal static double Scale;
        internal static double InitialOffset;
        internal static double SmoothingFactor;
        internal System.Collections.Generic.List<Coordinates.Point3> Samples;
        internal double Position;
        internal double Height;
        internal double Velocity;
        internal double InitialHeight;
        internal double Interval;
        internal object Previous;
        internal object Next;
        /// <summary>
        /// Shared pool of samples that FindStart and FindEnd search in list order; it stays null
        /// until assigned, and both finders return null while it is.
        /// </summary>
        internal static System.Collections.Generic.List<TrajectoryPoint> All;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TrajectoryPoint(
          System.Windows.Forms.DataGridViewRow c
        ) {
            object value = GetCellValue(GetCell(GetCells(c), ToColumnKey(219828)));
            if (value != null && GetTextLength(value.ToString()) > 0)
                Position = ToNumber(value);
            value = GetCellValue(GetCell(GetCells(c), ToColumnKey(219842)));
            if (value != null && GetTextLength(value.ToString()) > 0)
                Velocity = ToNumber(value);
            value = GetCellValue(GetCell(GetCells(c), ToColumnKey(219856)));
            if (value != null && GetTextLength(value.ToString()) > 0)
                Height = ToNumber(value);
            value = GetCellValue(GetCell(GetCells(c), ToColumnKey(219874)));
            if (value != null && GetTextLength(value.ToString()) > 0)
                InitialHeight = ToNumber(value);
            value = GetCellValue(GetCell(GetCells(c), ToColumnKey(219892)));
            if (value != null && GetTextLength(value.ToString()) > 0)
            {
                Interval = ToNumber(value);
                // Converts degrees to radians, so an input of 90 becomes about 1.5708.
                Interval = Interval * 3.1415926535897931 / 180.0;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double
          ScaledPosition()
        {
            // Uses the sample FindEnd returns; if All is null or no sample has a null Next, the
            // cast result is null and dereferencing it throws NullReferenceException.
            return ((TrajectoryPoint)GetLastPoint()).Position / Scale;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double PositionDelta() => Previous is null ? Position : Position - ((TrajectoryPoint)Previous).Position;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double 
                    HeightDelta() 
        {
            return (Previous != null) ? (Height - ((TrajectoryPoint)Previous).Height) : 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double 
                    PositionRate() 
        {
            // With an Interval of 0, double division gives Infinity or NaN rather than throwing.
            return PositionDelta() / Interval;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TrajectoryPoint
          FindStart() {
            if (All == null)
                return null;
            foreach (TrajectoryPoint e in All)
            {
                // Returns the first match in list order, so if several samples have no Previous,
                // only the earliest is found.
                if (e.Previous == null)
                    return e;
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TrajectoryPoint
          FindEnd() {
            if (All == null)
                return null;
            foreach (TrajectoryPoint e in All)
            {
                if (e.Next == null)
                    return e;
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double
          UpdateHeight()
        {
            double c = default;
            if (Previous == null) {
                Height = 0.0;
                return Height;
            }
            // Divides the position step by the mean of the two velocities. For example, a previous
            // height of 2, velocities of 4 and 6, and a delta of 10 give 10 / 5 = 2, so the new
            // Height is 4.
            c = PositionDelta() / (Velocity * 0.5 + ((TrajectoryPoint)Previous).Velocity * 0.5);
            Height = ((TrajectoryPoint)Previous).Height + c;
            return Height;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double
          UpdateVelocity() {
            double c = default;
            if (Previous == null)
            {
                return Velocity;
            }
            // Solves the trapezoid relation for this velocity. With a delta of 10, a previous
            // velocity of 4 and a height delta of 2, the result is (20 - 8) / 2 = 6. Equal heights
            // make the divisor 0, which gives Infinity or NaN.
            c = (PositionDelta() * 2.0 - ((TrajectoryPoint)Previous).Velocity * HeightDelta()) / HeightDelta();
            Velocity = c;
            return Velocity;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double
          UpdatePosition()
        {
            double c = default;
            if (Previous == null) {
                Position = 0.0;
                return Position;
            }
            // Inverse of UpdateHeight: a height delta of 2 times the mean velocity of 5 adds 10 to
            // the previous Position.
            c = HeightDelta() * (Velocity / 2.0 + ((TrajectoryPoint)Previous).Velocity / 2.0);
            Position = ((TrajectoryPoint)Previous).Position + c;
            return Position;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TrajectoryPoint() {
            // Refresh runs first, and the assignments after it then set the starting static
            // values.
            Refresh();
            Scale = 0.0;
            InitialOffset = 0.0;
            SmoothingFactor = 3.0;
            All = null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object
          GetCells(object c) {
            return ((System.Windows.Forms.DataGridViewRow)c).Cells;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object
          ToColumnKey(int c) {
            return Resources.ResourceLookup.GetString(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object 
          GetCell(object c, object d) {
            // Looks the cell up by its column name, so the grid must contain a column with that
            // exact name.
            return ((System.Windows.Forms.DataGridViewCellCollection)c)[(string)d];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object 
          GetCellValue(object c) { 
            return ((System.Windows.Forms.DataGridViewCell)c).Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int 
          GetTextLength(object c) {
            // Throws InvalidCastException unless it is given a string; the constructor passes the
            // result of ToString to satisfy this.
            return ((string)c).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double 
          ToNumber(object c) { 
            return System.Convert.ToDouble(c);
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object
          GetLastPoint() { 
            return FindEnd();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void 
          Refresh() { 
            Startup5.StaticInitializer.Initialize();
        }
    }
}
