/*
 * Finds the cut-list folders of a SolidWorks weldment part, refreshes them and returns the
 * sub-features that hold bodies; these can then be looked up by name or opened up into their
 * bodies. ResolveFeatureName reads the last feature cached on a CutListBuilder and, based on that
 * feature's type name, sends the call to one of three Apply operations. It then returns the
 * builder's FeatureName. The rest of the class is thin wrappers that cast object arguments to
 * SolidWorks interfaces or strings, or pass them on to conversion, file, session and logging
 * helpers. The static constructor loads six resource strings once, before the class is first used.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Automation;
using StringResources;
using CutListExport;
using SolidWorks.BodyFeatures;
using Conversion;
using FileTools;
using AppStorage;
using SessionCleanup;
using SolidWorksAutomation2;
using DiagnosticsLogging;
namespace SelectionHelpers
{
	internal partial class CutListHelper
	{
		private static object ResourceText1;
		private static object ResourceText2;
		private static object ResourceText3;
		private static object ResourceText4;
		private static object ResourceText5;
		private static object ResourceText6;
		internal static object EmptyText;

		/// <summary>
		/// Returns true only when the resolved document is a part that SolidWorks reports as a
		/// weldment.
		/// </summary>
		internal static bool IsWeldmentDocument(object c, object d)
		{
			// A non-null component d takes precedence, so its model document replaces whatever was
			// passed in c.
			if (d != null)
			{
				c = (ModelDoc2)((IComponent2)d).GetModelDoc2();
			}
			if (c == null)
			{
				return false;
			}
			if (GetDocumentType(c) != (int)swDocumentTypes_e.swDocPART)
			{
				return false;
			}
			PartDoc val = (PartDoc)c;
			return IsWeldment2(val);
		}

		/// <summary>
		/// Passing d as true skips the weldment check. Only the first top-level feature whose
		/// lowercased type name matches resource 24056 is searched, and the method returns right
		/// after it. Otherwise the result is an empty list.
		/// </summary>
		internal static List<Feature> CollectCutListFeatures(object c, bool d)
		{
			List<Feature> list2 = new List<Feature>();
			if (!d && !IsWeldmentDocument(c, null))
			{
				return list2;
			}
			Feature val = (Feature)((IModelDoc2)c).FirstFeature();
			// A null result, unlike an empty list, tells callers that collection stopped early.
			// The check runs once, after the first feature is fetched and before the loop.
			if (UpdateScheduler.ShouldContinuePolling())
			{
				return null;
			}
			while (val != null)
			{
				string text = val.GetTypeName2();
				if (text.ToLower() == StringResources.StringTable.GetString(24056))
				{
					string name = val.Name;
					BodyFolder obj = (BodyFolder)val.GetSpecificFeature2();
					// The parent folder is switched to automatic cut lists and updated before its
					// sub-folders are read, so the body counts below come from a refreshed
					// grouping.
					obj.SetAutomaticCutList(true);
					obj.UpdateCutList();
					Feature val2 = (Feature)val.GetFirstSubFeature();
					while (val2 != null)
					{
						string name2 = val2.Name;
						string text2 = val2.GetTypeName2();
						// GetFeatureBodies accepts the same two sub-feature type names.
						if (text2 == StringResources.StringTable.GetString(24090) || text2 == StringResources.StringTable.GetString(24120))
						{
							BodyFolder obj2 = (BodyFolder)val2.GetSpecificFeature2();
							int bodyCount = obj2.GetBodyCount();
							// Folders with no bodies are neither updated nor returned.
							if (bodyCount > 0)
							{
								obj2.SetAutomaticCutList(true);
								obj2.UpdateCutList();
								list2.Add(val2);
							}
						}
						val2 = (Feature)val2.GetNextSubFeature();
					}
					return list2;
				}
				val = (Feature)val.GetNextFeature();
			}
			return list2;
		}

		/// <summary>
		/// Returns the first cut-list folder whose name equals d exactly, with case counting.
		/// Returns null if none matches, if the part is not a weldment or if collection stopped
		/// early.
		/// </summary>
		internal static Feature FindFeatureByName(object c, object d)
		{
			List<Feature> list = CollectCutListFeatures(c, false);
			if (list != null)
			{
				foreach (Feature current in list)
				{
					if (StringEquals(current.Name, d))
					{
						return current;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// c must be an IFeature. A feature of any other type, an empty folder or a null body array
		/// gives an empty list, and null entries are skipped.
		/// </summary>
		internal static List<Body2> GetFeatureBodies(object c)
		{
			List<Body2> list = new List<Body2>();
			string text = ((IFeature)c).GetTypeName2();
			if (text == StringResources.StringTable.GetString(24090) || text == StringResources.StringTable.GetString(24120))
			{
				BodyFolder val = (BodyFolder)((IFeature)c).GetSpecificFeature2();
				if (val.GetBodyCount() > 0)
				{
					object obj = val.GetBodies();
					if (obj != null)
					{
						object[] array = (object[])obj;
						foreach (object obj2 in array)
						{
							Body2 val3 = (Body2)obj2;
							if (val3 != null)
							{
								list.Add(val3);
							}
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Returns "" without dispatching when d is null, its cache is null or the cached last
		/// feature is null. d must be a CutListBuilder and its cache a BodyFeatureScanner.
		/// Otherwise the result is builder.FeatureName, read after the chosen operation has run.
		/// </summary>
		internal static string ResolveFeatureName(object c, object d, bool e, bool o)
		{
			if (d == null)
			{
				return "";
			}
			CutListBuilder builder = (CutListBuilder)d;
			if (builder.BodyWrapperCache == null)
			{
				return "";
			}
			Feature val = (Feature)((BodyFeatureScanner)builder.BodyWrapperCache).LastFeature;
			if (val == null)
			{
				return "";
			}
			string text = "";
			// If reading the type name throws, text stays empty and the comparisons below still
			// run on it.
			try
			{
				text = val.GetTypeName2();
			}
			catch
			{
			}
			// Only the feature's type name is lowercased. Each literal is compared exactly as
			// loaded.
			if (StringEquals(ToLowerString(text), LoadLiteral(24150)))
			{
				ForwardFeatureOperation(c, d, e, o);
			}
			else if (StringEquals(ToLowerString(text), LoadLiteral(24164)))
			{
				ForwardCutListOperation(c, d, e, o);
			}
			else
			{
				ForwardBodyOperation(c, d, e, o);
			}
			return (string)builder.FeatureName;
		}

		static CutListHelper()
		{
			ResourceText1 = LoadLiteral(24268);
			ResourceText2 = LoadLiteral(24320);
			ResourceText3 = LoadLiteral(24436);
			ResourceText4 = LoadLiteral(24552);
			ResourceText5 = LoadLiteral(24580);
			ResourceText6 = LoadLiteral(24608);
			// EmptyText is the one field set to a fixed value rather than a loaded resource.
			EmptyText = "";
		}

		internal static int GetDocumentType(object c)
		{
			// The result is a swDocumentTypes_e value, as an int.
			return ((IModelDoc2)c).GetType();
		}

		internal static bool IsWeldment2(object c)
		{
			return ((IPartDoc)c).IsWeldment();
		}

		/// <summary>
		/// Uses ordinal string equality, so two nulls compare equal. A non-string argument throws
		/// InvalidCastException.
		/// </summary>
		internal static bool StringEquals(object c, object d)
		{
			return (string)c == (string)d;
		}

		internal static object ToLowerString(object c)
		{
			return ((string)c).ToLower();
		}

		internal static object LoadLiteral(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		internal static void ForwardFeatureOperation(object c, object d, bool e, bool o)
		{
			ApplyFeatureOperation(c, d, e, o);
		}

		internal static void ForwardCutListOperation(object c, object d, bool e, bool o)
		{
			ApplyCutListOperation(c, d, e, o);
		}

		internal static void ForwardBodyOperation(object c, object d, bool e, bool o)
		{
			ApplyBodyOperation(c, d, e, o);
		}

		internal static bool StringNotEquals(object c, object d)
		{
			return (string)c != (string)d;
		}

		internal static double GetSketchSegmentLength(object c)
		{
			return ((ISketchSegment)c).GetLength();
		}

		internal static double GetSegmentParameter(object c, short d)
		{
			return UnitConverter.GetUnitFactor(c, d);
		}

		internal static object CreateSegmentProxy(double c, int d, double e, bool o)
		{
			return UnitConverter.FormatScaled(c, d, e, o);
		}

		internal static object ForwardDynamicGet(object c)
		{
			return FileHelper.GetFileNameOnly(c);
		}

		internal static object ForwardDynamicCall(object c)
		{
			return FileHelper.GetSecondElement(c);
		}

		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}

		internal static object CreateDefaultValue()
		{
			return UserDataStore.ReadNonEmptyValue();
		}

		internal static object ConcatStringArray(object c)
		{
			return string.Concat((string[])c);
		}

		internal static bool IsConstructionGeometry(object c)
		{
			return ((ISketchSegment)c).ConstructionGeometry;
		}

		internal static bool IsCircleCurve(object c)
		{
			return ((ICurve)c).IsCircle();
		}

		internal static bool IsLineCurve(object c)
		{
			return ((ICurve)c).IsLine();
		}

		internal static void ReleaseSweepSelection(object c)
		{
			((ISweepFeatureData)c).ReleaseSelectionAccess();
		}

		/// <summary>
		/// c must be a List&lt;double&gt;.
		/// </summary>
		internal static int GetListCount(object c)
		{
			return ((List<double>)c).Count;
		}

		/// <summary>
		/// If either argument is NaN, Math.Max returns NaN.
		/// </summary>
		internal static double MaxOf(double c, double d)
		{
			return Math.Max(c, d);
		}

		internal static double MinOf(double c, double d)
		{
			return Math.Min(c, d);
		}

		internal static int GetBodyFaceCount(object c)
		{
			return ((IBody2)c).GetFaceCount();
		}

		internal static bool IsCylindricalSurface(object c)
		{
			return ((ISurface)c).IsCylinder();
		}

		internal static bool IsPlanarSurface(object c)
		{
			return ((ISurface)c).IsPlane();
		}

		internal static DateTime GetCurrentTime()
		{
			// Local time, not UTC.
			return DateTime.Now;
		}

		internal static short ToInt16Value(float c)
		{
			// Convert.ToInt16 rounds to the nearest value, with ties going to even: 2.5f gives 2
			// and 3.5f gives 4. Values outside the Int16 range throw OverflowException.
			return Convert.ToInt16(c);
		}

		internal static object ConcatTwoStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		internal static void InitializeExternalServices()
		{
			SolidWorksSession.RunCleanup();
		}

		internal static bool UpdateBodyFolderCutList(object c)
		{
			return ((IBodyFolder)c).UpdateCutList();
		}

		internal static int GetExternalStatus()
		{
			return SolidWorksLauncher.GetMajorVersion();
		}

		internal static void ReleaseComObject(object c)
		{
			DiagnosticLogger.ClearIfMissing(c);
		}

		internal static object ForwardDynamicConvert(object c)
		{
			return FileHelper.ParseDirectorySpec(c);
		}

		internal static bool FileExists(object c)
		{
			// File.Exists returns false instead of throwing for null, empty or invalid paths and
			// for paths it cannot access.
			return File.Exists((string)c);
		}

		internal static bool ForwardDynamicTest(object c)
		{
			return FileHelper.IsLongerThanTwoChars(c);
		}

		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		internal static void WriteLogEntry(int c, object d)
		{
			DiagnosticLogger.LogMessageWithCode(c, d);
		}
	}
}
