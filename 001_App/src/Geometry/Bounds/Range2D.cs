/*
 * A mutable value type holding a minimum and a maximum double; nothing checks that Minimum stays
 * at or below Maximum.
 */
namespace Geometry.Bounds
{
    internal struct Range2D
    {
        internal double Minimum;
        internal double Maximum;
    }
}
