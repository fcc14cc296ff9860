/*
 * Prepares the host and reads two string-table entries into the text fields when an instance is
 * created. The static constructor first runs the embedded-resource setup and host initialization,
 * before any instance or static member is used. The other static helpers either return fixed
 * answers or pass their arguments on to assembly, dialog and string-table code.
 */
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;

namespace ComponentTools
{
    partial class Bootstrapper
    {
        private object firstText;
        private object secondText;
        private static bool firstFlag;
        private static bool secondFlag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Bootstrapper()
        {
            InitializeHost();
            firstText = GetResource(156924);
            secondText = GetResource(157056);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Bootstrapper()
        {
            RunStaticSetup();
            InitializeHost();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHost()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResource(int id)
        {
            // Returns whatever the string table yields for the id, boxed as object; the instance
            // constructor stores two such results in firstText and secondText.
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDisabled()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountLightweightComponents(object assembly)
        {
            // The argument must be an IAssemblyDoc; any other object makes the cast throw
            // InvalidCastException.
            return ((IAssemblyDoc)assembly).GetLightWeightComponentCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameObject(object first, object second)
        {
            return StartupDialogs.DialogHelper.ValidateInputPair(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticSetup()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
