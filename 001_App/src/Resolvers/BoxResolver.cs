/*
 * Builds BoundingBox objects from model documents or bodies, choosing the box query by document
 * type and converting units through a factor from the formatter. ResolveModelBox dispatches to the
 * part or assembly path, or for type 3 looks up the referenced document and dispatches again on
 * it. The part and assembly paths log failures with code 11322 and return null.
 */
using Resolvers;
using Geometry;
namespace Resolvers
{
  internal class BoxResolver
  {
    internal static BoundingBox ResolveModelBox(object c, short d, int e)
    {
      int o;
      string a;
      SolidWorks.Interop.sldworks.ModelDoc2 b;
      if (c == null) return null;
      o = GetDocType(c);
      // Types other than 1, 2 and 3 yield null. A null referenced document also ends in null
      // through the recursive call's null check.
      switch (o)
      {
        case 1:
          return (BoundingBox)ForwardPartBox(c, d, e);
        case 2:
          return (BoundingBox)ForwardAssemblyBox(c, d, e);
        case 3:
          a = "";
          b = SolidWorksDocumentTools2.DocumentHelpers.GetReferencedDocument(c, null, ref a);
          return (BoundingBox)ForwardModelBox(b, d, e);
      }
      return null;
    }
    internal static BoundingBox ResolvePartBox(object c, short d, int e)
    {
      SolidWorks.Interop.sldworks.PartDoc b;
      object a;
      if (c == null) return null;
      // -1 is replaced by the default unit code. Code 0 keeps factor 1, code 1 requests an
      // unscaled box with factor 1, and any other code takes its factor from the formatter.
      if (d == -1)
        d = CultureProvider.UnitFormatter.DefaultUnitCode;
      try
      {
        double f = 1;
        bool scaled = true;
        b = (SolidWorks.Interop.sldworks.PartDoc)c;
        if (d == 1)
          scaled = false;
        else if (d != 0)
           f = GetDimension(c, d);
        a = b.GetPartBox(scaled);
        return new BoundingBox(a, f, e);
      }
      catch (System.Exception ex)
      {
        LogMessage(11322, GetExceptionMessage(ex));
        return null;
      }
    }
    internal static BoundingBox ResolveAssemblyBox(object c, short d, int e)
    {
      if (c == null) return null;
      if (d == -1)
        d = CultureProvider.UnitFormatter.DefaultUnitCode;
      try
      {
        double f = 1;
        SolidWorks.Interop.sldworks.AssemblyDoc b = (SolidWorks.Interop.sldworks.AssemblyDoc)c;
        // Codes 0 and 4 keep factor 1; every other code is scaled by the formatter's factor.
        if (d != 0 && d != 4)
        {
          f = GetDimension(c, d);
        }
        object a = b.GetBox(1);
        return new BoundingBox(a, f, e);
      }
      catch (System.Exception ex)
      {
        LogMessage(11322, GetExceptionMessage(ex));
        return null;
      }
    }
    /// <summary>
    /// c supplies the unit factor and d the body. Unlike the part and assembly paths, e is passed
    /// to GetDimension without replacing -1, and exceptions are not caught here.
    /// </summary>
    internal static BoundingBox ResolveBodyBox(object c, object d, short e, int o)
    {
      double a;
      object b;
      BoundingBox f = default(BoundingBox);
      if (d == null) return null;
      a = GetDimension(c, e);
      b = ((SolidWorks.Interop.sldworks.IBody2)d).GetBodyBox();
      if (b == null) return null;
      f = new BoundingBox(b, a, o);
      return f;
    }
    internal static int GetDocType(object c)
    {
      return ((SolidWorks.Interop.sldworks.IModelDoc2)c).GetType();
    }
    internal static object ForwardPartBox(object c, short d, int e)
    {
      return ResolvePartBox(c, d, e);
    }
    internal static object ForwardAssemblyBox(object c, short d, int e)
    {
      return ResolveAssemblyBox(c, d, e);
    }
    internal static object ForwardModelBox(object c, short d, int e)
    {
      return ResolveModelBox(c, d, e);
    }
    internal static double GetDimension(object c, short d)
    {
      return CultureProvider.UnitFormatter.GetConversionFactor(c, d);
    }
    internal static object GetExceptionMessage(object c)
    {
      return ((System.Exception)c).Message;
    }
    internal static void LogMessage(int c, object d)
    {
      ErrorReporting.ErrorLogger.LogWithCode(c, d);
    }
  }
}
