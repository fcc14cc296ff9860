/*
 * Reads volume, surface area and mass from a SolidWorks model through its mass-property object in
 * system units, then scales, rounds and suffixes each value using a separate helper per quantity.
 * It also walks a model's feature list to find features by type name. It builds a static list of
 * file paths once and caches it for later calls. ReadMassProperties supplies the raw values that
 * FormatMassProperties turns into three display strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using App.Text;
using App.Units;
using BinderServices;
using Calculator;
using ErrorReporting;
using NumericFormatting;
using Resources;
using SettingsStore;
using SolidWorks.Interop.sldworks;

namespace FeatureReport
{
	internal partial class ModelReport
	{
		private static string sharedLabel = ResourceLookup.GetString(272006);

		private string label;

		private string caption;

		private static string sharedCaption = ResourceLookup.GetString(272122);

		/// <summary>
		/// Cache shared by all instances; null means it has not been built yet, so passing null to
		/// SetFilePaths forces the next GetFilePaths call to rebuild it.
		/// </summary>
		private static List<string> filePaths;

		public ModelReport()
		{
			label = ResourceLookup.GetString(112270);
			caption = ResourceLookup.GetString(112242);
		}

		/// <summary>
		/// Returns the cached list itself rather than a copy, so callers that modify it change what
		/// later calls see.
		/// </summary>
		internal static List<string> GetFilePaths()
		{
			if (filePaths == null)
			{
				filePaths = new List<string>();
				string settingKey = ResourceLookup.GetString(100042);
				string savedPaths = SettingsManager.ReadStringSetting(settingKey);
				// A saved value of 10 characters or fewer counts as having no saved paths; longer
				// values are split on newlines, keeping only existing, not-yet-listed files.
				if (savedPaths.Length > 10)
				{
					List<string> savedList = StringListUtil.SplitToList(savedPaths, Environment.NewLine, false);
					foreach (string path in savedList)
					{
						if (File.Exists(path) && !filePaths.Contains(path))
						{
							filePaths.Add(path);
						}
					}
				}
				// Folder scanning only runs while a SolidWorks session exists: preference 28 is
				// split on ';', blank or missing folders are skipped and each folder is searched
				// recursively with the resource pattern.
				if (SolidWorksSessionManager.SolidWorksApp != null)
				{
					string folders = SolidWorksSessionManager.GetApplication().GetUserPreferenceStringValue(28);
					string[] folderList = folders.Split(new char[] { ';' });
					foreach (string folder in folderList)
					{
						if (folder.Length != 0 && Directory.Exists(folder))
						{
							DirectoryInfo directory = new DirectoryInfo(folder);
							foreach (FileInfo file in directory.GetFiles(ResourceLookup.GetString(271924), SearchOption.AllDirectories))
							{
								if (!filePaths.Contains(file.FullName))
								{
									filePaths.Add(file.FullName);
								}
							}
						}
					}
				}
			}
			return filePaths;
		}

		internal static void SetFilePaths(List<string> paths)
		{
			filePaths = paths;
		}

		internal void SelectFeature(IModelDoc2 model, string name)
		{
			// Passes name as the feature name to SelectedFeatureProperties, which acts on whatever
			// feature is already selected; nothing is selected here.
			model.SelectedFeatureProperties(0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, name);
		}

		internal Feature FindFeatureByType(IModelDoc2 model)
		{
			Feature feature = (Feature)model.FirstFeature();
			while (feature != null)
			{
				// Upper-casing only the type name means a match requires the resource string
				// itself to be upper case.
				if (feature.GetTypeName2().ToUpper() == ResourceLookup.GetString(271944))
				{
					return feature;
				}
				feature = (Feature)feature.GetNextFeature();
			}
			return null;
		}

		internal static string FormatVolume(object model, int decimals)
		{
			string volume = GetVolume(model, decimals).ToString();
			return volume + ValueFormatter.DescribeValue(model);
		}

		/// <summary>
		/// Failures are logged and return 0, so a caller cannot tell a failed read from a genuine
		/// zero volume.
		/// </summary>
		internal static double GetVolume(object model, int decimals)
		{
			try
			{
				MassProperty massProperty = (MassProperty)((IModelDoc2)model).Extension.CreateMassProperty();
				massProperty.UseSystemUnits = true;
				double multiplier = ValueFormatter.GetMultiplier(model, -1);
				return ValueFormatter.ScaleAndRound(massProperty.Volume, -1, multiplier);
			}
			catch (Exception ex)
			{
				ErrorLogger.LogError(96521, ex.Message);
				return 0d;
			}
		}

		internal static string FormatMass(object model)
		{
			string mass = GetMass(model).ToString();
			return mass + UnitConverter.GetUnitSuffix(model);
		}

		/// <summary>
		/// Same pattern as GetVolume, using UnitConverter for the scale factor and a different log
		/// code.
		/// </summary>
		internal static double GetMass(object model)
		{
			try
			{
				MassProperty massProperty = (MassProperty)((IModelDoc2)model).Extension.CreateMassProperty();
				massProperty.UseSystemUnits = true;
				double factor = UnitConverter.GetConversionFactor(model, -1);
				return UnitConverter.ScaleAndRound(massProperty.Mass, -1, factor);
			}
			catch (Exception ex)
			{
				ErrorLogger.LogError(96524, ex.Message);
				return 0d;
			}
		}

		/// <summary>
		/// Any exception while reading preference 7 yields 0.
		/// </summary>
		internal static double GetPreferenceDouble(object model)
		{
			try
			{
				return ((IModelDoc2)model).GetUserPreferenceDoubleValue(7);
			}
			catch
			{
				return 0d;
			}
		}

		internal static string FormatSurfaceArea(object model)
		{
			string area = GetSurfaceArea(model).ToString();
			return area + NumericFormatter.ResolveLabel(model);
		}

		/// <summary>
		/// Same pattern as GetVolume, using NumericFormatter for scaling.
		/// </summary>
		internal static double GetSurfaceArea(object model)
		{
			try
			{
				MassProperty massProperty = (MassProperty)((IModelDoc2)model).Extension.CreateMassProperty();
				massProperty.UseSystemUnits = true;
				double multiplier = NumericFormatter.GetMultiplier(model, -1);
				return NumericFormatter.ScaleAndRound(massProperty.SurfaceArea, -1, multiplier);
			}
			catch (Exception ex)
			{
				ErrorLogger.LogError(96525, ex.Message);
				return 0d;
			}
		}

		/// <summary>
		/// Stores the names of the first three matching features in order and stops scanning at a
		/// fourth; with two matches A and B, First is A, Parent is B and Next stays null.
		/// </summary>
		internal FeatureRecord CollectFeatureNames(IModelDoc2 model)
		{
			FeatureRecord record = default(FeatureRecord);
			Feature feature = (Feature)model.FirstFeature();
			int count = 0;
			while (feature != null)
			{
				if (feature.GetTypeName() == ResourceLookup.GetString(271962))
				{
					count++;
					if (count == 1)
					{
						record.FirstFeatureName = feature.Name;
					}
					else if (count == 2)
					{
						record.ParentFeatureName = feature.Name;
					}
					else if (count == 3)
					{
						record.NextFeatureName = feature.Name;
					}
					else
					{
						return record;
					}
				}
				feature = (Feature)feature.GetNextFeature();
			}
			return record;
		}

		/// <summary>
		/// Slots are volume, area and mass; an unrequested quantity or a failed read leaves its
		/// slot null. For example, a volume of 0.002 with a multiplier of 1000 becomes "2" followed
		/// by the unit label.
		/// </summary>
		internal static string[] FormatMassProperties(object model, object component, bool includeVolume, bool includeArea, bool includeMass)
		{
			string[] result = new string[3];
			double[] values = (double[])ReadMassProperties(model, component);
			if (values == null || values.Length <= 5)
			{
				return result;
			}
			if (includeVolume)
			{
				double volume = ValueFormatter.GetMultiplier(model, -1);
				volume = Math.Round(values[3] * volume, ValueFormatter.DefaultDigits);
				result[0] = volume.ToString() + ValueFormatter.DescribeValue(model);
			}
			if (includeArea)
			{
				double area = NumericFormatter.GetMultiplier(model, -1);
				area = Math.Round(values[4] * area, NumericFormatter.DefaultDigits);
				result[1] = area.ToString() + NumericFormatter.ResolveLabel(model);
			}
			if (includeMass)
			{
				double mass = UnitConverter.GetConversionFactor(model, -1);
				mass = Math.Round(values[5] * mass, UnitConverter.decimalPlaces);
				result[2] = mass.ToString() + UnitConverter.GetUnitSuffix(model);
			}
			return result;
		}

		/// <summary>
		/// Mass properties of the component's model, or of the model when no component is given:
		/// centre of mass (0-2), volume (3), surface area (4) and mass (5), in system units.
		/// </summary>
		private static object ReadMassProperties(object model, object component)
		{
			try
			{
				// Anything other than a Component2, including null, falls back to the model
				// argument.
				IModelDoc2 target = component is Component2 part ? (IModelDoc2)part.GetModelDoc2() : (IModelDoc2)model;
				MassProperty massProperty = (MassProperty)target.Extension.CreateMassProperty();
				if (massProperty == null)
				{
					return null;
				}
				massProperty.UseSystemUnits = true;
				// Slots 0-2 are filled with zeros; only indices 3-5, which FormatMassProperties
				// reads, carry measured values.
				return new double[] { 0d, 0d, 0d, massProperty.Volume, massProperty.SurfaceArea, massProperty.Mass };
			}
			catch (Exception ex)
			{
				ErrorLogger.LogError(96526, ex.Message);
				// Returning null makes FormatMassProperties return an all-null result.
				return null;
			}
		}

		/// <summary>
		/// Filled by CollectFeatureNames in the order matching features appear; unfilled fields
		/// stay null.
		/// </summary>
		internal struct FeatureRecord
		{
			internal string FirstFeatureName;

			internal string ParentFeatureName;

			internal string NextFeatureName;
		}
	}
}
