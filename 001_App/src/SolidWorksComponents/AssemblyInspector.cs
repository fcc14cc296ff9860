/*
 * Wraps assembly queries against the SolidWorks API: each instance loads two resource strings when
 * constructed, and static helpers count lightweight components and delegate an equality check.
 */
using System;
using SolidWorks.Interop.sldworks;
namespace SolidWorksComponents
{
    internal partial class AssemblyInspector
    {
        private object resourceText1;
        private object resourceText2;
        private static Boolean stateFlag1;
        private static Boolean stateFlag2;
        internal AssemblyInspector()
        {
            resourceText1 = LoadStringResource(429758);
            resourceText2 = LoadStringResource(429890);
        }
        /// <summary>
        /// Runs the shared startup routine once, before the first use of the type.
        /// </summary>
        static AssemblyInspector()
        {
            RunComponentStartup();
        }
        internal static object LoadStringResource(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }
        internal static int CountLightweightComponents(object c)
        {
            // c must be an IAssemblyDoc; any other document object fails the cast with
            // InvalidCastException.
            return ((IAssemblyDoc)c).GetLightWeightComponentCount();
        }
        internal static bool AreObjectsEqual(object c, object d)
        {
            return CheckHost.CheckProvider.AreEqual(c, d);
        }
        internal static void RunComponentStartup()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
