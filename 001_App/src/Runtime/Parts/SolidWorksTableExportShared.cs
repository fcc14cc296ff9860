// Members SolidWorksTableExport.DrawingTableExporter calls and no file holds.
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace AssemblyTools
{
    internal partial class ConfigurationWalker
    {
        /// <summary>
        /// The model's data as 13 texts, of which the table exporter reads part 12: the names of the model's features from
        /// the given one (the first when null), joined by '/'; with subFeaturesOnly the names of their sub-features instead
        /// (the bends under a sheet-metal part's features). The other parts are read by no caller and stay "" (inferred).
        /// </summary>
        internal string[] ReadFeatureNames(Feature feature, ModelDoc2 model, bool firstOption, bool secondOption, bool subFeaturesOnly)
        {
            string[] result = new string[13];
            for (int i = 0; i < result.Length; i++) result[i] = "";
            List<string> names = new List<string>();
            for (Feature f = feature ?? (Feature)model.FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
            {
                if (!subFeaturesOnly) { names.Add(f.Name); continue; }
                for (Feature sub = (Feature)f.GetFirstSubFeature(); sub != null; sub = (Feature)sub.GetNextSubFeature()) names.Add(sub.Name);
            }
            result[12] = string.Join("/", names);
            return result;
        }
    }
}

namespace ImportModels
{
    internal partial class ColumnIndexParser
    {
        /// <summary>A table cell's one-based number ("3" gives 3); text that is no number throws, as the bend-table reader's
        /// skip of unparsed rows (its title row among them) expects (inferred).</summary>
        internal static int Parse(object value) { return int.Parse(((string)value).Trim()); }
    }
}

namespace SheetConstants
{
    /// <summary>The fixed table positions on a sheet, in metres (no file holds them; inferred: an A3 landscape sheet's
    /// top-right corner less a 10 mm margin, and a BOM above a 50 mm title block).</summary>
    internal static class DefaultSizes
    {
        internal const double AnchorX = 0.41;
        internal const double AnchorY = 0.287;
        internal const double Margin = 0.01;
        internal const double BottomOffset = 0.05;
    }
}

namespace AppCore
{
    internal static class AppState
    {
        /// <summary>The program folder with a trailing separator, where the table templates lie.</summary>
        internal static string GetBasePath() { return AppStorage.UserDataStore.GetExecutableFolder(); }
    }
}
