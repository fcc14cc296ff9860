// Members the file-list form SolidWorksToolbar.ToolbarForm calls, in no file of the first commit.
using System.Collections.Generic;
using System.Drawing;
using SolidWorks.Interop.sldworks;

namespace AssemblyDependencies
{
    internal partial class DependencyScanner
    {
        /// <summary>The documents the model references (recursive: all levels), as AssemblyInspector lists them.</summary>
        internal List<string> CollectReferences(ModelDoc2 model, bool recursive)
        {
            return new ModelTools.AssemblyInspector().GetReferencedPaths(model, recursive);
        }

        /// <summary>The documents that reference the model (withSubfolders: searched below its folder too).</summary>
        internal List<string> CollectAllReferences(ModelDoc2 model, bool withSubfolders)
        {
            return new ModelTools.AssemblyInspector().GetReferencingPaths(model, withSubfolders);
        }
    }
}

namespace swtoolbar.Properties
{
    // Images of the file-list form's menu: blank placeholders like the others in ResourceImages.cs.
    internal partial class Resources
    {
        internal static Bitmap ResourceImage() { return Placeholder(); }
        internal static Bitmap PartImage() { return Placeholder(); }
        internal static Bitmap AssemblyImage() { return Placeholder(); }
        internal static Bitmap DrawingImage() { return Placeholder(); }
        internal static Bitmap MenuImage() { return Placeholder(); }
    }
}

namespace swtoolbar.Properties
{
    // The sheet-renaming panel's (SolidWorksToolbar3.ToolbarForm) button image: a blank placeholder.
    internal partial class Resources
    {
        internal static Bitmap i0fbpAdfbYx() { return Placeholder(); }
    }
}
