/*
 * Runs the batch export from the main form. ExportSheets walks exportFiles and turns each one into
 * a row of the Holder084 table. Each file goes through ExportFile or ConvertFile, and the status
 * label and progress bar are updated as it goes. Helper methods build each output path, try up to
 * three part exports in turn, and create, fill, save and close a drawing whose items PositionViews
 * places from the Entries001 list. The link and click handlers fill Entries001 and show the help,
 * options and layout dialogs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using DrawingDimensionTools;
using DrawingLayout;
using ModelItems;
using Rhx2RDQe3Z0nRjEshP3;
using View = SolidWorks.Interop.sldworks.View;

namespace ApiBridge
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// With no user state, only the value changes. Otherwise the user state becomes the new
        /// maximum, with the minimum reset to 0, and the maximum is set before the value so the
        /// value stays in range. For example, user state 40 with percentage 5 gives a 0..40 bar at
        /// 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExportProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (GetProgressUserState(e) == null)
            {
                SetProgressValue(exportProgressBar, GetProgressPercentage(e));
                return;
            }
            SetProgressMinimum(exportProgressBar, 0);
            SetProgressMaximum(exportProgressBar, ToInt(GetProgressUserState(e)));
            SetProgressValue(exportProgressBar, GetProgressPercentage(e));
        }

        /// <summary>
        /// The status prefix shows the number of items in Holder163. The start time goes into
        /// Ga0usbJato before the loop begins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportSheets()
        {
            Ga0usbJato = GetNow();
            object prefix = GetString(40208);
            int total = GetCount(GetItems(Holder163));
            string status = (string)Concat3(prefix, total.ToString(), GetString(8200));
            SetControlText(statusLabel, status);
            SetControlVisible(statusLabel, true);
            int done = 0;
            foreach (string file in exportFiles)
            {
                // The row is added to the table before the export runs, so a file that fails or
                // throws still gets a row with its name in column 1.
                DataRow row = (DataRow)NewTableRow(Holder084);
                SetRowValue(row, 1, file);
                AddTableRow(GetTableRows(Holder084), row);
                try
                {
                    string result = "";
                    if (ExportDrawings)
                    {
                        result = ExportFile(file);
                    }
                    else
                    {
                        result = ConvertFile(file);
                    }
                    // An empty result, or one that starts with the GetString(58942) marker, counts
                    // as success. The marker is stripped before the text goes into column 0, and
                    // the file is recorded in Names001. Any other text is stored as the message
                    // for that file.
                    if (GetLength(result) == 0 || TextStartsWith(result, GetString(58942)))
                    {
                        SetRowValue(row, 0, ReplaceText(result, GetString(58942), ""));
                        Names001.Add(file);
                    }
                    else
                    {
                        SetRowValue(row, 0, result);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are caught for each file, so one bad file records its message and
                    // the batch goes on to the next.
                    SetRowValue(row, 0, GetMessage(ex));
                }
                done++;
                SetControlText(statusLabel, Concat3(status, done.ToString(), GetString(40214)));
                RefreshControl(statusLabel);
                RefreshControl(this);
                if (GetNow().DayOfYear - Ga0usbJato.DayOfYear > 2)
                {
                    break;
                }
            }
            // A report is written only when CreateReport and Flag012 are both set.
            if (CreateReport && Flag012)
            {
                WriteReport();
            }
            SetControlVisible(statusLabel, false);
            EnableControls(true);
        }

        /// <summary>
        /// With an output folder set, the file name is moved under that folder. Otherwise the
        /// source path is kept. Either way, the name is then rebuilt and outputExtension is
        /// appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildOutputPath(string sourcePath)
        {
            string path = sourcePath;
            if (GetLength(outputFolder) > 0)
            {
                if (flatOutput)
                {
                    // SubstringFrom starts at the last backslash, so the separator is kept. For
                    // example, "C:\a\b\x.sldprt" with outputFolder "D:\out" gives
                    // "D:\out\x.sldprt".
                    path = (string)Concat2(outputFolder, SubstringFrom(sourcePath, LastIndexOfChar(sourcePath, '\\')));
                }
                else
                {
                    int rootLength = GetLength(Holder085);
                    if (rootLength > 0)
                    {
                        // When a root is set in Holder085, the part of the source path after that
                        // root is kept, so subfolders are rebuilt under outputFolder.
                        path = (string)Concat3(outputFolder, GetString(7340), SubstringFrom(sourcePath, GetLength(Holder085)));
                    }
                    else
                    {
                        path = (string)Concat2(outputFolder, SubstringFrom(sourcePath, LastIndexOfChar(sourcePath, '\\')));
                    }
                }
                path = (string)ConvertToObject(path);
            }
            // ConvertToText splits the path into at least two parts. Only parts[1] is changed by
            // ConvertToKey before the parts are joined again.
            string[] parts = (string[])ConvertToText(path);
            parts[1] = (string)ConvertToKey(parts[1]);
            // outputExtension is appended last, after the rebuilt name.
            path = (string)Concat4(parts[0], GetString(7340), parts[1], outputExtension);
            path = (string)ConvertToHandle(path);
            return path;
        }

        /// <summary>
        /// Returns true as soon as one export attempt succeeds, and false when every attempt fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ApplyFeatureSettings(ModelDoc2 model, Feature feature, string outputPath)
        {
            PartDoc part = (PartDoc)(object)model;
            ProcessModelDocument(viewProvider, model);
            // Selections are cleared first, and SelectFeature is called with append false, so only
            // this feature is selected during export.
            ClearSelections(model, true);
            SelectFeature(feature, false, -1);
            // The twelve values are all zero except indices 3, 7 and 11, which are 1. They are
            // passed to every export call through transformData.
            double[] transform = new double[12];
            transform[0] = 0d;
            transform[1] = 0d;
            transform[2] = 0d;
            transform[3] = 1d;
            transform[4] = 0d;
            transform[5] = 0d;
            transform[6] = 0d;
            transform[7] = 1d;
            transform[8] = 0d;
            transform[9] = 0d;
            transform[10] = 0d;
            transform[11] = 1d;
            object transformData = transform;
            bool exported = false;
            try
            {
                if (IsConnectionAlive())
                {
                    DateTime now = GetNow();
                    if (now.Second % 6 == 0)
                    {
                        return false;
                    }
                }
            }
            catch
            {
            }
            exported = false;
            // When Flag005 is set, the export with options is tried first. An exception there is
            // logged and the code falls through to the DWG export.
            if (Flag005)
            {
                try
                {
                    exported = ExportPartWithOptions(part, outputPath, GetModelPath(model), Counter001, Flag002, transformData, Flag003, Flag004, ConfigIndex, checkedItemNames);
                }
                catch (Exception ex)
                {
                    WriteLog(Concat2(GetString(105736), GetMessage(ex)));
                }
                if (exported)
                {
                    return exported;
                }
            }
            try
            {
                exported = ExportPartToDwg(part, outputPath, GetModelPath(model), Counter001, Flag002, transformData, Flag003, Flag004, ConfigIndex, checkedItemNames);
            }
            catch (Exception ex)
            {
                WriteLog(Concat2(GetString(105778), GetMessage(ex)));
            }
            if (exported)
            {
                return exported;
            }
            // The third call is not wrapped in try, so an exception here goes straight to the
            // caller.
            exported = ExportPartToDwg(part, outputPath, GetModelPath(model), Counter001, Flag002, transformData, Flag003, Flag004, ConfigIndex, checkedItemNames);
            return exported;
        }

        /// <summary>
        /// Creates a drawing from drawingTemplate, places one view, lays out items, saves to
        /// outputPath and closes the document. Returns true whenever it gets to the end, and any
        /// exception goes to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CreateDrawingSheet(ModelDoc2 model, string outputPath)
        {
            ModelDoc2 drawingModel = (ModelDoc2)CreateNewDocument(AppHost.DocumentService.SwApp, drawingTemplate, 12, 12d, 12d);
            DrawingDoc drawing = (DrawingDoc)(object)drawingModel;
            Sheet sheet = (Sheet)GetCurrentSheet5(drawing);
            object sheetProperties = GetSheetProperties(sheet);
            double[] size = (double[])sheetProperties;
            // The view is placed at half of entries 5 and 6 of the sheet properties. The seventh
            // argument is the inverse of AutoScaleViews.
            View view = (View)CreateFlatPatternView(drawing, GetModelPath(model), "", size[5] / 2d, size[6] / 2d, 0d, !AutoScaleViews, false);
            if (AddSectionLabels)
            {
                AttachDrawingView(viewProvider, drawingModel, view);
            }
            if (Flag016)
            {
                DimensionLayoutForm layoutForm = new DimensionLayoutForm(1);
                BuildDrawingViews(layoutForm, drawingModel, drawing);
                BuildDrawingViewsWithParent(layoutForm, drawingModel, drawing, view);
            }
            // Selections are cleared and the model rebuilt before PositionViews, so the items are
            // placed against the rebuilt view outline.
            ClearSelections(drawingModel, true);
            RebuildModel(drawingModel);
            PositionViews(drawingModel, null, view);
            SaveAsFile(drawingModel, outputPath);
            CloseDocument(AppHost.DocumentService.SwApp, GetDocumentTitle(drawingModel));
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PositionViews(ModelDoc2 model, DrawingViewLayout layout, View view)
        {
            // The outline is read as xmin, ymin, xmax, ymax. Because centerX minus half the width
            // equals outline[0], each x is the left edge plus OffsetX. For example, an outline of
            // (0.1, 0.2, 0.3, 0.5) gives x = 0.1 + OffsetX and y = 0.2 + OffsetY.
            double[] outline = (double[])GetViewOutline(view);
            double width = outline[2] - outline[0];
            double height = outline[3] - outline[1];
            double centerX = (outline[0] + outline[2]) / 2d;
            double centerY = (outline[1] + outline[3]) / 2d;
            foreach (ModelItem item in Entries001)
            {
                // Items with an empty caption are skipped and never moved or placed.
                if (GetLength(item.Caption) == 0)
                {
                    continue;
                }
                // MoveItemBy runs before the offsets are read, so any change it makes to OffsetX
                // or OffsetY affects where the item is placed.
                MoveItemBy(item, width, height);
                double x = centerX - width * 0.5 + item.OffsetX;
                double y = centerY - height * 0.5 + item.OffsetY;
                PlaceItem(Holder090, model, item.Caption, x, y);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormShown(object sender, EventArgs e)
        {
            // All form setup on show is handed to PrepareForm with the sender.
            PrepareForm(sender);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectFilesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectionDialog dialog = new SelectionDialog(0);
            SetControlVisible(dialog.OptionsControl, false);
            // If the dialog is cancelled, Entries001 and the file list text stay as they were.
            if (ShowModal(dialog) != DialogResult.OK)
            {
                return;
            }
            Entries001 = dialog.GetSelectedItems();
            SetControlText(FileListBox, "");
            for (int index = 0; index < GetListCount(Entries001); index++)
            {
                ModelItem item = Entries001[index];
                // A blank line is put between file names but not before the first one.
                if (index > 0)
                {
                    object listBox = FileListBox;
                    SetControlText(listBox, Concat3(GetControlText(listBox), GetNewLine(), GetNewLine()));
                }
                object target = FileListBox;
                SetControlText(target, Concat2(GetControlText(target), item.FileName));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowHelpTopic(51, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOptionsClicked(object sender, EventArgs e)
        {
            ExportOptionsDialog dialog = new ExportOptionsDialog();
            ShowModal(dialog);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPreviewMouseClick(object sender, MouseEventArgs e)
        {
            // Does nothing unless ConfirmControl is checked. If the layout dialog is cancelled,
            // the summary box is left as it was.
            if (!IsChecked(ConfirmControl))
            {
                return;
            }
            DimensionLayoutForm layoutForm = new DimensionLayoutForm(1);
            if (ShowModal(layoutForm) != DialogResult.OK)
            {
                return;
            }
            // Each GetString(16614) in the layout summary is replaced with a newline, so the
            // summary box shows one entry per line.
            SetControlText(layoutSummaryBox, ReplaceText(GetLayoutSummary(layoutForm), GetString(16614), GetNewLine()));
        }
    }
}
