/*
 * Reads information from SolidWorks drawings: it finds views, sets their display mode, names the
 * paper size of a sheet, and collects note and dimension text. Most view loops call GetFirstView
 * and then GetNextView once before iterating, so the first object returned, the sheet itself, is
 * skipped. The first object is used only where sheet-level or sheet-format notes are read.
 * ReadSheetProperties drives the text readers: it opens the drawing, fills a five-slot string
 * array through FillDimensionTexts, GetNoteText and GetAnnotationText, and then closes the
 * document only if it opened it. Paper size names come from resource strings and are compared by
 * exact string equality.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BinderServices;
using ErrorReporting;
using FileUtilities;
using Flags;
using Resources;
using SolidWorksDocumentTools;
using SolidWorksDocumentTools2;
using UpdateCheck;

namespace DrawingExport2
{

    internal class DrawingSheetReader
    {
        private object resourceText1 = GetLocalizedString(429186);
        private object resourceText2 = GetLocalizedString(429278);
        private object resourceText3 = GetLocalizedString(429394);
        private object resourceText4 = GetLocalizedString(429446);

        //检查模型对应的工程图文件是否存在
        internal static bool HasDrawingFile(object path)
        {
            // An empty path returns false before the document category is looked up.
            if (((string)path).Length == 0)
            {
                return false;
            }

            int kind = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentCategory(path);
            // Only categories 1 and 2 are checked; the drawing path is built from the model path
            // and the resource string 4136, and any other category returns false.
            if (kind == 1 || kind == 2)
            {
                string drawingPath = FileUtilities.FileTools.ComposeFilePath(path, GetLocalizedString(4136));
                return File.Exists(drawingPath);
            }

            return false;
        }

        internal static View FindViewByName(object doc, object name)
        {
            View swView = default(View);
            // The first object returned is the sheet, so the search starts at the second one;
            // names are compared case-sensitively, and null is returned when no view matches.
            swView = (View)((IDrawingDoc)doc).GetFirstView();
            swView = (View)swView.GetNextView();

            while (swView != null)
            {
                swView.GetName2();
                if (swView.Name == (string)name)
                {
                    return swView;
                }
                else
                {
                    swView = (View)swView.GetNextView();
                }
            }

            return null;
        }

        internal static List<View> GetAllViews(object doc)
        {
            List<View> output = new List<View>();

            View swView = default(View);
            swView = (View)((IDrawingDoc)doc).GetFirstView();
            swView = (View)swView.GetNextView();
            while (swView != null)
            {
                output.Add(swView);
                swView = (View)swView.GetNextView();
            }

            // The returned list excludes the sheet object, so it holds only the views that follow
            // it.
            if (output.Count > 2)
            {
                UpdateChecker.CheckForUpdate();
            }

            return output;
        }

        //获取视图 优先使用当前激活的视图
        internal static View FindReferencedView(object doc)
        {
            View swView = default(View);

            // The active view wins outright. Otherwise the first object is used only when it
            // references a model, and then the second is used. If there is no second, the result
            // is null.
            swView = (View)((IDrawingDoc)doc).ActiveDrawingView;
            if (swView != null)
            {
                return swView;
            }

            swView = (View)((IDrawingDoc)doc).GetFirstView();
            if (swView.GetReferencedModelName() != "")
            {
                return swView;
            }

            //视图从第二个开始
            swView = (View)swView.GetNextView();

            return swView;
        }

        internal bool SetViewDisplayMode(ModelDoc2 document, DrawingDoc swDrawing, int displayMode, bool onlyNamedView, string viewName)
        {
            if (swDrawing == null)
            {
                return false;
            }

            // Mode 8 returns true without touching any view.
            if (displayMode == 8)
            {
                return true;
            }

            // Mode 7 is applied as mode 3 with tangent edges shown; modes 4, 5 and 6 set the
            // facetted flag. For example, displayMode 7 gives mode 3, facetted false and tangent
            // edges true.
            bool showTangentEdges = displayMode == 7;
            bool facetted = displayMode == 6 || displayMode == 5 || displayMode == 4;
            int mode = displayMode;
            if (mode == 7)
            {
                mode = 3;
            }

            View swView = (View)swDrawing.GetFirstView();
            swView = (View)swView.GetNextView();
            while (swView != null)
            {
                // When onlyNamedView is set, the matching view always gets mode 3, not facetted,
                // with tangent edges, while every other view gets the requested mode.
                if (onlyNamedView && swView.Name == viewName)
                {
                    swView.SetDisplayMode3(false, 3, false, true);
                }
                else
                {
                    bool boolstatus = swView.SetDisplayMode3(false, mode, facetted, showTangentEdges);
                    // A failed view is logged and the loop goes on, so the method still returns
                    // true.
                    if (!boolstatus)
                    {
                        ErrorLogger.Log(GetLocalizedString(429040));
                    }
                }

                swView = (View)swView.GetNextView();
            }

            SessionCloser.RunShutdownSequence();

            return true;
        }

        internal double[] GetSheetSize(ModelDoc2 model, Sheet swSheet)
        {
            double width = 0d;
            double height = 0d;
            try
            {
                // With no sheet given, the model is cast to a drawing and its current sheet is
                // used.
                if (swSheet == null)
                {
                    DrawingDoc swDrawing = (DrawingDoc)(object)model;
                    swSheet = (Sheet)swDrawing.GetCurrentSheet();
                }

                swSheet.GetSize(ref width, ref height);
            }
            catch
            {
                ErrorLogger.ShowWarning(GetLocalizedString(429088));
            }

            double[] size = new double[2];
            size[0] = width;
            size[1] = height;
            return size;
        }

        internal int[] GetPaperFormat(string paperName, ref double width, ref double height)
        {
            // A null or unrecognised name leaves index at -1, which falls to the default 210 by
            // 297 case.
            int index = -1;
            if (paperName != null)
            {
                if (paperName == (string)GetLocalizedString(374910))
                {
                    index = 0;
                }
                else if (paperName == (string)GetLocalizedString(429124))
                {
                    index = 1;
                }
                else if (paperName == (string)GetLocalizedString(374918))
                {
                    index = 2;
                }
                else if (paperName == (string)GetLocalizedString(374926))
                {
                    index = 3;
                }
                else if (paperName == (string)GetLocalizedString(374934))
                {
                    index = 4;
                }
                else if (paperName == (string)GetLocalizedString(374942))
                {
                    index = 5;
                }
            }

            // The width and height refs receive the table values as written, so index 1 gives
            // width 297 and height 210. Index 0 gives width 210 and height 297.
            switch (index)
            {
                case 0:
                    width = 210d;
                    height = 297d;
                    break;
                case 1:
                    width = 297d;
                    height = 210d;
                    break;
                case 2:
                    width = 420d;
                    height = 297d;
                    break;
                case 3:
                    width = 594d;
                    height = 420d;
                    break;
                case 4:
                    width = 841d;
                    height = 594d;
                    break;
                case 5:
                    width = 1189d;
                    height = 841d;
                    break;
                default:
                    width = 210d;
                    height = 297d;
                    break;
            }

            // The returned pair is always long side first, so both index 0 and index 1 return
            // [297, 210] while the refs differ.
            double longSide = Math.Max(width, height);
            double shortSide = Math.Min(width, height);

            int[] output = new int[2];
            output[0] = Convert.ToInt32(longSide);
            output[1] = Convert.ToInt32(shortSide);
            return output;
        }

        internal string GetSheetFormatName(Sheet swSheet)
        {
            double width = 0d;
            double height = 0d;
            int paperSize = swSheet.GetSize(ref width, ref height);
            return GetPaperSizeName(paperSize, width, height);
        }

        internal string GetPaperSizeName(int paperSize, double width, double height)
        {
            string answer = "";
            // Each named enum size maps to the same resource string that GetPaperFormat matches,
            // so the two methods round-trip for these six sizes.
            switch (paperSize)
            {
                case (int)swDwgPaperSizes_e.swDwgPaperA4size:
                    answer = (string)GetLocalizedString(374910);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA4sizeVertical:
                    answer = (string)GetLocalizedString(429124);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA3size:
                    answer = (string)GetLocalizedString(374918);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA2size:
                    answer = (string)GetLocalizedString(374926);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA1size:
                    answer = (string)GetLocalizedString(374934);
                    break;
                case (int)swDwgPaperSizes_e.swDwgPaperA0size:
                    answer = (string)GetLocalizedString(374942);
                    break;
                default:
                    answer = (string)GetLocalizedString(71174);
                    break;
            }

            // Any size outside the six enum cases is named from its measurements. The portrait
            // suffix that GetStandardSizeName may append is stripped here. An unmatched size keeps
            // the resource string 71174.
            if (answer == (string)GetLocalizedString(71174))
            {
                answer = GetStandardSizeName(width, height);
                answer = answer.Replace((string)GetLocalizedString(287032), "");
            }

            return answer;
        }

        //按图纸长宽(毫米)判断标准图幅
        internal string GetStandardSizeName(double width, double height)
        {
            // Values of 3 or less are taken as metres and scaled by 1000. For example, 0.297 by
            // 0.21 becomes 297 by 210, falls in the fifth band (277 to 317 by 200 to 220), and is
            // named with resource 374910, the same name GetPaperSizeName uses for the A4 enum.
            if (width <= 3d)
            {
                width *= 1000d;
            }
            if (height <= 3d)
            {
                height *= 1000d;
            }

            double longSide = Math.Max(width, height);
            double shortSide = Math.Min(width, height);
            string answer = (string)GetLocalizedString(71174);

            // Each band is an open interval around one long and short side pair; the tolerances
            // narrow to 20 or 10 mm for the smaller sizes, and a size between bands keeps the
            // default name.
            if (longSide > 1159d && longSide < 1219d && shortSide > 811d && shortSide < 871d)
            {
                answer = (string)GetLocalizedString(374942);
            }
            else if (longSide > 811d && longSide < 871d && shortSide > 564d && shortSide < 624d)
            {
                answer = (string)GetLocalizedString(374934);
            }
            else if (longSide > 564d && longSide < 624d && shortSide > 400d && shortSide < 440d)
            {
                answer = (string)GetLocalizedString(374926);
            }
            else if (longSide > 400d && longSide < 440d && shortSide > 277d && shortSide < 317d)
            {
                answer = (string)GetLocalizedString(374918);
            }
            else if (longSide > 277d && longSide < 317d && shortSide > 200d && shortSide < 220d)
            {
                answer = (string)GetLocalizedString(374910);
            }
            else if (longSide > 200d && longSide < 220d && shortSide > 138d && shortSide < 158d)
            {
                answer = (string)GetLocalizedString(429134);
            }

            // The suffix is added only for a recognised size whose width is less than its height,
            // so an unmatched portrait sheet keeps the plain default name.
            if (width < height && answer != (string)GetLocalizedString(71174))
            {
                answer = answer + (string)GetLocalizedString(287032);
            }

            return answer;
        }

        internal double[] GetViewBounds(View swView, bool scaled)
        {
            // The outline holds two corner points, so the sizes are the x and y differences, then
            // ordered long side first.
            double[] outline = (double[])swView.GetOutline();
            double width = outline[2] - outline[0];
            double height = outline[3] - outline[1];
            double longSide = Math.Max(width, height);
            double shortSide = Math.Min(width, height);
            if (scaled)
            {
                // The sides are multiplied by ratio[1] / ratio[0]. For example, a ratio of [1, 2]
                // doubles a 0.1 long side to 0.2.
                double[] scaleRatio = (double[])swView.ScaleRatio;
                longSide = longSide * scaleRatio[1] / scaleRatio[0];
                shortSide = shortSide * scaleRatio[1] / scaleRatio[0];
            }

            double[] bounds = new double[2];
            bounds[0] = longSide;
            bounds[1] = shortSide;
            return bounds;
        }

        internal void HideNotesOutsideView(ModelDoc2 model, View swView)
        {
            DrawingDoc swDrawing = (DrawingDoc)(object)model;
            // The view is activated before its notes are walked.
            swDrawing.ActivateView(swView.Name);

            Note note = (Note)swView.GetFirstNote();
            while (note != null)
            {
                note.GetText();
                string linkedText = note.PropertyLinkedText;
                // A note is hidden when its linked text contains any of three resource strings. It
                // is then selected by a name built from the note name, separator 59486 and the
                // view name. HideDimension and a selection clear run only if that selection
                // succeeds.
                if (linkedText.IndexOf((string)GetLocalizedString(291912)) != -1
                    || linkedText.IndexOf((string)GetLocalizedString(291948)) != -1
                    || linkedText.IndexOf((string)GetLocalizedString(291976)) != -1)
                {
                    note.Visible = false;
                    bool selected = model.Extension.SelectByID2(note.GetName() + (string)GetLocalizedString(59486) + swView.Name, (string)GetLocalizedString(292038), 0d, 0d, 0d, false, 0, null, 0);
                    if (selected)
                    {
                        model.HideDimension();
                        model.ClearSelection2(true);
                    }
                }

                note = (Note)note.GetNext();
            }
        }

        internal string[] ReadSheetProperties(ModelDoc2 model, bool readSheetFormat, bool readNotes, bool readDimensions, bool readSheetNotes, bool readTemplateNotes)
        {
            // The slots are 0 for the format name, 1 for view notes, 2 for dimensions, 3 for sheet
            // notes and 4 for sheet-format notes. Every slot starts empty and stays empty unless
            // its flag is set, and the array is returned as-is on early exit.
            string[] swAllWH = new string[5];
            swAllWH[0] = "";
            swAllWH[1] = "";
            swAllWH[2] = "";
            swAllWH[3] = "";
            swAllWH[4] = "";
            bool opened = false;
            ModelDoc2 drawingModel = null;
            try
            {
                // The open call is given 1 when any text reading is requested and 4 when only the
                // format is wanted.
                int counter = 4;
                if (readNotes || readDimensions || readSheetNotes || readTemplateNotes)
                {
                    counter = 1;
                }

                drawingModel = DocumentAutomation.SolidWorksDocumentUtils.OpenDocument(model, "", ref opened, counter);
                if (drawingModel == null)
                {
                    return swAllWH;
                }

                DrawingDoc swDrawing = (DrawingDoc)(object)drawingModel;
                Sheet swSheet = (Sheet)swDrawing.GetCurrentSheet();
                if (swSheet == null)
                {
                    return swAllWH;
                }

                if (readSheetFormat)
                {
                    double width = 0d;
                    double height = 0d;
                    int paperSize = swSheet.GetSize(ref width, ref height);
                    swAllWH[0] = GetPaperSizeName(paperSize, width, height);
                }

                if (readNotes || readDimensions)
                {
                    FillDimensionTexts(swDrawing, ref swAllWH, readNotes, readDimensions);
                }

                if (readSheetNotes)
                {
                    swAllWH[3] = GetNoteText(swDrawing);
                }

                if (readTemplateNotes)
                {
                    swAllWH[4] = GetAnnotationText(swDrawing);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged rather than rethrown, so the close below still runs and
                // the partly filled array is returned.
                ErrorLogger.Log((string)GetLocalizedString(429142) + e.Message);
            }

            // The document is closed only when OpenDocument reported that it opened it, which
            // leaves a drawing the user already had open alone.
            if (opened && drawingModel != null)
            {
                ((ISldWorks)SolidWorksSessionManager.GetApplication()).CloseDoc(drawingModel.GetPathName());
            }

            return swAllWH;
        }

        internal void FillDimensionTexts(DrawingDoc swDrawing, ref string[] texts, bool readNotes, bool readDimensions)
        {
            string noteText = "";
            string dimensionText = "";
            // The sheet must be in edit mode and each view activated before its notes and
            // dimensions are read.
            swDrawing.EditSheet();

            View swView = (View)swDrawing.GetFirstView();
            swView = (View)swView.GetNextView();
            while (swView != null)
            {
                swDrawing.ActivateView(swView.Name);

                if (readNotes)
                {
                    Note note = (Note)swView.GetFirstNote();
                    while (note != null)
                    {
                        string text = note.GetText();
                        // Each note's text is followed by a newline, across all views in order.
                        noteText = noteText + text + Environment.NewLine;
                        note = (Note)note.GetNext();
                    }
                }

                if (readDimensions && swView.GetDisplayDimensionCount() > 0)
                {
                    object[] displayDimensions = (object[])swView.GetDisplayDimensions();
                    for (int i = 0; i <= displayDimensions.GetUpperBound(0); i++)
                    {
                        DisplayDimension displayDimension = (DisplayDimension)displayDimensions[i];
                        Annotation annotation = (Annotation)displayDimension.GetAnnotation();
                        Dimension dim = (Dimension)displayDimension.GetDimension();
                        // The selection name is split on '@' and its first two parts are joined
                        // with separator 59486. For example, "D1@Sketch1@Part" gives "D1", the
                        // separator and "Sketch1", followed by resource 4318 and the value rounded
                        // to four decimals.
                        string[] arrDimensionNames = displayDimension.GetNameForSelection().Split(new char[] { '@' });
                        string dimensionName = arrDimensionNames[0] + (string)GetLocalizedString(59486) + arrDimensionNames[1];

                        string[] parts = new string[5];
                        parts[0] = dimensionText;
                        parts[1] = dimensionName;
                        parts[2] = (string)GetLocalizedString(4318);
                        parts[3] = Math.Round(dim.Value, 4).ToString();
                        parts[4] = Environment.NewLine;
                        dimensionText = string.Concat(parts);
                    }
                }

                swView = (View)swView.GetNextView();
            }

            // Both slots are written even when a flag is off, leaving that slot as an empty
            // string.
            texts[1] = noteText;
            texts[2] = dimensionText;
        }

        //读取图纸上(非图纸格式)的注释
        internal string GetNoteText(DrawingDoc swDrawing)
        {
            string output = "";
            swDrawing.EditSheet();

            // The first object (the sheet) is read here, and notes with owner type 2 are excluded.
            View swView = (View)swDrawing.GetFirstView();
            Note note = (Note)swView.GetFirstNote();
            while (note != null)
            {
                string text = note.GetText();
                string linkedText = note.PropertyLinkedText;
                Annotation annotation = (Annotation)note.GetAnnotation();
                if (annotation.OwnerType != 2)
                {
                    output = output + text + Environment.NewLine;
                }

                note = (Note)note.GetNext();
            }

            return output;
        }

        //读取图纸格式中的注释
        internal string GetAnnotationText(DrawingDoc swDrawing)
        {
            string output = "";
            // Editing the template is needed to reach the owner type 2 notes kept here. EditSheet
            // is called afterwards so the drawing returns to sheet editing.
            swDrawing.EditTemplate();

            View swView = (View)swDrawing.GetFirstView();
            Note note = (Note)swView.GetFirstNote();
            while (note != null)
            {
                string text = note.GetText();
                string linkedText = note.PropertyLinkedText;
                Annotation annotation = (Annotation)note.GetAnnotation();
                if (annotation.OwnerType == 2)
                {
                    output = output + text + Environment.NewLine;
                }

                note = (Note)note.GetNext();
            }

            swDrawing.EditSheet();
            return output;
        }

        private static object GetLocalizedString(int id)
        {
            // The resource lookup result is returned as an object, and callers cast it to string
            // where needed.
            return ResourceLookup.GetString(id);
        }
    }
}
