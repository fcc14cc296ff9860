namespace App.Storage
{
    internal partial class ValueCache
    {
        /// <summary>Whether the drawing views made from these records get dimensions (read by DrawingViewAutomation).</summary>
        internal static bool AddDimensions;
    }
}
