using System.Drawing;

namespace swtoolbar
{
    /// <summary>The colour AddPPT_Cfg paints its back with: the plain dialog colour.</summary>
    internal static class ColorValues
    {
        internal static Color DialogBackColor => SystemColors.Control;
    }
}
