// SheetProcessor's QR stamp, in no file of the first commit: written from SheetSetup.SheetSetupForm's calls
// (ApplySheetTemplate(writer), CreateSheetFormat(model, sheet, record), CreateSheetView(model, record, text)).
// The QR image of the filled-in text is saved next to the temp files and placed as a sketch picture, in the sheet
// format (template editing) or on the sheet, SpacingFactor in from the sheet's lower right corner.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SolidWorks.Interop.sldworks;

namespace SheetNaming
{
    partial class SheetProcessor
    {
        /// <summary>The QR writer the stamps are encoded with (set from the dialog before each run).</summary>
        internal EventArgsHolder.QrCodeBuilder Writer;

        internal void ApplySheetTemplate(EventArgsHolder.QrCodeBuilder writer)
        {
            Writer = writer;
        }

        /// <summary>Stamps the QR code of the sheet's filled-in text into the sheet format.</summary>
        internal SketchPicture CreateSheetFormat(ModelDoc2 model, Sheet sheet, Telemetry.SampleRecord record)
        {
            DrawingDoc drawing = (DrawingDoc)model;
            drawing.EditTemplate();
            try
            {
                return CreateSheetView(model, record, BuildSheetNames(model, sheet));
            }
            finally
            {
                drawing.EditSheet();
            }
        }

        /// <summary>Stamps the QR code of the text on the current sheet; null when the text is empty.</summary>
        internal SketchPicture CreateSheetView(ModelDoc2 model, Telemetry.SampleRecord record, string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            string file = Path.Combine(Path.GetTempPath(), "qr-" + Guid.NewGuid().ToString("N") + ".png");
            using (Image image = (Writer ?? new EventArgsHolder.QrCodeBuilder()).EncodeToImage(text))
                image.Save(file, ImageFormat.Png);
            SketchPicture picture = (SketchPicture)model.SketchManager.InsertSketchPicture(file);
            if (picture == null)
                return null;
            double width = 0, height = 0;
            picture.GetSize(ref width, ref height);
            double[] size = (double[])((Sheet)((DrawingDoc)model).GetCurrentSheet()).GetProperties2();
            picture.SetOrigin(size[5] - SpacingFactor - width, SpacingFactor);
            return picture;
        }
    }
}
