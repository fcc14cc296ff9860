// Images of the part renamer (PartRenamer.PartRenameForm): blank placeholders like the others in ResourceImages.cs.
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap AAuLEvVyQKs() { return Placeholder(); }
        internal static Bitmap MXcLRs64y1Y() { return Placeholder(); }
        internal static Bitmap SqJLERDLfVG() { return Placeholder(); }
        internal static Bitmap FoyLRAeCwUU() { return Placeholder(); }
        internal static Bitmap ETbLRKRnqDa() { return Placeholder(); }
        internal static Bitmap kQsLRpGy7bY() { return Placeholder(); }
    }
}
