using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;

using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
    /// <summary>
    /// A collection of image helper functions using System.Drawing.
    /// </summary>
    internal partial class ImageProcessor
    {
        private object tag;
        
        /// <summary>
        /// Load an image from a file and return it as an System.Drawing.Image.
        /// </summary>
        /// <param name="filePath">The path to the image file to load.</param>
        /// <returns>Returns an image from a file and return it as an System.Drawing.Image.</returns>
        internal static System.Drawing.Image ReadImage(object filePath)
        {
            // A null path makes File.Exists return false, so null is returned. A non-string
            // argument throws InvalidCastException here, outside the try.
            if (!(File.Exists((string)filePath)))
            {
                return(null);
            }
            else
            {
                try
                {
                    // FileShare.ReadWrite lets the file be read while another process has it open
                    // for writing. The bytes are copied and the stream closed before decoding, so
                    // the returned image holds no handle on the file.
                    FileStream fs = new FileStream((string)filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] data = null;
                    System.Drawing.ImageConverter converter = null;
                    
                    data = new byte[fs.Length];
                    fs.Read(data, 0, data.Length);
                    fs.Close();
                    fs.Dispose();

                    converter = new System.Drawing.ImageConverter();
                    return((System.Drawing.Image)converter.ConvertFrom(data));
                }
                catch(Exception e)
                {
                    // Any read or decode failure yields null rather than an exception.
                    return(null);
                }
            }
        }
        
        /// <summary>
        /// Return an ImageFormat value based on a file system path.
        /// </summary>
        /// <param name="path">A string containing a file path.</param>
        /// <returns>Returns the matching ImageFormat, or PNG when the extension is unknown.</returns>
        internal ImageFormat GetImageFormat(string path)
        {
            string indexString = null;
            int index;

            // The cache is static and is built once, by the first call that finds it null. The
            // seven keys must all differ, because Dictionary.Add throws on a duplicate.
            if(StringIdCache == null)
            {
                StringIdCache = new System.Collections.Generic.Dictionary<string, int>(7);
                StringIdCache.Add((string)GetResourceString(119370), 0);
                StringIdCache.Add((string)GetResourceString(23570), 1);
                StringIdCache.Add((string)GetResourceString(119382), 2);
                StringIdCache.Add((string)GetResourceString(59202), 3);
                StringIdCache.Add((string)GetResourceString(119396), 4);
                StringIdCache.Add((string)GetResourceString(23582), 5);
                StringIdCache.Add((string)GetResourceString(119408), 6);
            }
    
            // When the marker string occurs but not at the start, the path is cut down to its last
            // '.' and what follows. A path that starts with the marker is looked up as it is.
            if (!path.StartsWith((string)GetResourceString(31888)))
            {
                if (path.IndexOf((string)GetResourceString(31888)) != -1)
                    path = path.ToLower().Substring(path.LastIndexOf('.'));
            }
    
            // The path is lowercased because the dictionary uses the default case-sensitive
            // comparer, so only lowercase keys can match.
            indexString = path.ToLower();
            
            // Any key not in the cache falls back to PNG, the same as the default case.
            if (!StringIdCache.TryGetValue(indexString, out index))
            {
                return ImageFormat.Png;
            }

            switch (index)
            {
                case 0:
                    return ImageFormat.Bmp;
                // Keys 1 and 2 both select JPEG.
                case 1:
                    return ImageFormat.Jpeg;
                case 2:
                    return ImageFormat.Jpeg;
                case 3:
                    return ImageFormat.Gif;
                case 4:
                    return ImageFormat.Tiff;
                case 5:
                    return ImageFormat.Png;
                case 6:
                    return ImageFormat.Wmf;
                default:
                    return ImageFormat.Png;
            }
        }
        
        /// <summary>
        /// Load an image from a file and return it as an System.Drawing.Image.
        /// </summary>
        /// <param name="filePath">The path to the image file to load.</param>
        /// <param name="converter">The converter to use; a new one is created when null.</param>
        /// <returns>Returns an image from a file and return it as an System.Drawing.Image.</returns>
        internal System.Drawing.Image LoadImageWithConverter(string filePath, System.Drawing.ImageConverter converter)
        {
            if (!(File.Exists(filePath)))
            {
                return(null);
            }
            else
            {
                try
                {
                    FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] data = null;
                    
                    data = new byte[fs.Length];
                    fs.Read(data, 0, data.Length);
                    fs.Close();
                    fs.Dispose();

                    // A supplied converter is reused, and only a null one is replaced.
                    if(converter == null)
                        converter = new System.Drawing.ImageConverter();

                    return((System.Drawing.Image)converter.ConvertFrom(data));
                }
                catch(Exception e)
                {
                    return(null);
                }
            }
        }

        /// <summary>
        /// Load an image file, cut a region from it and save it as JPEG.
        /// </summary>
        /// <param name="imagePath">Path of the image file to modify.</param>
        /// <param name="outputPath">Path to save the modified image.</param>
        /// <param name="maxWidth">Max width of the target image.</param>
        /// <param name="maxHeight">Max height of the target image.</param>
        /// <param name="offsetX">The X coordinate of the top left corner where image cutting starts.</param>
        /// <param name="offsetY">The Y coordinate of the top left corner where image cutting starts.</param>
        internal void ResizeImageFile(string imagePath, string outputPath, int maxWidth, int maxHeight, int offsetX, int offsetY)
        {
            Image image = Image.FromFile(imagePath);
            
            CropAndResizeToFile(image, outputPath, maxWidth, maxHeight, offsetX, offsetY);
            image.Dispose();
        }

        /// <summary>
        /// Cut a region from an already loaded image and save it as JPEG.
        /// </summary>
        /// <param name="image">Input Image instance.</param>
        /// <param name="outputPath">Path to save the modified image.</param>
        /// <param name="maxWidth">Max width of the target image.</param>
        /// <param name="maxHeight">Max height of the target image.</param>
        /// <param name="offsetX">The X coordinate of the top left corner where image cutting starts.</param>
        /// <param name="offsetY">The Y coordinate of the top left corner where image cutting starts.</param>
        internal void CropAndResizeToFile(Image image, string outputPath, int maxWidth, int maxHeight, int offsetX, int offsetY)
        {
            Bitmap cut = null;
            Graphics graphics = null;
            Image result = null;
            int cutX = 0;
            int cutY = 0;
            int restWidth = image.Width - maxWidth;
            int restHeight = image.Height - maxHeight;

            // The offsets are clamped so the cut never runs past the right or bottom edge. For
            // example, an 800 by 600 image with maxWidth 500 and offsetX 400 gives restWidth 300,
            // so cutX becomes 300 and the cut covers columns 300 to 799. When the image is no
            // wider than maxWidth, the whole width is taken and offsetX is ignored.
            if (restWidth > 0)
            {
                if (restWidth > offsetX)
                    cutX = offsetX;
                else
                    cutX = restWidth;
            }
            else
            {
                maxWidth = image.Width;
            }

            if (restHeight > 0)
            {
                if (restHeight > offsetY)
                    cutY = offsetY;
                else
                    cutY = restHeight;
            }
            else
            {
                maxHeight = image.Height;
            }

            cut = new Bitmap(maxWidth, maxHeight);
            graphics = Graphics.FromImage(cut);

            graphics.DrawImage(image, 0, 0, new Rectangle(cutX, cutY, maxWidth, maxHeight), GraphicsUnit.Pixel);
            // FromHbitmap copies the pixels into a new image, so disposing cut and graphics does
            // not affect result.
            IntPtr hBitmap = cut.GetHbitmap();
            result = System.Drawing.Image.FromHbitmap(hBitmap);
            DeleteObject(hBitmap);
            
            result.Save(outputPath, ImageFormat.Jpeg);
                            
            result.Dispose();
            
            cut.Dispose();
            
            graphics.Dispose();
        }
        
        /// <summary>
        /// Cut a region from an image file.
        /// </summary>
        /// <param name="imagePath">Path of the image file to modify.</param>
        /// <param name="maxWidth">Max width of the target image.</param>
        /// <param name="maxHeight">Max height of the target image.</param>
        /// <param name="offsetX">The X coordinate of the top left corner where image cutting starts.</param>
        /// <param name="offsetY">The Y coordinate of the top left corner where image cutting starts.</param>
        /// <returns>Returns a System.Drawing.Image instance.</returns>
        internal Image CreateThumbnail(string imagePath, int maxWidth, int maxHeight, int offsetX, int offsetY)
        {
            Image image = Image.FromFile(imagePath);
            Image result = null;
            int cutX = 0;
            int cutY = 0;
            Bitmap cut = null;
            Graphics graphics = null;
            int restWidth = image.Width - maxWidth;
            int restHeight = image.Height - maxHeight;
            
            // Same clamping as in CropAndResizeToFile: the cut stays inside the image, and a side
            // no larger than its maximum is taken whole.
            if (restWidth > 0)
            {
                if (restWidth > offsetX)
                    cutX = offsetX;
                else
                    cutX = restWidth;
            }
            else
            {
                maxWidth = image.Width;
            }

            if (restHeight > 0)
            {
                if (restHeight > offsetY)
                    cutY = offsetY;
                else
                    cutY = restHeight;
            }
            else
            {
                maxHeight = image.Height;
            }

            cut = new Bitmap(maxWidth, maxHeight);
            graphics = Graphics.FromImage(cut);

            graphics.DrawImage(image, 0, 0, new Rectangle(cutX, cutY, maxWidth, maxHeight), GraphicsUnit.Pixel);
            // The returned image is a copy that does not depend on cut, and the caller owns it.
            IntPtr hBitmap = cut.GetHbitmap();
            result = System.Drawing.Image.FromHbitmap(hBitmap);
            DeleteObject(hBitmap);
            
            cut.Dispose();
            
            graphics.Dispose();
            
            image.Dispose();
            
            return(result);
        }
        
        /// <summary>
        /// Cut a region from an already loaded image.
        /// </summary>
        /// <param name="image">Input Image instance.</param>
        /// <param name="maxWidth">Max width of the target image.</param>
        /// <param name="maxHeight">Max height of the target image.</param>
        /// <param name="offsetX">The X coordinate of the top left corner where image cutting starts.</param>
        /// <param name="offsetY">The Y coordinate of the top left corner where image cutting starts.</param>
        /// <returns>Returns a System.Drawing.Image instance.</returns>
        internal Image ResizeImage(Image image, int maxWidth, int maxHeight, int offsetX, int offsetY)
        {
            Image result = null;
            int cutX = 0;
            int cutY = 0;
            Bitmap cut = null;
            Graphics graphics = null;
            int restWidth = image.Width - maxWidth;
            int restHeight = image.Height - maxHeight;
            
            // Same clamping as in CropAndResizeToFile: the cut stays inside the image, and a side
            // no larger than its maximum is taken whole.
            if (restWidth > 0)
            {
                if (restWidth > offsetX)
                    cutX = offsetX;
                else
                    cutX = restWidth;
            }
            else
            {
                maxWidth = image.Width;
            }

            if (restHeight > 0)
            {
                if (restHeight > offsetY)
                    cutY = offsetY;
                else
                    cutY = restHeight;
            }
            else
            {
                maxHeight = image.Height;
            }

            cut = new Bitmap(maxWidth, maxHeight);
            graphics = Graphics.FromImage(cut);

            graphics.DrawImage(image, 0, 0, new Rectangle(cutX, cutY, maxWidth, maxHeight), GraphicsUnit.Pixel);
            // The returned image is a copy that does not depend on cut, and the caller owns it.
            IntPtr hBitmap = cut.GetHbitmap();
            result = System.Drawing.Image.FromHbitmap(hBitmap);
            DeleteObject(hBitmap);
            
            cut.Dispose();
            
            graphics.Dispose();
            
            return(result);
        }
        
        /// <summary>
        /// Resize an image file and overwrite it.
        /// </summary>
        /// <param name="imagePath">Path of the image file to modify.</param>
        /// <param name="maxWidth">Max width of the output image.</param>
        /// <param name="maxHeight">Max height of the output image.</param>
        /// <param name="quality">A jpeg quality value between 0 and 100.</param>
        internal void ResizeImageInPlace(string imagePath, int maxWidth, int maxHeight, int quality)
        {
            Bitmap image = null;
            Bitmap bitmap = null;
            // The file is read fully into memory and its stream closed before decoding, so nothing
            // holds the file open when it is deleted and rewritten below. If loading fails, the
            // result is null and the Bitmap constructor throws here, before the file is touched.
            image = new Bitmap(LoadImageWithConverter(imagePath, null));

            // Stretches the image to exactly maxWidth by maxHeight, without keeping the aspect
            // ratio.
            bitmap = new Bitmap(image, maxWidth, maxHeight);
            image.Dispose();

            // The original bytes are kept in memory while the file is deleted, and are written back
            // if the JPEG save below fails. SaveBitmapAsJpeg reports failure by returning false, not
            // by throwing.
            byte[] originalData = File.Exists(imagePath) ? File.ReadAllBytes(imagePath) : null;
            if (File.Exists(imagePath))
                File.Delete(imagePath);

            // These are the same two keys that GetImageFormat maps to Jpeg. Any other path goes
            // through Save(string), which writes PNG data for an in-memory bitmap whatever the
            // extension.
            if (imagePath.ToLower().EndsWith((string)GetResourceString(23570)) || imagePath.ToLower().EndsWith((string)GetResourceString(119382)))
            {
                if (!SaveBitmapAsJpeg(bitmap, imagePath, quality))
                {
                    if (originalData != null)
                        File.WriteAllBytes(imagePath, originalData);
                    throw new IOException("The resized image could not be saved.");
                }
            }
            else
                bitmap.Save(imagePath);
        }

        /// <summary>
        /// Resize an image file.
        /// </summary>
        /// <param name="imagePath">Path of the image file to modify.</param>
        /// <param name="outputPath">The path where the image will be saved.</param>
        /// <param name="maxWidth">Max width of the output image.</param>
        /// <param name="maxHeight">Max height of the output image.</param>
        /// <param name="maxSize">A jpeg quality value between 0 and 100.</param>
        internal void GenerateThumbnailFile(string imagePath, string outputPath, int maxWidth, int maxHeight, int maxSize)
        {
            Bitmap image = null;
            Bitmap bitmap = null;
            
            try
            {
                image = new Bitmap(imagePath);
                
                bitmap = new Bitmap(image, maxWidth, maxHeight);

                // A missing parent folder is created. A bare file name has the current folder as its
                // parent.
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(outputPath))))
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(outputPath)));
                
                if (outputPath.ToLower().EndsWith((string)GetResourceString(23570)) || outputPath.ToLower().EndsWith((string)GetResourceString(119382)))
                {
                     // maxSize is passed through as the JPEG quality.
                     SaveBitmapAsJpeg(bitmap, outputPath, maxSize);
                }
                else
                {
                    bitmap.Save(outputPath);
                }
            }
            catch(Exception ex)
            {
                // Every failure in this method ends here, including a bad path or an unreadable
                // image, and nothing is rethrown.
                global::ErrorReporting.ErrorLogger.ReportIfEnabled((string)GetResourceString(119420) + ex.Message);
            }
            finally
            {
                if (image != null)
                    image.Dispose();
                if (bitmap != null)
                    bitmap.Dispose();
                image = null;
                bitmap = null;
            }
        }
        
        /// <summary>
        /// Compressed an image file using JPG image compression with a target quality.
        /// </summary>
        /// <param name="imageToSave">An instance of System.Drawing.Image.</param>
        /// <param name="outputPath">The file path where the image should be saved.</param>
        /// <param name="quality">A jpeg quality value between 0 and 100.</param>
        /// <returns>Returns a value indicating the success of the operation.</returns>
        internal bool SaveImageAsJpeg(Image imageToSave, string outputPath, int quality)
        {
            try
            {
                var encoderParameters = new EncoderParameters(1);
                
                // The quality encoder parameter takes a long, hence the cast.
                var encoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                
                encoderParameters.Param[0] = encoderParameter;
				
                // If no encoder matches the MIME type, GetEncoder returns null and Save throws.
                // That and any other failure turn into a false result.
                imageToSave.Save(outputPath, GetEncoder((string)GetResourceString(119436)), encoderParameters);

                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Save a Bitmap object as a JPG file using image compression.
        /// </summary>
        /// <param name="imageToSave">An instance of System.Drawing.Bitmap.</param>
        /// <param name="outputPath">The file path where the image will be saved.</param>
        /// <param name="quality">An integer value between 0 and 100.</param>
        /// <returns>Returns a value indicating the success of the operation.</returns>
        internal bool SaveBitmapAsJpeg(Bitmap imageToSave, string outputPath, int quality)
        {
            try
            {
                var encoderParameters = new EncoderParameters(1);
                var encoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                
                encoderParameters.Param[0] = encoderParameter;

                imageToSave.Save(outputPath, GetEncoder((string)GetResourceString(119436)), encoderParameters);

                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Get a target image codec for image encoding.
        /// </summary>
        /// <param name="mimeType">The mime type of the codec to retrieve.</param>
        /// <returns>Returns an instance ImageCodecInfo.</returns>
        private ImageCodecInfo GetEncoder(string mimeType)
        {
            ImageCodecInfo[] encoders = null;
            ImageCodecInfo codec = null, selected = null;

            encoders = ImageCodecInfo.GetImageEncoders();

            for (int j = 0; j < encoders.Length; j++)
            {
                codec = encoders[j];

                // The match is exact and case-sensitive. The first matching encoder wins, and null
                // means none was found.
                if (codec.MimeType == mimeType)
                {
                    selected = codec;
                    break;
                }
            }

            if (selected == null)
                return (null);
            
            return (selected);
        }

        /// <summary>
        /// Draw an image file onto a white canvas and write a caption at its bottom.
        /// </summary>
        /// <param name="imagePath">Path of the image file to draw.</param>
        /// <param name="maxWidth">Width of the canvas.</param>
        /// <param name="maxHeight">Height of the canvas.</param>
        /// <returns>The canvas encoded as JPEG.</returns>
        internal byte[] CreateTextImage(string imagePath, int maxWidth, int maxHeight)
        {
            MemoryStream stream = null;
            Bitmap bmpSource = null;
            Graphics graphics = null;

            Bitmap bitmap = new Bitmap(maxWidth, maxHeight);

            graphics = Graphics.FromImage(bitmap);
            Rectangle rect = new Rectangle(0, 0, maxWidth, maxHeight);
                    
            // The canvas is filled white first so that any area the source image does not cover
            // stays white.
            using (Brush white = new SolidBrush(Color.White))
                graphics.FillRectangle(white, rect);
            bmpSource = new Bitmap(imagePath);
            // The source is drawn at the top left and is not fitted to the canvas.
            graphics.DrawImage(bmpSource, 0, 0);
            bmpSource.Dispose();

            Font font = new Font((string)GetResourceString(119460), 10, FontStyle.Bold);
            Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, 10, 20), Color.Red, Color.Blue, 10.0f, true);

            // The caption starts 20 pixels above the bottom of the canvas.
            graphics.DrawString((string)GetResourceString(119474), font, brush, 0, maxHeight - 20);
            font.Dispose();
            brush.Dispose();
            graphics.Dispose();

            stream = new MemoryStream();
            bitmap.Save(stream, ImageFormat.Jpeg);
            bitmap.Dispose();
            return stream.ToArray();
        }

        public ImageProcessor()
        {
            tag = GetResourceString(119516);

        }
        
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static ImageProcessor()
        {
            global::Startup5.StaticInitializer.Initialize();
        }

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        private static object GetResourceString(int id)
        {
            return global::Resources.ResourceLookup.GetString(id);
        }
    }
}
