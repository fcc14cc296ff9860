/*
 * Measures a box from two opposite corners, scaling and rounding its three axis lengths and
 * sorting them into largest, middle and smallest. Span accessors return either the axis-ordered
 * lengths or the sorted ones, depending on a runtime flag. The text methods append a unit label
 * that stays empty until LoadLabel fills it from a model, so LoadLabel must run first if a suffix
 * is wanted.
 */
namespace Geometry
{
  internal class BoundingBox
  {
    internal double MaxSpan;
    internal double Residual;
    internal double MinSpan;
    internal double LengthX;
    internal double LengthY;
    internal double LengthZ;
    internal object Label;
    /// <summary>
    /// c is cast to a six-element double array, with indices 0-2 one corner and 3-5 the opposite
    /// one; d is a scale factor and e a rounding precision, where -1 means the formatter's default.
    /// A null array leaves all lengths at zero. A failed cast or any other exception is logged with
    /// code 113 and leaves unassigned fields at zero.
    /// </summary>
    internal BoundingBox(object c, double d, int e)
    {
      Label = "";
      if (e == -1)
        e = CultureProvider.UnitFormatter.DefaultPrecision;
      try
      {
        // A zero factor would collapse every length to zero, so it is treated as 1.
        if (d == 0)
        {
          d = 1;
        }
        double[] b = (double[])c;
        if (b == null)
          return;
        LengthX = System.Math.Abs(b[0] - b[3]);
        LengthY = System.Math.Abs(b[1] - b[4]);
        LengthZ = System.Math.Abs(b[2] - b[5]);
        LengthZ *= d;
        LengthY *= d;
        LengthX *= d;
        // A precision of 10 or above skips rounding entirely.
        if (e < 10)
        {
          LengthX = System.Math.Round(LengthX, e);
          LengthY = System.Math.Round(LengthY, e);
          LengthZ = System.Math.Round(LengthZ, e);
        }
        // Example: corners (0,0,0) and (2,5,3) with d=10 give lengths 20, 50 and 30, so MaxSpan is
        // 50, MinSpan is 20 and Residual is 30, the middle value. With lengths 4, 4 and 1,
        // Residual is 4.
        MaxSpan = System.Math.Max(LengthX, System.Math.Max(LengthY, LengthZ));
        MinSpan = System.Math.Min(LengthX, System.Math.Min(LengthY, LengthZ));
        Residual = LengthX + LengthY + LengthZ - MaxSpan - MinSpan;
      }
      catch (System.Exception ex)
      {
        LogMessage(113, GetExceptionMessage(ex));
      }
    }
    internal double FirstSpan()
    {
      // The flag chooses axis order X, Y, Z over size order largest, middle, smallest; SecondSpan
      // and ThirdSpan follow the same rule.
      if (Runtime.FeatureFlags.isExported)
      {
        return LengthX;
      }
      return MaxSpan;
    }
    internal double SecondSpan()
    {
      if (Runtime.FeatureFlags.isExported)
      {
        return LengthY;
      }
      return Residual;
    }
    internal double ThirdSpan()
    {
      if (Runtime.FeatureFlags.isExported)
      {
        return LengthZ;
      }
      return MinSpan;
    }
    internal float FirstSpanValue()
    {
      return ToSingle(FirstSpan());
    }
    internal float SecondSpanValue()
    {
      return ToSingle(SecondSpan());
    }
    internal float ThirdSpanValue()
    {
      return ToSingle(ThirdSpan());
    }
    /// <summary>
    /// Only the first non-empty label is kept; later calls do nothing.
    /// </summary>
    internal void LoadLabel(SolidWorks.Interop.sldworks.ModelDoc2 c)
    {
      if (GetLabelLength(Label) > 0)
        return;
      if (c != null)
      {
        Label = ReadLabel(c);
      }
    }
    internal string MaxSpanText()
    {
      return (string)ConcatStrings(MaxSpan.ToString(), Label);
    }
    internal string ResidualText()
    {
      return (string)ConcatStrings(Residual.ToString(), Label);
    }
    internal string MinSpanText()
    {
      return (string)ConcatStrings(MinSpan.ToString(), Label);
    }
    /// <summary>
    /// Unlike MaxSpanText, this goes through float, so the text can show fewer digits than the
    /// double value.
    /// </summary>
    internal string FirstSpanText()
    {
      return (string)ConcatStrings(FirstSpanValue().ToString(), Label);
    }
    internal string SecondSpanText()
    {
      return (string)ConcatStrings(SecondSpanValue().ToString(), Label);
    }
    internal string ThirdSpanText()
    {
      return (string)ConcatStrings(ThirdSpanValue().ToString(), Label);
    }
    /// <summary>
    /// Produces first, separator, second, separator, third, with the separator read from the
    /// settings store.
    /// </summary>
    internal string Description()
    {
      string a;
      string[] b = new string[5];
      a = (string)CreateNewValue();
      b[0] = FirstSpanText();
      b[1] = a;
      b[2] = SecondSpanText();
      b[3] = a;
      b[4] = ThirdSpanText();
      return (string)JoinStrings(b);
    }
    internal static object GetExceptionMessage(object c)
    {
      return ((System.Exception)c).Message;
    }
    internal static void LogMessage(int c, object d)
    {
      ErrorReporting.ErrorLogger.LogWithCode(c, d);
    }
    internal static float ToSingle(double c)
    {
      return System.Convert.ToSingle(c);
    }
    internal static int GetLabelLength(object c)
    {
      return ((string)c).Length;
    }
    internal static object ReadLabel(object c)
    {
      return CultureProvider.UnitFormatter.FormatWithUnit(c);
    }
    internal static object ConcatStrings(object c, object d)
    {
      return string.Concat((string)c, (string)d);
    }
    internal static object CreateNewValue()
    {
      return Factories.SettingsStore2.GetSpanSeparator();
    }
    internal static object JoinStrings(object c)
    {
      return string.Concat((string[])c);
    }
  }
}
