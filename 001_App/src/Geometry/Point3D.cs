/*
 * A mutable value type holding X, Y and Z doubles; assigning it copies all three.
 */
namespace Geometry
{
    internal struct Point3D
    {
        internal double X;

        internal double Y;

        internal double Z;
    }
}
