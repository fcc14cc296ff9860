// Members of shared classes that the drawing creation tools (BatchDrawingTool) call and no file holds.
using System.Collections.Generic;

namespace DebugChecker
{
    internal static partial class AppHolder
    {
        /// <summary>The settings key of the session state flag the drawing tools set.</summary>
        internal static string StateKey => nameof(StateKey);

        /// <summary>The paths recently chosen in the tools' file dialogs, oldest first (the last one chosen, when any).</summary>
        internal static List<string> GetRecentPaths()
        {
            List<string> paths = new List<string>();
            if (ArgumentFactory.PathProvider.KY_LastSelPath is string last && last.Length > 0) paths.Add(last);
            return paths;
        }
    }
}

namespace DocumentUtilities
{
    internal partial class ConfigurationPathResolver
    {
        /// <summary>The model views of a drawing's sheets (the same as SolidWorksDrawingTools2.DrawingViewHelper.GetDrawingViews).</summary>
        internal List<SolidWorks.Interop.sldworks.View> GetDrawingViews(SolidWorks.Interop.sldworks.DrawingDoc drawing)
        {
            return SolidWorksDrawingTools2.DrawingViewHelper.GetDrawingViews(drawing);
        }
    }
}
