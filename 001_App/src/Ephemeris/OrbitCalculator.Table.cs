namespace Ephemeris
{
    internal partial class OrbitCalculator
    {
        /// <summary>Sets one cell of the point table (row, column).</summary>
        internal static void SetTableValue(double[,] c, int d, int e, double o)
        {
            c[d, e] = o;
        }
    }
}
