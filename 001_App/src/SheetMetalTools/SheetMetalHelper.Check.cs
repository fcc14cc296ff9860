using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SheetMetalTools
{
	// The helper's own members that its callers use for the sheet-metal check and the sheet-metal feature lookup.
	internal partial class SheetMetalHelper
	{
		/// <summary>Sheet-metal features of the model in tree order; an empty name keeps all, otherwise the name must
		/// match exactly. With e set, sub-features are searched as well.</summary>
		internal List<Feature> GetSheetMetalFeatures(ModelDoc2 c, string d, bool e)
		{
			List<Feature> list = new List<Feature>();
			Feature feature = (Feature)c.FirstFeature();
			while (feature != null)
			{
				AddSheetMetalFeature(list, feature, d);
				if (e)
				{
					Feature sub = (Feature)feature.GetFirstSubFeature();
					while (sub != null)
					{
						AddSheetMetalFeature(list, sub, d);
						sub = (Feature)sub.GetNextSubFeature();
					}
				}
				feature = (Feature)feature.GetNextFeature();
			}
			return list;
		}

		private static void AddSheetMetalFeature(List<Feature> list, Feature feature, string name)
		{
			if (feature.GetTypeName2() == "SheetMetal" && (GetStringLength(name) == 0 || feature.Name == name))
			{
				list.Add(feature);
			}
		}

		/// <summary>Shows the found feature: selects it and zooms to it (the caller clears the selection).</summary>
		internal void ShowFeature(Feature c, ModelDoc2 d)
		{
			c.Select2(false, -1);
			ZoomToSelection(d);
		}

		/// <summary>A part (document type 1) with at least one sheet-metal solid body.</summary>
		internal bool IsSheetMetalPart(ModelDoc2 c)
		{
			if (GetDocumentType(c) != (int)swDocumentTypes_e.swDocPART)
			{
				return false;
			}
			object[] bodies = ((PartDoc)c).GetBodies2(0, false) as object[];
			if (bodies == null)
			{
				return false;
			}
			foreach (object body in bodies)
			{
				if (IsSheetMetalBody(body))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The feature with this name, top-level or sub-feature, or null.</summary>
		internal Feature FindFeatureByName(ModelDoc2 c, string d)
		{
			Feature feature = (Feature)c.FirstFeature();
			while (feature != null)
			{
				if (feature.Name == d)
				{
					return feature;
				}
				Feature sub = (Feature)feature.GetFirstSubFeature();
				while (sub != null)
				{
					if (sub.Name == d)
					{
						return sub;
					}
					sub = (Feature)sub.GetNextSubFeature();
				}
				feature = (Feature)feature.GetNextFeature();
			}
			return null;
		}
	}
}
