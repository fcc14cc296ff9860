// Members that App/ConfigEditor (project-folder browser) calls and their classes lack, written from its callers.
using System.Collections.Generic;
using System.IO;

namespace Toolbar.Support
{
    internal static partial class ToolbarController
    {
        /// <summary>The licensed-state check before the active model is read. No licence is stored, so it answers false.</summary>
        internal static bool cOFbs7a2fyf() { return false; }
    }
}

namespace SecureText
{
    internal partial class SecureTextCodec
    {
        /// <summary>
        /// The copy check (CopyIfMissing skips the copy on the marker text 41404): the marker when the target already
        /// exists, else "" (inferred).
        /// </summary>
        internal static object O9dgT1sGIuE(object source, object target, object key)
        {
            return File.Exists((string)target) ? StringResources.StringTable.GetString(41404) : "";
        }
    }
}

namespace ImageUtilities
{
    internal partial class ImageHelper
    {
        /// <summary>
        /// Thumbnails of the listed model files: each one's preview image (same name, .png) resized to width x height at the
        /// given quality into "name_title.jpg" beside it; files without an image are skipped (inferred).
        /// </summary>
        internal void ExportImages(List<string> files, string name, int quality, int width, int height)
        {
            foreach (string file in files)
            {
                string image = Path.ChangeExtension(file, ".png");
                if (!File.Exists(image)) continue;
                ResizeAndSave(image, Path.Combine(Path.GetDirectoryName(file), name + "_" + Path.GetFileNameWithoutExtension(file) + ".jpg"), width, height, quality);
            }
        }
    }
}
