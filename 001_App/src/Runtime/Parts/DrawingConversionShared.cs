// Members that SolidWorksToolbar2.DrawingConversionForm (DrawingConversionForm.cs) calls on shared classes and no file holds,
// written from its calls.
using System.IO;

namespace SheetSizes
{
    /// <summary>A sheet's size: its width (metres).</summary>
    internal class SheetSize
    {
        internal double Width;
    }
}

namespace yCBkkrl14jBgdqV3ian
{
    internal static class l9uBj6l2TtY0JOZ9q4H
    {
        /// <summary>True while the product runs as a trial (not activated: no licence is stored).</summary>
        internal static bool RlEscWL0Qn() { return !PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur(); }
    }
}

namespace Hosting
{
    internal static partial class HostExtensions
    {
        /// <summary>True when a SolidWorks session runs.</summary>
        internal static bool IsSessionRunning() { return GetApplication() != null; }
        /// <summary>The major revision of the running SolidWorks, -1 when unknown.</summary>
        internal static int GetMajorVersion() { return BinderServices.SolidWorksSessionManager.GetMajorVersion(); }
        /// <summary>The active document, or null.</summary>
    }
}

namespace DrawingTables
{
    internal static partial class CurveFileHelper
    {
        /// <summary>A model path's folder (with its separator) and its name without extension (inferred).</summary>
        internal static object Yb3HS56hoaC(string path) { return new string[] { Path.GetDirectoryName(path) + Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(path) }; }
    }
}
