// SheetTextProcessor's QR stamp, in no file of the first commit: written from PptAuthorToolbar.MainForm's calls
// (useQrCode, AttachQrBuilder(builder), ApplyFormat(model, sheet, frame), ExportSheetText(model, frame, text)), as its
// twin SheetNaming.SheetProcessor (CreateSheetFormat/CreateSheetView): the QR image of the filled-in text is placed as a
// sketch picture in the sheet format or on the sheet, Spacing in from the sheet's lower right corner.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SolidWorks.Interop.sldworks;

namespace SheetTextExport
{
    internal partial class SheetTextProcessor
    {
        internal bool useQrCode = true;
        private EventArgsHolder.QrCodeBuilder qrBuilder;

        internal void AttachQrBuilder(EventArgsHolder.QrCodeBuilder builder)
        {
            qrBuilder = builder;
        }

        internal SketchPicture ApplyFormat(ModelDoc2 model, Sheet sheet, SensorReadings.SensorFrame frame)
        {
            DrawingDoc drawing = (DrawingDoc)model;
            drawing.EditTemplate();
            try
            {
                return ExportSheetText(model, frame, BuildReplacedText(model, sheet));
            }
            finally
            {
                drawing.EditSheet();
            }
        }

        internal SketchPicture ExportSheetText(ModelDoc2 model, SensorReadings.SensorFrame frame, string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            string file = Path.Combine(Path.GetTempPath(), "qr-" + Guid.NewGuid().ToString("N") + ".png");
            using (Image image = (qrBuilder ?? new EventArgsHolder.QrCodeBuilder()).EncodeToImage(text))
                image.Save(file, ImageFormat.Png);
            SketchPicture picture = (SketchPicture)model.SketchManager.InsertSketchPicture(file);
            if (picture == null)
                return null;
            double width = 0, height = 0;
            picture.GetSize(ref width, ref height);
            double[] size = (double[])((Sheet)((DrawingDoc)model).GetCurrentSheet()).GetProperties2();
            picture.SetOrigin(size[5] - Spacing - width, Spacing);
            return picture;
        }
    }
}
