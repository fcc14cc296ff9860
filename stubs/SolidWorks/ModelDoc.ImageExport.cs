// Stand-in for SolidWorks' image export: a Save As to an image file name writes a picture of the view, here a
// blank 400 x 300 picture (no geometry is drawn), in the format of the extension; the document keeps its path.
namespace SolidWorks.Interop.sldworks
{
    public static class SwImage
    {
        public static bool IsImage(string path)
        {
            string extension = System.IO.Path.GetExtension(path ?? "").ToLowerInvariant();
            return extension == ".png" || extension == ".jpg" || extension == ".jpeg" || extension == ".bmp";
        }

        public static void Write(string path)
        {
            string extension = System.IO.Path.GetExtension(path).ToLowerInvariant();
            System.Drawing.Imaging.ImageFormat format = extension == ".png" ? System.Drawing.Imaging.ImageFormat.Png
                : extension == ".bmp" ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Jpeg;
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(400, 300))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(picture))
                {
                    graphics.Clear(System.Drawing.Color.White);
                }
                // Written through a stream, so a file that cannot be written fails as the XML documents' writes do.
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    picture.Save(stream, format);
                    System.IO.File.WriteAllBytes(path, stream.ToArray());
                }
            }
        }
    }
}
