/*
 * Checks a drawing's sheet size and view arrangement against the selected printer's paper
 * settings, builds the printer and size text, and writes title-block and folder custom properties
 * before handing the drawing to a chain of export calls. ApplyDrawingOption is the entry point: it
 * fills sheet sizes, counts spacing issues with GetSheetIndex, may run
 * WordRelatedAPI.RangeDrawings, and ends with CheckViewLayout. The string
 * qORHIyRTeibVLzsxenJ.GVLKUYQRUIE is parsed as a printer index, and that index picks the branch in
 * the scaling, offset and printer-number code. The intVar fields carry state between calls:
 * FormatDimensionText sets intPrintNum, FormatCoordinatePair resets intFormat, and
 * LookupDrawingTable sets intFilePathNo and the base folder that GetDrawingNoteTexts later writes
 * into.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using COMExcel = Microsoft.Office.Interop.Excel;
using TaltaZo.Properties;
using SolidWorksDrawingTools;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.msosolidworks;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using SolidWorks.Interop.swdocumentmgr;
using ICSharpCode.SharpZipLib.Zip;
using Xceed.Document.NET;
using Xceed.Words.NET;
using System.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using View = SolidWorks.Interop.sldworks.View;

#endregion

namespace SolidWorksDrawingTools {
    internal partial class DrawingViewHelper 
    {
        #region Custom Methods

        /// <summary>
        /// 规范化处理图纸文件流程
        /// </summary>
        internal bool ApplyDrawingOption(ModelDoc2 modelDoc2, DrawingDoc drawingDoc, int count, bool pdf, string path)
        {
            // The same current sheet feeds the spacing count and the final layout check, so both
            // look at one sheet even if the active sheet changes later.
            Sheet sheet = (Sheet)drawingDoc.GetCurrentSheet();
            // The batch flag is true only when more than one document is being processed, which
            // makes FillSheetNames use the raw stored paper size instead of a per-printer adjusted
            // one.
            this.FillSheetNames(drawingDoc, ref qORHIyRTeibVLzsxenJ.dQONbPRTUYX, pdf, count > 1);
            // The return value is a count of problems, not an index: one for each missing
            // child-view group and one for each adjacent view pair that fails the spacing test.
            int issueCount = this.GetSheetIndex(modelDoc2, sheet);
            // Trace: 0 issues skips this block; exactly 1 issue returns false; 2 or more continue
            // only when the rate text is non-empty, and GetDrawingPath as shown returns one of two
            // non-empty texts. The cast to DrawingDoc requires modelDoc2 to be a drawing.
            if (issueCount > 0)
            {
                string rateText = this.GetDrawingPath((DrawingDoc)modelDoc2);
                if (issueCount <= 1)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(rateText))
                {
                    return false;
                }
            }
            // Paper-range checking runs only when a printer index is configured; an empty index
            // skips straight to the layout check.
            if (!string.IsNullOrEmpty(qORHIyRTeibVLzsxenJ.GVLKUYQRUIE))
            {
                intVar.intFormat = 0;//当前工程图 sheet 纸张格式
                // A failed range check ends the whole process with false before any view layout is
                // inspected.
                if (!WordRelatedAPI.RangeDrawings(path, pdf))
                {
                    return false;
                }

            }
            // From here on, success depends only on the view layout check, which may ask the user
            // to confirm an overflow.
            return this.CheckViewLayout(modelDoc2, drawingDoc, sheet);
        }

        /// <summary>
        /// 匹配视图摆放位置
        /// </summary>
        internal int[] ParseCoordinates(string layoutKey, ref double width, ref double height)
        {
            // An empty layout key skips scaling and returns four zeros, so the ref width and
            // height keep their input values in that case.
            if (!string.IsNullOrEmpty(layoutKey))
            {
                // Convert.ToInt32 throws FormatException when the printer index string is not
                // numeric. Index 1 scales by 100, index 3 by 10, and every other index, including
                // unlisted ones, by 1000; for example, 0.297 becomes 297 at index 0 and 29.7 at
                // index 1.
                switch (Convert.ToInt32(qORHIyRTeibVLzsxenJ.GVLKUYQRUIE))
                {
                    case 0:
                        width *= 1000.0;
                        height *= 1000.0;
                        break;
                    case 1:
                        width *= 100.0;
                        height *= 100.0;
                        break;
                    case 2:
                        width *= 1000.0;
                        height *= 1000.0;
                        break;
                    case 3:
                        width *= 10.0;
                        height *= 10.0;
                        break;
                    case 4:
                        width *= 1000.0;
                        height *= 1000.0;
                        break;
                    case 5:
                        width *= 1000.0;
                        height *= 1000.0;
                        break;
                    default:
                        width *= 1000.0;
                        height *= 1000.0;
                        break;
                }
                // Because width and height are ref parameters, the caller also sees the scaled
                // values after this call.
                return qORHIyRTeibVLzsxenJ.qHj2feLDGyE(qCzgJTRsFcC.qmMjdCRYJ3P(layoutKey), width, height);
            }
            return new int[]
            {
                0,
                0,
                0,
                0
            };
        }

        /// <summary>
        /// 打印尺寸处理整合，最终会在外部循环
        /// </summary>
        internal string GetSheetName(Sheet sheet)
        {
            // Every outcome is returned as display text, so callers get either an error message or
            // the size and printer text in the same string form.
            if (sheet == null)
            {
                return "此文件有问题，无法获取图幅大小";
            }
            if (string.IsNullOrEmpty(qORHIyRTeibVLzsxenJ.GVLKUYQRUIE))
            {
                return "获取打印机尺寸信息失败. \r\n请检查打印机信息配置是否正确！";
            }
            // Entries 0 and 1 of the returned array are read as sheet width and height.
            double[] sheetSize = DrawingViewHelper.QpaTgxRTW0W(sheet);
            int format = intVar.intFormat;
            double width = sheetSize[0];
            double height = sheetSize[1];
            // A non-empty result from FormatDimensionText means the size did not match, and this
            // method then reports an internal logic message instead of the size. For printer index
            // 5, this call also sets intPrintNum to 1 before FormatCoordinatePair reads it.
            string text = this.FormatDimensionText(format, width, height);
            if (!string.IsNullOrEmpty(text))
            {
                return "代码中判尺寸判断代码逻辑问题，请反馈开发者！";
            }
            // Values are rounded to two decimals for display, for example 420.004 becomes 420.
            return this.FormatCoordinatePair(Math.Round(width, 2), Math.Round(height, 2));
        }

        /// <summary>
        /// 匹配图宽
        /// </summary>
        internal string FormatDimensionText(int format, double width, double height)
        {
            // The result stays empty for printer index 5 and for any index outside 0 to 5. Callers
            // treat an empty result as a match.
            string result = string.Empty;
            switch (Convert.ToInt32(qORHIyRTeibVLzsxenJ.GVLKUYQRUIE))
            {
                case 0:
                case 4:
                    {
                        double netWidth = width - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP);
                        double netHeight = height - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg);
                        result = qORHIyRTeibVLzsxenJ.xPAUYSRirVA(format, netWidth, netHeight);
                        break;
                    }
                case 1:
                    {
                        double netWidth = width - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP) / 10.0;
                        double netHeight = height - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg) / 10.0;
                        result = qORHIyRTeibVLzsxenJ.xPAUYSRirVA(format, netWidth, netHeight);
                        break;
                    }
                case 2:
                    {
                        double netWidth = width - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP);
                        double netHeight = height - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg);
                        result = qORHIyRTeibVLzsxenJ.xPAUYSRirVA(format, netWidth, netHeight);
                        break;
                    }
                case 3:
                    {
                        double netWidth = width - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP) / 10.0;
                        double netHeight = height - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg) / 10.0;
                        result = qORHIyRTeibVLzsxenJ.xPAUYSRirVA(format, netWidth, netHeight);
                        break;
                    }
                case 5:
                    // Index 5 does no matching at all: it forces the print number to 1 and passes
                    // the unadjusted size, formatted with two decimals, to UtoZlXNICSz.
                    intVar.intPrintNum = 1;
                    UtoZlXNICSz(width.ToString("F2"), height.ToString("F2"));
                    break;
            }
            return result;
        }

        /// <summary>
        /// 打印判展示信息
        /// </summary>
        internal string FormatCoordinatePair(double width, double height)
        {
            // Calling this method resets intFormat to 0 as a side effect, so any later size check
            // starts from format 0.
            intVar.intFormat = 0;
            string result;
            // The displayed printer number is index + 1, and for each print number above 1 it adds
            // 10 more. For example, index 2 with print number 3 shows No. 3 + 20 = 23. With print
            // number 1, both formulas give the same value.
            if (intVar.intPrintNum == 1)
            {
                result = string.Concat(new object[]
                {
                    "图纸：",
                    width,
                    "mm×",
                    height,
                    "mm\r\n打印机 No.",
                    Convert.ToInt32(qORHIyRTeibVLzsxenJ.GVLKUYQRUIE) + 1
                });
            }
            else
            {
                result = string.Concat(new object[]
                {
                    "图纸：",
                    width,
                    "mm×",
                    height,
                    "mm\r\n打印机 No.",
                    Convert.ToInt32(qORHIyRTeibVLzsxenJ.GVLKUYQRUIE) + 1 + 10 * (intVar.intPrintNum - 1)
                });
            }
            return result;
        }

        /// <summary>
        /// 打印时匹配pdf路径
        /// </summary>
        internal qOxKxoMMcX9iyXHWMYJ.TableLookupResult LookupDrawingTable(string filepath, ModelDoc2 modelDoc2, bool pdf, bool stl, ref string xlsxPath)
        {
            // Both branches do the same work: they set the file-path number to 1, copy RYFCz5Rf3Ov
            // into czFNDgRT1iQ and run the same lookup. They differ only in whether the copy
            // happens before or after the lookup. czFNDgRT1iQ is the base folder that
            // GetDrawingNoteTexts builds output paths under, and intFilePathNo 1 makes its batch
            // mode recreate the target subfolder.
            if (!string.IsNullOrEmpty(qORHIyRTeibVLzsxenJ.RYFCz5Rf3Ov))
            {
                intVar.intFilePathNo = 1;
                qOxKxoMMcX9iyXHWMYJ.TableLookupResult lookupResult = DrawingViewHelper.Pb1fypRWWRL(filepath, qORHIyRTeibVLzsxenJ.RYFCz5Rf3Ov, intVar.intFilePathNo,
                    modelDoc2, pdf, stl, ref xlsxPath);
                qORHIyRTeibVLzsxenJ.czFNDgRT1iQ = qORHIyRTeibVLzsxenJ.RYFCz5Rf3Ov;
                return lookupResult;
            }
            intVar.intFilePathNo = 1;
            qORHIyRTeibVLzsxenJ.czFNDgRT1iQ = qORHIyRTeibVLzsxenJ.RYFCz5Rf3Ov;
            // xlsxPath is passed by reference straight through, so whatever the lookup writes into
            // it reaches the caller.
            return DrawingViewHelper.Pb1fypRWWRL(filepath, qORHIyRTeibVLzsxenJ.RYFCz5Rf3Ov, intVar.intFilePathNo, 
                modelDoc2, pdf, stl, ref xlsxPath);
        }

        /// <summary>
        /// 检查常规视图是否有问题
        /// </summary>
        private bool CheckViewLayout(ModelDoc2 modelDoc2, DrawingDoc drawingDoc, Sheet sheet)
        {
            // The size match is repeated here, so an unmatched size also fails the layout check.
            // At printer index 5 it sets intPrintNum to 1 again.
            double[] sheetSize = DrawingViewHelper.QpaTgxRTW0W(sheet);
            int format = intVar.intFormat;
            double sheetWidth = sheetSize[0];
            double sheetHeight = sheetSize[1];
            string text = this.FormatDimensionText(format, sheetWidth, sheetHeight);
            if (!string.IsNullOrEmpty(text))
            {
                return false;
            }
            // The first view returned by the sheet is treated as the main view whose children are
            // checked.
            View mainView = sheet.GetViews()[0];
            // This may be null when the flat-pattern property names an existing feature, or when
            // the sheet has fewer than two views.
            View flatPatternView = this.GetFlatPatternView(modelDoc2, sheet);
            List<View> childViews = GetViews(mainView);
            bool result;
            // A main view with no child views needs no stacking check and passes.
            if (childViews.Count == 0)
            {
                result = true;
            }
            else if (sheetHeight - 0.002 <= mainView.Position[1] - mainView.GetOutline()[3])
            {
                result = true;
            }
            else
            {
                // The main view's box seeds two running totals. The plain pair uses box height
                // (entry 1 minus 3) and width (entry 2 minus 0) plus half of lrAiUgGWFCg. The gap
                // pair uses the box plus pOrci0ROLht. Only the plain pair grows inside the loop;
                // the gap pair keeps the main view's values.
                double mainGap = qORHIyRTeibVLzsxenJ.pOrci0ROLht(mainView);
                double[] mainBox = this.GetViewPosition(mainView, true);
                double usedHeight = mainBox[1] - mainBox[3] + this.lrAiUgGWFCg(mainView) / 2.0;
                double usedWidth = mainBox[2] - mainBox[0] + this.lrAiUgGWFCg(mainView) / 2.0;
                double usedHeightWithGap = mainBox[1] - mainBox[3] + mainGap;
                double usedWidthWithGap = mainBox[2] - mainBox[0] + mainGap;
                // The loop stops one short of the end because each step reads the next view's
                // bottom margin. The last child therefore only adds its margin and is never
                // measured as a box.
                for (int i = 0; i < childViews.Count - 1; i++)
                {
                    double topMargin = qORHIyRTeibVLzsxenJ.vSyRsKR2HOn(childViews[i]);
                    double bottomMargin = qORHIyRTeibVLzsxenJ.AWJRg4Rwofb(childViews[i + 1]);
                    double gap = qORHIyRTeibVLzsxenJ.pOrci0ROLht(childViews[i]);
                    double[] box = this.GetViewPosition(childViews[i], true);
                    double boxHeight = box[1] - box[3] + this.lrAiUgGWFCg(childViews[i]) / 2.0;
                    double boxWidth = box[2] - box[0] + this.lrAiUgGWFCg(childViews[i]) / 2.0;
                    double boxHeightWithGap = box[1] - box[3] + gap;
                    double boxWidthWithGap = box[2] - box[0] + gap;
                    // Example: a 0.1 by 0.2 box with lrAiUgGWFCg 0.01 gives 0.105 by 0.205.
                    // Against running totals 0.3 and 0.4, that needs 0.406 high and 0.606 wide,
                    // while the gap pair adds margins plus 0.02.
                    double requiredHeight = boxHeight + usedHeight + 0.001;
                    double requiredWidth = boxWidth + usedWidth + 0.001;
                    double requiredHeightWithGap = boxHeightWithGap + usedHeightWithGap + topMargin + bottomMargin + 0.02;
                    double requiredWidthWithGap = boxWidthWithGap + usedWidthWithGap + topMargin + bottomMargin + 0.02;
                    // When both tests pass, both running totals grow by the box plus 0.005 plus
                    // the margins. Otherwise the user is warned about the smaller direction:
                    // height when it is smaller, width otherwise. Answering Yes grows only that
                    // direction, and No ends the check with false.
                    if (qORHIyRTeibVLzsxenJ.Nu1RO9RwgYn(requiredHeight, requiredWidth) && qORHIyRTeibVLzsxenJ.Nu1RO9RwgYn(requiredHeightWithGap, requiredWidthWithGap))
                    {
                        usedHeight += boxHeight + 0.005 + topMargin + bottomMargin;
                        usedWidth += boxWidth + 0.005 + topMargin + bottomMargin;
                    }
                    else if (requiredHeight < requiredWidth)
                    {
                        DialogResult answer = MessageBox.Show(Resources.QsVNjvfxyBlAX0KoGAH, Resources.zigEiB69sJdW5RdIZh, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                        if (answer == DialogResult.Cancel || answer == DialogResult.No)
                        {
                            return false;
                        }
                        usedHeight += boxHeight + 0.005 + topMargin + bottomMargin;
                    }
                    else
                    {
                        DialogResult answer = MessageBox.Show(Resources.rztEoBUcn3Px8K9JOA, Resources.zigEiB69sJdW5RdIZh, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                        if (answer == DialogResult.Cancel || answer == DialogResult.No)
                        {
                            return false;
                        }
                        usedWidth += boxWidth + 0.005 + topMargin + bottomMargin;
                    }
                }
                // The flat-pattern view's children go through the same accumulate-or-confirm
                // procedure, with their own running totals seeded from the flat view's box.
                List<View> flatChildViews = DrawingViewHelper.vGwONjbiQ0E(flatPatternView);
                if (flatChildViews.Count == 0)
                {
                    result = true;
                }
                else
                {
                    double flatGap = qORHIyRTeibVLzsxenJ.pOrci0ROLht(flatPatternView);
                    double[] flatBox = this.GetViewPosition(flatPatternView, true);
                    double flatUsedHeight = flatBox[1] - flatBox[3] + this.lrAiUgGWFCg(flatPatternView) / 2.0;
                    double flatUsedWidth = flatBox[2] - flatBox[0] + this.lrAiUgGWFCg(flatPatternView) / 2.0;
                    double flatUsedHeightWithGap = flatBox[1] - flatBox[3] + flatGap;
                    double flatUsedWidthWithGap = flatBox[2] - flatBox[0] + flatGap;
                    for (int j = 0; j < flatChildViews.Count - 1; j++)
                    {
                        double topMargin = qORHIyRTeibVLzsxenJ.vSyRsKR2HOn(flatChildViews[j]);
                        double bottomMargin = qORHIyRTeibVLzsxenJ.AWJRg4Rwofb(flatChildViews[j + 1]);
                        double gap = qORHIyRTeibVLzsxenJ.pOrci0ROLht(flatChildViews[j]);
                        double[] box = this.GetViewPosition(flatChildViews[j], true);
                        double boxHeight = box[1] - box[3] + this.lrAiUgGWFCg(flatChildViews[j]) / 2.0;
                        double boxWidth = box[2] - box[0] + this.lrAiUgGWFCg(flatChildViews[j]) / 2.0;
                        double boxHeightWithGap = box[1] - box[3] + gap;
                        double boxWidthWithGap = box[2] - box[0] + gap;
                        double requiredHeight = boxHeight + flatUsedHeight + 0.001;
                        double requiredWidth = boxWidth + flatUsedWidth + 0.001;
                        double requiredHeightWithGap = boxHeightWithGap + flatUsedHeightWithGap + topMargin + bottomMargin + 0.02;
                        double requiredWidthWithGap = boxWidthWithGap + flatUsedWidthWithGap + topMargin + bottomMargin + 0.02;
                        if (qORHIyRTeibVLzsxenJ.Nu1RO9RwgYn(requiredHeight, requiredWidth) && qORHIyRTeibVLzsxenJ.Nu1RO9RwgYn(requiredHeightWithGap, requiredWidthWithGap))
                        {
                            flatUsedHeight += boxHeight + 0.005 + topMargin + bottomMargin;
                            flatUsedWidth += boxWidth + 0.005 + topMargin + bottomMargin;
                        }
                        else if (requiredHeight < requiredWidth)
                        {
                            DialogResult answer = MessageBox.Show(Resources.QsVNjvfxyBlAX0KoGAH, Resources.zigEiB69sJdW5RdIZh, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                            if (answer == DialogResult.Cancel || answer == DialogResult.No)
                            {
                                return false;
                            }
                            flatUsedHeight += boxHeight + 0.005 + topMargin + bottomMargin;
                        }
                        else
                        {
                            DialogResult answer = MessageBox.Show(Resources.rztEoBUcn3Px8K9JOA, Resources.zigEiB69sJdW5RdIZh, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                            if (answer == DialogResult.Cancel || answer == DialogResult.No)
                            {
                                return false;
                            }
                            flatUsedWidth += boxWidth + 0.005 + topMargin + bottomMargin;
                        }
                    }
                    // Reaching here means every measured pair either fitted or was confirmed by
                    // the user.
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 过滤冲压展开视图
        /// </summary>
        private View GetFlatPatternView(ModelDoc2 modelDoc2, Sheet sheet)
        {
            // The empty configuration name selects the document-level custom property set rather
            // than a configuration-specific one.
            CustomPropertyManager customPropertyManager = modelDoc2.Extension.get_CustomPropertyManager("");
            string flatPatternName;
            // An empty flat pattern name, or a name with no matching feature, falls back to the
            // second sheet view. A sheet with fewer than two views returns null in that case. A
            // name that resolves to a feature returns null.
            customPropertyManager.Get4("SM-FlatPattern-Name", false, out flatPatternName, out string resolvedValue);
            View result;
            if (string.IsNullOrEmpty(flatPatternName))
            {
                result = sheet.GetViews().Length > 1 ? (View)sheet.GetViews()[1] : null;
            }
            else
            {
                Feature feature = modelDoc2.FeatureByName(flatPatternName);
                if (feature == null)
                {
                    result = sheet.GetViews().Length > 1 ? (View)sheet.GetViews()[1] : null;
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取冲压展开视图的坐标位置
        /// </summary>
        internal double[] GetViewPosition(View view, bool primary)
        {
            // Callers read the returned array as left, top, right, bottom in entries 0 to 3. The
            // primary flag only matters when OrA7l8Rwni3 is false; otherwise the raw outline is
            // returned for both kinds of request.
            if (DrawingViewHelper.OrA7l8Rwni3(view))
            {
                return view.GetOutline();
            }
            if (primary)
            {
                return qLujE6RKDW19I2Bk0dL6.QL6yyuR1v4N(view);
            }
            return qLujE6RKDW19I2Bk0dL6.jtlySsRwooK(view);
        }

        /// <summary>
        /// 计算设定视图之间的间距
        /// </summary>
        internal int GetSheetIndex(ModelDoc2 modelDoc2, Sheet sheet)
        {
            // Each missing child group adds one issue, and each adjacent pair that fails
            // Nu1RO9RwgYn adds one more. A sheet whose flat view has no children returns right
            // after adding its issue. That matters to ApplyDrawingOption, which rejects a total of
            // exactly 1.
            int issues = 0;
            View mainView = sheet.GetViews()[0];
            List<View> list = GetViews(mainView);
            View flatPatternView = this.GetFlatPatternView(modelDoc2, sheet);
            List<View> flatList = DrawingViewHelper.vGwONjbiQ0E(flatPatternView);
            if (list.Count < 1)
            {
                ++issues;
            }
            else
            {
                // Height mixes the two box kinds: the top from the primary box minus the bottom
                // from the secondary box.
                double mainHeight = this.GetViewPosition(mainView, true)[1] - this.GetViewPosition(mainView, false)[3];
                for (int i = 0; i < list.Count - 1; i++)
                {
                    int next = i + 1;
                    double currentHeight = this.GetViewPosition(list[i], true)[1] - this.GetViewPosition(list[i], false)[3];
                    // The next view's offset is measured the opposite way, secondary bottom minus
                    // primary top, so it normally comes out negative.
                    double nextOffset = this.GetViewPosition(list[next], false)[3] - this.GetViewPosition(list[next], true)[1];
                    int issue;
                    // The spacing setting is divided by 1000; for example, 10 becomes 0.01. With
                    // current height 0.08 and offset -0.05, the value 0.04 is tested against the
                    // main height.
                    if (!qORHIyRTeibVLzsxenJ.Nu1RO9RwgYn((double)intVar.intViewSpaceDistance / 1000.0 + currentHeight + nextOffset, mainHeight))
                    {
                        issue = 1;
                    }
                    else
                    {
                        issue = 0;
                    }
                    issues += issue;
                }
            }
            if (flatList.Count < 1)
            {
                ++issues;
                return issues;
            }
            // The flat-pattern group is measured exactly like the main group, against the flat
            // view's own height.
            double flatHeight = this.GetViewPosition(flatPatternView, true)[1] - this.GetViewPosition(flatPatternView, false)[3];
            for (int j = 0; j < flatList.Count - 1; j++)
            {
                int next = j + 1;
                double currentHeight = this.GetViewPosition(flatList[j], true)[1] - this.GetViewPosition(flatList[j], false)[3];
                double nextOffset = this.GetViewPosition(flatList[next], false)[3] - this.GetViewPosition(flatList[next], true)[1];
                int issue;
                if (!qORHIyRTeibVLzsxenJ.Nu1RO9RwgYn((double)intVar.intViewSpaceDistance / 1000.0 + currentHeight + nextOffset, flatHeight))
                {
                    issue = 1;
                }
                else
                {
                    issue = 0;
                }
                issues += issue;
            }
            return issues;
        }

        /// <summary>
        /// 规范图框信息和文件夹命名规范信息
        /// </summary>
        internal string[] GetDrawingNoteTexts(ModelDoc2 modelDoc2, bool fullExport, bool batch, bool pdf, bool exportExtra, bool createFolder)
        {
            // WEIGHT is cleared before qLujE6RKDW19I2Bk0dL6.Pb1FBVReNha runs, and the two weight
            // properties are read only after that call.
            CustomPropertyManager customPropertyManager = modelDoc2.Extension.get_CustomPropertyManager("");
            customPropertyManager.Set2("WEIGHT", string.Empty);
            qLujE6RKDW19I2Bk0dL6.Pb1FBVReNha();
            string resolvedValue;
            customPropertyManager.Get4("外文重量", false, out string foreignWeight, out resolvedValue);
            string weight;
            customPropertyManager.Get4("重量", false, out weight, out resolvedValue);
            double foreignWeightScaled = Math.Round(Convert.ToDouble(foreignWeight) / 1000.0, qORHIyRTeibVLzsxenJ.IDbiksRJ46W);
            double weightScaled = Math.Round(Convert.ToDouble(weight) / 1000.0, qORHIyRTeibVLzsxenJ.IDbiksRJ46W);
            customPropertyManager.Set2("WEIGHT", Convert.ToString(foreignWeightScaled));
            string folderName;
            // A non-empty value from eq6sbbRtr1J overrides the folder-naming property; otherwise
            // the raw property text is used.
            if (string.IsNullOrEmpty(qORHIyRTeibVLzsxenJ.eq6sbbRtr1J()))
            {
                customPropertyManager.Get4("文件夹命名", false, out folderName, out resolvedValue);
            }
            else
            {
                folderName = qORHIyRTeibVLzsxenJ.eq6sbbRtr1J();
            }
            // Add reports whether DRAWINGNAME was newly created. Set2 then stores the value either
            // way, and reading the resolved value back replaces folderName with the evaluated
            // text.
            bool added = customPropertyManager.Add("DRAWINGNAME", resolvedValue, folderName);
            customPropertyManager.Set2("DRAWINGNAME", folderName);
            folderName = customPropertyManager.get_ResolvedValue("DRAWINGNAME");
            // A non-empty laser-optimisation remark marks the process flag as yes; an empty or
            // missing one marks it as no.
            if (!string.IsNullOrEmpty(modelDoc2.CustomInfo2["@", "激光加工工艺优化备注(饼形图：轮廓示意图)"]))
            {
                customPropertyManager.Set2("IsProcssOptimize", "激光加工工艺优化:是");
            }
            else
            {
                customPropertyManager.Set2("IsProcssOptimize", "激光加工工艺优化:否");
            }
            // The tonne properties receive the plain weight, while WEIGHT and WEIGHT(KG) receive
            // the foreign weight, both divided by 1000.
            customPropertyManager.Set2("WEIGHT(t)", Convert.ToString(weightScaled));
            customPropertyManager.Set2("WEIGHT(tonne)", Convert.ToString(weightScaled));
            customPropertyManager.Set2("WEIGHT(KG)", Convert.ToString(foreignWeightScaled));
            // NAME follows the same add, set and resolve pattern, so folderName ends up as NAME's
            // resolved text.
            customPropertyManager.Add("NAME", resolvedValue, folderName);
            customPropertyManager.Set2("NAME", folderName);
            folderName = customPropertyManager.get_ResolvedValue("NAME");
            // DRAWINGNUMBER is only added when DRAWINGNAME was newly added, but Set2 writes it in
            // either case.
            if (added)
            {
                added = customPropertyManager.Add("DRAWINGNUMBER", resolvedValue, folderName);
            }
            customPropertyManager.Set2("DRAWINGNUMBER", folderName);
            // Graphics are redrawn and the document rebuilt after all property writes and before
            // any export call reads the drawing.
            modelDoc2.ActiveView.PendingPositionRecalculation = true;
            modelDoc2.ActiveView.EnableGraphics = true;
            modelDoc2.GraphicsRedraw2();
            modelDoc2.EditRebuild3();
            // A full export recomputes the paper size, passing the same pdf and batch flags.
            if (fullExport)
            {
                this.FillSheetNames((DrawingDoc)modelDoc2, ref qORHIyRTeibVLzsxenJ.dQONbPRTUYX, pdf, batch);
            }
            if (batch)
            {
                // In batch mode with file-path number 1, an existing subfolder is deleted
                // recursively and recreated. The delete only happens when the full path lies
                // strictly inside the base folder. For example, with base D:\out, the name "..\x"
                // resolves to D:\x and an empty name resolves to D:\out; neither starts with
                // "D:\out\", so nothing is deleted.
                if (intVar.intFilePathNo == 1)
                {
                    string targetFolder = Path.GetFullPath(qORHIyRTeibVLzsxenJ.czFNDgRT1iQ + "\\" + folderName).TrimEnd('\\');
                    if (targetFolder.StartsWith(Path.GetFullPath(qORHIyRTeibVLzsxenJ.czFNDgRT1iQ).TrimEnd('\\') + "\\", StringComparison.OrdinalIgnoreCase)
                        && Directory.Exists(qORHIyRTeibVLzsxenJ.czFNDgRT1iQ + "\\" + folderName))
                    {
                        Directory.Delete(qORHIyRTeibVLzsxenJ.czFNDgRT1iQ + "\\" + folderName, true);
                    }
                    Directory.CreateDirectory(qORHIyRTeibVLzsxenJ.czFNDgRT1iQ + "\\" + folderName);
                }
            }
            else if (createFolder)
            {
                // Outside batch mode, the folder is only created when missing, and its existing
                // contents are kept.
                if (!Directory.Exists(qORHIyRTeibVLzsxenJ.czFNDgRT1iQ + "\\" + folderName))
                {
                    Directory.CreateDirectory(qORHIyRTeibVLzsxenJ.czFNDgRT1iQ + "\\" + folderName);
                }
            }
            // From here on, folderName is the full output path under the base folder.
            folderName = qORHIyRTeibVLzsxenJ.czFNDgRT1iQ + "\\" + folderName;
            // Only drawing documents reach the export calls; any other document type returns the
            // shared array right after the property and folder work.
            if (modelDoc2.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
            {
                DrawingDoc drawingDoc = (DrawingDoc)modelDoc2;
                if (pdf)
                {
                    // The PDF step receives the raw weight strings rather than the scaled values.
                    qORHIyRTeibVLzsxenJ.koXw3jRpj1y(drawingDoc, folderName, foreignWeight, weight);
                }
                if (exportExtra)
                {
                    qORHIyRTeibVLzsxenJ.JhvBDlR7Y0M(drawingDoc, folderName);
                }
                // A full export passes the batch flag and true to the flag-taking steps and
                // returns early. The plain path below runs the same steps in the same order with
                // those flags false.
                if (fullExport)
                {
                    qORHIyRTeibVLzsxenJ.kFj3EORTxmH(drawingDoc, folderName, qVx9PSRPcV8.MLaNLyRi6t8(), batch, true);
                    qORHIyRTeibVLzsxenJ.Jy93FTRjJRd(drawingDoc, folderName, qVx9PSRPcV8.ht4NHoRDZC6(), batch, true);
                    qORHIyRTeibVLzsxenJ.vX03FRsGwox(drawingDoc, folderName, batch, true);
                    qORHIyRTeibVLzsxenJ.t7DO3nsr8Fr(drawingDoc, folderName, qVx9PSRPcV8.KQxecYRckIY(), false, PaperSizeEnum.ui6NaV9oMBa);
                    qORHIyRTeibVLzsxenJ.rAiBJERcSW4(drawingDoc, folderName, qVx9PSRPcV8.BsZuLNR21eT(), batch, true);
                    qORHIyRTeibVLzsxenJ.hxKyoZR8qXh(drawingDoc, folderName, qVx9PSRPcV8.jRvD2URlLMW(), false);
                    qORHIyRTeibVLzsxenJ.oUmWZ1RAmFT(drawingDoc, folderName, false, false, false, false, false);
                    qORHIyRTeibVLzsxenJ.zgEASpRnPSL(drawingDoc, folderName);
                    qORHIyRTeibVLzsxenJ.rYYGEMRgBJA(drawingDoc, folderName);
                    qORHIyRTeibVLzsxenJ.w84NP7RQu74(drawingDoc, folderName);
                    return qORHIyRTeibVLzsxenJ.dQONbPRTUYX;
                }
                qORHIyRTeibVLzsxenJ.kFj3EORTxmH(drawingDoc, folderName, qVx9PSRPcV8.MLaNLyRi6t8(), false, false);
                qORHIyRTeibVLzsxenJ.Jy93FTRjJRd(drawingDoc, folderName, qVx9PSRPcV8.ht4NHoRDZC6(), false, false);
                qORHIyRTeibVLzsxenJ.vX03FRsGwox(drawingDoc, folderName, false, false);
                qORHIyRTeibVLzsxenJ.t7DO3nsr8Fr(drawingDoc, folderName, qVx9PSRPcV8.KQxecYRckIY(), false, PaperSizeEnum.ui6NaV9oMBa);
                qORHIyRTeibVLzsxenJ.rAiBJERcSW4(drawingDoc, folderName, qVx9PSRPcV8.BsZuLNR21eT(), false, false);
                qORHIyRTeibVLzsxenJ.hxKyoZR8qXh(drawingDoc, folderName, qVx9PSRPcV8.jRvD2URlLMW(), false);
                qORHIyRTeibVLzsxenJ.oUmWZ1RAmFT(drawingDoc, folderName, false, false, false, false, false);
                qORHIyRTeibVLzsxenJ.zgEASpRnPSL(drawingDoc, folderName);
                qORHIyRTeibVLzsxenJ.rYYGEMRgBJA(drawingDoc, folderName);
                qORHIyRTeibVLzsxenJ.w84NP7RQu74(drawingDoc, folderName);
            }
            return qORHIyRTeibVLzsxenJ.dQONbPRTUYX;
        }

        /// <summary>
        /// 规范图框信息和文件夹命名规范处理补充pdf属性
        /// </summary>
        internal void FillSheetNames(DrawingDoc drawingDoc, ref string[] arrayPN, bool pdf, bool batch)
        {
            // For PDF output, batch mode or a print number other than 1 uses the stored paper size
            // text as it is.
            if (pdf)
            {
                if (batch)
                {
                    UtoZlXNICSz(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD(), qORHIyRTeibVLzsxenJ.XK3hSHkFXxn());
                    return;
                }
                if (intVar.intPrintNum != 1)
                {
                    UtoZlXNICSz(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD(), qORHIyRTeibVLzsxenJ.XK3hSHkFXxn());
                    return;
                }

                // Indices 0, 4 and 5 subtract the full offsets and round to whole numbers; index 1
                // subtracts a tenth; indices 2 and 3 and unlisted indices pass the text unchanged.
                // Example: 297 with offset 5 gives "292" at index 0, while at index 1, 297 - 0.5 =
                // 296.5 rounds to even and gives "296".
                switch (Convert.ToInt32(qORHIyRTeibVLzsxenJ.GVLKUYQRUIE))
                {
                    case 0:
                        {
                            string width = Math.Round(Convert.ToDouble(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD()) - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP), 0).ToString();
                            string height = Math.Round(Convert.ToDouble(qORHIyRTeibVLzsxenJ.XK3hSHkFXxn()) - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg), 0).ToString();
                            UtoZlXNICSz(width, height);
                            return;
                        }
                    case 1:
                        {
                            string width = Math.Round(Convert.ToDouble(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD()) - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP) / 10.0, 0).ToString();
                            string height = Math.Round(Convert.ToDouble(qORHIyRTeibVLzsxenJ.XK3hSHkFXxn()) - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg) / 10.0, 0).ToString();
                            UtoZlXNICSz(width, height);
                            return;
                        }
                    case 2:
                        {
                            string width = qORHIyRTeibVLzsxenJ.QhTTKTk8pfD();
                            string height = qORHIyRTeibVLzsxenJ.XK3hSHkFXxn();
                            UtoZlXNICSz(width, height);
                            return;
                        }
                    case 3:
                        {
                            string width = qORHIyRTeibVLzsxenJ.QhTTKTk8pfD();
                            string height = qORHIyRTeibVLzsxenJ.XK3hSHkFXxn();
                            UtoZlXNICSz(width, height);
                            return;
                        }
                    case 4:
                        {
                            string width = Math.Round(Convert.ToDouble(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD()) - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP), 0).ToString();
                            string height = Math.Round(Convert.ToDouble(qORHIyRTeibVLzsxenJ.XK3hSHkFXxn()) - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg), 0).ToString();
                            UtoZlXNICSz(width, height);
                            return;
                        }
                    case 5:
                        {
                            string width = Math.Round(Convert.ToDouble(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD()) - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP), 0).ToString();
                            string height = Math.Round(Convert.ToDouble(qORHIyRTeibVLzsxenJ.XK3hSHkFXxn()) - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg), 0).ToString();
                            UtoZlXNICSz(width, height);
                            return;
                        }
                    default:
                        UtoZlXNICSz(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD(), qORHIyRTeibVLzsxenJ.XK3hSHkFXxn());
                        break;
                }
                return;
            }
            
            // Without PDF output, the same batch and print-number rule returns the stored paper
            // size unchanged.
            if (batch)
            {
                UtoZlXNICSz(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD(), qORHIyRTeibVLzsxenJ.XK3hSHkFXxn());
                return;
            }
            if (intVar.intPrintNum != 1)
            {
                UtoZlXNICSz(qORHIyRTeibVLzsxenJ.QhTTKTk8pfD(), qORHIyRTeibVLzsxenJ.XK3hSHkFXxn());
                return;
            }
            // Here the size comes from the current sheet instead. It is scaled by 1000 for indices
            // 0, 2, 4 and 5, by 100 for index 1 and by 10 for index 3, then reduced by the offsets
            // and rounded. For example, 0.42 at index 0 with offset 10 gives "410". An index
            // outside 0 to 5 makes no call at all.
            double[] sheetSize = DrawingViewHelper.QpaTgxRTW0W(drawingDoc.GetCurrentSheet());
            switch (Convert.ToInt32(qORHIyRTeibVLzsxenJ.GVLKUYQRUIE))
            {
                case 0:
                    {
                        string width = Math.Round(sheetSize[0] * 1000.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP), 0).ToString();
                        string height = Math.Round(sheetSize[1] * 1000.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg), 0).ToString();
                        UtoZlXNICSz(width, height);
                        return;
                    }
                case 1:
                    {
                        // For index 1, offsets are subtracted at one tenth after the ×100 scale;
                        // for example, 0.42 × 100 = 42 minus 1 gives "41".
                        string width = Math.Round(sheetSize[0] * 100.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP) / 10.0, 0).ToString();
                        string height = Math.Round(sheetSize[1] * 100.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg) / 10.0, 0).ToString();
                        UtoZlXNICSz(width, height);
                        return;
                    }
                case 2:
                    {
                        string width = Math.Round(sheetSize[0] * 1000.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP), 0).ToString();
                        string height = Math.Round(sheetSize[1] * 1000.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg), 0).ToString();
                        UtoZlXNICSz(width, height);
                        return;
                    }
                case 3:
                    {
                        string width = Math.Round(sheetSize[0] * 10.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP) / 10.0, 0).ToString();
                        string height = Math.Round(sheetSize[1] * 10.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg) / 10.0, 0).ToString();
                        UtoZlXNICSz(width, height);
                        return;
                    }
                case 4:
                    {
                        string width = Math.Round(sheetSize[0] * 1000.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP), 0).ToString();
                        string height = Math.Round(sheetSize[1] * 1000.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg), 0).ToString();
                        UtoZlXNICSz(width, height);
                        return;
                    }
                case 5:
                    {
                        string width = Math.Round(sheetSize[0] * 1000.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.ZNNHVfRHpCP), 0).ToString();
                        string height = Math.Round(sheetSize[1] * 1000.0 - Convert.ToDouble(qORHIyRTeibVLzsxenJ.YpjZJhR7rLg), 0).ToString();
                        UtoZlXNICSz(width, height);
                        break;
                    }

            }
        }

        /// <summary>
        /// 获取图纸取管率信息
        /// </summary>
        internal string GetDrawingTitle(DrawingDoc drawingDoc)
        {
            // An empty property, or the exact zero placeholder text, is replaced by a fixed
            // two-line text with zero values; otherwise the stored text is returned unchanged.
            ModelDoc2 modelDoc = (ModelDoc2)drawingDoc;
            string result;
            if (string.IsNullOrEmpty(modelDoc.CustomInfo2["@", "视图取材率"]) || modelDoc.CustomInfo2["@", "视图取材率"] == "0.台/0.m2")
            {
                result = "(按体积)取管率0.0m3" + Environment.NewLine + "取板率0.00m2/0.00kg/0%";
            }
            else
            {
                result = modelDoc.CustomInfo2["@", "视图取材率"];
            }
            return result;
        }

        /// <summary>
        /// word 图纸信息补充
        /// 获取图纸取料率信息
        /// </summary>
        internal string GetDrawingPath(DrawingDoc drawingDoc)
        {
            // The rate is computed from a rectangle built from the sheet and its flat-pattern
            // view. That view may be null under the rules in GetFlatPatternView.
            Sheet sheet = (Sheet)drawingDoc.GetCurrentSheet();
            DrawingDoc drawing = (DrawingDoc)drawingDoc;
            View view = this.GetFlatPatternView((ModelDoc2)drawingDoc, sheet);
            RectangleF rectangleF = qFxqjDRQAdj.YWtRBGREnWS(sheet, view);
            double rate = qFxqjDRQAdj.lF2Ro2RO1iq(drawing, rectangleF);
            string result;
            // A rate of 1.0 or less gives the single-view text. Higher rates are shown with up to
            // two decimals; for example, 37.456 becomes "37.46%". Both outcomes are non-empty,
            // which ApplyDrawingOption relies on when it checks this text.
            if (rate <= 1.0)
            {
                result = "仅一个视图，无取料率信息";
            }
            else
            {
                result = "(按视图)取料率: " + rate.ToString("0.##") + "%";
            }
            return result;
        }

        #endregion
    }
}
