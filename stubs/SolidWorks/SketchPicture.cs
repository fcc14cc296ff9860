// Stand-in for SolidWorks sketch pictures (QR stamps); a CAD system is not rebuilt.
// InsertSketchPicture places an image file on the active sheet of a drawing (or the document) as a picture
// with a size and origin in metres; the pictures are kept on the in-memory document so a run can be read back.
using System.Collections.Generic;
using System.IO;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketchManager
    {
        object InsertSketchPicture(string FileName);
    }

    public partial interface SketchManager : ISketchManager { }

    public partial interface ISketchPicture
    {
        bool SetSize(double Width, double Height, bool KeepAspectRatio);
        bool SetOrigin(double X, double Y);
    }

    public partial interface SketchPicture : ISketchPicture { }

    public partial class SwSketchPicture : SketchPicture
    {
        public string FileName { get; set; }
        /// <summary>Name of the sheet the picture was placed on ("" outside a drawing).</summary>
        public string Sheet { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double X { get; set; }
        public double Y { get; set; }

        public bool SetSize(double Width, double Height, bool KeepAspectRatio)
        {
            if (Width <= 0 || Height <= 0) return false;
            this.Width = Width;
            this.Height = KeepAspectRatio && this.Width > 0 && this.Height > 0 ? this.Height * Width / this.Width : Height;
            if (KeepAspectRatio && this.Height == 0) this.Height = Height;
            return true;
        }

        public bool SetOrigin(double X, double Y) { this.X = X; this.Y = Y; return true; }
    }

    public partial class SwSketchManager : SketchManager
    {
        readonly SwDocument document;
        public SwSketchManager(SwDocument document) { this.document = document; }

        /// <summary>Places the picture; a missing image file gives null, as the host does.</summary>
        public object InsertSketchPicture(string FileName)
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return null;
            string sheet = document is DrawingDocument drawing && drawing.CurrentSheet != null ? drawing.CurrentSheet.Name : "";
            SwSketchPicture picture = new SwSketchPicture { FileName = FileName, Sheet = sheet };
            document.SketchPictures.Add(picture);
            return picture;
        }
    }

    public partial interface IModelDoc2
    {
        SketchManager SketchManager { get; }
    }

    public partial class SwDocument
    {
        /// <summary>Pictures placed on this document, oldest first.</summary>
        public readonly List<SwSketchPicture> SketchPictures = new List<SwSketchPicture>();
        SwSketchManager sketchManager;
        public SketchManager SketchManager => sketchManager ?? (sketchManager = new SwSketchManager(this));
    }
}
