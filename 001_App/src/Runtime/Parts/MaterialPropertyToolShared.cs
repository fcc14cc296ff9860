// calc: the members MaterialPropertyTool.MaterialForm reads that no file holds. Its settings block is the one
// PptExport.SlideExporter and Commands.MainForm read in the same order (two flags, the after-update flag, the author source,
// a flag, the author name and value, four flags; then the bool copies), so each name forwards to the member in that place.
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace Factories
{
    internal static partial class SettingsStore2
    {
        internal static bool IsTrackingEnabled() { return qyoLDTrW0q7(); }
        internal static bool IsOverwriteEnabled() { return ULtLczG0qHw(); }
        internal static bool IsLinkEnabled() { return i1mLcPDrGH0(); }
        internal static bool IsValidationEnabled() { return uXJLDOn0FUW(); }
        internal static bool IsHiddenEnabled() { return FHVLDksm9gx(); }
        internal static bool IsModeEnabled() { return h0eLcxJpru2(); }
        internal static bool IsCheckEnabled() { return KgkLDM1kh90(); }
        internal static bool IsPromptEnabled() { return RMbLDVtBaFc(); }
    }
}

namespace AppContextLib
{
    // The four context values SlideExporter reads, in its order, under the names MaterialForm reads them by.
    internal static partial class AppContext
    {
        internal static string ApplicationName { get { return ProductName; } }
        internal static string ApplicationPath { get { return ProductCode; } }
        internal static float LanguageId { get { return ProductVersion; } }
        internal static int GetVersion() { return Wjb9by36Vcl(); }
    }
}

namespace MaterialAppearance
{
    internal partial class MaterialColorPalette
    {
        // MaterialForm copies its selection check box here; excludedTypes lists feature type names that keep their colour,
        // each between two separators (none by default).
        internal bool useSelection;
        internal object excludedTypes = "";
    }
}

namespace CollectionHost
{
    internal static partial class BodyHelper
    {
        /// <summary>The bodies a body-folder feature holds; null when it holds none.</summary>
        internal static List<Body2> GetFeatureBodies(Feature feature)
        {
            object[] bodies = (object[])((BodyFolder)feature.GetSpecificFeature2()).GetBodies();
            if (bodies == null)
            {
                return null;
            }
            List<Body2> list = new List<Body2>();
            foreach (object body in bodies)
            {
                list.Add((Body2)body);
            }
            return list;
        }
    }
}
