using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        /// <summary>GridEditor's move-column-left and move-column-right button images (blank placeholders).</summary>
        internal static Bitmap o3OJ1XXtIKo() { return Placeholder(); }

        internal static Bitmap djdJ1NhmpYl() { return Placeholder(); }
    }
}
