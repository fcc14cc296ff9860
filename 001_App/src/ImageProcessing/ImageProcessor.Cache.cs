using System.Collections.Generic;

namespace ImageProcessing
{
    // Missing in the first commit: the ending -> format index table GetImageFormat builds once.
    internal partial class ImageProcessor
    {
        private static Dictionary<string, int> StringIdCache;
    }
}
