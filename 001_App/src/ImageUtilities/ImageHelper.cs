/*
 * Loads, crops, scales and re-encodes System.Drawing images, and renders a labelled JPEG canvas
 * into a byte array. Files are either read whole into a byte array and decoded through
 * ImageConverter, which leaves the file unlocked, or opened with Image.FromFile or the Bitmap path
 * constructor, which hold the file until disposed. The three cropping methods share one rule: a
 * capped top-left offset, a copy of that region onto a new Bitmap, then a round trip through a GDI
 * HBITMAP that ImageFromHandle frees. Quality saves find their encoder by a MIME type from the
 * string table, and extension lookups use a shared dictionary built on the first GetImageFormat
 * call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ImageUtilities
{
    /// <summary>
    /// 提供图像读取、裁剪、缩放及保存操作的辅助类。
    /// </summary>
    internal partial class ImageHelper
    {
        /// <summary>
        /// Assigned by the instance constructor from string-table entry 26976.
        /// </summary>
        private object instanceText;

        /// <summary>
        /// 根据文件路径，读取图片。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Image LoadImage(object path)
        {
            //判断文件是否存在
            if (!FileExists(path)) return null;

            // A missing file has already returned null without throwing. From here any failure to
            // open, read or decode the file is caught and also returns null.
            try
            {
                //读入文件
                System.IO.FileStream stream = new System.IO.FileStream((string)path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                //转成二进制流
                byte[] buffer = new byte[GetStreamLength(stream)];
                // The buffer is sized to the stream length and filled by one Read call. The stream
                // is closed before decoding, so unlike Image.FromFile the returned image does not
                // keep the file open.
                ReadStream(stream, buffer, 0, buffer.Length);
                CloseStream(stream);
                DisposeStream(stream);

                //新建一个图像并转换
                System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                // ImageConverter decodes a byte array into an Image. Bytes that are not a readable
                // image throw, and the catch below turns that into null.
                return (System.Drawing.Image)ConvertFrom2(converter, buffer);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据文件名或扩展名，取得对应的图片格式。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Drawing.Imaging.ImageFormat GetImageFormat(string fileName)
        {
            // Receives the dictionary's value for the extension, one of 0 to 6, which the switch
            // turns into a format.
            int formatIndex; //用于存储提取到的扩展名数字表示

            // Only when the name does not start with string-table entry 25578 but contains it
            // elsewhere is it cut down. In every other case the whole argument is used as the
            // extension.
            if (!StartsWithText(fileName, LookupText(25578)) && IndexOfText(fileName, LookupText(25578)) != -1)
            {
                // The part is taken from the last '.' onward, dot included. For "A.B.Png",
                // LastIndexOf('.') is 3, so the result is ".png". Lowercasing does not change the
                // length, so the index from the original string still applies.
                fileName = (string)SubstringFrom(ToLowerText(fileName), LastIndexOfChar(fileName, '.'));
            }
            // Lowercasing again covers the case where the name was not cut, so the lookup key is
            // always lowercase.
            string extension = (string)ToLowerText(fileName);

            // The map is shared through LookupTables and is built without a lock. Two threads on
            // the first call may each build one; both hold the same seven entries, and the last
            // assignment is kept.
            if (LookupTables.PrimaryIndexMap == null)
            {
                // The capacity of 7 matches the seven entries added. Dictionary.Add throws
                // ArgumentException if two table strings were equal.
                Dictionary<string, int> map = new Dictionary<string, int>(7);
                map.Add((string)LookupText(26794), 0);
                map.Add((string)LookupText(26806), 1);
                map.Add((string)LookupText(26818), 2);
                map.Add((string)LookupText(26832), 3);
                map.Add((string)LookupText(26844), 4);
                map.Add((string)LookupText(26856), 5);
                map.Add((string)LookupText(26868), 6);
                LookupTables.PrimaryIndexMap = map;
            }

            // Any key the map lacks, including an empty string, falls back to PNG.
            if (!LookupTables.PrimaryIndexMap.TryGetValue(extension, out formatIndex))
                return (System.Drawing.Imaging.ImageFormat)GetPngFormat();

            // Indexes 1 and 2 both map to JPEG, and 5 maps to PNG, the same as the fallback.
            switch (formatIndex)
            {
                case 0:
                    return (System.Drawing.Imaging.ImageFormat)GetBmpFormat();
                case 1:
                case 2:
                    return (System.Drawing.Imaging.ImageFormat)GetJpegFormat();
                case 3:
                    return (System.Drawing.Imaging.ImageFormat)GetGifFormat();
                case 4:
                    return (System.Drawing.Imaging.ImageFormat)GetTiffFormat();
                case 5:
                    return (System.Drawing.Imaging.ImageFormat)GetPngFormat();
                case 6:
                    return (System.Drawing.Imaging.ImageFormat)GetWmfFormat();
            }
            // The map only holds 0 to 6, so this is reached only if a new index is added without a
            // matching case.
            return (System.Drawing.Imaging.ImageFormat)GetPngFormat();
        }

        /// <summary>
        /// 根据文件路径及图片转换器，读取图片。未传入转换器时新建一个。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Drawing.Image LoadImageWithConverter(string path, System.Drawing.ImageConverter converter)
        {
            //判断文件是否存在
            if (!FileExists(path)) return null;

            // Same read-then-decode sequence as LoadImage, so a failure again yields null, never
            // an exception.
            try
            {
                //读入文件
                System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                //转成二进制流
                byte[] buffer = new byte[GetStreamLength(stream)];
                ReadStream(stream, buffer, 0, buffer.Length);
                CloseStream(stream);
                DisposeStream(stream);

                // Passing a converter lets callers reuse one; null gets a fresh ImageConverter.
                if (converter == null)
                {
                    converter = new System.Drawing.ImageConverter();
                }
                return (System.Drawing.Image)ConvertFrom2(converter, buffer);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 对指定路径的图片按照一定的约束条件进行裁剪并保存。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResizeFromFile(string sourcePath, string outputPath, int width, int height, int maxOffsetX, int maxOffsetY)
        {
            //加载原始图
            System.Drawing.Image image = (System.Drawing.Image)LoadImageFromFile(sourcePath);
            //开始缩放
            SaveResizedImage(image, outputPath, width, height, maxOffsetX, maxOffsetY);
            // Image.FromFile keeps sourcePath open until this dispose. An exception from loading
            // or saving propagates and skips it.
            DisposeImage(image);
        }

        /// <summary>
        /// 对图片按照一定的约束条件进行裁剪，并以JPEG格式保存。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveResizedImage(System.Drawing.Image image, string outputPath, int width, int height, int maxOffsetX, int maxOffsetY)
        {
            // The offsets give the top-left corner of the region copied from the source. They stay
            // 0 on any axis where the source is not larger than the target.
            int offsetX = 0;
            int offsetY = 0;
            // The excess is the number of pixels by which the source is wider or taller than the
            // target.
            int excessWidth = GetWidth(image) - width;
            int excessHeight = GetHeight(image) - height;

            //原图不足目标尺寸时，取原图尺寸
            if (excessWidth <= 0)
            {
                // A source no larger than the target sets the output to the source size, so the
                // output is never enlarged or padded.
                width = GetWidth(image);
            }
            else
            {
                // The offset is the smaller of the excess and maxOffsetX. With a source 800 wide,
                // a target of 600 and maxOffsetX 50, the excess is 200 and columns 50 to 649 are
                // kept. With maxOffsetX 500 the offset is 200, which keeps columns 200 to 799,
                // flush with the right edge.
                offsetX = excessWidth > maxOffsetX ? maxOffsetX : excessWidth;
            }

            if (excessHeight <= 0)
            {
                height = GetHeight(image);
            }
            else
            {
                // Same rule vertically: the offset never exceeds the excess, so the crop rectangle
                // stays inside the source.
                offsetY = excessHeight > maxOffsetY ? maxOffsetY : excessHeight;
            }

            // The canvas has the final output size, which may be smaller than requested on a short
            // axis.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics graphics = (System.Drawing.Graphics)CreateGraphics(bitmap);
            // Copies the chosen source rectangle to the canvas origin at pixel units, with no
            // scaling step of its own.
            DrawImageRect(graphics, image, 0, 0, new System.Drawing.Rectangle(offsetX, offsetY, width, height),
                System.Drawing.GraphicsUnit.Pixel);
            // GetHbitmap copies the canvas into a GDI bitmap, and FromHbitmap copies it back into
            // a new Image. ImageFromHandle frees the GDI handle in between.
            System.Drawing.Image result = (System.Drawing.Image)ImageFromHandle(GetHbitmapHandle(bitmap));
            // Always encoded as JPEG, whatever extension outputPath has.
            SaveWithFormat(result, outputPath, GetJpegFormat());
            DisposeImage(result);
            DisposeImage(bitmap);
            DisposeGraphics(graphics);
        }

        /// <summary>
        /// 对指定路径图片，按照一定的约束条件进行裁剪，返回裁剪后的图片。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Drawing.Image CreateThumbnail(string path, int width, int height, int maxOffsetX, int maxOffsetY)
        {
            //加载原始图
            System.Drawing.Image source = (System.Drawing.Image)LoadImageFromFile(path);

            // Same offset and size rule as SaveResizedImage, applied to an image loaded with
            // Image.FromFile.
            int offsetX = 0;
            int offsetY = 0;
            int excessWidth = GetWidth(source) - width;
            int excessHeight = GetHeight(source) - height;

            if (excessWidth <= 0)
            {
                width = GetWidth(source);
            }
            else
            {
                offsetX = excessWidth > maxOffsetX ? maxOffsetX : excessWidth;
            }

            if (excessHeight <= 0)
            {
                height = GetHeight(source);
            }
            else
            {
                offsetY = excessHeight > maxOffsetY ? maxOffsetY : excessHeight;
            }

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics graphics = (System.Drawing.Graphics)CreateGraphics(bitmap);
            DrawImageRect(graphics, source, 0, 0, new System.Drawing.Rectangle(offsetX, offsetY, width, height),
                System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Image result = (System.Drawing.Image)ImageFromHandle(GetHbitmapHandle(bitmap));
            // The canvas, its Graphics and the source are disposed here. The returned image is the
            // caller's to dispose.
            DisposeImage(bitmap);
            DisposeGraphics(graphics);
            // Disposing the source releases the file that Image.FromFile held open.
            DisposeImage(source);
            return result;
        }

        /// <summary>
        /// 对图片按照一定的约束条件进行裁剪，返回裁剪后的图片。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Drawing.Image ResizeImage(System.Drawing.Image image, int width, int height, int maxOffsetX, int maxOffsetY)
        {
            // Same cropping rule with no file access. The passed image is not disposed, so the
            // caller keeps ownership of it and of the result.
            int offsetX = 0;
            int offsetY = 0;
            int excessWidth = GetWidth(image) - width;
            int excessHeight = GetHeight(image) - height;

            if (excessWidth <= 0)
            {
                width = GetWidth(image);
            }
            else
            {
                offsetX = excessWidth > maxOffsetX ? maxOffsetX : excessWidth;
            }

            if (excessHeight <= 0)
            {
                height = GetHeight(image);
            }
            else
            {
                offsetY = excessHeight > maxOffsetY ? maxOffsetY : excessHeight;
            }

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics graphics = (System.Drawing.Graphics)CreateGraphics(bitmap);
            DrawImageRect(graphics, image, 0, 0, new System.Drawing.Rectangle(offsetX, offsetY, width, height),
                System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Image result = (System.Drawing.Image)ImageFromHandle(GetHbitmapHandle(bitmap));
            DisposeImage(bitmap);
            DisposeGraphics(graphics);
            // The returned image is independent of the input and of the disposed canvas.
            return result;
        }

        /// <summary>
        /// 将指定路径的图片缩放到给定大小，并覆盖保存原文件。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveImageCopy(string path, int width, int height, int quality)
        {
            // Loading through the byte-array reader leaves the file unlocked, which the delete
            // below needs. A missing or unreadable file yields null, which the Bitmap constructor
            // rejects, so the method throws before the file is touched.
            System.Drawing.Bitmap source = new System.Drawing.Bitmap(LoadImageWithConverter(path, null));
            // Bitmap(Image, width, height) stretches to exactly the given size, without keeping
            // the aspect ratio.
            System.Drawing.Bitmap resized = new System.Drawing.Bitmap(source, width, height);
            DisposeImage(source);

            // The original is deleted before saving, so the path is overwritten in place. Its bytes
            // are kept in memory and written back if the quality save below fails.
            byte[] originalData = FileExists(path) ? System.IO.File.ReadAllBytes(path) : null;
            // Deleting first means the save below writes a new file at the same path.
            if (FileExists(path))
            {
                DeleteFile(path);
            }

            // These two string-table entries are the keys that GetImageFormat maps to indexes 1
            // and 2, the JPEG cases. Only those extensions take the quality-controlled save.
            if (EndsWithText(ToLowerText(path), LookupText(26806)) || EndsWithText(ToLowerText(path), LookupText(26818)))
            {
                if (!TrySaveBitmapWithQuality(resized, path, quality))
                {
                    if (originalData != null)
                        System.IO.File.WriteAllBytes(path, originalData);
                    throw new System.IO.IOException("The resized image could not be saved.");
                }
                return;
            }
            // Image.Save with no format uses the image's own encoder and falls back to PNG when
            // there is none, as for a bitmap created in memory. This path therefore writes PNG
            // data under whatever extension the path has.
            SaveImage(resized, path);
        }

        /// <summary>
        /// 将指定路径的图片缩放后另存到目标路径，目标目录不存在时自动创建。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResizeAndSave(string sourcePath, string outputPath, int width, int height, int quality)
        {
            // Every failure in this method is logged and swallowed, so callers get no exception.
            try
            {
                //裁剪并另存新图
                System.Drawing.Bitmap source = new System.Drawing.Bitmap(sourcePath);
                System.Drawing.Bitmap resized = new System.Drawing.Bitmap(source, width, height);
                DisposeImage(source);

                //自动创建目录
                if (!DirectoryExists(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(outputPath))))
                {
                    CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(outputPath)));
                }

                // Same two string-table extensions as in SaveImageCopy choose the quality save.
                if (EndsWithText(ToLowerText(outputPath), LookupText(26806)) || EndsWithText(ToLowerText(outputPath), LookupText(26818)))
                {
                    TrySaveBitmapWithQuality(resized, outputPath, quality);
                }
                else //另存其它图片格式
                {
                    // As in SaveImageCopy, a save with no format falls back to the PNG encoder.
                    SaveImage(resized, outputPath);
                }
                DisposeImage(resized);
            }
            catch (Exception ex)
            {
                // The log text is string-table entry 26880 followed by the exception message.
                LogError(ConcatText(LookupText(26880), GetExceptionMessage(ex)));
            }
        }

        /// <summary>
        /// 使用指定的压缩质量保存图片。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TrySaveWithQuality(System.Drawing.Image image, string path, int quality)
        {
            // Any failure, including an unknown MIME type, turns into false, not an exception.
            try
            {
                //以下代码为保存图片时，设置压缩质量
                System.Drawing.Imaging.EncoderParameters parameters = new System.Drawing.Imaging.EncoderParameters(1);
                // The int quality binds to the long overload, the value type the Quality parameter
                // takes; for JPEG the range is 0 to 100.
                System.Drawing.Imaging.EncoderParameter parameter = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                ((object[])GetEncoderParams(parameters))[0] = parameter;
                // GetEncoderInfo returns null when no encoder has the string-table MIME type. Save
                // rejects a null codec, so that case also returns false.
                SaveWithEncoder(image, path, GetEncoderInfo((string)LookupText(26896)), parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 使用指定的压缩质量保存位图。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TrySaveBitmapWithQuality(System.Drawing.Bitmap bitmap, string path, int quality)
        {
            // Same as TrySaveWithQuality but typed for Bitmap. SaveImageCopy acts on its result,
            // and ResizeAndSave calls it as well.
            try
            {
                //以下代码为保存图片时，设置压缩质量
                System.Drawing.Imaging.EncoderParameters parameters = new System.Drawing.Imaging.EncoderParameters(1);
                System.Drawing.Imaging.EncoderParameter parameter = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                ((object[])GetEncoderParams(parameters))[0] = parameter;
                SaveWithEncoder(bitmap, path, GetEncoderInfo((string)LookupText(26896)), parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 得到图像文件的编码信息。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // GetImageEncoders lists the encoders that GDI+ has installed.
            System.Drawing.Imaging.ImageCodecInfo[] encoders = (System.Drawing.Imaging.ImageCodecInfo[])GetEncoders();
            for (int i = 0; i < encoders.Length; i++)
            {
                System.Drawing.Imaging.ImageCodecInfo encoder = encoders[i];
                // The comparison is ordinal and case-sensitive, and the first encoder that matches
                // is returned.
                if (TextEquals(GetMimeType(encoder), mimeType))
                {
                    return encoder;
                }
            }
            // Null means no installed encoder has this MIME type.
            return null;
        }

        /// <summary>
        /// 在白色背景上绘制指定图片及文字，并保存到内存中。
        /// </summary>
        /// <returns>The canvas encoded as JPEG.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte[] DrawTextImage(string path, int width, int height)
        {
            // The canvas has the requested size; the drawn picture does not change it.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics graphics = (System.Drawing.Graphics)CreateGraphics(bitmap);
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(0, 0, width, height);
            // The white fill goes in first, so any area the picture does not cover comes out white
            // in the JPEG.
            using (System.Drawing.SolidBrush background = new System.Drawing.SolidBrush(WhiteColor()))
                FillRectangleBrush(graphics, background, bounds);

            // The picture is drawn at its own size from the top-left corner; any part beyond the
            // canvas is clipped.
            System.Drawing.Bitmap picture = new System.Drawing.Bitmap(path);
            DrawImageAt(graphics, picture, 0, 0);
            DisposeImage(picture);

            //设定文字格式
            System.Drawing.Font font = new System.Drawing.Font((string)LookupText(26920), 10f, System.Drawing.FontStyle.Bold);
            // The gradient is defined over a 10 by 20 rectangle at an angle of 10 degrees, and it
            // repeats across longer text.
            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle(0, 0, 10, 20), RedColor(), BlueColor(), 10f, true);
            // The text starts 20 pixels above the bottom edge: with a height of 300 it is drawn at
            // y 280, at x 0.
            DrawText(graphics, LookupText(26934), font, brush, 0f, height - 20);
            font.Dispose();
            brush.Dispose();
            // The Graphics is disposed before encoding, so all drawing is complete when the canvas
            // is saved.
            DisposeGraphics(graphics);

            //保存图片到内存
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The canvas is encoded as JPEG into a memory stream, whose bytes are returned.
            SaveToStream(bitmap, stream, GetJpegFormat());
            DisposeImage(bitmap);
            // ToArray copies the stream's contents into a new array of exactly the written length.
            return stream.ToArray();
        }

        /// <summary>
        /// Each instance calls InitializeEnvironment and then stores string-table entry 26976 in
        /// instanceText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageHelper()
        {
            InitializeEnvironment();
            instanceText = LookupText(26976);
        }

        /// <summary>
        /// Runs once, before the type is first used, including by static LoadImage or any static
        /// helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ImageHelper()
        {
            InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            // File.Exists returns false for null, empty or invalid paths instead of throwing.
            return System.IO.File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object stream)
        {
            return ((System.IO.Stream)stream).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object stream, object buffer, int offset, int count)
        {
            // Read returns the number of bytes actually read; the callers shown do not check it.
            return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((System.IO.Stream)stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((System.IO.Stream)stream).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertFrom2(object converter, object value)
        {
            // Which conversions succeed depends on the converter's type; ImageConverter accepts a
            // byte array.
            return ((System.ComponentModel.TypeConverter)converter).ConvertFrom(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupText(int id)
        {
            // Every text constant in this class comes from StringResources by numeric id. It is
            // returned as object, and callers cast it.
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object value)
        {
            // String.StartsWith(string) compares using the current culture.
            return ((string)text).StartsWith((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            // String.IndexOf(string) also uses the current culture, and returns -1 when the value
            // is absent.
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            // ToLower uses the current culture; under a Turkish culture "GIF" becomes "gıf", with
            // a dotless i, so such a key would not match a lowercase table entry.
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            // Returns -1 when no such character exists.
            return ((string)text).LastIndexOf(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            // A startIndex of -1 or beyond the length throws ArgumentOutOfRangeException.
            return ((string)text).Substring(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBmpFormat()
        {
            return System.Drawing.Imaging.ImageFormat.Bmp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJpegFormat()
        {
            return System.Drawing.Imaging.ImageFormat.Jpeg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGifFormat()
        {
            return System.Drawing.Imaging.ImageFormat.Gif;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTiffFormat()
        {
            return System.Drawing.Imaging.ImageFormat.Tiff;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPngFormat()
        {
            return System.Drawing.Imaging.ImageFormat.Png;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWmfFormat()
        {
            return System.Drawing.Imaging.ImageFormat.Wmf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFromFile(object path)
        {
            // Image.FromFile throws for a missing file or an unreadable format, and it keeps the
            // file locked until the image is disposed.
            return System.Drawing.Image.FromFile((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWidth(object image)
        {
            return ((System.Drawing.Image)image).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeight(object image)
        {
            return ((System.Drawing.Image)image).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateGraphics(object image)
        {
            // Graphics.FromImage throws for indexed pixel formats. Every canvas passed in the
            // shown code is a new Bitmap(width, height) with the default 32-bit ARGB format.
            return System.Drawing.Graphics.FromImage((System.Drawing.Image)image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImageRect(object graphics, object image, int x, int y, System.Drawing.Rectangle sourceRect, System.Drawing.GraphicsUnit unit)
        {
            ((System.Drawing.Graphics)graphics).DrawImage((System.Drawing.Image)image, x, y, sourceRect, unit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetHbitmapHandle(object bitmap)
        {
            // Each call creates a new GDI bitmap that must be freed with DeleteObject;
            // ImageFromHandle does that.
            return ((System.Drawing.Bitmap)bitmap).GetHbitmap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteHandle(IntPtr handle)
        {
            // Only DeleteObject frees the GDI handle from GetHbitmap. Mono has no gdi32 (the call
            // throws there and its handle is no GDI object), so it is made on Windows only.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                DeleteObject(handle);
        }

        /// <summary>
        /// A nonzero return from DeleteObject means the object was freed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr handle);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ImageFromHandle(IntPtr handle)
        {
            // The image is a copy, so the GDI handle is freed once it is made.
            System.Drawing.Image image = System.Drawing.Image.FromHbitmap(handle);
            DeleteHandle(handle);
            return image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveWithFormat(object image, object path, object format)
        {
            ((System.Drawing.Image)image).Save((string)path, (System.Drawing.Imaging.ImageFormat)format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeImage(object image)
        {
            ((System.Drawing.Image)image).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeGraphics(object graphics)
        {
            ((System.Drawing.Graphics)graphics).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            // File.Delete does not throw if the file does not exist.
            System.IO.File.Delete((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object value)
        {
            // String.EndsWith(string) compares using the current culture.
            return ((string)text).EndsWith((string)value);
        }

        /// <summary>
        /// With no format, Save uses the image's RawFormat encoder, or PNG when none exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveImage(object image, object path)
        {
            ((System.Drawing.Image)image).Save((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path)
        {
            // Creates all missing levels of the path and does nothing if the directory already
            // exists.
            return System.IO.Directory.CreateDirectory((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            // String.Concat treats a null argument as an empty string.
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object message)
        {
            // The message goes to DiagnosticLogger.ReportIfEnabled.
            DiagnosticsLogging.DiagnosticLogger.ReportIfEnabled(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEncoderParams(object parameters)
        {
            // The Param array itself is returned, not a copy, so writing element 0 fills the
            // parameters object. Array covariance allows the object[] cast; storing anything but
            // an EncoderParameter through it would throw ArrayTypeMismatchException.
            return ((System.Drawing.Imaging.EncoderParameters)parameters).Param;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveWithEncoder(object image, object path, object encoder, object parameters)
        {
            ((System.Drawing.Image)image).Save((string)path, (System.Drawing.Imaging.ImageCodecInfo)encoder, (System.Drawing.Imaging.EncoderParameters)parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEncoders()
        {
            return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMimeType(object codec)
        {
            return ((System.Drawing.Imaging.ImageCodecInfo)codec).MimeType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object first, object second)
        {
            // String equality with == is ordinal and case-sensitive, and two nulls compare equal.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color WhiteColor()
        {
            return System.Drawing.Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRectangleBrush(object graphics, object brush, System.Drawing.Rectangle rect)
        {
            ((System.Drawing.Graphics)graphics).FillRectangle((System.Drawing.Brush)brush, rect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImageAt(object graphics, object image, int x, int y)
        {
            ((System.Drawing.Graphics)graphics).DrawImage((System.Drawing.Image)image, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color RedColor()
        {
            return System.Drawing.Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color BlueColor()
        {
            return System.Drawing.Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawText(object graphics, object text, object font, object brush, float x, float y)
        {
            ((System.Drawing.Graphics)graphics).DrawString((string)text, (System.Drawing.Font)font, (System.Drawing.Brush)brush, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveToStream(object image, object stream, object format)
        {
            ((System.Drawing.Image)image).Save((System.IO.Stream)stream, (System.Drawing.Imaging.ImageFormat)format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeEnvironment()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
