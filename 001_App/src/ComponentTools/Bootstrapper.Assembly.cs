using SolidWorks.Interop.sldworks;

namespace ComponentTools
{
    partial class Bootstrapper
    {
        /// <summary>Readies an assembly for a component walk: lightweight components are resolved first (in no file;
        /// written from its caller and CountLightweightComponents, inferred).</summary>
        internal void ApplyAssemblyDoc(AssemblyDoc assembly)
        {
            if (CountLightweightComponents(assembly) > 0)
                assembly.ResolveAllLightWeightComponents(false);
        }
    }
}
