/*
 * Chooses and applies a drawing-sheet scale and works out layout sizes on a SolidWorks sheet. The
 * constructor copies the sheet's scale and size values into static fields, and the static compute
 * methods read those fields together with the margins set in the static constructor, so their
 * results always follow the most recently constructed instance. ApplyBestScale tries three
 * candidate scales in turn: the closest entry from a text list (ParseClosestScale), a pair from
 * RLZ3YyI28Tw, and a computed one (ComputeNiceScale). It passes the first acceptable candidate to
 * Sheet.SetScale.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using icmZ8PJIt1bLBXcS9JE;

namespace SheetScaling
{
	partial class SheetScaler
	{
        object swApp1;

        internal static double BaseMargin;
        internal static double TopMargin;
        internal static double BottomMargin;
        internal static double LeftMargin;
        /// <summary>
        /// 中心区间距
        /// </summary>
        internal static double Gap;
        internal static double ScaleDenominator;
        internal static double ScaleNumerator;
        /// <summary>
        /// 图纸高
        /// </summary>
        internal static double SheetHeight;
        /// <summary>
        /// 图纸宽 
        /// </summary>
        internal static double SheetWidth;
        /// <summary>
        /// 工程图视图列表
        /// </summary>
        internal List<View> Views;
        internal List<SheetAnnotation> SheetAnnotations;
        internal SheetScaler(DrawingDoc drawingDoc, Sheet sheet)
        {
            // The static constructor makes this same initialization call, so it runs once for the
            // type and again for every instance.
            InitializeHost();
            swApp1 = ResolveObject(22794);
            tjBr2dNUAZarc4RZe3Ty(this);
            // A null sheet falls back to the drawing's current sheet, so drawingDoc must be
            // non-null in that case.
            if (sheet == null)
            {
                sheet = (Sheet)drawingDoc.GetCurrentSheet();
            }
            // The cast assumes GetProperties returns a double array with at least seven entries;
            // indices 2, 3, 5 and 6 overwrite static fields that every other instance and static
            // method shares.
            object sheetProperties = sheet.GetProperties();
            double[] properties = (double[])sheetProperties;
            ScaleDenominator = properties[2];
            ScaleNumerator = properties[3];
            SheetHeight = properties[5];
            SheetWidth = properties[6];
        }

		/// <summary>
		/// With SheetHeight 0.297, SheetWidth 0.42 and the default margins: height 0.267, width
		/// 0.41, area 0.10947, reserved 0.056 × 0.18 = 0.01008, result 0.09939.
		/// </summary>
		internal static double ComputeWorkingArea()
		{
            double height = SheetHeight - LeftMargin - Gap;
            double width = SheetWidth - Gap * 2.0;
            double area = height * width;
            double reserved = (BottomMargin + TopMargin) * BaseMargin;
            return area - reserved;
		}
		/// <summary>
		/// With SheetHeight 0.297 and SheetWidth 0.42, the base is 0.267 and the margin sum 0.061
		/// is not above 0.395, so 0.267 comes back unchanged. BaseMargin is subtracted only when
		/// the margin sum exceeds that width.
		/// </summary>
		internal static double ComputeFitOffset()
		{
            double offset = HeightWithoutMargins();
            if (GetMarginSum() > SheetWidth - LeftMargin)
            {
                offset -= BaseMargin;
            }
            return offset;
		}

		/// <summary>
		/// Same sheet: 0.42 − 0.01 = 0.41, and because 0.267 &lt; 0.3 and 0.061 &lt; 0.1485, both
		/// vertical margins come off, giving 0.354. If either test fails, 0.41 is returned.
		/// </summary>
		internal static double ComputeMinimumOffset()
		{
            double offset = SheetWidth - Gap * 2.0;
            if (GetFitOffset() < 0.3 && GetMarginSum() < SheetHeight * 0.5)
            {
                offset = offset - TopMargin - BottomMargin;
            }
            return offset;
		}
		internal static double ComputeAvailableWidth()
		{
			return SheetWidth - Gap * 2.0 - TopMargin - BottomMargin;
		}
		/// <summary>
		/// Depends on ComputeMinimumOffset, so it inherits that method's branch; with the sample
		/// sheet, 0.42 − 0.354 − 0.005 = 0.061.
		/// </summary>
		internal static double ComputeRemainderWidth()
		{
			return SheetWidth - GetMinimumOffset() - Gap;
		}
		/// <summary>
		/// Sample sheet: 0.297 − 0.005 − 0.18 = 0.112, which ComputeInnerHeight then reduces by
		/// LeftMargin to 0.087.
		/// </summary>
		internal static double ComputeAvailableHeight()
		{
            return SheetHeight - Gap - BaseMargin;
		}
		internal static double ComputeMarginSum()
		{
            return Gap + BottomMargin + TopMargin;
		}
        internal static double ComputeInnerHeight()
        {
            return GetAvailableHeight() - LeftMargin;
        }
        internal static double ComputeFreeWidth()
		{
            return SheetWidth - GetMarginSum() - Gap;
		}
		/// <summary>
		/// Returns 0 for an empty list. Indices 0 to 3 of each outline are read as two corner
		/// coordinates. With applyScale, every side is multiplied by ScaleNumerator /
		/// ScaleDenominator, so a constructed instance must have set a non-zero ScaleDenominator
		/// first.
		/// </summary>
		internal static double SumViewAreas(List<View> views, bool applyScale)
		{
			double total = 0.0;
			foreach (View item in views)
			{
				double[] outline = (double[])item.GetOutline();
				double width = outline[2] - outline[0];
				double height = outline[3] - outline[1];
				if (applyScale)
				{
					width = width * ScaleNumerator / ScaleDenominator;
					height = height * ScaleNumerator / ScaleDenominator;
				}
				total += width * height;
			}
			return total;
		}
        /// <summary>
        /// 设置工程图纸比例
        /// </summary>
        /// <param name="sheet">工程图Sheet</param>
        /// <param name="width">长</param>
        /// <param name="height">高</param>
        /// <param name="firstAngle">是否使用第一视角</param>
        /// <param name="userScale">是否使用用户定义比例</param>
        /// <param name="scaleList">系统定义比例列</param>
        /// <returns></returns>
        internal static bool ApplyBestScale(object sheet, double width, double height, bool firstAngle, bool userScale, List<string> scaleList)
		{
			double ratio = width / height;
            double[] listScale = ParseClosestScale(ratio, 1, scaleList);
            double[] standardScale = RLZ3YyI28Tw(ratio, 1);
            // 计算自定义比例
            double[] customScale = ComputeNiceScale(width, height);
            double listRatio = listScale[0] / listScale[1];
            double standardRatio = standardScale[0] / standardScale[1];
            double listDeviation = Math.Abs(ratio - listRatio);
            double standardDeviation = Math.Abs(ratio - standardRatio);
            // A candidate is used only if both parts are positive and it lies within 25% of the
            // requested ratio. For width 3 and height 2 (ratio 1.5), a list result of 2:1 deviates
            // by 0.5, over the 0.375 limit, so it is rejected. The -1 pair from an empty list
            // always fails here.
            bool useListScale = listScale[0] > 0.0 && listScale[1] > 0.0 && listDeviation < ratio * 0.25;
            bool useStandardScale = standardScale[0] > 0.0 && standardScale[1] > 0.0 && standardDeviation < ratio * 0.25;
            if (useListScale)
            {
                width = listScale[0];
                height = listScale[1];
            }
            else if (useStandardScale)
            {
                width = standardScale[0];
                height = standardScale[1];
            }
            else
            {
                // 如果原有比例不符合要求，使用自定义比例
                width = customScale[0];
                height = customScale[1];
            }
            // The chosen pair replaces the original width and height, and SetScale's success flag
            // is returned as is.
            return ((Sheet)sheet).SetScale(width, height, firstAngle, userScale);
		}
        /// <summary>
        /// 计算自定义比例
        /// </summary>
        /// <param name="origWidth">原始宽度</param>
        /// <param name="origHeight">原始高度</param>
        /// <returns>调整后的自定义比例 [宽, 高]</returns>
		internal static double[] ComputeNiceScale(double origWidth, double origHeight)
		{
            // Both values are multiplied by ten together, so their ratio is kept. Both must be
            // positive, or these loops never reach 1.
            while (origWidth < 1d)
            {
                origWidth *= 10d;
                origHeight *= 10d;
            }
            while (origHeight < 1d)
            {
                origWidth *= 10d;
                origHeight *= 10d;
            }

            // 宽高接近时使用1:1比例
            if (AbsoluteValue(origWidth - origHeight) < (origWidth + origHeight) * 0.1)
            {
                return new double[] { 1d, 1d };
            }

            // 接近整数倍时使用 n:1 或 1:n
            if (origWidth > origHeight)
            {
                // Example (0.35, 0.12): scaled to (3.5, 1.2), not within 10% of each other, ratio
                // 2.917 rounds to 3, and 0.083 is under 2.917 / 20, so 3:1 is returned.
                double ratio = origWidth / origHeight;
                int wholeRatio = ToWholeNumber(ratio);
                if (AbsoluteValue(ratio - wholeRatio) < ratio / 20d)
                {
                    return new double[] { wholeRatio, 1d };
                }
            }
            else if (origHeight > origWidth)
            {
                double ratio = origHeight / origWidth;
                int wholeRatio = ToWholeNumber(ratio);
                if (AbsoluteValue(ratio - wholeRatio) < ratio / 20d)
                {
                    return new double[] { 1d, wholeRatio };
                }
            }

            // 四舍五入到合理的小数位
            origWidth = RoundTo(origWidth, 1);
            origHeight = RoundTo(origHeight, 1);
            origWidth *= 10d;
            origHeight *= 10d;

            if (origWidth > 10d && origHeight > 10d)
            {
                int width = ToWholeNumber(origWidth);
                int height = ToWholeNumber(origHeight);

                // Each side is cut down to a multiple of a step that grows with its size, e.g.
                // 1234 → 1200 and 73 → 70. Values of 10 or less are left alone.
                if (width > 1000)
                    width -= width % 100;
                else if (width > 500)
                    width -= width % 50;
                else if (width > 200)
                    width -= width % 20;
                else if (width > 100)
                    width -= width % 10;
                else if (width > 50)
                    width -= width % 5;
                else if (width > 10)
                    width -= width % 2;

                if (height > 1000)
                    height -= height % 100;
                else if (height > 500)
                    height -= height % 50;
                else if (height > 200)
                    height -= height % 20;
                else if (height > 100)
                    height -= height % 10;
                else if (height > 50)
                    height -= height % 5;
                else if (height > 10)
                    height -= height % 2;

                origWidth = ToDoubleValue(width);
                origHeight = ToDoubleValue(height);
            }

            // 约分
            for (int pass = 0; pass < 10; pass++)
            {
                // Example (2.37, 1.43): rounded to 2.4 and 1.4, then scaled to 24 and 14. The step
                // rule keeps both, and only divisor 2 divides both, giving 12:7. Division stops
                // once either side would reach 1 or less.
                for (int divisor = 10; divisor >= 2; divisor--)
                {
                    if (origWidth <= 1d || origHeight <= 1d)
                    {
                        break;
                    }
                    if (origWidth > divisor && origHeight > divisor && origWidth % divisor == 0d && origHeight % divisor == 0d)
                    {
                        origWidth /= divisor;
                        origHeight /= divisor;
                    }
                }
            }
            return new double[] { origWidth, origHeight };
        }

		/// <summary>
		/// mode 2 skips ratios at or below target, mode 0 skips ratios at or above it, and any
		/// other mode accepts all. For entries "1:1", "2:1", "1:2" and target 1.8 in mode 1, the
		/// result is 2:1 with deviation 0.2. If nothing qualifies, -1:-1 comes back.
		/// </summary>
		internal static double[] ParseClosestScale(double target, int mode, List<string> scaleList)
		{
			if (scaleList == null || scaleList.Count == 0)
			{
				return new double[2]
				{
					-1.0,
					-1.0
				};
			}
			double[,] values = new double[scaleList.Count, 2];
			for (int i = 0; i < scaleList.Count; i++)
			{
				try
				{
					// Both the ASCII colon and the full-width colon separate the sides. An entry
					// without exactly two parts stays 0:0, and its NaN ratio never beats the
					// smallest deviation.
					string[] parts = scaleList[i].ToString().Split(':', '：');
					if (parts.Length == 2)
					{
						values[i, 0] = Convert.ToDouble(parts[0]);
						values[i, 1] = Convert.ToDouble(parts[1]);
					}
				}
				catch
				{
					// An entry whose sides fail to convert counts as 1:1 and can still be chosen.
					values[i, 0] = 1.0;
					values[i, 1] = 1.0;
				}
			}
			double[] best = new double[2]
			{
				-1,
				-1
			};
			double smallestDeviation = 1000000.0;
			for (int j = 0; j < values.GetLength(0); j++)
			{
				double ratio = values[j, 0] / values[j, 1];
				if (mode != 2 || !(ratio <= target))
				{
					if (mode != 0 || !(ratio >= target))
					{
						double deviation = Math.Abs(target - ratio);
						if (deviation < smallestDeviation)
						{
							smallestDeviation = deviation;
							// The winning sides are kept as given, so "1.5:1" comes back as 1.5:1.
							best[0] = values[j, 0];
							best[1] = values[j, 1];
						}
					}
				}
			}
			return new double[2]
			{
				Convert.ToDouble(best[0]),
				Convert.ToDouble(best[1])
			};
		}
		internal static void InitializeHost()
		{
			BinderInitializer.Initializer.Initialize();
		}
        /// <summary>
        /// Default margins in sheet units; the scale and size fields stay 0 until an instance is
        /// constructed.
        /// </summary>
        static SheetScaler()
        {
            InitializeRuntime();
            InitializeHost();
            BaseMargin = 0.18;
            TopMargin = 0.056;
            BottomMargin = 0.0;
            LeftMargin = 0.025;
            Gap = 0.005;
            ScaleDenominator = 0.0;
            ScaleNumerator = 0.0;
            SheetHeight = 0.0;
            SheetWidth = 0.0;
        }
		/// <summary>
		/// Looks up a string by integer key from the ResourceStrings resource set.
		/// </summary>
		internal static object ResolveObject(int token)
		{
            return TextResources.ResourceStrings.GetString(token);
		}
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
            return RuntimeTokens.TokenResolver.qdtehlR2nmSOM(token);
		}
		internal static Type ToType(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}
        /// <summary>
        /// Builds a dynamic-conversion binder from the C# runtime binder for the given flags and
        /// target type.
        /// </summary>
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }
		internal static bool IsAlwaysTrue()
		{
			return true;
		}
		internal static bool IsAlwaysFalse()
		{
			return false;
		}
        internal static double GetMarginSum()
        {
            return ComputeMarginSum();
        }
        internal static double GetFitOffset()
        {
            return ComputeFitOffset();
		}
		internal static double GetMinimumOffset()
		{
			return ComputeMinimumOffset();
		}
		internal static double GetAvailableHeight()
		{
			return ComputeAvailableHeight();
		}
		internal static double AbsoluteValue(double value)
		{
			return Math.Abs(value);
		}
		/// <summary>
		/// Convert.ToInt32 rounds halves to the even integer, so 2.5 becomes 2 and 1.5 becomes 2;
		/// ComputeNiceScale's near-whole tests depend on this.
		/// </summary>
		internal static int ToWholeNumber(double value)
		{
			return Convert.ToInt32(value);
		}
		internal static double RoundTo(double value, int digits)
		{
			return Math.Round(value, digits);
		}
		internal static double ToDoubleValue(int value)
		{
			return Convert.ToDouble(value);
		}
		internal static void InitializeArrayFromHandle(object array, RuntimeFieldHandle fieldHandle)
		{
			RuntimeHelpers.InitializeArray((Array)array, fieldHandle);
		}
		internal static void InitializeRuntime()
		{
			Bootstrap3.BootstrapLoader.Initialize();
		}
        /// <summary>
        /// Sample sheet: 0.297 − 0.005 − 0.025 = 0.267; this is the starting value of
        /// ComputeFitOffset.
        /// </summary>
        private static double HeightWithoutMargins()
        {
            return SheetHeight - Gap - LeftMargin;
        }
    }
}
