/*
 * Builds a shared static list of cut-list entries for one SolidWorks model and looks features up
 * by name in it. Initialize records the model, optionally reloads unit factors from it, and
 * optionally rebuilds the list: WalkFeatures finds the first top-level feature of a given type,
 * and CollectBodyFolders wraps each non-empty body folder under it as a CutListEntry. All state is
 * static, so every caller and instance share one model and one list. A repeat call with the same
 * model object changes nothing.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolidWorks.BodyFeatures;
using SolidWorks.Interop.sldworks;
using CutListEntry = CutListExport.CutListBuilder;

namespace CutListTools
{
	/// <summary>
	/// Every member except the constructor is static; an instance only triggers Initialize on the
	/// shared state.
	/// </summary>
	internal class CutListBuilder
	{
		/// <summary>
		/// Compared by reference in InitializeState; while it holds the same object, later calls
		/// return before touching any other field.
		/// </summary>
		internal static System.Object ActiveModel;

		internal static System.Object ActivePart;

		internal static System.Double PreferenceValue;

		internal static System.Double WidthValue;

		internal static System.Double ThicknessValue;

		internal static System.Double HeightValue;

		internal static System.Double DepthValue;

		internal static System.Double ScaleValue;

		internal static System.Double OffsetValue;

		internal static System.Double RadiusValue;

		internal static System.Double AngleValue;

		internal static System.Int32 PendingIndex;

		internal static System.Int32 CurrentIndex;

		internal static System.Int32 ProcessedCount;

		/// <summary>
		/// Set to the number of kept folders before entries are built, so it can exceed
		/// CutListEntries.Count when entries are skipped or the loop stops early.
		/// </summary>
		internal static System.Int32 EntryCount;

		/// <summary>
		/// Null until the first rebuild; each rebuild replaces it with a new list.
		/// </summary>
		internal static System.Collections.Generic.List<CutListEntry> CutListEntries;

		/// <summary>
		/// Forwards to the static Initialize, so the arguments change the shared fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CutListBuilder(SolidWorks.Interop.sldworks.ModelDoc2 model, System.Boolean resetValues, System.Boolean rebuildEntries, System.Boolean updateCutList, System.Boolean detailed)
		{
			Initialize(model, resetValues, rebuildEntries, updateCutList, detailed);
		}

		/// <summary>
		/// For a new model, resetValues restores the defaults and, if the model is non-null, reads
		/// each factor with unit -1; rebuildEntries then resets the counters and list and rescans.
		/// Switching to a null model yields an empty list, because WalkFeatures returns at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeState(System.Object model, System.Boolean resetValues, System.Boolean rebuildEntries, System.Boolean updateCutList, System.Boolean detailed)
		{
			if (ActiveModel == model)
			{
				return;
			}

			ActiveModel = model;
			if (model != null)
			{
				// A document that is not a part has no part side, so ActivePart is null for it.
				ActivePart = model as SolidWorks.Interop.sldworks.PartDoc;
			}
			else
			{
				ActivePart = null;
			}

			if (resetValues)
			{
				PreferenceValue = 0;
				WidthValue = 1;
				HeightValue = 1;
				ThicknessValue = 1;
				DepthValue = 1;
				ScaleValue = 1;
				RadiusValue = 1;
				OffsetValue = 1;
				AngleValue = 1;

				if (model != null)
				{
					PreferenceValue = ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetUserPreferenceDoubleValue(7);
					// The pairings are as written: ThicknessValue comes from ReadDepthMetric,
					// DepthValue from ReadMassMetric, ScaleValue from ReadAreaMetric and
					// RadiusValue from ReadVolumeMetric.
					WidthValue = ReadWidthMetric(model, -1);
					HeightValue = ReadHeightMetric(model, -1);
					ThicknessValue = ReadDepthMetric(model, -1);
					DepthValue = ReadMassMetric(model, -1);
					ScaleValue = ReadAreaMetric(model, -1);
					RadiusValue = ReadVolumeMetric(model, -1);
					OffsetValue = ReadOffsetMetric(model, -1);
					AngleValue = ReadAngleMetric(model, -1);
				}
			}

			// Without rebuildEntries, the previous list and counters stay even though ActiveModel
			// now holds another model.
			if (!rebuildEntries)
			{
				return;
			}

			PendingIndex = CurrentIndex = -1;
			ProcessedCount = EntryCount = 0;
			CutListEntries = new System.Collections.Generic.List<CutListEntry>();
			ScanFeatureTree(updateCutList, detailed);
		}

		/// <summary>
		/// Walks only the top-level chain and skips unnamed features. The first feature whose type
		/// name matches is processed and ends the walk, so later matches are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WalkFeatures(System.Boolean updateCutList, System.Boolean detailed)
		{
			if (ActiveModel == null)
			{
				return;
			}

			Feature feature = (Feature)((SolidWorks.Interop.sldworks.IModelDoc2)ActiveModel).FirstFeature();
			while (feature != null)
			{
				string name = feature.Name;
				if (GetStringLength(name) > 0)
				{
					string typeName = feature.GetTypeName2();
					if (typeName != null && StringsEqual(typeName, LoadStringResource(457632)))
					{
						ProcessFeature(feature, updateCutList, detailed);
						return;
					}
				}

				feature = (Feature)feature.GetNextFeature();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CollectBodyFolders(System.Object feature, System.Boolean updateCutList, System.Boolean detailed)
		{
			// With updateCutList, the folder is made automatic and refreshed before its
			// sub-features are read, so the scan sees the updated folders.
			BodyFolder cutListFolder = (BodyFolder)((SolidWorks.Interop.sldworks.IFeature)feature).GetSpecificFeature2();
			if (updateCutList)
			{
				cutListFolder.SetAutomaticCutList(true);
				RefreshCutList(cutListFolder);
			}

			List<BodyFolder> folders = new List<BodyFolder>();
			Feature subFeature = (Feature)((SolidWorks.Interop.sldworks.IFeature)feature).GetFirstSubFeature();
			while (subFeature != null)
			{
				string name = subFeature.Name;
				if (GetStringLength(name) > 0)
				{
					string typeName = subFeature.GetTypeName2();
					// The exclusion flag is checked only when TextMatcher.hasMatch is set, and
					// folders with no bodies are dropped. For example, sub-folders holding 3, 0
					// and 2 bodies give two kept folders and an EntryCount of 2.
					if (StringsEqual(typeName, LoadStringResource(24090)) || StringsEqual(typeName, LoadStringResource(24120)))
					{
						BodyFolder bodyFolder = (BodyFolder)subFeature.GetSpecificFeature2();
						if (!App.Text.TextMatcher.hasMatch || !IsExcludedFromCutList(subFeature))
						{
							int bodyCount = CountBodies(bodyFolder);
							if (bodyCount > 0)
							{
								folders.Add(bodyFolder);
							}
						}
					}
				}

				subFeature = (Feature)subFeature.GetNextSubFeature();
			}

			EntryCount = CountEntries(folders);
			int index = 1;
			foreach (BodyFolder folder in folders)
			{
				// The returned count is not used.
				CountBodies(folder);
				Feature folderFeature = (Feature)folder.GetFeature();
				CutListEntry entry = new CutListEntry(folder, folderFeature, updateCutList, detailed);
				// An entry without a FeatureSource is not stored, but it still advances index.
				if (entry.FeatureSource != null)
				{
					CutListEntries.Add(entry);
					// With both flags off, the loop stops right after storing an entry of
					// CutListType 2, or an entry of type 0 whose scanner reports IsSheetMetal2.
					if (!Bootstrap6.StartupFlags.EnableStartup && !App.Text.TextMatcher.isCaseSensitive)
					{
						if (entry.CutListType == 2)
						{
							break;
						}

						if (entry.CutListType == 0 && entry.BodyWrapperCache != null && ((BodyFeatureScanner)entry.BodyWrapperCache).IsSheetMetal2)
						{
							break;
						}
					}
				}

				// index is 1-based; the loop ends at the first index that CanProcess rejects.
				if (!IsCutListEnabled(index))
				{
					break;
				}

				index++;
			}

			// Also reached after a break, but not when an exception leaves the method.
			ComHelpers.ComHelper.UsageCounter = 0;
		}

		/// <summary>
		/// Searches by the descriptor's Location, and an empty name returns null. Initialize
		/// rebuilds only if model differs from ActiveModel; otherwise the existing entries are
		/// searched, and nothing is searched at all while PendingIndex is below 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static SolidWorks.Interop.sldworks.Feature FindFeatureByName(System.Object model, System.Object descriptor)
		{
			string name = (System.String)((Configuration.ResourceDescriptor)descriptor).Location;
			if (StringsEqual(name, ""))
			{
				return null;
			}

			Initialize(model, false, true, false, false);
			if (PendingIndex < 1)
			{
				return null;
			}

			// Any exception is swallowed, and the method then returns null.
			try
			{
				foreach (CutListEntry entry in CutListEntries)
				{
					BodyFeatureScanner scanner = (BodyFeatureScanner)entry.BodyWrapperCache;
					if (scanner == null)
					{
						continue;
					}

					Feature previous = (Feature)scanner.PreviousFeature;
					if (previous == null)
					{
						continue;
					}

					// A match on either body name, the previous feature's name or the current
					// feature's name returns the previous feature; the first matching entry wins.
					if (StringsEqual(entry.BodyName, name) || StringsEqual(scanner.BodyName, name) || StringsEqual(previous.Name, name))
					{
						return previous;
					}

					if (scanner.CurrentFeature == null)
					{
						continue;
					}

					if (StringsEqual(((SolidWorks.Interop.sldworks.IFeature)scanner.CurrentFeature).Name, name))
					{
						return previous;
					}
				}
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// ProcessedCount starts at -1 here, while each rebuild sets it to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static CutListBuilder()
		{
			ActiveModel = null;
			ActivePart = null;
			PreferenceValue = 0;
			WidthValue = 1;
			ThicknessValue = 1;
			HeightValue = 1;
			DepthValue = 1;
			ScaleValue = 1;
			OffsetValue = 1;
			RadiusValue = 1;
			AngleValue = 1;
			PendingIndex = -1;
			CurrentIndex = -1;
			ProcessedCount = -1;
			EntryCount = 0;
			CutListEntries = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize(System.Object model, System.Boolean resetValues, System.Boolean rebuildEntries, System.Boolean updateCutList, System.Boolean detailed)
		{
			InitializeState(model, resetValues, rebuildEntries, updateCutList, detailed);
		}

		/// <summary>
		/// Each Read*Metric method passes model and unit to its own converter and returns that
		/// factor unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Double ReadWidthMetric(System.Object model, System.Int16 unit)
		{
			return Conversion.UnitConverter.GetWidthFactor(model, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Double ReadHeightMetric(System.Object model, System.Int16 unit)
		{
			return Conversions.NumericFormatter.GetScaleFactor(model, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Double ReadDepthMetric(System.Object model, System.Int16 unit)
		{
			return App.Conversion.ValueConverter.GetDepthFactor(model, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Double ReadMassMetric(System.Object model, System.Int16 unit)
		{
			return UnitConversion.UnitConverter.GetScaleFactor(model, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Double ReadAreaMetric(System.Object model, System.Int16 unit)
		{
			return Conversion.UnitConverter.GetUnitFactor(model, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Double ReadVolumeMetric(System.Object model, System.Int16 unit)
		{
			return Conversions.NumericFormatter.GetUnitFactor(model, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Double ReadOffsetMetric(System.Object model, System.Int16 unit)
		{
			return App.Conversion.ValueConverter.GetOffsetFactor(model, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Double ReadAngleMetric(System.Object model, System.Int16 unit)
		{
			return UnitConversion.UnitConverter.GetConversionFactor(model, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ScanFeatureTree(System.Boolean updateCutList, System.Boolean detailed)
		{
			WalkFeatures(updateCutList, detailed);
		}

		/// <summary>
		/// A null argument throws NullReferenceException, and a non-string throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Int32 GetStringLength(System.Object text)
		{
			return ((System.String)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Object LoadStringResource(System.Int32 id)
		{
			return StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// String == compares ordinally and is case-sensitive: two nulls are equal, but null and ""
		/// are not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Boolean StringsEqual(System.Object left, System.Object right)
		{
			return (System.String)left == (System.String)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ProcessFeature(System.Object feature, System.Boolean updateCutList, System.Boolean detailed)
		{
			CollectBodyFolders(feature, updateCutList, detailed);
		}

		/// <summary>
		/// CollectBodyFolders ignores the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Boolean RefreshCutList(System.Object folder)
		{
			return ((SolidWorks.Interop.sldworks.IBodyFolder)folder).UpdateCutList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Boolean IsExcludedFromCutList(System.Object feature)
		{
			return ((SolidWorks.Interop.sldworks.IFeature)feature).ExcludeFromCutList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Int32 CountBodies(System.Object folder)
		{
			return ((SolidWorks.Interop.sldworks.IBodyFolder)folder).GetBodyCount();
		}

		/// <summary>
		/// Any argument other than a List&lt;BodyFolder&gt; throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Int32 CountEntries(System.Object folders)
		{
			return ((System.Collections.Generic.List<SolidWorks.Interop.sldworks.BodyFolder>)folders).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Boolean IsCutListEnabled(System.Int32 index)
		{
			return ComHelpers.ComHelper.CanProcess(index);
		}
	}
}
