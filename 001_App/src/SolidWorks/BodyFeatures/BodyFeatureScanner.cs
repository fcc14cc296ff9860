/*
 * Takes a snapshot of a SolidWorks body in its constructor: its name, visibility, sheet-metal
 * flag, feature count and chosen features. A null body leaves only BodyName set, to an empty
 * string. Features are walked in the order GetFeatures returns them, and the first one is stored
 * as LastFeature. For sheet-metal bodies, features whose type names match two resource strings are
 * also recorded.
 */
using SolidWorks.Interop.sldworks;

namespace SolidWorks.BodyFeatures
{
	internal class BodyFeatureScanner
	{
		internal object Body;

		internal object BodyName;

		internal bool IsVisible;

		internal bool IsSheetMetal2;

		internal int FeatureCount;

		internal object LastFeature;

		internal object PreviousFeature;

		internal object CurrentFeature;

		internal BodyFeatureScanner(Body2 body)
		{
			this.BodyName = "";
			if (body == null)
			{
				return;
			}
			this.Body = body;
			this.BodyName = body.Name;
			this.IsSheetMetal2 = BodyFeatureScanner.GetIsSheetMetal(body);
			this.IsVisible = BodyFeatureScanner.GetVisible(body);
			// When the body reports no features, GetFeatures is never called and all three feature
			// fields stay null.
			this.FeatureCount = BodyFeatureScanner.GetFeatureCount2(body);
			if (this.FeatureCount <= 0)
			{
				return;
			}
			object[] features = (object[])body.GetFeatures();
			for (int i = 0; i < features.Length; i++)
			{
				Feature feature = (Feature)features[i];
				// This is set on the first pass only, so LastFeature holds the first feature in
				// the array, not the last.
				if (this.LastFeature == null)
				{
					this.LastFeature = feature;
				}
				// For a body that is not sheet metal, the constructor returns after the first
				// feature, so PreviousFeature and CurrentFeature stay null.
				if (!this.IsSheetMetal2)
				{
					return;
				}
				string typeName = feature.GetTypeName2();
				// If several features match the same type name, the later one in the array
				// overwrites the earlier one.
				if (BodyFeatureScanner.StringEquals(typeName, BodyFeatureScanner.GetResourceValue(322264)))
				{
					this.PreviousFeature = feature;
				}
				else if (BodyFeatureScanner.StringEquals(typeName, BodyFeatureScanner.GetResourceValue(322288)))
				{
					this.CurrentFeature = feature;
				}
			}
		}

		static BodyFeatureScanner()
		{
			BodyFeatureScanner.RunStaticInit();
		}

		internal static bool GetIsSheetMetal(object body)
		{
			return ((IBody2)body).IsSheetMetal();
		}

		internal static bool GetVisible(object body)
		{
			return ((IBody2)body).Visible;
		}

		internal static int GetFeatureCount2(object body)
		{
			return ((IBody2)body).GetFeatureCount();
		}

		internal static object GetResourceValue(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		internal static bool StringEquals(object value, object other)
		{
			return (string)value == (string)other;
		}

		internal static void RunStaticInit()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
