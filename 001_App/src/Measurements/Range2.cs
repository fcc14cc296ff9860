/*
 * Value type pairing Low and High doubles; every assignment copies both fields.
 */
namespace Measurements
{
    internal struct Range2
    {
        internal double Low;
        internal double High;
    }
}
