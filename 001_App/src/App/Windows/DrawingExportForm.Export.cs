/*
 * Exports QR codes onto SolidWorks drawings. For each drawing path in inputSegments, RunExport
 * calls ExportDrawing, which walks every sheet, builds a text from the template plus custom
 * property values, encodes it with BuildQrImage and inserts the saved image as a sketch picture
 * near a chosen corner. ReadSettings must run first, because it fills the fields the other methods
 * read: template, property names, size, offsets, anchor, QR mode, level, version, module size and
 * encoding. Outcomes collect in exportTable, one row per sheet, which RunExport finally shows in a
 * ColumnMapper.
 */
using ComHelpers;
using CoreUtilities;
using Microsoft.VisualBasic;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;

namespace App.Windows
{
    internal partial class DrawingExportForm : Form
    {
        private void RunExport()
        {
            int done = 0;
            int count = this.inputSegments.Count;
            this.statusLabel.Text = "" + count.ToString() + "";
            this.statusLabel.Visible = true;
            IEnumerator<string> enumerator = null;
            // The enumerator is disposed in finally so it is released even if the loop throws;
            // ExportDrawing catches its own exceptions, so a failing drawing adds an error row and
            // the loop goes on.
            try
            {
                enumerator = this.inputSegments.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string dwgPath = enumerator.Current;
                    // Passing null makes ExportDrawing open the file itself, and close it again
                    // when it saves.
                    this.ExportDrawing(dwgPath, null);
                    done++;
                    this.statusLabel.Text = "" + count.ToString() + "" + done.ToString() + "";
                    // The loop runs on the UI thread, so the label and form are repainted here or
                    // the new count would not show until the loop ends.
                    this.statusLabel.Refresh();
                    this.Refresh();
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            this.statusLabel.Visible = false;
            // Once all paths are processed, the collected rows are shown in a ColumnMapper built
            // over exportTable.
            ImportHelper.ColumnMapper exporter = new ImportHelper.ColumnMapper(this.exportTable, null);
            exporter.Text = "";
            exporter.Show();
        }

        /// <summary>
        /// Stamps one drawing and records each sheet's outcome in exportTable. When swModel is null
        /// the drawing is opened silently from dwgPath and flag stays true, marking it as opened
        /// here so it may be closed after saving; a caller-supplied document is never closed. An
        /// exception ends the drawing and adds one row holding dwgPath and the message.
        /// </summary>
        internal bool ExportDrawing(string dwgPath, ModelDoc2 swModel)
        {
            bool flag = true;
            try
            {
                if (swModel == null)
                {
                    int num = 0;
                    int num2 = 0;
                    swModel = ((ISldWorks)this.GetSldWorks()).OpenDoc6(dwgPath, (int)swDocumentTypes_e.swDocDRAWING, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref num, ref num2);
                }
                else
                {
                    flag = false;
                }
                swModel.ShowNamedView2("", 0);
                DrawingDoc drawingDoc = (DrawingDoc)swModel;
                string[] array = (string[])drawingDoc.GetSheetNames();
                // Each sheet gets its own row and picture; ActivateSheet comes first because
                // GetCurrentSheet reads the active sheet.
                for (int i = 0; i < array.Length; i++)
                {
                    drawingDoc.ActivateSheet(array[i]);
                    Sheet sheet = (Sheet)drawingDoc.GetCurrentSheet();
                    DataRow dataRow = this.exportTable.NewRow();
                    // Column 1 holds the path only on the first sheet's row, so later rows of the
                    // same drawing show just their sheet name in column 2.
                    if (i == 0)
                    {
                        dataRow[1] = dwgPath;
                    }
                    this.exportTable.Rows.Add(dataRow);
                    dataRow[2] = sheet.GetName();
                    // SheetFormat wraps the sheet property array; its Scale1, Scale2, Width and
                    // Height drive the placement below.
                    SheetFormat sheetFormat = new SheetFormat("", (double[])sheet.GetProperties2());
                    // The text starts as the whole template, then each curly-braced name appends a
                    // label and the value read from this drawing; e.g. name Part with value 12
                    // appends 【Part】:, a tab and 12.
                    string text = (string)this.baseText;
                    foreach (string text2 in this.encodedLines)
                    {
                        string label = "【" + text2 + "】:\t";
                        string text3 = (string)App.CustomProperties.CustomPropertyReader.ReadConfigProperty(text2, swModel, "");
                        text = text + label + text3;
                    }
                    // Square-bracketed names are read from the model GetReferencedModel returns,
                    // each on a new line; the string it fills through its ref argument is passed
                    // to the reader only when keepPrefix is set.
                    if (this.extraFields.Count > 0)
                    {
                        string text4 = "";
                        ModelDoc2 swModel2 = GetReferencedModel(swModel, null, ref text4);
                        if (!this.keepPrefix)
                        {
                            text4 = "";
                        }
                        foreach (string text5 in this.extraFields)
                        {
                            string label = "\r\n【" + text5 + "】:\t";
                            string text6 = (string)App.CustomProperties.CustomPropertyReader.ReadConfigProperty(text5, swModel2, text4);
                            text = text + label + text6;
                        }
                    }
                    dataRow[3] = text;
                    string fileName = "";
                    // A non-empty fileName from BuildQrImage is its error text, so column 0
                    // records it and no picture is inserted; otherwise str is the saved image
                    // path.
                    string str = this.BuildQrImage(text, ref fileName);
                    if (Strings.Len(fileName) > 0)
                    {
                        dataRow[0] = fileName;
                    }
                    else
                    {
                        // num3 is the sheet scale ratio that scales both size and offsets; e.g.
                        // Scale1 1, Scale2 2 and scaleFactor 0.03 give num3 0.5 and a picture side
                        // num4 of 0.015.
                        double num3 = sheetFormat.Scale1 / sheetFormat.Scale2;
                        SketchPicture sketchPicture = (SketchPicture)swModel.SketchManager.InsertSketchPicture(str);
                        double num4 = this.scaleFactor * num3;
                        sketchPicture.SetSize(num4, num4, true);
                        double num5 = 0.0;
                        double num6 = 0.0;
                        // Anchors 1 and 3 measure y down from the sheet height, anchors 3 and 4
                        // measure x in from the width, and on those sides num4 is subtracted as
                        // well; e.g. Width 0.42, dpiX 0.01, num3 0.5 give x = 0.41 * 0.5 - 0.015 =
                        // 0.19. Any other anchor value leaves the origin at zero.
                        if (this.anchorPosition == 1)
                        {
                            num5 = this.dpiX * num3;
                            num6 = (sheetFormat.Height - this.dpiY) * num3 - num4;
                        }
                        else if (this.anchorPosition == 2)
                        {
                            num5 = this.dpiX * num3;
                            num6 = this.dpiY * num3;
                        }
                        else if (this.anchorPosition == 3)
                        {
                            num5 = (sheetFormat.Width - this.dpiX) * num3 - num4;
                            num6 = (sheetFormat.Height - this.dpiY) * num3 - num4;
                        }
                        else if (this.anchorPosition == 4)
                        {
                            num5 = (sheetFormat.Width - this.dpiX) * num3 - num4;
                            num6 = this.dpiY * num3;
                        }
                        sketchPicture.SetOrigin(num5, num6);
                        // The drawing is rebuilt after placing the picture, and column 0 then
                        // reads OK! for this sheet.
                        swModel.EditRebuild3();
                        dataRow[0] = "OK!";
                    }
                }
                // Saving happens only when hasPendingChanges is set and more than one path is
                // queued, and closing only if the drawing was opened here, so a single-path run
                // leaves the document open and unsaved.
                if (this.hasPendingChanges && this.inputSegments.Count > 1)
                {
                    swModel.Save();
                    if (flag)
                    {
                        ((ISldWorks)this.GetSldWorks()).CloseDoc(swModel.GetTitle());
                    }
                }
            }
            catch (Exception ex)
            {
                DataRow dataRow2 = this.exportTable.NewRow();
                dataRow2[1] = dwgPath;
                dataRow2[0] = "Error:" + ex.Message;
                this.exportTable.Rows.Add(dataRow2);
            }
            return true;
        }

        /// <summary>
        /// Encodes str as a QR image, saves it as a JPEG and returns the path. fileName carries
        /// errors: it is left as passed on success and receives a message when the last encoding
        /// attempt throws or both saves fail. Blank or whitespace-only text returns empty at once.
        /// </summary>
        private string BuildQrImage(string str, ref string fileName)
        {
            if (Strings.Trim(str) == string.Empty)
            {
                fileName = "";
                return "";
            }
            Image image = null;
            int i = 0;
            // Up to five attempts raise the QR version by one from qrOffset, so text that does not
            // fit one version can still fit a larger one; e.g. qrOffset 5 tries versions 5 through
            // 9, and only the last attempt's exception is recorded.
            while (i < 5)
            {
                try
                {
                    QRCodeEncoder qRCodeEncoder = new QRCodeEncoder
                    {
                        QRCodeEncodeMode = this.encodeMode
                    };
                    qRCodeEncoder.QRCodeScale = this.moduleSize;
                    qRCodeEncoder.QRCodeVersion = this.qrOffset + i;
                    qRCodeEncoder.QRCodeErrorCorrect = this.errorCorrectionLevel;
                    image = qRCodeEncoder.Encode(str, (Encoding)this.logoImage2);
                }
                catch (Exception ex)
                {
                    if (i == 4)
                    {
                        fileName = "Error(" + ex.Message;
                    }
                }
                if (image != null)
                {
                    break;
                }
                i++;
            }
            if (image == null)
            {
                return "";
            }
            string folder = Application.StartupPath + "";
            if (!Directory.Exists(folder))
            {
                try
                {
                    Directory.CreateDirectory(folder);
                }
                catch (Exception)
                {
                    MessageBox.Show("", "");
                }
            }
            // The current tick count names the file, keeping images from successive calls apart.
            string fileName2 = folder + DateTime.Now.Ticks.ToString() + ".jpg";
            try
            {
                // A failed save is ignored here; File.Exists then decides whether to fall back to
                // the temporary folder.
                image.Save(fileName2, ImageFormat.Jpeg);
            }
            catch
            {
            }
            if (File.Exists(fileName2))
            {
                return fileName2;
            }
            try
            {
                fileName2 = Path.GetTempPath() + "" + DateTime.Now.Ticks.ToString() + ".jpg";
                string directory = Path.GetDirectoryName(fileName2);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                // This fallback save passes no format argument; if it fails, the method returns
                // empty and fileName holds the exception message.
                image.Save(fileName2);
            }
            catch (Exception ex2)
            {
                fileName = "" + ex2.Message;
                return "";
            }
            return fileName2;
        }

        /// <summary>
        /// Copies the form controls into the fields the export reads. The template is kept whole in
        /// baseText and also split into curly-braced names, read from the drawing, and
        /// square-bracketed names, read from the referenced model. Size is scaled by 0.001 and both
        /// offsets divided by 1000, e.g. 30 and 10 become 0.03 and 0.01.
        /// </summary>
        private void ReadSettings()
        {
            this.keepPrefix = this.keepPrefixInput.Checked;
            this.baseText = this.folderInput.Text;
            this.encodedLines = TextFileTools.TextHelpers2.ExtractCurlyBraced(this.folderInput.Text);
            this.extraFields = TextFileTools.TextHelpers2.ExtractSquareBracketed(this.folderInput.Text);
            this.scaleFactor = Convert.ToDouble(this.prefixTextBox.Value) * 0.001;
            this.dpiX = Convert.ToDouble(this.offsetXInput.Value / 1000m);
            this.dpiY = Convert.ToDouble(this.offsetYInput.Value / 1000m);
            // The checks map to anchors in order: outputPathTextBox gives 1, alignInput 2,
            // anchorInput 4, and none checked gives 3.
            if (this.outputPathTextBox.Checked)
            {
                this.anchorPosition = 1;
            }
            else if (this.alignInput.Checked)
            {
                this.anchorPosition = 2;
            }
            else if (this.anchorInput.Checked)
            {
                this.anchorPosition = 4;
            }
            else
            {
                this.anchorPosition = 3;
            }
            string mode = this.matchModeCombo.Text;
            if (mode == "A")
            {
                this.encodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
            }
            else if (mode == "N")
            {
                this.encodeMode = QRCodeEncoder.ENCODE_MODE.NUMERIC;
            }
            else
            {
                this.encodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            }
            string level = this.browseButton2.Text;
            // Level text other than L, M or H selects Q.
            if (level == "L")
            {
                this.errorCorrectionLevel = QRCodeEncoder.ERROR_CORRECTION.L;
            }
            else if (level == "M")
            {
                this.errorCorrectionLevel = QRCodeEncoder.ERROR_CORRECTION.M;
            }
            else if (level == "H")
            {
                this.errorCorrectionLevel = QRCodeEncoder.ERROR_CORRECTION.H;
            }
            else
            {
                this.errorCorrectionLevel = QRCodeEncoder.ERROR_CORRECTION.Q;
            }
            // qrOffset is the first QR version BuildQrImage tries; moduleSize becomes the
            // encoder's QRCodeScale.
            this.qrOffset = Convert.ToInt32(this.aboutMenuItem.Value);
            this.moduleSize = Convert.ToInt32(this.countInput.Value);
            string encodingName = Strings.Trim(this.filterTextBox.Text);
            // The compared names are empty texts in the first commit: they are the list's three items, in order.
            if (encodingName == (string)this.filterTextBox.Items[0])
            {
                this.logoImage2 = Encoding.UTF8;
            }
            else if (encodingName == (string)this.filterTextBox.Items[1])
            {
                this.logoImage2 = Encoding.GetEncoding("");
            }
            else if (encodingName == (string)this.filterTextBox.Items[2])
            {
                this.logoImage2 = Encoding.Default;
            }
            else
            {
                // Text matching no list item is taken as an encoding name; Encoding.GetEncoding
                // throws ArgumentException for an unknown name, which OnExportClick catches and
                // shows.
                this.logoImage2 = Encoding.GetEncoding(this.filterTextBox.Text);
            }
            // While ControlEnabler.IsActive is true, its dialog is shown modally on top only when
            // the current second is a multiple of 6, then reset; any exception here is swallowed
            // so reading settings still completes.
            try
            {
                if (ControlEnabler.IsActive())
                {
                    DateTime now = DateTime.Now;
                    if (now.Second % 6 == 0)
                    {
                        ControlEnabler.Instance.TopMost = true;
                        ControlEnabler.Instance.ShowDialog();
                        ControlEnabler.Reset();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the settings and previews the raw template text, not a filled-in one, as a QR
        /// image loaded into borderBox. An ArgumentException from ReadSettings stops before
        /// encoding, and any error text from BuildQrImage is shown in a message box.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            try
            {
                this.ReadSettings();
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            string message = "";
            this.borderBox.ImageLocation = this.BuildQrImage(this.folderInput.Text, ref message);
            if (Strings.Len(message) > 0)
            {
                MessageBox.Show(message);
            }
        }

        private void OnHelpRequested(object sender, EventArgs e)
        {
            this.ShowHelpTopic(46);
        }

        /// <summary>
        /// Both helpers cast target without checking its type.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static void DisposeForm(object target, bool disposing)
        {
            ((DrawingExportForm)target).Dispose(disposing);
        }
    }
}
