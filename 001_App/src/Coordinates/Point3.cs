/*
 * Value type holding three double coordinates; every assignment copies all three fields.
 */
namespace Coordinates
{
    internal struct Point3
    {
        internal double X;
        internal double Y;
        internal double Z;
    }
}
