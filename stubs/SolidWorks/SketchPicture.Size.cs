// Stand-in for SolidWorks sketch pictures (sheet-text tools); a CAD system is not rebuilt.
// The size is the picture's placed size in metres; the pixel-map size is read from the image file's header (PNG or BMP,
// 0 x 0 for other files) and the pixel map is handed back as the file's stored bytes, one short per byte.
using System.IO;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketchPicture
    {
        void GetSize(ref double Width, ref double Height);
        void GetPixelmapSize(ref int Width, ref int Height);
        object GetPixelmap();
    }

    public partial class SwSketchPicture
    {
        public void GetSize(ref double Width, ref double Height) { Width = this.Width; Height = this.Height; }

        public void GetPixelmapSize(ref int Width, ref int Height)
        {
            Width = Height = 0;
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return;
            byte[] head = new byte[26];
            using (FileStream stream = File.OpenRead(FileName)) stream.Read(head, 0, head.Length);
            if (head[0] == 0x89 && head[1] == (byte)'P' && head[2] == (byte)'N' && head[3] == (byte)'G')
            {
                Width = (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19];
                Height = (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23];
            }
            else if (head[0] == (byte)'B' && head[1] == (byte)'M')
            {
                Width = System.BitConverter.ToInt32(head, 18);
                Height = System.Math.Abs(System.BitConverter.ToInt32(head, 22));
            }
        }

        public object GetPixelmap()
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return null;
            byte[] bytes = File.ReadAllBytes(FileName);
            short[] map = new short[bytes.Length];
            for (int i = 0; i < bytes.Length; i++) map[i] = bytes[i];
            return map;
        }
    }
}
