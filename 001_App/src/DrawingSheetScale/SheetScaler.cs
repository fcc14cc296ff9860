/*
 * Works out how much of a drawing sheet is free for views, and picks a neat drawing scale from a
 * raw ratio. The constructor copies the sheet's scale terms and offsets into static fields, which
 * every helper then reads. Because these fields are static, the most recently constructed scaler
 * sets the values for all later calls. ApplyBestScale compares a matching preset, a standard scale
 * and a rounded, reduced fraction from BuildScaleCandidates, and applies whichever lies closest to
 * the ratio.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;
using ViewAnalysis;
namespace DrawingSheetScale
{
 internal partial class SheetScaler
 {
  private object tag;
  #region{
  internal static double LeftMargin = 0.18;
  internal static double TopMargin = 0.056;
  internal static double ExtraMargin = 0;
  internal static double VerticalMargin = 0.025;//垂直方向上的出图边距
  internal static double ViewGap = 0.005;
  internal static double ScaleDenominator = 0;
  internal static double ScaleNumerator = 0;
  internal static double SheetOffsetY = 0;
  internal static double SheetOffsetX = 0;
  #endregion
  internal List<View> Views;
  internal List<OutlineAnalyzer> Notes;
  /// <summary>
  /// A null sheet falls back to the document's current sheet. Elements 2, 3, 5 and 6 of the
  /// property array overwrite the shared static fields.
  /// </summary>
  internal SheetScaler(DrawingDoc doc, Sheet sheet)
  {
   object properties; 
   double[] values; 
   if (sheet == null) { sheet = (Sheet)doc.GetCurrentSheet(); }
   properties = sheet.GetProperties();
   values = (double[])properties;
   ScaleDenominator = values[2];
   ScaleNumerator = values[3];
   SheetOffsetY = values[5];
   SheetOffsetX = values[6];
  }

  /// <summary>
  /// Area left for views on the sheet after margins are taken off.
  /// </summary>
  /// <returns></returns>
  internal static double ComputeRemainingArea()
  {
   // Example with SheetOffsetY 0.297 and SheetOffsetX 0.42: height 0.267 times width 0.41 gives
   // 0.10947, minus the reserved block (0 + 0.056) * 0.18 = 0.01008, which leaves 0.09939.
   double height, width, area, reserved;
   height = SheetOffsetY - VerticalMargin - ViewGap;
   width = SheetOffsetX - ViewGap*2;
   area = height*width;
   reserved = (ExtraMargin + TopMargin)*LeftMargin;
   return area - reserved;
  }
  internal static double ComputeAvailableHeight()
  {
   double height;
   height = SheetOffsetY - ViewGap - VerticalMargin;
   // With the default margins, GetTotalMargin is 0.061, so LeftMargin is only taken off when
   // SheetOffsetX - 0.025 falls below that.
   if (GetTotalMargin() > SheetOffsetX - VerticalMargin)
   {
    height -= LeftMargin;
   }
   return height;
  }
  internal static double ComputeAvailableWidth()
  {
   double width;
   width = SheetOffsetX - ViewGap*2;
   // This calls ComputeAvailableHeight, so its result also depends on the LeftMargin rule there.
   if ((ComputeAvailableHeight() < 0.3) && (GetTotalMargin() < SheetOffsetY*0.5))
   {
    width = width - TopMargin - ExtraMargin;
   }
   return width;
  }
  internal static double GetWidthAfterMargins()
  {
   return SheetOffsetX-ViewGap*2-TopMargin-ExtraMargin;
  }
  internal static double GetWidthAfterOffsets()
  {
   // This builds on ComputeAvailableWidth, so it inherits that method's conditional margin
   // deduction.
   return SheetOffsetX-ComputeAvailableWidth()-ViewGap;
  }
  internal static double GetHeightAfterOffset()
  {
   return SheetOffsetY-ViewGap-LeftMargin;
  }
  internal static double GetTotalMargin()
  {
   return ViewGap+ExtraMargin+TopMargin;
  }
  internal static double GetHeightSpare()
  {
   return GetHeightAfterOffset()-VerticalMargin;
  }
  internal static double GetWidthSpare()
  {
   return SheetOffsetX-GetTotalMargin()-ViewGap;
  }
  internal static double SumViewAreas(List<View> views, bool scaleToSheet)
  {
   //测算出给定视图的总面积
   double total = 0;
   foreach (View view in views)
   {
    // Outline elements are read as minimum x, minimum y, maximum x, maximum y. Each view adds
    // width times height, and an empty list returns 0.
    double[] outline = (double[])view.GetOutline();
    double width = outline[2] - outline[0];//view width
    double height = outline[3] - outline[1];//view height
    if (scaleToSheet)
    {
     // Multiplies by numerator over denominator, so a zero ScaleDenominator from the constructor
     // gives an infinite or NaN total.
     width = width * ScaleNumerator / ScaleDenominator;
     height = height * ScaleNumerator / ScaleDenominator;
    }
    total += width*height;
   }
   return total;
  }
  internal static bool ApplyBestScale(object sheet, double numerator, double denominator, bool firstAngle, bool sameCustomProp, List<string> presetScales)
  {
   double ratio = numerator / denominator;
   // Mode 1 lets FindNearestScale accept presets on either side of the ratio.
   double[] presetScale = FindNearestScale(ratio, 1, presetScales);
   double[] standardScale = FindStandardScale(ratio, 1);
   double[] builtScale = BuildScaleCandidates(numerator, denominator);
   double presetDiff, standardDiff, builtDiff;

   // A negative term marks "no candidate", and 1000 makes that source lose to any real match.
   if ((presetScale[0]<0)||(presetScale[1] < 0))
   {
    presetDiff = 1000;
   }
   else
   {
    presetDiff = Math.Abs(ratio-presetScale[0]/presetScale[1]);
   }
   if ((standardScale[0] < 0) || (standardScale[1] < 0))
   {
    standardDiff = 1000;
   }
   else
   {
    standardDiff = Math.Abs(ratio - standardScale[0] / standardScale[1]);
   }
   if (builtScale[0]<0)
   {
    builtDiff = 1000;
   }else
   {
    builtDiff = Math.Abs(ratio-(builtScale[0]/builtScale[1]));
   }
   // All three checks run in turn, so on a tie a later block overwrites an earlier one. The built
   // fraction beats the standard scale, which beats the preset.
   if ((presetDiff<=standardDiff)&&((presetDiff<=builtDiff)))
   {
    numerator = presetScale[0];
    denominator = presetScale[1];
   }
   if ((standardDiff <= presetDiff) && (standardDiff <= builtDiff))
   {
    numerator = standardScale[0];
    denominator = standardScale[1];
   }

   if ((builtDiff <= presetDiff) && (builtDiff <= standardDiff))
   {
    numerator = builtScale[0];
    denominator = builtScale[1];
   }
   return ((ISheet)sheet).SetScale(numerator,denominator,firstAngle,sameCustomProp);
  }
  internal static double[] BuildScaleCandidates(double numerator, double denominator)
  {
   //输入图纸比例的长宽值，输出最合适的图纸比例值
   double difference, quotient, inverseQuotient;
   int wholeQuotient, wholeInverse, roundedNumerator, roundedDenominator, pass, divisor;
   bool found;
   double[] result;
   // Both terms must be positive: these loops only end once each term reaches at least 1, and they
   // keep the ratio unchanged.
   while (numerator < 1)
   {
    numerator *= 10;
    denominator *= 10;
   }
   while (denominator < 1)
   {
    numerator *= 10;
    denominator *= 10;
   }
   difference = Math.Abs(numerator - denominator);
   // Terms within 10% of their sum of each other collapse to 1:1, for example 1 and 1.05.
   if (difference < (numerator + denominator) * 0.1)
   {
    numerator = denominator = 1;
   }
   else
   {
    found = false;
    if (numerator > denominator)
    {
     quotient = numerator / denominator;
     wholeQuotient = Convert.ToInt32(quotient);
     // A quotient within 5% of a whole number becomes N:1. For example, 2.97 rounds to 3:1.
     // Convert.ToInt32 rounds half to even.
     if (Math.Abs(quotient - wholeQuotient) < quotient / 20)
     {
      denominator = 1;
      numerator = wholeQuotient;
      found = true;
     }
    }
    if (!found && denominator > numerator)
    {
     inverseQuotient = denominator / numerator;
     wholeInverse = Convert.ToInt32(inverseQuotient);
     if (Math.Abs(inverseQuotient - wholeInverse) < inverseQuotient / 20)
     {
      numerator = 1;
      denominator = wholeInverse;
      found = true;
     }
    }
    if (!found)
    {
     /*修正任何比例值到用户计数习惯*/
     numerator = Math.Round(numerator, 1);
     denominator = Math.Round(denominator, 1);
     numerator *= 10;
     denominator *= 10;
     // Steps that grow with size pull each term down to a round value. For 100:45, 100 stays 100
     // (divisible by 5) and 45 drops to 44 (step 2).
     if ((numerator > 10) && (denominator > 10))
     {
      roundedNumerator = Convert.ToInt32(numerator);
      if (roundedNumerator > 1000)
      {
       roundedNumerator -= roundedNumerator % 100;
      }
      else if (roundedNumerator > 500)
      {
       roundedNumerator -= roundedNumerator % 50;
      }
      else if (roundedNumerator > 200)
      {
       roundedNumerator -= roundedNumerator % 20;
      }
      else if (roundedNumerator > 100)
      {
       roundedNumerator -= roundedNumerator % 10;
      }
      else if (roundedNumerator > 50)
      {
       roundedNumerator -= roundedNumerator % 5;
      }
      else if (roundedNumerator > 10)
      {
       roundedNumerator -= roundedNumerator % 2;
      }
      roundedDenominator = Convert.ToInt32(denominator);
      if (roundedDenominator > 1000)
      {
       roundedDenominator -= roundedDenominator % 100;
      }
      else if (roundedDenominator > 500)
      {
       roundedDenominator -= roundedDenominator % 50;
      }
      else if (roundedDenominator > 200)
      {
       roundedDenominator -= roundedDenominator % 20;
      }
      else if (roundedDenominator > 100)
      {
       roundedDenominator -= roundedDenominator % 10;
      }
      else if (roundedDenominator > 50)
      {
       roundedDenominator -= roundedDenominator % 5;
      }
      else if (roundedDenominator > 10)
      {
       roundedDenominator -= roundedDenominator % 2;
      }
      numerator = Convert.ToDouble(roundedNumerator);
      denominator = Convert.ToDouble(roundedDenominator);
     }
     // Each pass divides by the largest shared divisor from 10 to 2. Ten passes let repeated
     // factors come out. For 100:44, dividing by 4 gives 25:11.
     for (pass = 0; pass < 10; pass++)
     {
      for (divisor = 10; divisor >= 2; divisor--)
      {
       if ((numerator <= 1) || (denominator <= 1))
       {
        break;
       }
       if ((numerator > divisor) && (denominator > divisor) && (numerator % divisor == 0) && (denominator % divisor == 0))
       {
        numerator /= divisor;
        denominator /= divisor;
       }
      }
     }
    }
   }
   //输出最后结果
   result = new double[2];
   result[0] = numerator;
   result[1] = denominator;
   return result;
  }
  internal static double[] FindNearestScale(double ratio, int mode, List<string> presets)
  {
   //定义变量
   double[,] scales; int index; string[] parts; double[] best=new double[2];double smallestDiff=0; int row; double candidate,diff; double[] empty;
   //创建我们需要的数组
   if (presets == null || presets.Count == 0)
   {
    empty = new double[2];
    empty[0] = -1; empty[1] = -1; return empty;
   }
   scales = new double[presets.Count,2];
   for (index = 0; index < presets.Count; index++)
   {
    try
    {
     string text = presets[index].ToString();
     // Accepts both the ASCII and full-width colon. A term that fails to convert makes the row
     // 1:1. Text that does not split into two parts leaves the row 0:0, and 0/0 then gives a NaN
     // difference that never wins.
     parts = text.Split(':', '：');
     if (parts.Length == 2)
     {
      scales[index, 0] = Convert.ToDouble(parts[0]);scales[index, 1] = Convert.ToDouble(parts[1]);
     }
    }
    catch
    {
     scales[index, 0] = 1;scales[index, 1] = 1;
    }
   }
   // If the list is empty or no row qualifies, -1, -1 is returned, which ApplyBestScale reads as
   // "no preset".
   double[] initial = new double[2];initial[0] = -1; initial[1] = -1; best = initial;
   smallestDiff = 1000000;
   for (row = 0; row < scales.GetLength(0); row++)
   {
    candidate = scales[row, 0]/scales[row,1];//the proportion of this canvas
    // Mode 2 keeps only presets larger than the ratio, and mode 0 keeps only smaller ones. Any
    // other mode keeps every preset.
    if (2 == mode && candidate <= ratio)
    {
     continue;
    }
    if (0 == mode && candidate >= ratio)
    {
     continue;
    }
    diff = Math.Abs(ratio-candidate);
    // A strict comparison keeps the first of equally close presets. For ratio 0.4, 1:3 (difference
    // 0.067) beats 1:2 (difference 0.1).
    if (diff < smallestDiff)
    {
     smallestDiff = diff;//refresh the difference
     // Preset terms are kept as given, so fractional presets keep their precision.
     best[0] = scales[row, 0];
     best[1] = scales[row, 1];
    }
   }
   double [] found = new double[2];
   found[0] = Convert.ToDouble(best[0]);
   found[1] = Convert.ToDouble(best[1]);
   return found;
  }
 }
}
